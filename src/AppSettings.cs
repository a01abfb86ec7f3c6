/*
 * Reads the interface language from the appSettings key language when the class is first used; it
 * can be reassigned afterwards.
 */
using System.Configuration;

namespace PDFtoTxt
{
    internal static class AppSettings
    {
        internal static string language { get; set; } = ConfigurationManager.AppSettings["language"];  //界面语言
    }
}
