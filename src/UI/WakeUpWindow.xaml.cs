/*
 * Sends a wake-up through WakeupHelper.WakeUp, using the MAC address and port text typed into the
 * window and the IP of the network card chosen in CbIPAddress. The window shares
 * ViewModelStatic.SNMPVM as its data context, and GetAllValidNetCard appends card entries to that
 * model's NetCardVM. Key handlers limit the port box to decimal digits and the MAC box to hex
 * digits, and Ok_Click checks the inputs before sending.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using SCommTest.Utils;
using SCommTest.UI.LinkTabs.ViewModel;

namespace SCommTest.UI
{
    /// <summary>
    /// WakeUpWindow.xaml 的交互逻辑
    /// </summary>
    public partial class WakeUpWindow : WindowBase
    {
        public WakeUpWindow()
        {
            InitializeComponent();

            DPIHelper.SetWindowSize(this);

            this.DataContext = ViewModelStatic.SNMPVM;
        }

        /// <summary>
        /// Adds one entry per Ethernet or Wi-Fi card that is up, using its first IPv4 address only.
        /// NetCardVM is not cleared first, so each call appends.
        /// </summary>
        void GetAllValidNetCard()
        {
            foreach (NetworkInterface netCard in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (netCard.OperationalStatus == OperationalStatus.Up &&
                    (netCard.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                    netCard.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                {
                    foreach (var ipAddrInfo in netCard.GetIPProperties().UnicastAddresses.ToArray())
                    {
                        if (ipAddrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            string ipWithName = string.Format("{0}(IP:{1})", netCard.Name, ipAddrInfo.Address.ToString());
                            ViewModelStatic.SNMPVM.NetCardVM.Add(new NetCardMode() { Ip = ipAddrInfo.Address.ToString(), Name = netCard.Name, IpWithName = ipWithName });
                            break;
                        }
                    }
                }
            }

            // If no card was added, a loopback entry is added so the list is never empty.
            if (ViewModelStatic.SNMPVM.NetCardVM.Count == 0)
            {
                ViewModelStatic.SNMPVM.NetCardVM.Add(new NetCardMode() { Ip= "127.0.0.1", Name="无网卡", IpWithName="(无网卡)127.0.0.1" });
            }
        }

        void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        void Ok_Click(object sender, RoutedEventArgs e)
        {
            NetCardMode netCardMode = this.CbIPAddress.SelectedItem as NetCardMode;
            if (netCardMode is null)
            {
                return;
            }
            if (TxtMac.Text.Length == 0)
            {
                return;
            }
            // An empty port box is treated as port 0.
            if(TxtPort.Text.Length == 0)
            {
                TxtPort.Text = "0";
            }
            // The key filters still allow '.' and '-' through typing, and pasting bypasses them,
            // so text that is not a port number sends nothing.
            if (!ushort.TryParse(TxtPort.Text, out ushort port))
            {
                return;
            }
            WakeupHelper.WakeUp(TxtMac.Text, netCardMode.Ip, port);
        }

        /// <summary>
        /// Rejects any typed text that contains a character other than a digit, '.' or '-'.
        /// </summary>
        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9.-]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Lets through only digits from either key row and Backspace, so separators, arrows and
        /// Delete are blocked.
        /// </summary>
        private void TextBoxForText_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                (e.Key >= Key.D0 && e.Key <= Key.D9) ||
                e.Key == Key.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// DragMove throws when the left button is no longer down, and that exception is ignored
        /// here.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Same filter as TextBoxForText_KeyDown plus the letters A to F, which are adjacent in the
        /// Key enum, so a MAC can be typed only as bare hex digits.
        /// </summary>
        private void TextBoxForText_KeyDown2(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                (e.Key >= Key.A && e.Key <= Key.F) ||
                (e.Key >= Key.D0 && e.Key <= Key.D9) ||
                e.Key == Key.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
