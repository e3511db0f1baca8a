/*
 * Backs the settings tab: it shows volume and backlight icons that follow their sliders, runs
 * saved custom commands and sends timed power-on and power-off commands through CMDIO. The tab
 * binds to a static SettingTabViewModel shared by every instance, so values survive when the tab
 * is rebuilt. When the tab loads, it compares the checked device IP with the static CurrentIP and
 * reloads the view model only when the selection has changed. The custom-command list is edited in
 * the SettingTabCustom dialog, which this tab opens.
 */
using SCommTest.Model;
using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SCommTest.UI
{
    /// <summary>
    /// SettingTab.xaml 的交互逻辑
    /// </summary>
    public partial class SettingTab : UserControl
    {
        /// <summary>
        /// Last device IP the shared view model was loaded for; being static, it stops every new
        /// tab instance from reloading data for the same device.
        /// </summary>
        public static string CurrentIP = "";

        public SettingTab()
        {
            InitializeComponent();
            DataContext = Vm;
            // The results area binds to the shared custom-command list rather than to Vm, so edits
            // made in SettingTabCustom appear here.
            this.IResult.DataContext = ViewModelStatic.SettingTitleWithCmdViewModel;
            if (Vm.Volume > 0)
            {
                ImgVoice.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/vol_blue.png"));
            }
            if (Vm.Backlight > 0)
            {
                ImgLight.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/brightness_blue.png"));
                // Mirrors SliderLight_ValueChanged so the starting layout matches what the slider
                // handler would produce: a value of exactly 100 moves the label 20 units further
                // left than any other non-zero value.
                if (Vm.Backlight==100)
                {
                    this.TxtBacklight.Margin = new Thickness(480,0,-4,37);
                }
                else
                {
                    this.TxtBacklight.Margin = new Thickness(500, 0, -4, 37);
                }
            }
            // Runs on every load, not only the first, so a device checked in another tab is picked
            // up when the user returns here.
            this.Loaded += async (s, e) =>
            {
                if (ViewModelStatic.SNMPVM.IPMacVM.Count > 0)
                {
                    // Only the first checked entry counts; if none is checked, temp is null and
                    // nothing is reloaded.
                    IPMacViewModel temp = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).FirstOrDefault();
                    if (temp != null && CurrentIP != temp.Ip)
                    {
                        CurrentIP = temp.Ip;
                        await Vm.ReflushViewModel();
                    }
                }
            };
        }

        /// <summary>
        /// Static, so every SettingTab instance and any other code reading SettingTab.Vm share one
        /// set of values.
        /// </summary>
        public static SettingTabViewModel Vm { get; set; } = new SettingTabViewModel();

        private void volumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Zero shows the gray (muted) icon and any other value shows the blue one; the label
            // margin is left unchanged here.
            if (e.NewValue==0)
            {
                ImgVoice.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/vol_gray.png"));

            }
            else
            {
                ImgVoice.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/vol_blue.png"));

            }
        }

        private void SliderLight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (e.NewValue == 0)
            {
                ImgLight.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/brightness_gray.png"));

            }
            else
            {
                ImgLight.Source = new BitmapImage(new Uri("pack://application:,,,/SCommTest;component/Image/icon/brightness_blue.png"));
                // Same margin rule as in the constructor: the label moves left by 20 units only at
                // exactly 100.
                if (e.NewValue == 100)
                {
                    this.TxtBacklight.Margin = new Thickness(480, 0, -4, 37);
                }
                else
                {
                    this.TxtBacklight.Margin = new Thickness(500, 0, -4, 37);
                }
            }
        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            // Sends the command string stored on the clicked button's bound TitleCmdViewModel.
            CMDIO.SetKeyByButton(((TitleCmdViewModel)btn.DataContext).Cmd);
        }

        private void ButtonEx_Click_1(object sender, RoutedEventArgs e)
        {
            // Opens the custom-command editor modally over the main window; that editor saves the
            // list when it closes.
            SettingTabCustom settingTabCustom = new SettingTabCustom();
            settingTabCustom.Owner = Application.Current.MainWindow;
            settingTabCustom.ShowDialog();
        }

        private void PowerOn_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no power-on mode is selected.
            if(Vm.TimerPowerOn=="" || Vm.TimerPowerOn == null)
            {
            }
            else
            {
                // Turns the selected mode title into its command string by matching Title in the
                // power-on mode list.
                string timerModeCmd = ComboxListHelper.TimerPowerOnModles.Where(o => o.Title == Vm.TimerPowerOn).FirstOrDefault().Commamd;
                // The hour is written as two uppercase hex digits, e.g. OnHour 9 gives "09" and 13
                // gives "0D".
                string H = Convert.ToString(Vm.OnHour, 16).ToUpper();
                if (H.Length == 1)
                {
                    H = "0" + H;
                }

                // Minutes use the same encoding, e.g. OnMinute 45 gives "2D" and 5 gives "05".
                string M = Convert.ToString(Vm.OnMinute, 16).ToUpper();
                if (M.Length == 1)
                {
                    M = "0" + M;
                }
                // Fills the HH and MM placeholders in the CMD_SET_PNP template with the hex hour
                // and minute.
                string CMDSetPNP = ModelHelper.JalleTraModel.Cmds.Where(o => o.Name == "CMD_SET_PNP").FirstOrDefault().Value.Replace("HH", H);  // 格式定时开机(HHMM)
                CMDSetPNP = CMDSetPNP.Replace("MM", M);
                // The mode command is sent before the time command.
                CMDIO.SetKey(timerModeCmd);
                CMDIO.SetKeyByButton(CMDSetPNP);
            }
        }

        private void PowerOff_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no power-off mode is selected; otherwise it follows the same steps
            // as PowerOn_Click.
            if (Vm.TimerPowerOff == "" || Vm.TimerPowerOff == null)
            {
            }
            else
            {
                string timerModeCmd = ComboxListHelper.TimerPowerOffModles.Where(o => o.Title == Vm.TimerPowerOff).FirstOrDefault().Commamd;
                // The hour is written as two uppercase hex digits, e.g. OffHour 22 gives "16".
                string H = Convert.ToString(Vm.OffHour, 16).ToUpper();
                if (H.Length == 1)
                {
                    H = "0" + H;
                }

                string M = Convert.ToString(Vm.OffMinute, 16).ToUpper();
                if (M.Length == 1)
                {
                    M = "0" + M;
                }

                // Fills the HH and MM placeholders in the CMD_SET_PFP template with the hex hour
                // and minute.
                string CMDSetPFP = ModelHelper.JalleTraModel.Cmds.Where(o => o.Name == "CMD_SET_PFP").FirstOrDefault().Value.Replace("HH", H); // 格式定时关机(HHMM)
                CMDSetPFP = CMDSetPFP.Replace("MM", M);

                CMDIO.SetKey(timerModeCmd);
                CMDIO.SetKeyByButton(CMDSetPFP);
            }
        }
    }
}
