// Stand-in for Telerik UI for WinForms, which no registry serves: only the members PDFtoTxt calls.
// RadRadioButton is a plain WinForms radio button; RadPdfViewer shows the pages that Debian's
// pdftoppm (poppler-utils) renders; the themes are plain components.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
    /// <summary>
    /// This stub has no Indeterminate value, unlike Telerik's ToggleState, which has one.
    /// </summary>
    public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Themes
{
    public class Office2010SilverTheme : Component { }

    public class Office2013LightTheme : Component { }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Enumerations;

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        /// <summary>
        /// ThemeName is only stored and never applied, unlike Telerik, where setting it restyles
        /// the control.
        /// </summary>
        public string ThemeName { get; set; }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RootRadElement
    {
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public Rectangle ControlBounds { get; set; }
    }

    public class RadPdfViewer : Panel, ISupportInitialize
    {
        public RadPdfViewer()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Only stored here; neither ThemeName nor ThumbnailsScaleFactor changes how pages are
        /// shown.
        /// </summary>
        public string ThemeName { get; set; }
        public float ThumbnailsScaleFactor { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();

        public void BeginInit() { }

        public void EndInit() { }

        // Renders each page to a PNG with pdftoppm and shows the pages one under the other.
        public void LoadDocument(string path)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var info = new ProcessStartInfo("pdftoppm", "-png -r 72 \"" + path + "\" \"" + Path.Combine(dir, "page") + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(info))
                p.WaitForExit();
            string[] pages = Directory.GetFiles(dir, "page-*.png");
            Array.Sort(pages, StringComparer.Ordinal);
            int top = 0;
            foreach (string page in pages)
            {
                var box = new PictureBox { BorderStyle = BorderStyle.FixedSingle, Location = new Point(0, top) };
                using (Image image = Image.FromFile(page))
                    box.Image = new Bitmap(image);
                box.ClientSize = box.Image.Size;
                top += box.Height + 4;
                Controls.Add(box);
            }
            Directory.Delete(dir, true);
        }
    }
}
