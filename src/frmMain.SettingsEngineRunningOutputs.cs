/*
 * Loads the settings tab, both digital output tabs and the engine running output controls from the
 * config and from saved user settings, and writes user changes back. SetFormMiscControls and
 * SetFormDigOutControls call SetFormControls first and then adjust the enable states. The checkbox
 * handlers save to Settings.Default or to myCfg. The engine running value is a 32-bit word held as
 * decimal text in engRunningDataTextBox. handle_eng_run_tbox_init spreads its bits onto checkboxes
 * and combo boxes, and each of those controls' handlers sets or clears one bit through
 * updateEngRunBits, which rewrites the text and the config node.
 */
using CCL.CAN;
using EventManager;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using XM500_Configurator.Properties;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {
        private static bool b_thermocouple_selected = false;
        public static bool b_diag_window_hide = false;
        /// <summary>
        /// These copy saved user settings. SetFormMiscControls loads them from Settings.Default,
        /// and the matching checkbox handlers update and save them.
        /// </summary>
        public static bool b_eng_mode = false;
        public static bool b_show_src_addr_tip = false;
        public static bool b_show_more_anlg = false;
        public static bool b_turbo_mode = false;

        public delegate void set_text_callback(string sz_text);

        /// <summary>
        /// Fills the settings tab from the config, then applies saved user preferences. It returns
        /// whatever SetFormControls returned for the settings tab. The preference and visibility
        /// steps run only when that value is 0, while the alarm delay group is filled either way.
        /// </summary>
        private int SetFormMiscControls()
        {
            this.saGroupBox.Enabled = false;
            this.pgnTxRateGroupBox.Enabled = true;
            this.prop_gaugeRateComboBox.BackColor = Color.White;
            this.digOutCtrlCheckBox.Enabled = true;
            this.digOutCtrlCheckBox.BackColor = Color.Transparent;

            int ret_val = SetFormControls(this.tabPage_Settings);
            if (ret_val == 0)
            {
                b_turbo_mode = Settings.Default.b_turbo;
                this.TurboSerialCheckBox.Checked = b_turbo_mode;
                this.ignoreUserCheckBox.Checked = Settings.Default.b_ignore_user_box;

                // base config enabled
                this.enableCfgcheckBox.Checked = Settings.Default.b_cfg_enabled;
                // The base config boxes can be edited only while the checkbox is on, and AliceBlue
                // marks them as not editable. enableCfgcheckBox_CheckStateChanged applies the same
                // rule, so keep both in step.
                this.BaseCfgNumTextBox.Enabled = this.enableCfgcheckBox.Checked;
                this.BaseCfgVerTextBox.Enabled = this.enableCfgcheckBox.Checked;
                if (this.enableCfgcheckBox.Checked)
                {
                    this.BaseCfgNumTextBox.BackColor = Color.White;
                    this.BaseCfgVerTextBox.BackColor = Color.White;
                }
                else
                {
                    this.BaseCfgNumTextBox.BackColor = Color.AliceBlue;
                    this.BaseCfgVerTextBox.BackColor = Color.AliceBlue;
                }

                b_show_more_anlg = Settings.Default.b_show_more_anlg;
                this.ShowMoreAnlgCheckBox.Checked = b_show_more_anlg;

                // Maps the stored rate text to a combo index: 50, 100, 200, 500 and 1000 give 0 to
                // 4. Anything else, including the -1 that get_tx_rate returns for text it can't
                // parse, selects index 1. Setting SelectedIndex can raise
                // prop_gaugeRateComboBox_SelectedIndexChanged, which writes the matching text back
                // to the config, so a stored 250 may be saved again as 100.
                int rate = get_tx_rate(this.pgn65350_RateTextBox.Text);
                if (rate == 50)
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 0;
                }
                else if (rate == 100)
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 1;
                }
                else if (rate == 200)
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 2;
                }
                else if (rate == 500)
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 3;
                }
                else if (rate == 1000)
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 4;
                }
                else
                {
                    this.prop_gaugeRateComboBox.SelectedIndex = 1;
                }

                // digital output control
                string ext_out_val = this.extOutCtrlCheckBox.Text;
                // The config holds 3 when the outputs are taken over by PGN 65352 and 0 otherwise,
                // as digOutCtrlCheckBox_CheckedChanged writes it.
                if (ext_out_val == "3")
                {
                    this.digOutCtrlCheckBox.Checked = true;
                }
                else
                {
                    this.digOutCtrlCheckBox.Checked = false;
                }
                // This is called directly because assigning Checked raises CheckedChanged only
                // when the value actually changes. The call keeps the output groups' enabled state
                // right in both cases.
                handleDigOutCtrlCheckBox(this.digOutCtrlCheckBox.Checked);

                // tooltips
                b_show_src_addr_tip = Settings.Default.b_show_src_addr_tip;

                // engineering mode
                b_eng_mode = Settings.Default.b_eng_mode;
                // Outside engineering mode the engineering-only menu items, checkboxes, offset
                // fields and rate group are hidden. The report and engineering mode groups are
                // then shrunk, and the three remaining checkboxes are moved up to close the gap.
                if (!b_eng_mode)
                {
                    openAppToolStripMenuItem.Visible = false;
                    setAppToDefaultToolStripMenuItem.Visible = false;

                    this.enableCfgcheckBox.Visible = false;
                    this.appFileSpecCheckBox.Visible = false;
                    this.ignoreUserCheckBox.Visible = false;
                    this.anIn1OffsetTextBox.Visible = false;
                    this.anIn2OffsetTextBox.Visible = false;
                    this.anIn3OffsetTextBox.Visible = false;
                    this.anIn4OffsetTextBox.Visible = false;
                    this.anIn5OffsetTextBox.Visible = false;
                    this.anIn6OffsetTextBox.Visible = false;
                    this.anIn7OffsetTextBox.Visible = false;
                    this.OffsetLabel_1.Visible = false;
                    this.OffsetLabel_2.Visible = false;
                    this.OffsetLabel_3.Visible = false;
                    this.OffsetLabel_4.Visible = false;
                    this.OffsetLabel_5.Visible = false;
                    this.OffsetLabel_6.Visible = false;
                    this.OffsetLabel_7.Visible = false;
                    this.pgnTxRateGroupBox.Visible = false;
                    this.reportGroupBox.Size = new System.Drawing.Size(255, 68);
                    this.EngModeGroupBox.Size = new System.Drawing.Size(262, 111);
                    this.ShowMoreAnlgCheckBox.Location = new System.Drawing.Point(11, 26);
                    this.TurboSerialCheckBox.Location = new System.Drawing.Point(11, 49);
                    this.badSenderCheckBox.Location = new System.Drawing.Point(11, 69);
                }
            }

            // This runs whatever SetFormControls returned for the settings tab.
            SetFormControls(this.engRunAlarmDelayGoupBox);

            return ret_val;
        }

        /// <summary>
        /// Parses a rate string as a decimal int. Any exception leaves the initial -1, so "abc" or
        /// "99999999999" give -1, while "200" gives 200. A null string gives 0, as Convert.ToInt32
        /// returns for null.
        /// </summary>
        public int get_tx_rate(string sRate)
        {
            int return_val = -1;
            try
            {
                return_val = System.Convert.ToInt32(sRate);
            }
            catch (Exception e)
            {
                if (e is System.FormatException)
                {
                    return_val = -1;
                }
                else if (e is System.OverflowException)
                {
                    return_val = -1;
                }
            }

            return return_val;
        }

        /// <summary>
        /// Saves the new choice, then refreshes the analog input pages by passing each index 0
        /// through 7 to anInHandleEngMode.
        /// </summary>
        private void ShowMoreAnlgCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            b_show_more_anlg = this.ShowMoreAnlgCheckBox.Checked;
            Settings.Default.b_show_more_anlg = b_show_more_anlg;
            Settings.Default.Save();
            for (int i = 0; i < 8; i++)
            {
                anInHandleEngMode(i);
            }
        }

        /// <summary>
        /// While the box is checked, toolTip2 lists the jumper setting each of the seven analog
        /// inputs needs. Each line is built from that input's digital-input checkbox and its active
        /// and hardware combo boxes, and unchecking hides the tip. JumperSettingsCheckBox_Leave
        /// unchecks the box, which comes back here to hide the tip.
        /// </summary>
        private void JumperSettingsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            string strMsg = "";
            if (this.JumperSettingsCheckBox.Checked)
            {
                strMsg += "             ----------------------------------------------------------------------            \n";

                jumper_form_msg(ref strMsg, 1, this.anIn1DigInCheckBox.Checked, this.anIn1ActiveComboBox.Text, this.anIn1HwComboBox.Text);
                jumper_form_msg(ref strMsg, 2, this.anIn2DigInCheckBox.Checked, this.anIn2ActiveComboBox.Text, this.anIn2HwComboBox.Text);
                jumper_form_msg(ref strMsg, 3, this.anIn3DigInCheckBox.Checked, this.anIn3ActiveComboBox.Text, this.anIn3HwComboBox.Text);
                jumper_form_msg(ref strMsg, 4, this.anIn4DigInCheckBox.Checked, this.anIn4ActiveComboBox.Text, this.anIn4HwComboBox.Text);
                jumper_form_msg(ref strMsg, 5, this.anIn5DigInCheckBox.Checked, this.anIn5ActiveComboBox.Text, this.anIn5HwComboBox.Text);
                jumper_form_msg(ref strMsg, 6, this.anIn6DigInCheckBox.Checked, this.anIn6ActiveComboBox.Text, this.anIn6HwComboBox.Text);
                jumper_form_msg(ref strMsg, 7, this.anIn7DigInCheckBox.Checked, this.anIn7ActiveComboBox.Text, this.anIn7HwComboBox.Text);

                this.JumperSettingsCheckBox.Checked = true;

                // The tabs in the title line up with the three columns that each jumper_form_msg
                // line produces.
                toolTip2.ToolTipTitle = "\tPosition              Set to                     Input Type";
                toolTip2.Show(strMsg, JumperSettingsCheckBox, 0, 80);
            }
            else
            {
                toolTip2.Hide(JumperSettingsCheckBox);
            }

            strMsg = null;
            this.tip_sound();
        }

        /// <summary>
        /// Appends one line for input pos to jmsg. An unused input, or a used one marked as a
        /// digital input, gets the sender position. Otherwise the hardware text picks the line.
        /// THERMOCOUPLE adds a line only for inputs 6 and 7, and any hardware text not listed adds
        /// nothing.
        /// </summary>
        private void jumper_form_msg(ref string jmsg, int pos, bool checkBoxState, string actBoxText, string hwBoxText)
        {
            if (actBoxText == "USED")
            {
                if (checkBoxState) jmsg += "\tJumper #" + pos + ":\tSender Position\t    -    Digital Input\t\n";
                else switch (hwBoxText)
                    {
                        case "SENDER":
                            jmsg += "\tJumper #" + pos + ":\tSender Position\t    -    Analog Sender Input\t\n";
                            break;
                        case "4-20 ma":
                            jmsg += "\tJumper #" + pos + ":\t4-20 Position  \t    -    Analog 4-20ma Input\t\n";
                            break;
                        case "0-5 V":
                            jmsg += "\tJumper #" + pos + ":\tRemoved        \t    -    Analog 0-5V Input\t\n";
                            break;
                        case "THERMOCOUPLE":
                            if (pos == 6 || pos == 7) jmsg += "\tJumper #" + pos + ":\tTC Position    \t    -    Thermocouple Input\t\n";
                            break;
                    }
            }
            else
            {
                jmsg += "\tJumper #" + pos + ":\tSender Position\t    -    Input not used\t\n";
            }
        }

        /// <summary>
        /// While the box is checked, the default application file path in myDefaultS19File is shown
        /// as a tip. appFileSpecCheckBox_Leave unchecks the box, which comes back here and hides
        /// the tip.
        /// </summary>
        private void appFileSpecCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.appFileSpecCheckBox.Checked)
            {
                toolTip2.ToolTipTitle = "Application Filespec";
                toolTip2.Show(myDefaultS19File, appFileSpecCheckBox, 0, 50);
                tip_sound();
            }
            else
            {
                toolTip2.Hide(appFileSpecCheckBox);
            }
            tip_sound();
        }

        /// <summary>
        /// Leaving the control closes the tip and clears the box, so the next click builds the
        /// message again from the current inputs.
        /// </summary>
        private void JumperSettingsCheckBox_Leave(object sender, EventArgs e)
        {
            toolTip2.Hide(JumperSettingsCheckBox);
            this.JumperSettingsCheckBox.Checked = false;
        }

        private void appFileSpecCheckBox_Leave(object sender, EventArgs e)
        {
            toolTip2.Hide(appFileSpecCheckBox);
            this.appFileSpecCheckBox.Checked = false;
        }

        /// <summary>
        /// Applies the same enable and colour rule that SetFormMiscControls uses at load, then
        /// saves the choice so it holds at the next start.
        /// </summary>
        private void enableCfgcheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            this.BaseCfgNumTextBox.Enabled = enableCfgcheckBox.Checked;
            this.BaseCfgVerTextBox.Enabled = enableCfgcheckBox.Checked;
            if (enableCfgcheckBox.Checked)
            {
                this.BaseCfgNumTextBox.BackColor = Color.White;
                this.BaseCfgVerTextBox.BackColor = Color.White;
            }
            else
            {
                this.BaseCfgNumTextBox.BackColor = Color.AliceBlue;
                this.BaseCfgVerTextBox.BackColor = Color.AliceBlue;
            }

            Settings.Default.b_cfg_enabled = this.enableCfgcheckBox.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Saves the turbo choice and keeps b_turbo_mode in step with it.
        /// </summary>
        private void TurboSerialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            b_turbo_mode = this.TurboSerialCheckBox.Checked;
            Settings.Default.b_turbo = b_turbo_mode;
            Settings.Default.Save();
        }

        /// <summary>
        /// Stores the resistive sender fault detection choice in the config array entry M5 as the
        /// text YES or NO.
        /// </summary>
        private void badSenderCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            string sVal = this.badSenderCheckBox.Checked ? "YES" : "NO";
            myCfg.put_array_selected("M5", sVal);
        }

        private void ignoreUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.b_ignore_user_box = this.ignoreUserCheckBox.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// With the static address off, 255 is written to the source address node in place of the
        /// box text and saButton is disabled. Turning the static address on writes the trimmed box
        /// text instead.
        /// </summary>
        private void staticAddrCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.sourceAddrTextBox.Enabled = this.staticAddrCheckBox.Checked;
            if (!this.sourceAddrTextBox.Enabled)
            {
                this.saButton.Enabled = false;
                this.myCfg.put("255", this.myCfg.node(this.sourceAddrTextBox), 1, 6, 0);
            }
            else
            {
                this.saButton.Enabled = true;
                this.myCfg.put(sourceAddrTextBox.Text.Trim(), this.myCfg.node(this.sourceAddrTextBox), 1, 6, 0);
            }
        }

        /// <summary>
        /// Sets up the source address group from the loaded config. If rec_not_found is set, the
        /// group is disabled and the box shows 0. A stored 255 clears the checkbox and disables the
        /// box, which then shows 0. Any other value turns both the checkbox and the box on.
        /// </summary>
        private void handle_addr_check_box_init()
        {
            this.sourceAddrTextBox.iMax = 254;
            if (this.sourceAddrTextBox.rec_not_found)
            {
                this.saGroupBox.Enabled = false;
                this.sourceAddrTextBox.Text = "0";
            }
            else
            {
                this.saGroupBox.Enabled = true;
                if (this.sourceAddrTextBox.Text == "255")
                {
                    this.saButton.Enabled = false;
                    // Assigning Checked can raise staticAddrCheckBox_CheckedChanged, which writes
                    // 255 to the config while the box is unchecked. The text becomes 0 only after
                    // that, so 0 is shown but 255 stays stored.
                    this.staticAddrCheckBox.Checked = false;
                    this.sourceAddrTextBox.Enabled = false;
                    this.sourceAddrTextBox.Text = "0";
                }
                else
                {
                    this.saButton.Enabled = true;
                    this.staticAddrCheckBox.Checked = true;
                    this.sourceAddrTextBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Updates the enabled state of the output groups first. It then stores 3 (override on) or
        /// 0 in the config node of extOutCtrlCheckBox.
        /// </summary>
        private void digOutCtrlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            handleDigOutCtrlCheckBox(this.digOutCtrlCheckBox.Checked);
            if (this.digOutCtrlCheckBox.Checked) this.extOutCtrlCheckBox.Text = "3";
            else this.extOutCtrlCheckBox.Text = "0";
            myCfg.put(this.extOutCtrlCheckBox.Text, this.myCfg.node(this.extOutCtrlCheckBox), 1, 6, 0);
        }

        /// <summary>
        /// While the override is on, the shutdown and warning groups and their note labels are
        /// disabled, and the override labels are shown.
        /// </summary>
        private void handleDigOutCtrlCheckBox(bool is_checked)
        {
            if (is_checked)
            {
                this.shutdownGroupBox.Enabled = false;
                this.warningGroupBox.Enabled = false;
                this.DigOut1Label.Enabled = false;
                this.DigOut2Label.Enabled = false;
                this.shutdownOverrideLabel.Visible = true;
                this.warningOverrideLabel.Visible = true;
            }
            else
            {
                this.shutdownGroupBox.Enabled = true;
                this.warningGroupBox.Enabled = true;
                this.DigOut1Label.Enabled = true;
                this.DigOut2Label.Enabled = true;
                this.shutdownOverrideLabel.Visible = false;
                this.warningOverrideLabel.Visible = false;
            }
        }

        /// <summary>
        /// Index 0 of the active combo turns the engine running feature off, and any other index
        /// turns it on.
        /// </summary>
        private void EngRpmActiveComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            bool eng_run_enabled = EngRpmActiveComboBox.SelectedIndex == 0 ? false : true;
            EngRpmActiveComboBoxSetState(eng_run_enabled);
        }

        /// <summary>
        /// Shows or hides the RPM source combo, the RPM combo, the per-input checkboxes and the
        /// alarm delay group together. Turning the feature off also unchecks the override box. The
        /// state is then recorded in bit 32 (0x80000000).
        /// </summary>
        private void EngRpmActiveComboBoxSetState(bool is_enabled)
        {
            if (is_enabled)
            {
                EngRpmSrcComboBox.Enabled = true;
                EngRpmComboBox.Enabled = true;
                setEngRpmCheckBoxState(true);
                engRunAlarmDelayGoupBox.Enabled = true;
            }
            else
            {
                EngRpmSrcComboBox.Enabled = false;
                EngRpmComboBox.Enabled = false;
                setEngRpmCheckBoxState(false);
                engRunAlarmDelayGoupBox.Enabled = false;

                engRunOverrideCheckBox.Checked = false;
            }

            updateEngRunBits(32, is_enabled);
        }

        /// <summary>
        /// Sets or clears one bit of the engine running word. Here bit is 1-based, so bit 1 is
        /// 0x00000001 and bit 32 is 0x80000000. handle_eng_run_tbox_init counts from 0, so bit 30
        /// here is its case 29. The text must hold a decimal UInt32 or Convert throws. Nothing
        /// changes and nothing is written while init_form_flag is set.
        /// </summary>
        public void updateEngRunBits(UInt16 bit, bool on_off)
        {
            if (!init_form_flag)
            {
                UInt32 engRunningVal = System.Convert.ToUInt32(this.engRunningDataTextBox.Text, 10);
                if (on_off)
                {
                    // Example: text "0" with bit 31 turned on gives 0x40000000, which is stored
                    // back as "1073741824".
                    engRunningVal |= (UInt32)(1 << (bit - 1));
                }
                else
                {
                    engRunningVal &= ~(UInt32)(1 << (bit - 1));
                }

                this.engRunningDataTextBox.Text = engRunningVal.ToString();
                // Each call writes the whole word to the config node, so a handler that changes
                // several bits writes it several times.
                this.myCfg.put(this.engRunningDataTextBox, this.myCfg.node(this.engRunningDataTextBox), 1, 6);
            }
        }

        /// <summary>
        /// Sends a checkbox change to its bit. The override box uses bit 30 and also switches the
        /// DO2 tab, group and note between the warning and engine running wording. Any other box
        /// uses its own bit value.
        /// </summary>
        public void checkBoxCheckChanged(mCheckBox cbox)
        {
            if (cbox.Name == "engRunOverrideCheckBox")
            {
                if (cbox.b_active)
                {
                    digOut2TabPage.Text = " Eng Running Output";
                    warningGroupBox.Text = "Eng Run Output Parameters - DO2";
                    DigOut2Label.Text = "Note:  Use this page to configure the engine running output parameters.";
                }
                else
                {
                    digOut2TabPage.Text = " Warning Output ";
                    warningGroupBox.Text = "Warning Output Parameters - DO2";
                    DigOut2Label.Text = "Note:  Use this page to configure the output parameters for warning" + "\n          alarm conditions detected on the XM500 (Amber Alarms).";
                }
                updateEngRunBits(30, cbox.b_active);
            }
            else
            {
                updateEngRunBits(cbox.bit, cbox.b_active);
            }
        }

        /// <summary>
        /// Index 0 clears bit 31 (0x40000000), and any other index sets it.
        /// </summary>
        private void EngRpmSrcComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bVal = this.EngRpmSrcComboBox.SelectedIndex == 0 ? false : true;
            updateEngRunBits(31, bVal);
        }

        /// <summary>
        /// Spreads the combo index over bits 26 to 29 (mask 0x1E000000), lowest bit first. Index 5
        /// (binary 0101) sets bits 26 and 28 and clears 27 and 29, giving 0x0A000000 in that field.
        /// handle_eng_run_tbox_init reads it back as 0x0A000000 &gt;&gt; 25 = 5.
        /// </summary>
        private void EngRpmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int val = this.EngRpmComboBox.SelectedIndex;
            updateEngRunBits(26, (val & 0x1) > 0 ? true : false);
            updateEngRunBits(27, (val & 0x2) > 0 ? true : false);
            updateEngRunBits(28, (val & 0x4) > 0 ? true : false);
            updateEngRunBits(29, (val & 0x8) > 0 ? true : false);
        }

        /// <summary>
        /// Spreads a stored engine running word onto the controls. Counting bits from 0: bits 0 to
        /// 24 drive RPM_CheckBox1 to 25, bits 25 to 28 give the RPM combo index, bit 29 drives the
        /// override box, bit 30 the RPM source and bit 31 the active combo. Empty text counts as 0.
        /// Example: 0x80000003 marks the feature USED, checks boxes 1 and 2 and selects RPM index
        /// 0.
        /// </summary>
        private void handle_eng_run_tbox_init(mTextBox tbox)
        {
            if (tbox.Text == "")
            {
                tbox.Text = "0";
            }

            // This throws if the text isn't a decimal number in UInt32 range.
            UInt32 engRunningVal = System.Convert.ToUInt32(tbox.Text, 10);
            // Because the loop counts down, the active state in bit 31 and its SetState call are
            // applied before the source, override and per-input boxes.
            for (short i = 31; i >= 0; i--)
            {
                var b_on = (engRunningVal & (1 << i)) != 0 ? true : false;

                switch (i)
                {
                    case 0:
                        RPM_CheckBox1.Checked = b_on;
                        break;
                    case 1:
                        RPM_CheckBox2.Checked = b_on;
                        break;
                    case 2:
                        RPM_CheckBox3.Checked = b_on;
                        break;
                    case 3:
                        RPM_CheckBox4.Checked = b_on;
                        break;
                    case 4:
                        RPM_CheckBox5.Checked = b_on;
                        break;
                    case 5:
                        RPM_CheckBox6.Checked = b_on;
                        break;
                    case 6:
                        RPM_CheckBox7.Checked = b_on;
                        break;
                    case 7:
                        RPM_CheckBox8.Checked = b_on;
                        break;
                    case 8:
                        RPM_CheckBox9.Checked = b_on;
                        break;
                    case 9:
                        RPM_CheckBox10.Checked = b_on;
                        break;
                    case 10:
                        RPM_CheckBox11.Checked = b_on;
                        break;
                    case 11:
                        RPM_CheckBox12.Checked = b_on;
                        break;
                    case 12:
                        RPM_CheckBox13.Checked = b_on;
                        break;
                    case 13:
                        RPM_CheckBox14.Checked = b_on;
                        break;
                    case 14:
                        RPM_CheckBox15.Checked = b_on;
                        break;
                    case 15:
                        RPM_CheckBox16.Checked = b_on;
                        break;
                    case 16:
                        RPM_CheckBox17.Checked = b_on;
                        break;
                    case 17:
                        RPM_CheckBox18.Checked = b_on;
                        break;
                    case 18:
                        RPM_CheckBox19.Checked = b_on;
                        break;
                    case 19:
                        RPM_CheckBox20.Checked = b_on;
                        break;
                    case 20:
                        RPM_CheckBox21.Checked = b_on;
                        break;
                    case 21:
                        RPM_CheckBox22.Checked = b_on;
                        break;
                    case 22:
                        RPM_CheckBox23.Checked = b_on;
                        break;
                    case 23:
                        RPM_CheckBox24.Checked = b_on;
                        break;
                    case 24:
                        RPM_CheckBox25.Checked = b_on;
                        break;
                    case 29:
                        engRunOverrideCheckBox.Checked = b_on;
                        break;
                    case 30:
                        EngRpmSrcComboBox.SelectedIndex = b_on ? 1 : 0;
                        break;
                    case 31:
                        // Assigning SelectedItem can raise
                        // EngRpmActiveComboBox_SelectedIndexChanged, which also calls
                        // EngRpmActiveComboBoxSetState. The direct call covers the case where the
                        // item was already selected and no event fires.
                        EngRpmActiveComboBox.SelectedItem = b_on ? "USED" : "UNUSED";
                        EngRpmActiveComboBoxSetState(b_on);
                        break;
                }
            }

            // Bits 25 to 28, counted from 0, hold the RPM combo index 0 to 15.
            EngRpmComboBox.SelectedIndex = ((int)engRunningVal & 0x1e000000) >> 25;
        }

        /// <summary>
        /// Shows the word in hex so it can be checked, for example 2147483651 as 0x80000003. Empty
        /// text leaves the label unchanged.
        /// </summary>
        private void engRunningDataTextBox_TextChanged(object sender, EventArgs e)
        {
            if (engRunningDataTextBox.Text != "")
            {
                // The text is read as plain decimal here, as the load and update paths read it.
                EngRunDbgLabel.Text = "0x" + System.Convert.ToUInt32(engRunningDataTextBox.Text).ToString("X8");
            }
        }

        /// <summary>
        /// Each RPM checkbox is shown or hidden with the feature, but it is enabled only when its
        /// input's FMI box is enabled. Boxes 1 to 14 pair with faults 1 and 2 of analog inputs 1 to
        /// 7, boxes 15 to 18 with digital inputs 1 to 4, and boxes 19 to 25 with anAsDig inputs 1
        /// to 7.
        /// </summary>
        private void setEngRpmCheckBoxState(bool on_off)
        {
            RPM_CheckBox1.Visible = on_off;
            RPM_CheckBox1.Enabled = anIn1Fault1FmiTextBox.Enabled;
            RPM_CheckBox2.Visible = on_off;
            RPM_CheckBox2.Enabled = anIn1Fault2FmiTextBox.Enabled;

            RPM_CheckBox3.Visible = on_off;
            RPM_CheckBox3.Enabled = anIn2Fault1FmiTextBox.Enabled;
            RPM_CheckBox4.Visible = on_off;
            RPM_CheckBox4.Enabled = anIn2Fault2FmiTextBox.Enabled;

            RPM_CheckBox5.Visible = on_off;
            RPM_CheckBox5.Enabled = anIn3Fault1FmiTextBox.Enabled;
            RPM_CheckBox6.Visible = on_off;
            RPM_CheckBox6.Enabled = anIn3Fault2FmiTextBox.Enabled;

            RPM_CheckBox7.Visible = on_off;
            RPM_CheckBox7.Enabled = anIn4Fault1FmiTextBox.Enabled;
            RPM_CheckBox8.Visible = on_off;
            RPM_CheckBox8.Enabled = anIn4Fault2FmiTextBox.Enabled;

            RPM_CheckBox9.Visible = on_off;
            RPM_CheckBox9.Enabled = anIn5Fault1FmiTextBox.Enabled;
            RPM_CheckBox10.Visible = on_off;
            RPM_CheckBox10.Enabled = anIn5Fault2FmiTextBox.Enabled;

            RPM_CheckBox11.Visible = on_off;
            RPM_CheckBox11.Enabled = anIn6Fault1FmiTextBox.Enabled;
            RPM_CheckBox12.Visible = on_off;
            RPM_CheckBox12.Enabled = anIn6Fault2FmiTextBox.Enabled;

            RPM_CheckBox13.Visible = on_off;
            RPM_CheckBox13.Enabled = anIn7Fault1FmiTextBox.Enabled;
            RPM_CheckBox14.Visible = on_off;
            RPM_CheckBox14.Enabled = anIn7Fault2FmiTextBox.Enabled;

            RPM_CheckBox19.Visible = on_off;
            RPM_CheckBox19.Enabled = anAsDig1FmiTextBox.Enabled;
            RPM_CheckBox20.Visible = on_off;
            RPM_CheckBox20.Enabled = anAsDig2FmiTextBox.Enabled;
            RPM_CheckBox21.Visible = on_off;
            RPM_CheckBox21.Enabled = anAsDig3FmiTextBox.Enabled;
            RPM_CheckBox22.Visible = on_off;
            RPM_CheckBox22.Enabled = anAsDig4FmiTextBox.Enabled;
            RPM_CheckBox23.Visible = on_off;
            RPM_CheckBox23.Enabled = anAsDig5FmiTextBox.Enabled;
            RPM_CheckBox24.Visible = on_off;
            RPM_CheckBox24.Enabled = anAsDig6FmiTextBox.Enabled;
            RPM_CheckBox25.Visible = on_off;
            RPM_CheckBox25.Enabled = anAsDig7FmiTextBox.Enabled;

            RPM_CheckBox15.Visible = on_off;
            RPM_CheckBox15.Enabled = digIn1FmiTextBox.Enabled;
            RPM_CheckBox16.Visible = on_off;
            RPM_CheckBox16.Enabled = digIn2FmiTextBox.Enabled;
            RPM_CheckBox17.Visible = on_off;
            RPM_CheckBox17.Enabled = digIn3FmiTextBox.Enabled;
            RPM_CheckBox18.Visible = on_off;
            RPM_CheckBox18.Enabled = digIn4FmiTextBox.Enabled;

            // The override box is enabled only when digOut2NormComboBox is. checkBoxCheckChanged
            // then brings the DO2 labels and bit 30 in line with the box's state.
            engRunOverrideCheckBox.Visible = on_off;
            engRunOverrideCheckBox.Enabled = digOut2NormComboBox.Enabled;
            checkBoxCheckChanged(engRunOverrideCheckBox);
        }

        /// <summary>
        /// Shows a fixed help text on toolTip3 for six settings checkboxes. This happens only when
        /// toolTip3 has no tooltip assigned to that box, and any other name shows nothing.
        /// </summary>
        private void processCheckBoxToolTipShow(CheckBox cbox)
        {
            string strMsg = "";
            if (string.IsNullOrEmpty(toolTip3.GetToolTip(cbox)))
            {
                switch (cbox.Name)
                {
                    case "badSenderCheckBox":
                        strMsg += "Enabling this checkbox will turn on the resistive sender  \n";
                        strMsg += "fault detection for open or shorted sender conditions. A  \n";
                        strMsg += "DM1 message with FMI 7 will be broadcast if a resistive   \n";
                        strMsg += "sender fault is present.";
                        toolTip3.Show(strMsg, badSenderCheckBox, 0, 17);
                        break;
                    case "TurboSerialCheckBox":
                        strMsg += "Enabling this checkbox will auto-increase the baud rate for   \n";
                        strMsg += "the configuration and application downloads. In noisy environments\n";
                        strMsg += "the turbo option might need to be unchecked.";
                        toolTip3.Show(strMsg, TurboSerialCheckBox, 0, 17);
                        break;
                    case "ShowMoreAnlgCheckBox":
                        strMsg += "Enabling this checkbox will show all additional parameters on\n";
                        strMsg += "the analog pages. Click the 'Help' menu for additional information\n";
                        strMsg += "on the default settings, ranges and scaling values.";
                        toolTip3.Show(strMsg, ShowMoreAnlgCheckBox, 0, 17);
                        break;
                    case "enableCfgcheckBox":
                        strMsg += "Enabling this checkbox allow the Base Config TextBoxes\n";
                        strMsg += "to be edited. This is only done for factory set configurations.";
                        toolTip3.Show(strMsg, enableCfgcheckBox, 0, 17);
                        break;
                    case "ignoreUserCheckBox":
                        strMsg += "Enabling this checkbox supresses the User, Job and Source \n";
                        strMsg += "Address Textbox warnings. These generally occur when dealing \n";
                        strMsg += "with an older application that doesn't support the new features.";
                        toolTip3.Show(strMsg, ignoreUserCheckBox, 0, 17);
                        break;
                    case "digOutCtrlCheckBox":
                        strMsg += "Enabling this checkbox will override the standard digital output controls \n";
                        strMsg += "and allow received proprietary PGN 65352 to control the outputs.  Please \n";
                        strMsg += "refer to the help documentation for info on how PGN 65352 is used.";
                        toolTip3.Show(strMsg, digOutCtrlCheckBox, 0, 17);
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the tip on the box stored in checkBoxLastHover, clears that field and plays the
        /// tip sound.
        /// </summary>
        private void processCheckBoxToolTipHide(CheckBox cbox)
        {
            toolTip3.Hide(checkBoxLastHover);
            checkBoxLastHover = null;
            tip_sound();
        }

        /// <summary>
        /// The hover handlers only record the box under the mouse in checkBoxLastHover. The leave
        /// handlers hide that box's tip and clear the record.
        /// </summary>
        private void badSenderCheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.badSenderCheckBox;
        }

        private void badSenderCheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.badSenderCheckBox);
            checkBoxLastHover = null;
        }

        private void TurboSerialCheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.TurboSerialCheckBox;
        }

        private void TurboSerialCheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.TurboSerialCheckBox);
            checkBoxLastHover = null;
        }

        private void ShowMoreAnlgCheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.ShowMoreAnlgCheckBox;
        }

        private void ShowMoreAnlgCheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.ShowMoreAnlgCheckBox);
            checkBoxLastHover = null;
        }

        private void enableCfgcheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.enableCfgcheckBox;
        }

        private void enableCfgcheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.enableCfgcheckBox);
            checkBoxLastHover = null;
        }

        private void ignoreUserCheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.ignoreUserCheckBox;
        }

        private void ignoreUserCheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.ignoreUserCheckBox);
            checkBoxLastHover = null;
        }

        private void digOutCtrlCheckBox_MouseHover(object sender, EventArgs e)
        {
            checkBoxLastHover = this.digOutCtrlCheckBox;
        }

        private void digOutCtrlCheckBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip3.Hide(this.digOutCtrlCheckBox);
            checkBoxLastHover = null;
        }

        /// <summary>
        /// Plays the tip sound each time toolTip3 pops up.
        /// </summary>
        private void toolTip3_Popup(object sender, PopupEventArgs e)
        {
            tip_sound();
        }

        /// <summary>
        /// Turns the selected index back into rate text: 0 to 4 give 50, 200, 500 and 1000 by the
        /// cases below, and any other index, including -1 with no selection, gives 100. The text is
        /// then stored in the config.
        /// </summary>
        private void prop_gaugeRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (prop_gaugeRateComboBox.SelectedIndex)
            {
                case 0:
                    this.pgn65350_RateTextBox.Text = "50";
                    break;
                case 2:
                    this.pgn65350_RateTextBox.Text = "200";
                    break;
                case 3:
                    this.pgn65350_RateTextBox.Text = "500";
                    break;
                case 4:
                    this.pgn65350_RateTextBox.Text = "1000";
                    break;
                default:
                    this.pgn65350_RateTextBox.Text = "100";
                    break;
            }
            this.myCfg.put(this.pgn65350_RateTextBox.Text, this.myCfg.node(this.pgn65350_RateTextBox), 1, 6, 0);
        }

        /// <summary>
        /// Fills both digital output tabs. It returns 1 as soon as either SetFormControls call is
        /// non-zero, leaving the later steps undone. Otherwise it sets both pages' enable states
        /// and returns 0.
        /// </summary>
        private int SetFormDigOutControls()
        {
            if (SetFormControls(this.digOut1TabPage) != 0) return 1;
            if (SetFormControls(this.digOut2TabPage) != 0) return 1;
            digOutHandlePageActive(1);
            digOutHandlePageActive(2);
            return 0;
        }

        /// <summary>
        /// An output's normal combo is enabled only when its active combo reads USED. For output 2
        /// the engine running override box follows the same state, and numbers other than 1 and 2
        /// do nothing.
        /// </summary>
        private void digOutHandlePageActive(int digOutNum)
        {
            ComboBox cbox;
            switch (digOutNum)
            {
                case 1:
                    cbox = this.digOut1ActiveComboBox;
                    if (cbox.Text == "USED") this.digOut1NormComboBox.Enabled = true;
                    else this.digOut1NormComboBox.Enabled = false;
                    break;
                case 2:
                    cbox = this.digOut2ActiveComboBox;
                    if (cbox.Text == "USED") this.digOut2NormComboBox.Enabled = true;
                    else this.digOut2NormComboBox.Enabled = false;
                    this.engRunOverrideCheckBox.Enabled = this.digOut2NormComboBox.Enabled;
                    break;
            }
        }
    }
}
