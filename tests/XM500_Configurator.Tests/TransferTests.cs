using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using XM500_Configurator.Properties;

namespace XM500_Configurator.Tests
{
    /// <summary>File > Receive, Send and Send Application over a socat pair, with the module stand-in on the far end.</summary>
    public class TransferTests
    {
        /// <summary>
        /// This is the default configuration with job number 4711 and speed units set to 1, so a
        /// received form differs from the defaults in both places.
        /// </summary>
        static readonly string sz_config = File.ReadAllText(Path.Combine(Ui.ExeDir, "XM500_default_E.xml"))
            .Replace("<JobNumber>0<", "<JobNumber>4711<")
            .Replace("SPEED UNITS,0,0,0,2,ENGLISH,METRIC,0<", "SPEED UNITS,0,0,0,2,ENGLISH,METRIC,1<");

        [Fact]
        public void ReceiveFillsTheForm()
        {
            using (Link link = new Link(sz_config))
            {
                frmMain form = Ui.NewMain();
                Assert.Empty(Run(form, "receiveConfigToolStripMenuItem"));
                Assert.Equal("4711", Ui.Get<TextBox>(form, "BaseJobNumTextBox").Text);
                Assert.Equal(1, Ui.Get<ComboBox>(form, "SpeedUnitsComboBox").SelectedIndex);
                Assert.Equal("XM500 2.5", Settings.Default.s_QuieryAnswer);
                // The communication log must show the R command that was sent for the receive.
                Assert.Contains("TX: R\r\n", cf_comm_data.asz_comm_data);
                form.Dispose();
            }
        }

        [Fact]
        public void SendThenReceiveBack()
        {
            using (Link link = new Link(sz_config.Replace("METRIC,1<", "METRIC,0<")))
            {
                frmMain form = Ui.NewMain();
                ComboBox units = Ui.Get<ComboBox>(form, "SpeedUnitsComboBox");
                // Picked and left, as the user does: leaving the box stores the choice.
                units.Focus();
                units.SelectedIndex = 1;
                form.SelectNextControl(units, true, true, true, true);
                Application.DoEvents();
                Assert.Empty(Run(form, "sendConfigToolStripMenuItem"));
                link.WaitFor("configuration received");
                Assert.Contains("SPEED UNITS,0,0,0,2,ENGLISH,METRIC,1<", File.ReadAllText(link.ConfigFile));

                units.SelectedIndex = 0;
                Assert.Empty(Run(form, "receiveConfigToolStripMenuItem"));
                Assert.Equal(1, units.SelectedIndex);
                form.Dispose();
            }
        }

        [Fact]
        public void SendApplicationTurbo()
        {
            using (Link link = new Link(sz_config))
            {
                frmMain form = Ui.NewMain();
                Ui.Get<CheckBox>(form, "TurboSerialCheckBox").Checked = true;
                Assert.Empty(Run(form, "sendApplicationToolStripMenuItem"));
                link.WaitFor("application received at 115200: 6 records, 64 data bytes");
                form.Dispose();
            }
        }

        [Fact]
        public void OpenApplicationFileWithBrokenChecksumIsRefused()
        {
            using (Link link = new Link(sz_config))
            {
                string broken = Path.Combine(Ui.Home, "broken.s19");
                string[] as_records = File.ReadAllLines(Path.Combine(Ui.ExeDir, "XM500_default_E.s19"));
                // The last two hex digits of the third record, its S-record checksum byte, become
                // 00, which makes record 3 fail its check.
                as_records[2] = as_records[2].Substring(0, as_records[2].Length - 2) + "00";
                File.WriteAllLines(broken, as_records);
                // Engineering mode is set only while the form is built and cleared right after, so
                // later forms start without it.
                Settings.Default.b_eng_mode = true;
                frmMain form = Ui.NewMain();
                Settings.Default.b_eng_mode = false;

                Ui.WithDialogs(() => Ui.Click(form, "openAppToolStripMenuItem"), Ui.FileName(broken));
                Assert.Contains(Run(form, "sendApplicationToolStripMenuItem"), m => m.Contains("refused record 3"));
                link.WaitFor("application refused: record 3");

                // After going back to the default application, the send must give the same 6
                // records and 64 data bytes as the turbo test.
                Ui.Click(form, "setAppToDefaultToolStripMenuItem");
                Assert.Empty(Run(form, "sendApplicationToolStripMenuItem"));
                link.WaitFor("6 records, 64 data bytes");
                form.Dispose();
            }
        }

