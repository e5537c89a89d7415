/*
 * Loads a configuration XML document and moves values between the form's controls and
 * comma-separated records held as the inner text of elements with short tag names. The node
 * overloads turn a control's name or id into a tag. get and put address one field of one element
 * with that tag. get_array and put_array_selected treat a record as a counted option list followed
 * by a selected index. Display text for SPN codes, fault types, hour-meter inputs and units is
 * translated when read and translated back when written, so that it matches the stored option
 * text. read must succeed before any get or put; put raises the changed flag and a successful read
 * or save clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;


namespace XM500_Configurator
{
    /// <summary>
    /// Every get, put and init call works on the single document held in myXmlDoc. Reading another
    /// file therefore changes what all later calls see, and the anInN flags stay at whatever values
    /// they held before.
    /// </summary>
    class XmlParser
    {
        #region Constants

        /// <summary>
        /// offset1 in get and put counts elements with the same tag starting from 1, so INSTANCE_1
        /// selects the first such element in document order and INSTANCE_2 the second.
        /// </summary>
        private const int INSTANCE_1 = 1;
        private const int INSTANCE_2 = 2;
        /// <summary>
        /// GET_ALL (0) as offset2 asks get for the whole record.
        /// </summary>
        private const int GET_ALL = 0;
        /// <summary>
        /// Field positions in a record count from 1 after splitting on commas. In an option list,
        /// field 6 holds the option count n, the options start at field 7, and field 7+n holds the
        /// zero-based selected index. In a plain value record, field 6 is the value, field 7 the
        /// decimal places, field 8 the minimum and field 9 the maximum. For example, with n = 3,
        /// fields 7, 8 and 9 are options and field 10 is the index.
        /// </summary>
        private const int ARRAY_SIZE = 6;
        private const int ARRAY_START = 7;
        private const int DESC_STR = 2;
        private const int TB_VAL = 6;
        private const int TB_DEC = 7;
        private const int TB_MIN = 8;
        private const int TB_MAX = 9;  
        /// <summary>
        /// Fault type strings as they are stored in the XML option lists. PutFaultTypeXml writes
        /// the four without a direction when boxChecked is true and the RISE or FALL forms
        /// otherwise. SetFaultTypeCbox maps all twelve back to a type index and a condition index.
        /// </summary>
        private const string s_amber_delay = "ALARM DELAY";
        private const string s_amber_no_delay = "ALARM NO DELAY";
        private const string s_red_delay = "SHUTDOWN DELAY";
        private const string s_red_no_delay = "SHUTDOWN NO DELAY";
        private const string s_rising_amber_delay = "RISE ALARM DELAY";
        private const string s_rising_amber_no_delay = "RISE ALARM NODELAY";
        private const string s_rising_red_delay = "RISE SHUTDOWN DELAY";
        private const string s_rising_red_no_delay = "RISE SHUTDOWN NODELAY";
        private const string s_falling_amber_delay = "FALL ALARM DELAY";
        private const string s_falling_amber_no_delay = "FALL ALARM NODELAY";
        private const string s_falling_red_delay = "FALL SHUTDOWN DELAY";
        private const string s_falling_red_no_delay = "FALL SHUTDOWN NODELAY";
        private const string s_none = "NONE";
        /// <summary>
        /// Display text for the fault type combo box. SetFormAnInTypeCbox adds these in this order
        /// after NONE, so indices 1 to 4 line up with the index switches in SetFaultTypeCbox and
        /// PutFaultTypeXml. translateDigFltDesc converts these to and from the first four stored
        /// alarm strings.
        /// </summary>
        private const string s_amber_alarm_with_delay = "Amber Alarm With Delay";
        private const string s_amber_alarm_without_delay = "Amber Alarm Without Delay";
        private const string s_red_alarm_with_delay = "Red Alarm With Delay";
        private const string s_red_alarm_without_delay = "Red Alarm Without Delay";
        /// <summary>
        /// Short input names as stored in the S249 option list, with their long display forms
        /// below. translateHrMeterDesc converts in both directions, so a stored "ANLG IN 3" shows
        /// as "Analog 3 as Digital" and is turned back into "ANLG IN 3" before it is written.
        /// </summary>
        private const string s_dig_input_1 = "INPUT 1";
        private const string s_dig_input_2 = "INPUT 2";
        private const string s_dig_input_3 = "INPUT 3";
        private const string s_dig_input_4 = "INPUT 4";
        private const string s_anlg_input_1 = "ANLG IN 1";
        private const string s_anlg_input_2 = "ANLG IN 2";
        private const string s_anlg_input_3 = "ANLG IN 3";
        private const string s_anlg_input_4 = "ANLG IN 4";
        private const string s_anlg_input_5 = "ANLG IN 5";
        private const string s_anlg_input_6 = "ANLG IN 6";
        private const string s_anlg_input_7 = "ANLG IN 7";
        private const string s_dig_input_1_lng = "Digital Input 1";
        private const string s_dig_input_2_lng = "Digital Input 2";
        private const string s_dig_input_3_lng = "Digital Input 3";
        private const string s_dig_input_4_lng = "Digital Input 4";
        private const string s_anlg_input_1_lng = "Analog 1 as Digital";
        private const string s_anlg_input_2_lng = "Analog 2 as Digital";
        private const string s_anlg_input_3_lng = "Analog 3 as Digital";
        private const string s_anlg_input_4_lng = "Analog 4 as Digital";
        private const string s_anlg_input_5_lng = "Analog 5 as Digital";
        private const string s_anlg_input_6_lng = "Analog 6 as Digital";
        private const string s_anlg_input_7_lng = "Analog 7 as Digital";
        /// <summary>
        /// Condition entries added by SetFormAnInCondCbox. Index 0, greater than, pairs with the
        /// RISE strings and index 1, less than, pairs with the FALL strings.
        /// </summary>
        private const string s_input_greater_than_setpoint = "Input Greater Than Setpoint";
        private const string s_input_less_than_setpoint  = "Input Less Than Setpoint";

        #region frm_maintop_TextBox_names
        /// <summary>
        /// Control names that node(TextBox) compares against exactly to choose one of the six
        /// header tags.
        /// </summary>
        private const string s_base_job_num_tbox = "BaseJobNumTextBox";
        private const string s_base_job_ver_tbox = "BaseJobVerTextBox";
        private const string s_base_cfg_num_tbox = "BaseCfgNumTextBox";
        private const string s_base_cfg_ver_tbox = "BaseCfgVerTextBox";
        private const string s_base_usr_num_tbox = "UserIdTextBox";
        private const string s_base_usr_ver_tbox = "UserVerTextBox";
        #endregion

        public enum eAlarm {eNone, eAmberDelay, eAmberNoDelay, eRedDelay, eRedNoDelay};
        public enum eCond {eGreaterThan, eLessThan};
        /// <summary>
        /// Result codes of get: 0 record found, 3 no element with that tag.
        /// </summary>
        public enum ValType {val_range_ok = 0, val_no_rec_found = 3};
        #endregion

        /// <summary>
        /// Stays null until read is first called. While it is null, get and put show a message and
        /// return 2, and save reports an unknown error.
        /// </summary>
        private XmlDocument myXmlDoc;
        /// <summary>
        /// Only put sets this, and only when a written field differs from the text that was there.
        /// A successful read or save clears it.
        /// </summary>
        private bool my_data_changed = false;

        /// <summary>
        /// One flag per analog input, set by ProcessSetAnlgOrDigState. A flag is true when that
        /// input's analog-as-digital record is USED and the analog record is not. init(mComboBox)
        /// passes the flag to SetFaultTypeCbox for the Fault1 type boxes of inputs 1 to 7, so
        /// SetAnlgOrDigState must run for an input before that box is initialised if the flag is to
        /// be current.
        /// </summary>
        public bool anIn1CheckBoxChecked = false;
        public bool anIn2CheckBoxChecked = false;
        public bool anIn3CheckBoxChecked = false;
        public bool anIn4CheckBoxChecked = false;
        public bool anIn5CheckBoxChecked = false;
        public bool anIn6CheckBoxChecked = false;
        public bool anIn7CheckBoxChecked = false;


        public XmlParser()
        {
        }

        ~XmlParser()
        {
        }


        // called from frmMain to indicate if the config values have been changed since last save
        public bool data_changed()
        {
            return my_data_changed;
        }


        /// <summary>
        /// myXmlDoc is replaced before Load runs, so a failed load leaves a new empty document in
        /// place, neither the previous one nor null. Later get calls then find no elements and
        /// return 3. Only XmlException is turned into false; missing-file and other I/O exceptions
        /// from Load propagate to the caller.
        /// </summary>
        public bool read(string fileSpec)
        {
            try
            {
                myXmlDoc = new XmlDocument();
                myXmlDoc.Load(fileSpec);
                // A freshly loaded document starts out marked as unchanged.
                my_data_changed = false;   
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }  


        /// <summary>
        /// Writes the whole document back to fileSpec and clears the changed flag only on success.
        /// Every exception is caught, shown in a message box whose text depends on the exception
        /// type, and reported as false, so callers only need to check the result. A null document
        /// raises NullReferenceException, which ends up in the unknown-error branch.
        /// </summary>
        public bool save(string fileSpec)
        {
            try
            {
                myXmlDoc.Save(fileSpec);
                my_data_changed = false;
                return true;
            }
            catch (Exception ex)
            {
                if (ex is UnauthorizedAccessException)
                {
                    MessageBox.Show("Can't save file - insufficient priviliges", "Write Access Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                else if (ex is XmlException)
                {
                    MessageBox.Show("Can't save XML Document", "XML Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                else
                {
                    MessageBox.Show("Can't save file - Unknown Error", "Access Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                return false;
            }
        }


        /// <summary>
        /// Fills a header text box from its tag, and the field read depends on the tag. JobNumber
        /// and VersionNumber keep their value in field 1, P3 and P4 in field 3, and any other tag,
        /// including P1 and P2, in the usual value field 6. The box text is always overwritten, and
        /// it becomes empty when the tag or the field is missing.
        /// </summary>
        public int init(System.Windows.Forms.TextBox tbox)
        {
            int retVal = 0;
            string sSelected = "";
            
            string Node = node(tbox);
            if (Node == "JobNumber" || Node == "VersionNumber") 
            {
                // A record with no comma splits into a single field, so field 1 is then the
                // element's whole inner text.
                retVal = get(ref sSelected, Node, INSTANCE_1, 1);
            }
            else if(Node == "P3" || Node == "P4")
            {
                // P3 and P4 read field 3, unlike P1 and P2, which fall through to field 6 below.
                retVal = get(ref sSelected, Node, INSTANCE_1, 3);
            }
            else 
            {
                retVal = get(ref sSelected, Node, INSTANCE_1, TB_VAL);
            }
            tbox.Text = sSelected;

            return retVal;
        }


        /// <summary>
        /// Reads the value, decimal places and limits into the box through getValWithRange, then
        /// displays the scaled value held in sSelected. The text is set even when the read failed;
        /// sSelected then keeps whatever it held before this call.
        /// </summary>
        public int init(mTextBox tbox)
        {
            int retVal;

            string Node = node(tbox);

            // test
            if(node(tbox) == "S251")
            {
                retVal = getValWithRange(ref tbox, Node);
            }
            else
            {
                retVal = getValWithRange(ref tbox, Node);
            }


            // default config file did not contain valid sender point limits.
            if ((tbox.id == frmEnum.eId.e_sndr1_pts) || (tbox.id == frmEnum.eId.e_sndr2_pts))
            {
                // This minimum is applied after the read, so for the two sender point boxes it
                // replaces any minimum the record supplied.
                tbox.iMin = 2;//2:Sender points from line 6
            }

            // test odd text corruption
            tbox.Text = "";

            // The value has already been scaled by getValWithRange. For example, a stored 125 with
            // one decimal place shows as 12.5.
            tbox.Text = tbox.sSelected;

            return retVal;
        }


        /// <summary>
        /// Fills a combo box's items and text from the XML. Fault type boxes are built from fixed
        /// lists by SetFaultTypeCbox. Condition boxes and the gauge rate box are skipped. All other
        /// boxes take the option list from get_array, filtered by unit type when the record is an
        /// SPN list. Skipped boxes and boxes with checkXml false return 0; the rest return
        /// get_array's result.
        /// </summary>
        public int init(mComboBox cbox)
        {
            object[] configs;
            string sSelected = "";
            int retVal = 0;
            bool skip_init = false;
            bool spn_flag = false;

            // The gauge rate box keeps its existing items and text. Every other box is cleared
            // first, so a second init does not add the items twice.
            if (cbox.id != frmEnum.eId.e_prop_gaugeRateComboBox)
            {
                cbox.Text = "";
                cbox.Items.Clear();
            }
   
            // With checkXml false the box stays cleared and empty.
            if (cbox.checkXml)
            {
                frmEnum.eSpnUnitType mType;

                switch(cbox.id)
                {
                            // magnetic
                case frmEnum.eId.e_magFault1TypeComboBox:
                    // Each fault type box is filled with fixed display strings, and its peer
                    // receives the two condition entries. The magnetic, analog 0 and all Fault2
                    // boxes always pass false. The Fault1 boxes of analog inputs 1 to 7 pass the
                    // flag that SetAnlgOrDigState set for that input.
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_magFault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                            // analog inputs
                case frmEnum.eId.e_anIn0Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn0Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn1Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn1CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn1Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn2Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn2CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn2Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn3Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn3CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn3Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn4Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn4CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn4Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn5Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn5CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn5Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn6Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn6CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn6Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn7Fault1TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, anIn7CheckBoxChecked);
                    skip_init = true;
                    break;

                case frmEnum.eId.e_anIn7Fault2TypeComboBox:
                    SetFaultTypeCbox(ref cbox, cbox.peer, false);
                    skip_init = true;
                    break;


                            // populate comboBoxes built with action in code
                case frmEnum.eId.e_magFault1CondComboBox:
                // Condition boxes get no items here; SetFaultTypeCbox fills whichever box it is
                // given as peer.
                case frmEnum.eId.e_magFault2CondComboBox:
                case frmEnum.eId.e_anIn0Fault1CondComboBox:
                case frmEnum.eId.e_anIn0Fault2CondComboBox:
                case frmEnum.eId.e_anIn1Fault1CondComboBox:
                case frmEnum.eId.e_anIn1Fault2CondComboBox:
                case frmEnum.eId.e_anIn2Fault1CondComboBox:
                case frmEnum.eId.e_anIn2Fault2CondComboBox:
                case frmEnum.eId.e_anIn3Fault1CondComboBox:
                case frmEnum.eId.e_anIn3Fault2CondComboBox:
                case frmEnum.eId.e_anIn4Fault1CondComboBox:
                case frmEnum.eId.e_anIn4Fault2CondComboBox:
                case frmEnum.eId.e_anIn5Fault1CondComboBox:
                case frmEnum.eId.e_anIn5Fault2CondComboBox:
                case frmEnum.eId.e_anIn6Fault1CondComboBox:
                case frmEnum.eId.e_anIn6Fault2CondComboBox:
                case frmEnum.eId.e_anIn7Fault1CondComboBox:
                case frmEnum.eId.e_anIn7Fault2CondComboBox:
                    skip_init = true;
                    break;

                // The gauge rate box is neither cleared above nor filled by this method.
                case frmEnum.eId.e_prop_gaugeRateComboBox:
                    skip_init = true;
                    break;


                default:
                    skip_init = false;
                    break;
                }



                // Every other box uses the record's option list. get_array returns 3 when the tag
                // has no element or the record has no option count.
                if(skip_init == false)
                {
                    // find and store SPN value from XML
                    retVal = get_array(out configs, node(cbox), ref sSelected, out spn_flag);

                    if (retVal == 0)
                    {
                        // SPN lists are filtered by the unit type of each option. On the magnetic
                        // SPN box, "190 - Engine Speed" maps to e_rpm and is kept, while "110 -
                        // Engine Coolant Temp" maps to e_temp and is dropped. On the general SPN
                        // boxes the first is dropped and the second kept. NONE stays on the two
                        // special boxes through the explicit check and on the others because it
                        // maps to e_none.
                        if (spn_flag)
                        {
                            foreach (string item in configs)
                            {
                                mType = getSpnUnitType(item);

                                switch(cbox.id)
                                {
                                    case frmEnum.eId.e_magSpnComboBox:
                                        if ((isMagSpn(mType)) || (item == s_none))
                                        {
                                            cbox.Items.Add(item);
                                        }
                                        break;

                                    case frmEnum.eId.e_anIn0SpnComboBox:
                                        if ((isVoltSpn(mType)) || (item == s_none))
                                        {
                                            cbox.Items.Add(item);
                                        }
                                        break;

                                   // Every other SPN box excludes both magnetic and voltage types,
                                   // so those SPNs appear only on the magnetic and analog 0 boxes.
                                   default:
                                        if ((isMagSpn(mType) == false) && (isVoltSpn(mType) == false))
                                        {
                                            cbox.Items.Add(item);
                                        }
                                        break;
                                }
                            }

                            // set selected combobox text
                            cbox.Text = sSelected;
                        }
                        else
                        {
                            // Non-SPN lists are added unfiltered. get_array has already translated
                            // them when the record is a fault, hour-meter or units list.
                            cbox.Items.AddRange(configs);
                            cbox.Text = sSelected;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Unit types the magnetic SPN box accepts. getSpnUnitType gives these for code 84
        /// (wheel-based speed), 245 (distance) and 190, 191 and 161 (rpm).
        /// </summary>
        private bool isMagSpn(frmEnum.eSpnUnitType mType)
        {
            switch (mType)
            {
                case frmEnum.eSpnUnitType.e_wheel_based_speed:
                case frmEnum.eSpnUnitType.e_distance:
                case frmEnum.eSpnUnitType.e_rpm:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only e_voltage counts here, which getSpnUnitType gives for codes 158, 167 and 168.
        /// </summary>
        private bool isVoltSpn(frmEnum.eSpnUnitType mType)
        {
            if (mType == frmEnum.eSpnUnitType.e_voltage)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the bad sender check box is backed by XML. It is checked when the selected entry of
        /// the M5 option list is exactly YES, compared ordinally and case-sensitively. Any other
        /// check box is left unchanged, and 0 is returned.
        /// </summary>
        public int init(System.Windows.Forms.CheckBox checkbox)
        {
            bool dummy;
            object[] configs;
            string sSelected = "";
            int retVal = 0;

            if (checkbox.Name == "badSenderCheckBox")
            {
                // check if badSender option has been selected and update checkbox
                retVal = get_array(out configs, "M5", ref sSelected, out dummy);

                if (retVal == 0)
                {
                    checkbox.Checked = (sSelected == "YES") ? true : false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true when the box name contains the lowercase text "sender" anywhere. The match
        /// is case-sensitive, so a name containing only "Sender" does not count.
        /// </summary>
        private bool isCustSndr(ref mTextBox tbox)
        {
            if (tbox.Name.IndexOf("sender") == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the whole record for sNode and fills the box from fixed fields: 6 value, 7 decimal
        /// places, 8 minimum and 9 maximum. When the decimal places are above 0, the float limits
        /// and the displayed value are divided by 10 to that power. For example, fields 6 to 9 of
        /// "125,1,0,500" give iDecPlaces 1, fMin 0, fMax 50 and sSelected "12.5"; put later
        /// multiplies this back to 125.
        /// </summary>
        private int getValWithRange(ref mTextBox tbox, string sNode)
        {
            string data = "";
            int retVal = get(ref data, sNode, INSTANCE_1, GET_ALL);
            // A missing element returns 3, or 2 when no document is loaded, before any box
            // property is touched.
            if (retVal != 0)
            {
                return retVal;
            }
            string[] s;
            int count;
            int val;

            try
            {
                s = data.Split(',');


                count = 0;
                foreach (string line in s)
                {


                    count++;
                    // The decimal places arrive in field 7, after the value in field 6, so scaling
                    // waits until the loop has finished.
                    if (count == TB_DEC)
                    {
                        tbox.iDecPlaces = System.Convert.ToInt32(line);
                    }
                    if (count == TB_VAL)
                    {
                        // The value is trimmed. The numeric fields are not trimmed, but
                        // Convert.ToInt32 accepts leading and trailing whitespace.
                        tbox.sSelected = line.Trim();

                        // The engine running data value is rewritten as an unsigned number, so a
                        // stored -1 displays as 4294967295.
                        if (tbox.id == frmEnum.eId.e_engRunningDataTextBox)
                        {
                            tbox.sSelected = ConvertUint32String(tbox.sSelected);
                        }
                    }
                    if (count == TB_MIN)
                    {
                        tbox.iMin = System.Convert.ToInt32(line);
                    }
                    if (count == TB_MAX)
                    {
                        tbox.iMax = System.Convert.ToInt32(line);
                        // Field 9 is the last field used, so the rest of the record is skipped. A
                        // record shorter than 9 fields leaves the missing properties at their
                        // earlier values.
                        break;
                    }
                }

                // iMin and iMax stay as raw integers; only fMin, fMax and the displayed text are
                // scaled. Math.Pow returns double, so the division is done in double. For example,
                // iMin 5 with two places gives fMin 0.05, not 0.
                if (tbox.iDecPlaces > 0)
                {
                    tbox.fMin = (float)(tbox.iMin / Math.Pow(10.0, tbox.iDecPlaces));
                    tbox.fMax = (float)(tbox.iMax / Math.Pow(10.0, tbox.iDecPlaces));

                    if (tbox.sSelected != "")
                    {
                        // The stored value is parsed as an integer before scaling, so text with a
                        // decimal point raises FormatException and ends in the catch below.
                        val = System.Convert.ToInt32(tbox.sSelected);
                        double d_Val = val;
                        d_Val /= Math.Pow(10.0, tbox.iDecPlaces);
                        // double.ToString drops trailing zeros, so a stored 120 with one place
                        // displays as "12", not "12.0".
                        tbox.sSelected = d_Val.ToString();
                    }
                }
            }
            catch(Exception ex)
            {
                if(ex is FormatException)
                {
                    MessageBox.Show("Format Exception error while processing config file: "
                        + tbox.Name + "\nDefault configuration Will be loaded ", "Config Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex is OverflowException)
                {
                    MessageBox.Show("Overflow Exception error while processing config file: "
                        + tbox.Name + "\nDefault configuration Will be loaded ", "Config Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Any exception ends with 4, including types other than the two that show a
                // message. Properties set before the failing field keep their new values.
                retVal = 4;
            }

            return retVal;
        }

        /// <summary>
        /// Parses base-10 text and returns it as an unsigned 32-bit number in text form. Text with
        /// a minus sign is parsed as signed and cast; with default unchecked arithmetic it wraps,
        /// so "-2" becomes 4294967294. Text that fits neither type raises FormatException or
        /// OverflowException to the caller, which getValWithRange catches.
        /// </summary>
        public string ConvertUint32String(string s)
        {
            uint iRunData;
            if (s.Contains("-"))
            {
                iRunData = (uint)System.Convert.ToInt32(s, 10);
            }
            else
            {
                iRunData = System.Convert.ToUInt32(s, 10);
            }

            return iRunData.ToString();
        }

        /// <summary>
        /// Decides between an analog input and its analog-as-digital use. The method goes further
        /// only when the digital box's record has USED selected. It then picks the anInN flag that
        /// matches the digital box id and passes it by reference to ProcessSetAnlgOrDigState. If
        /// the record is not USED, or the id is not one of the seven, no flag changes.
        /// </summary>
        public void SetAnlgOrDigState(ref mComboBox cbox_dig, ref mComboBox cbox_anlg)
        {
            object[] configs;
            string sSelected = "";
            bool dummy;

            // find and store SPN value from XML
            int retVal = get_array(out configs, node(cbox_dig), ref sSelected, out dummy);

            // A missing record leaves sSelected empty, and that also skips the check.
            if (sSelected == "USED")
            {
                switch (cbox_dig.id)
                {
                    case frmEnum.eId.e_anAsDig1ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn1CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig2ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn2CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig3ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn3CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig4ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn4CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig5ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn5CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig6ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn6CheckBoxChecked);
                        break;

                    case frmEnum.eId.e_anAsDig7ActiveComboBox:
                        ProcessSetAnlgOrDigState(ref cbox_dig, ref cbox_anlg, ref anIn7CheckBoxChecked);
                        break;

                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Called only when the analog-as-digital record is USED. If the analog record is USED as
        /// well, the analog use wins: the flag is cleared, the digital box is set to index 0, and
        /// UNUSED is written as the digital record's selection, provided it is one of the options.
        /// Otherwise the flag is set and the digital use stands.
        /// </summary>
        private void ProcessSetAnlgOrDigState(ref mComboBox cbox_dig, ref mComboBox cbox_anlg, ref bool an_in_chk_box)
        {
            object[] configs;
            string sSelected = "";
            string unusedStr = "UNUSED";
            bool dummy;

            // find and store SPN value from XML
            int retVal = get_array(out configs, node(cbox_anlg), ref sSelected, out dummy);
            // An empty sSelected from a missing analog record counts as not USED, so the digital
            // use stands.
            if (sSelected == "USED")
            {
                an_in_chk_box = false;

                // Setting SelectedIndex to 0 throws when the box holds no items, so the digital
                // box must already have been filled by init.
                cbox_dig.SelectedIndex = 0;
                // Writing through put raises the changed flag when the stored index differs, so
                // this adjustment counts as an unsaved change.
                put_array_selected(node(cbox_dig), unusedStr);
            }
            else
            {
                an_in_chk_box = true;  // an_in checkbox buttons are checked and skipped on display
            }
        }


        /// <summary>
        /// Returns field 6 of the first element as the option count, or 0 when the tag or field is
        /// missing. The text goes through Convert.ToInt32 with no catch, so a non-numeric field 6
        /// throws to the caller. On a plain value record field 6 is the value itself, so the number
        /// returned is that value.
        /// </summary>
        public int getArraySize(string Node)
        {
            string data = "";
            int size = 0;

            get(ref data, Node, INSTANCE_1, ARRAY_SIZE);   // offset2 used to return ARRAY_SIZE
            // get appends the field to data, which is why data starts empty.
            if (data != "")
            {
                size = System.Convert.ToInt32(data);
            }
            
            return size;
        }

        /// <summary>
        /// Detects an SPN option list by the text " SPN," anywhere in the record, that is, a field
        /// ending in a space and SPN that is followed by another field. The check is
        /// case-sensitive, and a last field with no comma after it does not match.
        /// </summary>
        public bool isSpn(string data)
        {
           if (data.IndexOf(" SPN,") == -1)
           {
               return false;
           }
           return true;
        }


        /// <summary>
        /// Loads an option list: field 6 gives the count n, fields 7 to 6+n are the options, and
        /// field 7+n is the zero-based selected index. Options are translated for display by the
        /// first rule that applies: SPN, fault type, hour meter (S249) or units (M2 to M4).
        /// sSelected receives the translated option at the index. For example, n = 3 gives start 7
        /// and end 10; fields 7 to 9 fill mArray[0..2], and a field 10 of "2" selects mArray[2].
        /// </summary>
        public int get_array(out object[] mArray, string Node, ref string sSelected, out bool spn_flag)
        {
            string data = "";
            string publicDesc = "";
            // Stays 3 when the record has no option count, so an empty array is returned together
            // with 3.
            int retVal = (int)ValType.val_no_rec_found;         // invalid node name
            int array_size = getArraySize(Node);  //array_size only, discard offset
            
            // The array always has n slots, even when n is 0. Slots beyond the end of a short
            // record stay null.
            mArray = new object[array_size];

            spn_flag = false;

            if (array_size > 0)
            {
                retVal = get(ref data, Node, INSTANCE_1, GET_ALL);
                if (retVal == 0)
                {
                    // SPN detection comes first, so a record that passes both the SPN and the
                    // fault test is treated as SPN.
                    spn_flag = isSpn(data);

                    bool isFault = isDigFlt(data);
                    bool isHrMeter = false;
                    bool isUnits = false;

                    // S249 and M2 to M4 are recognised by tag, while SPN and fault lists are
                    // recognised by their content.
                    if (Node == "S249")
                    {
                        isHrMeter = true;
                    }

                    if ((Node == "M2") || (Node == "M3") || (Node == "M4"))
                    {
                        isUnits = true;
                    }

                    // Fields keep their spacing, so mArray holds option text exactly as stored
                    // apart from the translation.
                    string[] s = data.Split(',');

                    int count = 0;
                    int k = 0;
                    int start = ARRAY_START;
                    int end = start + array_size;
                    foreach (string line in s)
                    {
                        count++;
                        if ((count >= start) && (count < end))
                        {
                            if (spn_flag == true)
                            {
                                publicDesc = line;
                                appendSpnDesc(ref publicDesc);
                                mArray[k] = publicDesc;
                                publicDesc = "";
                            }
                            else if (isFault == true)
                            {
                                publicDesc = line;
                                translateDigFltDesc(ref publicDesc);
                                mArray[k] = publicDesc;
                                publicDesc = "";
                            }
                            else if (isHrMeter == true)
                            {
                                publicDesc = line;
                                translateHrMeterDesc(ref publicDesc);
                                mArray[k] = publicDesc;
                                publicDesc = "";
                            }
                            else if (isUnits == true)
                            {
                                publicDesc = line;
                                translateUnitsDesc(ref publicDesc, Node);
                                mArray[k] = publicDesc;
                                publicDesc = "";

                            }
                            else
                            {
                                mArray[k] = line;
                            }

                            k++;
                        }
                        // The field just after the last option holds the index. sSelected is set
                        // only when the record reaches this field, so a shorter record leaves the
                        // caller's value unchanged. An index of n or more falls back to option 0.
                        if (count == end)
                        {
                            int index = System.Convert.ToInt32(line);
                            if (index >= array_size)
                            {
                                index = 0;
                            }
                            // sSelected is translated text, so it matches an item in a combo box
                            // filled from this same array.
                            sSelected = mArray[index].ToString();
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Maps unit option text in both directions with one function, so the same call serves both
        /// reading and writing. ENGLISH and US STANDARD swap with each other. Plain METRIC gains
        /// the unit for its tag (M2 KPH, M3 KPA, M4 C), and any suffixed form goes back to METRIC.
        /// For example, a stored METRIC on M3 shows as METRIC (KPA), and selecting that writes
        /// METRIC back. Text matching no rule is left unchanged.
        /// </summary>
        private void translateUnitsDesc(ref string inStr, string Node)
        {
            if (inStr == "ENGLISH")
            {
                inStr = "US STANDARD";
            }
            else if (inStr == "US STANDARD")
            {
                inStr = "ENGLISH";
            }
            else if ((inStr == "METRIC")
                && (Node == "M2"))
            {
                inStr = "METRIC (KPH)";
            }
            else if ((inStr == "METRIC")
                && (Node == "M3"))
            {
                inStr = "METRIC (KPA)";
            }
            else if ((inStr == "METRIC")
                && (Node == "M4"))
            {
                inStr = "METRIC (C)";
            }
            else if ((inStr == "METRIC (KPH)")
                || (inStr == "METRIC (KPA)")
                || (inStr == "METRIC (C)"))
            {
                inStr = "METRIC";
            }
        }

        /// <summary>
        /// Finds the offset1-th element with tag Node, counting from 1, and reads its inner text.
        /// With offset2 0 the whole text is returned. Otherwise the text is split on commas and
        /// field offset2, counted from 1, is appended to data, which is why callers pass an empty
        /// string. A field beyond the end of the record leaves data unchanged.
        /// </summary>
        public int get(ref string data, string Node, int offset1, int offset2)
        {
            int count = 0;
            XmlNodeList nodes = null;     // list of Nodes found

            if (myXmlDoc == null)
            {
                MessageBox.Show("XML Document is not open", "XML Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 2; // general failure
            }

            nodes = myXmlDoc.GetElementsByTagName(Node);

            string strdata = null;

            foreach (XmlNode node in nodes)
            {
                // The break right after the match means count never goes past offset1.
                if (++count == offset1)
                {
                    strdata = node.InnerText;

                    if (offset2 == GET_ALL)     // all instances are requested
                    {
                        data = strdata;
                    }
                    else
                    {
                        string[] s = strdata.Split(',');
                        int count2 = 0;
                        foreach (string line in s)
                        {
                            if (++count2 == offset2)
                            {
                                // Only one field can equal offset2, so the append adds a single
                                // field.
                                data = data + line; // data holds instance string
                            }
                        }
                    }
                    break;
                }
            }
            // count is 0 only when no element has the tag. When offset1 exceeds the number of
            // elements, the loop ends with nothing read and 0 is still returned.
            if (count == 0)
            {
                return (int)ValType.val_no_rec_found;    // invalid node name
            }
            return (int)ValType.val_range_ok;  // success
        }


        /// <summary>
        /// Writes the selection of an option list by finding the option text and storing its
        /// zero-based position in the index field. The display text is first turned back into
        /// stored form: SPN text is cut to its first word, and fault, units and S249 text are
        /// translated. For example, with options 100, 110 and 190 in fields 7 to 9, selecting "190
        /// - Engine Speed" becomes "190", found at position 2, and "2" is written to field 10.
        /// </summary>
        public int put_array_selected(string Node, string sSelected)
        {
            string data = "";
            string publicDesc = "";
            // Returns 1 when the list has no count. Otherwise it returns the result of get or put,
            // so a selection that matches no option returns 0 without writing anything.
            int retVal = 1;
            int array_size = getArraySize(Node);  //array_size only, discard offset

            if (array_size > 0)
            {
                retVal = get(ref data, Node, INSTANCE_1, GET_ALL);
                // The whole record is split at the same field positions that get_array uses.
                string[] s = data.Split(',');

                if (isSpn(data) == true)
                {
                    // The stored options hold only the code, because appendSpnDesc adds the name
                    // only to the in-memory copy. The display text therefore goes back to the bare
                    // code.
                    publicDesc = getShortSpnDesc(ref sSelected);
                }
                else if (isDigFlt(data) == true)
                {
                    publicDesc = sSelected;
                    translateDigFltDesc(ref publicDesc);
                }
                else if (isUnitsData(Node) == true)
                {
                    publicDesc = sSelected;
                    translateUnitsDesc(ref publicDesc, Node);
                }
                else if (Node == "S249")
                {
                    publicDesc = sSelected;
                    translateHrMeterDesc(ref publicDesc);
                }
                else
                {
                    publicDesc = sSelected;
                }

                int count = 0;
                // itemIndex counts only options, so it is zero-based even though the options start
                // at field 7.
                int itemIndex = 0;

                int start = ARRAY_START;
                int end = start + array_size;
                foreach (string line in s)
                {
                    count++;
                    if ((count >= start) && (count < end))
                    {
                        // The comparison is exact and case-sensitive against the raw field text,
                        // spaces included.
                        if (line == publicDesc)
                        {
                            // offset2 end is the index field, one past the last option.
                            retVal = put(Convert.ToString(itemIndex), Node, INSTANCE_1, end);
                            break;
                        }
                        itemIndex++;
                    }
                }
            }

            return retVal;
        }


        /// <summary>
        /// True for the three unit tags, the same set get_array checks inline.
        /// </summary>
        public bool isUnitsData(string Node)
        {
            if ((Node == "M2") || (Node == "M3") || (Node == "M4"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Header boxes write their text unscaled.
        /// </summary>
        public int put(TextBox tbox, string Node, int offset1, int offset2)
        {
            return put(tbox.Text, Node, offset1, offset2, 0);
        }

        /// <summary>
        /// Passes the box's decimal places so the displayed value is scaled back to the stored
        /// integer form.
        /// </summary>
        public int put(mTextBox tbox, string Node, int offset1, int offset2)
        {
            return put(tbox.Text, Node, offset1, offset2, tbox.iDecPlaces);
        }

        /// <summary>
        /// Writes data into field offset2 of the offset1-th element with tag Node. With dec_places
        /// above 0 the text is parsed as a double and multiplied by 10 to that power, so "12.5"
        /// with one place is stored as "125". The record is re-joined with commas afterwards, so
        /// every other field keeps its text.
        /// </summary>
        public int put(string data, string Node, int offset1, int offset2, int dec_places = 0)
        {
            int count = 0;
            XmlNodeList nodes = null;     // list of Nodes found

            string temp = data;
            if (dec_places > 0)
            {
                double dVal = System.Convert.ToDouble(temp);
                dVal *= Math.Pow(10.0, dec_places);
                temp = dVal.ToString();
            }

            if (myXmlDoc == null)
            {
                MessageBox.Show("XML Document is not open", "XML Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 2; // general failure
            }

            nodes = myXmlDoc.GetElementsByTagName(Node);

            string strdata = null;

            foreach (XmlNode node in nodes)
            {
                if (++count == offset1)
                {
                    strdata = node.InnerText;
                    string[] s = strdata.Split(',');
                    int count2 = 0;
                    foreach (string line in s)
                    {
                        if (++count2 == offset2)
                        {
                            // s[count2 - 1] is the current field, the same as line. The flag is
                            // only raised here, never cleared, so a later write restoring the old
                            // value still leaves the document marked changed.
                            if ((s[count2 - 1] != temp) && (my_data_changed == false))
                            {
                                my_data_changed = true;
                            }
                            s[count2 - 1] = temp;
                            break;
                        }
                    }
                    // Joining with single commas puts back the same separators that Split removed,
                    // so only the targeted field's text differs.
                    node.InnerText = string.Join(",", s);
                    break;
                }
            }
            // Returns 0 even when no element or field matched and nothing was written. Only a
            // missing document gives 2.
            return 0;  // success
        }

        /// <summary>
        /// Returns the text before the first space, so "190 - Engine Speed" gives "190", and a
        /// string with no space comes back whole. The ref parameter is read but never reassigned.
        /// </summary>
        public string getShortSpnDesc(ref string inStr)
        {
            return inStr.Split(' ')[0];
        }


        /// <summary>
        /// Turns a bare SPN code from the XML into display text by appending a name; a code not
        /// listed is left bare. Matching is on the exact field text, so a code with surrounding
        /// spaces gets no name. The spacing before the dash varies between entries, which does not
        /// matter to getShortSpnDesc or getSpnUnitType because both use only the part before the
        /// first space.
        /// </summary>
        private void appendSpnDesc(ref string inStr)
        {   
            switch(inStr)
            {
                    // temp SPNS
                case "52":
                    inStr = inStr + "  - Engine Intercooler Temp";
                break;

                case "79":
                    inStr = inStr + "  - Road Surface Temp";
                break;

                case "169":
                    inStr = inStr + " - Cargo Ambient Temp";
                break;

                case "170":
                    inStr = inStr + " - Cab Interior Temp";
                break;

                case "171":
                    inStr = inStr + " - Ambient Air Temp";
                break;

                case "172":
                    inStr = inStr + " - Engine Air Inlet Temp";
                break;

                case "174":
                    inStr = inStr + " - Engine Fuel Temp 1";
                break;

                case "175":
                    inStr = inStr + " - Engine Oil Temperature 1";
                break;

                case "176":
                    inStr = inStr + " - Engine Turbo Oil Temp";
                break;

                case "177":
                    inStr = inStr + " - Transmission Oil Temp";
                break;

                case "242":
                    inStr = inStr + " - Tire Temperature";
                    break;

                case "120":
                    inStr = inStr + " - Hydraulic Retarder Oil Temp";
                    break;

                case "441":
                    inStr = inStr + " - Auxiliary Temperature 1";
                    break;

                case "442":
                    inStr = inStr + " - Auxiliary Temperature 2";
                    break;

                // Codes 701 to 716 have names here but no case in getSpnUnitType. They come out as
                // e_none and are listed on the general SPN boxes, not on the magnetic or analog 0
                // boxes.
                case "701":
                    inStr = inStr + " - Auxiliary I/O Input #1";
                    break;

                case "702":
                    inStr = inStr + " - Auxiliary I/O Input #2";
                    break;

                case "703":
                    inStr = inStr + " - Auxiliary I/O Input #3";
                    break;

                case "704":
                    inStr = inStr + " - Auxiliary I/O Input #4";
                    break;

                case "705":
                    inStr = inStr + " - Auxiliary I/O Input #5";
                    break;

                case "706":
                    inStr = inStr + " - Auxiliary I/O Input #6";
                    break;

                case "707":
                    inStr = inStr + " - Auxiliary I/O Input #7";
                    break;

                case "708":
                    inStr = inStr + " - Auxiliary I/O Input #8";
                    break;

                case "709":
                    inStr = inStr + " - Auxiliary I/O Input #9";
                    break;

                case "710":
                    inStr = inStr + " - Auxiliary I/O Input #10";
                    break;

                case "711":
                    inStr = inStr + " - Auxiliary I/O Input #11";
                    break;

                case "712":
                    inStr = inStr + " - Auxiliary I/O Input #12";
                    break;

                case "713":
                    inStr = inStr + " - Auxiliary I/O Input #13";
                    break;

                case "714":
                    inStr = inStr + " - Auxiliary I/O Input #14";
                    break;

                case "715":
                    inStr = inStr + " - Auxiliary I/O Input #15";
                    break;

                case "716":
                    inStr = inStr + " - Auxiliary I/O Input #16";
                    break;


                    // pressure
                case "159":
                    inStr = inStr + " - Engine Gas Supply Pressure";
                    break;

                case "1127":
                    inStr = inStr + " - Turbo Boost Pressure 1";
                    break;

                case "1128":
                    inStr = inStr + " - Turbo Boost Pressure 2";
                    break;

                case "164":
                    inStr = inStr + " - Engine Inj Control Press";
                    break;

                case "102":
                    inStr = inStr + " - Eng Intake Man 1 Press";
                    break;

                case "106":
                    inStr = inStr + " - Engine Air Inlet Press";
                    break;

                case "107":
                    inStr = inStr + " - Eng Air Filter 1 Dif Press";
                    break;

                case "108":
                    inStr = inStr + " - Barometric Pressure";
                    break;

                case "109":
                    inStr = inStr + " - Engine Coolant Pressure";
                    break;

                case "112":
                    inStr = inStr + " - Coolant Filter Dif Press";
                    break;

                case "1387":
                    inStr = inStr + " - Auxiliary Pressure 1";
                    break;

                case "1388":
                    inStr = inStr + " - Auxiliary Pressure 2";
                    break;

                // 1638 sits among the pressures here, yet getSpnUnitType classifies it as a
                // temperature, as it does 173 below. The grouping in this switch has no effect on
                // behaviour.
                case "1638":
                    inStr = inStr + " - Hydraulic Temperature";
                    break;

                case "1762":
                    inStr = inStr + " - Hydraulic Pressure";
                    break;

                case "116":
                    inStr = inStr + " - Brake Application Pressure";
                    break;

                case "117":
                    inStr = inStr + " - Brake Primary Pressure";
                    break;

                case "118":
                    inStr = inStr + " - Brake Secondary Pressure";
                    break;

                case "119":
                    inStr = inStr + " - Hydraulic Retarder Pressure";
                    break;

                case "123":
                    inStr = inStr + " - Clutch Pressure";
                    break;

                case "126":
                    inStr = inStr + " - Trans Filter Dif Pressure";
                    break;

                case "127":
                    inStr = inStr + " - Transmission Oil Pressure";
                    break;

                case "100":
                    inStr = inStr + " - Engine Oil Pressure";
                    break;

                case "136":
                    inStr = inStr + " - Aux Vacuum Pressure Reading";
                    break;

                case "137":
                    inStr = inStr + " - Aux Gage Pressure Reading 1";
                    break;

                case "138":
                    inStr = inStr + " - Aux Abs Pressure Reading";
                    break;

                case "173":
                    inStr = inStr + " - Engine Exhaust Gas Temp";
                    break;




                    // volts
                case "158":
                    // These three voltage codes are the ones isVoltSpn accepts through
                    // getSpnUnitType, so they appear only on the analog 0 SPN box.
                    inStr = inStr + " - Key Switch Battery Voltage";
                    break;

                case "167":
                    inStr = inStr + " - Charging System Potential";
                    break;

                case "168":
                    inStr = inStr + " - Battery Potential";
                    break;


                    // misc units
                case "190":
                    // 190, 191, 161, 84 and 245 map to rpm, wheel-based speed or distance, so they
                    // appear only on the magnetic SPN box.
                    inStr = inStr + " - Engine Speed";
                    break;

                case "191":
                    inStr = inStr + " - Trans Output Shaft Speed";
                    break;

                case "161":
                    inStr = inStr + " - Trans Input Shaft Speed";
                    break;

                case "84":
                    inStr = inStr + " -  Wheel-Based Speed";
                    break;

                case "245":
                    inStr = inStr + " - Total Vehicle Distance";
                    break;

                case "247":
                    inStr = inStr + " - Engine Hours Operation";
                    break;

                case "166":
                    inStr = inStr + " - Engine Rated Power";
                    break;

                case "183":
                    inStr = inStr + " - Engine Fuel Rate";
                    break;

                case "98":
                    inStr = inStr + " - Engine Oil Level";
                    break;

                case "114":
                    inStr = inStr + " - Net Battery Current";
                    break;

                case "115":
                    inStr = inStr + " - Alternator Current";
                    break;

                case "94":
                    inStr = inStr + " -  Fuel Delivery Pressure";
                    break;

                case "96":
                    inStr = inStr + " -  Fuel Level";
                    break;

                case "111":
                    inStr = inStr + " - Engine Coolant Level";
                    break;

                case "91":
                    inStr = inStr + "  - Accelerator Pedal Pos 1";
                    break;

                case "92":
                    inStr = inStr + "  - Eng % Load At Current Speed";
                    break;

                case "110":
                    inStr = inStr + " - Engine Coolant Temp";
                    break;

                case "105":
                    inStr = inStr + " - Eng Intake Man 1 Temp";
                    break;

                case "241":
                    inStr = inStr + " - Tire Pressure";
                    break;

                case "124":
                    inStr = inStr + " - Transmission Oil Level";
                    break;

                // The proprietary codes get names here but map to e_none, so they are listed on
                // the general SPN boxes.
                case "523001":
                    inStr = inStr + " - Proprietary Analog #1";
                    break;

                case "523002":
                    inStr = inStr + " - Proprietary Analog #2";
                    break;

                case "523003":
                    inStr = inStr + " - Proprietary Analog #3";
                    break;

                case "523004":
                    inStr = inStr + " - Proprietary Analog #4";
                    break;

                case "523005":
                    inStr = inStr + " - Proprietary Analog #5";
                    break;

                case "523006":
                    inStr = inStr + " - Proprietary Analog #6";
                    break;

                case "523007":
                    inStr = inStr + " - Proprietary Analog #7";
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the type box with NONE and four alarm entries and the condition box with two
        /// entries, then selects both from the stored fault string. The filling must come first,
        /// because setting SelectedIndex beyond the item count throws. Strings without a direction
        /// and RISE strings select condition 0, FALL strings select condition 1, and anything else,
        /// NONE included, selects index 0 in both boxes.
        /// </summary>
        public void SetFaultTypeCbox(ref mComboBox typeBox, mComboBox condBox, bool boxChecked)
        {
            object[] configs;
            string sSelected = "";

            // use form based data to fill out combo box
            SetFormAnInTypeCbox(ref typeBox);
            SetFormAnInCondCbox(ref condBox);

            // find and store SPN value from XML
            bool dum;
            // sSelected is the option text at the stored index, as get_array returns it. A missing
            // record leaves it empty, which leads to the default case.
            int retVal = get_array(out configs, node(typeBox), ref sSelected, out dum);

            // The first four cases are the strings without a direction that PutFaultTypeXml writes
            // when boxChecked is true.
            switch (sSelected)
            {
                case s_amber_delay:  // rising/falling amber with delay
                    typeBox.SelectedIndex = 1;
                    condBox.SelectedIndex = 0;
                break;

                case s_amber_no_delay: // rising/falling amber with no delay
                    typeBox.SelectedIndex = 2;
                    condBox.SelectedIndex = 0;
                break;

                case s_red_delay: // rising/falling red with delay
                    typeBox.SelectedIndex = 3;
                    condBox.SelectedIndex = 0;
                break;                                

                case s_red_no_delay: // rising/falling red with no delay
                    typeBox.SelectedIndex = 4;
                    condBox.SelectedIndex = 0;
                break;                

                case s_rising_amber_delay:  // rising amber with delay
                    typeBox.SelectedIndex = 1;
                    condBox.SelectedIndex = 0;
                break;

                case s_rising_amber_no_delay: // rising amber with no delay
                    typeBox.SelectedIndex = 2;
                    condBox.SelectedIndex = 0;
                break;

                case s_rising_red_delay: // rising red with delay
                    typeBox.SelectedIndex = 3;
                    condBox.SelectedIndex = 0;
                break;

                case s_rising_red_no_delay:
                    typeBox.SelectedIndex = 4;
                    condBox.SelectedIndex = 0;
                break;

                // Only the FALL strings select condition 1, the less-than entry.
                case s_falling_amber_delay: // falling amber with delay
                    typeBox.SelectedIndex = 1;
                    condBox.SelectedIndex = 1;
                break;

                case s_falling_amber_no_delay: // falling amber with no delay
                    typeBox.SelectedIndex = 2;
                    condBox.SelectedIndex = 1;
                break;

                case s_falling_red_delay:  // falling red with delay
                    typeBox.SelectedIndex = 3;
                    condBox.SelectedIndex = 1;
                break;

                case s_falling_red_no_delay: // falling red with no delay
                    typeBox.SelectedIndex = 4;
                    condBox.SelectedIndex = 1;
                break;


                default:     // all others set to NONE
                    typeBox.SelectedIndex = 0;
                    condBox.SelectedIndex = 0;
                break;
            }      
        }


        /// <summary>
        /// The order here fixes the index meaning used by both SetFaultTypeCbox and
        /// PutFaultTypeXml: 0 none, 1 amber with delay, 2 amber without delay, 3 red with delay, 4
        /// red without delay.
        /// </summary>
        private void SetFormAnInTypeCbox(ref mComboBox cbox)
        {
            cbox.Items.Clear();

            cbox.Items.Add(s_none);
            cbox.Items.Add(s_amber_alarm_with_delay);
            cbox.Items.Add(s_amber_alarm_without_delay);
            cbox.Items.Add(s_red_alarm_with_delay);
            cbox.Items.Add(s_red_alarm_without_delay);
        }


        private void SetFormAnInCondCbox(ref mComboBox cbox)
        {
            cbox.Items.Clear();
            cbox.Items.Add(s_input_greater_than_setpoint);
            cbox.Items.Add(s_input_less_than_setpoint);
        }


        /// <summary>
        /// Builds the stored fault string from the two box indices and writes it as the record's
        /// selection. With boxChecked true the condition box is ignored and a string without a
        /// direction is chosen. Otherwise condition index 0 picks the RISE form and any other index
        /// the FALL form. For example, type 3 with condition 1, unchecked, gives FALL SHUTDOWN
        /// DELAY.
        /// </summary>
        public int PutFaultTypeXml(ref mComboBox typeBox, ref mComboBox condBox, bool boxChecked = false)
        {
            string alarm = "";
            int retVal;

            if (boxChecked)
            {
                switch (typeBox.SelectedIndex)
                {
                    // An index outside 1 to 4, including -1 when nothing is selected, writes NONE.
                    case 0:
                    default:
                        alarm = s_none;
                        break;

                    case 1:
                        alarm = s_amber_delay;
                        break;

                    case 2:
                        alarm = s_amber_no_delay;
                        break;

                    case 3:
                        alarm = s_red_delay;
                        break;

                    case 4:
                        alarm = s_red_no_delay;
                        break;
                }
            }
            else
            {
                // Without the check, the direction comes from the condition box: 0 (greater than)
                // gives RISE, and any other index gives FALL.
                switch (typeBox.SelectedIndex)
                {
                    case 0:
                    default:
                        alarm = s_none;
                        break;

                    case 1:
                        alarm = (condBox.SelectedIndex == 0) ? s_rising_amber_delay : s_falling_amber_delay;
                        break;

                    case 2:
                        alarm = (condBox.SelectedIndex == 0) ? s_rising_amber_no_delay : s_falling_amber_no_delay;
                        break;

                    case 3:
                        alarm = (condBox.SelectedIndex == 0) ? s_rising_red_delay : s_falling_red_delay;
                        break;             

                    case 4:
                        alarm = (condBox.SelectedIndex == 0) ? s_rising_red_no_delay : s_falling_red_no_delay;
                        break;
                }
            }


            // put_array_selected passes the string through translateDigFltDesc first when the
            // record is a fault list. It writes only if the resulting text is one of the record's
            // options.
            retVal = put_array_selected(node(typeBox), alarm);

            return retVal;
        }


        /// <summary>
        /// Detects a fault type list by " FAULT TYPE," or "FLT TYPE," in the record text. The
        /// second test needs no leading space, so it matches any field ending in FLT TYPE that is
        /// followed by a comma.
        /// </summary>
        public bool isDigFlt(string data)
        {
            if ((data.IndexOf(" FAULT TYPE,") == -1) &&
                (data.IndexOf("FLT TYPE,") == -1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Swaps the four stored alarm strings with their display text in both directions and keeps
        /// NONE as it is. Any other text, such as a RISE or FALL string, becomes an empty string,
        /// because publicDesc starts empty and no case adds to it.
        /// </summary>
        private void translateDigFltDesc(ref string inStr)
        {
            string publicDesc = "";

            switch (inStr)
            {
                case s_none:
                    publicDesc = publicDesc + s_none;
                    break;

                case s_amber_delay:
                    publicDesc = publicDesc + s_amber_alarm_with_delay;
                    break;

                case s_amber_no_delay:
                    publicDesc = publicDesc + s_amber_alarm_without_delay;
                    break;

                case s_red_delay:
                    publicDesc = publicDesc + s_red_alarm_with_delay;
                    break;

                case s_red_no_delay:
                    publicDesc = publicDesc + s_red_alarm_without_delay;
                    break;

                case s_amber_alarm_with_delay:
                    publicDesc = publicDesc + s_amber_delay;
                    break;

                case s_amber_alarm_without_delay:
                    publicDesc = publicDesc + s_amber_no_delay;
                    break;

                case s_red_alarm_with_delay:
                    publicDesc = publicDesc + s_red_delay;
                    break;

                case s_red_alarm_without_delay:
                    publicDesc = publicDesc + s_red_no_delay;
                    break;


            }
            inStr = "";
            inStr = inStr + publicDesc;
        }


        /// <summary>
        /// Swaps the short S249 input names with their long display names in both directions.
        /// Unlike translateDigFltDesc, it passes unmatched text through unchanged via the default
        /// branch.
        /// </summary>
        private void translateHrMeterDesc(ref string inStr)
        {
            string publicDesc = "";

            switch (inStr)
            {
                case s_dig_input_1:
                    publicDesc = publicDesc + s_dig_input_1_lng;
                    break;

                case s_dig_input_2:
                    publicDesc = publicDesc + s_dig_input_2_lng;
                    break;

                case s_dig_input_3:
                    publicDesc = publicDesc + s_dig_input_3_lng;
                    break;

                case s_dig_input_4:
                    publicDesc = publicDesc + s_dig_input_4_lng;
                    break;

                case s_anlg_input_1:
                    publicDesc = publicDesc + s_anlg_input_1_lng;
                    break;

                case s_anlg_input_2:
                    publicDesc = publicDesc + s_anlg_input_2_lng;
                    break;

                case s_anlg_input_3:
                    publicDesc = publicDesc + s_anlg_input_3_lng;
                    break;

                case s_anlg_input_4:
                    publicDesc = publicDesc + s_anlg_input_4_lng;
                    break;

                case s_anlg_input_5:
                    publicDesc = publicDesc + s_anlg_input_5_lng;
                    break;

                case s_anlg_input_6:
                    publicDesc = publicDesc + s_anlg_input_6_lng;
                    break;

                case s_anlg_input_7:
                    publicDesc = publicDesc + s_anlg_input_7_lng;
                    break;


                // decide long or shortened name on desired
                // original XM code screen settings

                case s_dig_input_1_lng:
                    publicDesc = publicDesc + s_dig_input_1;
                    break;

                case s_dig_input_2_lng:
                    publicDesc = publicDesc + s_dig_input_2;
                    break;

                case s_dig_input_3_lng:
                    publicDesc = publicDesc + s_dig_input_3;
                    break;

                case s_dig_input_4_lng:
                    publicDesc = publicDesc + s_dig_input_4;
                    break;

                case s_anlg_input_1_lng:
                    publicDesc = publicDesc + s_anlg_input_1;
                    break;

                case s_anlg_input_2_lng:
                    publicDesc = publicDesc + s_anlg_input_2;
                    break;

                case s_anlg_input_3_lng:
                    publicDesc = publicDesc + s_anlg_input_3;
                    break;

                case s_anlg_input_4_lng:
                    publicDesc = publicDesc + s_anlg_input_4;
                    break;

                case s_anlg_input_5_lng:
                    publicDesc = publicDesc + s_anlg_input_5;
                    break;

                case s_anlg_input_6_lng:
                    publicDesc = publicDesc + s_anlg_input_6;
                    break;

                case s_anlg_input_7_lng:
                    publicDesc = publicDesc + s_anlg_input_7;
                    break;

                default:
                    publicDesc = publicDesc + inStr;
                    break;
            }
            inStr = "";
            inStr = inStr + publicDesc;
        }


        /// <summary>
        /// Classifies an SPN option by the number before its first space. NONE, an empty first word
        /// (text starting with a space) and a first word that is not an integer all give e_none.
        /// For example, "84 -  Wheel-Based Speed" gives 84 and e_wheel_based_speed, while "701 -
        /// Auxiliary I/O Input #1" gives 701, which has no case, and so e_none.
        /// </summary>
        public frmEnum.eSpnUnitType getSpnUnitType(string inStr)
        {
            if (inStr == s_none)
            {
                return frmEnum.eSpnUnitType.e_none;
            }

            string spnDesc = getShortSpnDesc(ref inStr);
            if (spnDesc == "")
            {
                return frmEnum.eSpnUnitType.e_none;
            }

            int code;
            try 
            {
                // The bare catch turns any parse failure into e_none, so a single odd option does
                // not stop the list from filling.
                code = Convert.ToInt32(spnDesc); 
            }
            catch 
            {
                return frmEnum.eSpnUnitType.e_none; 
            }

            frmEnum.eSpnUnitType retVal;

            switch(code)
            {
                case 84:    //  " -  Wheel-Based Speed speed"
                    retVal = frmEnum.eSpnUnitType.e_wheel_based_speed;
                    break;

                    // temps
                case 52:    //  "  - Engine Intercooler Temp temperature"
                case 79:    //  "  - Road Surface Temp temperature"
                case 105:   //  " - Eng Intake Man 1 Temp temperature"
                case 110:   //  " - Engine Coolant Temp temperature"
                case 169:   //  " - Cargo Ambient Temp temperature"
                case 170:   //  " - Cab Interior Temp temperature"
                case 171:   //  " - Ambient Air Temp temperature"
                case 172:   //  " - Engine Air Inlet Temp temperature"
                case 173:   //  " - Engine Exhaust Gas Temp temperature"
                case 174:   //  " - Engine Fuel Temp 1 temperature"
                case 175:   //  " - Engine Oil Temperature 1 temperature"
                case 176:   //  " - Engine Turbo Oil Temp temperature"
                case 177:   //  " - Transmission Oil Temp temperature"
                case 242:   //  " - Tire Temperature temperature"
                case 120:   //  " - Hydraulic Retarder Oil Temp temperature"
                case 441:   //  " - Auxiliary Temperature 1 temperature"
                case 442:   //  " - Auxiliary Temperature 2 temperature"
                case 1638:  //  " - Hydraulic Temperature temperature"
                        retVal = frmEnum.eSpnUnitType.e_temp;
                    break;

                    // voltages
                case 158:   // key Switch Battery Voltage voltage
                case 167:   // charging System Potential voltage
                case 168:   //  " - Battery Potential voltage"   
                    retVal = frmEnum.eSpnUnitType.e_voltage;
                    break;

                case 96:    //  " -  Fuel Level"
                case 111:   //  " - Engine Coolant Level"
                case 91:    //  " - Accelerator Pedal Pos 1"
                case 92:    //  " - Eng % Load At Current Speed"
                case 98:    //  " - Engine Oil Level"
                case 124:   //  " - Transmission Oil Level"
                        retVal = frmEnum.eSpnUnitType.e_percent;
                    break;

                    // rpms
                case 190:   //  " - Engine Speed RPM"
                case 191:   //  " - Trans Output Shaft Speed RPM"
                case 161:   //  " - Trans Input Shaft Speed RPM"
                        retVal = frmEnum.eSpnUnitType.e_rpm;
                    break;

                    // distance
                case 245:   // - Total Vehicle Distance distance"
                    retVal = frmEnum.eSpnUnitType.e_distance;
                    break;

                    // pressures
                case 94:    //  " -  Fuel Delivery Pressure pressure"
                case 241:   //  " - Tire Pressure pressure"
                case 159:   // " - Engine Gas Supply Pressure"   
                case 1127:   // " - Turbo Boost Pressure 1"
                case 1128:   // " - Turbo Boost Pressure 2"
                case 164:    //  " - Engine Inj Control Press"
                case 102:   // " - Eng Intake Man 1 Press"
                case 106:   // " - Engine Air Inlet Press"
                case 107:   // " - Eng Air Filter 1 Dif Press"
                case 108:   // " - Barometric Pressure"
                case 109:   // " - Engine Coolant Pressure"     
                case 112:   // " - Coolant Filter Dif Press"
                case 1387:   // " - Auxiliary Pressure 1"
                case 1388:   // " - Auxiliary Pressure 2"
                case 116:   //  " - Brake Application Pressure pressure"
                case 117:   //  " - Brake Primary Pressure pressure"
                case 118:   //  " - Brake Secondary Pressure pressure"
                case 119:   //  " - Hydraulic Retarder Pressure pressure"
                case 123:   //  " - Clutch Pressure pressure"
                case 126:   //  " - Trans Filter Dif Pressure pressure"
                case 127:   //  " - Transmission Oil Pressure pressure"
                case 100:   //  " - Engine Oil Pressure pressure"
                case 136:   //  " - Aux Vacuum Pressure Reading pressure"
                case 137:   //  " - Aux Gage Pressure Reading 1 pressure"
                case 138:   //  " - Aux Abs Pressure Reading pressure"
                case 1762:  //  " - Hydraulic Pressure pressure"
                    retVal = frmEnum.eSpnUnitType.e_press;
                    break;


                    // currents
                case 115:   // " - Alternator Current current"
                case 114:   // " - Net Battery Current current"    
                    retVal = frmEnum.eSpnUnitType.e_current;
                    break;

                    // horsepower
                case 166:   // " - Engine Rated Power power"
                    retVal = frmEnum.eSpnUnitType.e_power;
                    break;

                    // flows
                case 183:   // " - Engine Fuel Rate flow"    
                    retVal =frmEnum.eSpnUnitType.e_fuel_rate; 
                    break;

                    // proprietary analog
                case 523001:   // " - Proprietary Analog #1"
                case 523002:   // " - Proprietary Analog #2"
                case 523003:   // " - Proprietary Analog #3"
                case 523004:   // " - Proprietary Analog #4"
                case 523005:   // " - Proprietary Analog #5"
                case 523006:   // " - Proprietary Analog #6"
                case 523007:   // " - Proprietary Analog #7"
                    retVal = frmEnum.eSpnUnitType.e_none;
                    break;

                    // anything else
                default:
                    retVal = frmEnum.eSpnUnitType.e_none;
                    break;
            }
            return retVal;
        }


        /// <summary>
        /// Maps header text boxes to their tags by exact control name; an unknown name gives an
        /// empty tag.
        /// </summary>
        public string node(System.Windows.Forms.TextBox tbox)
        {
            string retVal = "";

            switch (tbox.Name)
            {
                #region xml file "Header" fields

                case s_base_job_num_tbox:
                    retVal = "JobNumber";
                    break;
                case s_base_job_ver_tbox:
                    retVal = "VersionNumber";
                    break;
                case s_base_cfg_num_tbox:
                    retVal = "P1";
                    break;
                case s_base_cfg_ver_tbox:
                    retVal = "P2";
                    break;
                case s_base_usr_num_tbox:
                    retVal = "P3";
                    break;
                case s_base_usr_ver_tbox:
                    retVal = "P4";
                    break;
                #endregion

                default:
                    break;
            }
            return retVal;
        }


        /// <summary>
        /// Maps a text box id to the tag of its value record. An id without a case gives an empty
        /// string, which init passes on to getValWithRange.
        /// </summary>
        public string node(mTextBox tbox)
        {
            string retVal = "";

            switch (tbox.id)
            {
                #region magnetic

                case frmEnum.eId.e_magTeethTextBox:
                    retVal = "S38";
                    break;

                case frmEnum.eId.e_magTireDiaTextBox:
                    retVal = "S40";
                    break;

                case frmEnum.eId.e_magRatioTextBox:
                    retVal = "S39";
                    break;

                case frmEnum.eId.e_magDelay1TextBox:
                    retVal = "S146";
                    break;

                case frmEnum.eId.e_magFault1SetPointTextBox:
                    retVal = "S140";
                    break;

                case frmEnum.eId.e_magDelay2TextBox:
                    retVal = "S147";
                    break;

                case frmEnum.eId.e_magFmi1TextBox:
                    retVal = "S144";
                    break;

                case frmEnum.eId.e_magFmi2TextBox:
                    retVal = "S145";
                    break;

                case frmEnum.eId.e_magFault2SetPointTextBox:
                    retVal = "S141";
                    break;

                case frmEnum.eId.e_hourMeterRpmTextBox:
                    retVal = "S248";
                    break;

                #endregion magnetic



                #region digital
                case frmEnum.eId.e_digIn1DelayTextBox:
                    retVal = "S109";
                    break;

                case frmEnum.eId.e_digIn1FmiTextBox:
                    retVal = "S108";
                    break;

                case frmEnum.eId.e_digIn2DelayTextBox:
                    retVal = "S112";
                    break;

                case frmEnum.eId.e_digIn2FmiTextBox:
                    retVal = "S111";
                    break;

                case frmEnum.eId.e_digIn3DelayTextBox:
                    retVal = "S115";
                    break;

                case frmEnum.eId.e_digIn3FmiTextBox:
                    retVal = "S114";

                    break;
                case frmEnum.eId.e_digIn4DelayTextBox:
                    retVal = "S118";

                    break;
                case frmEnum.eId.e_digIn4FmiTextBox:
                    retVal = "S117";

                    break;
                case frmEnum.eId.e_anAsDig1FmiTextBox:
                    retVal = "S120";
                    break;
                case frmEnum.eId.e_anAsDig1DelayTextBox:
                    retVal = "S121";
                    break;
                case frmEnum.eId.e_anAsDig2FmiTextBox:
                    retVal = "S123";

                    break;
                case frmEnum.eId.e_anAsDig2DelayTextBox:
                    retVal = "S124";

                    break;
                case frmEnum.eId.e_anAsDig3FmiTextBox:
                    retVal = "S126";

                    break;
                case frmEnum.eId.e_anAsDig3DelayTextBox:
                    retVal = "S127";

                    break;
                case frmEnum.eId.e_anAsDig4FmiTextBox:
                    retVal = "S129";

                    break;
                case frmEnum.eId.e_anAsDig4DelayTextBox:
                    retVal = "S130";

                    break;
                case frmEnum.eId.e_anAsDig5FmiTextBox:
                    retVal = "S132";

                    break;
                case frmEnum.eId.e_anAsDig5DelayTextBox:
                    retVal = "S133";

                    break;
                case frmEnum.eId.e_anAsDig6FmiTextBox:
                    retVal = "S135";

                    break;
                case frmEnum.eId.e_anAsDig6DelayTextBox:
                    retVal = "S136";

                    break;
                case frmEnum.eId.e_anAsDig7FmiTextBox:
                    retVal = "S138";

                    break;
                case frmEnum.eId.e_anAsDig7DelayTextBox:
                    retVal = "S139";

                    break;
                #endregion digital


                #region analog

                case frmEnum.eId.e_anIn0Fault1SetPtTextBox:
                    retVal = "S148";

                    break;
                case frmEnum.eId.e_anIn0Fault2SetPtTextBox:
                    retVal = "S149";

                    break;
                case frmEnum.eId.e_anIn0Fault1FmiTextBox:
                    retVal = "S152";

                    break;
                case frmEnum.eId.e_anIn0Fault2FmiTextBox:
                    retVal = "S153";

                    break;
                case frmEnum.eId.e_anIn0Fault1DelayTextBox:
                    retVal = "S154";

                    break;
                case frmEnum.eId.e_anIn0Fault2DelayTextBox:
                    retVal = "S155";

                    break;
                case frmEnum.eId.e_anIn1Fault1SetPtTextBox:
                    retVal = "S156";

                    break;
                case frmEnum.eId.e_anIn1Fault2SetPtTextBox:
                    retVal = "S157";

                    break;
                case frmEnum.eId.e_anIn1Fault1FmiTextBox:
                    retVal = "S160";

                    break;
                case frmEnum.eId.e_anIn1Fault2FmiTextBox:
                    retVal = "S161";

                    break;
                case frmEnum.eId.e_anIn1Fault1DelayTextBox:
                    retVal = "S162";

                    break;
                case frmEnum.eId.e_anIn1Fault2DelayTextBox:
                    retVal = "S163";

                    break;
                case frmEnum.eId.e_anIn2Fault1SetPtTextBox:
                    retVal = "S164";

                    break;
                case frmEnum.eId.e_anIn2Fault2SetPtTextBox:
                    retVal = "S165";

                    break;
                case frmEnum.eId.e_anIn2Fault1FmiTextBox:
                    retVal = "S168";

                    break;
                case frmEnum.eId.e_anIn2Fault1DelayTextBox:
                    retVal = "S170";

                    break;
                case frmEnum.eId.e_anIn2Fault2FmiTextBox:
                    retVal = "S169";

                    break;
                case frmEnum.eId.e_anIn2Fault2DelayTextBox:
                    retVal = "S171";

                    break;
                case frmEnum.eId.e_anIn3Fault1SetPtTextBox:
                    retVal = "S172";

                    break;
                case frmEnum.eId.e_anIn3Fault2SetPtTextBox:
                    retVal = "S173";

                    break;
                case frmEnum.eId.e_anIn3Fault1FmiTextBox:
                    retVal = "S176";

                    break;
                case frmEnum.eId.e_anIn3Fault1DelayTextBox:
                    retVal = "S178";

                    break;
                case frmEnum.eId.e_anIn3Fault2FmiTextBox:
                    retVal = "S177";

                    break;
                case frmEnum.eId.e_anIn3Fault2DelayTextBox:
                    retVal = "S179";

                    break;
                case frmEnum.eId.e_anIn4Fault1SetPtTextBox:
                    retVal = "S180";

                    break;
                case frmEnum.eId.e_anIn4Fault2SetPtTextBox:
                    retVal = "S181";

                    break;
                case frmEnum.eId.e_anIn4Fault1FmiTextBox:
                    retVal = "S184";

                    break;
                case frmEnum.eId.e_anIn4Fault1DelayTextBox:
                    retVal = "S186";

                    break;
                case frmEnum.eId.e_anIn4Fault2FmiTextBox:
                    retVal = "S185";

                    break;
                case frmEnum.eId.e_anIn4Fault2DelayTextBox:
                    retVal = "S187";

                    break;
                case frmEnum.eId.e_anIn5Fault1SetPtTextBox:
                    retVal = "S188";

                    break;
                case frmEnum.eId.e_anIn5Fault2SetPtTextBox:
                    retVal = "S189";

                    break;
                case frmEnum.eId.e_anIn5Fault1FmiTextBox:
                    retVal = "S192";

                    break;
                case frmEnum.eId.e_anIn5Fault1DelayTextBox:
                    retVal = "S194";

                    break;
                case frmEnum.eId.e_anIn5Fault2FmiTextBox:
                    retVal = "S193";

                    break;
                case frmEnum.eId.e_anIn5Fault2DelayTextBox:
                    retVal = "S195";

                    break;
                case frmEnum.eId.e_anIn6Fault1SetPtTextBox:
                    retVal = "S196";

                    break;
                case frmEnum.eId.e_anIn6Fault2SetPtTextBox:
                    retVal = "S197";

                    break;
                case frmEnum.eId.e_anIn6Fault1FmiTextBox:
                    retVal = "S200";

                    break;
                case frmEnum.eId.e_anIn6Fault1DelayTextBox:
                    retVal = "S202";

                    break;
                case frmEnum.eId.e_anIn6Fault2FmiTextBox:
                    retVal = "S201";

                    break;
                case frmEnum.eId.e_anIn6Fault2DelayTextBox:
                    retVal = "S203";

                    break;
                case frmEnum.eId.e_anIn7Fault1SetPtTextBox:
                    retVal = "S204";

                    break;
                case frmEnum.eId.e_anIn7Fault2SetPtTextBox:
                    retVal = "S205";

                    break;
                case frmEnum.eId.e_anIn7Fault1FmiTextBox:
                    retVal = "S208";

                    break;
                case frmEnum.eId.e_anIn7Fault1DelayTextBox:
                    retVal = "S210";

                    break;
                case frmEnum.eId.e_anIn7Fault2FmiTextBox:
                    retVal = "S209";

                    break;
                case frmEnum.eId.e_anIn7Fault2DelayTextBox:
                    retVal = "S211";

                    break;
                case frmEnum.eId.e_anIn1OffsetTextBox:
                    retVal = "S47";

                    break;
                case frmEnum.eId.e_anIn1MinCntTextBox:
                    retVal = "S48";

                    break;
                case frmEnum.eId.e_anIn1MinValTextBox:
                    retVal = "S49";

                    break;
                case frmEnum.eId.e_anIn1MaxCntTextBox:
                    retVal = "S50";

                    break;
                case frmEnum.eId.e_anIn1MaxValTextBox:
                    retVal = "S51";

                    break;
                case frmEnum.eId.e_anIn2OffsetTextBox:
                    retVal = "S56";

                    break;
                case frmEnum.eId.e_anIn2MinCntTextBox:
                    retVal = "S57";

                    break;
                case frmEnum.eId.e_anIn2MinValTextBox:
                    retVal = "S58";

                    break;
                case frmEnum.eId.e_anIn2MaxCntTextBox:
                    retVal = "S59";

                    break;
                case frmEnum.eId.e_anIn2MaxValTextBox:
                    retVal = "S60";

                    break;
                case frmEnum.eId.e_anIn3OffsetTextBox:
                    retVal = "S65";

                    break;
                case frmEnum.eId.e_anIn3MinCntTextBox:
                    retVal = "S66";

                    break;
                case frmEnum.eId.e_anIn3MinValTextBox:
                    retVal = "S67";

                    break;
                case frmEnum.eId.e_anIn3MaxCntTextBox:
                    retVal = "S68";

                    break;
                case frmEnum.eId.e_anIn3MaxValTextBox:
                    retVal = "S69";

                    break;
                case frmEnum.eId.e_anIn4OffsetTextBox:
                    retVal = "S74";

                    break;
                case frmEnum.eId.e_anIn4MinCntTextBox:
                    retVal = "S75";

                    break;
                case frmEnum.eId.e_anIn4MinValTextBox:
                    retVal = "S76";

                    break;
                case frmEnum.eId.e_anIn4MaxCntTextBox:
                    retVal = "S77";

                    break;
                case frmEnum.eId.e_anIn4MaxValTextBox:
                    retVal = "S78";

                    break;
                case frmEnum.eId.e_anIn5OffsetTextBox:
                    retVal = "S83";

                    break;
                case frmEnum.eId.e_anIn5MinCntTextBox:
                    retVal = "S84";

                    break;
                case frmEnum.eId.e_anIn5MinValTextBox:
                    retVal = "S85";

                    break;
                case frmEnum.eId.e_anIn5MaxCntTextBox:
                    retVal = "S86";

                    break;
                case frmEnum.eId.e_anIn5MaxValTextBox:
                    retVal = "S87";

                    break;
                case frmEnum.eId.e_anIn6OffsetTextBox:
                    retVal = "S92";

                    break;
                case frmEnum.eId.e_anIn6MinCntTextBox:
                    retVal = "S93";

                    break;
                case frmEnum.eId.e_anIn6MinValTextBox:
                    retVal = "S94";

                    break;
                case frmEnum.eId.e_anIn6MaxCntTextBox:
                    retVal = "S95";

                    break;
                case frmEnum.eId.e_anIn6MaxValTextBox:
                    retVal = "S96";

                    break;
                case frmEnum.eId.e_anIn7OffsetTextBox:
                    retVal = "S101";

                    break;
                case frmEnum.eId.e_anIn7MinCntTextBox:
                    retVal = "S102";

                    break;
                case frmEnum.eId.e_anIn7MinValTextBox:
                    retVal = "S103";

                    break;
                case frmEnum.eId.e_anIn7MaxCntTextBox:
                    retVal = "S104";

                    break;
                case frmEnum.eId.e_anIn7MaxValTextBox:
                    retVal = "S105";

                    break;

                #endregion analog

                #region senders
                // Sender 1 uses S212 to S219 for x1 to x8 and S220 to S227 for y1 to y8, with its
                // point count in S228. Sender 2 follows the same pattern from S229 to S244, with
                // its count in S245. init forces the minimum of both point count boxes to 2.
                case frmEnum.eId.e_sender1_x1:
                    retVal = "S212";
                    break;

                case frmEnum.eId.e_sender1_x2:
                    retVal = "S213";
                    break;

                case frmEnum.eId.e_sender1_x3:
                    retVal = "S214";
                    break;

                case frmEnum.eId.e_sender1_x4:
                    retVal = "S215";
                    break;

                case frmEnum.eId.e_sender1_x5:
                    retVal = "S216";
                    break;

                case frmEnum.eId.e_sender1_x6:
                    retVal = "S217";
                    break;

                case frmEnum.eId.e_sender1_x7:
                    retVal = "S218";
                    break;

                case frmEnum.eId.e_sender1_x8:
                    retVal = "S219";
                    break;

                case frmEnum.eId.e_sender1_y1:
                    retVal = "S220";
                    break;

                case frmEnum.eId.e_sender1_y2:
                    retVal = "S221";
                    break;

                case frmEnum.eId.e_sender1_y3:
                    retVal = "S222";
                    break;

                case frmEnum.eId.e_sender1_y4:
                    retVal = "S223";
                    break;

                case frmEnum.eId.e_sender1_y5:
                    retVal = "S224";
                    break;

                case frmEnum.eId.e_sender1_y6:
                    retVal = "S225";
                    break;

                case frmEnum.eId.e_sender1_y7:
                    retVal = "S226";
                    break;

                case frmEnum.eId.e_sender1_y8:
                    retVal = "S227";
                    break;


                case frmEnum.eId.e_sender2_x1:
                    retVal = "S229";
                    break;

                case frmEnum.eId.e_sender2_x2:
                    retVal = "S230";
                    break;

                case frmEnum.eId.e_sender2_x3:
                    retVal = "S231";
                    break;

                case frmEnum.eId.e_sender2_x4:
                    retVal = "S232";
                    break;

                case frmEnum.eId.e_sender2_x5:
                    retVal = "S233";
                    break;

                case frmEnum.eId.e_sender2_x6:
                    retVal = "S234";
                    break;

                case frmEnum.eId.e_sender2_x7:
                    retVal = "S235";
                    break;

                case frmEnum.eId.e_sender2_x8:
                    retVal = "S236";
                    break;

                case frmEnum.eId.e_sender2_y1:
                    retVal = "S237";
                    break;

                case frmEnum.eId.e_sender2_y2:
                    retVal = "S238";
                    break;

                case frmEnum.eId.e_sender2_y3:
                    retVal = "S239";
                    break;

                case frmEnum.eId.e_sender2_y4:
                    retVal = "S240";
                    break;

                case frmEnum.eId.e_sender2_y5:
                    retVal = "S241";
                    break;

                case frmEnum.eId.e_sender2_y6:
                    retVal = "S242";
                    break;

                case frmEnum.eId.e_sender2_y7:
                    retVal = "S243";
                    break;

                case frmEnum.eId.e_sender2_y8:
                    retVal = "S244";
                    break;

                case frmEnum.eId.e_sndr1_pts:
                    retVal = "S228";
                    break;
                case frmEnum.eId.e_sndr2_pts:
                    retVal = "S245";
                    break;
                #endregion senders


                #region misc
                // These share P1 and P2 with the header boxes in node(TextBox), so both kinds of
                // box read and write the same records.
                case frmEnum.eId.e_cfgNumTextBox:
                    retVal = "P1";
                    break;

                case frmEnum.eId.e_cfgVerTextBox:
                    retVal = "P2";
                    break;

                case frmEnum.eId.e_textBox35:
                    retVal = "";
                    break;

                case frmEnum.eId.e_sourceAddrTextBox:
                    retVal = "M10";
                    break;

                // S250 is the record whose value getValWithRange rewrites as an unsigned number.
                case frmEnum.eId.e_engRunningDataTextBox:
                    retVal = "S250";
                    break;

                case frmEnum.eId.e_engRunDelayTextBox:
                    retVal = "S251";
                    break;

                case frmEnum.eId.e_extOutCtrlTextBoxHidden:
                    retVal = "M11";
                    break;
                case frmEnum.eId.e_pgn65350_RateTextBox:
                    retVal = "M12";
                    break;

                #endregion

                default:
                    break;
            }
            return retVal;
        }



        /// <summary>
        /// Maps a combo box id to the tag of its option list. Unlike the text box overloads, an
        /// unmatched id yields JJ instead of an empty string.
        /// </summary>
        public string node(mComboBox cbox)
        {
            string retVal = "";

            switch (cbox.id)
            {
                #region magnetic
                case frmEnum.eId.e_magActiveComboBox:
                    retVal = "S37";
                    break;

                case frmEnum.eId.e_magSpnComboBox:
                    retVal = "S41";
                    break;

                case frmEnum.eId.e_magFault1TypeComboBox:
                    retVal = "S142";
                    break;

                case frmEnum.eId.e_magFault2TypeComboBox:
                    retVal = "S143";
                    break;

                case frmEnum.eId.e_hourMeterActiveComboBox:
                    retVal = "S247";
                    break;

                // S249 is the tag that get_array and put_array_selected treat as the hour-meter
                // list, translating its input names.
                case frmEnum.eId.e_hourMeterTriggerComboBox:
                    retVal = "S249";
                    break;

                #endregion

                #region digital

                case frmEnum.eId.e_digOut1ActiveComboBox:
                    retVal = "S33";
                    break;
                case frmEnum.eId.e_digOut1NormComboBox:
                    retVal = "S34";
                    break;
                case frmEnum.eId.e_digOut2ActiveComboBox:
                    retVal = "S35";
                    break;
                case frmEnum.eId.e_digOut2NormComboBox:
                    retVal = "S36";
                    break;

                case frmEnum.eId.e_digIn1ActiveComboBox:
                    retVal = "S0";
                    break;
                case frmEnum.eId.e_digIn1NormComboBox:
                    retVal = "S1";
                    break;
                case frmEnum.eId.e_digIn1SpnComboBox:
                    retVal = "S2";
                    break;
                case frmEnum.eId.e_digIn1TypeComboBox:
                    retVal = "S107";
                    break;
                case frmEnum.eId.e_digIn2ActiveComboBox:
                    retVal = "S3";
                    break;
                case frmEnum.eId.e_digIn2NormComboBox:
                    retVal = "S4";
                    break;
                case frmEnum.eId.e_digIn2SpnComboBox:
                    retVal = "S5";
                    break;
                case frmEnum.eId.e_digIn2TypeComboBox:
                    retVal = "S110";
                    break;
                case frmEnum.eId.e_digIn3ActiveComboBox:
                    retVal = "S6";
                    break;
                case frmEnum.eId.e_digIn3NormComboBox:
                    retVal = "S7";
                    break;
                case frmEnum.eId.e_digIn3SpnComboBox:
                    retVal = "S8";
                    break;
                case frmEnum.eId.e_digIn3TypeComboBox:
                    retVal = "S113";
                    break;
                case frmEnum.eId.e_digIn4ActiveComboBox:
                    retVal = "S9";
                    break;
                case frmEnum.eId.e_digIn4NormComboBox:
                    retVal = "S10";
                    break;
                case frmEnum.eId.e_digIn4SpnComboBox:
                    retVal = "S11";

                    break;
                case frmEnum.eId.e_digIn4TypeComboBox:
                    retVal = "S116";

                    break;
                case frmEnum.eId.e_anAsDig1ActiveComboBox:
                    retVal = "S12";
                    break;

                case frmEnum.eId.e_anAsDig1NormComboBox:
                    retVal = "S13";
                    break;
                case frmEnum.eId.e_anAsDig1SpnComboBox:
                    retVal = "S14";
                    break;
                case frmEnum.eId.e_anAsDig1TypeComboBox:
                    retVal = "S119";
                    break;
                case frmEnum.eId.e_anAsDig2ActiveComboBox:
                    retVal = "S15";
                    break;
                case frmEnum.eId.e_anAsDig2NormComboBox:
                    retVal = "S16";
                    break;
                case frmEnum.eId.e_anAsDig2SpnComboBox:
                    retVal = "S17";
                    break;
                case frmEnum.eId.e_anAsDig2TypeComboBox:
                    retVal = "S122";
                    break;
                case frmEnum.eId.e_anAsDig3ActiveComboBox:
                    retVal = "S18";
                    break;
                case frmEnum.eId.e_anAsDig3NormComboBox:
                    retVal = "S19";
                    break;
                case frmEnum.eId.e_anAsDig3SpnComboBox:
                    retVal = "S20";
                    break;
                case frmEnum.eId.e_anAsDig3TypeComboBox:
                    retVal = "S125";
                    break;
                case frmEnum.eId.e_anAsDig4ActiveComboBox:
                    retVal = "S21";
                    break;
                case frmEnum.eId.e_anAsDig4NormComboBox:
                    retVal = "S22";
                    break;
                case frmEnum.eId.e_anAsDig4SpnComboBox:
                    retVal = "S23";
                    break;
                case frmEnum.eId.e_anAsDig4TypeComboBox:
                    retVal = "S128";
                    break;
                case frmEnum.eId.e_anAsDig5ActiveComboBox:
                    retVal = "S24";
                    break;
                case frmEnum.eId.e_anAsDig5NormComboBox:
                    retVal = "S25";
                    break;
                case frmEnum.eId.e_anAsDig5SpnComboBox:
                    retVal = "S26";
                    break;
                case frmEnum.eId.e_anAsDig5TypeComboBox:
                    retVal = "S131";
                    break;
                case frmEnum.eId.e_anAsDig6ActiveComboBox:
                    retVal = "S27";
                    break;
                case frmEnum.eId.e_anAsDig6NormComboBox:
                    retVal = "S28";
                    break;
                case frmEnum.eId.e_anAsDig6SpnComboBox:
                    retVal = "S29";
                    break;
                case frmEnum.eId.e_anAsDig6TypeComboBox:
                    retVal = "S134";
                    break;
                case frmEnum.eId.e_anAsDig7ActiveComboBox:
                    retVal = "S30";
                    break;
                case frmEnum.eId.e_anAsDig7NormComboBox:
                    retVal = "S31";
                    break;
                case frmEnum.eId.e_anAsDig7SpnComboBox:
                    retVal = "S32";
                    break;
                case frmEnum.eId.e_anAsDig7TypeComboBox:
                    retVal = "S137";
                    break;

                #endregion digital


                #region analog
                case frmEnum.eId.e_anIn0ActiveComboBox:
                    retVal = "S42";
                    break;

                case frmEnum.eId.e_anIn0SpnComboBox:
                    retVal = "S43";
                    break;

                case frmEnum.eId.e_anIn0Fault1TypeComboBox:
                    retVal = "S150";
                    break;

                case frmEnum.eId.e_anIn0Fault2TypeComboBox:
                    retVal = "S151";
                    break;

                case frmEnum.eId.e_anIn1ActiveComboBox:
                    retVal = "S44";
                    break;

                case frmEnum.eId.e_anIn1SpnComboBox:
                    retVal = "S45";
                    break;

                case frmEnum.eId.e_anIn1HwComboBox:
                    retVal = "S46";
                    break;

                case frmEnum.eId.e_anIn1SenderComboBox:
                    retVal = "S52";
                    break;

                case frmEnum.eId.e_anIn1Fault1TypeComboBox:
                    retVal = "S158";
                    break;

                case frmEnum.eId.e_anIn1Fault2TypeComboBox:
                    retVal = "S159";

                    break;
                case frmEnum.eId.e_anIn2ActiveComboBox:
                    retVal = "S53";

                    break;
                case frmEnum.eId.e_anIn2SpnComboBox:
                    retVal = "S54";

                    break;
                case frmEnum.eId.e_anIn2HwComboBox:
                    retVal = "S55";

                    break;
                case frmEnum.eId.e_anIn2SenderComboBox:
                    retVal = "S61";

                    break;
                case frmEnum.eId.e_anIn2Fault1TypeComboBox:
                    retVal = "S166";

                    break;
                case frmEnum.eId.e_anIn2Fault2TypeComboBox:
                    retVal = "S167";

                    break;
                case frmEnum.eId.e_anIn3ActiveComboBox:
                    retVal = "S62";

                    break;
                case frmEnum.eId.e_anIn3SpnComboBox:
                    retVal = "S63";

                    break;
                case frmEnum.eId.e_anIn3HwComboBox:
                    retVal = "S64";

                    break;
                case frmEnum.eId.e_anIn3SenderComboBox:
                    retVal = "S70";

                    break;
                case frmEnum.eId.e_anIn3Fault1TypeComboBox:
                    retVal = "S174";

                    break;
                case frmEnum.eId.e_anIn3Fault2TypeComboBox:
                    retVal = "S175";

                    break;
                case frmEnum.eId.e_anIn4ActiveComboBox:
                    retVal = "S71";

                    break;
                case frmEnum.eId.e_anIn4SpnComboBox:
                    retVal = "S72";

                    break;
                case frmEnum.eId.e_anIn4HwComboBox:
                    retVal = "S73";

                    break;
                case frmEnum.eId.e_anIn4SenderComboBox:
                    retVal = "S79";

                    break;
                case frmEnum.eId.e_anIn4Fault1TypeComboBox:
                    retVal = "S182";

                    break;
                case frmEnum.eId.e_anIn4Fault2TypeComboBox:
                    retVal = "S183";

                    break;
                case frmEnum.eId.e_anIn5ActiveComboBox:
                    retVal = "S80";

                    break;
                case frmEnum.eId.e_anIn5SpnComboBox:
                    retVal = "S81";

                    break;
                case frmEnum.eId.e_anIn5HwComboBox:
                    retVal = "S82";

                    break;
                case frmEnum.eId.e_anIn5SenderComboBox:
                    retVal = "S88";

                    break;
                case frmEnum.eId.e_anIn5Fault1TypeComboBox:
                    retVal = "S190";

                    break;
                case frmEnum.eId.e_anIn5Fault2TypeComboBox:
                    retVal = "S191";

                    break;
                case frmEnum.eId.e_anIn6ActiveComboBox:
                    retVal = "S89";

                    break;
                case frmEnum.eId.e_anIn6SpnComboBox:
                    retVal = "S90";

                    break;
                case frmEnum.eId.e_anIn6HwComboBox:
                    retVal = "S91";

                    break;
                case frmEnum.eId.e_anIn6SenderComboBox:
                    retVal = "S97";

                    break;
                case frmEnum.eId.e_anIn6Fault1TypeComboBox:
                    retVal = "S198";

                    break;
                case frmEnum.eId.e_anIn6Fault2TypeComboBox:
                    retVal = "S199";

                    break;
                case frmEnum.eId.e_anIn7ActiveComboBox:
                    retVal = "S98";

                    break;
                case frmEnum.eId.e_anIn7SpnComboBox:
                    retVal = "S99";

                    break;
                case frmEnum.eId.e_anIn7HwComboBox:
                    retVal = "S100";

                    break;
                case frmEnum.eId.e_anIn7SenderComboBox:
                    retVal = "S106";

                    break;
                case frmEnum.eId.e_anIn7Fault1TypeComboBox:
                    retVal = "S206";

                    break;
                case frmEnum.eId.e_anIn7Fault2TypeComboBox:
                    retVal = "S207";

                    break;
                #endregion ANALOG


                #region misc
                // M2, M3 and M4 are the unit lists; translateUnitsDesc uses the tag to choose the
                // KPH, KPA or C suffix.
                case frmEnum.eId.e_SpeedUnitsComboBox:
                    retVal = "M2";
                    break;

                case frmEnum.eId.e_PressUnitComboBox:
                    retVal = "M3";
                    break;

                case frmEnum.eId.e_TempUnitComboBox:
                    retVal = "M4";
                    break;

                #endregion

                default:
                    break;
            }
            if (retVal == "")
            {
                retVal = "JJ";
            }
            return retVal;
        }
    }
}
