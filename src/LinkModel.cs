/*
 * Declares two enums: the link kinds SNMP, TCP and UART plus a NULL member, and a numbered list of
 * properties that can be queried.
 */
namespace SCommTest
{
    public enum LinkType
    {
        SNMP,
        TCP,
        UART,
        NULL
    }

    /// <summary>
    /// The values are explicit and run from 0 to 24 with no gaps, so each member keeps its number
    /// even if members are reordered.
    /// </summary>
    public enum QueryType
    {
        InputSource = 0,
        PictrueMode = 1,
        SoundMode = 2,
        Lock = 3,
        SystemID = 4,
        Backlight = 5,
        Volume = 6,
        PowerStatus = 7,
        BacklightUnit = 8,
        Mute = 9,
        InfoVisiable = 10,
        PanelID = 11,
        EnergysaveMode = 12,
        SerialNumber = 13,
        WIFIMac = 14,
        ModelType = 15,
        FirmwareVer = 16,
        TotalTime = 17,
        PanelInfo = 18,
        EthernetMAC = 19,
        SupportImageMode = 20,
        SupportSoundMode = 21,
        SupportSourceMode = 22,
        LastRunTime = 23,
        CurrentRunTime = 24
    }
}
