/*
 * Declares the fields of the main configuration form. These are a two-column source-address
 * reference text, public return codes, unit-category codes, temporary and default file names,
 * engine-running bit positions and the references to the form's controls. Because the class is
 * partial, each field here is shared with every other part of frmMain. No instance field has an
 * initializer, so each one reads null, 0 or false until something assigns it. The static fields,
 * the directory and default-file paths, hold one value for the whole process. Where they are
 * public, other classes can read and replace them directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using XM500_Configurator;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Reference text of 50 rows, one row per line. The left column lists addresses 0 through
        /// 49 in order. After a tab, the right column lists 50 through 89, then the ranges 90–127
        /// and 128–247, then the single addresses 248 through 255. Rows are joined by \n with no
        /// newline after the last row, so splitting on '\n' gives exactly 50 strings. Left entries
        /// are padded with spaces before the tab so the right column lines up in a fixed-width
        /// font. An edit to one row should keep both halves and the padding.
        /// </summary>
        private const string sa_string =
        "      0 - Engine #1                            \t50 -  Cab Controller - Secondary\n" +
        "      1 - Engine #2                            \t51 -  Tire Pressure Controller\n" +
        "      2 - Turbocharger                         \t52 -  Ignition Control Module #1\n" +
        "      3 - Transmission #1                      \t53 -  Ignition Control Module #2\n" +
        "      4 - Transmission #2                      \t54 -  Seat Control #1\n" +
        "      5 - Shift Console - Primary              \t55 -  Lighting - Operator Controls\n" +
        "      6 - Shift Console - Secondary            \t56 -  Rear Axle Steering Controller #1\n" +
        "      7 - Power Take Off (Main or Rear)        \t57 -  Water Pump Controller\n" +
        "      8 - Axle - Steering                      \t58 -  Passenger-Operator Climate Control #2\n" +
        "      9 - Axle - Drive #1                      \t59 -  Transmission Display - Primary\n" +
        "     10 - Axle - Drive #2                      \t60 -  Transmission Display - Secondary\n" +
        "     11 - Brakes - System Controller           \t61 -  Exhaust Emission Controller\n" +
        "     12 - Brakes - Steer Axle                  \t62 -  Vehicle Dynamic Stability Controller\n" +
        "     13 - Brakes - Drive Axle #1               \t63 -  Oil Sensor\n" +
        "     14 - Brakes - Drive Axle #2               \t64 -  Suspension - System Controller #2\n" +
        "     15 - Retarder - Engine                    \t65 -  Information System Controller #1\n" +
        "     16 - Retarder - Driveline                 \t66 -  Ramp Control\n" +
        "     17 - Cruise Control                       \t67 -  Clutch/Converter Unit\n" +
        "     18 - Fuel System                          \t68 -  Auxiliary Heater #1\n" +
        "     19 - Steering Controller                  \t69 -  Auxiliary Heater #2\n" +
        "     20 - Suspension - Steer Axle              \t70 -  Engine Valve Controller\n" +
        "     21 - Suspension - Drive Axle #1           \t71 -  Chassis Controller #1\n" +
        "     22 - Suspension - Drive Axle #2           \t72 -  Chassis Controller #2\n" +
        "     23 - Instrument Cluster #1                \t73 -  Propulsion Battery Charger\n" +
        "     24 - Trip Recorder                        \t74 -  Communications Unit, Cellular\n" +
        "     25 - Passenger- Operator Climate Ctrl #1  \t75 -  Communications Unit, Satellite\n" +
        "     26 - Alternator/Charging System           \t76 -  Communications Unit, Radio\n" +
        "     27 - Aerodynamic Control                  \t77 -  Steering Column Unit\n" +
        "     28 - Vehicle Navigation                   \t78 -  Fan Drive Controller\n" +
        "     29 - Vehicle Security                     \t79 -  Seat Control #2\n" +
        "     30 - Electrical System                    \t80 -  Parking brake controller\n" +
        "     31 - Starter System                       \t81 -  Aftertreatment #1 system gas intake\n" +
        "     32 - Tractor-Trailer Bridge #1            \t82 -  Aftertreatment #1 system gas outlet\n" +
        "     33 - Body Controller                      \t83 -  Safety Restraint System\n" +
        "     34 - Auxiliary Valve Control              \t84 -  Cab Display #2\n" +
        "     35 - Hitch Control                        \t85 -  Diesel Particulate Filter Controller\n" +
        "     36 - Power TakeOff (Front or Secondary)   \t86 -  Aftertreatment #2 system gas intake\n" +
        "     37 - Off Vehicle Gateway                  \t87 -  Aftertreatment #2 system gas outlet\n" +
        "     38 - Virtual Terminal (in cab)            \t88 -  Safety Restraint System #2\n" +
        "     39 - Management Computer #1               \t89 -  Atmospheric Sensor\n" +
        "     40 - Cab Display #1                       \t90 -  127 - Reserved for future assignment SAE  \n" +
        "     41 - Retarder, Exhaust, Engine #1         \t128 - 247 - Industry Group Specific Addresses\n" +
        "     42 - Headway Controller                   \t248 - File Server / Printer\n" +
        "     43 - On-Board Diagnostic Unit             \t249 - Off Board Diagnostic-Service Tool #1\n" +
        "     44 - Retarder, Exhaust, Engine #2         \t250 - Off Board Diagnostic-Service Tool #2\n" +
        "     45 - Endurance Braking System             \t251 - On-Board Data Logger\n" +
        "     46 - Hydraulic Pump Controller            \t252 - Reserved for Experimental Use\n" +
        "     47 - Suspension - System Controller #1    \t253 - Reserved for OEM\n" +
        "     48 - Pneumatic - System Controller        \t254 - Null Address\n" +
        "     49 - Cab Controller - Primary             \t255 - GLOBAL (All-Any Node)";
        /// <summary>
        /// Static, so one value serves every frmMain instance. Like the other two directory fields
        /// below, it reads null until assigned, and Path.Combine throws ArgumentNullException on a
        /// null argument, so building paths from it must wait until it is set.
        /// </summary>
        private static string ApplicationDirectory;
        private static string ApplicationDataDirectory;
        private static string WorkingDirectory;
        /// <summary>
        /// Public and static, so any class can read or overwrite this path and every form sees the
        /// same value. It is null until assigned, as is myTempDownLoadFile on the next line.
        /// </summary>
        public static string myTempUpLoadFile;
        public static string myTempDownLoadFile;
        /// <summary>
        /// An instance field, unlike the static ApplicationDirectory above, so each form keeps its
        /// own copy, which starts null.
        /// </summary>
        private string myAppDir;

        /// <summary>
        /// Configuration object of type XmlParser. It is null until assigned, so any member reached
        /// through it before then throws NullReferenceException.
        /// </summary>
        private XmlParser myCfg;

        /// <summary>
        /// Public constants, so callers outside the form can compare results against them. The
        /// values run 0 to 4 with no gaps, and only RC_OK is zero, so any nonzero result is one of
        /// the four failure kinds.
        /// </summary>
        public const int RC_OK = 0;                 //success
        public const int RC_FAIL = 1;               //failure
        public const int RC_NO_XML = 2;             //Error reading XML file
        public const int RC_REC_NOT_FOUND = 3;      //Required record not found
        public const int RC_EXCEPTION = 4;          //Runtime exception    

        /// <summary>
        /// Most recently recorded text box. It starts null, so code that reads it must allow for no
        /// text box having been recorded yet.
        /// </summary>
        private mTextBox LastTbControl;
        /// <summary>
        /// Typed as the base Control rather than a specific control class, so any kind of control
        /// can be stored here. Only members of Control are reachable without a cast.
        /// </summary>
        private Control LastFocused;
        /// <summary>
        /// Typed mButton, so only buttons of that class, such as the fault buttons declared further
        /// down, can be stored here. It starts null.
        /// </summary>
        private mButton LastFmiButton;
        /// <summary>
        /// Each *LastHover field holds one control kind: SPN combo, text box, hardware combo, check
        /// box, and the sender combo declared further down. Records for different kinds are
        /// therefore kept apart, and each starts null.
        /// </summary>
        private mComboBox spnCboxLastHover;
        private mTextBox saTboxLastHover;
        private mComboBox hwCboxLastHover;
        private CheckBox checkBoxLastHover;
        /// <summary>
        /// Number of the SPN whose help was shown most recently.
        /// </summary>
        private int last_spn_num;
        /// <summary>
        /// These three flags start false, since bool fields default to false and none of them has
        /// an initializer.
        /// </summary>
        private bool help_hover;
        private bool exit_in_progress;
        private bool init_form_flag;
        /// <summary>
        /// Unit-category codes 0 through 10, consecutive and eleven in all. Because spn_none is 0,
        /// an int field or array slot that has never been assigned reads as spn_none.
        /// </summary>
        private const int spn_none = 0;
        private const int spn_speed = 1;
        private const int spn_temp = 2;
        private const int spn_press = 3;
        private const int spn_volts = 4;
        private const int spn_percent = 5;
        private const int spn_rpm = 6;
        private const int spn_distance = 7;
        private const int spn_current = 8;
        private const int spn_power = 9;
        /// <summary>
        /// Highest category code, so every code lies in the range 0 to 10. Something sized to hold
        /// one entry per code needs eleven slots.
        /// </summary>
        private const int spn_flow_rate = 10;
        /// <summary>
        /// A public instance field rather than a property, so any class holding this form can
        /// assign it directly with no change notification. It is null until set.
        /// </summary>
        public string mToolTip4Title;
        /// <summary>
        /// Public static like the temporary-file paths, so one default XML path and one default S19
        /// path are shared by every form and visible to other classes.
        /// </summary>
        public static string myDefaultXmlFile;
        public static string myDefaultS19File;
        /// <summary>
        /// Declared with no access modifier, which makes a class member private, matching the hover
        /// fields above. It starts null.
        /// </summary>
        mComboBox senderCboxLastHover;
        /// <summary>
        /// A single flag for the whole form rather than one per text box, so it can hold only one
        /// error state at a time. It starts false.
        /// </summary>
        private bool tb_range_err;

        /// <summary>
        /// Counter that starts at 0 for each new form instance, since int fields default to zero.
        /// </summary>
        private int controlErrorCnt;
        /// <summary>
        /// Reference to a frmEnum form. It is null until one is created and assigned.
        /// </summary>
        private frmEnum myEnum;
        /// <summary>
        /// Font implements IDisposable and holds a GDI handle, so a font created for this field
        /// should be disposed when the form no longer needs it. It starts null.
        /// </summary>
        private Font boldFont;

        // Fault Mode Identifier string
        private const string fmi_string =
        " 0 - Data Valid But Above Normal Operational Range  Most Severe Level   \n" +
        " 1 - Data Valid But Below Normal Operational Range  Most Severe Level   \n" +
        " 2 - Data Erratic, Intermittent Or Incorrect                            \n" +
        " 3 - Voltage Above Normal, Or Shorted To High Source                    \n" +
        " 4 - Voltage Below Normal, Or Shorted To Low Source                     \n" +
        " 5 - Current Below Normal Or Open Circuit                               \n" +
        " 6 - Curernt Above Normal Or Grounded Circuit                           \n" +
        " 7 - Mechanical System Not Responding Or Out Of Adjustment              \n" +
        " 8 - Abnormal Frequency Or Pulse Width Or Period                        \n" +
        " 9 - Abnormal Update Rate                                               \n" +
        "10 - Abnormal Rate Of Change                                            \n" +
        "11 - Root Cause Not Known                                               \n" +
        "12 - Bad Intelligent Device Or Component                                \n" +
        "13 - Out Of Calibration                                                 \n" +
        "14 - Special Instructions                                               \n" +
        "15 - Data Valid But Above Normal Operating Range Least Severe Level     \n" +
        "16 - Data Valid But Above Normal Operating Range Moderately Severe Level\n" +
        "17 - Data Valid But Below Normal Operating Range Least Severe Level     \n" +
        "18 - Data Valid But Below Normal Operating Range Moderately Severe Level\n" +
        "19 - Received Network Data In Error                                     \n" +
        "20 - Data Drifted High                                                  \n" +
        "21 - Data Drifted Low                                                   \n" +
        "22-30  Reserved For SAE Assignment                                      \n" +
        "31 - Condition Exists                                                   \n";

        /// <summary>
        /// Bare file names with no directory part. A relative name opens against the process's
        /// current directory unless it is first combined with a folder, for example through
        /// Path.Combine.
        /// </summary>
        private const string sz_upload_data_file = "xm500_temp_u.xml";
        private const string sz_download_data_file = "xm500_temp_d.xml";
        private const int TB_VALUE_INDEX = 6;
        /// <summary>
        /// Default S19 file name, bare like the XML names above, so where it is found depends on
        /// the folder it is combined with.
        /// </summary>
        private const string sz_download_s19_file = "XM500_default_E.s19";

        // Engine running configuration bit positions
        public const ushort ENG_RUN_ACTIVE_BIT = 32;
        /// <summary>
        /// The seven positions run down from ENG_RUN_ACTIVE_BIT at 32 to ENG_RUN_RPM_BIT_1 at 26
        /// with no gaps, so the four RPM positions sit directly below the output, source and active
        /// positions. If a value is used directly as a zero-based shift count, 32 needs a 64-bit
        /// operand, because 1u &lt;&lt; 32 masks the count to 0 and yields 1.
        /// </summary>
        public const ushort ENG_RUN_SOURCE_BIT = 31;
        public const ushort ENG_RUN_OUTPUT_BIT = 30;
        public const ushort ENG_RUN_RPM_BIT_4 = 29;
        public const ushort ENG_RUN_RPM_BIT_3 = 28;
        public const ushort ENG_RUN_RPM_BIT_2 = 27;
        /// <summary>
        /// The four RPM positions rise from RPM_BIT_1 at 26 to RPM_BIT_4 at 29, so RPM_BIT_n sits
        /// at 25 + n. For example, RPM_BIT_3 is 25 + 3 = 28.
        /// </summary>
        public const ushort ENG_RUN_RPM_BIT_1 = 26;

        /// <summary>
        /// Reference to a diagnostic form. It is null until one is created. A form shown with Show
        /// is disposed when it closes, so a leftover reference should be checked with IsDisposed
        /// before it is shown again.
        /// </summary>
        private frmDiagnostic frm_diagnostic;

        /// <summary>
        /// Container of type IContainer for non-visual components. ToolTip, Timer, OpenFileDialog
        /// and SaveFileDialog are Component types, so adding them here lets them be disposed
        /// together with the container.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The tab pages declared in this class are named tabPage_Mag, tabPage_DigIn, tabPage_AnIn,
        /// tabPage_DigIOut, tabPage_HourMeter, tabPage_Sender, tabPage_Settings and
        /// tabPage_EngRunParms. That makes eight, all of the plain TabPage type.
        /// </summary>
        private TabControl MainTabControl;
        private TabPage tabPage_Mag;
        private TabPage tabPage_DigIn;
        private TabPage tabPage_AnIn;
        private Label label2;
        private Label label1;
        private Label label5;
        private Label magTireDiaLabel;
        private Label label3;
        /// <summary>
        /// The mag page's numeric entries are this tire-diameter box, the ratio box below and
        /// magTeethTextBox further down. All three are mTextBox.
        /// </summary>
        private mTextBox magTireDiaTextBox;
        private mTextBox magRatioTextBox;
        /// <summary>
        /// Eight analog pages are declared, Anlg0TabPage to Anlg7TabPage. Anlg1TabPage is a plain
        /// TabPage while the other seven are mTabPage, so members added by mTabPage are not
        /// available on Anlg1TabPage without changing its type.
        /// </summary>
        private TabControl analogTabControl;
        private TabPage Anlg1TabPage;
        private TabPage tabPage_DigIOut;
        /// <summary>
        /// Its two pages, digOut1TabPage and digOut2TabPage, are both declared as mTabPage.
        /// </summary>
        private TabControl digOutTabControl;
        /// <summary>
        /// The two mag fault groups each carry a delay box, an FMI box, a set-point box, a type
        /// combo, a condition combo and a button. magFmi1TextBox, which belongs to the first group,
        /// is declared far below the rest.
        /// </summary>
        private mGroupBox magFault1GroupBox;
        private Label magDelayLabel_1;
        private Label MagFlt1FmiLabel;
        private Label magSetPtLabel_1;
        private mTextBox magDelay1TextBox;
        private Label label12;
        private mTextBox magFault1SetPointTextBox;
        private mGroupBox magFault2GroupBox;
        private Label magDelayLabel_2;
        private Label label17;
        private Label magSetPtLabel_2;
        private mTextBox magDelay2TextBox;
        private Label label19;
        private mTextBox magFmi2TextBox;
        private mTextBox magFault2SetPointTextBox;
        private TabPage tabPage_HourMeter;
        /// <summary>
        /// Analog inputs 0 to 7 each have two fault groups. Each group has its own delay, FMI and
        /// set-point text boxes, a type combo, a condition combo and a button named anInNFlt1button
        /// or anInNFlt2button. That makes sixteen groups of the same shape.
        /// </summary>
        private mGroupBox an1Flt2GroupBox;
        private Label label117;
        private Label label118;
        private Label an1Flt2StPtLabel;
        private mTextBox anIn1Fault2DelayTextBox;
        private Label label120;
        private mTextBox anIn1Fault2FmiTextBox;
        private mTextBox anIn1Fault2SetPtTextBox;
        private mGroupBox an1Flt1GroupBox;
        private Label label121;
        private Label label122;
        private Label an1Flt1StPtLabel;
        private mTextBox anIn1Fault1DelayTextBox;
        private Label label124;
        private mTextBox anIn1Fault1FmiTextBox;
        private mTextBox anIn1Fault1SetPtTextBox;
        /// <summary>
        /// Inputs 1 to 7 each have two parameter groups, Parm1 and Parm2, while input 0 has the
        /// single anIn0ParmGroupBox.
        /// </summary>
        private mGroupBox an1Parm1GroupBox;
        private Label label115;
        private Label label116;
        private mGroupBox an2Flt2GroupBox;
        private Label an2Flt2StPtLabel;
        private Label label135;
        /// <summary>
        /// The delay and set-point boxes of this same group, anIn2Fault2DelayTextBox and
        /// anIn2Fault2SetPtTextBox, are declared much further down, so the members of a group are
        /// not always adjacent in this list.
        /// </summary>
        private mTextBox anIn2Fault2FmiTextBox;
        private mGroupBox an2Flt1GroupBox;
        private Label label136;
        private Label label137;
        private Label an2Flt1StPtLabel;
        private mTextBox anIn2Fault1DelayTextBox;
        private Label label139;
        private mTextBox anIn2Fault1FmiTextBox;
        private mTextBox anIn2Fault1SetPtTextBox;
        private mGroupBox an2Parm1GroupBox;
        private Label label147;
        private Label label148;
        private mGroupBox magParmGroupBox;
        /// <summary>
        /// The shutdown and warning groups pair with shutdownOverrideLabel and
        /// warningOverrideLabel, which are declared at the end of the class.
        /// </summary>
        private mGroupBox shutdownGroupBox;
        private Label label242;
        private Label label244;
        private mGroupBox warningGroupBox;
        private Label label243;
        private Label label245;
        private mGroupBox groupBox63;
        private Label label246;
        private Label label247;
        private Label label248;
        private mTextBox hourMeterRpmTextBox;
        /// <summary>
        /// The four digital pages, dig1TabPage to dig4TabPage, are all mTabPage.
        /// </summary>
        private TabControl digitalTabControl;
        /// <summary>
        /// Digital inputs 1 to 4 each have a parameter group and only one fault group, Fault1,
        /// whereas the mag and analog inputs have two. Each digital fault group has a delay box, an
        /// FMI box and a type combo, but no set-point box.
        /// </summary>
        private mGroupBox digIn3ParmGroupBox;
        private Label label38;
        private Label label39;
        private Label label40;
        private mGroupBox digIn3Fault1GroupBox;
        private Label digDelayLabel_3;
        private Label label45;
        private mTextBox digIn3DelayTextBox;
        private Label label46;
        private mTextBox digIn3FmiTextBox;
        private mGroupBox digIn4ParmGroupBox;
        private Label label47;
        private Label label48;
        private Label label49;
        private mGroupBox digIn4Fault1GroupBox;
        private Label digDelayLabel_4;
        private Label label54;
        private mTextBox digIn4DelayTextBox;
        private Label label55;
        private mTextBox digIn4FmiTextBox;
        private mGroupBox digIn2ParmGroupBox;
        private Label label8;
        private Label label9;
        private Label label10;
        private mGroupBox digIn2Fault1GroupBox;
        private Label digDelayLabel_2;
        private Label label25;
        private mTextBox digIn2DelayTextBox;
        private Label label27;
        private mTextBox digIn2FmiTextBox;
        /// <summary>
        /// Analog input 0 lacks the Parm2 group, the sender and hardware combos, the min and max
        /// count boxes, the min and max value boxes, the offset box and the DigIn check box. Inputs
        /// 1 to 7 each have all of these.
        /// </summary>
        private mGroupBox anIn0ParmGroupBox;
        private Label label50;
        private Label label51;
        private mGroupBox an0Flt2GroupBox;
        private Label label6;
        private Label label7;
        private Label an0Flt2StPtLabel;
        private mTextBox anIn0Fault2DelayTextBox;
        private Label label29;
        private mTextBox anIn0Fault2FmiTextBox;
        private mTextBox anIn0Fault2SetPtTextBox;
        private mGroupBox an0Flt1GroupBox;
        private Label label30;
        private Label label31;
        private Label an0Flt1StPtLabel;
        private mTextBox anIn0Fault1DelayTextBox;
        private Label label33;
        private mTextBox anIn0Fault1FmiTextBox;
        private mTextBox anIn0Fault1SetPtTextBox;
        /// <summary>
        /// Menu items are spread through the list. Edit, port configuration, port settings, help,
        /// contents, about, a second help and about pair, documentation, receive and send
        /// configuration, load, save, save as, new, exit, diagnostic window, send application, open
        /// application and set application to default are each a separate ToolStripMenuItem field.
        /// </summary>
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem portConfigurationToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private MenuStrip menuStrip1;
        /// <summary>
        /// Groups the min and max count boxes, the min and max value boxes and an offset box for
        /// analog input 1. The same five mTextBox controls, with matching labels, repeat for inputs
        /// 2 to 7.
        /// </summary>
        private mGroupBox an1Parm2GroupBox;
        private Label label131;
        private Label label130;
        private Label OffsetLabel_1;
        private Label an1MaxValLabel;
        private Label an1MinValLabel;
        private Label label126;
        private Label label125;
        private mTextBox anIn1MaxCntTextBox;
        private mTextBox anIn1MinCntTextBox;
        private mTextBox anIn1OffsetTextBox;
        private mTextBox anIn1MaxValTextBox;
        private mTextBox anIn1MinValTextBox;
        /// <summary>
        /// Analog inputs 1 to 7 each have one DigIn check box, and seven analog-as-digital groups
        /// numbered 1 to 7 are declared later. Input 0 has no check box and no such group.
        /// </summary>
        private CheckBox anIn1DigInCheckBox;
        private CheckBox anIn2DigInCheckBox;
        private mGroupBox an2Parm2GroupBox;
        private Label label140;
        private Label label141;
        private Label OffsetLabel_2;
        private Label an2MaxValLabel;
        private Label an2MinValLabel;
        private Label label145;
        private Label label146;
        private mTextBox anIn2MaxCntTextBox;
        private mTextBox anIn2MinCntTextBox;
        private mTextBox anIn2OffsetTextBox;
        private mTextBox anIn2MaxValTextBox;
        private mTextBox anIn2MinValTextBox;
        private Label label35;
        private Label label34;
        private mTextBox anIn2Fault2DelayTextBox;
        /// <summary>
        /// The sender page's controls are the two sender groups declared further down, plus the
        /// check boxes sender1CheckBox and sender2CheckBox.
        /// </summary>
        private TabPage tabPage_Sender;
        private ToolStripMenuItem receiveConfigToolStripMenuItem;
        private ToolStripMenuItem sendConfigToolStripMenuItem;
        private CheckBox anIn3DigInCheckBox;
        private mGroupBox an3Parm2GroupBox;
        private Label label37;
        private Label label41;
        private Label OffsetLabel_3;
        private Label an3MaxValLabel;
        private Label an3MinValLabel;
        private Label label56;
        private Label label57;
        private mTextBox anIn3MaxCntTextBox;
        private mTextBox anIn3MinCntTextBox;
        private mTextBox anIn3OffsetTextBox;
        private mTextBox anIn3MaxValTextBox;
        private mTextBox anIn3MinValTextBox;
        private mGroupBox an3Flt2GroupBox;
        private mTextBox anIn3Fault2SetPtTextBox;
        private Label an3Flt2StPtLabel;
        private Label label59;
        private Label label60;
        private mTextBox anIn3Fault2DelayTextBox;
        private Label label61;
        private mTextBox anIn3Fault2FmiTextBox;
        private mGroupBox an3Flt1GroupBox;
        private Label label62;
        private Label label63;
        private Label an3Flt1StPtLabel;
        private mTextBox anIn3Fault1DelayTextBox;
        private Label label65;
        private mTextBox anIn3Fault1FmiTextBox;
        private mTextBox anIn3Fault1SetPtTextBox;
        private mGroupBox an3Parm1GroupBox;
        private Label label67;
        private Label label68;
        private CheckBox anIn4DigInCheckBox;
        private mGroupBox an4Parm2GroupBox;
        private Label label69;
        private Label label70;
        private Label OffsetLabel_4;
        private Label an4MaxValLabel;
        private Label an4MinValLabel;
        private Label label74;
        private Label label75;
        private mTextBox anIn4MaxCntTextBox;
        private mTextBox anIn4MinCntTextBox;
        private mTextBox anIn4OffsetTextBox;
        private mTextBox anIn4MaxValTextBox;
        private mTextBox anIn4MinValTextBox;
        private mGroupBox an4Flt2GroupBox;
        private mTextBox anIn4Fault2SetPtTextBox;
        private Label an4Flt2StPtLabel;
        private Label label77;
        private Label label78;
        private mTextBox anIn4Fault2DelayTextBox;
        private Label label79;
        private mTextBox anIn4Fault2FmiTextBox;
        private mGroupBox an4Flt1GroupBox;
        private Label label80;
        private Label label81;
        private Label an4Flt1StPtLabel;
        private mTextBox anIn4Fault1DelayTextBox;
        private Label label83;
        private mTextBox anIn4Fault1FmiTextBox;
        private mTextBox anIn4Fault1SetPtTextBox;
        private mGroupBox an4Parm1GroupBox;
        private Label label85;
        private Label label86;
        private CheckBox anIn5DigInCheckBox;
        private mGroupBox an5Parm2GroupBox;
        private Label label87;
        private Label label88;
        private Label OffsetLabel_5;
        private Label an5MaxValLabel;
        private Label an5MinValLabel;
        private Label label92;
        private Label label93;
        private mTextBox anIn5MaxCntTextBox;
        private mTextBox anIn5MinCntTextBox;
        private mTextBox anIn5OffsetTextBox;
        private mTextBox anIn5MaxValTextBox;
        private mTextBox anIn5MinValTextBox;
        private mGroupBox an5Flt2GroupBox;
        private mTextBox anIn5Fault2SetPtTextBox;
        private Label an5Flt2StPtLabel;
        private Label label95;
        private Label label96;
        private mTextBox anIn5Fault2DelayTextBox;
        private Label label97;
        private mTextBox anIn5Fault2FmiTextBox;
        private mGroupBox an5Flt1GroupBox;
        private Label label98;
        private Label label99;
        private Label an5Flt1StPtLabel;
        private mTextBox anIn5Fault1DelayTextBox;
        private Label label101;
        private mTextBox anIn5Fault1FmiTextBox;
        private mTextBox anIn5Fault1SetPtTextBox;
        private mGroupBox an5Parm1GroupBox;
        private Label label103;
        private Label label104;
        private CheckBox anIn6DigInCheckBox;
        private mGroupBox an6Parm2GroupBox;
        private Label label105;
        private Label label106;
        private Label OffsetLabel_6;
        private Label an6MaxValLabel;
        private Label an6MinValLabel;
        private Label label110;
        private Label label111;
        private mTextBox anIn6MaxCntTextBox;
        private mTextBox anIn6MinCntTextBox;
        private mTextBox anIn6OffsetTextBox;
        private mTextBox anIn6MaxValTextBox;
        private mTextBox anIn6MinValTextBox;
        private mGroupBox an6Flt2GroupBox;
        private mTextBox anIn6Fault2SetPtTextBox;
        private Label an6Flt2StPtLabel;
        private Label label113;
        private Label label114;
        private mTextBox anIn6Fault2DelayTextBox;
        private Label label123;
        private mTextBox anIn6Fault2FmiTextBox;
        private mGroupBox an6Flt1GroupBox;
        private Label label132;
        private Label label133;
        private Label an6Flt1StPtLabel;
        private mTextBox anIn6Fault1DelayTextBox;
        private Label label150;
        private mTextBox anIn6Fault1FmiTextBox;
        private mTextBox anIn6Fault1SetPtTextBox;
        private mGroupBox an6Parm1GroupBox;
        private Label label152;
        private Label label153;
        private CheckBox anIn7DigInCheckBox;
        private mGroupBox an7Parm2GroupBox;
        private Label label154;
        private Label label155;
        private Label OffsetLabel_7;
        private Label an7MaxValLabel;
        private Label an7MinValLabel;
        private Label label159;
        private Label label160;
        private mTextBox anIn7MaxCntTextBox;
        private mTextBox anIn7MinCntTextBox;
        private mTextBox anIn7OffsetTextBox;
        private mTextBox anIn7MaxValTextBox;
        private mTextBox anIn7MinValTextBox;
        private mGroupBox an7Flt2GroupBox;
        private mTextBox anIn7Fault2SetPtTextBox;
        private Label an7Flt2StPtLabel;
        private Label label162;
        private Label label163;
        private mTextBox anIn7Fault2DelayTextBox;
        private Label label164;
        private mTextBox anIn7Fault2FmiTextBox;
        private mGroupBox an7Flt1GroupBox;
        private Label label165;
        private Label label166;
        private Label an7Flt1StPtLabel;
        private mTextBox anIn7Fault1DelayTextBox;
        private Label label168;
        private mTextBox anIn7Fault1FmiTextBox;
        private mTextBox anIn7Fault1SetPtTextBox;
        private mGroupBox an7Parm1GroupBox;
        private Label label170;
        private Label label171;
        /// <summary>
        /// Each sender group has eight set-point labels, eight x boxes and eight y boxes (x1 to x8,
        /// y1 to y8), plus a point-count box, sndr1_pts or sndr2_pts. The count box and the point
        /// boxes are separate controls, so nothing in these declarations keeps the count in step
        /// with how many pairs hold values.
        /// </summary>
        private mGroupBox Sender2GroupBox;
        private Label SetPt2Label_8;
        private Label SetPt2Label_7;
        private Label SetPt2Label_6;
        private Label SetPt2Label_5;
        private Label SetPt2Label_4;
        private Label SetPt2Label_3;
        private Label SetPt2Label_2;
        private Label label180;
        private Label label181;
        private Label SetPt2Label_1;
        private mGroupBox Sender1GroupBox;
        private Label SetPt1Label_7;
        private Label SetPt1Label_6;
        private Label SetPt1Label_5;
        private Label SetPt1Label_4;
        private Label SetPt1Label_3;
        private Label SetPt1Label_2;
        private Label label84;
        private Label label82;
        private Label SetPt1Label_1;
        private TabPage tabPage_Settings;
        /// <summary>
        /// The settings page has this group, the plain TextBox fields for user and base job values,
        /// the mTextBox fields for base configuration values and several option check boxes
        /// declared near the end.
        /// </summary>
        private mGroupBox revGroupBox;
        private Label label36;
        private Label label64;
        private Label label66;
        private Label label185;
        private Label label186;
        private Label label183;
        private Label DigOut1Label;
        private Label DigOut2Label;
        /// <summary>
        /// Both dialogs report DialogResult.OK only when the user confirms. Their FileName should
        /// be read only after that result.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Four ToolTip components are declared, toolTip1 to toolTip4. Each keeps its own
        /// per-control text and its own timing settings.
        /// </summary>
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private Label label184;
        private mGroupBox digIn1ParmGroupBox;
        private Label label20;
        private Label label22;
        private Label label21;
        private mGroupBox digIn1Fault1GroupBox;
        private Label digDelayLabel_1;
        private Label digIn1FmiLabel;
        private mTextBox digIn1DelayTextBox;
        private Label label26;
        private mTextBox digIn1FmiTextBox;
        private mTextBox magFmi1TextBox;
        private ToolStripMenuItem portSettingsToolStripMenuItem;
        private Label label172;
        /// <summary>
        /// Point-count box for sender 2, declared apart from its group's label fields. sndr1_pts is
        /// the matching box for sender 1.
        /// </summary>
        private mTextBox sndr2_pts;
        private mTextBox sender2_y8;
        private mTextBox sender2_y7;
        private mTextBox sender2_y6;
        private mTextBox sender2_y5;
        private mTextBox sender2_y4;
        private mTextBox sender2_y3;
        private mTextBox sender2_y2;
        private mTextBox sender2_y1;
        private mTextBox sender2_x8;
        private mTextBox sender2_x7;
        private mTextBox sender2_x6;
        private mTextBox sender2_x5;
        private mTextBox sender2_x4;
        private mTextBox sender2_x3;
        private mTextBox sender2_x2;
        private mTextBox sender2_x1;
        private Label SetPt1Label_8;
        private Label label14;
        private mTextBox sender1_y7;
        private mTextBox sender1_y6;
        private mTextBox sender1_y5;
        private mTextBox sender1_y4;
        private mTextBox sender1_y3;
        private mTextBox sender1_y2;
        private mTextBox sender1_y1;
        private mTextBox sender1_x8;
        private mTextBox sender1_x7;
        private mTextBox sender1_x6;
        private mTextBox sender1_x5;
        private mTextBox sender1_x4;
        private mTextBox sender1_x3;
        private mTextBox sender1_x2;
        private mTextBox sndr1_pts;
        private mTextBox sender1_y8;
        private mTextBox sender1_x1;
        private mTextBox magTeethTextBox;
        /// <summary>
        /// The input selectors from here on are mComboBox. The three engine-RPM combos declared
        /// later are plain ComboBox, so mComboBox members do not apply to them.
        /// </summary>
        private mComboBox magActiveComboBox;
        private mComboBox magSpnComboBox;
        private mComboBox magFault1TypeComboBox;
        private mComboBox magFault2TypeComboBox;
        private mComboBox anIn1Fault2TypeComboBox;
        private mComboBox anIn1Fault1TypeComboBox;
        private mComboBox anIn1ActiveComboBox;
        private mComboBox anIn1SpnComboBox;
        private mComboBox anIn2Fault2TypeComboBox;
        private mComboBox anIn2Fault1TypeComboBox;
        private mComboBox anIn2ActiveComboBox;
        private mComboBox anIn2SpnComboBox;
        private mComboBox digOut1ActiveComboBox;
        private mComboBox digOut1NormComboBox;
        private mComboBox digOut2ActiveComboBox;
        private mComboBox digOut2NormComboBox;
        private mComboBox hourMeterActiveComboBox;
        private mComboBox hourMeterTriggerComboBox;
        private mComboBox digIn3ActiveComboBox;
        private mComboBox digIn3NormComboBox;
        private mComboBox digIn3SpnComboBox;
        private mComboBox digIn3TypeComboBox;
        private mComboBox digIn4ActiveComboBox;
        private mComboBox digIn4NormComboBox;
        private mComboBox digIn4SpnComboBox;
        private mComboBox digIn4TypeComboBox;
        private mComboBox digIn2ActiveComboBox;
        private mComboBox digIn2TypeComboBox;
        private mComboBox anIn0ActiveComboBox;
        private mComboBox anIn0SpnComboBox;
        private mComboBox anIn0Fault2TypeComboBox;
        private mComboBox anIn0Fault1TypeComboBox;
        private mComboBox digIn2NormComboBox;
        private mComboBox digIn2SpnComboBox;
        /// <summary>
        /// Sender and hardware combos exist only for analog inputs 1 to 7, two per input, and are
        /// declared as one pair per input down to anIn7.
        /// </summary>
        private mComboBox anIn1SenderComboBox;
        private mComboBox anIn1HwComboBox;
        private mComboBox anIn2SenderComboBox;
        private mComboBox anIn2HwComboBox;
        private mComboBox anIn3SenderComboBox;
        private mComboBox anIn3HwComboBox;
        private mComboBox anIn3Fault2TypeComboBox;
        private mComboBox anIn3Fault1TypeComboBox;
        private mComboBox anIn3ActiveComboBox;
        private mComboBox anIn3SpnComboBox;
        private mComboBox anIn4SenderComboBox;
        private mComboBox anIn4HwComboBox;
        private mComboBox anIn4Fault2TypeComboBox;
        private mComboBox anIn4Fault1TypeComboBox;
        private mComboBox anIn4ActiveComboBox;
        private mComboBox anIn4SpnComboBox;
        private mComboBox anIn5SenderComboBox;
        private mComboBox anIn5HwComboBox;
        private mComboBox anIn5Fault2TypeComboBox;
        private mComboBox anIn5Fault1TypeComboBox;
        private mComboBox anIn5ActiveComboBox;
        private mComboBox anIn5SpnComboBox;
        private mComboBox anIn6SenderComboBox;
        private mComboBox anIn6HwComboBox;
        private mComboBox anIn6Fault2TypeComboBox;
        private mComboBox anIn6Fault1TypeComboBox;
        private mComboBox anIn6ActiveComboBox;
        private mComboBox anIn6SpnComboBox;
        private mComboBox anIn7SenderComboBox;
        private mComboBox anIn7HwComboBox;
        private mComboBox anIn7Fault2TypeComboBox;
        private mComboBox anIn7Fault1TypeComboBox;
        private mComboBox anIn7ActiveComboBox;
        private mComboBox anIn7SpnComboBox;
        private mComboBox digIn1ActiveComboBox;
        private mComboBox digIn1NormComboBox;
        private mComboBox digIn1SpnComboBox;
        private mComboBox digIn1TypeComboBox;
        /// <summary>
        /// The condition combos come in pairs per fault group: two for mag and two for each analog
        /// input 0 to 7. The digital inputs have none.
        /// </summary>
        private mComboBox magFault2CondComboBox;
        private Label label190;
        private mComboBox magFault1CondComboBox;
        private Label label189;
        private Label label192;
        private mComboBox anIn0Fault2CondComboBox;
        private Label label191;
        private mComboBox anIn0Fault1CondComboBox;
        private mGroupBox EngModeGroupBox;
        private Label label194;
        private Label label193;
        private mComboBox anIn1Fault2CondComboBox;
        private mComboBox anIn1Fault1CondComboBox;
        private Label label196;
        private mComboBox anIn2Fault2CondComboBox;
        private mComboBox anIn2Fault1CondComboBox;
        private Label label195;
        private mComboBox anIn3Fault2CondComboBox;
        private Label label202;
        private Label label197;
        private mComboBox anIn3Fault1CondComboBox;
        private Label label199;
        private mComboBox anIn4Fault2CondComboBox;
        private mComboBox anIn4Fault1CondComboBox;
        private Label label198;
        private Label label201;
        private mComboBox anIn5Fault2CondComboBox;
        private Label label200;
        private mComboBox anIn5Fault1CondComboBox;
        private Label label204;
        private mComboBox anIn6Fault2CondComboBox;
        private Label label203;
        private mComboBox anIn6Fault1CondComboBox;
        private Label label206;
        private mComboBox anIn7Fault2CondComboBox;
        private Label label205;
        private mComboBox anIn7Fault1CondComboBox;
        /// <summary>
        /// Distinct from helpToolStripMenuItem above. The suffix 1 only separates the two field
        /// names, and aboutToolStripMenuItem1 relates to aboutToolStripMenuItem in the same way.
        /// </summary>
        private ToolStripMenuItem helpToolStripMenuItem1;
        private Label label210;
        private ToolStripMenuItem documentationToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private CheckBox sender2CheckBox;
        private CheckBox sender1CheckBox;
        private mTextBox anIn2Fault2SetPtTextBox;
        private mGroupBox reportGroupBox;
        private ToolTip toolTip3;
        /// <summary>
        /// Fault buttons are all mButton. There are two per mag and analog input and one per
        /// digital input, and the seven analog-as-digital inputs each add one more further down.
        /// </summary>
        private mButton magFlt2button;
        private mButton magFlt1button;
        private mButton dig1Flt1button;
        private mButton dig2Flt1button;
        private mButton dig3Flt1button;
        private mButton dig4Flt1button;
        private mButton anIn0Flt2button;
        private mButton anIn0Flt1button;
        private mButton anIn1Flt2button;
        private mButton anIn1Flt1button;
        private mButton anIn2Flt2button;
        private mButton anIn2Flt1button;
        private mButton anIn3Flt2button;
        private mButton anIn3Flt1button;
        private mButton anIn4Flt2button;
        private mButton anIn4Flt1button;
        private mButton anIn5Flt2button;
        private mButton anIn5Flt1button;
        private mButton anIn6Flt2button;
        private mButton anIn6Flt1button;
        private mButton anIn7Flt2button;
        private mButton anIn7Flt1button;
        /// <summary>
        /// Apart from Anlg1TabPage, the analog, digital-input and digital-output pages all use
        /// mTabPage.
        /// </summary>
        private mTabPage Anlg2TabPage;
        private mTabPage Anlg3TabPage;
        private mTabPage Anlg4TabPage;
        private mTabPage Anlg5TabPage;
        private mTabPage Anlg6TabPage;
        private mTabPage Anlg7TabPage;
        private mTabPage digOut1TabPage;
        private mTabPage digOut2TabPage;
        private mTabPage dig2TabPage;
        private mTabPage dig3TabPage;
        private mTabPage dig4TabPage;
        private mTabPage Anlg0TabPage;
        private mTabPage dig1TabPage;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveConfigToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        /// <summary>
        /// Seven analog-as-digital inputs, each built from an outer group with active, SPN and norm
        /// combos and an inner fault group with a delay box, an FMI box, a type combo and a button.
        /// This is the same set of controls as a digital input.
        /// </summary>
        private mGroupBox anAsDigGroupBox1;
        private mComboBox anAsDig1ActiveComboBox;
        private Label label15;
        private mComboBox anAsDig1SpnComboBox;
        private Label label16;
        private Label label18;
        private mComboBox anAsDig1NormComboBox;
        private mGroupBox anAsDigFltGroupBox1;
        private mButton anAsDig1Fltbutton;
        private Label AnAsDig1DelayLabel;
        private Label label11;
        private mTextBox anAsDig1DelayTextBox;
        private Label label13;
        private mComboBox anAsDig1TypeComboBox;
        private mTextBox anAsDig1FmiTextBox;
        private mGroupBox anAsDigGroupBox2;
        private mComboBox anAsDig2ActiveComboBox;
        private Label label32;
        private mComboBox anAsDig2SpnComboBox;
        private Label label43;
        private Label label44;
        private mComboBox anAsDig2NormComboBox;
        private mGroupBox anAsDigFltGroupBox2;
        private mButton anAsDig2Fltbutton;
        private Label label23;
        private Label label24;
        private mTextBox anAsDig2DelayTextBox;
        private Label label28;
        private mComboBox anAsDig2TypeComboBox;
        private mTextBox anAsDig2FmiTextBox;
        private mGroupBox anAsDigGroupBox3;
        private mComboBox anAsDig3ActiveComboBox;
        private Label label72;
        private mComboBox anAsDig3SpnComboBox;
        private Label label73;
        private Label label76;
        private mComboBox anAsDig3NormComboBox;
        private mGroupBox anAsDigFltGroupBox3;
        private mButton anAsDig3Fltbutton;
        private Label label52;
        private Label label53;
        private mTextBox anAsDig3DelayTextBox;
        private Label label58;
        private mComboBox anAsDig3TypeComboBox;
        private mTextBox anAsDig3FmiTextBox;
        private mGroupBox anAsDigGroupBox4;
        private mComboBox anAsDig4ActiveComboBox;
        private Label label100;
        private mComboBox anAsDig4SpnComboBox;
        private Label label102;
        private Label label108;
        private mComboBox anAsDig4NormComboBox;
        private mGroupBox anAsDigFltGroupBox4;
        private mButton anAsDig4Fltbutton;
        private Label label90;
        private Label label91;
        private mTextBox anAsDig4DelayTextBox;
        private Label label94;
        private mComboBox anAsDig4TypeComboBox;
        private mTextBox anAsDig4FmiTextBox;
        private mGroupBox anAsDigGroupBox5;
        private mComboBox anAsDig5ActiveComboBox;
        private Label label127;
        private mComboBox anAsDig5SpnComboBox;
        private Label label128;
        private Label label134;
        private mComboBox anAsDig5NormComboBox;
        private mGroupBox anAsDigFltGroupBox5;
        private mButton anAsDig5Fltbutton;
        private Label label109;
        private Label label112;
        private mTextBox anAsDig5DelayTextBox;
        private Label label119;
        private mComboBox anAsDig5TypeComboBox;
        private mTextBox anAsDig5FmiTextBox;
        private mGroupBox anAsDigGroupBox6;
        private mComboBox anAsDig6ActiveComboBox;
        private Label label149;
        private mComboBox anAsDig6SpnComboBox;
        private Label label151;
        private Label label157;
        private mComboBox anAsDig6NormComboBox;
        private mGroupBox anAsDigFltGroupBox6;
        private mButton anAsDig6Fltbutton;
        private Label label138;
        private Label label143;
        private mTextBox anAsDig6DelayTextBox;
        private Label label144;
        private mComboBox anAsDig6TypeComboBox;
        private mTextBox anAsDig6FmiTextBox;
        private mGroupBox anAsDigGroupBox7;
        private mComboBox anAsDig7ActiveComboBox;
        private Label label169;
        private mComboBox anAsDig7SpnComboBox;
        private Label label173;
        private Label label174;
        private mComboBox anAsDig7NormComboBox;
        private mGroupBox anAsDigFltGroupBox7;
        private mButton anAsDig7Fltbutton;
        private Label label158;
        private Label label161;
        private mTextBox anAsDig7DelayTextBox;
        private Label label167;
        private mComboBox anAsDig7TypeComboBox;
        private mTextBox anAsDig7FmiTextBox;
        private ToolStripMenuItem diagnosticWindowToolStripMenuItem;
        /// <summary>
        /// With System.Windows.Forms imported and no other Timer namespace in scope, this resolves
        /// to System.Windows.Forms.Timer. Its Tick event is raised on the UI thread, so handlers
        /// may touch controls directly but block the form while they run.
        /// </summary>
        private Timer data_timer;
        private ToolStripMenuItem sendApplicationToolStripMenuItem;
        /// <summary>
        /// Settings check boxes from here on are plain CheckBox. Their Checked values start false
        /// unless set elsewhere.
        /// </summary>
        private CheckBox ShowMoreAnlgCheckBox;
        private CheckBox JumperSettingsCheckBox;
        private CheckBox TurboSerialCheckBox;
        private ToolStripMenuItem openAppToolStripMenuItem;
        private Label label4;
        private CheckBox badSenderCheckBox;
        private CheckBox appFileSpecCheckBox;
        private ToolStripMenuItem setAppToDefaultToolStripMenuItem;
        private CheckBox enableCfgcheckBox;
        private Label jobVerLabel;
        private Label jobNumLabel;
        /// <summary>
        /// UserVerTextBox, UserIdTextBox, BaseJobNumTextBox and BaseJobVerTextBox are plain
        /// TextBox. BaseCfgVerTextBox and BaseCfgNumTextBox are mTextBox, so members added by
        /// mTextBox are available only on those two.
        /// </summary>
        private TextBox UserVerTextBox;
        private TextBox UserIdTextBox;
        private TextBox BaseJobNumTextBox;
        private TextBox BaseJobVerTextBox;
        private CheckBox ignoreUserCheckBox;
        /// <summary>
        /// Holds sourceAddrTextBox, staticAddrCheckBox and saButton.
        /// </summary>
        private mGroupBox saGroupBox;
        private mTextBox sourceAddrTextBox;
        private CheckBox staticAddrCheckBox;
        private mTextBox BaseCfgVerTextBox;
        private mTextBox BaseCfgNumTextBox;
        private mButton saButton;
        private TabPage tabPage_EngRunParms;
        private mGroupBox engRunningGroupBox;
        /// <summary>
        /// EngRpmActiveComboBox, EngRpmComboBox and EngRpmSrcComboBox are plain ComboBox, unlike
        /// the mComboBox selectors elsewhere.
        /// </summary>
        private ComboBox EngRpmActiveComboBox;
        private Label label175;
        private ComboBox EngRpmComboBox;
        private Label label176;
        private Label label177;
        private ComboBox EngRpmSrcComboBox;
        /// <summary>
        /// Holds TempUnitComboBox, PressUnitComboBox and SpeedUnitsComboBox, all mComboBox.
        /// </summary>
        private mGroupBox unitGroupBox;
        private mComboBox TempUnitComboBox;
        private mComboBox PressUnitComboBox;
        private Label label209;
        private Label label208;
        private Label label207;
        private mComboBox SpeedUnitsComboBox;
        /// <summary>
        /// Twenty-five check boxes, RPM_CheckBox1 to RPM_CheckBox25, are declared out of numeric
        /// order. Each number from 1 to 25 appears exactly once, and all of them are mCheckBox.
        /// </summary>
        private mCheckBox RPM_CheckBox15;
        private mCheckBox RPM_CheckBox16;
        private mCheckBox RPM_CheckBox17;
        private mCheckBox RPM_CheckBox18;
        private mCheckBox RPM_CheckBox19;
        private mCheckBox RPM_CheckBox2;
        private mCheckBox RPM_CheckBox1;
        private mCheckBox RPM_CheckBox20;
        private mCheckBox RPM_CheckBox4;
        private mCheckBox RPM_CheckBox3;
        private mCheckBox RPM_CheckBox21;
        private mCheckBox RPM_CheckBox6;
        private mCheckBox RPM_CheckBox5;
        private mCheckBox RPM_CheckBox22;
        private mCheckBox RPM_CheckBox8;
        private mCheckBox RPM_CheckBox7;
        private mCheckBox RPM_CheckBox23;
        private mCheckBox RPM_CheckBox10;
        private mCheckBox RPM_CheckBox9;
        private mCheckBox RPM_CheckBox24;
        private mCheckBox RPM_CheckBox12;
        private mCheckBox RPM_CheckBox11;
        private mCheckBox RPM_CheckBox25;
        private mCheckBox RPM_CheckBox14;
        private mCheckBox RPM_CheckBox13;
        private Label label178;
        /// <summary>
        /// An mTextBox on the engine-running page. EngRunDbgLabel and engRunOverrideCheckBox, the
        /// latter an mCheckBox, are declared beside it.
        /// </summary>
        private mTextBox engRunningDataTextBox;
        private Label EngRunDbgLabel;
        private mCheckBox engRunOverrideCheckBox;
        private ToolTip toolTip4;
        private CheckBox digOutCtrlCheckBox;
        /// <summary>
        /// Holds engRunDelayTextBox. The group name is used exactly as written.
        /// </summary>
        private mGroupBox engRunAlarmDelayGoupBox;
        private mTextBox engRunDelayTextBox;
        private Label label71;
        /// <summary>
        /// Declared as mTextBox, not as a check box, so it exposes Text rather than Checked.
        /// </summary>
        private mTextBox extOutCtrlCheckBox;
        /// <summary>
        /// prop_gaugeRateComboBox and pgn65350_RateTextBox sit with pgnTxRateGroupBox, declared
        /// just below.
        /// </summary>
        private mComboBox prop_gaugeRateComboBox;
        private mTextBox pgn65350_RateTextBox;
        private mGroupBox pgnTxRateGroupBox;
        /// <summary>
        /// These two labels go with shutdownGroupBox and warningGroupBox declared earlier in the
        /// class.
        /// </summary>
        private Label shutdownOverrideLabel;
        private Label warningOverrideLabel;
    }
}
