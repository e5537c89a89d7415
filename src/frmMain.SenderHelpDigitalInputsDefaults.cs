/*
 * Builds help text and default-value tooltips, sets the enabled state of the digital-input and
 * analog-as-digital tab pages, and runs form initialization for the main configuration window.
 * SetFormDefaults runs a fixed chain of loaders that fill the form from configuration data. The
 * chain stops at the first loader that reports a failure. It raises init_form_flag while it runs
 * and gathers missing items into one warning. Several of the enable helpers read each channel's
 * "USED" combo box and then switch that channel's dependent controls together. setControlCallback
 * walks the control tree so each custom control gets this form as its parent before it is used.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Appends a sender curve's title to ttl and its resistance table to msg. Both strings are
        /// passed by ref and only concatenated onto, so any text the caller already placed in them
        /// stays as a prefix. sender_type must match a case label exactly, including case and
        /// spacing. Any other value goes to the default branch, and so does null, because a string
        /// switch with no null case falls to default. For example, "VDO 80 PRESS" adds a header and
        /// nine rows.
        /// </summary>
        private void getSenderString(string sender_type,ref string ttl,ref string msg)
        {
            switch (sender_type)
            {
                // Only this entry gives prose instead of a table: the raw 0-1023 count maps to 0-5
                // volts.
                case "RAW A/D COUNTS":
                    ttl = ttl + "     RAW A/D COUNTS\n";
                    msg = msg + "	A raw A/D value between 0-1023     \n";
                    msg = msg + "	will be broadcast. This represents \n";
                    msg = msg + "	a voltage value from 0-5 volts.    \n";
                    msg = msg + "	See the help docs for additional   \n";
                    msg = msg + "	information.                        ";
                    break;
                case "VDO 250 TEMP":
                    ttl = ttl + "     VDO 250 TEMPERATURE\n";
                    // Each table row is tab-separated: ohms, then the reading in the first unit,
                    // then the reading in the second unit. The last row of each table ends with
                    // spaces instead of "\n", so no empty line trails the tooltip.
                    msg = msg +	"	 OHMS 		VAL (F)		VAL (C)\n";
                    msg = msg +	"	 22   		250   		121.11\n";
                    msg = msg +	"	 29.4 		230   		110.00\n";
                    msg = msg +	"	 34   		220   		104.44\n";
                    msg = msg +	"	 38   		210   		 98.88 \n";
                    msg = msg +	"	 46   		200   		 93.33 \n";
                    msg = msg +	"	 51.3 		190   		 87.77 \n";
                    msg = msg +	"	 62   		180   		 82.22 \n";
                    msg = msg +	"	 92   		160   		 71.11 \n";
                    msg = msg +	"	 134  		140   		 60.00 \n";
                    msg = msg +	"	 190  		120   		 48.88 \n";
                    msg = msg +	"	 287.4		100   		 37.77   ";
                    break;
                case "VDO 300 TEMP":
                    ttl = ttl +	"     VDO 300 TEMPERATURE\n";
                    msg = msg +	"	 OHMS 		VAL (F)		VAL (C)\n";
                    msg = msg +	"	 18.6 		300   		148.88\n";
                    msg = msg +	"	 23   		280   		137.77\n";
                    msg = msg +	"	 31   		260   		126.66\n";
                    msg = msg +	"	 42   		240   		115.55\n";
                    msg = msg +	"	 57   		220   		104.44\n";
                    msg = msg +	"	 76   		200   		 93.33 \n";
                    msg = msg +	"	 105.7		180   		 82.22 \n";
                    msg = msg +	"	 135  		160   		 71.11 \n";
                    msg = msg +	"	 322.8		120   		 48.88 \n";
                    msg = msg +	"	 1000 		 75   		 23.88 \n";
                    msg = msg +	"	 3600 		 25   		 -3.88 \n";
                    msg = msg +	"	 4740 		  5   		-15.00  ";
                    break;
                case "VDO 320 TEMP":
                    ttl = ttl +	"     VDO 320 TEMPERATURE\n";
                    msg = msg +	"	 OHMS  		VAL (F)		VAL (C)\n";
                    msg = msg +	"	 80    		320   		160.00\n";
                    msg = msg +	"	 99    		300   		148.88\n";
                    msg = msg +	"	 128   		280   		137.77\n";
                    msg = msg +	"	 170   		260   		126.66\n";
                    msg = msg +	"	 237   		240   		115.55\n";
                    msg = msg +	"	 350   		220   		104.44\n";
                    msg = msg +	"	 490   		200   		 93.33 \n";
                    msg = msg +	"	 750   		180   		 82.22 \n";
                    msg = msg +	"	 1130  		160   		 71.11 \n";
                    msg = msg +	"	 1815  		140   		 60.00  ";
                    break;
                case "VDO 400 TEMP":
                    ttl = ttl +	"     VDO 400 TEMPERATURE\n";
                    msg = msg +	"	 OHMS 		VAL (F)		VAL (C)\n";
                    msg = msg +	"	 14.5 		400   		204.44\n";
                    msg = msg +	"	 18   		375   		190.55\n";
                    msg = msg +	"	 23   		350   		176.66\n";
                    msg = msg +	"	 30.5 		325   		162.77\n";
                    msg = msg +	"	 41   		300   		148.88\n";
                    msg = msg +	"	 56   		275   		135.00\n";
                    msg = msg +	"	 82   		250   		121.11\n";
                    msg = msg +	"	 120  		225   		107.22\n";
                    msg = msg +	"	 182  		200   		 93.33 \n";
                    msg = msg +	"	 270  		175   		 79.44 \n";
                    msg = msg +	"	 482.5		150   		 65.55   ";
                    break;
                case "VDO 30 PRESS":
                    ttl = ttl +	"     VDO 30 PRESSURE\n";
                    // Pressure tables use PSI and kPa columns instead of the two temperature
                    // columns.
                    msg = msg +	"	 OHMS 		PSI    		Kpa      \n";
                    msg = msg +	"	 7.5  		0      		0       \n";
                    msg = msg +	"	 45   		5      		34.47   \n";
                    msg = msg +	"	 70   		10     		68.94   \n";
                    msg = msg +	"	 100  		15     		103.42  \n";
                    msg = msg +	"	 128  		20     		137.89  \n";
                    msg = msg +	"	 164  		25     		172.36  \n";
                    msg = msg +	"	 195  		30     		206.84    ";
                    break;
                case "VDO 80 PRESS":
                    ttl = ttl +	"     VDO 80 PRESSURE\n";
                    msg = msg +	"	 OHMS 		PSI    		Kpa    \n";
                    msg = msg +	"	 10   		0      		0     \n";
                    msg = msg +	"	 36   		10     		68.94 \n";
                    msg = msg +	"	 61   		20     		137.89\n";
                    msg = msg +	"	 84   		30     		206.84\n";
                    msg = msg +	"	 108  		40     		275.79\n";
                    msg = msg +	"	 132  		50     		344.73\n";
                    msg = msg +	"	 156  		60     		413.68\n";
                    msg = msg +	"	 179  		70     		482.63\n";
                    msg = msg +	"	 192  		80     		551.58  ";
                    break;
                case "VDO 100 PRESS":
                    ttl = ttl +	"     VDO 100 PRESSURE\n";
                    msg = msg +	"	 OHMS 		PSI    		Kpa    \n";
                    msg = msg +	"	 10   		0      		0      \n";
                    msg = msg +	"	 34   		10     		68.95  \n";
                    msg = msg +	"	 52   		20     		137.90 \n";
                    msg = msg +	"	 69   		30     		206.84 \n";
                    msg = msg +	"	 84   		40     		275.79 \n";
                    msg = msg +	"	 97   		50     		344.74 \n";
                    msg = msg +	"	 108  		60     		413.69 \n";
                    msg = msg +	"	 121  		70     		482.63 \n";
                    msg = msg +	"	 137  		80     		551.58 \n";
                    msg = msg +	"	 155  		90     		620.53 \n";
                    msg = msg +	"	 180  		100    		689.48   ";
                    break;
                case "VDO 150 PRESS":
                    ttl = ttl +	"     VDO 150 PRESSURE\n";
                    msg = msg +	"	   OHMS 		PSI    		Kpa    \n";
                    msg = msg +	"	 10   		0      		0      \n";
                    msg = msg +	"	 26   		10     		68.95  \n";
                    msg = msg +	"	 40   		20     		137.90 \n";
                    msg = msg +	"	 53   		30     		206.84 \n";
                    msg = msg +	"	 67   		40     		275.79 \n";
                    msg = msg +	"	 78   		50     		344.74 \n";
                    msg = msg +	"	 90.5 		60     		413.69 \n";
                    msg = msg +	"	 103  		70     		482.63 \n";
                    msg = msg +	"	 115  		80     		551.58 \n";
                    msg = msg +	"	 127  		90     		620.53 \n";
                    msg = msg +	"	 138  		100    		689.48 \n";
                    msg = msg +	"	 149  		110    		758.42 \n";
                    msg = msg +	"	 160  		120    		827.37 \n";
                    msg = msg +	"	 178  		140    		965.27 \n";
                    msg = msg +	"	 189.5		150    		1034.21  ";
                    break;
                case "VDO 400 PRESS":
                    ttl = ttl +	"     VDO 400 PRESSURE\n";
                    msg = msg +	"	 OHMS 		PSI    		Kpa    \n";
                    msg = msg +	"	 10   		0      		0      \n";
                    msg = msg +	"	 36   		50     		344.73 \n";
                    msg = msg +	"	 66   		100    		689.47 \n";
                    msg = msg +	"	 82   		150    		1034.21\n";
                    msg = msg +	"	 103  		200    		1378.95\n";
                    msg = msg +	"	 125  		250    		1723.68\n";
                    msg = msg +	"	 141  		300    		2068.42\n";
                    msg = msg +	"	 161  		350    		2413.16\n";
                    msg = msg +	"	 184  		400    		2757.90  ";
                    break;
                case "MURPHY 100 PRESS":
                    // Murphy 100 lists pressure in falling order as resistance rises, the reverse
                    // of the VDO pressure tables above.
                    ttl = ttl +	"   MURPHY 100 PRESSURE\n";
                    msg = msg +	"	   OHMS 	PSI    		Kpa\n";
                    msg = msg +	"	   33   	100    		689.48\n";
                    msg = msg +	"	   47   	90     		620.53\n";
                    msg = msg +	"	   60   	80     		551.58\n";
                    msg = msg +	"	   74   	70     		482.63\n";
                    msg = msg +	"	   88   	60     		413.69\n";
                    msg = msg +	"	   103  	50     		344.74\n";
                    msg = msg +	"	   123  	40     		275.79\n";
                    msg = msg +	"	   143  	30     		206.84\n";
                    msg = msg +	"	   171  	20     		137.90\n";
                    msg = msg +	"	   205  	10     		68.95 \n";
                    msg = msg +	"	   240  	0      		0       ";
                    break;
                case "MURPHY 300 TEMP":
                    ttl = ttl +	"     MURPHY 300 TEMPERATURE\n";
                    msg = msg +	"	   OHMS  	VAL (F)		VAL (C)\n";
                    msg = msg +	"	   25.3  	300   		148.88\n";
                    msg = msg +	"	   40    	284   		140.00\n";
                    msg = msg +	"	   52    	266   		130.00\n";
                    msg = msg +	"	   74    	248   		120.00\n";
                    msg = msg +	"	   89    	230   		110.00\n";
                    msg = msg +	"	   120   	212   		100.00\n";
                    msg = msg +	"	   164   	194   		 90.00 \n";
                    msg = msg +	"	   227   	176   		 80.00 \n";
                    msg = msg +	"	   321   	158   		 70.00 \n";
                    msg = msg +	"	   680   	122   		 50.00 \n";
                    msg = msg +	"	   1029  	104   		 40.00 \n";
                    msg = msg +	"	   1594  	 86   		 30.00 \n";
                    msg = msg +	"	   3127  	 60   		 15.55 \n";
                    msg = msg +	"	   7833.7	 30   		 -1.11 \n";
                    msg = msg +	"	   14425 	  5   		-15.00  ";
                    break;
                case "MURPHY 30 PRESS":
                    ttl = ttl +	"     MURPHY 30 PRESSURE\n";
                    msg = msg +	"	   OHMS 	PSI    		Kpa   \n";
                    msg = msg +	"	   10   	0      		0     \n";
                    msg = msg +	"	   92   	1      		6.90  \n";
                    msg = msg +	"	   36.6 	5      		34.47 \n";
                    msg = msg +	"	   64   	10     		68.95 \n";
                    msg = msg +	"	   91   	15     		103.42\n";
                    msg = msg +	"	   120  	20     		137.90\n";
                    msg = msg +	"	   146.5	25     		172.37\n";
                    msg = msg +	"	   180  	30     		206.84  ";
                    break;
                case "YANMAR 114 PRESS":
                    ttl = ttl +	"     YANMAR 114 PRESSURE\n";
                    msg = msg +	"	   OHMS 	PSI    		Kpa   \n";
                    msg = msg +	"	   12   	114    		786.00\n";
                    msg = msg +	"	   43   	57     		393.00\n";
                    msg = msg +	"	   83   	0      		0       ";
                    break;
                case "YANMAR 100 TEMP":
                    ttl = ttl +	"     YANMAR 100C TEMPERATURE\n";
                    msg = msg +	"	   OHMS 	VAL (F)		VAL (C)\n";
                    msg = msg +	"	   63.5 	212    		100  \n";
                    msg = msg +	"	   170  	158    		70  \n";
                    msg = msg +	"	   350  	122    		50  \n";
                    msg = msg +	"	   770  	86     		30  \n";
                    msg = msg +	"	   1000 	32     		0   ";
                    break;
                default:
                    // The title still gets a line, so the caller shows a "no data" heading with an
                    // almost empty body instead of nothing.
                    ttl = ttl + "  No Sender Curve Data Available  \n";
                    msg = msg + "      	   ";
                    break;
            } // end of switch
        }

        /// <summary>
        /// Shows the default A/D range tooltip for a hardware-type combo box, chosen by a substring
        /// of its displayed text. The checks run in order, so text holding both "0-5 V" and
        /// "SENDER" gets the 0-5 V tooltip. Contains is case-sensitive, so "4-20 mA" matches no
        /// branch. If no branch matches, nothing is shown and toolTip3 keeps its previous title.
        /// </summary>
        private void processHwComboBoxToolTipShow(XM500_Configurator.mComboBox cbox)
        {
            string msg = "";
            if(cbox.Text.Contains("0-5 V"))
            {
                toolTip3.ToolTipTitle = "  0-5 V default values: ";
                msg = msg + "   Min A/D:   0     \n";
                msg = msg + "   Max A/D:  1023   ";
                // The offset (185, 0) is relative to cbox's client area, so the tip appears to the
                // right of the box's left edge at the same top.
                toolTip3.Show(msg, cbox, 185, 0);
            }
            else if(cbox.Text.Contains("4-20 ma"))
            {
                toolTip3.ToolTipTitle = "  4-20 ma default values: ";
                msg = msg + "   Min A/D:    183   \n";
                msg = msg + "   Max A/D:   905   ";
                toolTip3.Show(msg, cbox, 185, 0);
            }
            else if (cbox.Text.Contains("SENDER"))
            {
                // Sender inputs have no fixed A/D range, so this tip points the user to the
                // separate sender selection instead.
                toolTip3.ToolTipTitle = "  SENDER default values: ";
                msg = msg + "   Choose a sender type with  \n";
                msg = msg + "   the desired curve from the \n";
                msg = msg + "   Sender combobox.           ";
                toolTip3.Show(msg, cbox, 185, 0);
            }
            else
            {
                // do nothing
            }
        } 

        /// <summary>
        /// Applies the enable/disable rule to all seven analog-as-digital pages from each page's
        /// current Active combo box. It has no failure path and returns 0 every time, so it never
        /// stops the chain in SetFormDefaults.
        /// </summary>
        private int SetFormAnAsDigDefaults()
        {
            anAsDigHandlePageActive(1);
            anAsDigHandlePageActive(2);
            anAsDigHandlePageActive(3);
            anAsDigHandlePageActive(4);
            anAsDigHandlePageActive(5);
            anAsDigHandlePageActive(6);
            anAsDigHandlePageActive(7);
            return 0;
        }


        /// <summary>
        /// Loads the four digital-input tab pages in order through SetFormControls. It returns 1 as
        /// soon as one page reports nonzero, so later pages stay unloaded and SetFormDigInDefaults
        /// is skipped. Only when all four succeed does it apply the enable rules, which must come
        /// after loading because they read the newly loaded Active combo boxes.
        /// </summary>
        private int SetFormDigInControls()
        {
            if(SetFormControls(this.dig1TabPage) != 0)
            {
                return 1;
            }
            if (SetFormControls(this.dig2TabPage) != 0)
            {
                return 1;
            }
            if (SetFormControls(this.dig3TabPage) != 0)
            {
                return 1;
            }
            if (SetFormControls(this.dig4TabPage) != 0)
            {
                return 1;
            }
            SetFormDigInDefaults();
            return 0;
        }

        /// <summary>
        /// Re-derives the enabled state of digital inputs 1-4 from their Active combo boxes.
        /// </summary>
        private void SetFormDigInDefaults()
        {
            digInHandlePageActive(1);
            digInHandlePageActive(2);
            digInHandlePageActive(3);
            digInHandlePageActive(4);
        }

        /// <summary>
        /// Maps a digital-input number to that channel's controls and applies the "USED" rule. The
        /// comparison is exact, so any other text disables the channel. Numbers outside 1-4 fall to
        /// default and change nothing. Each channel also drives its own RPM check box: inputs 1-4
        /// use RPM_CheckBox15-18.
        /// </summary>
        private void digInHandlePageActive(int digInNum)
        {
            switch(digInNum)
            {
                case 1:
                    digInProcessPageActive((digIn1ActiveComboBox.Text == "USED"), ref digIn1NormComboBox, ref digIn1SpnComboBox, ref digIn1Fault1GroupBox, ref RPM_CheckBox15);
                    break;
                case 2:
                    digInProcessPageActive((digIn2ActiveComboBox.Text == "USED"), ref digIn2NormComboBox, ref digIn2SpnComboBox, ref digIn2Fault1GroupBox, ref RPM_CheckBox16);
                    break;
                case 3:
                    digInProcessPageActive((digIn3ActiveComboBox.Text == "USED"), ref digIn3NormComboBox, ref digIn3SpnComboBox, ref digIn3Fault1GroupBox, ref RPM_CheckBox17);
                    break;
                case 4:
                    digInProcessPageActive((digIn4ActiveComboBox.Text == "USED"), ref digIn4NormComboBox, ref digIn4SpnComboBox, ref digIn4Fault1GroupBox, ref RPM_CheckBox18);
                    break;
                default:
                    break;
            } // end of switch
        }

        /// <summary>
        /// Switches the normal-state combo, SPN combo, fault group box and engine-run check box on
        /// or off together from b_is_used. The controls arrive by ref, but only their Enabled
        /// property is set, so the caller's fields keep pointing to the same controls.
        /// </summary>
        private void digInProcessPageActive(bool b_is_used,
                                    ref mComboBox norm_cbox,
                                    ref mComboBox spn_cbox,
                                    ref mGroupBox flt1_gbox,
                                    ref mCheckBox run_chk_box)
        {
            if (b_is_used)
            {
                norm_cbox.Enabled = true;
                spn_cbox.Enabled = true;
                flt1_gbox.Enabled = true;
                run_chk_box.Enabled = true;
            }
            else
            {
                norm_cbox.Enabled = false;
                spn_cbox.Enabled = false;
                flt1_gbox.Enabled = false;
                run_chk_box.Enabled = false;
            }
        }
        /// <summary>
        /// Analog-as-digital counterpart of digInHandlePageActive for channels 1-7. It has no run
        /// check box, and its fault group boxes are named anAsDigFltGroupBoxN rather than following
        /// the digital-input naming. Numbers outside 1-7 change nothing.
        /// </summary>
        private void anAsDigHandlePageActive(int num)
        {
            switch (num)
            {
                case 1:
                    anAsDigProcessPageActive((anAsDig1ActiveComboBox.Text == "USED"), ref anAsDig1NormComboBox, ref anAsDig1SpnComboBox, ref anAsDigFltGroupBox1);
                    break;
                case 2:
                    anAsDigProcessPageActive((anAsDig2ActiveComboBox.Text == "USED"), ref anAsDig2NormComboBox, ref anAsDig2SpnComboBox, ref anAsDigFltGroupBox2);
                    break;
                case 3:
                    anAsDigProcessPageActive((anAsDig3ActiveComboBox.Text == "USED"), ref anAsDig3NormComboBox, ref anAsDig3SpnComboBox, ref anAsDigFltGroupBox3);
                    break;
                case 4:
                    anAsDigProcessPageActive((anAsDig4ActiveComboBox.Text == "USED"), ref anAsDig4NormComboBox, ref anAsDig4SpnComboBox, ref anAsDigFltGroupBox4);
                    break;
                case 5:
                    anAsDigProcessPageActive((anAsDig5ActiveComboBox.Text == "USED"), ref anAsDig5NormComboBox, ref anAsDig5SpnComboBox, ref anAsDigFltGroupBox5);
                    break;
                case 6:
                    anAsDigProcessPageActive((anAsDig6ActiveComboBox.Text == "USED"), ref anAsDig6NormComboBox, ref anAsDig6SpnComboBox, ref anAsDigFltGroupBox6);
                    break;
                case 7:
                    anAsDigProcessPageActive((anAsDig7ActiveComboBox.Text == "USED"), ref anAsDig7NormComboBox, ref anAsDig7SpnComboBox, ref anAsDigFltGroupBox7);
                    break;
                default:
                    break;
            } // end of switch
        }

        /// <summary>
        /// Enables or disables the three dependent controls of one analog-as-digital channel
        /// together, based on b_is_used.
        /// </summary>
        private void anAsDigProcessPageActive(bool b_is_used, 
                                    ref mComboBox norm_cbox,
                                    ref mComboBox spn_cbox,
                                    ref mGroupBox an_as_dig_flt1_gbox)
        {
            if (b_is_used)
            {
                norm_cbox.Enabled = true;
                spn_cbox.Enabled = true;
                an_as_dig_flt1_gbox.Enabled = true;
            }
            else
            {
                norm_cbox.Enabled = false;
                spn_cbox.Enabled = false;
                an_as_dig_flt1_gbox.Enabled = false;
            }
        }

        /// <summary>
        /// Sets which fault-detail controls are usable from the fault type index. Indices 0, 1 and
        /// 3 enable everything. Indices 2 and 4 disable only the delay box, keeping FMI, its help
        /// button and the engine-run check box on. Any other index, including -1 when nothing is
        /// selected, disables all four.
        /// </summary>
        private void handleDigFaultGroup(ref mComboBox cboxType,
                                         ref mTextBox tboxDelay,
                                         ref mTextBox tboxFmi,
                                         ref mButton btnFmiHelp,
                                         ref mCheckBox eng_run_chk_box)
        {
            switch (cboxType.SelectedIndex)
            {
                case 0:
                case 1:
                case 3:
                    tboxDelay.Enabled = true;
                    tboxFmi.Enabled = true;
                    btnFmiHelp.Enabled = true;
                    eng_run_chk_box.Enabled = true;
                    break;
                case 2:
                case 4:
                    tboxDelay.Enabled = false;
                    tboxFmi.Enabled = true;
                    btnFmiHelp.Enabled = true;
                    eng_run_chk_box.Enabled = true;
                    break;
                default:
                    tboxDelay.Enabled = false;
                    tboxFmi.Enabled = false;
                    btnFmiHelp.Enabled = false;
                    eng_run_chk_box.Enabled = false;
                    break;
            } // end of switch
        }

        /// <summary>
        /// Replaces myCfg with a new XmlParser and reads the default XML file into it. A failed
        /// read only shows an error box: execution continues with that parser and the window title
        /// is set either way, so callers get no signal of the failure.
        /// </summary>
        private void readDefaultCfg()
        {
            myCfg = new XmlParser();
            bool retVal = myCfg.read(frmMain.myDefaultXmlFile);
            if (!retVal)
            {
                System.Windows.Forms.MessageBox.Show("Can't open XML Document", "XML Error",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            this.Text = "  XM500 Config Tool Version 2.5";
        }
        /// <summary>
        /// Loads every section of the form in a fixed order and returns true only if all loaders
        /// return 0. The else-if chain stops at the first loader that fails, so later sections keep
        /// their earlier values. The missing-item count and list are cleared first, so the warning
        /// after the chain covers only this pass.
        /// </summary>
        private bool SetFormDefaults()
        {
            controlErrorCnt = 0;
            controlNotFoundString = "";
            // Must be set before any loader changes a control value; the existing note says the
            // AN_ASDIG event is not processed while this is true.
            init_form_flag = true; // do this so AN_ASDIG event isn't processed when new values are read
            bool retVal;
            if (SetFormMiscControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormMagControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormDigInControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormAnInControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormAnAsDigDefaults() != 0)
            {
                retVal = false;
            }
            else if (SetFormDigOutControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormHourMeterControls() != 0)
            {
                retVal = false;
            }
            else if (SetFormCustomSenderControls() != 0)
            {
                retVal = false;
            }
            else
            {
                retVal = true;
            }
            // Cleared on every path, success or failure, so event handling always resumes after a
            // load attempt.
            init_form_flag = false; // OK to process events now
            // Kept separate from retVal: a missing item can produce this warning even when every
            // loader returned 0, and then the method still returns true.
            if (controlErrorCnt > 0)
            {
                string msg = "Warning: Unable to parse config file for the following items:                  \n" + controlNotFoundString;
                System.Windows.Forms.MessageBox.Show(msg, "Config Data Missing",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            return retVal;
        }
        
        /// <summary>
        /// Sets up fault peer data, custom sender data and then the layout of the analog-as-digital
        /// group boxes.
        /// </summary>
        private void initCustomControls()
        {
            this.InitAnlgFaultPeerData();
            this.InitCustomSenderData();
            InitAnAsDigGroupBoxes();
        }

        /// <summary>
        /// Places each analog-as-digital group box at (6, 6) and its fault group box to its right
        /// on the same top line.
        /// </summary>
        private void InitAnAsDigGroupBoxes()
        {
            int spaceBetweenGroupBoxes = 20;

            // This must run before group box 1 is moved, because it uses that box's current X plus
            // its width plus a 20-pixel gap. Example: X = 10 and width = 300 give xSpacing = 330.
            // Every fault box uses this one value, so all seven pairs share the same layout.
            int xSpacing = this.anAsDigGroupBox1.Location.X + this.anAsDigGroupBox1.Size.Width + spaceBetweenGroupBoxes;

            // Point is a value type, so each assignment below copies these coordinates, and later
            // moving one box does not move the others.
            Point anAsDigBoxesLocation = new Point(6, 6);

            this.anAsDigGroupBox1.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox1.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox2.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox2.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox3.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox3.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox4.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox4.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox5.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox5.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox6.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox6.Location = new Point(xSpacing, 6);
            this.anAsDigGroupBox7.Location = anAsDigBoxesLocation;
            this.anAsDigFltGroupBox7.Location = new Point(xSpacing, 6);
        }

        /// <summary>
        /// Recursively walks a control's children and hands this form to every custom control
        /// through setParentInstance. Labels are skipped outright.
        /// </summary>
        private void setControlCallback(Control Page)
        {
            foreach (Control ctrl in Page.Controls)
            {
                if(ctrl is Label)
                {
                    continue;
                }
                // The tab-page and group-box checks are separate ifs, not part of the chain below.
                // Because those controls are not text boxes, combos, buttons or check boxes, they
                // reach the Controls.Count branch, and their children are then visited too.
                if (ctrl is XM500_Configurator.mTabPage)
                {
                    XM500_Configurator.mTabPage myPage = (XM500_Configurator.mTabPage)ctrl;
                    myPage.setParentInstance(this);
                }
                if (ctrl is XM500_Configurator.mGroupBox)
                {
                    XM500_Configurator.mGroupBox myGbox = (XM500_Configurator.mGroupBox)ctrl;
                    myGbox.setParentInstance(this);
                } // end of if groupbox
                if (ctrl is XM500_Configurator.mTextBox)
                {
                    XM500_Configurator.mTextBox myTbox = (XM500_Configurator.mTextBox)ctrl;
                    myTbox.setParentInstance(this);
                    // Text boxes and combo boxes are also registered with myEnum. Buttons and
                    // check boxes instead get setBitPos after their parent is set.
                    myEnum.init_enum(myTbox);
                }
                else if (ctrl is XM500_Configurator.mComboBox)
                {
                    XM500_Configurator.mComboBox myComboBox = (XM500_Configurator.mComboBox)ctrl;
                    myComboBox.setParentInstance(this);
                    myEnum.init_enum(myComboBox);
                }
                else if(ctrl is XM500_Configurator.mButton)
                {
                    XM500_Configurator.mButton myButton = (XM500_Configurator.mButton)ctrl;
                    myButton.setParentInstance(this);
                    myButton.setBitPos();
                }
                else if(ctrl is XM500_Configurator.mCheckBox)
                {
                    XM500_Configurator.mCheckBox myCheckBox = ((XM500_Configurator.mCheckBox)ctrl);
                    myCheckBox.setParentInstance(this);
                    myCheckBox.setBitPos();
                }
                else if (ctrl.Controls.Count > 0)
                {
                    setControlCallback(ctrl);
                }
                else
                {
                    // do nothing
                }
            } // end of foreach
        }


    } // end of Class_frmMain
}
