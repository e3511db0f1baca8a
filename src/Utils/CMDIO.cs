/*
 * Sends commands to display devices over SNMP and reads values back, and does nothing unless
 * ViewModelStatic.CurrentLinkType is SNMP. The set methods turn either a named command from
 * ModelHelper or a raw string into bytes. They write those bytes to OIDModel.SetRs232, or the OTA
 * URL to OIDModel.SetOTAURL, for each device that is checked in ViewModelStatic.SNMPVM.IPMacVM.
 * For queries, GetQuery and GetQueryAll walk the checked devices and call QueryByType, which maps
 * one QueryType to one OID, logs a Send block and awaits the reply. The results are copied into
 * IpMac or IpWithMac records, and each value is logged by ReceiveLog. The class holds no state of
 * its own: the link type, the device list, the command table and the log table all live in
 * ViewModelStatic and ModelHelper.
 */
using Lextm.SharpSnmpLib;
using SCommTest.Model;
using SCommTest.UI.LinkTabs.ViewModel;
using SCommTest.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace SCommTest.Utils
{
    /// <summary>
    /// Stateless holder of static SNMP command and query methods, plus two nested result types
    /// filled by the query methods.
    /// </summary>
    public class CMDIO
    {
        #region OTA
        /// <summary>
        /// 启动升级
        /// </summary>
        /// <param name="ioName"></param>
        public static void SetOTAUpgrade(IPMacViewModel ioName)
        {
            // Only the SNMP link does anything here; for any other link type the method returns
            // without sending or logging.
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {
                ////启动升级
                SNMPHelper.Set(ioName.Ip, ModelHelper.GetCmdByCmdStr("CMD_SET_FDL"), OIDModel.SetRs232);
                // The Set above runs before any logging, so if it throws, no Send block appears
                // for this request.
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send-----------", System.Windows.Media.Brushes.Red),
                } );

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(ioName.Ip, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC :", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ioName.Mac, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("OIDModel:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(OIDModel.SetRs232, System.Windows.Media.Brushes.Green),
                });

                // The logged ComStr is the raw Value text of the CMD_SET_FDL entry in
                // JalleTraModel.Cmds, not the bytes GetCmdByCmdStr produced; if no entry has that
                // name, First() throws after the command has already been sent.
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("ComStr:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ModelHelper.JalleTraModel.Cmds.Where(o => o.Name == "CMD_SET_FDL").First().Value, System.Windows.Media.Brushes.Green),
                });
                // The dashed line closes the block so consecutive requests stay visually separated
                // in the log table.
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );

            }

        }
        /// <summary>
        /// 获取升级中的状态
        /// </summary>
        /// <param name="ioName"></param>
        /// <returns></returns>
        public static int GetOTAProcess(IPMacViewModel ioName)
        {
            // For a non-SNMP link no request is made and the progress is reported as 0.
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {
                // The request is logged before the call, so the Send block appears even when the
                // Get fails.
                SendLog(ioName.Ip, ioName.Mac, OIDModel.GetOTADownload);
                // This uses the blocking SNMPHelper.Get rather than GetAsync, so the calling
                // thread waits for the device reply.
                var res = SNMPHelper.Get(ioName.Ip, OIDModel.GetOTADownload);
                // res.First() throws if the reply carries no variables; the same first variable is
                // read again for parsing below.
                ReceiveLog(ioName.Ip, ioName.Mac, res.First().Data.ToString());

                // The reply text is parsed as an integer: "45" gives 45, while "abc" or an empty
                // string gives 0, so a 0 result cannot be told apart from an unparsable reply.
                return int.TryParse(res.First().Data.ToString(), out int progress) ? progress : 0;
            }
            return 0;
        }
        /// <summary>
        /// 设置升级链接
        /// </summary>
        /// <param name="ioName"></param>
        /// <param name="url"></param>
        public static void SetOTAUrl(IPMacViewModel ioName, string url)
        {
            // Only the SNMP link acts; other link types neither log nor send.
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {
                //设置链接
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send------------", System.Windows.Media.Brushes.Red),
                } );

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(ioName.Ip, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ioName.Mac, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Cmd:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(OIDModel.SetOTAURL, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Value:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(url, System.Windows.Media.Brushes.Green),
                });

                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );

                // The URL is encoded with Encoding.ASCII, which replaces each non-ASCII character
                // with '?', so such characters reach the device altered.
                SNMPHelper.Set(ioName.Ip, Encoding.ASCII.GetBytes(url), OIDModel.SetOTAURL);
            }

        }
        #endregion

        #region NST获取数据
        /// <summary>
        /// 获取所信号的各种信息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="queryType">QueryType</param>
        /// <returns></returns>
        public static async Task<IList<Variable>> QueryByType(string ip,string mac,QueryType queryType)
        {
            // Any failure in the switch is logged to the log table and then rethrown to the
            // caller.
            try
            {
                // Stays null for any QueryType that has no case below, and that null is what the
                // caller receives.
                IList<Variable> variables = null;
                // Each case follows the same pattern: log the OID with SendLog, then await
                // SNMPHelper.GetAsync for that single OID.
                switch (queryType)
                {
                    case QueryType.InputSource:
                        SendLog(ip, mac, OIDModel.GetCurrentInput);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetCurrentInput);
                        break;
                    case QueryType.PictrueMode:
                        SendLog(ip, mac, OIDModel.GetPictureMode);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetPictureMode);
                        break;
                    case QueryType.SupportImageMode:
                        SendLog(ip, mac, OIDModel.GetSupportImageMode);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSupportImageMode);
                        break;
                    case QueryType.SupportSoundMode:
                        SendLog(ip, mac, OIDModel.GetSupportSoundMode);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSupportSoundMode);
                        break;
                    case QueryType.SupportSourceMode:
                        SendLog(ip, mac, OIDModel.GetInputs);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetInputs);
                        break;
                    case QueryType.SoundMode:
                        SendLog(ip, mac, OIDModel.GetSoundMode);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSoundMode);
                        break;
                    case QueryType.Lock:
                        SendLog(ip, mac, OIDModel.GetLockStatus);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetLockStatus);
                        break;
                    case QueryType.Backlight:
                        SendLog(ip, mac, OIDModel.GetBacklight);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetBacklight);
                        break;
                    case QueryType.Volume:
                        SendLog(ip, mac, OIDModel.GetVolume);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetVolume);
                        break;
                    case QueryType.PowerStatus:
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetLockStatus);
                        break;
                    case QueryType.BacklightUnit:
                        SendLog(ip, mac, OIDModel.GetBacklightUnit);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetBacklightUnit);
                        break;
                    case QueryType.Mute:
                        SendLog(ip, mac, OIDModel.GetMute);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetMute);
                        break;
                    case QueryType.InfoVisiable:
                        SendLog(ip, mac, OIDModel.GetSourceInfo);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSourceInfo);
                        break;
                    case QueryType.PanelID:
                        SendLog(ip, mac, OIDModel.GetPanelID);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetPanelID);
                        break;
                    case QueryType.EnergysaveMode:
                        SendLog(ip, mac, OIDModel.GetEnergysaveMode);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetEnergysaveMode);
                        break;
                    case QueryType.SerialNumber:
                        SendLog(ip, mac, OIDModel.GetSerialNumber);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSerialNumber);
                        break;
                    case QueryType.WIFIMac:
                        SendLog(ip, mac, OIDModel.GetMAC);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetMAC);
                        break;
                    case QueryType.ModelType:
                        SendLog(ip, mac, OIDModel.GetDeviceName);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetDeviceName);
                        break;
                    case QueryType.FirmwareVer:
                        SendLog(ip, mac, OIDModel.GetMainVer);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetMainVer);
                        break;
                    case QueryType.TotalTime:
                        SendLog(ip, mac, OIDModel.GetTotalTime);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetTotalTime);
                        break;
                    case QueryType.PanelInfo:
                        SendLog(ip, mac, OIDModel.GetPanelInfo);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetPanelInfo);
                        break;
                    case QueryType.EthernetMAC:
                        SendLog(ip, mac, OIDModel.GetMAC);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetMAC);
                        break;
                    case QueryType.SystemID:
                        SendLog(ip, mac, OIDModel.GetSystemID);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetSystemID);
                        break;
                    case QueryType.LastRunTime:
                        SendLog(ip, mac, OIDModel.GetLastRunTime);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetLastRunTime);
                        break;
                    case QueryType.CurrentRunTime:
                        SendLog(ip, mac, OIDModel.GetRunningTime);
                        variables = await SNMPHelper.GetAsync(ip, OIDModel.GetRunningTime);
                        break;
                    // Unhandled query types fall through with no request and no log entry, leaving
                    // variables null.
                    default:
                        break;
                }
                // The reply list is returned as received and may hold several variables; GetQuery
                // keeps only the first, while GetQueryAll keeps all of them.
                return variables;
            }
            catch (Exception ex)
            {
                // The exception message is written in red after the label "出错信息：" (error message),
                // so the failure shows up in the log even though the exception continues to the
                // caller.
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("出错信息：", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ex.Message, System.Windows.Media.Brushes.Red),
                });
                // After rethrowing, GetQuery and GetQueryAll stop their device loops at this
                // device.
                throw ex;
            }
        }

        #region 获取数据的封装
        /// <summary>
        /// 根据id的不同获取对应信息的键值对
        /// </summary>
        /// <param name="queryType"></param>
        /// <returns></returns>
        public static async Task<List<IpMac>> GetQuery(QueryType queryType)
        {
            try
            {
                // The list stays empty when the link is not SNMP or no device is checked.
                List<IpMac> listIpmac = new List<IpMac>();
                if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
                {
                    // Checked devices are queried one at a time, and each reply is awaited before
                    // the next device is asked.
                    foreach (IPMacViewModel ipmac in ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check))
                    {
                        IpMac ipwithmac = new IpMac();
                        ipwithmac.Ip = ipmac.Ip;
                        ipwithmac.Mac = ipmac.Mac;
                        // If QueryByType returns null for an unhandled type, variables.First()
                        // throws ArgumentNullException; if it returns an empty list, First()
                        // throws InvalidOperationException.
                        var variables = await QueryByType(ipmac.Ip,ipmac.Mac, queryType);
                        ipwithmac.type = queryType;
                        // Only the first returned variable is kept: its OID text becomes Id and
                        // its value text becomes Data.
                        ipwithmac.Id = variables.First().Id.ToString();
                        ipwithmac.Data = variables.First().Data.ToString();
                        listIpmac.Add(ipwithmac);

                        // The Received block is logged after the Send block that QueryByType
                        // wrote, so each device shows its request followed by its reply.
                        ReceiveLog(ipmac.Ip,ipmac.Mac, ipwithmac.Data);
                    }
                }
                return listIpmac;
            }
            catch (Exception ex)
            {
                // Any exception ends the whole call, and the results already collected for earlier
                // devices are discarded with the local list.
                throw ex;
            }
        }

        /// <summary>
        /// Writes five log entries for one reply: a header, IP, MAC, Data and a closing separator,
        /// with labels in red and values in green. Each LogInfoAppend call produces one line.
        /// </summary>
        private static void ReceiveLog( string Ip,string Mac,string Data)
        {
            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Received--------", System.Windows.Media.Brushes.Red),
               });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(Ip, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC :", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(Mac, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Data:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(Data, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );
        }

        /// <summary>
        /// Writes one request block to the log table; oid is the OID that is queried, shown as
        /// "Cmd:".
        /// </summary>
        private static void SendLog(string Ip, string mac, string oid)
        {
            // Uses the same five-line layout as ReceiveLog, with "Cmd:" in place of "Data:".
            // QueryByType and GetOTAProcess call it before sending, so the request appears even if
            // the reply never arrives.
            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send------------", System.Windows.Media.Brushes.Red),
                } );

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(Ip, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(mac, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Cmd:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(oid, System.Windows.Media.Brushes.Green),
                });

            ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );
        }

        /// <summary>
        /// 获取所有信息的键值对
        /// </summary>
        /// <returns></returns>
        public static async Task<List<IpWithMac>> GetQueryAll()
        {
            try
            {
                // Holds one IpWithMac per checked device; it stays empty for non-SNMP links or
                // when no device is checked.
                List<IpWithMac> listIpwithmac = new List<IpWithMac>();
                if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
                {
                    foreach (IPMacViewModel ipmac in ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check))
                    {
                        IpWithMac ipwithmac = new IpWithMac();
                        ipwithmac.Ip = ipmac.Ip;
                        ipwithmac.Mac = ipmac.Mac;
                        // Enum.GetValues returns the members ordered by their underlying value, so
                        // every device is queried in the same fixed order.
                        foreach (var item in Enum.GetValues(typeof(QueryType)))
                        {
                            // These four query types are left out of the full sweep. Every other
                            // QueryType member must have a case in QueryByType's switch, because a
                            // null result makes the foreach below throw.
                            if ((QueryType)item== QueryType.SupportImageMode || (QueryType)item == QueryType.SupportSoundMode || (QueryType)item == QueryType.SupportSourceMode||(QueryType)item== QueryType.TotalTime)
                            {
                                continue;
                            }
                            // Requests are awaited strictly one after another, so 3 checked
                            // devices times 20 query types gives 60 sequential round trips.
                            var variables = await QueryByType(ipmac.Ip, ipmac.Mac,(QueryType)item);
                            // Unlike GetQuery, every returned variable is kept, and each one is
                            // tagged with the query type that produced it.
                            foreach (var variable in variables)
                            {
                                IpWithMac.IdData idData = new IpWithMac.IdData();
                                idData.Id = variable.Id.ToString();
                                idData.Data = variable.Data.ToString();
                                idData.type = (QueryType)item;
                                ipwithmac.IdDataVM.Add(idData);
                                // One Received block is logged per returned variable, so a
                                // multi-variable reply produces several blocks for a single Send
                                // block.
                                ReceiveLog(ipmac.Ip, ipmac.Mac, idData.Data);
                            }
                        }
                        // A device is added only after all its queries succeed; the first
                        // exception abandons the whole sweep.
                        listIpwithmac.Add(ipwithmac);
                    }
                }
                return listIpwithmac;
            }
            catch (Exception ex)
            {
                // The exception goes to the caller and the partly filled list is discarded.
                throw ex;
            }
        }

        /// <summary>
        /// Holds the full set of query results for one device, keyed by its IP and MAC. IdDataVM is
        /// an ObservableCollection, so a bound view sees entries as they are added.
        /// </summary>
        public class IpWithMac
        {
            public ObservableCollection<IdData> IdDataVM { get; set; } = new ObservableCollection<IdData>();
            public string Ip;
            public string Mac;
            /// <summary>
            /// Holds one returned SNMP variable: Id is the OID as text, Data is the value as text,
            /// and type is the query that produced it.
            /// </summary>
            public class IdData
            {
                public QueryType type;
                public string Data;
                public string Id;
            }
        }

        /// <summary>
        /// Holds the result of one query on one device, keeping only the first variable of the
        /// reply.
        /// </summary>
        public class IpMac
        {
             public string Ip;
            public string Mac;
            public QueryType type;
            public string Data;
            public string Id;
        }
        #endregion
        #endregion

        #region 设置
        /// <summary>
        /// 设置按键
        /// </summary>
        /// <param name="comStr"></param>
        public static void SetKey(string comStr)
        {
            // Only the SNMP link acts; other link types return without sending anything.
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {

                // The try/catch sits inside the loop, so a failure on one device does not stop the
                // command from going to the remaining checked devices.
                foreach (IPMacViewModel ipmacvm in ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check))
                {
                    try
                    {
                        // ModelHelper.GetCmdByCmdStr resolves the command name to bytes, which are
                        // written to the SetRs232 OID; the log lines below follow only when this
                        // succeeds.
                        SNMPHelper.Set(ipmacvm.Ip, ModelHelper.GetCmdByCmdStr(comStr), OIDModel.SetRs232);
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send-----------", System.Windows.Media.Brushes.Red),
                } );

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Ip, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC :", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Mac, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("OIDModel:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(OIDModel.SetRs232, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("ComStr:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(comStr, System.Windows.Media.Brushes.Green),
                });

                        // The raw command template is looked up by name again for logging; if
                        // comStr is not in JalleTraModel.Cmds, First() throws here after the Set has
                        // already gone out.
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Cmd:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ModelHelper.JalleTraModel.Cmds.Where(o => o.Name == comStr).First().Value, System.Windows.Media.Brushes.Green),
                });
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );
                    }
                    catch (Exception ex)
                    {
                        // Only an exception whose message is exactly "Command file error" produces
                        // a log line; any other exception leaves no entry, and the loop moves on
                        // to the next device.
                        if(ex.Message== "Command file error") ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> { new Tuple<string, System.Windows.Media.Brush>("Command File Error!", System.Windows.Media.Brushes.Red), });
                    }
                }
            }
        }

        /// <summary>
        /// 设置按键
        /// </summary>
        /// <param name="comStr"></param>
        public static void SetKey(string comStr, int value)
        {
            // There is no try/catch in this overload, so an exception from Set or from the logging
            // stops the loop and reaches the caller, and later devices get nothing.
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {
                foreach (IPMacViewModel ipmacvm in ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check))
                {
                    // The value goes into GetCmdByCmdStr together with the command name, so the
                    // bytes sent depend on both.
                    SNMPHelper.Set(ipmacvm.Ip, ModelHelper.GetCmdByCmdStr(comStr, value), OIDModel.SetRs232);
                    // Dispatcher.Invoke runs the logging synchronously on the UI thread, so a
                    // caller on a worker thread waits for the log lines before the next device is
                    // sent.
                    App.Current.Dispatcher.Invoke(() =>
                    {
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send-----------", System.Windows.Media.Brushes.Red),
                } );

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Ip, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC :", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Mac, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("OIDModel:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(OIDModel.SetRs232, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("ComStr:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(comStr, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Value:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(value.ToString(), System.Windows.Media.Brushes.Green),
                });

                        // The logged command replaces "XX" in the template with the value as
                        // lowercase hex without padding: 10 becomes "a", 16 becomes "10", 255
                        // becomes "ff" and -1 becomes "ffffffff". Only the log text changes here;
                        // the bytes sent came from GetCmdByCmdStr.
                        string cmd = ModelHelper.JalleTraModel.Cmds.Where(o => o.Name == comStr).First().Value.Replace("XX", Convert.ToString(value, 16));
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("Cmd:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(cmd, System.Windows.Media.Brushes.Green),
                });
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );
                    });
                }
            }
        }

        /// <summary>
        /// 按钮发送
        /// </summary>
        /// <param name="comStr"></param>
        public static void SetKeyByButton(string comStr)
        {
            // bArr is declared outside the loop but reassigned for each device from the same
            // comStr.
            byte[] bArr = null;
            if (ViewModelStatic.CurrentLinkType == LinkType.SNMP)
            {
                // Each checked device receives the same bytes, one synchronous Set after another.
                foreach (IPMacViewModel ipmacvm in ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check))
                {
                        // comStr is converted directly by HexHelper.StrToASCHexs with no lookup in
                        // JalleTraModel.Cmds, so the typed string itself decides what is sent.
                        bArr = HexHelper.StrToASCHexs( comStr);
                        // The bytes go to the same SetRs232 OID that the named-command SetKey
                        // overloads use.
                        SNMPHelper.Set(ipmacvm.Ip, bArr, OIDModel.SetRs232);
                        // Logging happens only after Set returns; with no try/catch, an exception
                        // skips the log and the remaining devices.
                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("Send-----------", System.Windows.Media.Brushes.Red),
                } );

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("IP  :", System.Windows.Media.Brushes.Red),new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Ip, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                     new Tuple<string, System.Windows.Media.Brush>("MAC :", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(ipmacvm.Mac, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("OIDModel:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(OIDModel.SetRs232, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                   new Tuple<string, System.Windows.Media.Brush>("ComStr:", System.Windows.Media.Brushes.Red), new Tuple<string,System.Windows.Media.Brush>(comStr, System.Windows.Media.Brushes.Green),
                });

                        ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>> {
                    new Tuple<string, System.Windows.Media.Brush>("----------------", System.Windows.Media.Brushes.Red),
                } );
                }
            }
        }

        #endregion
    }
}
