/*
 * These tests check that refused input leaves the form and its files alone: a thermocouple prompt
 * answered No, and configuration files whose numeric fields do not parse. Each test builds its own
 * main form, sets private controls or clicks menu items, and answers the modal dialogs through
 * Ui.WithDialogs. Each test disposes its form at the end.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace XM500_Configurator.Tests
{
    public class RefusalTests
    {
        [Fact]
        public void ThermocoupleAnsweredNoDoesNotPairInput7()
        {
            frmMain form = Ui.NewMain();
            Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = Ui.Get<TabPage>(form, "tabPage_AnIn");
            Ui.Get<TabControl>(form, "analogTabControl").SelectedTab = Ui.Get<TabPage>(form, "Anlg6TabPage");
            Ui.Get<ComboBox>(form, "anIn6ActiveComboBox").Text = "USED";
            // Choosing THERMOCOUPLE for input 6 opens a question. Answering No is the case under
            // test, so input 7 must stay independent of input 6.
            Ui.WithDialogs(() => Ui.Get<ComboBox>(form, "anIn6HwComboBox").Text = "THERMOCOUPLE", Ui.Answer(DialogResult.No));
            ComboBox sender7 = Ui.Get<ComboBox>(form, "anIn7SenderComboBox");
            // Input 7's sender is captured before input 6's sender changes, so the check compares
            // input 7 against its own earlier text.
            string before = sender7.Text;

            Ui.Get<ComboBox>(form, "anIn6SenderComboBox").Text = "VDO 250 TEMP";

            Assert.Equal(before, sender7.Text);
            // This keeps the test from passing trivially: if input 7 already showed the new
            // sender, the equality above would hold even if the inputs were paired.
            Assert.NotEqual("VDO 250 TEMP", before);
            form.Dispose();
        }

        [Fact]
        public void ARefusedFileIsNotTheSaveTarget()
        {
            string good = Path.Combine(Ui.Home, "good.xml");
            // The S38 record has x where a number is expected. The last assertion checks that this
            // text is still in the file after Save is clicked.
            string bad = FileMenuTests.DefaultsWith("bad-teeth.xml", "S38", "38,MAG TEETH,0,0,0,120,0,x,999");
            frmMain form = Ui.NewMain();
            Ui.WithDialogs(() => Ui.Click(form, "saveAsToolStripMenuItem"), Ui.FileName(good));
            var seen = Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(bad));
            Assert.Contains(seen, s => s.Contains("Format Exception"));

            Ui.Click(form, "saveConfigToolStripMenuItem");
            // After the refused load, Save is disabled, so the click above must not have written
            // the form over the refused file.
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "saveConfigToolStripMenuItem").Enabled);
            Assert.Contains(",x,999<", File.ReadAllText(bad));
            form.Dispose();
        }

        [Fact]
        public void ASenderPointThatDoesNotParseRefusesTheFile()
        {
            string bad = FileMenuTests.DefaultsWith("bad-sender.xml", "S212", "212,SENDER 1 X 1,0,0,0,0,0,x,65535");
            frmMain form = Ui.NewMain();
            var seen = Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(bad));

            Assert.Contains(seen, s => s.Contains("Format Exception") && s.Contains("sender1_x1"));
            // The window title keeps its starting text, showing that the refused file was not
            // taken on as the current file.
            Assert.Equal("  XM500 Config Tool  ", form.Text);
            form.Dispose();
        }
    }
}
