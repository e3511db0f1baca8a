/*
 * Sets up the main window: it creates a command folder under the user's roaming application data,
 * sizes the window, starts the SNMP helper and binds the loading indicator and log table to shared
 * static view models. Once the window has loaded, it runs the database and model setup and checks
 * the language menu item that matches the stored language. The remaining handlers move, close and
 * minimise the window, toggle the log panel, open a modal dialog and persist a language choice to
 * an ini file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using GalaSoft.MvvmLight.Ioc;
using SCommTest.UI;
using SCommTest.Utils;
using Lextm.SharpSnmpLib;

namespace SCommTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static, so the shown or hidden state is shared by every instance; it starts false, so
        /// the first log click shows the panel.
        /// </summary>
        public static bool IsLogShown = false;

        public MainWindow()
        {
            InitializeComponent();

            EnsureDirectoryExisting(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool", "Command"));

            DPIHelper.SetWindowSize(this);

            SNMPHelper.SNMPinit(VersionCode.V1, 1610, 3000);

            Loading.DataContext = ViewModelStatic.SNMPVM;

            GridLog.Children.Add(ViewModelStatic.LogTable);

            // Deferred to Loaded so the database and model setup runs only after the window and
            // its menu items exist.
            Loaded += (s, e) =>
            {

                DbHelper.GetSettingTitleWithCmdViewModel();
                ModelHelper.InitModel();

                EnItem.IsChecked = false;
                ScItem.IsChecked = false;
                TcItem.IsChecked = false;

                // A stored value of "TC" checks TcItem and "SC" checks ScItem; any other value
                // falls back to EnItem.
                if (ViewModelStatic.CurrentLanguage == "TC")
                    TcItem.IsChecked = true;
                else if (ViewModelStatic.CurrentLanguage == "SC")
                    ScItem.IsChecked = true;
                else
                    EnItem.IsChecked = true;



            };

        }

        /// <summary>
        /// Returns the path even when creation failed, because an IOException is swallowed while
        /// other exceptions still propagate.
        /// </summary>
        private static string EnsureDirectoryExisting(string directory)
        {
            if (!Directory.Exists(directory))
            {
                try
                {
                    Directory.CreateDirectory(directory);
                }
                catch (IOException)
                {
                }
            }

            return directory;
        }

        private void Grid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void ImageButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void ImageButton_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void BtnLog_Click(object sender, RoutedEventArgs e)
        {
            IsLogShown = !IsLogShown;
            if (IsLogShown)
            {
                BorLog.Visibility = Visibility.Visible;
            }
            else
                BorLog.Visibility = Visibility.Collapsed;
        }

        private void WakeUp_Click(object sender, RoutedEventArgs e)
        {
            WakeUpWindow win = new WakeUpWindow();
            // Owning the dialog keeps it above the main window; ShowDialog blocks until the dialog
            // closes.
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;

            // Clearing all three before checking the sender keeps exactly one language marked.
            EnItem.IsChecked = false;
            ScItem.IsChecked = false;
            TcItem.IsChecked = false;
            item.IsChecked = true;
            ViewModelStatic.CurrentLanguage = item.Tag.ToString();
            // Reading the whole ini file and writing it back updates only I18N/Lan and keeps the
            // other entries.
            var parser = new IniParser.FileIniDataParser();
            var data = parser.ReadFile(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool", "setting.ini"));
            data["I18N"]["Lan"] = ViewModelStatic.CurrentLanguage;
            parser.WriteFile(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool", "setting.ini"), data);

            Btn.IsChecked = false;
        }

    }
}
