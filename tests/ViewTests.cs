/*
 * Tests the PDF preview dialog and the two settings panels. The preview test loads a two-page PDF
 * from the test output folder, expects two non-empty page images stacked top to bottom, and
 * expects that closing the shown dialog disposes its viewer. The panel test sets the settings
 * language, builds both panels and checks their labels. It then checks each panel's default choice
 * and that checking one radio button clears its partner.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PDFtoTxt.SettingGroupView;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFtoTxt.Tests
{
    public class ViewTests
    {
        [Fact]
        public void PreviewShowsEveryPageAndReleasesViewerOnClose()
        {
            PDFBrowser browser = new PDFBrowser(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "two-pages.pdf"));
            RadPdfViewer viewer = browser.Controls.OfType<RadPdfViewer>().Single();
            PictureBox[] pages = viewer.Controls.OfType<PictureBox>().ToArray();
            Assert.Equal(2, pages.Count(p => p.Image != null && p.Height > 0));
            // Page two must begin below the bottom of page one; the stub leaves a 4 px gap between
            // pages.
            Assert.True(pages[1].Top > pages[0].Bottom);

            browser.Show();
            browser.Close();
            // Closing a form opened with Show disposes it together with its child controls, so the
            // viewer is disposed as well.
            Assert.True(viewer.IsDisposed);
            browser.Dispose();
        }

        [Theory]
        [InlineData("English", " Convert All Pages to One Txt", " Convert Each Page to One Txt", " Convert PDF Files to Word(*.docx) ", " Convert PDF Files to Word2003-2007(*.doc)")]
        [InlineData("Chinese", " 将所有页面转换为一个Txt", " 将每一页转换为一个Txt", " 将PDF文件转换为Word(*.docx)", " 将PDF文件转换为Word2003-2007(*.doc)")]
        public void PanelsAreLabelledInTheSettingsLanguageAndTheirChoicesExcludeEachOther(string language, string allPages, string eachPage, string docx, string doc)
        {
            // Set before the panels are built, because their labels are the values checked below.
            AppSettings.language = language;
            windows_text text = new windows_text();
            windows_word word = new windows_word();
            // Changed only after the panels are built, so the labels checked below were already
            // set by then.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            Assert.Equal(new[] { allPages, eachPage, docx, doc },
                new[] { text.radRadioButton_allPages.Text, text.radRadioButton_eachPage.Text, word.radRadioButton_toDocx.Text, word.radRadioButton_toDoc.Text });
            Assert.Equal(ToggleState.On, text.radRadioButton_allPages.ToggleState);
            Assert.Equal(ToggleState.Off, text.radRadioButton_eachPage.ToggleState);
            Assert.Equal(ToggleState.On, word.radRadioButton_toDocx.ToggleState);
            Assert.Equal(ToggleState.Off, word.radRadioButton_toDoc.ToggleState);

            // Checking a radio button clears any other checked radio button with the same parent,
            // so each pair behaves as one exclusive choice.
            text.radRadioButton_eachPage.CheckState = CheckState.Checked;
            word.radRadioButton_toDoc.CheckState = CheckState.Checked;
            Assert.Equal(ToggleState.Off, text.radRadioButton_allPages.ToggleState);
            Assert.Equal(ToggleState.Off, word.radRadioButton_toDocx.ToggleState);
        }
    }
}
