/*
 * Drives an over-the-air upgrade of one device, always the first entry checked in the shared SNMP
 * view model's IP/MAC list. Search reads the device's local and newer version strings over SNMP.
 * Set URL passes the text box value to CMDIO.SetOTAUrl. Upgrade calls CMDIO.SetOTAUpgrade and then
 * polls progress on a DispatcherTimer until the device reports 100. Every result is written
 * through OTAInfoAppend as a coloured, timestamped line in the OTAInfo text block.
 */
namespace SCommTest.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using SCommTest.Model;
    using SCommTest.UI.LinkTabs.ViewModel;
    using SCommTest.Utils;

    /// <summary>
    /// OTATab.xaml 的交互逻辑
    /// </summary>
    public partial class OTATab : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Static, so it is shared by every OTATab instance and is set only in OTATab_Loaded; a
        /// later load queries versions again only when the checked device's IP differs from this
        /// value.
        /// </summary>
        public static string CurrentIP = string.Empty;

        /// <summary>
        /// Created disabled and enabled only by BtnUpgrade_Click or by its own tick handler, so
        /// polling runs only while an upgrade is in progress.
        /// </summary>
        private DispatcherTimer _upgradeTimer;

        /// <summary>
        /// Holds the device whose progress the timer polls; it is set when an upgrade starts and
        /// cleared once progress reports 100.
        /// </summary>
        private IPMacViewModel _upgrademodel;

        #endregion

        public OTATab()
        {
            InitializeComponent();
            CbDevices.DataContext = ViewModelStatic.SNMPVM;
            // Fills the command list before the Loaded handler runs.
            this.GetMode();
            this.Loaded += this.OTATab_Loaded;
            this._upgradeTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3), IsEnabled = false };
            this._upgradeTimer.Tick += this._upgradeTimer_Tick;
        }

        private void _upgradeTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer before the blocking CMDIO call and re-enabling it afterwards
            // restarts the interval, so the next poll comes 3 seconds after this one finishes; the
            // exception path leaves the timer stopped.
            this._upgradeTimer.IsEnabled = false;
            try
            {
                var value = CMDIO.GetOTAProcess(this._upgrademodel);
                this.UpgradeProgress.Value = value;
                this.txtJD.Text = $"{value} %";
                // Only an exact 100 ends polling; 99, for example, reaches the else branch and
                // schedules another tick.
                if (value == 100)
                {
                    this.ProgressContain.Visibility = Visibility.Collapsed;
                    this._upgrademodel = null;
                    this.BtnUpgrade.IsEnabled = true;
                    var content = FindResource("Lang.OTATab.Upgraded") as string;
                    this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>(content, Brushes.Red) });
                }
                else
                {
                    this._upgradeTimer.IsEnabled = true;
                }
            }
            catch (Exception)
            {
                // Polling stays stopped and the button is enabled again so the user can retry; the
                // progress panel stays visible with this text.
                this.txtJD.Text = "Get Failed!";
                this.BtnUpgrade.IsEnabled = true;
                var content = FindResource("Lang.OTATab.Upgrading.Failed") as string;
                this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>(content, Brushes.Red) });
            }
        }

        /// <summary>
        /// This is async void because it is an event handler, and any exception GetInfo lets escape
        /// would surface on the dispatcher.
        /// </summary>
        private async void OTATab_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModelStatic.SNMPVM.IPMacVM.Count > 0)
            {
                // With several devices checked, only the first one in list order is used, which
                // matches the choice made by the button handlers.
                var temp = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).FirstOrDefault();
                if (temp != null && CurrentIP != temp.Ip)
                {
                    CurrentIP = temp.Ip;
                    await GetInfo();
                }
            }
        }
        public void GetMode()
        {
            // The list holds only "upgrade", so the apk branches below can be reached only if
            // another item is added here.
            var listCom = new List<string>() { "upgrade", };
            this.CbSoftware.ItemsSource = listCom;
        }

        public async Task GetInfo()
        {
            // Disabled for the whole query so overlapping searches cannot interleave their log
            // lines; a failed SNMP read is logged and the button enabled again.
            this.BtnSearch.IsEnabled = false;
            try
            {
                if (ViewModelStatic.SNMPVM.IPMacVM.Any(o => o.Check))
                {
                    var model = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).First();
                    // An empty SNMP result leaves the version as "", so the log still prints the
                    // label with a blank value.
                    var localVerData = await SNMPHelper.GetAsync(model.Ip, OIDModel.GetMainVer);
                    string localVer = "";
                    if (localVerData.Count > 0)
                        localVer = localVerData.First().Data.ToString();
                    var remoteVerData = await SNMPHelper.GetAsync(model.Ip, OIDModel.GetNewerVer);
                    string remoteVer = "";
                    if (remoteVerData.Count > 0)
                        remoteVer = remoteVerData.First().Data.ToString();
                    this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>("Local Version  :", Brushes.Red), new Tuple<string, Brush>(localVer, Brushes.Green) });
                    this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>("Server Version :", Brushes.Red), new Tuple<string, Brush>(remoteVer, Brushes.Green) });
                }
            }
            catch (Exception ex)
            {
                this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>("Get Failed! " + ex.Message, Brushes.Red) });
            }
            // The catch handles every exception, so this line runs after success or failure. When
            // no device is checked, nothing is logged and the button is simply enabled again.
            this.BtnSearch.IsEnabled = true;
        }

        private async void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            await this.GetInfo();
        }

        private void BtnSetURL_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModelStatic.SNMPVM.IPMacVM.Any(o => o.Check))
            {
                var model = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).First();
                // The log line below repeats the text that was sent; this method reads no result
                // from CMDIO.SetOTAUrl.
                CMDIO.SetOTAUrl(model, this.OTAURL.Text);
                this.OTAInfoAppend(new List<Tuple<string, Brush>>()
                {
                    new Tuple<string, Brush>("SetUrl :", Brushes.Red),
                    new Tuple<string, Brush>(this.OTAURL.Text, Brushes.Green)
                });
            }

        }

        private void BtnUpgrade_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModelStatic.SNMPVM.IPMacVM.Any(o => o.Check))
            {
                var model = ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).First();
                // If nothing is selected the cast gives null, no case matches, and the click does
                // nothing.
                var command = this.CbSoftware.SelectedItem as string;
                switch (command)
                {
                    case "upgrade":
                        // The device must already be marked for polling. The timer's first tick
                        // comes 3 seconds after it is enabled, so it always runs after this call
                        // returns.
                        CMDIO.SetOTAUpgrade(model);
                        this._upgrademodel = model;
                        this._upgradeTimer.IsEnabled = true;
                        this.ProgressContain.Visibility = Visibility.Visible;
                        this.BtnUpgrade.IsEnabled = false;
                        this.txtJD.Text = "0 %";
                        this.UpgradeProgress.Value = 0;
                        var content = FindResource("Lang.OTATab.Upgrading") as string;
                        this.OTAInfoAppend(new List<Tuple<string, Brush>>() { new Tuple<string, Brush>(content, Brushes.Red) });
                        break;

                    // These commands have no action yet, so selecting them changes only the button
                    // label.
                    case "apk uninstall":
                        break;

                    case "apk install":
                        break;
                }
            }

        }

        /// <summary>
        /// Each call writes one line: a gray short-time stamp, then each text in its own brush,
        /// then a line break. It then scrolls so the newest line is visible.
        /// </summary>
        private void OTAInfoAppend(List<Tuple<string, Brush>> info)
        {
            this.OTAInfo.Inlines.Add(this.GenerateRun(DateTime.Now.ToShortTimeString() + " ", Brushes.Gray));
            foreach (var item in info)
            {
                this.OTAInfo.Inlines.Add(this.GenerateRun(item.Item1, item.Item2));
            }

            this.OTAInfo.Inlines.Add(this.GenerateRun("\r\n", Brushes.Black));
            this.Otascroll.ScrollToEnd();
        }

        /// <summary>
        /// Helper that builds one inline text run with the given foreground brush, used for each
        /// segment of a log line.
        /// </summary>
        private System.Windows.Documents.Run GenerateRun(string str, Brush runColor)
        {
            var run = new System.Windows.Documents.Run();
            run.Text = str;
            run.Foreground = runColor;
            return run;
        }

        private void ClearOTAInfo_Click(object sender, RoutedEventArgs e)
        {
            // Removes every log line; the device state and any running upgrade poll are left
            // unchanged.
            this.OTAInfo.Inlines.Clear();
        }

        private void CbSoftware_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The button label follows the selected command through localized resources; a value
            // matching none of the three keeps the previous label.
            if (this.CbSoftware.SelectedItem.ToString() == "upgrade")
                this.BtnUpgrade.Content = FindResource("Lang.OTATab.Upgrade") as string;
            else if (this.CbSoftware.SelectedItem.ToString() == "apk install")
                this.BtnUpgrade.Content = FindResource("Lang.OTATab.APKInstall") as string;
            else if (this.CbSoftware.SelectedItem.ToString() == "apk uninstall")
                this.BtnUpgrade.Content = FindResource("Lang.OTATab.APKUnInstall") as string;
        }

    }
}
