using System.IO;
using System.Linq;
using PDFtoTxt.Helper;
using PDFtoTxt.PDF;
using PDFtoTxt.SettingGroupView;
using Xunit;

namespace PDFtoTxt.Tests
{
    public class RegistrationTests
    {
        const string unregistered = "All PDF Converter Pro(Unregistered)";

        [Fact]
        public void MainWindowIsTitledWithTheTipAndHoldsBothPanels()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal(unregistered, form.Text);
                Assert.Contains(form.windows_word1, form.Controls.OfType<windows_word>());
                Assert.Contains(form.windows_text1, form.Controls.OfType<windows_text>());
            }
        }

        [Fact]
        public void RegisteredOnlyWhenTheFileHoldsThisMachinesCode()
        {
            Assert.False(File.Exists(Config.regPath));
            Assert.Equal(unregistered, Active.Tip());

            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Active.writeDat(path);
            Assert.True(Active.readDat(path));

            File.Delete(path);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
                writer.Write("another machine");
            Assert.False(Active.readDat(path));
            File.Delete(path);
        }
    }
}
