using SCommTest.UI;
using SCommTest.UI.Globalization;
using SCommTest.UI.LinkTabs.ViewModel;
using System.Windows;

namespace SCommTest
{
    /// <summary>
    /// State shared by every screen. Nothing here creates a WPF object: SNMPTab sets SNMPVM and
    /// the App's startup sets LogTable, CurrentLanguage and CurrentCMDType.
    /// </summary>
    public static class ViewModelStatic
    {
        public static SNMPViewModel SNMPVM { get; set; }

        public static LogTab LogTable { get; set; }

        static string _currentLanguage;
        /// <summary>
        /// "EN", "SC" or "TC"; setting it applies that language's dictionary.
        /// </summary>
        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                _currentLanguage = value;
                LanguageHelper.ApplyLanguage(value);
            }
        }

        public static LinkType CurrentLinkType { get; set; } = LinkType.NULL;

        public static SettingTitleWithCmdViewModel SettingTitleWithCmdViewModel { get; set; } = new SettingTitleWithCmdViewModel();

        /// <summary>
        /// "C" or "c" selects the JalleTra command file, anything else the public one.
        /// </summary>
        public static string CurrentCMDType { get; set; }

        public static MainWindow CurrentWindow => Application.Current.MainWindow as MainWindow;
    }
}
