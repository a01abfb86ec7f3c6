/*
 * Settings panel choosing the Word output format, .docx or .doc. The constructor builds the
 * controls, sets the thread UI culture from the saved language, then overwrites the default
 * English captions with localized resource strings. Paint outlines the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using System.Resources;

namespace PDFtoTxt.SettingGroupView
{
    public class windows_word : UserControl
    {
        private IContainer components;
        public RadRadioButton radRadioButton_toDoc;
        public RadRadioButton radRadioButton_toDocx;
        Office2013LightTheme office2013LightTheme1;

        public windows_word()
        {
            InitializeComponent();
            // Done before the resource lookups so GetString returns captions for the chosen
            // language.
            Thread.CurrentThread.CurrentUICulture = AppHelper.GetCultureInfo(AppHelper.GetLanguageName(AppSettings.language));
            UpDataWindowswordUILanguage();
        }

        private void windows_word_Paint(object sender, PaintEventArgs e)
        {
            // Subtracting one keeps the right and bottom border lines inside the control.
            e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void UpDataWindowswordUILanguage()
        {
            ResourceManager resources = new ResourceManager(typeof(windows_word));
            this.UpDataWordFormatMenuLanguage(resources);
        }

        private void UpDataWordFormatMenuLanguage(ResourceManager rm)
        {
            this.radRadioButton_toDocx.Text = rm.GetString("Form_docx");
            this.radRadioButton_toDoc.Text = rm.GetString("Form_doc");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The .docx option starts switched on, and the panel is locked to 410×270.
        /// </summary>
        private void InitializeComponent()
        {
            this.radRadioButton_toDoc = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_toDocx = new Telerik.WinControls.UI.RadRadioButton();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_toDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_toDocx)).BeginInit();
            this.SuspendLayout();
            // 
            // radRadioButton_toDoc
            // 
            this.radRadioButton_toDoc.Location = new System.Drawing.Point(33, 77);
            this.radRadioButton_toDoc.Name = "radRadioButton_toDoc";
            this.radRadioButton_toDoc.Size = new System.Drawing.Size(264, 19);
            this.radRadioButton_toDoc.TabIndex = 4;
            this.radRadioButton_toDoc.TabStop = false;
            this.radRadioButton_toDoc.Text = " Convert PDF Files to Word2003-2007(*.doc)";
            this.radRadioButton_toDoc.ThemeName = "Office2013Light";
            // 
            // radRadioButton_toDocx
            // 
            this.radRadioButton_toDocx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radRadioButton_toDocx.Location = new System.Drawing.Point(33, 39);
            this.radRadioButton_toDocx.Name = "radRadioButton_toDocx";
            this.radRadioButton_toDocx.Size = new System.Drawing.Size(215, 19);
            this.radRadioButton_toDocx.TabIndex = 3;
            this.radRadioButton_toDocx.Text = " Convert PDF Files to Word(*.docx) ";
            this.radRadioButton_toDocx.ThemeName = "Office2013Light";
            this.radRadioButton_toDocx.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // windows_word
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.radRadioButton_toDoc);
            this.Controls.Add(this.radRadioButton_toDocx);
            this.MaximumSize = new System.Drawing.Size(410, 270);
            this.MinimumSize = new System.Drawing.Size(410, 270);
            this.Name = "windows_word";
            this.Size = new System.Drawing.Size(410, 270);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.windows_word_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_toDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_toDocx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
