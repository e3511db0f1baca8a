/*
 * Provides a modal editor for the shared list of titled custom commands that SettingTab shows and
 * runs. Add, edit and delete all change ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM
 * directly, so changes show at once wherever that list is bound. Edits go through a
 * SettingTabCustomLite dialog, and the list is saved to storage in Window_Closing, so every way of
 * closing the window persists it.
 */
using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SCommTest.UI
{
    /// <summary>
    /// SettingTabCustom.xaml 的交互逻辑
    /// </summary>
    public partial class SettingTabCustom : WindowBase
    {
        public SettingTabCustom()
        {
            InitializeComponent();
            this.DataContext = ViewModelStatic.SettingTitleWithCmdViewModel;
            DPIHelper.SetWindowSize(this);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left mouse button is not pressed; the empty catch keeps
                // that from reaching the user.
                DragMove();
            }
            catch (Exception ex)
            {
            }
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            // An entry is added only when both title and command are non-empty; duplicates are
            // allowed.
            if (TxtCmd.Text!=string.Empty && TxtTitle.Text != string.Empty)
            {
                ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Add(new TitleCmdViewModel
                {
                    Title=TxtTitle.Text,
                    Cmd=TxtCmd.Text,
                });
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            // Highlights the row under the mouse; Border_MouseLeave clears the highlight back to
            // transparent.
            border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f7f9fb"));
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Transparent"));
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            TitleCmdViewModel titleCmd = (TitleCmdViewModel)imageButton.DataContext;
            SettingTabCustomLite settingTabCustomLite = new SettingTabCustomLite(titleCmd);
            settingTabCustomLite.Owner = Application.Current.MainWindow;
            settingTabCustomLite.ShowDialog();
            // If the dialog was cancelled or closed without OK, the entry stays as it was.
            if (!settingTabCustomLite.IfSave)
                return;
            // Finds the entry by reference, so temp is the same object as titleCmd.
            TitleCmdViewModel temp = ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Where(x => x == titleCmd).FirstOrDefault();
            int index = ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.IndexOf(temp);
            TitleCmdViewModel newTitleCmd = temp;
            // The new values are written onto the existing instance, not onto a copy.
            newTitleCmd.Cmd = settingTabCustomLite.NewCmd;
            newTitleCmd.Title = settingTabCustomLite.NewTitle;
            // Inserting the same instance at its index and then removing its first occurrence
            // leaves the list order unchanged, but the collection still gets an add and a remove.
            ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Insert(index, newTitleCmd);
            ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Remove(temp);
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            TitleCmdViewModel titleCmd = (TitleCmdViewModel)imageButton.DataContext;
            // Matches by reference, so only this exact entry is removed, even if another entry has
            // the same title and command.
            TitleCmdViewModel temp = ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Where(x => x == titleCmd).FirstOrDefault();
            ViewModelStatic.SettingTitleWithCmdViewModel.TitleCmdVM.Remove(temp);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Saves the whole list on every close, whether from Close_Click or any other close.
            DbHelper.SaveSettingTitleWithCmd();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
