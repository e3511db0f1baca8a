/*
 * Provides a small modal dialog that edits one command's title and text. It only shows the passed
 * model's values and never writes back to it. The caller reads IfSave after ShowDialog returns
 * and, only if it is true, applies NewCmd and NewTitle itself.
 */
using SCommTest.UI.LinkTabs.ViewModel;
using System;
using System.Windows;
using System.Windows.Input;

namespace SCommTest.UI
{
    /// <summary>
    /// SettingTabCustomLite.xaml 的交互逻辑
    /// </summary>
    public partial class SettingTabCustomLite : WindowBase
    {
        public TitleCmdViewModel TempModel
        {
            get { return _tempModel; }
            set { if (_tempModel != value) _tempModel = value; }
        }
        private TitleCmdViewModel _tempModel = null;

        /// <summary>
        /// Filled only by Ok_Click; they stay empty strings when the dialog is cancelled.
        /// </summary>
        public string NewCmd { get; set; } = "";
        public string NewTitle { get; set; } = "";
        /// <summary>
        /// Is true only after OK; closing by any other means keeps the default false.
        /// </summary>
        public bool IfSave { get; set; } = false;

        public SettingTabCustomLite(TitleCmdViewModel titleCmdViewModel)
        {
            InitializeComponent();
            DPIHelper.SetWindowSize(this);
            _tempModel = titleCmdViewModel;
            TxtCmd.Text = _tempModel.Cmd;
            TxtTitle.Text = _tempModel.Title;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            IfSave = false;
            Close();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            NewCmd = TxtCmd.Text;
            NewTitle = TxtTitle.Text;            
            IfSave = true;
            Close();
        }


        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is not pressed; the empty catch ignores
                // that.
                DragMove();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