        [Fact]
        public void ReceiveWithoutAnswerChangesNothing()
        {
            // With null, only the socat pair exists and nothing answers on the far end.
            using (Link link = new Link(null))
            {
                frmMain form = Ui.NewMain();
                ComboBox units = Ui.Get<ComboBox>(form, "SpeedUnitsComboBox");
                units.SelectedIndex = 1;
                Assert.Contains(Run(form, "receiveConfigToolStripMenuItem"), m => m.Contains("No answer from the XM500 on " + link.Port));
                Assert.Equal(1, units.SelectedIndex);
                // A receive with no answer must not leave the temporary upload file behind.
                Assert.False(File.Exists(frmMain.myTempUpLoadFile));
                form.Dispose();
            }
        }

        /// <summary>Clicks a File menu transfer; returns the message boxes it showed.</summary>
        static List<string> Run(frmMain form, string item)
        {
            // Every dialog except the connection dialog is closed as soon as it is seen. The
            // connection dialog is left alone.
            List<string> seen = Ui.WithDialogs(() => Ui.Click(form, item), dialog => { if (!(dialog is frmGetConnection)) dialog.Close(); });
            // The transfer dialog itself is seen as "caption: caption".
            return seen.Where(s => s.Substring(s.IndexOf(": ") + 2) != s.Substring(0, s.IndexOf(": "))).ToList();
        }
    }

    /// <summary>
    /// A socat pseudo-terminal pair standing in for the cable, with the module stand-in
    /// (stubs/XM500Module) on its far end unless no configuration is given. Port Settings point at
    /// the near end.
    /// </summary>
    sealed class Link : IDisposable
    {
        /// <summary>
        /// Path of the near-end symlink that socat creates. It is also written to settings as the
        /// COM port.
        /// </summary>
        public readonly string Port;
        public readonly string ConfigFile;
        private readonly Process socat;
        private readonly Process module;
        /// <summary>
        /// Written by the reader thread and read by WaitFor, always under a lock on the list
        /// itself.
        /// </summary>
        private readonly List<string> output = new List<string>();

        public Link(string sz_config)
        {
            // A new directory for each Link keeps its pty symlinks apart from those of earlier
            // pairs.
            string dir = Path.Combine(Ui.Home, "link-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "pc");
            string sz_module_port = Path.Combine(dir, "xm500");
            // Both ends are raw ptys without echo, reachable through the two symlink paths.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + sz_module_port) { UseShellExecute = false });
            Wait(() => File.Exists(Port) && File.Exists(sz_module_port), "the socat pair");

            Settings.Default.s_Com = Port;
            Settings.Default.s32_Baud = 9600;
            Settings.Default.s_Parity = "N81";

            if (sz_config == null)
                return;
            ConfigFile = Path.Combine(dir, "module.xml");
            File.WriteAllText(ConfigFile, sz_config);
            module = Process.Start(new ProcessStartInfo("mono", Environment.GetEnvironmentVariable("XM500_MODULE") + " " + sz_module_port + " " + ConfigFile)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // A thread of its own reads the output: Mono's asynchronous reading stops after some of
            // the other tests.
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = module.StandardOutput.ReadLine()) != null)
                    lock (output) output.Add(line);
            });
            // A background thread does not keep the test process alive after the tests end.
            reader.IsBackground = true;
            reader.Start();
            WaitFor("XM500 stand-in on");
        }

        /// <summary>Waits for a line of the stand-in's output that holds the text.</summary>
        public void WaitFor(string text)
        {
            Wait(() => { lock (output) return output.Any(l => l.Contains(text)); }, "\"" + text + "\" in " + string.Join(" | ", output));
        }

        private static void Wait(Func<bool> done, string what)
        {
            // The condition is checked before each 50 ms sleep. After 100 sleeps, about five
            // seconds, the wait throws TimeoutException.
            for (int i = 0; !done(); i++)
            {
                if (i == 100)
                    throw new TimeoutException("no " + what);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            foreach (Process p in new[] { module, socat })
            {
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                    // Waiting for exit means each process has ended before Dispose returns.
                    p.WaitForExit();
                }
            }
        }
    }
}
