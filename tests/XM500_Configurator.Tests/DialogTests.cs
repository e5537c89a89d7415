/*
 * xUnit tests that drive frmMain's dialogs. They check that port settings are saved and reread,
 * that a first start saves the default port values, that the diagnostic window shows the logged
 * traffic and only hides on close, that the About box shows the assembly's product and version,
 * and where Documentation leaves the working directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using XM500_Configurator.Properties;
using Xunit;

namespace XM500_Configurator.Tests
{
    public class DialogTests
    {
        [Fact]
        public void PortSettingsAreSavedForTheNextStart()
        {
            frmMain form = Ui.NewMain();
            Ui.WithDialogs(() => Ui.Click(form, "portSettingsToolStripMenuItem"), dialog =>
            {
                // The port box takes free text, so a path that GetPortNames does not list is kept
                // as typed.
                Ui.Get<ComboBox>(dialog, "portComboBox").Text = "/dev/pts/42";
                Ui.Get<ComboBox>(dialog, "baudComboBox").Text = "19200";
                Ui.Get<ComboBox>(dialog, "parityComboBox").Text = "E81";
                Ui.Get<Button>(dialog, "okButton").PerformClick();
            });
            form.Dispose();

            // Reload rereads the saved file, so the asserts prove the values were written and not
            // only held in memory. Reset keeps them out of the other tests.
            Settings.Default.Reload();
            Assert.Equal("/dev/pts/42", Settings.Default.s_Com);
            Assert.Equal(19200, Settings.Default.s32_Baud);
            Assert.Equal("E81", Settings.Default.s_Parity);
            Settings.Default.Reset();
        }

        [Fact]
        public void PortSettingsKeepTheirDefaultsWhenAnotherSettingIsSaved()
        {
            // A first start: no saved settings.
            foreach (string file in Directory.GetFiles(Ui.Home, "user.config", SearchOption.AllDirectories))
                File.Delete(file);
            Settings.Default.Reload();
            frmMain form = Ui.NewMain();
            // The test relies on this change, or the Dispose after it, having written user.config;
            // it reads the first such file under Ui.Home.
            Ui.Get<CheckBox>(form, "TurboSerialCheckBox").Checked = false;
            form.Dispose();

            // What the next start reads.
            string saved = File.ReadAllText(Directory.GetFiles(Ui.Home, "user.config", SearchOption.AllDirectories)[0]);
            Assert.Contains("<value>COM1</value>", saved);
            Assert.Contains("<value>N81</value>", saved);
            Settings.Default.Reset();
        }

        [Fact]
        public void DiagnosticWindowShowsTrafficAndHidesOnClose()
        {
            frmMain form = Ui.NewMain();
            ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(form, "diagnosticWindowToolStripMenuItem");
            item.PerformClick();
            frmDiagnostic window = Ui.Get<frmDiagnostic>(form, "frm_diagnostic");
            Assert.True(window.Visible);

            // More lines than the log holds: the window keeps up once the indexes wrap.
            for (int i = 0; i <= cf_comm_data.s32_comm_data_max_size; i++)
                new cf_comm_data().save_comm_data("line " + i + "\r");
            Ui.Call(form, "data_timer_Tick", form, EventArgs.Empty);
            new cf_comm_data().save_comm_data("OK\r");
            Ui.Call(form, "data_timer_Tick", form, EventArgs.Empty);
            // CR line ends must show as CRLF, and the last wrapped line and the new entry must
            // appear in order.
            Assert.EndsWith("line 1000\r\nOK\r\n", window.data_text_box.Text);

            // Close from code also arrives as UserClosing, so frmDiagnostic hides itself instead
            // of closing.
            window.Close();
            // The item is expected to be unchecked only after this tick, once frmMain has seen
            // b_diag_window_hide.
            Ui.Call(form, "data_timer_Tick", form, EventArgs.Empty);
            Assert.False(window.Visible);
            Assert.False(window.IsDisposed);
            Assert.False(item.Checked);
            form.Dispose();
        }

        [Fact]
        public void AboutBoxShowsTheAssemblysProductAndVersion()
        {
            frmMain form = Ui.NewMain();
            string texts = "";
            Ui.WithDialogs(() => Ui.Click(form, "aboutToolStripMenuItem1"), dialog =>
            {
                foreach (Control c in dialog.Controls)
                    texts += c.Text + "\n";
                dialog.Close();
            });
            form.Dispose();

            Assert.Contains("XM500 Config Tool\n", texts);
            // The version comes from the program's assembly, which frmAboutBox reads, not from
            // this test assembly.
            Assert.Contains("Version 2.5.0.0\n", texts);
        }

        [Fact]
        public void DocumentationFindsTheHelpFileInTheProgramFolder()
        {
            frmMain form = Ui.NewMain();
            // The working directory is moved away first, so the final assert shows the click
            // changed it.
            Directory.SetCurrentDirectory(Ui.Home);
            // Mono's ShowHelp only starts an outside viewer; where there is none it says so.
            Ui.WithDialogs(() => Ui.Click(form, "documentationToolStripMenuItem"));
            Assert.True(File.Exists("XM500_Config_Tool.chm"));
            // TrimEnd drops a trailing slash from ExeDir, because GetCurrentDirectory gives the
            // path without one.
            Assert.Equal(Ui.ExeDir.TrimEnd('/'), Directory.GetCurrentDirectory());
            form.Dispose();
        }
    }
}
