/*
 * Starts the WinForms application with a main window that holds both settings panels, a PDF
 * preview button and a registration code box. The window title always comes from Active.Tip(): it
 * is set at construction and set again after every accepted registration. Preview opens the chosen
 * PDF in a modal PDFBrowser.
 */
using System;
using System.Windows.Forms;
using PDFtoTxt.Helper;
using PDFtoTxt.SettingGroupView;

namespace PDFtoTxt
{
    static class Program
    {
        /// <summary>
        /// WinForms dialogs such as OpenFileDialog need a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }

    public class MainForm : Form
    {
        public windows_word windows_word1;
        public windows_text windows_text1;
        public Button button_preview;
        public TextBox textBox_code;
        public Button button_register;

        public MainForm()
        {
            InitializeComponent();
            this.Text = Active.Tip();
        }

        private void button_preview_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF|*.pdf" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The browser is disposed as soon as its modal dialog returns, whatever the
                    // dialog result.
                    using (PDFBrowser browser = new PDFBrowser(dialog.FileName))
                    {
                        browser.ShowDialog(this);
                    }
                }
            }
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            // A refused code skips both steps below, so reg.dat is not written and the title stays
            // as it was.
            if (Active.Reg(this.textBox_code.Text))
            {
                Active.writeDat(PDF.Config.regPath);
                this.Text = Active.Tip();
            }
        }

        private void InitializeComponent()
        {
            this.windows_word1 = new PDFtoTxt.SettingGroupView.windows_word();
            this.windows_text1 = new PDFtoTxt.SettingGroupView.windows_text();
            this.button_preview = new System.Windows.Forms.Button();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.button_register = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // windows_word1
            // 
            this.windows_word1.Location = new System.Drawing.Point(10, 10);
            this.windows_word1.Name = "windows_word1";
            // 
            // windows_text1
            // 
            this.windows_text1.Location = new System.Drawing.Point(430, 10);
            this.windows_text1.Name = "windows_text1";
            // 
            // button_preview
            // 
            this.button_preview.Location = new System.Drawing.Point(10, 290);
            this.button_preview.Name = "button_preview";
            this.button_preview.Size = new System.Drawing.Size(120, 25);
            this.button_preview.Text = "Preview PDF...";
            this.button_preview.Click += new System.EventHandler(this.button_preview_Click);
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new System.Drawing.Point(430, 292);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new System.Drawing.Size(300, 21);
            // 
            // button_register
            // 
            this.button_register.Location = new System.Drawing.Point(740, 290);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(100, 25);
            this.button_register.Text = "Register";
            this.button_register.Click += new System.EventHandler(this.button_register_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 325);
            this.Controls.Add(this.windows_word1);
            this.Controls.Add(this.windows_text1);
            this.Controls.Add(this.button_preview);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.button_register);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
