/*
 * Holds compile-time string constants that name key presses, power and input-source selections,
 * and query or set commands; most values are spelled the same as their field. The class only names
 * values and does not send or parse anything. Because the fields are const, their values are
 * copied into each assembly that uses them when it is compiled, so changing a value means
 * rebuilding those assemblies. PCmdStr in the same namespace declares an overlapping set that is
 * not identical.
 */
namespace SCommTest.Model
{
    public static class CCmdStr
    {
        /// <summary>
        /// The digit keys follow the pattern used by most KEY_ fields: the string equals the field
        /// name.
        /// </summary>
        public const string KEY_0 = "KEY_0";
        public const string KEY_1 = "KEY_1";
        public const string KEY_2 = "KEY_2";
        public const string KEY_3 = "KEY_3";
        public const string KEY_4 = "KEY_4";
        public const string KEY_5 = "KEY_5";
        public const string KEY_6 = "KEY_6";
        public const string KEY_7 = "KEY_7";
        public const string KEY_8 = "KEY_8";
        public const string KEY_9 = "KEY_9";
        public const string KEY_CHANNELUP = "KEY_CHANNELUP";
        public const string KEY_CHANNELDOWN = "KEY_CHANNELDOWN";
        public const string KEY_VOLUMEUP = "KEY_VOLUMEUP";
        public const string KEY_VOLUMEDOWN = "KEY_VOLUMEDOWN";
        public const string KEY_MENU = "KEY_MENU";
        public const string KEY_SELECT = "KEY_SELECT";
        public const string KEY_EXIT = "KEY_EXIT";
        public const string KEY_UP = "KEY_UP";
        public const string KEY_DOWN = "KEY_DOWN";
        public const string KEY_LEFT = "KEY_LEFT";
        public const string KEY_RIGHT = "KEY_RIGHT";
        /// <summary>
        /// This field breaks that pattern. Its value is "Power_On", the same string as Power_On
        /// below, so comparing against either constant matches both. A switch over strings cannot
        /// use both as case labels, because the labels would be duplicates. PCmdStr uses the
        /// distinct value "KEY_POWER(ON)" here.
        /// </summary>
        public const string KEY_POWER_ON = "Power_On";
        public const string KEY_INPUT = "KEY_INPUT";
        public const string KEY_MUTE = "KEY_MUTE";
        /// <summary>
        /// KEY_MUTE_ON and KEY_MUTE_OFF exist alongside the single KEY_MUTE; PCmdStr has only
        /// KEY_MUTE.
        /// </summary>
        public const string KEY_MUTE_ON = "KEY_MUTE_ON";
        public const string KEY_MUTE_OFF = "KEY_MUTE_OFF";
        public const string KEY_INFO = "KEY_INFO";
        public const string KEY_PICTUREMODE = "KEY_PICTUREMODE";
        public const string KEY_AUDIOMODE = "KEY_AUDIOMODE";
        public const string KEY_SLEEP = "KEY_SLEEP";
        public const string KEY_ZOOM = "KEY_ZOOM";
        public const string KEY_CH_RETURN = "KEY_CH_RETURN";
        public const string KEY_FREEZE = "KEY_FREEZE";
        public const string KEY_HOME = "KEY_HOME";
        public const string KEY_PC = "KEY_PC";
        public const string KEY_RED = "KEY_RED";
        public const string KEY_GREEN = "KEY_GREEN";
        public const string KEY_YELLOW = "KEY_YELLOW";
        public const string KEY_BLUE = "KEY_BLUE";
        public const string KEY_USB = "KEY_USB";
        /// <summary>
        /// The value contains a slash that the identifier cannot, so the string differs from the
        /// field name; splitting these strings on '/' would cut this one in two.
        /// </summary>
        public const string KEY_2MeetOr2Share = "KEY_2Meet/2Share";
        public const string KEY_TV = "KEY_TV";
        public const string KEY_AV = "KEY_AV";
        public const string KEY_VGA1 = "KEY_VGA1";
        /// <summary>
        /// KEY_VGA and KEY_VGA1 are different strings. This class has no KEY_VGA2, KEY_VGA3,
        /// KEY_YPbPr or KEY_HDMI5, although PCmdStr declares them.
        /// </summary>
        public const string KEY_VGA = "KEY_VGA";
        public const string KEY_HDMI2 = "KEY_HDMI2";
        public const string KEY_HDMI3 = "KEY_HDMI3";
        public const string KEY_HDMI1 = "KEY_HDMI1";
        public const string KEY_DP = "KEY_DP";
        public const string KEY_HDMI4 = "KEY_HDMI4";
        public const string KEY_TYPEC = "KEY_TYPEC";
        public const string KEY_BacklightUp = "KEY_BacklightUp";
        public const string KEY_BacklightDown = "KEY_BacklightDown";
        public const string KEY_Annotation = "KEY_Annotation";
        public const string KEY_ScreenShort = "KEY_ScreenShort";

