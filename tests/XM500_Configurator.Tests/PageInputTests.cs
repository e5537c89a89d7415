/*
 * Drives the magnetic pickup, digital input and output, and hour meter pages of a new main form,
 * checking enabled states, focus, tooltips and the values the configuration stores. OnPage creates
 * the form, selects a main tab, passes the test the form and a name-to-control lookup, and
 * disposes the form in finally. Validation is tested by moving focus: a refused value makes Focus
 * on another control return false, blocks tab changes and the File menu, and leaves the old value
 * stored until the text is corrected.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace XM500_Configurator.Tests
{
    /// <summary>
    /// Numeric settings, faults, digital inputs and outputs, and the hour meter, set as a user does:
    /// a combo's selection, a box's check, text typed and focus moved, the File menu clicked.
    /// </summary>
    public class PageInputTests
    {
        private static void OnPage(string page, Action<frmMain, Func<string, Control>> steps)
        {
            frmMain form = Ui.NewMain();
            try
            {
                Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = Ui.Get<TabPage>(form, page);
                steps(form, name => Ui.Get<Control>(form, name));
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Sets the index directly, which raises the combo's SelectedIndexChanged.
        /// </summary>
        private static void Pick(Control combo, int index)
        {
            ((ComboBox)combo).SelectedIndex = index;
        }

        /// <summary>Opens the File menu as a click on it does; true when it stays open.</summary>
        private static bool FileMenuStaysOpen(frmMain form)
        {
            ToolStripMenuItem file = Ui.Get<ToolStripMenuItem>(form, "FileToolStripMenuItem");
            // The menu is opened before the click so that its visibility afterwards shows what the
            // click did; HideDropDown then closes it for the next call.
            file.ShowDropDown();
            file.PerformClick();
            bool open = file.DropDown.Visible;
            file.HideDropDown();
            return open;
        }

        [Fact]
        public void NumberOutOfRangeIsRefusedAndBlocksPagesAndFileUntilCorrected()
        {
            OnPage("tabPage_Mag", (form, c) =>
            {
                Pick(c("magActiveComboBox"), 1);
                Control teeth = c("magTeethTextBox");
                Assert.True(teeth.Focus());
                teeth.Text = "1000";                        // S38 allows 1 to 999
                // Validation cancels the focus move, so Focus on another control returns false.
                Assert.False(c("magSpnComboBox").Focus());  // refused: focus stays
                Assert.True(teeth.Focused);
                ToolTip tip = Ui.Get<ToolTip>(form, "toolTip1");
                Control tipWindow = Ui.Get<Control>(tip, "tooltip_window");
                Assert.Equal("Invalid Input", tip.ToolTipTitle);
                Assert.True(tipWindow.Visible);
                Assert.Equal("(Value must be 1 to 999)  ", tipWindow.Text);

                TabControl main = Ui.Get<TabControl>(form, "MainTabControl");
                // Asking for the first tab leaves the Mag page selected while the value is
                // invalid.
                main.SelectedIndex = 0;
                Assert.Equal("tabPage_Mag", main.SelectedTab.Name);
                Assert.False(FileMenuStaysOpen(form));
                Assert.Empty(Ui.WithDialogs(() => Ui.Click(form, "saveAsToolStripMenuItem")));
                // Save As raised no dialog, and the earlier value, 120, is still stored.
                Assert.Equal("120", Ui.Stored(form, "S38", 6));

                // Corrected in place, the File menu checks the box again and lets Save As through.
                teeth.Text = "99";
                // With no focus move, opening the File menu validates the corrected box, so the
                // menu stays open, Save As gets its one dialog and 99 is stored.
                Assert.True(FileMenuStaysOpen(form));
                Assert.Single(Ui.WithDialogs(() => Ui.Click(form, "saveAsToolStripMenuItem")));
                Assert.Equal("99", Ui.Stored(form, "S38", 6));

                // A wheel speed SPN opens the gear ratio, kept with 2 decimals (S39).
                ComboBox spn = (ComboBox)c("magSpnComboBox");
                Pick(spn, spn.FindString("84"));
                Control ratio = c("magRatioTextBox");
                Assert.True(ratio.Focus());
                // "-" alone is refused like an out-of-range value, which keeps focus in the ratio
                // box.
                ratio.Text = "-";
                Assert.False(teeth.Focus());
                ratio.Text = "12.5";
                Assert.True(teeth.Focus());
                // Two decimals are kept as a scaled whole number: 12.5 × 100 gives 1250.
                Assert.Equal("1250", Ui.Stored(form, "S39", 6));

                // A whole number beyond an int is refused like any out-of-range value.
                teeth.Text = "99999999999";
                // 99999999999 is above int.MaxValue (2147483647), yet it is refused like any other
                // value out of range instead of failing.
                Assert.False(ratio.Focus());
                teeth.Text = "99";
                // A refused key leaves a fully selected value as it was.
                ((TextBox)teeth).SelectAll();
                // The key press goes through Ui.Call; a refused 'x' must not replace the selected
                // text.
                Ui.Call(teeth, "OnKeyPress", new KeyPressEventArgs('x'));
                Assert.Equal("99", teeth.Text);
            });
        }

        [Fact]
        public void FaultTypeSetsItsFieldsIsStoredAsCodeAndFmiButtonOpensReference()
        {
            OnPage("tabPage_Mag", (form, c) =>
            {
                Pick(c("magActiveComboBox"), 1);
                Control type = c("magFault1TypeComboBox"), cond = c("magFault1CondComboBox");
                Control[] fields = { cond, c("magFault1SetPointTextBox"), c("magDelay1TextBox"), c("magFmi1TextBox"), c("magFlt1button") };
                // Every fault field stays disabled until a fault type is chosen.
                Assert.All(fields, f => Assert.False(f.Enabled));
                Pick(type, 2);                              // Amber Alarm Without Delay
                // The fields are in the order condition, setpoint, delay, FMI, button; a type
                // without delay enables all of them but the delay box.
                Assert.Equal(new[] { true, true, false, true, true }, Array.ConvertAll(fields, f => f.Enabled));
                Pick(type, 1);                              // Amber Alarm With Delay
                Assert.All(fields, f => Assert.True(f.Enabled));
                Assert.True(cond.Focus());
                Pick(cond, 1);                              // Input Less Than Setpoint
                Assert.True(fields[1].Focus());
                // Checked after focus has moved off the condition list to the setpoint box.
                Assert.Equal("9", Ui.Stored(form, "S142", 20)); // FALL ALARM DELAY

                ((Button)fields[4]).PerformClick();
                ToolTip tip = Ui.Get<ToolTip>(form, "toolTip2");
                Assert.Equal("FMI Selection Reference", tip.ToolTipTitle);
                Assert.Contains("31 - Condition Exists", Ui.Get<Control>(tip, "tooltip_window").Text);
                Assert.True(fields[3].Focused);

                // Digital input faults: a type without delay keeps FMI, stored by its plain code.
                Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = Ui.Get<TabPage>(form, "tabPage_DigIn");
                Pick(c("digIn1ActiveComboBox"), 1);
                Control digType = c("digIn1TypeComboBox");
                Assert.True(digType.Focus());
                // Index 4 on a digital input is a type without delay, so the delay box is
                // disabled, FMI stays enabled and the code 4 is stored.
                Pick(digType, 4);                           // Red Alarm Without Delay
                Assert.False(c("digIn1DelayTextBox").Enabled);
                Assert.True(c("digIn1FmiTextBox").Enabled);
                Assert.True(c("digIn1FmiTextBox").Focus());
                Assert.Equal("4", Ui.Stored(form, "S107", 12)); // SHUTDOWN NO DELAY
            });
        }

        [Fact]
        public void DigitalInputsAndOutputsFollowActiveAndTheOverrideLocksTheOutputs()
        {
            OnPage("tabPage_DigIn", (form, c) =>
            {
                Control[] digIn1 = { c("digIn1NormComboBox"), c("digIn1SpnComboBox"), c("digIn1Fault1GroupBox") };
                // The normal state, the SPN and the fault group all follow the active list.
                Assert.All(digIn1, f => Assert.False(f.Enabled));
                Control active = c("digIn1ActiveComboBox");
                Assert.True(active.Focus());
                Pick(active, 1);
                Assert.All(digIn1, f => Assert.True(f.Enabled));
                Assert.True(digIn1[0].Focus());
                // Read after focus has left the active list for the normal-state list.
                Assert.Equal("1", Ui.Stored(form, "S0", 9));

                Ui.Get<TabControl>(form, "MainTabControl").SelectedTab = Ui.Get<TabPage>(form, "tabPage_DigIOut");
                Assert.False(c("digOut1NormComboBox").Enabled);
                Assert.True(c("digOut1ActiveComboBox").Focus());
                Pick(c("digOut1ActiveComboBox"), 1);
                Assert.True(c("digOut1NormComboBox").Focus());
                Assert.Equal("1", Ui.Stored(form, "S33", 9));

                // Named for the PGN it controls; checking it locks the shutdown and warning output
                // groups, shows the override label and stores 3 in M11, and unchecking undoes all
                // three and stores 0.
                CheckBox pgn65352 = (CheckBox)c("digOutCtrlCheckBox");
                pgn65352.Checked = true;
                Assert.False(c("shutdownGroupBox").Enabled);
                Assert.False(c("warningGroupBox").Enabled);
                Assert.True(c("shutdownOverrideLabel").Visible);
                Assert.Equal("3", Ui.Stored(form, "M11", 6));
                pgn65352.Checked = false;
                Assert.True(c("shutdownGroupBox").Enabled);
                Assert.False(c("shutdownOverrideLabel").Visible);
                Assert.Equal("0", Ui.Stored(form, "M11", 6));
            });
        }

        [Fact]
        public void HourMeterActiveEnablesTriggerAndRpmAndTheTriggerIsStored()
        {
            OnPage("tabPage_HourMeter", (form, c) =>
            {
                Control active = c("hourMeterActiveComboBox"), trigger = c("hourMeterTriggerComboBox"), rpm = c("hourMeterRpmTextBox");
                Assert.False(trigger.Enabled);
                Assert.False(rpm.Enabled);
                // Index 1 of the active list enables the trigger and RPM; index 0 at the end
                // disables the trigger again.
                Pick(active, 1);
                Assert.True(trigger.Enabled);
                Assert.True(rpm.Enabled);

                // Picked and saved straight away: the File menu stores the focused selection.
                Assert.True(trigger.Focus());
                Pick(trigger, 2);
                Assert.Equal("Digital Input 2", trigger.Text);
                // A digital-input trigger leaves the RPM box unused, so it is disabled.
                Assert.False(rpm.Enabled);
                // Focus never leaves the trigger list; the click on the File menu is what stores
                // its selection, as index 2.
                Ui.Click(form, "FileToolStripMenuItem");
                Assert.Equal("2", Ui.Stored(form, "S249", 19));

                Pick(active, 0);
                Assert.False(trigger.Enabled);
            });
        }
    }
}
