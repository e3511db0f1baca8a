using IniParser;
using IniParser.Model;
using SCommTest.UI;
using System;
using System.IO;
using System.Windows;

namespace SCommTest
{
    /// <summary>
    /// The program's start: reads setting.ini, writing it first when missing, applies its language
    /// and command file type, and creates the log panel before the main window opens.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool");
            string iniPath = Path.Combine(folder, "setting.ini");
            var parser = new FileIniDataParser();
            if (!File.Exists(iniPath))
            {
                Directory.CreateDirectory(folder);
                var defaults = new IniData();
                defaults["I18N"]["Lan"] = "EN";
                defaults["CMD"]["Type"] = "P";
                parser.WriteFile(iniPath, defaults);
            }

            IniData data = parser.ReadFile(iniPath);
            ViewModelStatic.CurrentLanguage = data["I18N"]["Lan"];
            ViewModelStatic.CurrentCMDType = data["CMD"]["Type"] ?? "P";
            ViewModelStatic.LogTable = new LogTab();
        }
    }
}
