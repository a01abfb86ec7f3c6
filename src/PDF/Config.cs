/*
 * Places the registration file reg.dat in the application's startup folder.
 */
using System.IO;
using System.Windows.Forms;

namespace PDFtoTxt.PDF
{
    internal static class Config
    {
        internal static readonly string regPath = Path.Combine(Application.StartupPath, "reg.dat");  //注册文件
    }
}
