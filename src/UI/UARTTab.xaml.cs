/*
 * Code-behind for the UART tab. It sets a UARTViewModel as DataContext and fills two combo boxes
 * from lists that GetMode builds. Each list item is a UartMode pair of an Id and a display Title.
 */
using SCommTest.UI.LinkTabs.ViewModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace SCommTest.UI
{
    /// <summary>
    /// UARTTab.xaml 的交互逻辑
    /// </summary>
    public partial class UARTTab : UserControl
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the view model exists when
        /// DataContext is set.
        /// </summary>
        UARTViewModel uartViewModel = new UARTViewModel();
        public UARTTab()
        {
            InitializeComponent();
            this.DataContext = uartViewModel;

            GetMode();
        }

        internal class UartMode
        {
            public string Title { get; set; }
            public int Id { get; set; }
        }
        public void GetMode()
        {
            // Items for CbSerialPort are the link types TCP/IP, UDP and SNMP, numbered 1 to 3.
            ObservableCollection<UartMode> SerialModes = new ObservableCollection<UartMode>
            {
                new UartMode(){Id=1, Title="TCP/IP"},
                new UartMode(){Id=2, Title="UDP"},
                new UartMode(){Id=3, Title="SNMP"},
            };
            CbSerialPort.ItemsSource = SerialModes;

            // Baud rates are kept as text, with Id counting 1 to 8 in rising speed, so 9600 has Id
            // 4.
            ObservableCollection<UartMode> BaudRateModes = new ObservableCollection<UartMode>
            {
                new UartMode(){Id=1, Title="1200"},
                new UartMode(){Id=2, Title="2400"},
                new UartMode(){Id=3, Title="4800"},
                new UartMode(){Id=4, Title="9600"},
                new UartMode(){Id=5, Title="19200"},
                new UartMode(){Id=6, Title="38400"},
                new UartMode(){Id=7, Title="57600"},
                new UartMode(){Id=8, Title="115200"},
            };
            CbBaundRate.ItemsSource = BaudRateModes;
        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