        /// <summary>
        /// These power names have no KEY_ prefix; Power_On shares its value with KEY_POWER_ON
        /// above.
        /// </summary>
        public const string Power_Off = "Power_Off";
        public const string Power_On = "Power_On";
        public const string Power_Query = "Power_Query";
        public const string Android = "Android";
        public const string TV = "TV";
        public const string AV = "AV";

        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit; the
        /// value itself starts with "2" and contains a slash.
        /// </summary>
        public const string _2MeetOr2Share = "2Meet/2Share";
        public const string PC = "PC";
        /// <summary>
        /// This class has a plain VGA source; PCmdStr starts at VGA1.
        /// </summary>
        public const string VGA = "VGA";
        public const string VGA1 = "VGA1";
        public const string VGA2 = "VGA2";
        public const string VGA3 = "VGA3";
        public const string HDMI1 = "HDMI1";
        public const string HDMI2 = "HDMI2";
        public const string HDMI3 = "HDMI3";
        public const string HDMI4 = "HDMI4";
        public const string DP = "DP";
        public const string YPbPr = "YPbPr";
        public const string USB = "USB";
        public const string TYPEC = "TYPEC";
        public const string Input_Query = "Input_Query";

        /// <summary>
        /// From here the CMD_ fields mostly come in families that share a code after CMD_ or
        /// CMD_SET_: a _QUERY entry plus one or more setters. Examples are CMD_VOL_QUERY with
        /// CMD_SET_VOL, and CMD_BLU_QUERY with CMD_BLU_ON and CMD_BLU_OFF.
        /// </summary>
        public const string CMD_BLU_QUERY = "CMD_BLU_QUERY";
        public const string CMD_BLU_OFF = "CMD_BLU_OFF";
        public const string CMD_BLU_ON = "CMD_BLU_ON";
        public const string CMD_VOL_QUERY = "CMD_VOL_QUERY";
        public const string CMD_SET_VOL = "CMD_SET_VOL";
        public const string CMD_MUTE_QUERY = "CMD_MUTE_QUERY";
        public const string CMD_SET_MUTE = "CMD_SET_MUTE";
        public const string CMD_SET_UNMUTE = "CMD_SET_UNMUTE";
        public const string CMD_LOCK_QUERY = "CMD_LOCK_QUERY";
        public const string CMD_SET_LOCKON = "CMD_SET_LOCKON";
        public const string CMD_SET_LOCKOFF = "CMD_SET_LOCKOFF";
        public const string CMD_IRLOCK_QUERY = "CMD_IRLOCK_QUERY";
        public const string CMD_SET_IRLOCKON = "CMD_SET_IRLOCKON";
        public const string CMD_SET_IRLOCKOFF = "CMD_SET_IRLOCKOFF";
        public const string CMD_TOUCHLOCK_QUERY = "CMD_TOUCHLOCK_QUERY";
        public const string CMD_SET_TOUCHLOCKON = "CMD_SET_TOUCHLOCKON";
        public const string CMD_SET_TOUCHLOCKOFF = "CMD_SET_TOUCHLOCKOFF";
        public const string CMD_PM_QUERY = "CMD_PM_QUERY";
        public const string CMD_SET_DYNAMIC = "CMD_SET_DYNAMIC";
        /// <summary>
        /// The Picture_ infix keeps this field and CMD_SET_Picture_USER apart from CMD_SET_STANDARD
        /// and CMD_SET_USER in the sound-mode family below; identical strings would make the two
        /// families indistinguishable.
        /// </summary>
        public const string CMD_SET_Picture_STANDARD = "CMD_SET_Picture_STANDARD";
        public const string CMD_SET_SOFT = "CMD_SET_SOFT";
        public const string CMD_SET_Picture_USER = "CMD_SET_Picture_USER";
        public const string CMD_SET_GAME = "CMD_SET_GAME";
        public const string CMD_SET_WRITING = "CMD_SET_WRITING";
        public const string CMD_SM_QUERY = "CMD_SM_QUERY";
        public const string CMD_SET_STANDARD = "CMD_SET_STANDARD";
        public const string CMD_SET_MUSIC = "CMD_SET_MUSIC";
        public const string CMD_SET_MOVIE = "CMD_SET_MOVIE";
        public const string CMD_SET_SPORTS = "CMD_SET_SPORTS";
        public const string CMD_SET_USER = "CMD_SET_USER";
        /// <summary>
        /// Each baud setter carries its rate only as text in the string, such as 9600 in
        /// CMD_BAUD_9600; nothing here turns it into a number.
        /// </summary>
        public const string CMD_BAUD_QUERY = "CMD_BAUD_QUERY";
        public const string CMD_BAUD_1200 = "CMD_BAUD_1200";
        public const string CMD_BAUD_2400 = "CMD_BAUD_2400";
        public const string CMD_BAUD_4800 = "CMD_BAUD_4800";
        public const string CMD_BAUD_9600 = "CMD_BAUD_9600";
        public const string CMD_BAUD_19200 = "CMD_BAUD_19200";
        public const string CMD_BAUD_38400 = "CMD_BAUD_38400";
        public const string CMD_BAUD_57600 = "CMD_BAUD_57600";
        public const string CMD_BAUD_115200 = "CMD_BAUD_115200";
        public const string CMD_FREEZE_QUERY = "CMD_FREEZE_QUERY";
        public const string CMD_FREEZE_OFF = "CMD_FREEZE_OFF";
        public const string CMD_FREEZE_ON = "CMD_FREEZE_ON";
        public const string CMD_INFO_QUERY = "CMD_INFO_QUERY";
        public const string CMD_INFO_OFF = "CMD_INFO_OFF";
        public const string CMD_INFO_ON = "CMD_INFO_ON";
        public const string CMD_CON_QUERY = "CMD_CON_QUERY";
        public const string CMD_SET_CON = "CMD_SET_CON";
        public const string CMD_BRT_QUERY = "CMD_BRT_QUERY";
        public const string CMD_SET_BRT = "CMD_SET_BRT";
        public const string CMD_BLV_QUERY = "CMD_BLV_QUERY";
        public const string CMD_SET_BLV = "CMD_SET_BLV";
        /// <summary>
        /// UID, PID and EGM each have one query and one setter. MAC, SSS, FVR, FVT, PNL, MDT, WMA,
        /// LPT and CPT have only a query.
        /// </summary>
        public const string CMD_UID_QUERY = "CMD_UID_QUERY";
        public const string CMD_SET_UID = "CMD_SET_UID";
        public const string CMD_PID_QUERY = "CMD_PID_QUERY";
        public const string CMD_SET_PID = "CMD_SET_PID";
        /// <summary>
        /// PCmdStr uses ENM instead of EGM for this pair, so these strings do not match across the
        /// two classes.
        /// </summary>
        public const string CMD_EGM_QUERY = "CMD_EGM_QUERY";
        public const string CMD_SET_EGM = "CMD_SET_EGM";
        public const string CMD_MAC_QUERY = "CMD_MAC_QUERY";
        public const string CMD_SSS_QUERY = "CMD_SSS_QUERY";
        public const string CMD_FVR_QUERY = "CMD_FVR_QUERY";
        public const string CMD_FVT_QUERY = "CMD_FVT_QUERY";
        public const string CMD_PNL_QUERY = "CMD_PNL_QUERY";
        public const string CMD_MDT_QUERY = "CMD_MDT_QUERY";
        /// <summary>
        /// This setter has no matching query here; PCmdStr pairs it with CMD_SNR_QUERY.
        /// </summary>
        public const string CMD_SET_SNS = "CMD_SET_SNS";
        public const string CMD_WMA_QUERY = "CMD_WMA_QUERY";
        public const string CMD_LPT_QUERY = "CMD_LPT_QUERY";
        public const string CMD_CPT_QUERY = "CMD_CPT_QUERY";
        /// <summary>
        /// TPN and TPF each split into OFF, ONE, EVERYDAY and WORKDAY variants, whereas PCmdStr has
        /// single CMD_SET_TPN and CMD_SET_TPF entries.
        /// </summary>
        public const string CMD_SET_TPN_OFF = "CMD_SET_TPN_OFF";
        public const string CMD_SET_TPN_ONE = "CMD_SET_TPN_ONE";
        public const string CMD_SET_TPN_EVERYDAY = "CMD_SET_TPN_EVERYDAY";
        public const string CMD_SET_TPN_WORKDAY = "CMD_SET_TPN_WORKDAY";
        /// <summary>
        /// Here SET comes before the code (CMD_SET_PNP), while PCmdStr puts it after (CMD_PNP_SET).
        /// The same holds for PFP, FDL and ADL, so these strings differ between the classes.
        /// </summary>
        public const string CMD_SET_PNP = "CMD_SET_PNP";
        public const string CMD_SET_TPF_OFF = "CMD_SET_TPF_OFF";
        public const string CMD_SET_TPF_ONE = "CMD_SET_TPF_ONE";
        public const string CMD_SET_TPF_EVERYDAY = "CMD_SET_TPF_EVERYDAY";
        public const string CMD_SET_TPF_WORKDAY = "CMD_SET_TPF_WORKDAY";
        public const string CMD_SET_PFP = "CMD_SET_PFP";
        public const string CMD_SET_FDL = "CMD_SET_FDL";
        public const string CMD_SET_ADL = "CMD_SET_ADL";
    }
}
