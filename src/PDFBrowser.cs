/*
 * Shows a PDF file in a themed Telerik viewer, loading it as soon as the form is built. Closing
 * disposes the viewer and theme and nulls their fields, so Dispose later skips them; Dispose alone
 * releases whichever is still set.
 */
using System;
using System.Windows.Forms;

namespace PDFtoTxt
{
    public partial class PDFBrowser : Form
    {

        public PDFBrowser(string fileName)
        {
            InitializeComponent();
            // InitializeComponent must run first, or the viewer field is still null here.
            this.radPdfViewer1.LoadDocument(fileName);
       }

        void PDFBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.office2010SilverTheme1.Dispose();
            this.radPdfViewer1.Dispose();

            // Nulling the fields lets Dispose tell these are already released.
            this.office2010SilverTheme1 = null;
            this.radPdfViewer1 = null;

            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (!object.Equals(this.radPdfViewer1,null))
            {
                this.radPdfViewer1.Dispose();
            }
            if (!object.Equals(this.office2010SilverTheme1, null))
            {
                this.office2010SilverTheme1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
