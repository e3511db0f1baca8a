/*
 * Keeps a display's settings tab in step with the device and with a local settings store.
 * ReflushViewModel first rebuilds the option lists from the device's supported-mode bitmasks and
 * fixed tables, then reads the device's current values into the properties. Each property setter
 * records the new value through DbHelper.UpdateSetting and, for most properties, sends the
 * matching command through CMDIO.SetKey. The shared _isReading flag turns off both side effects
 * while values are being loaded from the device, so loading never echoes commands back or rewrites
 * the store.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using SCommTest.Utils;
using static SCommTest.Utils.CMDIO;

namespace SCommTest.UI
{
    /// <summary>
    /// View model whose string selections are mode titles and whose flags and levels map one to one
    /// onto device commands.
    /// </summary>
    public class SettingTabViewModel: ViewModelBase
    {
        /// <summary>
        /// Choice lists refilled by ReflushViewModel; the first three hold only the modes the
        /// device reports as supported, and the rest come from fixed tables or counted ranges.
        /// </summary>
        public ObservableCollection<SourceSelectMode> SourceSelectSource { get; set; } = new ObservableCollection<SourceSelectMode>();
        public ObservableCollection<PictureModle> PictureModesSource { get; set; } = new ObservableCollection<PictureModle>();
        public ObservableCollection<SoundModle> SoundModlesSource { get; set; } = new ObservableCollection<SoundModle>();
        public ObservableCollection<TimerPowerOnModle> TimerPowerOnModlesSource { get; set; } = new ObservableCollection<TimerPowerOnModle>();
        public ObservableCollection<TimerPowerOffModle> TimerPowerOffModlesSource { get; set; } = new ObservableCollection<TimerPowerOffModle>();
        public ObservableCollection<HourModle> HourModlesSource { get; set; } = new ObservableCollection<HourModle>();
        public ObservableCollection<MinuteModle> MinuteModlesSource { get; set; } = new ObservableCollection<MinuteModle>();

        /// <summary>
        /// True only while ReadSettingAsync copies device values into the properties, so the
        /// setters update the bound value but skip the store and the command; it is reset on both
        /// the success and the error path.
        /// </summary>
        bool _isReading = false;

        string _sourceSelectItem;
        /// <summary>
        /// Holds a source title, not an id; on a user change the title is stored and the Command of
        /// the first SourceSelectModes entry with that exact Title is sent.
        /// </summary>
        public string SourceSelectItem
        {
            get { return _sourceSelectItem; }
            set
            {
                Set(ref _sourceSelectItem, value);
                // An empty title stores nothing and sends nothing.
                if (!_isReading && value.Length > 0)
                {
                    DbHelper.UpdateSetting("SourceSelectItem", value);
                    CMDIO.SetKey(ComboxListHelper.SourceSelectModes.Where(o => o.Title == value).FirstOrDefault().Command);
                }
            }
        }


        string _pictureModeSelectItem;
        /// <summary>
        /// Same pattern as SourceSelectItem, looked up in PictureModles.
        /// </summary>
        public string PictureModeSelectItem
        {
            get { return _pictureModeSelectItem; }
            set
            {
                Set(ref _pictureModeSelectItem, value);
                if (!_isReading && value.Length > 0)
                {
                    DbHelper.UpdateSetting("PictureModeSelectItem", value);
                    CMDIO.SetKey(ComboxListHelper.PictureModles.Where(o => o.Title == value).FirstOrDefault().Command);
                }
            }
        }

        string _soundModeSelectItem;
        /// <summary>
        /// Same pattern as SourceSelectItem, looked up in SoundModles.
        /// </summary>
        public string SoundModeSelectItem
        {
            get { return _soundModeSelectItem; }
            set
            {
                Set(ref _soundModeSelectItem, value);
                if (!_isReading && value.Length > 0)
                {
                    DbHelper.UpdateSetting("SoundModeSelectItem", value);
                    CMDIO.SetKey(ComboxListHelper.SoundModles.Where(o => o.Title == value).FirstOrDefault().Command);
                }
            }
        }

        bool _keypadLock;
        /// <summary>
        /// The flag is stored as "True" or "False" through bool.ToString, and each state has its
        /// own on and off command; TouchLock and RemoteLock follow the same pattern.
        /// </summary>
        public bool KeypadLock
        {
            get { return _keypadLock; }
            set
            {
                Set(ref _keypadLock, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("KeypadLock", value.ToString());
                    if (value)
                    {
                        CMDIO.SetKey("CMD_SET_LOCKON");
                    }
                    else
                    {
                        CMDIO.SetKey("CMD_SET_LOCKOFF");
                    }
                }
            }
        }

        bool _touchLock;
        public bool TouchLock
        {
            get { return _touchLock; }
            set
            {
                Set(ref _touchLock, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("TouchLock", value.ToString());
                    if (value)
                    {
                        CMDIO.SetKey("CMD_SET_TOUCHLOCKON");
                    }
                    else
                    {
                        CMDIO.SetKey("CMD_SET_TOUCHLOCKOFF");
                    }
                }
            }
        }

        bool _remoteLock;
        public bool RemoteLock
        {
            get { return _remoteLock; }
            set
            {
                Set(ref _remoteLock, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("RemoteLock", value.ToString());
                    if (value)
                    {
                        CMDIO.SetKey("CMD_SET_IRLOCKON");
                    }
                    else
                    {
                        CMDIO.SetKey("CMD_SET_IRLOCKOFF");
                    }
                }
            }
        }

        bool _backlightUnit;
        /// <summary>
        /// Inverted against its commands: true sends CMD_BLU_OFF and false sends CMD_BLU_ON,
        /// matching ReadSettingAsync, which sets false when the device reports "1".
        /// </summary>
        public bool BacklightUnit
        {
            get { return _backlightUnit; }
            set
            {
                Set(ref _backlightUnit, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("BacklightUnit", value.ToString());
                    if (value)
                    {
                        CMDIO.SetKey("CMD_BLU_OFF");
                    }
                    else
                    {
                        CMDIO.SetKey("CMD_BLU_ON");
                    }
                }
            }
        }

        bool _sourceInfoVisiable;
        /// <summary>
        /// True sends CMD_INFO_ON and false sends CMD_INFO_OFF; ReadSettingAsync sets true only
        /// when the device reports exactly "1".
        /// </summary>
        public bool SourceInfoVisiable
        {
            get { return _sourceInfoVisiable; }
            set
            {
                Set(ref _sourceInfoVisiable, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("SourceInfoVisiable", value.ToString());
                    if (value)
                    {
                        CMDIO.SetKey("CMD_INFO_ON");
                    }
                    else
                    {
                        CMDIO.SetKey("CMD_INFO_OFF");
                    }
                }
            }
        }

        int _volume;
        /// <summary>
        /// The level is sent as the argument of CMD_SET_VOL, with no range check here; Backlight
        /// does the same with CMD_SET_BLV.
        /// </summary>
        public int Volume
        {
            get { return _volume; }
            set
            {
                Set(ref _volume, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("Volume", value.ToString());
                    CMDIO.SetKey("CMD_SET_VOL", value);
                }
            }
        }

        int _backlight;
        public int Backlight
        {
            get { return _backlight; }
            set
            {
                Set(ref _backlight, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("Backlight", value.ToString());
                    CMDIO.SetKey("CMD_SET_BLV", value);
                }
            }
        }

        string _timerPowerOn;
        /// <summary>
        /// The timer selections and the hour and minute values below are only written to the store;
        /// their setters send no device command.
        /// </summary>
        public string TimerPowerOn
        {
            get { return _timerPowerOn; }
            set
            {
                Set(ref _timerPowerOn, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("TimerPowerOn", value.ToString());
                }
            }
        }

        string _timerPowerOff;
        public string TimerPowerOff
        {
            get { return _timerPowerOff; }
            set
            {
                Set(ref _timerPowerOff, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("TimerPowerOff", value.ToString());
                }
            }
        }

        int _onHour;
        /// <summary>
        /// Chosen from HourModlesSource, whose ids run 0 to 23; the minute properties use
        /// MinuteModlesSource, 0 to 59.
        /// </summary>
        public int OnHour
        {
            get { return _onHour; }
            set
            {
                Set(ref _onHour, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("OnHour", value.ToString());
                }
            }
        }


        int _onMinute;
        public int OnMinute
        {
            get { return _onMinute; }
            set
            {
                Set(ref _onMinute, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("OnMinute", value.ToString());
                }
            }
        }


        int _offHour;
        public int OffHour
        {
            get { return _offHour; }
            set
            {
                Set(ref _offHour, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("OffHour", value.ToString());
                }
            }
        }


        int _offMinute;
        public int OffMinute
        {
            get { return _offMinute; }
            set
            {
                Set(ref _offMinute, value);
                if (!_isReading)
                {
                    DbHelper.UpdateSetting("OffMinute", value.ToString());
                }
            }
        }

        public SettingTabViewModel()
        {
        }

        /// <summary>
        /// The order matters: the three supported-mode lists and the timer lists are rebuilt before
        /// ReadSettingAsync assigns selections, so the assigned titles are set after the choice
        /// lists hold their entries.
        /// </summary>
        public async Task ReflushViewModel()
        {
            await AddSourceSelectSourceAsync();
            await AddPictureSelectSourceAsync();
            await AddSoundSelectSourceAsync();
            AddTimePowerSource();
            await ReadSettingAsync();
        }

        /// <summary>
        /// Reads only the first response and returns its Data as a base-2 string without leading
        /// zeros, e.g. "5" becomes "101".
        /// </summary>
        string GetDataToBase2(List<IpMac> ipmac)
        {
            return Convert.ToString(Convert.ToInt32(ipmac[0].Data), 2);
        }

        /// <summary>
        /// Left-pads oldString with zeros to the given length, e.g. ("101", 8) builds "00000000",
        /// keeps its first 5 characters and appends "101" to give "00000101". The supported-mode
        /// loops skip any string longer than their length before calling this.
        /// </summary>
        string GetCompletionString(string oldString, int length)
        {
            string newString = "";
            for (int i = 0; i < length; i++)
            {
                newString += "0";
            }
            newString = newString.Substring(0, newString.Length - oldString.Length) + oldString;
            return newString;
        }

        /// <summary>
        /// Loads the device's current settings into the properties with _isReading set, so none of
        /// the setters store values or send commands during the load.
        /// </summary>
        async Task ReadSettingAsync()
        {
            try
            {
                _isReading = true;
                // Runs the queries only when exactly one device is checked; with none or several
                // checked the properties keep their current values.
                if (ViewModelStatic.SNMPVM.IPMacVM.Where(o => o.Check).Count() == 1)
                {
                    List<IpMac> ipmac = await CMDIO.GetQuery(QueryType.Lock);
                    string data = GetDataToBase2(ipmac);
                    data = GetCompletionString(data, 3);
                    // Reversing puts the least significant bit at index 0: bit 0 is TouchLock, bit
                    // 1 KeypadLock, bit 2 RemoteLock. For Data "5", "101" reversed is "101", so
                    // touch and remote lock are on and keypad lock is off.
                    char[] datas = data.Reverse().ToArray();
                    if (datas[0] == '0')
                    {
                        TouchLock = false;
                    }
                    else if(datas[0] == '1')
                    {
                        TouchLock = true;
                    }
                    if (datas[1] == '0')
                    {
                        KeypadLock = false;
                    }
                    else if (datas[1] == '1')
                    {
                        KeypadLock = true;
                    }
                    if (datas[2] == '0')
                    {
                        RemoteLock = false;
                    }
                    else if (datas[2] == '1')
                    {
                        RemoteLock = true;
                    }

                    ipmac = await CMDIO.GetQuery(QueryType.Volume);
                    Volume = Convert.ToInt32(ipmac[0].Data);

                    ipmac = await CMDIO.GetQuery(QueryType.InputSource);
                    // The device reports an id, which is turned into the title of the first
                    // SourceSelectModes entry with that Id; the sound and picture modes are mapped
                    // the same way.
                    SourceSelectItem = ComboxListHelper.SourceSelectModes.Where(o => o.Id == Convert.ToInt32(ipmac[0].Data)).FirstOrDefault().Title;

                    ipmac = await CMDIO.GetQuery(QueryType.SoundMode);
                    SoundModeSelectItem = ComboxListHelper.SoundModles.Where(o => o.Id == Convert.ToInt32(ipmac[0].Data)).FirstOrDefault().Title;

                    ipmac = await CMDIO.GetQuery(QueryType.PictrueMode);
                    PictureModeSelectItem = ComboxListHelper.PictureModles.Where(o => o.Id == Convert.ToInt32(ipmac[0].Data)).FirstOrDefault().Title;

                    ipmac = await CMDIO.GetQuery(QueryType.Backlight);
                    Backlight = Convert.ToInt32(ipmac[0].Data);

                    ipmac = await CMDIO.GetQuery(QueryType.InfoVisiable);
                    if (ipmac[0].Data == "1")
                    {
                        SourceInfoVisiable = true;
                    }
                    else
                    {
                        SourceInfoVisiable = false;
                    }

                    ipmac = await CMDIO.GetQuery(QueryType.BacklightUnit);
                    // "1" maps to false here, matching the inverted BacklightUnit setter.
                    if (ipmac[0].Data == "1")
                    {
                        BacklightUnit = false;
                    }
                    else
                    {
                        BacklightUnit = true;
                    }
                }
                _isReading = false;
            }
            catch (Exception err)
            {
                // A failed query is written to the log table in red; any properties already
                // assigned before the failure keep their new values.
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>>() {
                                                       new Tuple<string, System.Windows.Media.Brush>("出错信息：",System.Windows.Media.Brushes.Red),
                                                       new Tuple<string, System.Windows.Media.Brush>(err.Message,System.Windows.Media.Brushes.Red)
                                    });
                _isReading = false;
            }
        }

        /// <summary>
        /// Builds the selectable sources from the device's supported-source bitmask, where bit i
        /// set means the source with Id i is offered.
        /// </summary>
        async Task AddSourceSelectSourceAsync()
        {
            SourceSelectSource.Clear();
            try
            {
                List<IpMac> ipmac = await CMDIO.GetQuery(QueryType.SupportSourceMode);
                string data = "";
                if (ipmac.Count > 0)
                {
                    // Several responses are merged into one list; a value wider than 15 bits is
                    // skipped instead of being truncated.
                    for (int j = 0; j < ipmac.Count; j++)
                    {
                        data = Convert.ToString(Convert.ToInt32(ipmac[j].Data), 2);
                        if (data.Length > 15)
                        {
                            continue;
                        }
                        data = GetCompletionString(data, 15);
                        // After padding and reversing, index i is bit i; e.g. Data "6" is "110",
                        // so Ids 1 and 2 are added.
                        char[] datas = data.Reverse().ToArray();
                        for (int i = 0; i < datas.Length; i++)
                        {
                            if (datas[i] == '1')
                            {
                                SourceSelectMode selectMode = ComboxListHelper.SourceSelectModes.Where(o => o.Id == i).FirstOrDefault();
                                // The mode classes define no Equals, so Contains compares by
                                // reference and catches a mode only if the lookup returns the same
                                // instance again.
                                if (!SourceSelectSource.Contains(selectMode))
                                {
                                    SourceSelectSource.Add(selectMode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>>() {
                                                       new Tuple<string, System.Windows.Media.Brush>("出错信息：",System.Windows.Media.Brushes.Red),
                                                       new Tuple<string, System.Windows.Media.Brush>(err.Message,System.Windows.Media.Brushes.Red)
                                    });
            }
        }

        /// <summary>
        /// Same bitmask scheme as AddSourceSelectSourceAsync, over 10 bits of picture modes.
        /// </summary>
        async Task AddPictureSelectSourceAsync()
        {
            PictureModesSource.Clear();
            try
            {
                List<IpMac> ipmac = await CMDIO.GetQuery(QueryType.SupportImageMode);
                string data = "";
                if (ipmac.Count > 0)
                {
                    for (int j = 0; j < ipmac.Count; j++)
                    {
                        data = Convert.ToString(Convert.ToInt32(ipmac[j].Data), 2);
                        if (data.Length > 10)
                        {
                            continue;
                        }
                        data = GetCompletionString(data, 10);
                        char[] datas = data.Reverse().ToArray();
                        for (int i = 0; i < datas.Length; i++)
                        {
                            if (datas[i] == '1')
                            {
                                PictureModle modle  = ComboxListHelper.PictureModles.Where(o => o.Id == i).FirstOrDefault();
                                if (!PictureModesSource.Contains(modle))
                                {
                                    PictureModesSource.Add(modle);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>>() {
                                                       new Tuple<string, System.Windows.Media.Brush>("出错信息：",System.Windows.Media.Brushes.Red),
                                                       new Tuple<string, System.Windows.Media.Brush>(err.Message,System.Windows.Media.Brushes.Red)
                                    });
            }
        }

        /// <summary>
        /// Same bitmask scheme, over 8 bits of sound modes.
        /// </summary>
        async Task AddSoundSelectSourceAsync()
        {
            SoundModlesSource.Clear();
            try
            {
                List<IpMac> ipmac = await CMDIO.GetQuery(QueryType.SupportSoundMode);
                string data = "";
                if (ipmac.Count > 0)
                {
                    for (int j = 0; j < ipmac.Count; j++)
                    {
                        data = Convert.ToString(Convert.ToInt32(ipmac[j].Data), 2);
                        if (data.Length > 8)
                        {
                            continue;
                        }
                        data = GetCompletionString(data, 8);
                        char[] datas = data.Reverse().ToArray();
                        for (int i = 0; i < datas.Length; i++)
                        {
                            if (datas[i] == '1')
                            {
                                SoundModle modle = ComboxListHelper.SoundModles.Where(o => o.Id == i).FirstOrDefault();
                                if (!SoundModlesSource.Contains(modle))
                                {
                                    SoundModlesSource.Add(modle);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModelStatic.LogTable.LogInfoAppend(new List<Tuple<string, System.Windows.Media.Brush>>() {
                                                       new Tuple<string, System.Windows.Media.Brush>("出错信息：",System.Windows.Media.Brushes.Red),
                                                       new Tuple<string, System.Windows.Media.Brush>(err.Message,System.Windows.Media.Brushes.Red)
                                    });
            }
        }

        /// <summary>
        /// Fills the timer lists from fixed tables and builds the hour and minute choices, where
        /// each Id equals its number and Title is that number as text.
        /// </summary>
        void AddTimePowerSource()
        {
            TimerPowerOnModlesSource.Clear();
            TimerPowerOffModlesSource.Clear();
            HourModlesSource.Clear();
            MinuteModlesSource.Clear();


            foreach (TimerPowerOnModle modle in ComboxListHelper.TimerPowerOnModles)
            {
                TimerPowerOnModlesSource.Add(modle);
            }
            foreach (TimerPowerOffModle modle in ComboxListHelper.TimerPowerOffModles)
            {
                TimerPowerOffModlesSource.Add(modle);
            }

            for (int i = 0; i < 24; i++)
            {
                HourModlesSource.Add(new HourModle() { Id = i, Title = i.ToString() });
            }
            for (int j = 0; j < 60; j++)
            {
                MinuteModlesSource.Add(new MinuteModle() { Id = j, Title = j.ToString() });
            }
        }
    }

    /// <summary>
    /// One entry of the source table: Id matches a bit position in the supported-source mask and
    /// the id the device reports, Title is what the view binds to, and Command is the key sent to
    /// select it. PictureModle and SoundModle have the same shape.
    /// </summary>
    public class SourceSelectMode
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Command { get; set; }
    }

    public class PictureModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Command { get; set; }
    }

    public class SoundModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Command { get; set; }
    }

    public class TimerPowerOnModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Commamd { get; set; }
    }

    public class TimerPowerOffModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Commamd { get; set; }
    }

    public class HourModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class MinuteModle
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
