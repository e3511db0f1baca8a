/*
 * Queries device status through CMDIO and writes each answer into the TbInfo text block as colored
 * lines. Each button handler awaits one CMDIO.GetQuery call for a single QueryType. For every
 * returned device it then adds a red Ip/Mac header line and one or more green value lines,
 * decoding the raw Data string through a lookup helper where the type needs one. SearchAll_Click
 * instead fetches all results per device and passes them to Printf, which picks the same helpers
 * by type. Output builds up in TbInfo across clicks until BtnClear_Click resets it, and
 * BtnDerive_Click saves its plain text to a file.
 */
using SCommTest.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;

namespace SCommTest.UI
{
    /// <summary>
    /// QueryInfoTab.xaml 的交互逻辑
    /// </summary>
    public partial class QueryInfoTab: UserControl
    {
        public QueryInfoTab()
        {
            // InitializeComponent builds the XAML tree and assigns TbInfo, which every handler
            // below writes to, so it must run before any button can be clicked.
            InitializeComponent();
        }
        /// <summary>
        /// The handler is async void, so the code after the await resumes on the WPF dispatcher
        /// context. That means the loop adds inlines to TbInfo on the UI thread.
        /// </summary>
        private async void InputSourceButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // A failed query, or a Data value that GetInputSource cannot parse as an integer, ends
            // up in the empty catch. Lines already added for earlier devices stay visible and the
            // remaining devices are skipped.
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.InputSource);
                foreach (var item in ipmac)
                {
                    // The green line keeps both the decoded name and the raw code, so Data "8"
                    // appears as "HDMI1 8" after the type name.
                    string resultstr = GetInputSource(item.Data);
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + resultstr + " " + item.Data));

                }

            }
            catch (Exception ex)
            {

            }

        }
        #region 判断并拼接
        /// <summary>
        /// Converts Data with Convert.ToInt32, so the string must hold a decimal integer. A
        /// non-numeric string throws FormatException to the caller, and null converts to 0. Code 0
        /// and any code outside 0..14 both give NONE, so the name alone cannot tell them apart.
        /// </summary>
        private string GetInputSource(string num)
        {
            string typstr;
            switch (Convert.ToInt32(num))
            {

                case 0:

                    typstr = "NONE";

                    break;

                case 1:

                    typstr = "AUTO";

                    break;

                case 2:

                    typstr = "ANDROID";

                    break;

                case 3:

                    typstr = "AV";

                    break;

                case 4:

                    typstr = "YPBPR";

                    break;

                case 5:

                    typstr = "VGA";

                    break;

                case 6:

                    typstr = "OPS";

                    break;

                case 7:

                    typstr = "DP";

                    break;

                case 8:

                    typstr = "HDMI1";

                    break;

                case 9:

                    typstr = "HDMI2";

                    break;

                case 10:

                    typstr = "HDMI3";

                    break;

                case 11:

                    typstr = "HDMI4";

                    break;

                case 12:

                    typstr = "HDMI5";

                    break;

                case 13:

                    typstr = "TYPE_C";

                    break;

                case 14:

                    typstr = "RK";

                    break;
                default:
                    typstr = "NONE";

                    break;
            }
            return typstr;
        }
        /// <summary>
        /// Uses the same conversion rules as GetInputSource, for picture-mode codes 0..9. Null
        /// becomes 0 and any unlisted code falls to the default, so both produce the same STANDRD
        /// text as code 0.
        /// </summary>
        private string GetPictureSource(string num)
        {
            string typstr;
            switch (Convert.ToInt32(num))
            {

                case 0:

                    typstr = "STANDRD";

                    break;

                case 1:

                    typstr = "DYNAMIC";

                    break;

                case 2:

                    typstr = "SOFTNESS";

                    break;

                case 3:

                    typstr = "USER";

                    break;

                case 4:

                    typstr = "VIVID";

                    break;

                case 5:

                    typstr = "NATURAL";


                    break;

                case 6:

                    typstr = "SPORTS";

                    break;

                case 7:

                    typstr = "AUTO";

                    break;

                case 8:

                    typstr = "PC";


                    break;


                case 9:

                    typstr = "GAMES";


                    break; 
                    
                default:

                    typstr = "STANDRD";

                    break;
            }
            return typstr;
        }
        /// <summary>
        /// Decodes sound-mode codes 0..7 with the same Convert.ToInt32 rules. Code 0, null and any
        /// unlisted code all yield STANDRD.
        /// </summary>
        private string GetSoundSource(string num)
        {
            string typstr;

            switch (Convert.ToInt32(num))
            {

                case 0:

                    typstr = "STANDRD";

                    break;

                case 1:

                    typstr = "NEWS";

                    break;

                case 2:

                    typstr = "MUSIC";

                    break;

                case 3:

                    typstr = "MOVIE";

                    break;

                case 4:

                    typstr = "SPORTS";

                    break;

                case 5:

                    typstr = "USER";

                    break;

                case 6:

                    typstr = "4K";

                    break;

                case 7:

                    typstr = "BUTT";

                    break;

                default:

                    typstr = "STANDRD";

                    break;

            }
            
            return typstr;
        }
        /// <summary>
        /// Follows the same header and value pattern as InputSourceButton_Click. GetPictureSource
        /// decodes Data, and the raw code is printed after the name.
        /// </summary>
        private  async void PictureModeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.PictrueMode);
                foreach (var item in ipmac)
                {
                    string resultstr = GetPictureSource(item.Data);
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + resultstr + " " + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Follows the same pattern with GetSoundSource. A non-numeric Data throws inside the
        /// lookup and stops the loop before that device's header is added.
        /// </summary>
        private  async void SoundModeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac=  await CMDIO.GetQuery(QueryType.SoundMode);
                foreach (var item in ipmac)
                {
                    string resultstr = GetSoundSource(item.Data);
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + resultstr + " " + item.Data));
                }

            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        /// <summary>
        /// Turns a decimal string into its base-2 digits, left-padded with zeros to at least three
        /// characters. For example, "5" gives "101", "2" gives "10" padded to "010", and "0" gives
        /// "000". The lock code reads characters 0, 1 and 2 as the touch, keypad and remote flags,
        /// so the highest of the three bits is the touch lock.
        /// </summary>
        private string GetThree(string str)
        {
            string s = Convert.ToString(Convert.ToInt32(str), 2);
            // Padding runs only for fewer than three digits. A value of 8 or more returns a longer
            // string, and the callers read only its first three characters.
            if (s.Length < 3)
            {
                int l = 3 - s.Length;
                for (int i = 0; i < l; i++)
                {
                    s = "0" + s;
                }
            }
            return s;
        }
        /// <summary>
        /// Builds a red run containing the text exactly as given, without the trailing line break
        /// that GetRunOne appends.
        /// </summary>
        public Run GetRedRun(string str)
        {
            Run run = new Run();
            run.Text = str;
            run.Foreground = System.Windows.Media.Brushes.Red;
             return run;
        }
        /// <summary>
        /// Only the exact string "1" reads as ON. "0", any other value, an empty string and null
        /// all read as OFF.
        /// </summary>
        private string GetOnOff(string str)
        {

            if (str == "1") return "ON";

            else return "OFF";

        }
        /// <summary>
        /// Data holds three lock flags packed into one integer. For example, Data "6" becomes
        /// "110", which gives TouchLock ON, KeypadLock ON and RemoteLock OFF.
        /// </summary>
        private async void LockButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
           try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.Lock);
                foreach (var item in ipmac)
                {
                    // The substrings below need at least three characters, which GetThree
                    // guarantees by padding. A non-numeric Data throws inside GetThree before the
                    // header line is added.
                    string lockBits = GetThree(item.Data);
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo("TouchLock:" + GetOnOff(lockBits.Substring(0, 1))));
                    TbInfo.Inlines.Add(GetRunTwo("KeypadLock:" + GetOnOff(lockBits.Substring(1, 1))));
                    TbInfo.Inlines.Add(GetRunTwo("RemoteLock:" + GetOnOff(lockBits.Substring(2, 1))));

                }

            }
            catch (Exception ex)
            {

            }

        }
        //第一行 高亮
        private Run GetRunOne(string str)
        {
            Run run = new Run();
            // Appending \r\n puts each run on its own line in TbInfo. The same breaks appear in
            // TbInfo.Text when the content is exported.
            run.Text = str+"\r\n";
            run.Foreground = System.Windows.Media.Brushes.Red;
            return run;
        }
        //第二行 普通显示
        private Run GetRunTwo(string str)
        {
            Run run = new Run();
            // As with GetRunOne, the break is part of the run text, so successive Adds stack
            // vertically beneath the red header.
            run.Text = str + "\r\n";
            run.Foreground = System.Windows.Media.Brushes.Green;
            return run;
        }
        /// <summary>
        /// Shows raw Data after the type name with no decoding. The backlight, volume, panel ID,
        /// serial number, MAC, model, firmware and panel info handlers use the same plain pattern.
        /// </summary>
        private async void SystemIDButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.SystemID);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }
        private void RemoteLockButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Prints the backlight value undecoded, exactly as the device returned it.
        /// </summary>
        private async void BacklightButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.Backlight);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString()+":"+item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints the volume value undecoded, with no conversion step, so no Data value can throw
        /// here.
        /// </summary>
        private async void VolumeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.Volume);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Data is not read here. Each returned entry is printed as PowerStatus:OK regardless of
        /// its value.
        /// </summary>
        private async void PowerStatusButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.PowerStatus);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo("PowerStatus:OK"));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Shows Data only as ON or OFF through GetOnOff, so any value other than "1" displays as
        /// OFF. Printf, by contrast, also appends the raw value.
        /// </summary>
        private async void BacklightUnitButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.BacklightUnit);
                foreach (var item in ipmac)
                {
                      TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + GetOnOff( item.Data)));
                }

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Mute is shown as ON or OFF; only Data "1" counts as muted.
        /// </summary>
        private async void MuteButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.Mute);
                foreach (var item in ipmac)
                {

                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + GetOnOff(item.Data)));

                }

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Shows Data only as ON or OFF, with the same GetOnOff rule as mute and backlight unit.
        /// </summary>
        private async void InfoVisiableButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.InfoVisiable);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + GetOnOff(item.Data)));
                }

            }
            catch (Exception ex)
            {

            }
        }

      /// <summary>
      /// Prints the panel ID string unchanged after the type name.
      /// </summary>
      private async void PanelIDButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.PanelID);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString()+":"+ item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Decodes Data through GetEnergysave. That helper matches strings rather than converting
        /// them, so this handler cannot fail on a non-numeric value.
        /// </summary>
        private  async void EnergysaveModeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.EnergysaveMode);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + GetEnergysave(item.Data)));
                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Matches Data as a string instead of converting it, so it never throws. "0" to "4" become
        /// mode names. Any other value, such as "05" or "7", is returned unchanged, and so is null.
        /// </summary>
        private string GetEnergysave(string str)
        {
            switch (str)
            {

                case "0":

                    str = "Normal";

                    break;

                case "1":

                    str = "Auto";

                    break;

                case "2":

                    str = "Balance";

                    break;

                case "3":

                    str = "Eco";

                    break;

                case "4":

                    str = "DCR";

                    break;
               
            }
            return str;
        }
        /// <summary>
        /// Prints the serial number exactly as the device returned it.
        /// </summary>
        private async void SerialNumberButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.SerialNumber);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints the WIFI MAC string undecoded. The header line's Mac comes from item.Mac, which
        /// is a separate field.
        /// </summary>
        private async void WIFIMac_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.WIFIMac);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Prints the model type string undecoded after the type name.
        /// </summary>
        private async void ModelTypeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.ModelType);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints the firmware version string undecoded after the type name.
        /// </summary>
        private async void FirmwareVerButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.FirmwareVer);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Data is a count of seconds, split into hours, minutes and seconds without zero padding.
        /// Hours are not capped at 24, so 90000 seconds shows as 25:0:0.
        /// </summary>
        private async void TotalTimeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.TotalTime);
                foreach (var item in ipmac)
                {
                    // A non-numeric Data throws here, before this device's header is added, and
                    // the catch stops the loop.
                    int seconds = Convert.ToInt32(item.Data);

                    int hour = seconds / 3600;

                    // Takes the remainder after whole hours, then whole minutes. For 3725 seconds,
                    // 3725 % 3600 = 125, 125 / 60 = 2 minutes, and 3725 % 60 = 5 seconds, giving
                    // 1:2:5.
                    int minute = (seconds % 3600) / 60;

                    int second = seconds % 60;
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString()+":  "+ hour.ToString() +":"+ minute.ToString() +":"+ second.ToString()));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints the panel info string undecoded after the type name.
        /// </summary>
        private async void PanelInfoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.PanelInfo);
                foreach (var item in ipmac)
                {
                    
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints the Ethernet MAC string undecoded after the type name.
        /// </summary>
        private async void EthernetMACButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
           try
            {

                List<CMDIO.IpMac> ipmac = await CMDIO.GetQuery(QueryType.EthernetMAC);
                foreach (var item in ipmac)
                {
                    TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                    TbInfo.Inlines.Add(GetRunTwo(item.type.ToString() + ":" + item.Data));

                }

            }
            catch (Exception ex)
            {

            }
        }

        private void BtnClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Assigning Text replaces all the inlines added by earlier queries, so new results
            // start on an empty block.
            TbInfo.Text = null;

        }

       /// <summary>
       /// Uses the WinForms SaveFileDialog. TbInfo.Text joins the runs' text, including their \r\n
       /// breaks, so the file mirrors the displayed lines without colors.
       /// </summary>
       private void BtnDerive_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog
            {
                InitialDirectory = @"C:\",
                DefaultExt = ".txt",
                FileName = "QueryInfoData",
                Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
            };
           
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // StreamWriter with a path creates the chosen file or overwrites an existing one.
                // The using block flushes and closes it when writing ends.
                using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter(saveFileDialog.FileName))
                {

                    // WriteLine adds one more line break after the final break carried by the last
                    // run.
                    outputFile.WriteLine(TbInfo.Text);
                }
            }
        }

        /// <summary>
        /// GetQueryAll returns one IpWithMac per device, each carrying a list of typed results.
        /// Printing runs inside the try, so an exception in Printf also lands in the empty catch
        /// and stops output partway through a device. A non-numeric lock or input-source code is
        /// one such case.
        /// </summary>
        private async void SearchAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

               List<CMDIO.IpWithMac> ipmac = await CMDIO.GetQueryAll();
                Printf(ipmac);
            }
            catch (Exception ex)
            {

            }


        }
        /// <summary>
        /// Writes one red header per device, then one green line per result, choosing the decoder
        /// by QueryType. Some output differs from the single-query buttons. On/off types keep the
        /// raw Data after ON or OFF, while the input, picture and sound lines drop the raw code.
        /// TotalTime reaches the final branch, so it shows raw seconds rather than hours, minutes
        /// and seconds.
        /// </summary>
        private void Printf(List<CMDIO.IpWithMac> ipmac)
        {

            foreach (var item in ipmac)
            {

                TbInfo.Inlines.Add(GetRunOne("Ip:" + item.Ip + " Mac:" + item.Mac));
                foreach (var o in item.IdDataVM)
                {

                    // Lock results are decoded exactly as in LockButton_Click, expanding into
                    // three flag lines instead of one.
                    if (o.type == QueryType.Lock)
                    {
                        string lockBits = GetThree(o.Data);
                        TbInfo.Inlines.Add(GetRunTwo("TouchLock:" + GetOnOff(lockBits.Substring(0, 1))));
                        TbInfo.Inlines.Add(GetRunTwo("KeypadLock:" + GetOnOff(lockBits.Substring(1, 1))));
                        TbInfo.Inlines.Add(GetRunTwo("RemoteLock:" + GetOnOff(lockBits.Substring(2, 1))));
                    }
                    else if (o.type == QueryType.BacklightUnit || o.type == QueryType.Mute || o.type == QueryType.InfoVisiable)
                    {

                        // For these three types, Data "1" prints ON followed by the raw "1". Any
                        // other value prints OFF followed by that value.
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + GetOnOff(o.Data) + " " + o.Data));

                    }
                    else if (o.type == QueryType.InputSource)
                    {
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + GetInputSource(o.Data)));
                    }
                    else if (o.type == QueryType.PictrueMode)
                    {
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + GetPictureSource(o.Data)));
                    }
                    else if (o.type == QueryType.SoundMode)
                    {
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + GetSoundSource(o.Data)));
                    }
                    else if (o.type == QueryType.EnergysaveMode)
                    {
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + GetEnergysave(o.Data)));
                    }
                    else if (o.type == QueryType.PowerStatus)
                    {
                        // Data is ignored for power status, matching PowerStatusButton_Click.
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":OK"));
                    }
                    else
                    {
                        // Every remaining type, including TotalTime, is printed with its raw Data.
                        TbInfo.Inlines.Add(GetRunTwo(o.type.ToString() + ":" + o.Data));
                    }
                }
            }
        }
    }
}
