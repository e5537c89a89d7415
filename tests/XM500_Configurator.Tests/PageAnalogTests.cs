/*
 * Drives the analog-input and custom-sender pages of a new main form the way a user would, then
 * checks both what the controls show and what the form's XmlParser ("myCfg") holds for them. Pick
 * selects a drop-down item by the start of its text. Leave raises Validating through reflection to
 * learn whether the control would keep focus. Stored reads the configuration entry behind a
 * control, and Show switches the main tab and, if asked, the analog sub-tab. Each test builds its
 * own form and disposes it in finally, and the first test also writes back a persisted user
 * setting it changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XM500_Configurator.Tests
{
    /// <summary>Analog inputs, their use as digital inputs, the 6/7 thermocouple pair and the custom senders.</summary>
    public class PageAnalogTests
    {
        private static T C<T>(Form form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        /// <summary>Chooses an item as the user does from the drop-down (by its start, e.g. "100 ").</summary>
        private static void Pick(ComboBox c, string item)
        {
            // FindIndex gives -1 when no item starts with the text, and setting SelectedIndex to
            // -1 clears the selection instead of throwing, so a mistyped prefix shows up as a
            // failed assertion later rather than here.
            c.SelectedIndex = c.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(item));
        }

        /// <summary>Raises the control's Validating as losing focus does; true when it keeps focus.</summary>
        private static bool Leave(Control c)
        {
            CancelEventArgs ce = new CancelEventArgs();
            // OnValidating is protected on Control, so it is reached through reflection; any
            // Validating handler on the control runs and may set Cancel, which is what would keep
            // focus in the running form.
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { ce });
            return ce.Cancel;
        }

        /// <summary>What the configuration stores for the control: the chosen item of a list, the value of a range.</summary>
        private static string Stored(Form form, Control c)
        {
            XmlParser cfg = Ui.Get<XmlParser>(form, "myCfg");
            string data = "";
            // Lists and text boxes are read differently: a combo goes through get_array, whose
            // item list and spn flag are thrown away here, while a text box is read with get at
            // arguments 1 and 6; either way only the text left in data is returned.
            if (c is mComboBox)
            {
                object[] items;
                bool spn;
                cfg.get_array(out items, cfg.node((mComboBox)c), ref data, out spn);
            }
            else
                cfg.get(ref data, cfg.node((mTextBox)c), 1, 6);
            return data;
        }

        private static void Show(Form form, string main, string page = null)
        {
            C<TabControl>(form, "MainTabControl").SelectedTab = C<TabPage>(form, main);
            if (page != null)
                C<TabControl>(form, "analogTabControl").SelectedTab = C<TabPage>(form, page);
            // Lets queued window messages be handled before the caller reads labels and enabled
            // states that depend on the tab change.
            Application.DoEvents();
        }

        [Fact]
        public void AnalogInputActiveSpnHardwareSenderUnitsAndMoreRows()
        {
            frmMain form = Ui.NewMain();
            // The "show more" option is a persisted user setting, so its value is taken before the
            // test toggles it and written back in finally.
            bool more = Properties.Settings.Default.b_show_more_anlg;
            try
            {
                Show(form, "tabPage_AnIn", "Anlg1TabPage");
                mComboBox active = C<mComboBox>(form, "anIn1ActiveComboBox"), spn = C<mComboBox>(form, "anIn1SpnComboBox");
                mComboBox hw = C<mComboBox>(form, "anIn1HwComboBox"), sender = C<mComboBox>(form, "anIn1SenderComboBox");
                mTextBox minVal = C<mTextBox>(form, "anIn1MinValTextBox");
                // The SPN list stays disabled until the input is made USED; validating the active
                // list then enables the SPN list and both the fault and parameter groups.
                Assert.False(spn.Enabled);
                Pick(active, "USED");
                Assert.False(Leave(active));
                Assert.True(spn.Enabled && C<GroupBox>(form, "an1Flt1GroupBox").Enabled && C<GroupBox>(form, "an1Parm2GroupBox").Enabled);
                Assert.Equal("USED", Stored(form, active));

                Pick(spn, "100 ");
                Assert.False(Leave(spn));
                // Choosing SPN "100 " switches the unit labels to psi, the pressure units in
                // effect at this point.
                Assert.Equal("Min Val (psi)", C<Label>(form, "an1MinValLabel").Text);
                Assert.Equal("Setpoint (psi)", C<Label>(form, "an1Flt2StPtLabel").Text);
                Assert.StartsWith("100 ", Stored(form, spn));

                // Non-sender hardware unlocks the scaling boxes; SENDER unlocks the sender instead.
                Pick(hw, "4-20");
                Assert.False(Leave(hw));
                Assert.True(minVal.Enabled && C<mTextBox>(form, "anIn1MaxValTextBox").Enabled);
                Assert.False(sender.Enabled);
                Assert.Equal("4-20 ma", Stored(form, hw));
                // Picking SENDER changes the enabled states as soon as it is selected, with no
                // Validating: the scaling boxes lock and the sender list opens.
                Pick(hw, "SENDER");
                Assert.True(sender.Enabled);
                Assert.False(minVal.Enabled);
                // The last sender in the list is taken so the check does not depend on a
                // particular name; its stored value must equal its text.
                sender.SelectedIndex = sender.Items.Count - 1;
                Assert.False(Leave(sender));
                Assert.Equal(sender.Text, Stored(form, sender));

                // The units chosen on Settings show on the analog sub-tab selected after them.
                Show(form, "tabPage_AnIn", "Anlg0TabPage");
                // Anlg0 is selected first so that returning to Anlg1 below is a real change of
                // sub-tab, which is when the labels pick up the METRIC units chosen on Settings.
                Show(form, "tabPage_Settings");
                mComboBox press = C<mComboBox>(form, "PressUnitComboBox");
                Pick(press, "METRIC");
                Assert.False(Leave(press));
                Show(form, "tabPage_AnIn", "Anlg1TabPage");
                Assert.Equal("Max Val (kPa)", C<Label>(form, "an1MaxValLabel").Text);
                Assert.Equal("Setpoint (kPa)", C<Label>(form, "an1Flt1StPtLabel").Text);

                // "Show more" adds the count rows (and the offset only in engineering mode).
                CheckBox showMore = C<CheckBox>(form, "ShowMoreAnlgCheckBox");
                // Clicked: its handler is on CheckStateChanged, which Mono raises from a click, not from Checked.
                Ui.Call(showMore, "OnClick", EventArgs.Empty);
                Assert.True(C<mTextBox>(form, "anIn1MinCntTextBox").Visible && C<Label>(form, "label131").Visible);
                // The offset box follows frmMain.b_eng_mode, so this assertion holds in either
                // mode.
                Assert.Equal(frmMain.b_eng_mode, C<mTextBox>(form, "anIn1OffsetTextBox").Visible);
                // The parameter group grows to 232 pixels with the count rows and shrinks back to
                // 130 without them.
                Assert.Equal(232, C<GroupBox>(form, "an1Parm2GroupBox").Height);
                Ui.Call(showMore, "OnClick", EventArgs.Empty);
                Assert.False(C<mTextBox>(form, "anIn1MaxCntTextBox").Visible || C<mTextBox>(form, "anIn1OffsetTextBox").Visible);
                Assert.Equal(130, C<GroupBox>(form, "an1Parm2GroupBox").Height);
            }
            finally
            {
                form.Dispose();
                // Both the setting and frmMain's static copy are put back, and Save persists the
                // setting so later tests start from the same value.
                Properties.Settings.Default.b_show_more_anlg = frmMain.b_show_more_anlg = more;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AnalogInputUsedAsDigitalSwitchesGroupsAndKeepsOneUse()
        {
            frmMain form = Ui.NewMain();
            try
            {
                Show(form, "tabPage_AnIn", "Anlg3TabPage");
                mComboBox analog = C<mComboBox>(form, "anIn3ActiveComboBox"), digital = C<mComboBox>(form, "anAsDig3ActiveComboBox");
                CheckBox asDigital = C<CheckBox>(form, "anIn3DigInCheckBox");
                Pick(analog, "USED");
                // Its Validating result is not checked; only the USED state matters for the steps
                // that follow.
                Leave(analog);

                // Checking the box hides the analog groups and shows the digital ones, and the
                // digital list starts at UNUSED even though the analog use is USED.
                asDigital.Checked = true;
                Assert.True(C<GroupBox>(form, "anAsDigGroupBox3").Visible && C<GroupBox>(form, "anAsDigFltGroupBox3").Visible);
                Assert.False(C<GroupBox>(form, "an3Parm1GroupBox").Visible || C<GroupBox>(form, "an3Flt2GroupBox").Visible);
                Assert.Equal("UNUSED", digital.Text);
                Pick(digital, "USED");
                Assert.False(Leave(digital));
                Assert.Equal("USED", Stored(form, digital));
                // Only one use is kept at a time: storing the digital use as USED leaves the
                // analog entry stored as UNUSED.
                Assert.Equal("UNUSED", Stored(form, analog));

                asDigital.Checked = false;
                Assert.True(C<GroupBox>(form, "an3Parm1GroupBox").Visible && C<GroupBox>(form, "an3Flt1GroupBox").Visible);
                Assert.False(C<GroupBox>(form, "anAsDigGroupBox3").Visible);
                // Unchecking swaps the groups back and shows the analog list as UNUSED, so each
                // switch starts the newly shown use from UNUSED.
                Assert.Equal("UNUSED", analog.Text);
                Pick(analog, "USED");
                Assert.False(Leave(analog));
                // Making the analog use USED in turn clears the stored digital use, and checking
                // the box again shows the digital list at UNUSED.
                Assert.Equal("UNUSED", Stored(form, digital));
                asDigital.Checked = true;
                Assert.Equal("UNUSED", digital.Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ThermocoupleOnInput6AsksNoRevertsYesPairsInput7()
        {
            frmMain form = Ui.NewMain();
            try
            {
                Show(form, "tabPage_AnIn", "Anlg6TabPage");
                TabControl tabs = C<TabControl>(form, "analogTabControl");
                TabPage page6 = C<TabPage>(form, "Anlg6TabPage"), page7 = C<TabPage>(form, "Anlg7TabPage");
                mComboBox hw6 = C<mComboBox>(form, "anIn6HwComboBox"), hw7 = C<mComboBox>(form, "anIn7HwComboBox");
                mComboBox active7 = C<mComboBox>(form, "anIn7ActiveComboBox");
                Pick(C<mComboBox>(form, "anIn6ActiveComboBox"), "USED");

                // WithDialogs runs the action, answers each dialog it raises with No and returns
                // the dialog texts, so exactly one prompt is expected.
                var seen = Ui.WithDialogs(() => Pick(hw6, "THERMOCOUPLE"), Ui.Answer(DialogResult.No));
                Assert.Single(seen);
                Assert.StartsWith("Thermocouple Select: Selecting thermocouple uses Input #6 and Input #7", seen[0]);
                // No reverts the hardware to SENDER and leaves input 7 as it was: its page stays,
                // its hardware is SENDER and it is not used.
                Assert.Equal("SENDER", hw6.Text);
                Assert.True(tabs.TabPages.Contains(page7));
                Assert.Equal("Analog 6", page6.Text);
                Assert.Equal("SENDER", Stored(form, hw7));
                Assert.Equal("UNUSED", Stored(form, active7));

                // Yes pairs input 7 with input 6: its page is removed, page 6 is renamed, and
                // input 7 is stored as a used thermocouple with no SPN.
                seen = Ui.WithDialogs(() => Pick(hw6, "THERMOCOUPLE"), Ui.Answer(DialogResult.Yes));
                Assert.Single(seen);
                Assert.False(tabs.TabPages.Contains(page7));
                Assert.Equal("Analog 6 && 7", page6.Text);   // "&&" shows as "&" on the tab
                Assert.Equal("THERMOCOUPLE", Stored(form, hw7));
                Assert.Equal("USED", Stored(form, active7));
                Assert.Equal("NONE", Stored(form, C<mComboBox>(form, "anIn7SpnComboBox")));

                // Back to a sender: the page returns and input 7 is free again.
                Assert.Empty(Ui.WithDialogs(() => Pick(hw6, "SENDER")));
                Assert.True(tabs.TabPages.Contains(page7));
                Assert.Equal("Analog 6", page6.Text);
                Assert.Equal("UNUSED", Stored(form, active7));
            }
            finally
            {
                form.Dispose();
                Ui.Set(form, "b_thermocouple_selected", false);
            }
        }

        [Fact]
        public void CustomSenderBoxAndPointCountShowRowsAndStorePoints()
        {
            frmMain form = Ui.NewMain();
            try
            {
                Show(form, "tabPage_Sender");
                CheckBox box = C<CheckBox>(form, "sender1CheckBox");
                mTextBox pts = C<mTextBox>(form, "sndr1_pts"), x1 = C<mTextBox>(form, "sender1_x1");
                // Builds the name of a sender 1 y box from its point number; for example, 5 gives
                // "sender1_y5".
                Func<int, mTextBox> y = i => C<mTextBox>(form, "sender1_y" + i);
                // An unused sender's rows are shown greyed, as after unchecking it.
                Assert.False(pts.Enabled || x1.Enabled || C<mTextBox>(form, "sender2_y8").Enabled);

                box.Checked = true;
                // Checking the box starts the sender at 8 points, both shown and stored, with the
                // eighth row visible and enabled.
                Assert.Equal("8", pts.Text);
                Assert.Equal("8", Stored(form, pts));
                Assert.True(y(8).Visible && y(8).Enabled && pts.Enabled);

                // Five points show rows and setpoint labels 1 to 5 only.
                pts.Text = "5";
                Assert.False(Leave(pts));
                Assert.Equal("5", Stored(form, pts));
                Assert.True(y(5).Visible && y(5).Enabled && C<Label>(form, "SetPt1Label_5").Visible);
                Assert.False(y(6).Visible || C<Label>(form, "SetPt1Label_6").Visible);
                pts.Text = "9";
                // 9 is refused: Leave returns true and the stored count stays 5. The box is then
                // set back to 5 so focus can move on.
                Assert.True(Leave(pts));
                Assert.Equal("5", Stored(form, pts));
                pts.Text = "5";
                Assert.False(Leave(pts));

                // Point values are stored as typed, negative ones included.
                x1.Text = "120";
                Assert.False(Leave(x1));
                y(1).Text = "-40";
                Assert.False(Leave(y(1)));
                Assert.Equal("120", Stored(form, x1));
                Assert.Equal("-40", Stored(form, y(1)));

                // A loaded file with 3 points, the box staying checked, shows 3 rows.
                string file = Path.Combine(Ui.Home, "sender3.xml");
                // A copy of the default configuration with the S228 entry's point-count field
                // changed from 0 to 3, written to the tests' home folder.
                File.WriteAllText(file, File.ReadAllText(Path.Combine(Ui.ExeDir, "XM500_default_E.xml")).Replace("<S228>228,SNDR 1 PTS,0,0,0,0,", "<S228>228,SNDR 1 PTS,0,0,0,3,"));
                // The file dialog of the load command is answered with that copy's name.
                Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(file));
                Assert.True(box.Checked && y(3).Visible);
                Assert.False(y(4).Visible);

                // Unchecking stores 0 points and shows all 8 rows again, but greyed.
                box.Checked = false;
                Assert.Equal("0", Stored(form, pts));
                Assert.True(y(8).Visible);
                Assert.False(y(1).Enabled || pts.Enabled);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
