/*
 * Sets a fresh TCPViewModel as the tab's DataContext right after InitializeComponent, so bindings
 * in the tab resolve against it.
 */
using SCommTest.UI.LinkTabs.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SCommTest.UI
{
    /// <summary>
    /// TCPTab.xaml 的交互逻辑
    /// </summary>
    public partial class TCPTab : UserControl
    {
        public TCPTab()
        {
            InitializeComponent();

            this.DataContext = new TCPViewModel();

        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
