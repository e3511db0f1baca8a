/*
 * Code-behind for the SNMP tab. On construction it creates the shared SNMPViewModel, lists local
 * IPv4 adapters, and filters keyboard input for its text boxes. A search click awaits an
 * SNMPHelper scan over the chosen adapter and range, and each reported agent is added to IPMacVM
 * on the UI thread. When agents are found, the first one is checked and its address goes to the
 * settings or update tab; a checkbox click triggers the same hand-off. ViewModelStatic holds the
 * state shared with the other tabs.
 */
using GalaSoft.MvvmLight.Ioc;
using Lextm.SharpSnmpLib.Messaging;
using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SCommTest.UI
{
    /// <summary>
    /// SNMPTab.xaml 的交互逻辑
    /// </summary>
    public partial class SNMPTab : UserControl
    {
        public SNMPTab()
        {
            InitializeComponent();
            // Must come before GetAllValidNetCard, which adds to ViewModelStatic.SNMPVM. Assigning
            // it also replaces any view model an earlier tab instance left there.
            ViewModelStatic.SNMPVM = new SNMPViewModel();

            this.DataContext = ViewModelStatic.SNMPVM;

            GetAllValidNetCard();
        }

        private void GetAllValidNetCard()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only adapters that are up and whose type is Ethernet or Wi-Fi are listed;
                // loopback, tunnel and other types are skipped.
                if (adapter.OperationalStatus != OperationalStatus.Up)
                    continue;

                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Ethernet && adapter.NetworkInterfaceType != NetworkInterfaceType.Wireless80211)
                    continue;

                IPInterfaceProperties properties = adapter.GetIPProperties();
                // The break keeps only the first IPv4 address, so an adapter with several IPv4
                // addresses still yields one entry, shown as name(IP:address).
                foreach (UnicastIPAddressInformation ip in properties.UnicastAddresses.ToArray())
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        string ipwithname = $"{adapter.Name}(IP:{ip.Address.ToString()})";
                        ViewModelStatic.SNMPVM.NetCardVM.Add(new NetCardMode() { Ip = ip.Address.ToString(), Name = adapter.Name, IpWithName = ipwithname });
                        break;
                    }
                }
            }

            // With no usable adapter the list gets a loopback entry, so the selector always has an
            // item.
            if (ViewModelStatic.SNMPVM.NetCardVM.Count == 0)
            {
                ViewModelStatic.SNMPVM.NetCardVM.Add(new NetCardMode() { Ip = "127.0.0.1", Name = "无网卡", IpWithName = $"(无网卡)127.0.0.1" });
            }
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects any typed text holding a character other than a digit, dot or minus, such as
            // a letter.
            Regex reg = new Regex(@"[^0-9.-]+");
            e.Handled = reg.IsMatch(e.Text);

        }
        private void TextBoxForText_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets top-row digits, keypad digits and Backspace through and swallows every other
            // key, so a box using this handler takes digits only.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) ||
                (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                e.Key == Key.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private async void SearchAgent_Click(object sender, RoutedEventArgs e)
        {
            // Empty bounds default to the full range 0 to 255; a port or bound that is not a
            // number starts no scan.
            if (BeginIp.Text == string.Empty)
                BeginIp.Text = "0";

            if (EndIp.Text == string.Empty)
                EndIp.Text = "255";

            // ushort limits the port to 0 through 65535, so 70000 fails to parse and the click
            // does nothing. The bounds are parsed as plain ints and passed on as they are.
            if (!ushort.TryParse(PortText.Text, out ushort port) || !int.TryParse(BeginIp.Text, out int begin) || !int.TryParse(EndIp.Text, out int end))
                return;

            ViewModelStatic.SNMPVM.IsScanAgent = true;

            NetCardMode netCardModel = CbIPAddress.SelectedItem as NetCardMode;
            if (netCardModel != null && netCardModel.Name != "网卡无效")
            {
                ViewModelStatic.SNMPVM.IPMacVM.Clear();

                // The handler is attached only for this scan and removed after the await. When no
                // adapter was selected it was never added, and the removal has no effect.
                SNMPHelper.SNMPAgentFound += SNMPHelper_SNMPAgentFound;
                await SNMPHelper.ScanAgentAsync(netCardModel.Ip, begin, end, port);
            }
            SNMPHelper.SNMPAgentFound -= SNMPHelper_SNMPAgentFound;

            if (ViewModelStatic.SNMPVM.IPMacVM.Count > 0)
            {
                ViewModelStatic.SNMPVM.IPMacVM.FirstOrDefault().Check = true;
                ViewModelStatic.CurrentLinkType = LinkType.SNMP;
                await CheckIp();
            }
            ViewModelStatic.SNMPVM.IsScanAgent = false;
            DeviceCount.Text = ViewModelStatic.SNMPVM.IPMacVM.Count.ToString();
        }

        private void SNMPHelper_SNMPAgentFound(object sender, AgentFoundEventArgs e)
        {
            string ip = e.Agent.Address.ToString();
            string mac = e.Variable.Data.ToString();
            string ipwithmac = $"IP:{ip} MAC:{mac}";

            // Invoke runs the add on the tab's UI thread, whichever thread raises the event,
            // because the bound ObservableCollection must be changed there.
            this.Dispatcher.Invoke(() =>
            {
                ViewModelStatic.SNMPVM.IPMacVM.Add(new IPMacViewModel() { Ip = ip, Mac = mac, IpWithMac = ipwithmac, Check = false });
            });

        }




        private async void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The link type is switched to SNMP only when some entry is checked; CheckIp runs
            // either way.
            bool isCheck = ViewModelStatic.SNMPVM.IPMacVM.Any(o => o.Check);
            if (isCheck)
            {
                ViewModelStatic.CurrentLinkType = LinkType.SNMP;
            }
            await CheckIp();
        }

        /// <summary>
        /// Hands the checked device's address to whichever of tab 1 (settings) or tab 3 (update) is
        /// open; other tabs are left alone.
        /// </summary>
        private async Task CheckIp()
        {
            if (ViewModelStatic.CurrentWindow.ShellContent.Tabs.SelectedIndex == 1)
            {
                SettingTab.CurrentIP = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).First().Ip;
                await SettingTab.Vm.ReflushViewModel();
            }

            if (ViewModelStatic.CurrentWindow.ShellContent.Tabs.SelectedIndex == 3)
            {
                OTATab.CurrentIP = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).First().Ip;
                object item = ViewModelStatic.CurrentWindow.ShellContent.Tabs.Items[3];
                // Tab 3's content must be an OTATab, or the cast gives null and the call throws.
                await ((item as TabItem).Content as OTATab).GetInfo();
            }
        }

    }
}
