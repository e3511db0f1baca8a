/*
 * Holds five fixed option catalogues: input source, sound mode, picture mode, timed power-on and
 * timed power-off. Each entry pairs an Id and a display Title with a command string. The lists are
 * public static fields that the static constructor fills once. The runtime runs that constructor
 * before the first access to any of them, so readers see the lists filled unless other code
 * changes them. Nothing here sends anything; callers read an entry and use its command string.
 */
using SCommTest.UI;
using System.Collections.Generic;

namespace SCommTest.Utils
{
    public class ComboxListHelper
    {
        /// <summary>
        /// In every list here, entries are added with an Id equal to their position, so
        /// SourceSelectModes[id] returns the entry with that Id as long as no other code reorders
        /// or inserts into the list.
        /// </summary>
        public static List<SourceSelectMode> SourceSelectModes = new List<SourceSelectMode>();
        public static List<SoundModle> SoundModles = new List<SoundModle>();
        public static List<PictureModle> PictureModles= new List<PictureModle>();
        /// <summary>
        /// The two timer lists set Commamd rather than the Command member used by the other three
        /// lists, so code reading timer entries must use that member.
        /// </summary>
        public static List<TimerPowerOnModle> TimerPowerOnModles = new List<TimerPowerOnModle>();
        public static List<TimerPowerOffModle> TimerPowerOffModles = new List<TimerPowerOffModle>();

        /// <summary>
        /// The order of the Add calls fixes each list's order, and with it the match between Id and
        /// index.
        /// </summary>
        static ComboxListHelper()
        {
            // NONE, AUTO and OPS all send KEY_HOME, so the command alone cannot tell which of
            // these three was chosen; keep the Title or Id for that.
            SourceSelectModes.Add(new SourceSelectMode { Id = 0, Title = "NONE", Command = "KEY_HOME" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 1, Title = "AUTO", Command = "KEY_HOME" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 2, Title = "ANDROID", Command = "Android" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 3, Title = "AV", Command = "AV" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 4, Title = "YPBPR", Command = "YPbPr" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 5, Title = "VGA", Command = "VGA" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 6, Title = "OPS", Command = "KEY_HOME" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 7, Title = "DP", Command = "DP" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 8, Title = "HDMI1", Command = "HDMI1" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 9, Title = "HDMI2", Command = "HDMI2" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 10, Title = "HDMI3", Command = "HDMI3" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 11, Title = "HDMI4", Command = "HDMI4" });
            // HDMI5 and RK reuse the HDMI4 command, so choosing either gives the same command
            // string as Id 11.
            SourceSelectModes.Add(new SourceSelectMode { Id = 12, Title = "HDMI5", Command = "HDMI4" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 13, Title = "TYPE_C", Command = "TYPEC" });
            SourceSelectModes.Add(new SourceSelectMode { Id = 14, Title = "RK", Command = "HDMI4" });

            // STANDARD, NEWS, 4K and BUTT share CMD_SET_STANDARD; only MUSIC, MOVIE, SPORTS and
            // USER have commands of their own.
            SoundModles.Add(new SoundModle { Id = 0 ,Title="STANDARD",Command = "CMD_SET_STANDARD" });
            SoundModles.Add(new SoundModle { Id = 1 ,Title="NEWS", Command = "CMD_SET_STANDARD"});
            SoundModles.Add(new SoundModle { Id = 2 ,Title="MUSIC", Command = "CMD_SET_MUSIC"});
            SoundModles.Add(new SoundModle { Id = 3 ,Title="MOVIE", Command = "CMD_SET_MOVIE"});
            SoundModles.Add(new SoundModle { Id = 4 ,Title="SPORTS", Command = "CMD_SET_SPORTS"});
            SoundModles.Add(new SoundModle { Id = 5 ,Title="USER", Command = "CMD_SET_USER"});
            SoundModles.Add(new SoundModle { Id = 6 ,Title="4K", Command = "CMD_SET_STANDARD"});
            SoundModles.Add(new SoundModle { Id = 7 ,Title="BUTT", Command = "CMD_SET_STANDARD"});

            // STANDARD, VIVID, NATURAL and AUTO all map to CMD_SET_Picture_STANDARD, and SPORTS
            // here sends the same CMD_SET_SPORTS string as the SPORTS sound mode.
            PictureModles.Add(new PictureModle { Id = 0, Title = "STANDARD",Command = "CMD_SET_Picture_STANDARD" });
            PictureModles.Add(new PictureModle { Id = 1, Title = "DYNAMIC", Command = "CMD_SET_DYNAMIC" });
            PictureModles.Add(new PictureModle { Id = 2, Title = "SOFTNESS", Command = "CMD_SET_SOFT" });
            PictureModles.Add(new PictureModle { Id = 3, Title = "USER", Command = "CMD_SET_Picture_USER" });
            PictureModles.Add(new PictureModle { Id = 4, Title = "VIVID", Command = "CMD_SET_Picture_STANDARD" });
            PictureModles.Add(new PictureModle { Id = 5, Title = "NATURAL", Command = "CMD_SET_Picture_STANDARD" });
            PictureModles.Add(new PictureModle { Id = 6, Title = "SPORTS", Command = "CMD_SET_SPORTS" });
            PictureModles.Add(new PictureModle { Id = 7, Title = "AUTO", Command = "CMD_SET_Picture_STANDARD" });
            PictureModles.Add(new PictureModle { Id = 8, Title = "PC", Command = "PC" });
            PictureModles.Add(new PictureModle { Id = 9, Title = "GAMES", Command = "CMD_SET_GAME" });

            // Both timer lists use the same four Titles and Ids, so an index picked in one is
            // valid in the other.
            TimerPowerOnModles.Add(new TimerPowerOnModle { Id = 0, Title = "OFF", Commamd = "CMD_SET_TPN_OFF" });
            TimerPowerOnModles.Add(new TimerPowerOnModle { Id = 1, Title = "ONE", Commamd = "CMD_SET_TPN_ONE" });
            TimerPowerOnModles.Add(new TimerPowerOnModle { Id = 2, Title = "EVERYDAY", Commamd = "CMD_SET_TPN_EVERYDAY" });
            TimerPowerOnModles.Add(new TimerPowerOnModle { Id = 3, Title = "WORKDAY", Commamd = "CMD_SET_TPN_WORKDAY" });

            TimerPowerOffModles.Add(new TimerPowerOffModle { Id = 0, Title = "OFF", Commamd = "CMD_SET_TPF_OFF" });
            TimerPowerOffModles.Add(new TimerPowerOffModle { Id = 1, Title = "ONE", Commamd = "CMD_SET_TPF_ONE" });
            TimerPowerOffModles.Add(new TimerPowerOffModle { Id = 2, Title = "EVERYDAY", Commamd = "CMD_SET_TPF_EVERYDAY" });
            TimerPowerOffModles.Add(new TimerPowerOffModle { Id = 3, Title = "WORKDAY", Commamd = "CMD_SET_TPF_WORKDAY" });
        }

    }

}
