using System;
using System.IO;

namespace SCommTest.Utils
{
    public class Log
    {
        static readonly string LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Callalio", "IPFTool", "log.txt");

        /// <summary>
        /// Appends one line, local time first, to the log file, making its folder when missing.
        /// </summary>
        public static void InfoLog(string message)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
            File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " INFO " + message + Environment.NewLine);
        }
    }
}
