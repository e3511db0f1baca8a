/*
 * Holds compile-time string constants for key presses, power and input-source names, and query or
 * set commands; most values equal their field name. The set parallels CCmdStr but differs in
 * several places: the power key values, extra sources and USB playback keys, picture-adjustment
 * families, and where SET sits in some command names. The class is not static, but all its members
 * are const, so they are reached through the type name and an instance adds nothing. The values
 * are compiled into the code that uses them, so changing one means rebuilding that code.
 */
namespace SCommTest.Model
{
    public class PCmdStr
    {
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
        /// Both power keys use values in parentheses, "KEY_POWER(ON)" and "KEY_POWER(OFF)", which
        /// differ from their field names and from Power_On below. Because of this, KEY_POWER_ON
        /// does not collide with Power_On as it does in CCmdStr.
        /// </summary>
        public const string KEY_POWER_ON = "KEY_POWER(ON)";
        public const string KEY_INPUT = "KEY_INPUT";
        public const string KEY_MUTE = "KEY_MUTE";
        public const string KEY_INFO = "KEY_INFO";
        public const string KEY_PICTUREMODE = "KEY_PICTUREMODE";
        public const string KEY_AUDIOMODE = "KEY_AUDIOMODE";
        public const string KEY_SLEEP = "KEY_SLEEP";
        public const string KEY_ZOOM = "KEY_ZOOM";
        public const string KEY_CH_RETURN = "KEY_CH_RETURN";
        public const string KEY_FREEZE = "KEY_FREEZE";
        public const string KEY_POWER_OFF = "KEY_POWER(OFF)";
        public const string KEY_HOME = "KEY_HOME";
        public const string KEY_PC = "KEY_PC";
        /// <summary>
        /// KEY_SNAP is declared only in this class.
        /// </summary>
        public const string KEY_SNAP = "KEY_SNAP";
        public const string KEY_RED = "KEY_RED";
        public const string KEY_GREEN = "KEY_GREEN";
        public const string KEY_YELLOW = "KEY_YELLOW";
        public const string KEY_BLUE = "KEY_BLUE";
        public const string KEY_USB = "KEY_USB";
        /// <summary>
        /// This is the same slash-bearing value as in CCmdStr, so this key matches across both
        /// classes.
        /// </summary>
        public const string KEY_2MeetOr2Share = "KEY_2Meet/2Share";
        /// <summary>
        /// The six KEY_USB_ playback keys exist only in this class.
        /// </summary>
        public const string KEY_USB_PLAY = "KEY_USB_PLAY";
        public const string KEY_USB_STOP = "KEY_USB_STOP";
        public const string KEY_USB_FB = "KEY_USB_FB";
        public const string KEY_USB_FF = "KEY_USB_FF";
        public const string KEY_USB_PREV = "KEY_USB_PREV";
        public const string KEY_USB_NEXT = "KEY_USB_NEXT";
        public const string KEY_TV = "KEY_TV";
        public const string KEY_AV = "KEY_AV";
        public const string KEY_VGA1 = "KEY_VGA1";
        /// <summary>
        /// Besides CCmdStr's keys, this class adds KEY_YPbPr, KEY_VGA2, KEY_VGA3, a bare KEY_HDMI
        /// and KEY_HDMI5. KEY_HDMI and KEY_HDMI1 are different strings and never compare equal.
        /// </summary>
        public const string KEY_YPbPr = "KEY_YPbPr";
        public const string KEY_VGA2 = "KEY_VGA2";
        public const string KEY_VGA3 = "KEY_VGA3";
        public const string KEY_VGA = "KEY_VGA";
        public const string KEY_HDMI = "KEY_HDMI";
        public const string KEY_HDMI2 = "KEY_HDMI2";
        public const string KEY_HDMI3 = "KEY_HDMI3";
        public const string KEY_HDMI1 = "KEY_HDMI1";
        public const string KEY_DP = "KEY_DP";
        public const string KEY_HDMI4 = "KEY_HDMI4";
        public const string KEY_HDMI5 = "KEY_HDMI5";
        public const string KEY_TYPEC = "KEY_TYPEC";
        public const string KEY_BacklightUp = "KEY_BacklightUp";
        public const string KEY_BacklightDown = "KEY_BacklightDown";
        public const string KEY_Annotation = "KEY_Annotation";

        /// <summary>
        /// The power names here have the same values as in CCmdStr.
        /// </summary>
        public const string Power_Off = "Power_Off";
        public const string Power_On = "Power_On";
        public const string Power_Query = "Power_Query";
        public const string Android = "Android";
        public const string TV = "TV";
        public const string AV = "AV";

