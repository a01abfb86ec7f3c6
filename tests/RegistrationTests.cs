/*
 * Tests registration end to end. The main window starts with the unregistered title, and readDat
 * accepts a file that writeDat just produced but rejects one holding another string. When the
 * licence server refuses the key or cannot be reached, the message box reports why, and neither
 * the title nor reg.dat changes. For the refusal case, LicenceServer runs in this process on a
 * free port and is made the default web proxy, so the registration request reaches it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
            // Requires a startup folder with no reg.dat, since the expected tip below is the
            // unregistered one.
            Assert.False(File.Exists(Config.regPath));
            Assert.Equal(unregistered, Active.Tip());

            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Active.writeDat(path);
            Assert.True(Active.readDat(path));

            File.Delete(path);
            // BinaryWriter.Write(string) stores a length-prefixed string, here text other than the
            // one writeDat writes.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
                writer.Write("another machine");
            Assert.False(Active.readDat(path));
            File.Delete(path);
        }

        [Theory]
        [InlineData(true, "Could not activate product： Invalid License Key: TEST-KEY")]
        [InlineData(false, "An error occured. Could not activate the license: ")]
        public void RegisterShowsWhyTheLicenceServerRefusedAndRegistersNothing(bool serverRuns, string message)
        {
            // With no server started, nothing listens on this port, so the proxied request fails
            // and the second message is expected.
            int port = FreePort();
            if (serverRuns)
            {
                new Thread(() => LicenceServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
                // Waits at most 5000 ms for the listener to appear; a timeout is not checked here
                // and would only surface as a failed request.
                SpinWait.SpinUntil(() => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port), 5000);
            }
            // This replaces the process-wide default proxy, so every later WebRequest that uses it
            // is sent to this port.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

            using (MainForm form = new MainForm())
            {
                form.Show();
                form.textBox_code.Text = "TEST-KEY";
                // StartsWith lets the box append detail after the expected prefix, such as the
                // error text after the colon.
                Assert.StartsWith(message, AnswerMessageBox(form.button_register.PerformClick));
                Assert.Equal(unregistered, form.Text);
            }
            Assert.False(File.Exists(Config.regPath));
        }

        static int FreePort()
        {
            // Port 0 makes the OS pick a free port, which is read back and then released for the
            // server to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Mono's message box blocks until answered: a timer on this thread reads and closes it.
        static string AnswerMessageBox(Action action)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Ticks are handled by the message loop of the modal box, so they keep firing
                // while action() is still blocked.
                timer.Tick += (sender, e) =>
                {
                    // The box is found by the name of its Mono type, since it is not a public
                    // class.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    // The shown text is held in Mono's private field msgbox_text, which is read
                    // through reflection.
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    // Setting DialogResult on a modal form closes it, which lets action() return.
                    box.DialogResult = DialogResult.OK;
                };
                timer.Start();
                action();
            }
            // Null if no message box appeared before action() returned.
            return text;
        }
    }
}
