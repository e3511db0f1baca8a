using Framework.Globalization;
using SCommTest.Languages;
using System.Linq;
using System.Windows;

namespace SCommTest.UI.Globalization
{
    /// <summary>
    /// Puts the dictionary of the chosen language into the application's resources in place of the
    /// one there, so DynamicResource strings switch at once.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// "SC" gives Simplified Chinese, "TC" Traditional Chinese, anything else English, as the
        /// main window's language menu reads it.
        /// </summary>
        public static void ApplyLanguage(string language)
        {
            ResourceDictionary dictionary;
            if (language == "SC")
                dictionary = new CHDictionary();
            else if (language == "TC")
                dictionary = new TC_Dictionary();
            else
                dictionary = new ENDictionary();

            var merged = Application.Current.Resources.MergedDictionaries;
            var old = merged.FirstOrDefault(o => o is ILanguageIdentification);
            if (old != null)
                merged.Remove(old);
            merged.Add(dictionary);
        }
    }
}