        /// <summary>
        /// The leading underscore is needed because an identifier cannot begin with a digit; the
        /// value itself begins with "2".
        /// </summary>
        public const string _2MeetOr2Share = "2Meet/2Share";
        public const string PC = "PC";
        /// <summary>
        /// The sources start at VGA1, with no bare VGA as in CCmdStr, and HDMI5 is added below.
        /// </summary>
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
        public const string HDMI5 = "HDMI5";
        public const string TYPEC = "TYPEC";
        public const string Input_Query = "Input_Query";

        /// <summary>
        /// The CMD_ fields form families around a code: a _QUERY entry plus setters, for example
        /// CMD_MUTE_QUERY with CMD_SET_MUTE and CMD_SET_UNMUTE.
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
        /// The Picture_ infix keeps this field and CMD_SET_Picture_USER distinct from
        /// CMD_SET_STANDARD and CMD_SET_USER in the sound-mode family below.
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
        /// Each baud setter holds its rate only as text in the string; nothing here converts it to
        /// a number.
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
        /// <summary>
        /// The TIN, SHA and SAT query-and-set pairs exist only in this class. The setter for the
        /// TIN query is spelled CMD_SET_TINT, with a letter the query's code lacks, so the setter's
        /// name cannot be built from the query's code.
        /// </summary>
        public const string CMD_TIN_QUERY = "CMD_TIN_QUERY";
        public const string CMD_SET_TINT = "CMD_SET_TINT";
        public const string CMD_SHA_QUERY = "CMD_SHA_QUERY";
        public const string CMD_SET_SHA = "CMD_SET_SHA";
        public const string CMD_SAT_QUERY = "CMD_SAT_QUERY";
        public const string CMD_SET_SAT = "CMD_SET_SAT";
        public const string CMD_BLV_QUERY = "CMD_BLV_QUERY";
        public const string CMD_SET_BLV = "CMD_SET_BLV";
        public const string CMD_UID_QUERY = "CMD_UID_QUERY";
        public const string CMD_SET_UID = "CMD_SET_UID";
        public const string CMD_PID_QUERY = "CMD_PID_QUERY";
        public const string CMD_SET_PID = "CMD_SET_PID";
        /// <summary>
        /// ENM takes the place of CCmdStr's EGM, so these strings do not match across the two
        /// classes.
        /// </summary>
        public const string CMD_ENM_QUERY = "CMD_ENM_QUERY";
        public const string CMD_SET_ENM = "CMD_SET_ENM";
        public const string CMD_MAC_QUERY = "CMD_MAC_QUERY";
        public const string CMD_SSS_QUERY = "CMD_SSS_QUERY";
        public const string CMD_FVR_QUERY = "CMD_FVR_QUERY";
        public const string CMD_FVT_QUERY = "CMD_FVT_QUERY";
        public const string CMD_PNL_QUERY = "CMD_PNL_QUERY";
        public const string CMD_MDT_QUERY = "CMD_MDT_QUERY";
        /// <summary>
        /// CMD_SNR_QUERY appears only in this class; CCmdStr has CMD_SET_SNS but no such query.
        /// </summary>
        public const string CMD_SNR_QUERY = "CMD_SNR_QUERY";
        public const string CMD_SET_SNS = "CMD_SET_SNS";
        public const string CMD_WMA_QUERY = "CMD_WMA_QUERY";
        public const string CMD_LPT_QUERY = "CMD_LPT_QUERY";
        public const string CMD_CPT_QUERY = "CMD_CPT_QUERY";
        /// <summary>
        /// These are single entries; CCmdStr splits TPN and TPF into OFF, ONE, EVERYDAY and WORKDAY
        /// variants.
        /// </summary>
        public const string CMD_SET_TPN = "CMD_SET_TPN";
        public const string CMD_SET_TPF = "CMD_SET_TPF";
        /// <summary>
        /// These four put SET after the code (CMD_PNP_SET), while CCmdStr puts it before
        /// (CMD_SET_PNP), so each pair of strings differs between the classes.
        /// </summary>
        public const string CMD_PNP_SET = "CMD_PNP_SET";
        public const string CMD_PFP_SET = "CMD_PFP_SET";
        public const string CMD_FDL_SET = "CMD_FDL_SET";
        public const string CMD_ADL_SET = "CMD_ADL_SET";
    }
}
