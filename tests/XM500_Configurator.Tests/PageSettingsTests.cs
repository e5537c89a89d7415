/*
 * Drives the engine-running, Settings, context-help and engineering-mode features of the main
 * form. InMode sets the engineering-mode user setting before creating the form and runs the test
 * steps. In finally it disposes the form and writes back the four user settings it saved, along
 * with frmMain's static copies of two of them, then saves. The helpers select pages, click check
 * boxes through OnClick, send keys through OnKeyDown, read a tooltip's window, and type text
 * followed by a focus move that validates it. Stored values are read with Ui.Stored by entry name
 * and field number.
 */
using System;
using System.Windows.Forms;
using XM500_Configurator.Properties;
using Xunit;

namespace XM500_Configurator.Tests
{
    /// <summary>
    /// Engine running, the Settings page, context help and engineering mode, tried as a user does:
    /// a combo's selection, a box's check, text typed and focus moved, the pointer over a control
    /// and a key pressed on the form.
    /// </summary>
    public class PageSettingsTests
    {
        /// <summary>Runs the steps on a new main form in the given mode; the user settings and the
        /// statics they feed are put back afterwards.</summary>
        private static void InMode(bool eng, Action<frmMain> steps)
        {
            _ = Ui.Home;    // the tests' own profile is set before the settings are first read
            Settings s = Settings.Default;
            // Only these four settings are saved and put back; the tests change them through
            // clicks or the mode prompt.
            bool[] old = { s.b_eng_mode, s.b_turbo, s.b_ignore_user_box, s.b_cfg_enabled };
            // Set before NewMain so the new form is built in the requested mode.
            s.b_eng_mode = eng;
            frmMain form = Ui.NewMain();
            try
            {
                steps(form);
            }
            finally
            {
                form.Dispose();
                // frmMain keeps static copies of the mode and turbo flags, which would otherwise
                // carry the test's values into later forms.
                s.b_eng_mode = frmMain.b_eng_mode = old[0];
                s.b_turbo = frmMain.b_turbo_mode = old[1];
                s.b_ignore_user_box = old[2];
                s.b_cfg_enabled = old[3];
                s.Save();
            }
        }

        private static T C<T>(frmMain form, string name) where T : class
        {
            return Ui.Get<T>(form, name);
        }

        private static void Page(frmMain form, string page)
        {
            C<TabControl>(form, "MainTabControl").SelectedTab = C<TabPage>(form, page);
        }

        /// <summary>A click on a check box; under Mono only a click (not Checked) raises CheckStateChanged.</summary>
        private static void Click(frmMain form, string box)
        {
            Ui.Call(C<CheckBox>(form, box), "OnClick", EventArgs.Empty);
        }

