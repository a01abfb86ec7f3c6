/*
 * Settings panel offering two text output modes: all pages into one file, or one file per page.
 * The constructor builds the controls, sets the thread's UI culture from the saved language, then
 * replaces the radio button captions with localized strings. Paint draws a light gray border.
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
    public class windows_text : UserControl
    {
        private IContainer components;
        public RadRadioButton radRadioButton_eachPage;
        public RadRadioButton radRadioButton_allPages;

        Office2013LightTheme office2013LightTheme1;

        public windows_text()
        {
            InitializeComponent();
            // The culture must be set before the resource lookups below, because GetString picks
            // the string for the current UI culture.
            Thread.CurrentThread.CurrentUICulture = AppHelper.GetCultureInfo(AppHelper.GetLanguageName(AppSettings.language));
            UpDataWindowsTextUILanguage();
        }

        private void windows_text_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges of the border inside the
            // visible area.
            e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void UpDataWindowsTextUILanguage()
        {
            ResourceManager resources = new ResourceManager(typeof(windows_text));
            this.UpDataPageRangeFormMenuLanguage(resources);
        }

        private void UpDataPageRangeFormMenuLanguage(ResourceManager rm)
        {
            this.radRadioButton_allPages.Text = rm.GetString("Form_AllPages");
            this.radRadioButton_eachPage.Text = rm.GetString("Form_EachPage");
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
        /// Fixes the panel at 410×270 through equal minimum and maximum sizes, with the all-pages
        /// option switched on by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.radRadioButton_eachPage = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_allPages = new Telerik.WinControls.UI.RadRadioButton();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_eachPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_allPages)).BeginInit();
            this.SuspendLayout();
            // 
            // radRadioButton_eachPage
            // 
            this.radRadioButton_eachPage.Location = new System.Drawing.Point(33, 77);
            this.radRadioButton_eachPage.Name = "radRadioButton_eachPage";
            this.radRadioButton_eachPage.Size = new System.Drawing.Size(189, 19);
            this.radRadioButton_eachPage.TabIndex = 4;
            this.radRadioButton_eachPage.TabStop = false;
            this.radRadioButton_eachPage.Text = " Convert Each Page to One Txt";
            this.radRadioButton_eachPage.ThemeName = "Office2013Light";
            // 
            // radRadioButton_allPages
            // 
            this.radRadioButton_allPages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radRadioButton_allPages.Location = new System.Drawing.Point(33, 39);
            this.radRadioButton_allPages.Name = "radRadioButton_allPages";
            this.radRadioButton_allPages.Size = new System.Drawing.Size(183, 19);
            this.radRadioButton_allPages.TabIndex = 3;
            this.radRadioButton_allPages.Text = " Convert All Pages to One Txt";
            this.radRadioButton_allPages.ThemeName = "Office2013Light";
            this.radRadioButton_allPages.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // windows_text
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.radRadioButton_eachPage);
            this.Controls.Add(this.radRadioButton_allPages);
            this.MaximumSize = new System.Drawing.Size(410, 270);
            this.MinimumSize = new System.Drawing.Size(410, 270);
            this.Name = "windows_text";
            this.Size = new System.Drawing.Size(410, 270);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.windows_text_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_eachPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_allPages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
