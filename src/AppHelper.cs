/*
 * Maps the settings language to a culture name, where only the exact string "Chinese" gives
 * "zh-CN" and anything else, null included, gives "en", and builds a CultureInfo from that name.
 */
using System.Globalization;

namespace PDFtoTxt
{
    internal static class AppHelper
    {
        internal static string GetLanguageName(string language)
        {
            return language == "Chinese" ? "zh-CN" : "en";
        }

        internal static CultureInfo GetCultureInfo(string languageName)
        {
            return new CultureInfo(languageName);
        }
    }
}