        private static void Key(frmMain form, Keys keys)
        {
            Ui.Call(form, "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary>The window a tooltip is shown in (Mono keeps it in a private field).</summary>
        private static Control Tip(frmMain form, string toolTip)
        {
            return Ui.Get<Control>(C<ToolTip>(form, toolTip), "tooltip_window");
        }

        /// <summary>Types the text into the box and moves focus on, which validates the box.</summary>
        private static void Type(frmMain form, string box, string text, string next)
        {
            // Fails with the box's name as the message if it cannot take focus, for example when
            // it is disabled.
            Assert.True(C<Control>(form, box).Focus(), box);
            C<Control>(form, box).Text = text;
            // The result is not checked; a refused value keeps focus in the box, and callers test
            // for that themselves.
            C<Control>(form, next).Focus();
        }

        [Fact]
        public void EngineRunningSelectionsAndRpmBoxesSetTheirBitsOfTheStoredWord()
        {
            InMode(false, form =>
            {
                Page(form, "tabPage_EngRunParms");
                // USED sets only the top bit: 2147483648 is 0x80000000.
                C<ComboBox>(form, "EngRpmActiveComboBox").SelectedIndex = 1;      // USED
                Assert.True(C<ComboBox>(form, "EngRpmComboBox").Enabled);
                Assert.Equal("2147483648", Ui.Stored(form, "S250", 6));             // 0x80000000
                C<ComboBox>(form, "EngRpmSrcComboBox").SelectedIndex = 1;
                C<ComboBox>(form, "EngRpmComboBox").SelectedIndex = 5;            // 600 rpm
                // The source and rpm choices together add 0x4A000000, so 0x80000000 + 0x4A000000 =
                // 0xCA000000.
                Assert.Equal("3388997632", Ui.Stored(form, "S250", 6));             // 0xCA000000

                // A digital input with a fault offers its RPM box, which sets bit 15.
                mCheckBox dig1 = C<mCheckBox>(form, "RPM_CheckBox15");
                // The RPM box for digital input 1 stays disabled until that input is used with a
                // fault type.
                Assert.False(dig1.Enabled);
                Page(form, "tabPage_DigIn");
                C<ComboBox>(form, "digIn1ActiveComboBox").SelectedIndex = 1;
                C<ComboBox>(form, "digIn1TypeComboBox").SelectedIndex = 1;
                Page(form, "tabPage_EngRunParms");
                Assert.True(dig1.Visible && dig1.Enabled);
                Click(form, "RPM_CheckBox15");
                // The box adds 16384 (0x4000): 3388997632 + 16384 = 3389014016.
                Assert.Equal("3389014016", Ui.Stored(form, "S250", 6));             // 0xCA004000

                // With DO2 used, the override box sets bit 30 and renames the DO2 page.
                Page(form, "tabPage_DigIOut");
                C<ComboBox>(form, "digOut2ActiveComboBox").SelectedIndex = 1;
                Page(form, "tabPage_EngRunParms");
                mCheckBox over = C<mCheckBox>(form, "engRunOverrideCheckBox");
                Assert.True(over.Visible && over.Enabled);
                Click(form, "engRunOverrideCheckBox");
                Assert.Equal(" Eng Running Output", C<TabPage>(form, "digOut2TabPage").Text);
                // The override adds 0x20000000: 3389014016 + 536870912 = 3925884928.
                Assert.Equal("3925884928", Ui.Stored(form, "S250", 6));             // 0xEA004000

                // Detection UNUSED hides the boxes, clears the override and its own bit.
                C<ComboBox>(form, "EngRpmActiveComboBox").SelectedIndex = 0;
                Assert.False(dig1.Visible || over.Checked);
                Assert.Equal(" Warning Output ", C<TabPage>(form, "digOut2TabPage").Text);
                // UNUSED clears both 0x80000000 and the override's 0x20000000: 0xEA004000 -
                // 0xA0000000 = 0x4A004000, which keeps the source, rpm and input bits.
                Assert.Equal("1241530368", Ui.Stored(form, "S250", 6));             // 0x4A004000
            });
        }

        [Fact]
        public void LoadedEngineRunningWordSetsItsControlsWithoutRewritingIt()
        {
            string file = System.IO.Path.Combine(Ui.Home, "engrun.xml");
            string xml = System.IO.File.ReadAllText(System.IO.Path.Combine(Ui.ExeDir, "XM500_default_E.xml"));
            // Writes a copy of the default file whose S250 word is 3389014016, the value the
            // selections in the test above reach before the override.
            System.IO.File.WriteAllText(file, xml.Replace("<S250>250,ENG RUNNING DATA,0,0,0,0,", "<S250>250,ENG RUNNING DATA,0,0,0,3389014016,"));
            InMode(false, form =>
            {
                // The load command's file dialog is answered with that copy.
                Ui.WithDialogs(() => Ui.Click(form, "loadToolStripMenuItem"), Ui.FileName(file));
                Assert.Equal("USED", C<ComboBox>(form, "EngRpmActiveComboBox").Text);  // 0xCA004000
                Assert.Equal(1, C<ComboBox>(form, "EngRpmSrcComboBox").SelectedIndex);
                Assert.Equal(5, C<ComboBox>(form, "EngRpmComboBox").SelectedIndex);
                Assert.True(C<CheckBox>(form, "RPM_CheckBox15").Checked);
                Assert.False(C<CheckBox>(form, "engRunOverrideCheckBox").Checked);
                Assert.Equal("3389014016", Ui.Stored(form, "S250", 6));
                // Setting the controls from the loaded word neither rewrites it nor marks the
                // configuration as changed.
                Assert.False(C<XmlParser>(form, "myCfg").data_changed());
            });
        }

        [Fact]
        public void SettingsPageStoresItsValuesAndKeepsItsOptions()
        {
            InMode(true, form =>
            {
                // In engineering mode the base job number and version show 0, and the number box
                // cannot be edited.
                Assert.Equal("0", C<TextBox>(form, "BaseJobNumTextBox").Text);
                Assert.Equal("0", C<TextBox>(form, "BaseJobVerTextBox").Text);
                Assert.False(C<TextBox>(form, "BaseJobNumTextBox").Enabled);

                // User id: 17 characters are refused with a tip, 16 or fewer are stored with their length.
                Type(form, "UserIdTextBox", "ABCDEFGHIJKLMNOPQ", "UserVerTextBox");
                Assert.Equal("Max string length is 16 characters.", Tip(form, "toolTip1").Text);
                // The refused id leaves the earlier stored value; an accepted one stores its text
                // in field 3 and its length, 6, in field 4.
                Assert.Equal("USER", Ui.Stored(form, "P3", 3));
                Type(form, "UserIdTextBox", "TECH01", "UserVerTextBox");
                Assert.Equal("TECH01", Ui.Stored(form, "P3", 3));
                Assert.Equal("6", Ui.Stored(form, "P3", 4));

                // Base config is editable only while its option is checked.
                Assert.False(C<Control>(form, "BaseCfgNumTextBox").Enabled);
                Click(form, "enableCfgcheckBox");
                // The click also writes the option to the user setting that InMode puts back.
                Assert.True(Settings.Default.b_cfg_enabled);
                Type(form, "BaseCfgNumTextBox", "1234", "BaseCfgVerTextBox");
                Assert.Equal("1234", Ui.Stored(form, "P1", 6));

                // A static address goes up to 254; without one, 255 is stored.
                Click(form, "staticAddrCheckBox");
                // With a static address, 255 is out of range: focus stays and the tip gives the
                // range.
                Type(form, "sourceAddrTextBox", "255", "UserIdTextBox");
                Assert.True(C<Control>(form, "sourceAddrTextBox").Focused);
                Assert.Equal("(Value must be 0 to 254)  ", Tip(form, "toolTip1").Text);
                Type(form, "sourceAddrTextBox", "42", "UserIdTextBox");
                Assert.Equal("42", Ui.Stored(form, "M10", 6));
                Click(form, "staticAddrCheckBox");
                // Unchecking stores 255 whatever address was typed.
                Assert.Equal("255", Ui.Stored(form, "M10", 6));

                C<ComboBox>(form, "PressUnitComboBox").Focus();
                // The list is focused, changed and then left, as a user would do, before M3 is
                // read.
                C<ComboBox>(form, "PressUnitComboBox").SelectedIndex = 1;
                C<Control>(form, "UserIdTextBox").Focus();
                Assert.Equal("METRIC (KPA)", C<ComboBox>(form, "PressUnitComboBox").Text);
                Assert.Equal("1", Ui.Stored(form, "M3", 9));
                C<ComboBox>(form, "prop_gaugeRateComboBox").SelectedIndex = 3;
                // Index 3 of the gauge rate list stores 500.
                Assert.Equal("500", Ui.Stored(form, "M12", 6));
                Click(form, "badSenderCheckBox");
                Assert.Equal("1", Ui.Stored(form, "M5", 9));                         // YES

                CheckBox turbo = C<CheckBox>(form, "TurboSerialCheckBox");
                Click(form, "TurboSerialCheckBox");
                // The turbo box writes its state straight to the setting, whichever way the click
                // left it.
                Assert.Equal(turbo.Checked, Settings.Default.b_turbo);
                Click(form, "ignoreUserCheckBox");
                Assert.True(Settings.Default.b_ignore_user_box);
            });
        }

        [Fact]
        public void F1OverABoxShowsItsHelpAndEscHidesIt()
        {
            InMode(true, form =>
            {
                // These choices give the SPN and sender help something to show, with the analog
                // sub-tab at index 1 selected.
                C<ComboBox>(form, "magActiveComboBox").SelectedIndex = 1;
                C<ComboBox>(form, "magSpnComboBox").SelectedIndex = 2;            // 190 - Engine Speed
                C<ComboBox>(form, "anIn1ActiveComboBox").SelectedIndex = 1;
                C<ComboBox>(form, "anIn1SenderComboBox").SelectedItem = "MURPHY 300 TEMP";
                C<TabControl>(form, "analogTabControl").SelectedIndex = 1;
                // Each row gives the page to show, the control to hover over, the tooltip expected
                // to appear and a text it must contain.
                string[,] cases =
                {
                    { "tabPage_Mag", "magSpnComboBox", "toolTip4", "61444 (0xF004)" },
                    { "tabPage_AnIn", "anIn1SenderComboBox", "toolTip4", "14425" },
                    { "tabPage_AnIn", "anIn1HwComboBox", "toolTip3", "Choose a sender type" },
                    { "tabPage_Settings", "badSenderCheckBox", "toolTip3", "resistive sender" },
                };
                for (int i = 0; i < cases.GetLength(0); i++)
                {
                    Page(form, cases[i, 0]);
                    // OnMouseHover stands in for the pointer resting on the control, so the F1
                    // that follows asks for that control's help.
                    Ui.Call(C<Control>(form, cases[i, 1]), "OnMouseHover", EventArgs.Empty);
                    Key(form, Keys.F1);
                    Control tip = Tip(form, cases[i, 2]);
                    Assert.True(tip.Visible, cases[i, 1]);
                    Assert.Contains(cases[i, 3], tip.Text);
                    Key(form, Keys.Escape);
                    // Escape hides the tip each time, so the next case starts with it closed.
                    Assert.False(tip.Visible, cases[i, 1]);
                }
                // The owner-drawn table is sized for all its rows, not for the title alone.
                Page(form, "tabPage_Mag");
                Ui.Call(C<Control>(form, "magSpnComboBox"), "OnMouseHover", EventArgs.Empty);
                Key(form, Keys.F1);
                // The height goes into the failure message to show how far short it fell.
                Assert.True(Tip(form, "toolTip4").Height > 100, "table height " + Tip(form, "toolTip4").Height);
                Key(form, Keys.Escape);

                Page(form, "tabPage_Settings");
                // The first click shows the jumper table in toolTip2; the box is clicked again to
                // uncheck it before the application file option is tried.
                Click(form, "JumperSettingsCheckBox");
                Assert.Contains("Jumper #1:\tSender Position\t    -    Analog Sender Input", Tip(form, "toolTip2").Text);
                Assert.Contains("Jumper #7:\tSender Position\t    -    Input not used", Tip(form, "toolTip2").Text);
                Click(form, "JumperSettingsCheckBox");
                Click(form, "appFileSpecCheckBox");
                Assert.True(Tip(form, "toolTip2").Visible);
                // The tip shows frmMain's default S19 path.
                Assert.Equal(frmMain.myDefaultS19File, Tip(form, "toolTip2").Text);
                Assert.EndsWith("XM500_default_E.s19", frmMain.myDefaultS19File);
            });
        }

        [Fact]
        public void CtrlAltMOverHelpAsksAndEngineeringModeShowsItsControlsAfterRestart()
        {
            // Controls shown only in engineering mode.
            string[] engOnly = { "enableCfgcheckBox", "ignoreUserCheckBox", "appFileSpecCheckBox", "pgnTxRateGroupBox" };
            InMode(false, form =>
            {
                foreach (string name in engOnly)
                    Assert.False(C<Control>(form, name).Visible, name);
                Assert.False(C<ToolStripItem>(form, "openAppToolStripMenuItem").Available);

                Keys keys = Keys.Control | Keys.Alt | Keys.M;
                // With the pointer not over the help menu, the key combination raises no dialog.
                Assert.Empty(Ui.WithDialogs(() => Key(form, keys)));               // pointer elsewhere
                // Entering the help item puts the pointer over it, and after that the same keys
                // ask for confirmation.
                Ui.Call(C<ToolStripItem>(form, "helpToolStripMenuItem1"), "OnMouseEnter", EventArgs.Empty);
                var seen = Ui.WithDialogs(() => Key(form, keys), Ui.Answer(DialogResult.No));
                Assert.Equal(new[] { "Mode Change - Restart will be required : Are you sure you want to change to Engineering Mode?" }, seen);
                // No leaves the mode unchanged.
                Assert.False(frmMain.b_eng_mode);
                Ui.WithDialogs(() => Key(form, keys), Ui.Answer(DialogResult.Yes));
                // Reload reads the saved settings again, so true here shows that Yes saved the
                // mode and did not only set it in memory.
                Settings.Default.Reload();                                         // as read after a restart
                Assert.True(Settings.Default.b_eng_mode);

                // A second form reads the new mode as a restart would; InMode's finally puts the
                // setting back afterwards.
                frmMain restarted = Ui.NewMain();
                try
                {
                    foreach (string name in engOnly)
                        Assert.True(C<Control>(restarted, name).Visible, name);
                    Assert.True(C<ToolStripItem>(restarted, "openAppToolStripMenuItem").Available);
                }
                finally
                {
                    restarted.Dispose();
                }
            });
        }
    }
}
