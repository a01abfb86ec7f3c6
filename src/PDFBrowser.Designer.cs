namespace PDFtoTxt {
    partial class PDFBrowser {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadPdfViewer radPdfViewer1;
        private Telerik.WinControls.Themes.Office2010SilverTheme office2010SilverTheme1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.radPdfViewer1 = new Telerik.WinControls.UI.RadPdfViewer();
            this.office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // radPdfViewer1
            // 
            this.radPdfViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radPdfViewer1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPdfViewer1.Location = new System.Drawing.Point(1, 1);
            this.radPdfViewer1.Name = "radPdfViewer1";
            this.radPdfViewer1.RootElement.AccessibleDescription = null;
            this.radPdfViewer1.RootElement.AccessibleName = null;
            this.radPdfViewer1.RootElement.ControlBounds = new System.Drawing.Rectangle(1, 1, 200, 200);
            this.radPdfViewer1.Size = new System.Drawing.Size(526, 491);
            this.radPdfViewer1.TabIndex = 0;
            this.radPdfViewer1.Text = "radPdfViewer1";
            this.radPdfViewer1.ThemeName = "Office2010Silver";
            this.radPdfViewer1.ThumbnailsScaleFactor = 0.15F;
            // 
            // PDFBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 493);
            this.Controls.Add(this.radPdfViewer1);
            this.Name = "PDFBrowser";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF Preview";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PDFBrowser_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radPdfViewer1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
