/*
 * Handles selection changes on the main configuration form's combo boxes. The one dispatcher sends
 * each change, by the sender's id, to a helper that enables fault fields, refreshes unit labels or
 * shows and hides a page. Inputs #6 and #7 share a thermocouple mode tracked by
 * b_thermocouple_selected. While it is on, the input #7 tab is taken out of analogTabControl and
 * input #6's settings are copied into input #7's controls and into myCfg. The an6LastHwText and
 * an7LastHwText fields keep the last accepted hardware text so that a refused choice can be put
 * back, and init_form_flag marks form setup, when no dialogs are shown. Validating handlers send
 * some text boxes through validate_tbox.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.ComponentModel;


namespace XM500_Configurator
{    
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Single entry point for every mComboBox selection change; the sender is told apart only
        /// by its id, so a new combo box needs both an eId value and a case here, or it falls into
        /// the default case and nothing happens.
        /// </summary>
        public void comboSelectedIndexChanged(mComboBox sender)
        {
            // Each case is independent and ends in break; the grouping below is digital input
            // faults, analog fault groups, page activity, hardware, span, hour meter and then the
            // thermocouple cases for inputs #6 and #7.
            switch (sender.id)
            {
                // A digital input's type combo drives handleDigFaultGroup with that input's delay
                // and FMI text boxes, fault button and RPM check box, all passed by ref.
                case frmEnum.eId.e_digIn1TypeComboBox:
                    handleDigFaultGroup(ref digIn1TypeComboBox, ref digIn1DelayTextBox, ref digIn1FmiTextBox,
                                        ref dig1Flt1button,
                                        ref RPM_CheckBox15);
                    break;
                case frmEnum.eId.e_digIn2TypeComboBox:
                    handleDigFaultGroup(ref digIn2TypeComboBox, ref digIn2DelayTextBox, ref digIn2FmiTextBox,
                                        ref dig2Flt1button,
                                        ref RPM_CheckBox16);
                    break;
                case frmEnum.eId.e_digIn3TypeComboBox:
                    handleDigFaultGroup(ref digIn3TypeComboBox, ref digIn3DelayTextBox, ref digIn3FmiTextBox,
                                        ref dig3Flt1button,
                                        ref RPM_CheckBox17);
                    break;
                case frmEnum.eId.e_digIn4TypeComboBox:
                    handleDigFaultGroup(ref digIn4TypeComboBox, ref digIn4DelayTextBox, ref digIn4FmiTextBox,
                                        ref dig4Flt1button,
                                        ref RPM_CheckBox18);
                    break;
                // Analog fault groups are re-evaluated whole: the type combo and the condition
                // combo of one group pass the same set-point, delay, FMI, button and RPM check
                // box, so a change to either combo leaves the group in the same state.
                case frmEnum.eId.e_magFault1TypeComboBox:
                    handleAnalogFaultGroup(ref magFault1TypeComboBox, ref magFault1CondComboBox, ref magFault1SetPointTextBox,
                                        ref magDelay1TextBox, ref magFmi1TextBox,
                                        ref magFlt1button,
                                        ref RPM_CheckBox1);
                    break;
                // Same call as the type combo case above, so a condition change alone also
                // refreshes the set-point and delay fields.
                case frmEnum.eId.e_magFault1CondComboBox:
                    handleAnalogFaultGroup(ref magFault1TypeComboBox, ref magFault1CondComboBox, ref magFault1SetPointTextBox,
                                        ref magDelay1TextBox, ref magFmi1TextBox,
                                        ref magFlt1button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_magFault2TypeComboBox:
                    handleAnalogFaultGroup(ref magFault2TypeComboBox, ref magFault2CondComboBox, ref magFault2SetPointTextBox,
                                        ref magDelay2TextBox, ref magFmi2TextBox,
                                        ref magFlt2button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_magFault2CondComboBox:
                    handleAnalogFaultGroup(ref magFault2TypeComboBox, ref magFault2CondComboBox, ref magFault2SetPointTextBox,
                                        ref magDelay2TextBox, ref magFmi2TextBox,
                                        ref magFlt2button,
                                        ref RPM_CheckBox1);
                    break;

                // Analog input #0 has two fault groups, each wired the same way as the magnetic
                // pickup groups above.
                case frmEnum.eId.e_anIn0Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn0Fault1TypeComboBox, ref anIn0Fault1CondComboBox, ref anIn0Fault1SetPtTextBox,
                                        ref anIn0Fault1DelayTextBox, ref anIn0Fault1FmiTextBox,
                                        ref anIn0Flt1button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_anIn0Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn0Fault1TypeComboBox, ref anIn0Fault1CondComboBox, ref anIn0Fault1SetPtTextBox,
                                        ref anIn0Fault1DelayTextBox, ref anIn0Fault1FmiTextBox,
                                        ref anIn0Flt1button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_anIn0Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn0Fault2TypeComboBox, ref anIn0Fault2CondComboBox, ref anIn0Fault2SetPtTextBox,
                                        ref anIn0Fault2DelayTextBox, ref anIn0Fault2FmiTextBox,
                                        ref anIn0Flt2button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_anIn0Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn0Fault2TypeComboBox, ref anIn0Fault2CondComboBox, ref anIn0Fault2SetPtTextBox,
                                        ref anIn0Fault2DelayTextBox, ref anIn0Fault2FmiTextBox,
                                        ref anIn0Flt2button,
                                        ref RPM_CheckBox1);
                    break;

                // Inputs #1 to #7 follow the same pattern of type and condition cases per fault
                // group; only the control names and the RPM check box differ.
                case frmEnum.eId.e_anIn1Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn1Fault1TypeComboBox, ref anIn1Fault1CondComboBox, ref anIn1Fault1SetPtTextBox,
                                        ref anIn1Fault1DelayTextBox, ref anIn1Fault1FmiTextBox,
                                        ref anIn1Flt1button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_anIn1Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn1Fault1TypeComboBox, ref anIn1Fault1CondComboBox, ref anIn1Fault1SetPtTextBox,
                                        ref anIn1Fault1DelayTextBox, ref anIn1Fault1FmiTextBox,
                                        ref anIn1Flt1button,
                                        ref RPM_CheckBox1);
                    break;
                case frmEnum.eId.e_anIn1Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn1Fault2TypeComboBox, ref anIn1Fault2CondComboBox, ref anIn1Fault2SetPtTextBox,
                                        ref anIn1Fault2DelayTextBox, ref anIn1Fault2FmiTextBox,
                                        ref anIn1Flt2button,
                                        ref RPM_CheckBox2);
                    break;
                case frmEnum.eId.e_anIn1Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn1Fault2TypeComboBox, ref anIn1Fault2CondComboBox, ref anIn1Fault2SetPtTextBox,
                                        ref anIn1Fault2DelayTextBox, ref anIn1Fault2FmiTextBox,
                                        ref anIn1Flt2button,
                                        ref RPM_CheckBox2);
                    break;
                case frmEnum.eId.e_anIn2Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn2Fault1TypeComboBox, ref anIn2Fault1CondComboBox, ref anIn2Fault1SetPtTextBox,
                                        ref anIn2Fault1DelayTextBox, ref anIn2Fault1FmiTextBox,
                                        ref anIn2Flt1button,
                                        ref RPM_CheckBox3);
                    break;
                case frmEnum.eId.e_anIn2Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn2Fault1TypeComboBox, ref anIn2Fault1CondComboBox, ref anIn2Fault1SetPtTextBox,
                                        ref anIn2Fault1DelayTextBox, ref anIn2Fault1FmiTextBox,
                                        ref anIn2Flt1button,
                                        ref RPM_CheckBox3);
                    break;
                case frmEnum.eId.e_anIn2Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn2Fault2TypeComboBox, ref anIn2Fault2CondComboBox, ref anIn2Fault2SetPtTextBox,
                                        ref anIn2Fault2DelayTextBox, ref anIn2Fault2FmiTextBox,
                                        ref anIn2Flt2button,
                                         ref RPM_CheckBox4);
                    break;
                case frmEnum.eId.e_anIn2Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn2Fault2TypeComboBox, ref anIn2Fault2CondComboBox, ref anIn2Fault2SetPtTextBox,
                                        ref anIn2Fault2DelayTextBox, ref anIn2Fault2FmiTextBox,
                                        ref anIn2Flt2button,
                                         ref RPM_CheckBox4);
                    break;

                case frmEnum.eId.e_anIn3Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn3Fault1TypeComboBox, ref anIn3Fault1CondComboBox, ref anIn3Fault1SetPtTextBox,
                                        ref anIn3Fault1DelayTextBox, ref anIn3Fault1FmiTextBox,
                                        ref anIn3Flt1button,
                                        ref RPM_CheckBox5);
                    break;
                case frmEnum.eId.e_anIn3Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn3Fault1TypeComboBox, ref anIn3Fault1CondComboBox, ref anIn3Fault1SetPtTextBox,
                                        ref anIn3Fault1DelayTextBox, ref anIn3Fault1FmiTextBox,
                                        ref anIn3Flt1button,
                                        ref RPM_CheckBox5);
                    break;
                case frmEnum.eId.e_anIn3Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn3Fault2TypeComboBox, ref anIn3Fault2CondComboBox, ref anIn3Fault2SetPtTextBox,
                                        ref anIn3Fault2DelayTextBox, ref anIn3Fault2FmiTextBox,
                                        ref anIn3Flt2button,
                                        ref RPM_CheckBox6);
                    break;
                case frmEnum.eId.e_anIn3Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn3Fault2TypeComboBox, ref anIn3Fault2CondComboBox, ref anIn3Fault2SetPtTextBox,
                                        ref anIn3Fault2DelayTextBox, ref anIn3Fault2FmiTextBox,
                                        ref anIn3Flt2button,
                                        ref RPM_CheckBox6);
                    break;

                case frmEnum.eId.e_anIn4Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn4Fault1TypeComboBox, ref anIn4Fault1CondComboBox, ref anIn4Fault1SetPtTextBox,
                                        ref anIn4Fault1DelayTextBox, ref anIn4Fault1FmiTextBox,
                                        ref anIn4Flt1button,
                                        ref RPM_CheckBox7);
                    break;
                case frmEnum.eId.e_anIn4Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn4Fault1TypeComboBox, ref anIn4Fault1CondComboBox, ref anIn4Fault1SetPtTextBox,
                                        ref anIn4Fault1DelayTextBox, ref anIn4Fault1FmiTextBox,
                                        ref anIn4Flt1button,
                                        ref RPM_CheckBox7);
                    break;
                case frmEnum.eId.e_anIn4Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn4Fault2TypeComboBox, ref anIn4Fault2CondComboBox, ref anIn4Fault2SetPtTextBox,
                                        ref anIn4Fault2DelayTextBox, ref anIn4Fault2FmiTextBox,
                                        ref anIn4Flt2button,
                                        ref RPM_CheckBox8);
                    break;
                case frmEnum.eId.e_anIn4Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn4Fault2TypeComboBox, ref anIn4Fault2CondComboBox, ref anIn4Fault2SetPtTextBox,
                                        ref anIn4Fault2DelayTextBox, ref anIn4Fault2FmiTextBox,
                                        ref anIn4Flt2button,
                                        ref RPM_CheckBox8);
                    break;

                case frmEnum.eId.e_anIn5Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn5Fault1TypeComboBox, ref anIn5Fault1CondComboBox, ref anIn5Fault1SetPtTextBox,
                                        ref anIn5Fault1DelayTextBox, ref anIn5Fault1FmiTextBox,
                                        ref anIn5Flt1button,
                                        ref RPM_CheckBox9);
                    break;
                case frmEnum.eId.e_anIn5Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn5Fault1TypeComboBox, ref anIn5Fault1CondComboBox, ref anIn5Fault1SetPtTextBox,
                                        ref anIn5Fault1DelayTextBox, ref anIn5Fault1FmiTextBox,
                                        ref anIn5Flt1button,
                                        ref RPM_CheckBox9);
                    break;
                case frmEnum.eId.e_anIn5Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn5Fault2TypeComboBox, ref anIn5Fault2CondComboBox, ref anIn5Fault2SetPtTextBox,
                                        ref anIn5Fault2DelayTextBox, ref anIn5Fault2FmiTextBox,
                                        ref anIn5Flt2button,
                                        ref RPM_CheckBox10);
                    break;
                case frmEnum.eId.e_anIn5Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn5Fault2TypeComboBox, ref anIn5Fault2CondComboBox, ref anIn5Fault2SetPtTextBox,
                                        ref anIn5Fault2DelayTextBox, ref anIn5Fault2FmiTextBox,
                                        ref anIn5Flt2button,
                                        ref RPM_CheckBox10);
                    break;

                case frmEnum.eId.e_anIn6Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn6Fault1TypeComboBox, ref anIn6Fault1CondComboBox, ref anIn6Fault1SetPtTextBox,
                                        ref anIn6Fault1DelayTextBox, ref anIn6Fault1FmiTextBox,
                                        ref anIn6Flt1button,
                                        ref RPM_CheckBox11);
                    break;
                case frmEnum.eId.e_anIn6Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn6Fault1TypeComboBox, ref anIn6Fault1CondComboBox, ref anIn6Fault1SetPtTextBox,
                                        ref anIn6Fault1DelayTextBox, ref anIn6Fault1FmiTextBox,
                                        ref anIn6Flt1button,
                                        ref RPM_CheckBox11);
                    break;
                case frmEnum.eId.e_anIn6Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn6Fault2TypeComboBox, ref anIn6Fault2CondComboBox, ref anIn6Fault2SetPtTextBox,
                                        ref anIn6Fault2DelayTextBox, ref anIn6Fault2FmiTextBox,
                                        ref anIn6Flt2button,
                                        ref RPM_CheckBox12);
                    break;
                case frmEnum.eId.e_anIn6Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn6Fault2TypeComboBox, ref anIn6Fault2CondComboBox, ref anIn6Fault2SetPtTextBox,
                                        ref anIn6Fault2DelayTextBox, ref anIn6Fault2FmiTextBox,
                                        ref anIn6Flt2button,
                                       ref RPM_CheckBox12);
                    break;

                case frmEnum.eId.e_anIn7Fault1TypeComboBox:
                    handleAnalogFaultGroup(ref anIn7Fault1TypeComboBox, ref anIn7Fault1CondComboBox, ref anIn7Fault1SetPtTextBox,
                                        ref anIn7Fault1DelayTextBox, ref anIn7Fault1FmiTextBox,
                                        ref anIn7Flt1button,
                                        ref RPM_CheckBox13);
                    break;
                case frmEnum.eId.e_anIn7Fault1CondComboBox:
                    handleAnalogFaultGroup(ref anIn7Fault1TypeComboBox, ref anIn7Fault1CondComboBox, ref anIn7Fault1SetPtTextBox,
                                        ref anIn7Fault1DelayTextBox, ref anIn7Fault1FmiTextBox,
                                        ref anIn7Flt1button,
                                        ref RPM_CheckBox13);
                    break;
                case frmEnum.eId.e_anIn7Fault2TypeComboBox:
                    handleAnalogFaultGroup(ref anIn7Fault2TypeComboBox, ref anIn7Fault2CondComboBox, ref anIn7Fault2SetPtTextBox,
                                        ref anIn7Fault2DelayTextBox, ref anIn7Fault2FmiTextBox,
                                        ref anIn7Flt2button,
                                        ref RPM_CheckBox14);
                    break;
                case frmEnum.eId.e_anIn7Fault2CondComboBox:
                    handleAnalogFaultGroup(ref anIn7Fault2TypeComboBox, ref anIn7Fault2CondComboBox, ref anIn7Fault2SetPtTextBox,
                                        ref anIn7Fault2DelayTextBox, ref anIn7Fault2FmiTextBox,
                                        ref anIn7Flt2button,
                                        ref RPM_CheckBox14);
                    break;

                // Activity combos for digital outputs pass the output number, 1 or 2, to
                // digOutHandlePageActive.
                case frmEnum.eId.e_digOut1ActiveComboBox:
                    digOutHandlePageActive(1);
                    break;
                case frmEnum.eId.e_digOut2ActiveComboBox:
                    digOutHandlePageActive(2);
                    break;

                // Digital input activity is handled by number, 1 to 4, in the same way.
                case frmEnum.eId.e_digIn1ActiveComboBox:
                    digInHandlePageActive(1);
                    break;
                case frmEnum.eId.e_digIn2ActiveComboBox:
                    digInHandlePageActive(2);
                    break;
                case frmEnum.eId.e_digIn3ActiveComboBox:
                    digInHandlePageActive(3);
                    break;
                case frmEnum.eId.e_digIn4ActiveComboBox:
                    digInHandlePageActive(4);
                    break;
                // A span change on the magnetic pickup refreshes its unit labels only; no fields
                // are enabled or disabled here.
                case frmEnum.eId.e_magSpnComboBox:
                    magUpdateUnitLabels();
                    break;
                case frmEnum.eId.e_magActiveComboBox:
                    magHandlePageActive();
                    break;
                // Input #0 gets the page activity update only, while inputs #1 to #7 below also
                // call handleCboxStateChange with their own activity combo.
                case frmEnum.eId.e_anIn0ActiveComboBox:
                    anInHandlePageActive(0);
                    break;
                // The page is updated first and only then handleCboxStateChange runs on the same
                // combo box, so it sees the page in its new state.
                case frmEnum.eId.e_anIn1ActiveComboBox:
                    anInHandlePageActive(1);
                    handleCboxStateChange(this.anIn1ActiveComboBox);
                    break;
                case frmEnum.eId.e_anIn2ActiveComboBox:
                    anInHandlePageActive(2);
                    handleCboxStateChange(this.anIn2ActiveComboBox);
                    break;
                case frmEnum.eId.e_anIn3ActiveComboBox:
                    anInHandlePageActive(3);
                    handleCboxStateChange(this.anIn3ActiveComboBox);
                    break;
                case frmEnum.eId.e_anIn4ActiveComboBox:
                    anInHandlePageActive(4);
                    handleCboxStateChange(this.anIn4ActiveComboBox);
                    break;
                case frmEnum.eId.e_anIn5ActiveComboBox:
                    anInHandlePageActive(5);
                    handleCboxStateChange(this.anIn5ActiveComboBox);
                    break;

                 // Special handling of Thermocouple because it requires both
                // In #6 and In #7.   Must disable In #7 Tabs, so that 
                // user cannot program erroneous config.   Also must wait
                // for combo box to settle before trying to operate on it
                case frmEnum.eId.e_anIn6ActiveComboBox:

                    // When input #6 becomes UNUSED while a thermocouple is latched, the linked
                    // input #7 tab must come back, and this is done before anInHandlePageActive so
                    // the tab set is settled before the page is updated.
                    if (anIn6ActiveComboBox.Text == "UNUSED")
                    {
                        // check state transition off of an active thermocouple and remove the
                        // analog tab before the indexes change when the tabs are removed
                        if (b_thermocouple_selected)
                        {
                            // Passes true as the unused flag, which sends processAnlg7Thermocouple
                            // down its restore branch even though the hardware combo still reads
                            // THERMOCOUPLE; during form setup init_form_flag makes that branch do
                            // nothing.
                            processAnlg7Thermocouple(init_form_flag, true);
                        }
                    }
                    else if (this.anIn6HwComboBox.Text == "THERMOCOUPLE")
                    {
                        // Passing true as the init flag skips the confirmation dialog, so a
                        // thermocouple already chosen on the hardware combo is latched again
                        // without asking.
                        processAnlg7Thermocouple(true, false);
                    }
                    // Runs for every input #6 activity value, after any thermocouple handling
                    // above.
                    anInHandlePageActive(6);
                    handleCboxStateChange(this.anIn6ActiveComboBox);
                    break;
                case frmEnum.eId.e_anIn7ActiveComboBox:
                    // Input #7 activity is handled like inputs #1 to #5; it is not checked against
                    // the thermocouple latch here.
                    anInHandlePageActive(7);
                    handleCboxStateChange(this.anIn7ActiveComboBox);
                    break;

                // Analog-as-digital activity combos, 1 to 7, update their page and then the state
                // of that same combo.
                case frmEnum.eId.e_anAsDig1ActiveComboBox:
                    anAsDigHandlePageActive(1);
                    handleCboxStateChange(this.anAsDig1ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig2ActiveComboBox:
                    anAsDigHandlePageActive(2);
                    handleCboxStateChange(this.anAsDig2ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig3ActiveComboBox:
                    anAsDigHandlePageActive(3);
                    handleCboxStateChange(this.anAsDig3ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig4ActiveComboBox:
                    anAsDigHandlePageActive(4);
                    handleCboxStateChange(this.anAsDig4ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig5ActiveComboBox:
                    anAsDigHandlePageActive(5);
                    handleCboxStateChange(this.anAsDig5ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig6ActiveComboBox:
                    anAsDigHandlePageActive(6);
                    handleCboxStateChange(this.anAsDig6ActiveComboBox);
                    break;
                case frmEnum.eId.e_anAsDig7ActiveComboBox:
                    anAsDigHandlePageActive(7);
                    handleCboxStateChange(this.anAsDig7ActiveComboBox);
                    break;

                // Analog-as-digital type combos use the digital fault group helper, with RPM check
                // boxes 19 to 25 in order.
                case frmEnum.eId.e_anAsDig1TypeComboBox:
                    handleDigFaultGroup(ref anAsDig1TypeComboBox, ref anAsDig1DelayTextBox, ref anAsDig1FmiTextBox,
                                        ref anAsDig1Fltbutton,
                                        ref RPM_CheckBox19);
                    break;
                case frmEnum.eId.e_anAsDig2TypeComboBox:
                    handleDigFaultGroup(ref anAsDig2TypeComboBox, ref anAsDig2DelayTextBox, ref anAsDig2FmiTextBox,
                                        ref anAsDig2Fltbutton,
                                        ref RPM_CheckBox20);
                    break;
                case frmEnum.eId.e_anAsDig3TypeComboBox:
                    handleDigFaultGroup(ref anAsDig3TypeComboBox, ref anAsDig3DelayTextBox, ref anAsDig3FmiTextBox,
                                        ref anAsDig3Fltbutton,
                                        ref RPM_CheckBox21);
                    break;
                case frmEnum.eId.e_anAsDig4TypeComboBox:
                    handleDigFaultGroup(ref anAsDig4TypeComboBox, ref anAsDig4DelayTextBox, ref anAsDig4FmiTextBox,
                                        ref anAsDig4Fltbutton,
                                        ref RPM_CheckBox22);
                    break;
                case frmEnum.eId.e_anAsDig5TypeComboBox:
                    handleDigFaultGroup(ref anAsDig5TypeComboBox, ref anAsDig5DelayTextBox, ref anAsDig5FmiTextBox,
                                        ref anAsDig5Fltbutton,
                                        ref RPM_CheckBox23);
                    break;
                case frmEnum.eId.e_anAsDig6TypeComboBox:
                    handleDigFaultGroup(ref anAsDig6TypeComboBox, ref anAsDig6DelayTextBox, ref anAsDig6FmiTextBox,
                                        ref anAsDig6Fltbutton,
                                        ref RPM_CheckBox24);
                    break;
                case frmEnum.eId.e_anAsDig7TypeComboBox:
                    handleDigFaultGroup(ref anAsDig7TypeComboBox, ref anAsDig7DelayTextBox, ref anAsDig7FmiTextBox,
                                        ref anAsDig7Fltbutton,
                                        ref RPM_CheckBox25);
                    break;
                
				// Hardware selection must modify these other fields: Sender and Span
                case frmEnum.eId.e_anIn1HwComboBox:
                    // Hardware combos for inputs #1 to #5 go straight to anInHandleHwSelection;
                    // inputs #6 and #7 have their own cases further down because of the
                    // thermocouple link.
                    anInHandleHwSelection(1);
                    break;
                case frmEnum.eId.e_anIn2HwComboBox:
                    anInHandleHwSelection(2);
                    break;
                case frmEnum.eId.e_anIn3HwComboBox:
                    anInHandleHwSelection(3);
                    break;
                case frmEnum.eId.e_anIn4HwComboBox:
                    anInHandleHwSelection(4);
                    break;
                case frmEnum.eId.e_anIn5HwComboBox:
                    anInHandleHwSelection(5);
                    break;

                // Span selection updates the unit labels of the analog page
                case frmEnum.eId.e_anIn0SpnComboBox:
                    // Input #0 has no min and max value labels, so null is passed for them and
                    // only the two fault set-point labels are refreshed.
                    anInUpdateUnitLabels(anIn0SpnComboBox.Text, null, null, an0Flt1StPtLabel, an0Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn1SpnComboBox:
                    // Inputs #1 to #7 pass all four labels along with the span text.
                    anInUpdateUnitLabels(anIn1SpnComboBox.Text, an1MinValLabel, an1MaxValLabel, an1Flt1StPtLabel, an1Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn2SpnComboBox:
                    anInUpdateUnitLabels(anIn2SpnComboBox.Text, an2MinValLabel, an2MaxValLabel, an2Flt1StPtLabel, an2Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn3SpnComboBox:
                    anInUpdateUnitLabels(anIn3SpnComboBox.Text, an3MinValLabel, an3MaxValLabel, an3Flt1StPtLabel, an3Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn4SpnComboBox:
                    anInUpdateUnitLabels(anIn4SpnComboBox.Text, an4MinValLabel, an4MaxValLabel, an4Flt1StPtLabel, an4Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn5SpnComboBox:
                    anInUpdateUnitLabels(anIn5SpnComboBox.Text, an5MinValLabel, an5MaxValLabel, an5Flt1StPtLabel, an5Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn6SpnComboBox:
                    anInUpdateUnitLabels(anIn6SpnComboBox.Text, an6MinValLabel, an6MaxValLabel, an6Flt1StPtLabel, an6Flt2StPtLabel);
                    break;
                case frmEnum.eId.e_anIn7SpnComboBox:
                    anInUpdateUnitLabels(anIn7SpnComboBox.Text, an7MinValLabel, an7MaxValLabel, an7Flt1StPtLabel, an7Flt2StPtLabel);
                    break;

                // Hour meter fields are only editable while the hour meter is used
                case frmEnum.eId.e_hourMeterActiveComboBox:
                    // Turning the hour meter on enables both its trigger combo and RPM box; any
                    // text other than USED disables both.
                    if (hourMeterActiveComboBox.Text == "USED")
                    {
                        hourMeterTriggerComboBox.Enabled = true;
                        hourMeterRpmTextBox.Enabled = true;
                    }
                    else
                    {
                        // Both are disabled together, whatever the trigger combo shows.
                        hourMeterTriggerComboBox.Enabled = false;
                        hourMeterRpmTextBox.Enabled = false;
                    }
                    break;
                case frmEnum.eId.e_hourMeterTriggerComboBox:
                    // The trigger only matters while the hour meter is USED; otherwise both fields
                    // were already disabled by the case above and stay that way.
                    if (hourMeterActiveComboBox.Text == "USED")
                    {
                        // The RPM box is editable only when the trigger is RPM; for example, USED
                        // with trigger RPM enables it, and USED with any other trigger disables
                        // it.
                        hourMeterRpmTextBox.Enabled = (hourMeterTriggerComboBox.Text == "RPM");
                    }
                    break;
				
			     // allow special handling of thermocouple change on #7's HW selection
                case frmEnum.eId.e_anIn6HwComboBox:
                    // Runs the thermocouple check before an6LastHwText is updated, because a
                    // refused confirmation puts the hardware combo back to the value still held in
                    // an6LastHwText.
                    processAnlg7Thermocouple(this.init_form_flag, false);

                    // Records whatever the combo now shows, which is the reverted text if the user
                    // answered No, so a later revert goes back to the last accepted choice.
                    this.an6LastHwText = anIn6HwComboBox.Text;
                    // Hardware handling for input #6 runs after the tab and mirror changes, so it
                    // works on the settled page set.
                    anInHandleHwSelection(6);
                    break;
				
                // Anlg input page #6 is special -- if thermocouple is available, its sender and   
                // span config must update its mirror on the input page #7
                case frmEnum.eId.e_anIn6SenderComboBox:

                    // Sender changes on input #6 are copied to input #7 only while the
                    // thermocouple is latched; otherwise input #7 keeps its own sender.
                    if (b_thermocouple_selected)    // special case for thermocouple
                    {
                        // The visible combo and the stored configuration for input #7 are both
                        // set, so the two stay in step even though the input #7 tab is hidden.
                        this.anIn7SenderComboBox.Text = this.anIn6SenderComboBox.Text;
                        this.myCfg.put_array_selected(this.myCfg.node(this.anIn7SenderComboBox), this.anIn6SenderComboBox.Text);
                    }
                    break;

				/* Generic sender (hw) selection allows for switch from unused skipped in 6 into 7*/
                case frmEnum.eId.e_anIn7HwComboBox:
 
                    // THERMOCOUPLE can only be turned on from input #6; choosing it on input #7
                    // while no thermocouple is latched is refused.
                    if ( (anIn7HwComboBox.Text == "THERMOCOUPLE") && !b_thermocouple_selected)
                    {
                        // Outside form setup the user is told why and the previous input #7
                        // hardware text is put back.
                        if (!init_form_flag)
                        {
                            MessageBox.Show("Please configure the thermocouple on analog input #6.",
                                "Thermocouple Select",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // an7LastHwText is left unchanged here, so it still holds the last
                            // accepted value for the next refusal.
                            anIn7HwComboBox.Text = this.an7LastHwText; // revert it back
                        }
                        else
                        {
                            // During form setup no dialog is shown and input #7 falls back to
                            // SENDER instead.
                            anIn7HwComboBox.Text = "SENDER"; // restore on input 7
                        }
                    }
                    else
                    {
                        // Any accepted input #7 hardware choice is recorded before the shared
                        // hardware handling runs, so later reverts have the right value.
                        this.an7LastHwText = anIn7HwComboBox.Text;
                        anInHandleHwSelection(7);
                    }
                    break;

				
                // Ids with no case, such as a combo box given an id but no handling, change
                // nothing.
                default:
                    break;
            }
        }

        #region Dynamic Analog Page Handling

        /* return named tab in the index selction (true is found) */
        private bool getAnlgTab(string tab)
        {
            // Returns true when a tab with the given text exists and selects it; if none matches,
            // the current selection is left as it was.
            bool rtn = false;
            int idx = 0;
            // Walks analogTabControl.Controls in order and counts positions in idx, which becomes
            // the SelectedIndex of a match.
            foreach (TabPage child in analogTabControl.Controls)
            {
                // locate the tab
                if (child.Text == tab)
                {
                    // The loop does not stop at a match, so with two tabs of the same text the
                    // later one ends up selected.
                    rtn = true;
                    this.analogTabControl.SelectedIndex = idx;
                }
                // idx advances for every tab, matched or not, so it always equals the position of
                // the current child.
                idx++;
            }
            return rtn;
        }


        // Manage the UNUSED tabs logically within the Analog Input #7 (index 6)
        // because he needs the subsequent input #7 to configure.
        // Hide and show the tab without actually deleting it, so options for
        // defaulting values are not lost!
        private void processAnlg7Thermocouple(bool init_flag, bool b_unused_selected)
        {
            // err collects put_array_selected results in both branches; it is not returned to the
            // caller.
            int err;

            // Thermocouple branch: runs only while input #6 hardware reads THERMOCOUPLE and the
            // caller is not reporting a move to UNUSED. It asks for confirmation outside form
            // initialisation, then latches b_thermocouple_selected, hides the input #7 tab and
            // copies the input #6 settings onto input #7.
            if( (anIn6HwComboBox.Text == "THERMOCOUPLE") && !b_unused_selected )   // acivating the 6 page
            {
                // Only asked outside form setup; during setup or when the caller passes true, the
                // thermocouple is latched without a prompt.
                if(!init_flag)
                {
                    // confirm the selection, if not change back the anlg6 HW sender selector
                    if (MessageBox.Show("Selecting thermocouple uses Input #6 and Input #7.   \nInput #7 will not be available while thermocouple is selected." +
                        "\n\nDo you wish to continue?",
                        "Thermocouple Select", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        // Answering No restores the hardware combo from an6LastHwText and returns
                        // before anything is latched, removed or copied.
                        anIn6HwComboBox.Text = this.an6LastHwText; // revert it back
                        return;
                    }
                }

                // From here on, the input #6 sender case and the input #7 hardware case treat
                // inputs #6 and #7 as one thermocouple input.
                b_thermocouple_selected = true; // latch the thermocouple selection

                // Remove the input 7 page 
                analogTabControl.TabPages.Remove(Anlg7TabPage);
                Anlg6TabPage.Text = "Analog 6 && 7"; // a tab shows "&&" as "&"; a single "&" marks a mnemonic

                // now reset from the old cfg settings
                err = myCfg.put_array_selected(myCfg.node(anIn7ActiveComboBox), anIn6ActiveComboBox.Text);
                // Each put_array_selected result is OR-combined into err so that one non-zero result
                // is kept across the four writes.
                err |= myCfg.put_array_selected(myCfg.node(anIn7HwComboBox), anIn6HwComboBox.Text);
                // The sender chosen on input #6 is written to input #7's configuration node,
                // matching the mirroring done by the input #6 sender case.
                err |= myCfg.put_array_selected(myCfg.node(anIn7SenderComboBox), anIn6SenderComboBox.Text);
                // Input #7's span is forced to NONE in the configuration, since input #7 only
                // carries the second half of the thermocouple.
                err |= myCfg.put_array_selected(myCfg.node(anIn7SpnComboBox), "NONE");

                // Copies the enabled state first, so a greyed-out input #6 activity combo leaves
                // input #7's greyed-out too.
                anIn7ActiveComboBox.Enabled = anIn6ActiveComboBox.Enabled; // in case already greyed

                // The controls are set to the same values just written to myCfg, so the hidden
                // input #7 page shows what the configuration holds.
                anIn7ActiveComboBox.Text = anIn6ActiveComboBox.Text;
                anIn7DigInCheckBox.Checked = anIn6DigInCheckBox.Checked;
                // The span control matches the NONE written to the configuration above.
                anIn7SpnComboBox.Text = "NONE";
                anIn7HwComboBox.Text = anIn6HwComboBox.Text;
                anIn7SenderComboBox.Text = anIn6SenderComboBox.Text;

                // done being special
            }
            else if( ( anIn6HwComboBox.Text != "THERMOCOUPLE") || ( b_unused_selected && (anIn6HwComboBox.Text == "THERMOCOUPLE")) )   // activating the unused page
            {
                // The page count guards the Add below; with 8 or more pages Anlg7TabPage is not
                // added a second time.
                int num_tabs = analogTabControl.TabPages.Count;
                // During form setup nothing is restored and b_thermocouple_selected is not
                // cleared, so a latched thermocouple survives initialisation.
                if(!init_flag && (num_tabs < 8) )
                {
                    // TabPages.Add appends the page at the end of the tab strip rather than at its
                    // earlier position.
                    analogTabControl.TabPages.Add(Anlg7TabPage);
                    // Drops the combined label set when the thermocouple was latched.
                    Anlg6TabPage.Text = "Analog 6";

                    // Input #7 is reset to fixed defaults in the configuration: UNUSED, SENDER
                    // hardware and the sender named below, not to any values it held before.
                    err = myCfg.put_array_selected(myCfg.node(anIn7ActiveComboBox), "UNUSED");
                    err |= myCfg.put_array_selected(myCfg.node(anIn7HwComboBox), "SENDER");
                    err |= myCfg.put_array_selected(myCfg.node(anIn7SenderComboBox), "ZALDAREN 100 PRESS");

                    // The visible controls get the same three defaults, keeping the page and myCfg
                    // in step.
                    anIn7ActiveComboBox.Text = "UNUSED";
                    anIn7HwComboBox.Text = "SENDER";
                    anIn7SenderComboBox.Text = "ZALDAREN 100 PRESS";

                    // Clearing the latch here lets input #7's hardware combo accept its own
                    // choices again and stops input #6 sender changes being mirrored.
                    b_thermocouple_selected = false;
                }
            }
            // Both branches finish here; the only earlier exit is the refused confirmation.
            return;
        }
        #endregion

        #region KeyHandlers

        /// <summary>
        /// Empty text-change handler; checking of this box is done in its Validating handler
        /// instead.
        /// </summary>
        private void UserIdTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Empty, like the handler above; checking happens on validation.
        /// </summary>
        private void UserVerTextBox_TextChanged(object sender, System.EventArgs e)
        {
		}

		// Various Validate Handlers -- to validate and maintain correctness of the values in some textfields

		private void UserIdTextBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
        	// validate_tbox is given the text box itself; e.Cancel is never set here, so focus
        	// leaves the box whatever the check finds.
        	validate_tbox(UserIdTextBox);
		}

        /// <summary>
        /// Version field checked the same way through validate_tbox.
        /// </summary>
        private void UserVerTextBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
			validate_tbox(UserVerTextBox);
        }

        /// <summary>
        /// Base configuration number, checked through validate_tbox with no change to e.Cancel.
        /// </summary>
        private void BaseCfgNumTextBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
			validate_tbox(BaseCfgNumTextBox);
        }

        /// <summary>
        /// Base configuration version, checked the same way as the fields above.
        /// </summary>
        private void BaseCfgVerTextBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
			validate_tbox(BaseCfgVerTextBox);
        }
        #endregion

    }
}
