/*
 * Shows a colored, scrolling log and sends typed commands to CMDIO.SetKeyByButton. Each
 * LogInfoAppend call writes one line: a gray short time stamp, then each tuple's text in its
 * brush, then a line break. Clear removes all logged text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SCommTest.Utils;

namespace SCommTest.UI
{
    /// <summary>
    /// 复制来的工具栏,用于输入日志信息.
    /// </summary>
    public partial class LogTab : UserControl
    {
        public LogTab()
        {
            InitializeComponent();
        }

        #region 清除数据
        private void Clear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            TbInfo.Inlines.Clear();
        }
        #endregion

        #region 输出
        /// <summary>
        /// 输出带颜色的日志信息
        /// </summary>
        /// <param name="info"></param>
        public void LogInfoAppend(List<Tuple<string, Brush>> info)
        {
            TbInfo.Inlines.Add(GenerateRun(DateTime.Now.ToShortTimeString() + " ", Brushes.Gray));
            foreach (var i in info)
                TbInfo.Inlines.Add(GenerateRun(i.Item1, i.Item2));

            // Ending with a line break starts the next call on a new line, so an empty list still
            // gives a line with just the time stamp.
            TbInfo.Inlines.Add(GenerateRun("\r\n", Brushes.Black));
            // Scrolls down so the newest entry stays visible.
            Scrollers.ScrollToEnd();
        }
        private Run GenerateRun(string str, Brush runColor)
        {
            Run run = new Run();
            run.Text = str;
            run.Foreground = runColor;
            return run;
        }
        #endregion

        #region 输入指令
        private void Send_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // If the command throws, its message is logged in red through
                // ViewModelStatic.LogTable instead of leaving the click handler.
                CMDIO.SetKeyByButton(TxtCmd.Text);
            }
            catch (Exception ex)
            {
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, Brush>>
                    {
                        new Tuple<string, Brush>("出错信息：",Brushes.Red),
                        new Tuple<string, Brush>(ex.Message,Brushes.Red),
                    });
            }
        }
        #endregion
    }
}
