/*
 * Drives the analog input tab pages of the main form: it fills them from the configuration object
 * myCfg, switches inputs 1 to 7 between analog and digital-as-analog layouts, and enables, shows
 * or resizes fields according to the Active, hardware, fault type and display-mode settings.
 * SetFormAnInControls is the load path. It settles input 7's dependence on input 6, fills each tab
 * page, then applies the digital check box flags, the active state and the engineering layout in
 * that order. The check box handlers and handleCboxStateChange reuse the same helpers for user
 * edits. myCfg stores both the field values and the per-input check box flags, so a flag changed
 * by a handler is what the next load reads back. The fields b_show_more_anlg and b_eng_mode decide
 * which count and offset fields are visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XM500_Configurator
{
	#region Main Form
	public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when every tab page was filled and 1 as soon as SetFormControls reports
        /// nonzero for any page. Pages go in order 0 to 7, and a failure stops the method there, so
        /// later pages, the check box handling and the active/engineering pass are all skipped.
        /// </summary>
        private int SetFormAnInControls()
        {

            processAnlg7Thermocouple(false, true);

            //The 7th Analog Input is dependent on the 6th for switch mode.	
            //So set the form controls for that together.	
            //Must come before general setting of the AnIn controls.	
            SetFormAnlgOrDigState();

            // Runs before the per-page SetFormControls calls, so any values it forces into myCfg
            // for input 7 are already in place when the page 7 controls are set.
            CheckSetFormThermocouple();

            //See routines below	
            if (SetFormControls(Anlg0TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg1TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg2TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg3TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg4TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg5TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg6TabPage) != 0) { return 1; }
            if (SetFormControls(Anlg7TabPage) != 0) { return 1; }

            // Only inputs 1 to 7 have a digital-as-analog mode here; input 0 has no check box or
            // flag. Each call swaps the group box layout for that input to match the stored flag
            // and passes the matching Active combo box to myCfg.init.
            handleDigCheckBoxChange(1, myCfg.anIn1CheckBoxChecked);
            handleDigCheckBoxChange(2, myCfg.anIn2CheckBoxChecked);
            handleDigCheckBoxChange(3, myCfg.anIn3CheckBoxChecked);
            handleDigCheckBoxChange(4, myCfg.anIn4CheckBoxChecked);
            handleDigCheckBoxChange(5, myCfg.anIn5CheckBoxChecked);
            handleDigCheckBoxChange(6, myCfg.anIn6CheckBoxChecked);
            handleDigCheckBoxChange(7, myCfg.anIn7CheckBoxChecked);

            // Ensure that the Digital as Analog Checkboxes are enabled/disabled to properly
            // reflect how the configuration file specifies their usage.
            anIn1DigInCheckBox.Checked = myCfg.anIn1CheckBoxChecked;
            // In WinForms, assigning Checked raises CheckedChanged only when the value actually
            // changes. The handler then stores the same flag back into myCfg and repeats
            // handleDigCheckBoxChange for that input, so the outcome matches the calls just above.
            anIn2DigInCheckBox.Checked = myCfg.anIn2CheckBoxChecked;
            anIn3DigInCheckBox.Checked = myCfg.anIn3CheckBoxChecked;
            anIn4DigInCheckBox.Checked = myCfg.anIn4CheckBoxChecked;
            anIn5DigInCheckBox.Checked = myCfg.anIn5CheckBoxChecked;
            anIn6DigInCheckBox.Checked = myCfg.anIn6CheckBoxChecked;
            anIn7DigInCheckBox.Checked = myCfg.anIn7CheckBoxChecked;

            // anInHandlePageActive handles inputs 0 to 7, while anInHandleEngMode has no case for
            // 0, so input 0's count and offset fields are never shown or hidden by this pass.
            for (int anlgnum = 0; anlgnum < 8; anlgnum++)
            {
                anInHandlePageActive(anlgnum);
                anInHandleEngMode(anlgnum);

            }

            // Reached only when all eight pages reported 0.
            return 0;
        }

        private void analogTabControl_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {

        }

        /// <summary>
        /// Enables the fields of one fault group from the fault type combo's SelectedIndex. Index
        /// 0, and any index without its own case (including -1 when nothing is selected), disables
        /// everything. Indexes 2 and 4 enable everything except the delay box. Indexes 1 and 3
        /// enable every field. The controls are only switched on or off; their values are not
        /// touched.
        /// </summary>
        private void handleAnalogFaultGroup(ref mComboBox cboxType,
            ref mComboBox cboxCond,
            ref mTextBox tboxSpt,
            ref mTextBox tboxDelay,
            ref mTextBox tboxFMI,
            ref mButton btnFmiHelp,
            ref mCheckBox run_chk_box)
        {

            bool b_set_run_chk_box = true;
            // A case-sensitive substring test on the combo's Name. When the name contains either
            // text, the run check box keeps whatever Enabled state it already had in every case
            // below.
            if ((cboxType.Name.Contains("magFault")) || (cboxType.Name.Contains("anIn0Fault")))
                b_set_run_chk_box = false;

            switch (cboxType.SelectedIndex)
            {
                //0 == Unused                 
                case 0:							//	"NONE",     
                // Sharing this branch with case 0 means an unexpected index, such as 5 or -1,
                // falls back to the fully disabled layout.
                default:
                    //Second tab of named fields 
                    cboxCond.Enabled = false;
                    tboxSpt.Enabled = false;
                    tboxDelay.Enabled = false;
                    tboxFMI.Enabled = false;
                    btnFmiHelp.Enabled = false;
                    if (b_set_run_chk_box == true)
                    {
                        run_chk_box.Enabled = false;
                    }
                    break;
                //2 == Digital
                //4 == State
                case 2:							//	"DIGITAL",  
                case 4:							//	"STATE",    
                    //Second tab of named fields to reflect no delay
                    cboxCond.Enabled = true;
                    tboxSpt.Enabled = true;
                    // Indexes 2 and 4 leave only the delay box disabled; the condition, setpoint,
                    // FMI box and help button stay enabled.
                    tboxDelay.Enabled = false;
                    tboxFMI.Enabled = true;
                    btnFmiHelp.Enabled = true;
                    if (b_set_run_chk_box == true)
                    {
                        run_chk_box.Enabled = true;
                    }
                    break;
                //1 == High
                //3 == Low
                case 1:
                case 3:								//	"HIGH",	"LOW", 
                    //Second tab of named fields to reflect delay
                    cboxCond.Enabled = true;
                    tboxSpt.Enabled = true;
                    // Indexes 1 and 3 are the only ones that enable the delay box.
                    tboxDelay.Enabled = true;
                    tboxFMI.Enabled = true;
                    btnFmiHelp.Enabled = true;
                    if (b_set_run_chk_box == true)
                    {
                        run_chk_box.Enabled = true;
                    }
                    break;
            } //End Analog Fault Group
        }
        /// <summary>
        /// Pairs each input's digital-as-analog Active combo with its analog Active combo for
        /// inputs 1 to 7 and passes both to myCfg.SetAnlgOrDigState. Input 0 has no pair.
        /// SetFormAnInControls calls this before filling the tab pages.
        /// </summary>
        private void SetFormAnlgOrDigState()
        {
            myCfg.SetAnlgOrDigState(ref anAsDig1ActiveComboBox, ref anIn1ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig2ActiveComboBox, ref anIn2ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig3ActiveComboBox, ref anIn3ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig4ActiveComboBox, ref anIn4ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig5ActiveComboBox, ref anIn5ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig6ActiveComboBox, ref anIn6ActiveComboBox);
            myCfg.SetAnlgOrDigState(ref anAsDig7ActiveComboBox, ref anIn7ActiveComboBox);
        }
        /*
         * This routine opdates the 7th analog input if the 6th happens
         * to be a thermocouple.  The 7th then is required to be USED
         * with the thermocouple being THERMOCOUPLE and has no SPN.
         */
        private void CheckSetFormThermocouple()
        {
            object[] obj;
            // s starts empty and is passed by ref, so each get_array call below overwrites it with
            // the text for the node it reads.
            string s = "";
            bool flg;
            //If the 6th analog input is USED and
            myCfg.get_array(out obj, myCfg.node(anIn6ActiveComboBox), ref s, out flg);
            // Exact, case-sensitive match against the text get_array returns, so only the value
            // "USED" triggers the check of input 6's hardware.
            if (s == "USED")
            {
                //The type of hardware operation is a THERMOCOUPLE then
                myCfg.get_array(out obj, myCfg.node(anIn6HwComboBox), ref s, out flg);
                // Both conditions must hold. If input 6 is unused, or is used with any other
                // hardware, input 7's stored values are left as they are.
                if (s == "THERMOCOUPLE")
                {

                    //Force the 7th to be used and 
                    int err = myCfg.put_array_selected(myCfg.node(anIn7ActiveComboBox), "USED");
                    //Force the 7th to be a Thermocouple
                    err |= myCfg.put_array_selected(myCfg.node(anIn7HwComboBox), "THERMOCOUPLE");
                    //Force its sender to be that of the 6th
                    myCfg.get_array(out obj, myCfg.node(anIn6SenderComboBox), ref s, out flg);
                    // The line above reuses s, replacing the hardware text with input 6's sender
                    // text, so input 7 receives exactly the sender string input 6 holds.
                    err |= myCfg.put_array_selected(myCfg.node(anIn7SenderComboBox), s);
                    //CS-954 Force the SPN to None
                    err |= myCfg.put_array_selected(myCfg.node(anIn7SpnComboBox), "NONE");
                }
            }

        }
        /// <summary>
        /// Maps an input number to that input's Active combos and group boxes. Only 1 to 7 have
        /// cases; 0 or any other number does nothing.
        /// </summary>
        private void handleDigCheckBoxChange(int anInput, bool boxChecked)
        {
            switch (anInput)
            {
                case 1:
                    processDigCheckBoxChange(boxChecked, ref anIn1ActiveComboBox, ref anAsDig1ActiveComboBox,
                        ref anAsDigGroupBox1, ref anAsDigFltGroupBox1, ref an1Parm1GroupBox, ref an1Parm2GroupBox, ref an1Flt1GroupBox, ref an1Flt2GroupBox);
                    break;
                case 2:
                    processDigCheckBoxChange(boxChecked, ref anIn2ActiveComboBox, ref anAsDig2ActiveComboBox,
                        ref anAsDigGroupBox2, ref anAsDigFltGroupBox2, ref an2Parm1GroupBox, ref an2Parm2GroupBox, ref an2Flt1GroupBox, ref an2Flt2GroupBox);
                    break;
                case 3:
                    processDigCheckBoxChange(boxChecked, ref anIn3ActiveComboBox, ref anAsDig3ActiveComboBox,
                        ref anAsDigGroupBox3, ref anAsDigFltGroupBox3, ref an3Parm1GroupBox, ref an3Parm2GroupBox, ref an3Flt1GroupBox, ref an3Flt2GroupBox);
                    break;
                case 4:
                    processDigCheckBoxChange(boxChecked, ref anIn4ActiveComboBox, ref anAsDig4ActiveComboBox,
                        ref anAsDigGroupBox4, ref anAsDigFltGroupBox4, ref an4Parm1GroupBox, ref an4Parm2GroupBox, ref an4Flt1GroupBox, ref an4Flt2GroupBox);
                    break;
                case 5:
                    processDigCheckBoxChange(boxChecked, ref anIn5ActiveComboBox, ref anAsDig5ActiveComboBox,
                        ref anAsDigGroupBox5, ref anAsDigFltGroupBox5, ref an5Parm1GroupBox, ref an5Parm2GroupBox, ref an5Flt1GroupBox, ref an5Flt2GroupBox);
                    break;
                case 6:
                    processDigCheckBoxChange(boxChecked, ref anIn6ActiveComboBox, ref anAsDig6ActiveComboBox,
                        ref anAsDigGroupBox6, ref anAsDigFltGroupBox6, ref an6Parm1GroupBox, ref an6Parm2GroupBox, ref an6Flt1GroupBox, ref an6Flt2GroupBox);
                    break;
                case 7:
                    processDigCheckBoxChange(boxChecked, ref anIn7ActiveComboBox, ref anAsDig7ActiveComboBox,
                        ref anAsDigGroupBox7, ref anAsDigFltGroupBox7, ref an7Parm1GroupBox, ref an7Parm2GroupBox, ref an7Flt1GroupBox, ref an7Flt2GroupBox);
                    break;
            }
        }
        /// <summary>
        /// Puts the digital-as-analog groups and the four analog groups into opposite visibility,
        /// so only one layout is shown for an input at a time. Checked shows the digital groups and
        /// hides the analog ones; unchecked does the reverse. Only the Active combo of the layout
        /// being shown is passed to myCfg.init; the other combo is not touched here.
        /// </summary>
        private void processDigCheckBoxChange(bool boxChecked, ref mComboBox anActiveCbox, ref mComboBox anAsDigActiveCbox,
            ref mGroupBox anAsDigGroupBox, ref mGroupBox anAsDigFltGroupBox,
            ref mGroupBox anParm1GroupBox, ref mGroupBox anParm2GroupBox, ref mGroupBox anFlt1GroupBox, ref mGroupBox anFlt2GroupBox)
        {
            if (boxChecked == true)
            {
                // The digital-as-analog Active combo is initialised from myCfg before its groups
                // become visible.
                myCfg.init(anAsDigActiveCbox);
                anAsDigGroupBox.Visible = true;
                anAsDigFltGroupBox.Visible = true;
                anParm1GroupBox.Visible = false;
                anFlt1GroupBox.Visible = false;
                anFlt2GroupBox.Visible = false;
                anParm2GroupBox.Visible = false;

            }
            else
            {
                // For the analog layout it is the analog Active combo that is initialised from
                // myCfg.
                myCfg.init(anActiveCbox);
                anAsDigGroupBox.Visible = false;
                anAsDigFltGroupBox.Visible = false;
                anParm1GroupBox.Visible = true;
                anFlt1GroupBox.Visible = true;
                anFlt2GroupBox.Visible = true;
                anParm2GroupBox.Visible = true;
            }
        }
        /// <summary>
        /// Hides the open FMI tooltip and clears the reference, so the tooltip is not left over a
        /// button whose group may now be hidden. The flag is saved to myCfg before the layout
        /// changes, and SetFormAnInControls reads it back on the next load.
        /// </summary>
        private void anIn1DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn1CheckBoxChecked = anIn1DigInCheckBox.Checked;
            handleDigCheckBoxChange(1, anIn1DigInCheckBox.Checked);
        }

        /// <summary>
        /// Same sequence for input 2: hide any FMI tooltip, store the flag in myCfg, then swap the
        /// layout.
        /// </summary>
        private void anIn2DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn2CheckBoxChecked = anIn2DigInCheckBox.Checked;
            handleDigCheckBoxChange(2, anIn2DigInCheckBox.Checked);
        }

        private void anIn3DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn3CheckBoxChecked = anIn3DigInCheckBox.Checked;
            handleDigCheckBoxChange(3, anIn3DigInCheckBox.Checked);
        }

        /// <summary>
        /// Same sequence for input 4. The flag is written to myCfg before handleDigCheckBoxChange
        /// so both always agree.
        /// </summary>
        private void anIn4DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn4CheckBoxChecked = anIn4DigInCheckBox.Checked;
            handleDigCheckBoxChange(4, anIn4DigInCheckBox.Checked);
        }

        private void anIn5DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn5CheckBoxChecked = anIn5DigInCheckBox.Checked;
            handleDigCheckBoxChange(5, anIn5DigInCheckBox.Checked);
        }

        private void anIn6DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn6CheckBoxChecked = anIn6DigInCheckBox.Checked;
            handleDigCheckBoxChange(6, anIn6DigInCheckBox.Checked);
        }

        /// <summary>
        /// Same sequence for input 7. Input 7 also has fields that CheckSetFormThermocouple can
        /// force from input 6.
        /// </summary>
        private void anIn7DigInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            myCfg.anIn7CheckBoxChecked = anIn7DigInCheckBox.Checked;
            handleDigCheckBoxChange(7, anIn7DigInCheckBox.Checked);
        }
        /**********************************************************
		 * Handle Active State                              Begin
		 * Change the Group Boxes to reflect the active state.
		 *********************************************************/
        private void anInHandlePageActive(int anInNum)
        {
            // Compares each input's Active combo Text with "USED" exactly; any other text,
            // including an empty one, counts as unused. Input 0 passes anIn0ParmGroupBox as its
            // parameter group, which anInProcessPageActive never disables. Numbers outside 0 to 7
            // match no case.
            switch (anInNum)
            {
                case 0:
                    anInProcessPageActive((anIn0ActiveComboBox.Text == "USED"),
                        ref anIn0SpnComboBox,
                        ref an0Flt1GroupBox,
                        ref an0Flt2GroupBox,
                        ref anIn0ParmGroupBox);
                    break;
                case 1:
                    anInProcessPageActive((anIn1ActiveComboBox.Text == "USED"),
                        ref anIn1SpnComboBox,
                        ref an1Flt1GroupBox,
                        ref an1Flt2GroupBox,
                        ref an1Parm2GroupBox);
                    break;
                case 2:
                    anInProcessPageActive((anIn2ActiveComboBox.Text == "USED"),
                        ref anIn2SpnComboBox,
                        ref an2Flt1GroupBox,
                        ref an2Flt2GroupBox,
                        ref an2Parm2GroupBox);
                    break;
                case 3:
                    anInProcessPageActive((anIn3ActiveComboBox.Text == "USED"),
                        ref anIn3SpnComboBox,
                        ref an3Flt1GroupBox,
                        ref an3Flt2GroupBox,
                        ref an3Parm2GroupBox);
                    break;
                case 4:
                    anInProcessPageActive((anIn4ActiveComboBox.Text == "USED"),
                        ref anIn4SpnComboBox,
                        ref an4Flt1GroupBox,
                        ref an4Flt2GroupBox,
                        ref an4Parm2GroupBox);
                    break;
                case 5:
                    anInProcessPageActive((anIn5ActiveComboBox.Text == "USED"),
                        ref anIn5SpnComboBox,
                        ref an5Flt1GroupBox,
                        ref an5Flt2GroupBox,
                        ref an5Parm2GroupBox);
                    break;
                case 6:
                    anInProcessPageActive((anIn6ActiveComboBox.Text == "USED"),
                        ref anIn6SpnComboBox,
                        ref an6Flt1GroupBox,
                        ref an6Flt2GroupBox,
                        ref an6Parm2GroupBox);
                    break;

                case 7:
                    anInProcessPageActive((anIn7ActiveComboBox.Text == "USED"),
                        ref anIn7SpnComboBox,
                        ref an7Flt1GroupBox,
                        ref an7Flt2GroupBox,
                        ref an7Parm2GroupBox);
                    break;
            }

            // These two labels are also input 2's count labels in anInHandleEngMode. Whichever of
            // the two methods runs last decides whether they are visible.
            label140.Visible = true;
            label141.Visible = true;		//This became common
        }
        /// <summary>
        /// A used input enables its SPN combo, both fault groups and its parameter group. An unused
        /// input disables them, except for the group named "anIn0ParmGroupBox", which keeps its
        /// current Enabled state. The test is a plain string compare on the control's Name.
        /// </summary>
        private void anInProcessPageActive(bool b_is_used,
            ref mComboBox spn_cbox, ref mGroupBox flt1_gbox, ref mGroupBox flt2_gbox, ref mGroupBox parm2_gbox)
        {
            if (b_is_used == true)
            {							// if ACTIVE != UNUSED
                spn_cbox.Enabled = true;
                flt1_gbox.Enabled = true;
                flt2_gbox.Enabled = true;
                parm2_gbox.Enabled = true;
                return;
            }
            else
            {											// if ACTIVE == UNUSED
                spn_cbox.Enabled = false;
                flt1_gbox.Enabled = false;
                flt2_gbox.Enabled = false;
                if (parm2_gbox.Name != "anIn0ParmGroupBox")
                {
                    parm2_gbox.Enabled = false;
                }
                return;
            }
        }

        /// <summary>
        /// Covers inputs 1 to 7 only. Each case passes that input's offset label, its min and max
        /// count labels and boxes, and its parameter group. Input 0 and out-of-range numbers do
        /// nothing.
        /// </summary>
        private void anInHandleEngMode(int anInNum)
        {
            switch (anInNum)
            {
                case 1:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_1, ref label130, ref label131,
                        ref anIn1OffsetTextBox, ref anIn1MinCntTextBox, ref anIn1MaxCntTextBox,
                        ref an1Parm2GroupBox);
                    break;
                case 2:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_2, ref label140, ref label141,
                        ref anIn2OffsetTextBox, ref anIn2MinCntTextBox, ref anIn2MaxCntTextBox,
                        ref an2Parm2GroupBox);
                    break;
                case 3:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_3, ref label41, ref label37,
                        ref anIn3OffsetTextBox, ref anIn3MinCntTextBox, ref anIn3MaxCntTextBox,
                        ref an3Parm2GroupBox);
                    break;
                case 4:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_4, ref label70, ref label69,
                        ref anIn4OffsetTextBox, ref anIn4MinCntTextBox, ref anIn4MaxCntTextBox,
                        ref an4Parm2GroupBox);
                    break;
                case 5:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_5, ref label88, ref label87,
                        ref anIn5OffsetTextBox, ref anIn5MinCntTextBox, ref anIn5MaxCntTextBox,
                        ref an5Parm2GroupBox);
                    break;
                case 6:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_6, ref label106, ref label105,
                        ref anIn6OffsetTextBox, ref anIn6MinCntTextBox, ref anIn6MaxCntTextBox,
                        ref an6Parm2GroupBox);
                    break;
                case 7:
                    anInProcessEngMode(b_show_more_anlg,
                        ref OffsetLabel_7, ref label155, ref label154,
                        ref anIn7OffsetTextBox, ref anIn7MinCntTextBox, ref anIn7MaxCntTextBox,
                        ref an7Parm2GroupBox);
                    break;
            }

        }

        /// <summary>
        /// Reads the field b_show_more_anlg directly, not the b_show_more parameter; every caller
        /// passes that same field, so both agree. With it true, the count labels and boxes are
        /// shown and the group grows to 270 by 232. The offset pair is shown only when b_eng_mode
        /// is also true; otherwise it keeps its prior visibility. With it false, all six controls
        /// are hidden and the group shrinks to 270 by 130.
        /// </summary>
        private void anInProcessEngMode(bool b_show_more,
            ref Label l_offset, ref Label l_min_cnt, ref Label l_max_cnt,
            ref mTextBox offset_tbox, ref mTextBox min_cnt_tbox, ref mTextBox max_cnt_tbox,
            ref mGroupBox parm2_gbox)
        {
            if (b_show_more_anlg == true)
            {
                if (b_eng_mode)
                {
                    l_offset.Visible = true;
                    offset_tbox.Visible = true;
                }
                l_min_cnt.Visible = true;
                l_max_cnt.Visible = true;
                min_cnt_tbox.Visible = true;
                max_cnt_tbox.Visible = true;
                // The height of 232 leaves room for the extra count and offset rows; the hidden
                // layout below uses 130 at the same width.
                parm2_gbox.Size = new System.Drawing.Size(270, 232);
            }
            else
            {
                l_offset.Visible = false;
                offset_tbox.Visible = false;
                l_min_cnt.Visible = false;
                l_max_cnt.Visible = false;
                min_cnt_tbox.Visible = false;
                max_cnt_tbox.Visible = false;
                parm2_gbox.Size = new System.Drawing.Size(270, 130);
            }
        }
        /********************************************************
		 * Handle Active State                                End
		 *******************************************************/
        /********************************************************
		 * Handle Hardware Selection                          Begin
		 * Change the Group Boxes to reflect the hardware variations 
		 *******************************************************/
        private void anInHandleHwSelection(int anInNum)
        {
            // Applies the hardware-dependent enabling for inputs 1 to 7; 0 or any other number
            // does nothing. Input 6 also changes the tab layout when its hardware is THERMOCOUPLE.
            switch (anInNum)
            {
                case 1:
                    anInProcessHwSelection(
                        ref anIn1HwComboBox,
                        ref anIn1SenderComboBox,
                        ref anIn1MinValTextBox,
                        ref anIn1MaxValTextBox,
                        ref anIn1OffsetTextBox,
                        ref anIn1MinCntTextBox,
                        ref anIn1MaxCntTextBox);
                    break;

                case 2:
                    anInProcessHwSelection(
                        ref anIn2HwComboBox,
                        ref anIn2SenderComboBox,
                        ref anIn2MinValTextBox,
                        ref anIn2MaxValTextBox,
                        ref anIn2OffsetTextBox,
                        ref anIn2MinCntTextBox,
                        ref anIn2MaxCntTextBox);
                    break;
                case 3:
                    anInProcessHwSelection(
                        ref anIn3HwComboBox,
                        ref anIn3SenderComboBox,
                        ref anIn3MinValTextBox,
                        ref anIn3MaxValTextBox,
                        ref anIn3OffsetTextBox,
                        ref anIn3MinCntTextBox,
                        ref anIn3MaxCntTextBox);
                    break;
                case 4:
                    anInProcessHwSelection(
                        ref anIn4HwComboBox,
                        ref anIn4SenderComboBox,
                        ref anIn4MinValTextBox,
                        ref anIn4MaxValTextBox,
                        ref anIn4OffsetTextBox,
                        ref anIn4MinCntTextBox,
                        ref anIn4MaxCntTextBox);
                    break;
                case 5:
                    anInProcessHwSelection(
                        ref anIn5HwComboBox,
                        ref anIn5SenderComboBox,
                        ref anIn5MinValTextBox,
                        ref anIn5MaxValTextBox,
                        ref anIn5OffsetTextBox,
                        ref anIn5MinCntTextBox,
                        ref anIn5MaxCntTextBox);
                    break;
                case 6:
                    anInProcessHwSelection(
                        ref anIn6HwComboBox,
                        ref anIn6SenderComboBox,
                        ref anIn6MinValTextBox,
                        ref anIn6MaxValTextBox,
                        ref anIn6OffsetTextBox,
                        ref anIn6MinCntTextBox,
                        ref anIn6MaxCntTextBox);
                    // With input 6 as a thermocouple, input 7's page is taken out of the tab
                    // control and page 6's caption is changed to cover both inputs. This branch
                    // does not re-add the page or restore the caption when the hardware changes
                    // back.
                    if (anIn6HwComboBox.Text == "THERMOCOUPLE")
                    {
                        analogTabControl.TabPages.Remove(Anlg7TabPage);
                        Anlg6TabPage.Text = "Analog 6 && 7";
                    }
                    break;
                case 7:
                    anInProcessHwSelection(
                        ref anIn7HwComboBox,
                        ref anIn7SenderComboBox,
                        ref anIn7MinValTextBox,
                        ref anIn7MaxValTextBox,
                        ref anIn7OffsetTextBox,
                        ref anIn7MinCntTextBox,
                        ref anIn7MaxCntTextBox);
                    break;
            }
        }

        /// <summary>
        /// When the hardware text is exactly "SENDER" or "THERMOCOUPLE", only the sender combo is
        /// enabled and the five manual scaling boxes are disabled. Any other text reverses that. In
        /// either case, both count boxes are then written back to myCfg.
        /// </summary>
        private void anInProcessHwSelection(
            ref mComboBox hw_cbox,
            ref mComboBox sender_cbox,
            ref mTextBox min_val_tbox,
            ref mTextBox max_val_tbox,
            ref mTextBox offset_tbox,
            ref mTextBox min_cnt_tbox,
            ref mTextBox max_cnt_tbox)
        {
            bool b_is_sender_or_thermocouple = ((hw_cbox.Text == "SENDER") ||
                 (hw_cbox.Text == "THERMOCOUPLE"));
            if (b_is_sender_or_thermocouple == true)
            {
                sender_cbox.Enabled = true;
                min_val_tbox.Enabled = false;
                max_val_tbox.Enabled = false;
                offset_tbox.Enabled = false;
                min_cnt_tbox.Enabled = false;
                max_cnt_tbox.Enabled = false;

            }
            else
            {					// i.e. HARDWARE or SPEED_HARDARE
                sender_cbox.Enabled = false;
                min_val_tbox.Enabled = true;
                max_val_tbox.Enabled = true;
                offset_tbox.Enabled = true;
                //Update the Minimum and Maximum count values
                min_cnt_tbox.Enabled = true;
                max_cnt_tbox.Enabled = true;
            }
            // Runs after both branches, so the count values are passed to myCfg.put even when
            // their boxes have just been disabled.
            myCfg.put(min_cnt_tbox, myCfg.node(min_cnt_tbox), 1, 6);
            myCfg.put(max_cnt_tbox, myCfg.node(max_cnt_tbox), 1, 6);
        }

        /// <summary>
        /// Enforces that the analog and digital-as-analog Active combos of one input (1 to 7) are
        /// never both USED. When either is set to USED and its partner shows USED, the partner is
        /// set to UNUSED in myCfg. For example, choosing USED on anIn3ActiveComboBox while
        /// anAsDig3ActiveComboBox shows USED turns the latter into UNUSED. Any other text or id
        /// does nothing.
        /// </summary>
        public void handleCboxStateChange(mComboBox cbox)
        {
            if (cbox.Text == "USED")
            {
                // cbox.id identifies which combo changed. Ids outside these fourteen cases fall
                // through the switch untouched.
                switch (cbox.id)
                {
                    case frmEnum.eId.e_anIn1ActiveComboBox:
                        if (anAsDig1ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig1ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig1ActiveComboBox:
                        if (anIn1ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn1ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn2ActiveComboBox:
                        if (anAsDig2ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig2ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig2ActiveComboBox:
                        if (anIn2ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn2ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn3ActiveComboBox:
                        if (anAsDig3ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig3ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig3ActiveComboBox:
                        if (anIn3ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn3ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn4ActiveComboBox:
                        if (anAsDig4ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig4ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig4ActiveComboBox:
                        if (anIn4ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn4ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn5ActiveComboBox:
                        if (anAsDig5ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig5ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig5ActiveComboBox:
                        if (anIn5ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn5ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn6ActiveComboBox:
                        if (anAsDig6ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig6ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig6ActiveComboBox:
                        if (anIn6ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn6ActiveComboBox), "UNUSED");
                        break;

                    case frmEnum.eId.e_anIn7ActiveComboBox:
                        if (anAsDig7ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anAsDig7ActiveComboBox), "UNUSED");
                        break;
                    case frmEnum.eId.e_anAsDig7ActiveComboBox:
                        if (anIn7ActiveComboBox.Text == "USED")
                            myCfg.put_array_selected(myCfg.node(anIn7ActiveComboBox), "UNUSED");
                        break;
                }
            }
        }

        /// <summary>
        /// Rewrites the two setpoint labels, and the min and max labels when given, as the base
        /// text plus a unit suffix chosen from the SPN's unit type. Speed, temperature, pressure,
        /// distance and fuel rate pick metric or imperial from a units combo whose text contains
        /// "METRIC". For example, e_press with METRIC pressure gives "Setpoint (kPa)" and "Min Val
        /// (kPa)".
        /// </summary>
        private void anInUpdateUnitLabels(string spntxt,
                                            Label minlb, Label maxlb, Label sp1, Label sp2)
        {
            //Update the Setpoint labels with the type and its units
            frmEnum.eSpnUnitType e_spn_type;
            // Stays empty for e_none and unknown types, which leaves the labels as plain
            // "Setpoint", "Min Val" and "Max Val".
            string unit = "";

            // Get the units corresponding to this spn + machine_setup values 
            e_spn_type = myCfg.getSpnUnitType(spntxt);

            // Distance and fuel rate take their metric choice from SpeedUnitsComboBox, like speed;
            // only temperature and pressure use their own combo boxes.
            switch (e_spn_type)
            {
                case frmEnum.eSpnUnitType.e_wheel_based_speed:
                    unit = (SpeedUnitsComboBox.Text.Contains("METRIC")) ? " (kph)" : " (mph)"; break;
                case frmEnum.eSpnUnitType.e_temp:
                    unit = (TempUnitComboBox.Text.Contains("METRIC")) ? " (°C)" : " (°F)"; break;
                case frmEnum.eSpnUnitType.e_press:
                    unit = (PressUnitComboBox.Text.Contains("METRIC")) ? " (kPa)" : " (psi)"; break;
                case frmEnum.eSpnUnitType.e_voltage: unit = " (V)"; break;
                case frmEnum.eSpnUnitType.e_percent: unit = " (%)"; break;
                case frmEnum.eSpnUnitType.e_rpm: unit = " (rpm)"; break;
                case frmEnum.eSpnUnitType.e_distance:
                    unit = (SpeedUnitsComboBox.Text.Contains("METRIC")) ? " (km)" : " (mi)"; break;
                case frmEnum.eSpnUnitType.e_current: unit = " (amp)"; break;
                case frmEnum.eSpnUnitType.e_power: unit = " (kw)"; break;
                case frmEnum.eSpnUnitType.e_fuel_rate:
                    unit = (SpeedUnitsComboBox.Text.Contains("METRIC")) ? " (L/h)" : " (G/h)"; break;
                case frmEnum.eSpnUnitType.e_none:
                    break;
                default:
                    break;
            }

            // Both setpoint labels are always rewritten, so they must not be null. The min and max
            // labels are optional and skipped when null.
            sp1.Text = "Setpoint" + unit;
            sp2.Text = "Setpoint" + unit;

            if (minlb != null)
                minlb.Text = "Min Val" + unit;

            if (maxlb != null)
                maxlb.Text = "Max Val" + unit;
        }
    }
	#endregion
}
