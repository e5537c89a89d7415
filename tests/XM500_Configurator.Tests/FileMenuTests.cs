/*
 * xUnit tests of frmMain's start and File menu. They cover the defaults shown on each page, round
 * trips through Save As, Save, New and Load, refusal of a file that is not XML, and the prompt on
 * Exit after an edit. Type and DefaultsWith are internal so other tests can reuse them. Type edits
 * a box the way a user does, and DefaultsWith builds variant configuration files from the shipped
 * defaults.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace XM500_Configurator.Tests
{
    public class FileMenuTests
    {
        /// <summary>Types into a box and presses Tab, as the user does.</summary>
        internal static void Type(frmMain form, string box, string text)
        {
            Control control = Ui.Get<Control>(form, box);
            control.Focus();
            control.Text = text;
            // Focus moves on in tab order, wrapping at the end, so the box's Leave and Validating
            // handlers run. DoEvents then processes anything they posted.
            form.SelectNextControl(control, true, true, true, true);
            Application.DoEvents();
        }

        /// <summary>Writes a copy of the default configuration with one record's text replaced.</summary>
        internal static string DefaultsWith(string name, string tag, string record)
        {
            string xml = File.ReadAllText(Path.Combine(Ui.ExeDir, "XM500_default_E.xml"));
            string file = Path.Combine(Ui.Home, name);
            // Every element named tag has its text up to the next '<' replaced. For example, tag T
            // and record "X" turn "<T>a,b</T>" into "<T>X</T>". The record is inserted without XML
            // escaping.
            File.WriteAllText(file, Regex.Replace(xml, "<" + tag + ">[^<]*<", "<" + tag + ">" + record + "<"));
            return file;
        }

        [Fact]
        public void StartFillsEveryPageAndCloseAsksNothing()
        {
            frmMain form = null;
            // A normal start is expected to raise no message.
            Assert.Empty(Ui.WithDialogs(() => form = Ui.NewMain()));

            Assert.Equal("  XM500 Config Tool Version 2.5", form.Text);
            Assert.Equal("USER", Ui.Get<TextBox>(form, "UserIdTextBox").Text);
            Assert.Equal("US STANDARD", Ui.Get<ComboBox>(form, "SpeedUnitsComboBox").Text);
            Assert.Equal("120", Ui.Get<TextBox>(form, "magTeethTextBox").Text);
            Assert.Equal("1", Ui.Get<TextBox>(form, "magRatioTextBox").Text);
            Assert.Equal("NONE", Ui.Get<ComboBox>(form, "magFault1TypeComboBox").Text);
            Assert.Equal(17, Ui.Get<ComboBox>(form, "digIn1SpnComboBox").Items.Count);
            Assert.Equal("UNUSED", Ui.Get<ComboBox>(form, "anIn1ActiveComboBox").Text);
            Assert.Equal("UNUSED", Ui.Get<ComboBox>(form, "anAsDig7ActiveComboBox").Text);
            Assert.Equal("0", Ui.Get<TextBox>(form, "sndr1_pts").Text);
            Assert.Equal("UNUSED", Ui.Get<ComboBox>(form, "digOut1ActiveComboBox").Text);
            Assert.Equal("RPM", Ui.Get<ComboBox>(form, "hourMeterTriggerComboBox").Text);
            Assert.Equal("10", Ui.Get<TextBox>(form, "engRunDelayTextBox").Text);
            // Filling the pages at start must not count as an edit, which is why the close below
            // is expected to ask nothing.
            Assert.False(Ui.Get<XmlParser>(form, "myCfg").data_changed());

            Assert.Empty(Ui.WithDialogs(() => form.Close()));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SaveAsSaveNewAndLoadKeepTheEditedValue()
        {
            string file = Path.Combine(Ui.Home, "site.xml");
            // The file is deleted first so the asserts below can only pass on a fresh write.
            File.Delete(file);
            frmMain form = Ui.NewMain();
            Type(form, "UserIdTextBox", "TECH");
            Ui.WithDialogs(() => Ui.Click(form, "saveAsToolStripMenuItem"), Ui.FileName(file));
            // The user ID is expected as a comma-separated field inside a record, hence the commas
            // around it.
            Assert.Contains(",TECH,", File.ReadAllText(file));
            Assert.EndsWith("site.xml", form.Text);

            // Save writes to the same file again, with no dialog.
            Type(form, "UserIdTextBox", "TECH2");
            Assert.Empty(Ui.WithDialogs(() => Ui.Click(form, "saveConfigToolStripMenuItem")));
            Assert.Contains(",TECH2,", File.ReadAllText(file));

            Ui.Click(form, "newToolStripMenuItem");
            Assert.Equal("USER", Ui.Get<TextBox>(form, "UserIdTextBox").Text);
            // New drops the file name, so plain Save stays disabled until a Save As or Load.
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "saveConfigToolStripMenuItem").Enabled);

            // Texts starting with "Select" are allowed here; any other message fails the test.
            Assert.Empty(Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(file)).FindAll(s => !s.StartsWith("Select")));
            Assert.Equal("TECH2", Ui.Get<TextBox>(form, "UserIdTextBox").Text);
            Assert.EndsWith("site.xml", form.Text);

            // Save As where the file cannot be written keeps its dialog open; cancelled, the
            // window still names the file that was saved.
            Form dialog = null;
            // The first handler fills in the path through BeginInvoke, so the save dialog has
            // finished showing first. The second handler closes the error box and then cancels the
            // save dialog left open.
            var seen = Ui.WithDialogs(() => Ui.Click(form, "saveAsToolStripMenuItem"),
                d => { dialog = d; d.BeginInvoke((MethodInvoker)(() => Ui.FileName("/sys/moved.xml")(d))); },
                d => { d.Close(); dialog.DialogResult = DialogResult.Cancel; });
            Assert.Contains(seen, s => s.Contains("Can't save file"));
            Assert.EndsWith("site.xml", form.Text);
            form.Dispose();
        }

        [Fact]
        public void LoadOfAFileThatIsNotXmlIsRefused()
        {
            string file = Path.Combine(Ui.Home, "notes.xml");
            File.WriteAllText(file, "not a configuration");
            frmMain form = Ui.NewMain();
            var seen = Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(file));

            Assert.Contains("XML Error: Can't open XML Document", seen);
            // After a failed load the title loses both the file name and the version.
            Assert.Equal("  XM500 Config Tool  ", form.Text);
            Assert.Equal("USER", Ui.Get<TextBox>(form, "UserIdTextBox").Text);
            // The form keeps working.
            Type(form, "UserIdTextBox", "TECH");
            // The edit is expected in field 3 of record P3, showing the form still writes to its
            // configuration after the refused load.
            Assert.Equal("TECH", Ui.Stored(form, "P3", 3));
            form.Dispose();
        }

        [Fact]
        public void ExitAfterAnEditAsksToSave()
        {
            frmMain form = Ui.NewMain();
            Type(form, "UserIdTextBox", "TECH");
            // The answer No lets Exit go on without saving, and exactly one question is expected.
            var seen = Ui.WithDialogs(() => Ui.Click(form, "exitToolStripMenuItem"), Ui.Answer(DialogResult.No));

            Assert.Equal(new[] { "Exit Application: Do you want to save changes to this configuration?" }, seen);
            Assert.True(form.IsDisposed);
        }
    }
}
