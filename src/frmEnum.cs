/*
 * Gives custom text box and combo box controls a numeric identity. It matches each control's Name
 * string against a fixed list and writes the matching eId value into the control's id member. The
 * two init_enum overloads share no state. The argument's compile-time type picks which switch
 * runs, so text box names and combo box names are looked up in separate lists. A name that is not
 * listed receives eId.e_none. The nested enums hold those identifiers, plus unit categories and
 * sound codes, which code outside the class names as frmEnum.eId, frmEnum.eSpnUnitType and
 * frmEnum.eSound.
 */
using System;
using System.Windows.Forms;

namespace XM500_Configurator
{
    /// <summary>
    /// Derives from Form. Its members in this class body are the two name-to-id methods and three
    /// public nested enums. Code inside the class, or in a class derived from it, can write eId
    /// alone. Other code needs the class prefix, for example frmEnum.eId.e_none.
    /// </summary>
    public class frmEnum : Form
    {
        #region Enum init
        /* Init base enum object
         * which field has focus
         */
        public void init_enum(mTextBox tbox)
        {
            // The lookup is a plain C# string switch, so matching is exact and case-sensitive. A
            // control named magTeethTextBox gets e_magTeethTextBox (1), but magteethtextbox
            // reaches default and gets e_none (0). A null Name matches no case label and also ends
            // in default. A null tbox throws NullReferenceException when Name is read, before any
            // case is tried. Each call recomputes id from the current Name, so calling again after
            // a rename replaces the old id.
            switch (tbox.Name)
            {
                // The nine mag boxes map to values 1 through 9 in the same order they appear in
                // eId. Their order among the cases has no effect on the result, because every
                // label is a distinct constant string.
                case "magTeethTextBox":
                    tbox.id = eId.e_magTeethTextBox;
                    return;
                case "magTireDiaTextBox":
                    tbox.id = eId.e_magTireDiaTextBox;
                    return;
                case "magRatioTextBox":
                    tbox.id = eId.e_magRatioTextBox;
                    return;
                case "magDelay1TextBox":
                    tbox.id = eId.e_magDelay1TextBox;
                    return;
                case "magFault1SetPointTextBox":
                    tbox.id = eId.e_magFault1SetPointTextBox;
                    return;
                case "magDelay2TextBox":
                    tbox.id = eId.e_magDelay2TextBox;
                    return;
                case "magFmi1TextBox":
                    tbox.id = eId.e_magFmi1TextBox;
                    return;
                case "magFmi2TextBox":
                    tbox.id = eId.e_magFmi2TextBox;
                    return;
                case "magFault2SetPointTextBox":
                    tbox.id = eId.e_magFault2SetPointTextBox;
                    return;
                // hourMeterRpmTextBox is the only hour meter control in this switch and gets 10.
                // The hourMeterActive and hourMeterTrigger controls are combo boxes and are
                // matched only by the other overload.
                case "hourMeterRpmTextBox":
                    tbox.id = eId.e_hourMeterRpmTextBox;
                    return;
                // Each of the four digIn inputs has a Delay and an Fmi box, and their ids run in
                // pairs from 11. Input n gets 9 + 2n for Delay and 10 + 2n for Fmi. For example,
                // digIn3DelayTextBox is 9 + 6 = 15 and digIn3FmiTextBox is 16.
                case "digIn1DelayTextBox":
                    tbox.id = eId.e_digIn1DelayTextBox;
                    return;
                case "digIn1FmiTextBox":
                    tbox.id = eId.e_digIn1FmiTextBox;
                    return;
                case "digIn2DelayTextBox":
                    tbox.id = eId.e_digIn2DelayTextBox;
                    return;
                case "digIn2FmiTextBox":
                    tbox.id = eId.e_digIn2FmiTextBox;
                    return;
                case "digIn3DelayTextBox":
                    tbox.id = eId.e_digIn3DelayTextBox;
                    return;
                case "digIn3FmiTextBox":
                    tbox.id = eId.e_digIn3FmiTextBox;
                    return;
                case "digIn4DelayTextBox":
                    tbox.id = eId.e_digIn4DelayTextBox;
                    return;
                case "digIn4FmiTextBox":
                    tbox.id = eId.e_digIn4FmiTextBox;
                    return;
                // The anAsDig boxes list Fmi before Delay, and their ids follow that order in
                // pairs from 31. Input n gets 29 + 2n for Fmi and 30 + 2n for Delay, so
                // anAsDig5FmiTextBox is 39 and anAsDig5DelayTextBox is 40. In the numbering these
                // ids come after the anIn0 and anIn1 fault boxes (19 to 30) and before the anIn2
                // ones (45 on).
                case "anAsDig1FmiTextBox":
                    tbox.id = eId.e_anAsDig1FmiTextBox;
                    return;
                case "anAsDig1DelayTextBox":
                    tbox.id = eId.e_anAsDig1DelayTextBox;
                    return;
                case "anAsDig2FmiTextBox":
                    tbox.id = eId.e_anAsDig2FmiTextBox;
                    return;
                case "anAsDig2DelayTextBox":
                    tbox.id = eId.e_anAsDig2DelayTextBox;
                    return;
                case "anAsDig3FmiTextBox":
                    tbox.id = eId.e_anAsDig3FmiTextBox;
                    return;
                case "anAsDig3DelayTextBox":
                    tbox.id = eId.e_anAsDig3DelayTextBox;
                    return;
                case "anAsDig4FmiTextBox":
                    tbox.id = eId.e_anAsDig4FmiTextBox;
                    return;
                case "anAsDig4DelayTextBox":
                    tbox.id = eId.e_anAsDig4DelayTextBox;
                    return;
                case "anAsDig5FmiTextBox":
                    tbox.id = eId.e_anAsDig5FmiTextBox;
                    return;
                case "anAsDig5DelayTextBox":
                    tbox.id = eId.e_anAsDig5DelayTextBox;
                    return;
                case "anAsDig6FmiTextBox":
                    tbox.id = eId.e_anAsDig6FmiTextBox;
                    return;
                case "anAsDig6DelayTextBox":
                    tbox.id = eId.e_anAsDig6DelayTextBox;
                    return;
                case "anAsDig7FmiTextBox":
                    tbox.id = eId.e_anAsDig7FmiTextBox;
                    return;
                case "anAsDig7DelayTextBox":
                    tbox.id = eId.e_anAsDig7DelayTextBox;
                    return;
                // anIn0 and anIn1 each have six fault boxes: two set points, two Fmi and two
                // Delay. They are numbered 19 to 24 and 25 to 30, in exactly the order of these
                // cases: both set points first, then both Fmi, then both Delay.
                case "anIn0Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn0Fault1SetPtTextBox;
                    return;
                case "anIn0Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn0Fault2SetPtTextBox;
                    return;
                case "anIn0Fault1FmiTextBox":
                    tbox.id = eId.e_anIn0Fault1FmiTextBox;
                    return;
                case "anIn0Fault2FmiTextBox":
                    tbox.id = eId.e_anIn0Fault2FmiTextBox;
                    return;
                case "anIn0Fault1DelayTextBox":
                    tbox.id = eId.e_anIn0Fault1DelayTextBox;
                    return;
                case "anIn0Fault2DelayTextBox":
                    tbox.id = eId.e_anIn0Fault2DelayTextBox;
                    return;
                // The anIn1 fault boxes continue straight on from anIn0. anIn1Fault2DelayTextBox
                // is the sixth of its block and gets 25 + 5 = 30. The anIn2 block resumes at 45,
                // because 31 to 44 went to the anAsDig boxes.
                case "anIn1Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn1Fault1SetPtTextBox;
                    return;
                case "anIn1Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn1Fault2SetPtTextBox;
                    return;
                case "anIn1Fault1FmiTextBox":
                    tbox.id = eId.e_anIn1Fault1FmiTextBox;
                    return;
                case "anIn1Fault2FmiTextBox":
                    tbox.id = eId.e_anIn1Fault2FmiTextBox;
                    return;
                case "anIn1Fault1DelayTextBox":
                    tbox.id = eId.e_anIn1Fault1DelayTextBox;
                    return;
                case "anIn1Fault2DelayTextBox":
                    tbox.id = eId.e_anIn1Fault2DelayTextBox;
                    return;
                // From anIn2 onward the six fault boxes are ordered SetPt1, SetPt2, Fault1Fmi,
                // Fault1Delay, Fault2Fmi, Fault2Delay. This differs from the anIn0 and anIn1
                // order. For anIn k (k from 2 to 7) the block starts at 45 + 6(k - 2). For
                // example, anIn2Fault1DelayTextBox is 45 + 3 = 48, not the 49 the anIn0 layout
                // would give.
                case "anIn2Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn2Fault1SetPtTextBox;
                    return;
                case "anIn2Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn2Fault2SetPtTextBox;
                    return;
                case "anIn2Fault1FmiTextBox":
                    tbox.id = eId.e_anIn2Fault1FmiTextBox;
                    return;
                case "anIn2Fault1DelayTextBox":
                    tbox.id = eId.e_anIn2Fault1DelayTextBox;
                    return;
                case "anIn2Fault2FmiTextBox":
                    tbox.id = eId.e_anIn2Fault2FmiTextBox;
                    return;
                case "anIn2Fault2DelayTextBox":
                    tbox.id = eId.e_anIn2Fault2DelayTextBox;
                    return;
                // The anIn3 block starts at 45 + 6 = 51. Its Fault2DelayTextBox is the sixth entry
                // and gets 56.
                case "anIn3Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn3Fault1SetPtTextBox;
                    return;
                case "anIn3Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn3Fault2SetPtTextBox;
                    return;
                case "anIn3Fault1FmiTextBox":
                    tbox.id = eId.e_anIn3Fault1FmiTextBox;
                    return;
                case "anIn3Fault1DelayTextBox":
                    tbox.id = eId.e_anIn3Fault1DelayTextBox;
                    return;
                case "anIn3Fault2FmiTextBox":
                    tbox.id = eId.e_anIn3Fault2FmiTextBox;
                    return;
                case "anIn3Fault2DelayTextBox":
                    tbox.id = eId.e_anIn3Fault2DelayTextBox;
                    return;
                // The anIn4 block starts at 57. anIn4Fault1FmiTextBox is third in the block and
                // gets 59.
                case "anIn4Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn4Fault1SetPtTextBox;
                    return;
                case "anIn4Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn4Fault2SetPtTextBox;
                    return;
                case "anIn4Fault1FmiTextBox":
                    tbox.id = eId.e_anIn4Fault1FmiTextBox;
                    return;
                case "anIn4Fault1DelayTextBox":
                    tbox.id = eId.e_anIn4Fault1DelayTextBox;
                    return;
                case "anIn4Fault2FmiTextBox":
                    tbox.id = eId.e_anIn4Fault2FmiTextBox;
                    return;
                case "anIn4Fault2DelayTextBox":
                    tbox.id = eId.e_anIn4Fault2DelayTextBox;
                    return;
                // The anIn5 block starts at 63, so anIn5Fault2FmiTextBox, fifth in the block, gets
                // 67.
                case "anIn5Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn5Fault1SetPtTextBox;
                    return;
                case "anIn5Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn5Fault2SetPtTextBox;
                    return;
                case "anIn5Fault1FmiTextBox":
                    tbox.id = eId.e_anIn5Fault1FmiTextBox;
                    return;
                case "anIn5Fault1DelayTextBox":
                    tbox.id = eId.e_anIn5Fault1DelayTextBox;
                    return;
                case "anIn5Fault2FmiTextBox":
                    tbox.id = eId.e_anIn5Fault2FmiTextBox;
                    return;
                case "anIn5Fault2DelayTextBox":
                    tbox.id = eId.e_anIn5Fault2DelayTextBox;
                    return;
                // The anIn6 block starts at 69. anIn6Fault1DelayTextBox, fourth in the block, gets
                // 72.
                case "anIn6Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn6Fault1SetPtTextBox;
                    return;
                case "anIn6Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn6Fault2SetPtTextBox;
                    return;
                case "anIn6Fault1FmiTextBox":
                    tbox.id = eId.e_anIn6Fault1FmiTextBox;
                    return;
                case "anIn6Fault1DelayTextBox":
                    tbox.id = eId.e_anIn6Fault1DelayTextBox;
                    return;
                case "anIn6Fault2FmiTextBox":
                    tbox.id = eId.e_anIn6Fault2FmiTextBox;
                    return;
                case "anIn6Fault2DelayTextBox":
                    tbox.id = eId.e_anIn6Fault2DelayTextBox;
                    return;
                // anIn7 is the last fault block and ends at 80 with anIn7Fault2DelayTextBox. The
                // next text box id, 81, starts the offset and scaling boxes.
                case "anIn7Fault1SetPtTextBox":
                    tbox.id = eId.e_anIn7Fault1SetPtTextBox;
                    return;
                case "anIn7Fault2SetPtTextBox":
                    tbox.id = eId.e_anIn7Fault2SetPtTextBox;
                    return;
                case "anIn7Fault1FmiTextBox":
                    tbox.id = eId.e_anIn7Fault1FmiTextBox;
                    return;
                case "anIn7Fault1DelayTextBox":
                    tbox.id = eId.e_anIn7Fault1DelayTextBox;
                    return;
                case "anIn7Fault2FmiTextBox":
                    tbox.id = eId.e_anIn7Fault2FmiTextBox;
                    return;
                case "anIn7Fault2DelayTextBox":
                    tbox.id = eId.e_anIn7Fault2DelayTextBox;
                    return;
                // Offset and scaling boxes appear in this switch only for anIn1 to anIn7, so a
                // control named anIn0OffsetTextBox would reach default and get e_none. Each input
                // has five ids in the order Offset, MinCnt, MinVal, MaxCnt, MaxVal. For anIn k
                // they start at 81 + 5(k - 1).
                case "anIn1OffsetTextBox":
                    tbox.id = eId.e_anIn1OffsetTextBox;
                    return;
                case "anIn1MinCntTextBox":
                    tbox.id = eId.e_anIn1MinCntTextBox;
                    return;
                case "anIn1MinValTextBox":
                    tbox.id = eId.e_anIn1MinValTextBox;
                    return;
                case "anIn1MaxCntTextBox":
                    tbox.id = eId.e_anIn1MaxCntTextBox;
                    return;
                case "anIn1MaxValTextBox":
                    tbox.id = eId.e_anIn1MaxValTextBox;
                    return;
                // The anIn2 scaling block starts at 86. anIn2MaxValTextBox is fifth and gets 90.
                case "anIn2OffsetTextBox":
                    tbox.id = eId.e_anIn2OffsetTextBox;
                    return;
                case "anIn2MinCntTextBox":
                    tbox.id = eId.e_anIn2MinCntTextBox;
                    return;
                case "anIn2MinValTextBox":
                    tbox.id = eId.e_anIn2MinValTextBox;
                    return;
                case "anIn2MaxCntTextBox":
                    tbox.id = eId.e_anIn2MaxCntTextBox;
                    return;
                case "anIn2MaxValTextBox":
                    tbox.id = eId.e_anIn2MaxValTextBox;
                    return;
                // The anIn3 block starts at 91, so anIn3MinValTextBox, third in the block, gets
                // 93.
                case "anIn3OffsetTextBox":
                    tbox.id = eId.e_anIn3OffsetTextBox;
                    return;
                case "anIn3MinCntTextBox":
                    tbox.id = eId.e_anIn3MinCntTextBox;
                    return;
                case "anIn3MinValTextBox":
                    tbox.id = eId.e_anIn3MinValTextBox;
                    return;
                case "anIn3MaxCntTextBox":
                    tbox.id = eId.e_anIn3MaxCntTextBox;
                    return;
                case "anIn3MaxValTextBox":
                    tbox.id = eId.e_anIn3MaxValTextBox;
                    return;
                // The anIn4 block starts at 96. anIn4MaxCntTextBox, fourth in the block, gets 99.
                case "anIn4OffsetTextBox":
                    tbox.id = eId.e_anIn4OffsetTextBox;
                    return;
                case "anIn4MinCntTextBox":
                    tbox.id = eId.e_anIn4MinCntTextBox;
                    return;
                case "anIn4MinValTextBox":
                    tbox.id = eId.e_anIn4MinValTextBox;
                    return;
                case "anIn4MaxCntTextBox":
                    tbox.id = eId.e_anIn4MaxCntTextBox;
                    return;
                case "anIn4MaxValTextBox":
                    tbox.id = eId.e_anIn4MaxValTextBox;
                    return;
                // The anIn5 block starts at 101. Its Offset box gets 101 and its MaxVal box gets
                // 105.
                case "anIn5OffsetTextBox":
                    tbox.id = eId.e_anIn5OffsetTextBox;
                    return;
                case "anIn5MinCntTextBox":
                    tbox.id = eId.e_anIn5MinCntTextBox;
                    return;
                case "anIn5MinValTextBox":
                    tbox.id = eId.e_anIn5MinValTextBox;
                    return;
                case "anIn5MaxCntTextBox":
                    tbox.id = eId.e_anIn5MaxCntTextBox;
                    return;
                case "anIn5MaxValTextBox":
                    tbox.id = eId.e_anIn5MaxValTextBox;
                    return;
                // The anIn6 block starts at 106. anIn6MinCntTextBox, second in the block, gets
                // 107.
                case "anIn6OffsetTextBox":
                    tbox.id = eId.e_anIn6OffsetTextBox;
                    return;
                case "anIn6MinCntTextBox":
                    tbox.id = eId.e_anIn6MinCntTextBox;
                    return;
                case "anIn6MinValTextBox":
                    tbox.id = eId.e_anIn6MinValTextBox;
                    return;
                case "anIn6MaxCntTextBox":
                    tbox.id = eId.e_anIn6MaxCntTextBox;
                    return;
                case "anIn6MaxValTextBox":
                    tbox.id = eId.e_anIn6MaxValTextBox;
                    return;
                // anIn7 closes the scaling blocks, ending at 115 with anIn7MaxValTextBox.
                case "anIn7OffsetTextBox":
                    tbox.id = eId.e_anIn7OffsetTextBox;
                    return;
                case "anIn7MinCntTextBox":
                    tbox.id = eId.e_anIn7MinCntTextBox;
                    return;
                case "anIn7MinValTextBox":
                    tbox.id = eId.e_anIn7MinValTextBox;
                    return;
                case "anIn7MaxCntTextBox":
                    tbox.id = eId.e_anIn7MaxCntTextBox;
                    return;
                case "anIn7MaxValTextBox":
                    tbox.id = eId.e_anIn7MaxValTextBox;
                    return;
                // The sender table boxes have bare names with no TextBox suffix, so a name that
                // differs even slightly matches nothing. sender1 has eight x boxes (116 to 123)
                // followed by eight y boxes (124 to 131). That makes sender1_xN equal to 115 + N
                // and sender1_yN equal to 123 + N, so sender1_y1 is 124.
                case "sender1_x1":
                    tbox.id = eId.e_sender1_x1;
                    return;
                case "sender1_x2":
                    tbox.id = eId.e_sender1_x2;
                    return;
                case "sender1_x3":
                    tbox.id = eId.e_sender1_x3;
                    return;
                case "sender1_x4":
                    tbox.id = eId.e_sender1_x4;
                    return;
                case "sender1_x5":
                    tbox.id = eId.e_sender1_x5;
                    return;
                case "sender1_x6":
                    tbox.id = eId.e_sender1_x6;
                    return;
                case "sender1_x7":
                    tbox.id = eId.e_sender1_x7;
                    return;
                case "sender1_x8":
                    tbox.id = eId.e_sender1_x8;
                    return;
                case "sender1_y1":
                    tbox.id = eId.e_sender1_y1;
                    return;
                case "sender1_y2":
                    tbox.id = eId.e_sender1_y2;
                    return;
                case "sender1_y3":
                    tbox.id = eId.e_sender1_y3;
                    return;
                case "sender1_y4":
                    tbox.id = eId.e_sender1_y4;
                    return;
                case "sender1_y5":
                    tbox.id = eId.e_sender1_y5;
                    return;
                case "sender1_y6":
                    tbox.id = eId.e_sender1_y6;
                    return;
                case "sender1_y7":
                    tbox.id = eId.e_sender1_y7;
                    return;
                case "sender1_y8":
                    tbox.id = eId.e_sender1_y8;
                    return;
                // sender2 repeats the sender1 layout sixteen places higher. sender2_xN is 131 + N
                // and sender2_yN is 139 + N, so sender2_x8 is 139 and sender2_y8 is 147.
                case "sender2_x1":
                    tbox.id = eId.e_sender2_x1;
                    return;
                case "sender2_x2":
                    tbox.id = eId.e_sender2_x2;
                    return;
                case "sender2_x3":
                    tbox.id = eId.e_sender2_x3;
                    return;
                case "sender2_x4":
                    tbox.id = eId.e_sender2_x4;
                    return;
                case "sender2_x5":
                    tbox.id = eId.e_sender2_x5;
                    return;
                case "sender2_x6":
                    tbox.id = eId.e_sender2_x6;
                    return;
                case "sender2_x7":
                    tbox.id = eId.e_sender2_x7;
                    return;
                case "sender2_x8":
                    tbox.id = eId.e_sender2_x8;
                    return;
                case "sender2_y1":
                    tbox.id = eId.e_sender2_y1;
                    return;
                case "sender2_y2":
                    tbox.id = eId.e_sender2_y2;
                    return;
                case "sender2_y3":
                    tbox.id = eId.e_sender2_y3;
                    return;
                case "sender2_y4":
                    tbox.id = eId.e_sender2_y4;
                    return;
                case "sender2_y5":
                    tbox.id = eId.e_sender2_y5;
                    return;
                case "sender2_y6":
                    tbox.id = eId.e_sender2_y6;
                    return;
                case "sender2_y7":
                    tbox.id = eId.e_sender2_y7;
                    return;
                case "sender2_y8":
                    tbox.id = eId.e_sender2_y8;
                    return;
                // sndr1_pts and sndr2_pts follow the two sender tables as 148 and 149.
                case "sndr1_pts":
                    tbox.id = eId.e_sndr1_pts;
                    return;
                case "sndr2_pts":
                    tbox.id = eId.e_sndr2_pts;
                    return;
                // textBox35 is matched by its literal name and gets 150. If this control is
                // renamed without changing the case label, it silently receives e_none.
                case "textBox35":
                    tbox.id = eId.e_textBox35;
                    return;
                // sourceAddrTextBox gets 157. In eId it sits after the job, cfg and app values 151
                // to 156.
                case "sourceAddrTextBox":
                    tbox.id = eId.e_sourceAddrTextBox;
                    return;
                // The case label and the enum member differ here. The control is found by the
                // string BaseCfgNumTextBox but gets e_cfgNumTextBox (153), and BaseCfgVerTextBox
                // gets e_cfgVerTextBox (154). A search for either spelling alone finds only one
                // side of the link.
                case "BaseCfgNumTextBox":
                    tbox.id = eId.e_cfgNumTextBox;
                    return;
                case "BaseCfgVerTextBox":
                    tbox.id = eId.e_cfgVerTextBox;
                    return;
               // engRunningDataTextBox and engRunDelayTextBox take 158 and 159, directly after
               // sourceAddrTextBox's 157.
               case "engRunningDataTextBox":
                    tbox.id = eId.e_engRunningDataTextBox;
                    return;
               case "engRunDelayTextBox":
                    tbox.id = eId.e_engRunDelayTextBox;
                    return;
                // This label is a check box name, yet it sits in the text box overload. It matches
                // only when the control carrying that Name is passed as an mTextBox, and that
                // control then gets e_extOutCtrlTextBoxHidden (160). The same string passed
                // through the combo box overload gets e_none.
                case "extOutCtrlCheckBox":
                    tbox.id = eId.e_extOutCtrlTextBoxHidden;
                    return;
                // pgn65350_RateTextBox gets 161, the highest text box id. Every combo box id is
                // larger, from 162 upward.
                case "pgn65350_RateTextBox":
                    tbox.id = eId.e_pgn65350_RateTextBox;
                    return;
                 // Every unlisted name, including a null one, ends up here. The default value of
                 // an eId field is also 0, so a box that took this branch and a box never passed
                 // to init_enum carry the same id. They cannot be told apart by id alone.
                 default:
                    tbox.id = eId.e_none;
                    return;
            }
        }
        /***********************************************/
        /* Init - The id's need to be added to the enum
         * which field has focus
         */
        public void init_enum(mComboBox cbox)
        {
            // Works like the text box overload: exact, case-sensitive matching on Name, e_none for
            // an unknown or null Name, and a NullReferenceException for a null cbox. C# picks this
            // overload when the argument's compile-time type is mComboBox. A combo box name
            // therefore only finds its id here, and a text box name passed here gets e_none.
            switch (cbox.Name)
            {
                // The four mag combo boxes take 162 to 165 in case order. 162 is the first combo
                // box id, one past the last text box id.
                case "magActiveComboBox":
                    cbox.id = eId.e_magActiveComboBox;
                    return;
                case "magSpnComboBox":
                    cbox.id = eId.e_magSpnComboBox;
                    return;
                case "magFault1TypeComboBox":
                    cbox.id = eId.e_magFault1TypeComboBox;
                    return;
                case "magFault2TypeComboBox":
                    cbox.id = eId.e_magFault2TypeComboBox;
                    return;
                // The two hour meter combo boxes take 166 and 167, between the mag boxes and the
                // digOut boxes.
                case "hourMeterActiveComboBox":
                    cbox.id = eId.e_hourMeterActiveComboBox;
                    return;
                case "hourMeterTriggerComboBox":
                    cbox.id = eId.e_hourMeterTriggerComboBox;
                    return;
                // digOut1 and digOut2 each have only Active and Norm boxes, so they use two ids
                // apiece, 168 to 171. The digIn inputs use four ids each.
                case "digOut1ActiveComboBox":
                    cbox.id = eId.e_digOut1ActiveComboBox;
                    return;
                case "digOut1NormComboBox":
                    cbox.id = eId.e_digOut1NormComboBox;
                    return;
                case "digOut2ActiveComboBox":
                    cbox.id = eId.e_digOut2ActiveComboBox;
                    return;
                case "digOut2NormComboBox":
                    cbox.id = eId.e_digOut2NormComboBox;
                    return;
                // digIn1 to digIn4 each use four ids, in the order Active, Norm, Spn, Type,
                // starting at 172 + 4(n - 1). For example, digIn3SpnComboBox is 180 + 2 = 182.
                case "digIn1ActiveComboBox":
                    cbox.id = eId.e_digIn1ActiveComboBox;
                    return;
                case "digIn1NormComboBox":
                    cbox.id = eId.e_digIn1NormComboBox;
                    return;
                case "digIn1SpnComboBox":
                    cbox.id = eId.e_digIn1SpnComboBox;
                    return;
                case "digIn1TypeComboBox":
                    cbox.id = eId.e_digIn1TypeComboBox;
                    return;
                case "digIn2ActiveComboBox":
                    cbox.id = eId.e_digIn2ActiveComboBox;
                    return;
                case "digIn2NormComboBox":
                    cbox.id = eId.e_digIn2NormComboBox;
                    return;
                case "digIn2SpnComboBox":
                    cbox.id = eId.e_digIn2SpnComboBox;
                    return;
                case "digIn2TypeComboBox":
                    cbox.id = eId.e_digIn2TypeComboBox;
                    return;
                case "digIn3ActiveComboBox":
                    cbox.id = eId.e_digIn3ActiveComboBox;
                    return;
                case "digIn3NormComboBox":
                    cbox.id = eId.e_digIn3NormComboBox;
                    return;
                case "digIn3SpnComboBox":
                    cbox.id = eId.e_digIn3SpnComboBox;
                    return;
                case "digIn3TypeComboBox":
                    cbox.id = eId.e_digIn3TypeComboBox;
                    return;
                case "digIn4ActiveComboBox":
                    cbox.id = eId.e_digIn4ActiveComboBox;
                    return;
                case "digIn4NormComboBox":
                    cbox.id = eId.e_digIn4NormComboBox;
                    return;
                case "digIn4SpnComboBox":
                    cbox.id = eId.e_digIn4SpnComboBox;
                    return;
                case "digIn4TypeComboBox":
                    cbox.id = eId.e_digIn4TypeComboBox;
                    return;
                // anIn0 has four combo boxes here, with no Hw or Sender box. Its ids are 188 to
                // 191, and anIn1 starts straight after at 192.
                case "anIn0ActiveComboBox":
                    cbox.id = eId.e_anIn0ActiveComboBox;
                    return;
                case "anIn0SpnComboBox":
                    cbox.id = eId.e_anIn0SpnComboBox;
                    return;
                case "anIn0Fault1TypeComboBox":
                    cbox.id = eId.e_anIn0Fault1TypeComboBox;
                    return;
                case "anIn0Fault2TypeComboBox":
                    cbox.id = eId.e_anIn0Fault2TypeComboBox;
                    return;
                // anIn1 to anIn7 each use six ids, in the order Active, Spn, Hw, Sender,
                // Fault1Type, Fault2Type, starting at 192 + 6(k - 1). For example,
                // anIn5SenderComboBox is 216 + 3 = 219.
                case "anIn1ActiveComboBox":
                    cbox.id = eId.e_anIn1ActiveComboBox;
                    return;
                case "anIn1SpnComboBox":
                    cbox.id = eId.e_anIn1SpnComboBox;
                    return;
                case "anIn1HwComboBox":
                    cbox.id = eId.e_anIn1HwComboBox;
                    return;
                case "anIn1SenderComboBox":
                    cbox.id = eId.e_anIn1SenderComboBox;
                    return;
                case "anIn1Fault1TypeComboBox":
                    cbox.id = eId.e_anIn1Fault1TypeComboBox;
                    return;
                case "anIn1Fault2TypeComboBox":
                    cbox.id = eId.e_anIn1Fault2TypeComboBox;
                    return;
                // The anIn2 block starts at 198 and ends with Fault2Type at 203.
                case "anIn2ActiveComboBox":
                    cbox.id = eId.e_anIn2ActiveComboBox;
                    return;
                case "anIn2SpnComboBox":
                    cbox.id = eId.e_anIn2SpnComboBox;
                    return;
                case "anIn2HwComboBox":
                    cbox.id = eId.e_anIn2HwComboBox;
                    return;
                case "anIn2SenderComboBox":
                    cbox.id = eId.e_anIn2SenderComboBox;
                    return;
                case "anIn2Fault1TypeComboBox":
                    cbox.id = eId.e_anIn2Fault1TypeComboBox;
                    return;
                case "anIn2Fault2TypeComboBox":
                    cbox.id = eId.e_anIn2Fault2TypeComboBox;
                    return;
                // The anIn3 block starts at 204. anIn3HwComboBox, third in the block, gets 206.
                case "anIn3ActiveComboBox":
                    cbox.id = eId.e_anIn3ActiveComboBox;
                    return;
                case "anIn3SpnComboBox":
                    cbox.id = eId.e_anIn3SpnComboBox;
                    return;
                case "anIn3HwComboBox":
                    cbox.id = eId.e_anIn3HwComboBox;
                    return;
                case "anIn3SenderComboBox":
                    cbox.id = eId.e_anIn3SenderComboBox;
                    return;
                case "anIn3Fault1TypeComboBox":
                    cbox.id = eId.e_anIn3Fault1TypeComboBox;
                    return;
                case "anIn3Fault2TypeComboBox":
                    cbox.id = eId.e_anIn3Fault2TypeComboBox;
                    return;
                // The anIn4 block starts at 210 and runs without a gap to 215, whatever the
                // blank-line layout of those members in eId.
                case "anIn4ActiveComboBox":
                    cbox.id = eId.e_anIn4ActiveComboBox;
                    return;
                case "anIn4SpnComboBox":
                    cbox.id = eId.e_anIn4SpnComboBox;
                    return;
                case "anIn4HwComboBox":
                    cbox.id = eId.e_anIn4HwComboBox;
                    return;
                case "anIn4SenderComboBox":
                    cbox.id = eId.e_anIn4SenderComboBox;
                    return;
                case "anIn4Fault1TypeComboBox":
                    cbox.id = eId.e_anIn4Fault1TypeComboBox;
                    return;
                case "anIn4Fault2TypeComboBox":
                    cbox.id = eId.e_anIn4Fault2TypeComboBox;
                    return;
                // The anIn5 block starts at 216. Its Fault1TypeComboBox, fifth in the block, gets
                // 220.
                case "anIn5ActiveComboBox":
                    cbox.id = eId.e_anIn5ActiveComboBox;
                    return;
                case "anIn5SpnComboBox":
                    cbox.id = eId.e_anIn5SpnComboBox;
                    return;
                case "anIn5HwComboBox":
                    cbox.id = eId.e_anIn5HwComboBox;
                    return;
                case "anIn5SenderComboBox":
                    cbox.id = eId.e_anIn5SenderComboBox;
                    return;
                case "anIn5Fault1TypeComboBox":
                    cbox.id = eId.e_anIn5Fault1TypeComboBox;
                    return;
                case "anIn5Fault2TypeComboBox":
                    cbox.id = eId.e_anIn5Fault2TypeComboBox;
                    return;
                // The anIn6 block starts at 222. anIn6Fault1TypeComboBox, fifth in the block, gets
                // 226.
                case "anIn6ActiveComboBox":
                    cbox.id = eId.e_anIn6ActiveComboBox;
                    return;
                case "anIn6SpnComboBox":
                    cbox.id = eId.e_anIn6SpnComboBox;
                    return;
                case "anIn6HwComboBox":
                    cbox.id = eId.e_anIn6HwComboBox;
                    return;
                case "anIn6SenderComboBox":
                    cbox.id = eId.e_anIn6SenderComboBox;
                    return;
                case "anIn6Fault1TypeComboBox":
                    cbox.id = eId.e_anIn6Fault1TypeComboBox;
                    return;
                case "anIn6Fault2TypeComboBox":
                    cbox.id = eId.e_anIn6Fault2TypeComboBox;
                    return;
                // anIn7 is the last analog combo block. It starts at 228 and ends at 233 with
                // Fault2Type.
                case "anIn7ActiveComboBox":
                    cbox.id = eId.e_anIn7ActiveComboBox;
                    return;
                case "anIn7SpnComboBox":
                    cbox.id = eId.e_anIn7SpnComboBox;
                    return;
                case "anIn7HwComboBox":
                    cbox.id = eId.e_anIn7HwComboBox;
                    return;
                case "anIn7SenderComboBox":
                    cbox.id = eId.e_anIn7SenderComboBox;
                    return;
                case "anIn7Fault1TypeComboBox":
                    cbox.id = eId.e_anIn7Fault1TypeComboBox;
                    return;
                case "anIn7Fault2TypeComboBox":
                    cbox.id = eId.e_anIn7Fault2TypeComboBox;
                    return;
                // anAsDig1 to anAsDig7 use four ids each, in the order Active, Norm, Spn, Type,
                // starting at 234 + 4(n - 1). For example, anAsDig7TypeComboBox is 258 + 3 = 261.
                case "anAsDig1ActiveComboBox":
                    cbox.id = eId.e_anAsDig1ActiveComboBox;
                    return;
                case "anAsDig1NormComboBox":
                    cbox.id = eId.e_anAsDig1NormComboBox;
                    return;
                case "anAsDig1SpnComboBox":
                    cbox.id = eId.e_anAsDig1SpnComboBox;
                    return;
                case "anAsDig1TypeComboBox":
                    cbox.id = eId.e_anAsDig1TypeComboBox;
                    return;
                case "anAsDig2ActiveComboBox":
                    cbox.id = eId.e_anAsDig2ActiveComboBox;
                    return;
                case "anAsDig2NormComboBox":
                    cbox.id = eId.e_anAsDig2NormComboBox;
                    return;
                case "anAsDig2SpnComboBox":
                    cbox.id = eId.e_anAsDig2SpnComboBox;
                    return;
                case "anAsDig2TypeComboBox":
                    cbox.id = eId.e_anAsDig2TypeComboBox;
                    return;
                case "anAsDig3ActiveComboBox":
                    cbox.id = eId.e_anAsDig3ActiveComboBox;
                    return;
                case "anAsDig3NormComboBox":
                    cbox.id = eId.e_anAsDig3NormComboBox;
                    return;
                case "anAsDig3SpnComboBox":
                    cbox.id = eId.e_anAsDig3SpnComboBox;
                    return;
                case "anAsDig3TypeComboBox":
                    cbox.id = eId.e_anAsDig3TypeComboBox;
                    return;
                // anAsDig4 starts at 246. Its Type box, fourth in the block, gets 249.
                case "anAsDig4ActiveComboBox":
                    cbox.id = eId.e_anAsDig4ActiveComboBox;
                    return;
                case "anAsDig4NormComboBox":
                    cbox.id = eId.e_anAsDig4NormComboBox;
                    return;
                case "anAsDig4SpnComboBox":
                    cbox.id = eId.e_anAsDig4SpnComboBox;
                    return;
                case "anAsDig4TypeComboBox":
                    cbox.id = eId.e_anAsDig4TypeComboBox;
                    return;
                case "anAsDig5ActiveComboBox":
                    cbox.id = eId.e_anAsDig5ActiveComboBox;
                    return;
                case "anAsDig5NormComboBox":
                    cbox.id = eId.e_anAsDig5NormComboBox;
                    return;
                case "anAsDig5SpnComboBox":
                    cbox.id = eId.e_anAsDig5SpnComboBox;
                    return;
                case "anAsDig5TypeComboBox":
                    cbox.id = eId.e_anAsDig5TypeComboBox;
                    return;
                case "anAsDig6ActiveComboBox":
                    cbox.id = eId.e_anAsDig6ActiveComboBox;
                    return;
                case "anAsDig6NormComboBox":
                    cbox.id = eId.e_anAsDig6NormComboBox;
                    return;
                case "anAsDig6SpnComboBox":
                    cbox.id = eId.e_anAsDig6SpnComboBox;
                    return;
                case "anAsDig6TypeComboBox":
                    cbox.id = eId.e_anAsDig6TypeComboBox;
                    return;
                case "anAsDig7ActiveComboBox":
                    cbox.id = eId.e_anAsDig7ActiveComboBox;
                    return;
                case "anAsDig7NormComboBox":
                    cbox.id = eId.e_anAsDig7NormComboBox;
                    return;
                case "anAsDig7SpnComboBox":
                    cbox.id = eId.e_anAsDig7SpnComboBox;
                    return;
                case "anAsDig7TypeComboBox":
                    cbox.id = eId.e_anAsDig7TypeComboBox;
                    return;
                // The three unit selectors take 262 to 264. They are the only combo boxes in this
                // switch that are not tied to a numbered input or to mag.
                case "SpeedUnitsComboBox":
                    cbox.id = eId.e_SpeedUnitsComboBox;
                    return;
                case "PressUnitComboBox":
                    cbox.id = eId.e_PressUnitComboBox;
                    return;
                case "TempUnitComboBox":
                    cbox.id = eId.e_TempUnitComboBox;
                    return;
                // The condition boxes come two per source: mag first at 265 and 266, then anIn0 to
                // anIn7 from 267. For anIn k, Fault1Cond is 267 + 2k and Fault2Cond is 268 + 2k,
                // so anIn7Fault2CondComboBox is 268 + 14 = 282.
                case "magFault1CondComboBox":
                    cbox.id = eId.e_magFault1CondComboBox;
                    return;
                case "magFault2CondComboBox":
                    cbox.id = eId.e_magFault2CondComboBox;
                    return;
                case "anIn0Fault1CondComboBox":
                    cbox.id = eId.e_anIn0Fault1CondComboBox;
                    return;
                case "anIn0Fault2CondComboBox":
                    cbox.id = eId.e_anIn0Fault2CondComboBox;
                    return;
                case "anIn1Fault1CondComboBox":
                    cbox.id = eId.e_anIn1Fault1CondComboBox;
                    return;
                case "anIn1Fault2CondComboBox":
                    cbox.id = eId.e_anIn1Fault2CondComboBox;
                    return;
                case "anIn2Fault1CondComboBox":
                    cbox.id = eId.e_anIn2Fault1CondComboBox;
                    return;
                case "anIn2Fault2CondComboBox":
                    cbox.id = eId.e_anIn2Fault2CondComboBox;
                    return;
                case "anIn3Fault1CondComboBox":
                    cbox.id = eId.e_anIn3Fault1CondComboBox;
                    return;
                case "anIn3Fault2CondComboBox":
                    cbox.id = eId.e_anIn3Fault2CondComboBox;
                    return;
                case "anIn4Fault1CondComboBox":
                    cbox.id = eId.e_anIn4Fault1CondComboBox;
                    return;
                case "anIn4Fault2CondComboBox":
                    cbox.id = eId.e_anIn4Fault2CondComboBox;
                    return;
                case "anIn5Fault1CondComboBox":
                    cbox.id = eId.e_anIn5Fault1CondComboBox;
                    return;
                case "anIn5Fault2CondComboBox":
                    cbox.id = eId.e_anIn5Fault2CondComboBox;
                    return;
                case "anIn6Fault1CondComboBox":
                    cbox.id = eId.e_anIn6Fault1CondComboBox;
                    return;
                case "anIn6Fault2CondComboBox":
                    cbox.id = eId.e_anIn6Fault2CondComboBox;
                    return;
                case "anIn7Fault1CondComboBox":
                    cbox.id = eId.e_anIn7Fault1CondComboBox;
                    return;
                case "anIn7Fault2CondComboBox":
                    cbox.id = eId.e_anIn7Fault2CondComboBox;
                    return;
                // prop_gaugeRateComboBox gets 283, the highest eId value of all.
                case "prop_gaugeRateComboBox":
                    cbox.id = eId.e_prop_gaugeRateComboBox;
                    return;
               
                // Unlisted or null names land here. As with the text box default, an id of 0 looks
                // the same as an id that was never set.
                default:
                    cbox.id = eId.e_none;
                    return;
            }
        }
        /***********************************************/
        #endregion
        #region eid enums
        // this is where the spn units are defined.  all spns will use
        // the defined units.
        public enum eSpnUnitType
        {
            /// <summary>
            /// Each unit category has a fixed value from 0 to 10. e_none is 0, so a field of this
            /// type left unset reads as e_none. Because every value is written out, reordering
            /// these lines does not change any number.
            /// </summary>
            e_none                      = 0,
            e_wheel_based_speed         = 1,
            e_temp                      = 2,
            e_press                     = 3,
            e_voltage                   = 4,
            e_percent                   = 5,
            e_rpm                       = 6,
            e_distance                  = 7,
            e_current                   = 8,
            e_power                     = 9,
            e_fuel_rate                 = 10,
        };
        
        /// <summary>
        /// Every value is written out, running without gaps from 0 to 283: text boxes 1 to 161 and
        /// combo boxes 162 to 283. C# accepts two members with the same value without complaint, so
        /// a new member needs a number not already in use. Giving it one past the current highest
        /// leaves every existing value unchanged.
        /// </summary>
        public enum eId 
        {
            /// <summary>
            /// e_none is 0. That is also the default value of any eId field or array element, and
            /// what both init_enum overloads assign to names they do not recognise.
            /// </summary>
            e_none = 0,
            // boxes
            e_magTeethTextBox           = 1,
            /// <summary>
            /// The mag text boxes take 1 to 9, matching the first nine cases of the text box
            /// switch.
            /// </summary>
            e_magTireDiaTextBox         = 2,
            e_magRatioTextBox           = 3,
            e_magDelay1TextBox          = 4,
            e_magFault1SetPointTextBox  = 5,
            e_magDelay2TextBox          = 6,
            e_magFmi1TextBox            = 7,
            e_magFmi2TextBox            = 8,
            e_magFault2SetPointTextBox  = 9,
            e_hourMeterRpmTextBox       = 10,

            /// <summary>
            /// The digIn Delay and Fmi pairs run from 11 to 18, with each input's Delay box on the
            /// odd number.
            /// </summary>
            e_digIn1DelayTextBox        = 11,
            e_digIn1FmiTextBox          = 12,
            e_digIn2DelayTextBox        = 13,
            e_digIn2FmiTextBox          = 14,
            e_digIn3DelayTextBox        = 15,
            e_digIn3FmiTextBox          = 16,
            e_digIn4DelayTextBox        = 17,
            e_digIn4FmiTextBox          = 18,
            /// <summary>
            /// The anIn0 and anIn1 fault boxes take 19 to 30, in the order set points, Fmi, Delay.
            /// </summary>
            e_anIn0Fault1SetPtTextBox   = 19,
            e_anIn0Fault2SetPtTextBox   = 20,
            e_anIn0Fault1FmiTextBox     = 21,
            e_anIn0Fault2FmiTextBox     = 22,
            e_anIn0Fault1DelayTextBox   = 23,
            e_anIn0Fault2DelayTextBox   = 24,
            e_anIn1Fault1SetPtTextBox   = 25,
            e_anIn1Fault2SetPtTextBox   = 26,
            e_anIn1Fault1FmiTextBox     = 27,
            e_anIn1Fault2FmiTextBox     = 28,
            e_anIn1Fault1DelayTextBox   = 29,
            e_anIn1Fault2DelayTextBox   = 30,

            /// <summary>
            /// The anAsDig text boxes take 31 to 44 here, splitting the analog fault numbering.
            /// anIn0 and anIn1 come before them, and anIn2 to anIn7 come after.
            /// </summary>
            e_anAsDig1FmiTextBox        = 31,
            e_anAsDig1DelayTextBox      = 32,
            e_anAsDig2FmiTextBox        = 33,
            e_anAsDig2DelayTextBox      = 34,
            e_anAsDig3FmiTextBox        = 35,
            e_anAsDig3DelayTextBox      = 36,
            e_anAsDig4FmiTextBox        = 37,
            e_anAsDig4DelayTextBox      = 38,
            e_anAsDig5FmiTextBox        = 39,
            e_anAsDig5DelayTextBox      = 40,
            e_anAsDig6FmiTextBox        = 41,
            e_anAsDig6DelayTextBox      = 42,
            e_anAsDig7FmiTextBox        = 43,
            e_anAsDig7DelayTextBox      = 44,

            /// <summary>
            /// From here each anIn fault block is six wide, ordered SetPt1, SetPt2, Fault1Fmi,
            /// Fault1Delay, Fault2Fmi, Fault2Delay. The blocks for anIn2 to anIn7 start at 45, 51,
            /// 57, 63, 69 and 75.
            /// </summary>
            e_anIn2Fault1SetPtTextBox   = 45,
            e_anIn2Fault2SetPtTextBox   = 46,
            e_anIn2Fault1FmiTextBox     = 47,
            e_anIn2Fault1DelayTextBox   = 48,
            e_anIn2Fault2FmiTextBox     = 49,
            e_anIn2Fault2DelayTextBox   = 50,

            e_anIn3Fault1SetPtTextBox   = 51,
            e_anIn3Fault2SetPtTextBox   = 52,
            e_anIn3Fault1FmiTextBox     = 53,
            e_anIn3Fault1DelayTextBox   = 54,
            e_anIn3Fault2FmiTextBox     = 55,
            e_anIn3Fault2DelayTextBox   = 56,

            e_anIn4Fault1SetPtTextBox   = 57,
            e_anIn4Fault2SetPtTextBox   = 58,
            e_anIn4Fault1FmiTextBox     = 59,
            e_anIn4Fault1DelayTextBox   = 60,
            e_anIn4Fault2FmiTextBox     = 61,
            e_anIn4Fault2DelayTextBox   = 62,

            e_anIn5Fault1SetPtTextBox   = 63,
            e_anIn5Fault2SetPtTextBox   = 64,
            e_anIn5Fault1FmiTextBox     = 65,
            e_anIn5Fault1DelayTextBox   = 66,
            e_anIn5Fault2FmiTextBox     = 67,
            e_anIn5Fault2DelayTextBox   = 68,

            e_anIn6Fault1SetPtTextBox   = 69,
            e_anIn6Fault2SetPtTextBox   = 70,
            e_anIn6Fault1FmiTextBox     = 71,
            e_anIn6Fault1DelayTextBox   = 72,
            e_anIn6Fault2FmiTextBox     = 73,
            e_anIn6Fault2DelayTextBox   = 74,

            e_anIn7Fault1SetPtTextBox   = 75,
            e_anIn7Fault2SetPtTextBox   = 76,
            e_anIn7Fault1FmiTextBox     = 77,
            e_anIn7Fault1DelayTextBox   = 78,
            e_anIn7Fault2FmiTextBox     = 79,
            e_anIn7Fault2DelayTextBox   = 80,

            /// <summary>
            /// The scaling blocks are five wide and start at 81, 86, 91, 96, 101, 106 and 111 for
            /// anIn1 to anIn7.
            /// </summary>
            e_anIn1OffsetTextBox        = 81,
            e_anIn1MinCntTextBox        = 82,
            e_anIn1MinValTextBox        = 83,
            e_anIn1MaxCntTextBox        = 84,
            e_anIn1MaxValTextBox        = 85,

            e_anIn2OffsetTextBox        = 86,
            e_anIn2MinCntTextBox        = 87,
            e_anIn2MinValTextBox        = 88,
            e_anIn2MaxCntTextBox        = 89,
            e_anIn2MaxValTextBox        = 90,

            e_anIn3OffsetTextBox        = 91,
            e_anIn3MinCntTextBox        = 92,
            e_anIn3MinValTextBox        = 93,
            e_anIn3MaxCntTextBox        = 94,
            e_anIn3MaxValTextBox        = 95,
 
            e_anIn4OffsetTextBox        = 96,
            e_anIn4MinCntTextBox        = 97,
            e_anIn4MinValTextBox        = 98,
            e_anIn4MaxCntTextBox        = 99, 
            e_anIn4MaxValTextBox        = 100,

            e_anIn5OffsetTextBox        = 101,
            e_anIn5MinCntTextBox        = 102,
            e_anIn5MinValTextBox        = 103,
            e_anIn5MaxCntTextBox        = 104,
            e_anIn5MaxValTextBox        = 105,

            e_anIn6OffsetTextBox        = 106,
            e_anIn6MinCntTextBox        = 107,
            e_anIn6MinValTextBox        = 108,
            e_anIn6MaxCntTextBox        = 109,
            e_anIn6MaxValTextBox        = 110,

            e_anIn7OffsetTextBox        = 111,
            e_anIn7MinCntTextBox        = 112,
            e_anIn7MinValTextBox        = 113,
            e_anIn7MaxCntTextBox        = 114,
            e_anIn7MaxValTextBox        = 115,
            //textboxes for the tables
            e_sender1_x1                = 116,
            /// <summary>
            /// Each sender table has eight x values followed by eight y values; sender1 runs from
            /// 116 to 131.
            /// </summary>
            e_sender1_x2                = 117,
            e_sender1_x3                = 118,
            e_sender1_x4                = 119,
            e_sender1_x5                = 120,
            e_sender1_x6                = 121,
            e_sender1_x7                = 122,
            e_sender1_x8                = 123,
            e_sender1_y1                = 124,
            e_sender1_y2                = 125,
            e_sender1_y3                = 126,
            e_sender1_y4                = 127,
            e_sender1_y5                = 128,
            e_sender1_y6                = 129,
            e_sender1_y7                = 130,
            e_sender1_y8                = 131,

            /// <summary>
            /// sender2 uses the same layout, from 132 to 147.
            /// </summary>
            e_sender2_x1                = 132,
            e_sender2_x2                = 133,
            e_sender2_x3                = 134,
            e_sender2_x4                = 135,
            e_sender2_x5                = 136,
            e_sender2_x6                = 137,
            e_sender2_x7                = 138,
            e_sender2_x8                = 139,
            e_sender2_y1                = 140,
            e_sender2_y2                = 141,
            e_sender2_y3                = 142,
            e_sender2_y4                = 143,
            e_sender2_y5                = 144,
            e_sender2_y6                = 145,
            e_sender2_y7                = 146,
            e_sender2_y8                = 147,
            /// <summary>
            /// The values 148 to 161 are single entries that follow no repeating per-input pattern.
            /// </summary>
            e_sndr1_pts                 = 148,
            e_sndr2_pts                 = 149,
            e_textBox35                 = 150,
            e_jobNumTextBox             = 151,
            e_jobVerTextBox             = 152,
            /// <summary>
            /// e_cfgNumTextBox and e_cfgVerTextBox are reached through the case labels
            /// BaseCfgNumTextBox and BaseCfgVerTextBox, not through names that match these members.
            /// </summary>
            e_cfgNumTextBox             = 153,
            e_cfgVerTextBox             = 154,
            e_appPnTextBox              = 155,
            e_appVerTextBox             = 156,
            e_sourceAddrTextBox         = 157,
            e_engRunningDataTextBox    = 158,
            e_engRunDelayTextBox        = 159,
            e_extOutCtrlTextBoxHidden   = 160, // unfortunate hack by updating this 
                                               // textbox makes the enum work like
                                               // other checkboxes that are used as
                                               // global enables.
            e_pgn65350_RateTextBox      = 161,

            // cboxes
            e_magActiveComboBox         = 162,
            /// <summary>
            /// The combo box ids start at 162, straight after the last text box id, 161.
            /// </summary>
            e_magSpnComboBox            = 163,
            e_magFault1TypeComboBox     = 164,
            e_magFault2TypeComboBox     = 165,

            e_hourMeterActiveComboBox   = 166,
            e_hourMeterTriggerComboBox  = 167,

            /// <summary>
            /// The digOut boxes take two ids each and the digIn boxes take four, so digIn1 starts
            /// at 172.
            /// </summary>
            e_digOut1ActiveComboBox     = 168,
            e_digOut1NormComboBox       = 169,
            e_digOut2ActiveComboBox     = 170,
            e_digOut2NormComboBox       = 171,
            e_digIn1ActiveComboBox      = 172,
            e_digIn1NormComboBox        = 173,
            e_digIn1SpnComboBox         = 174,
            e_digIn1TypeComboBox        = 175,
            e_digIn2ActiveComboBox      = 176,
            e_digIn2NormComboBox        = 177,
            e_digIn2SpnComboBox         = 178,
            e_digIn2TypeComboBox        = 179,
            e_digIn3ActiveComboBox      = 180,
            e_digIn3NormComboBox        = 181,
            e_digIn3SpnComboBox         = 182,
            e_digIn3TypeComboBox        = 183,
            e_digIn4ActiveComboBox      = 184,
            e_digIn4NormComboBox        = 185,
            e_digIn4SpnComboBox         = 186,
            e_digIn4TypeComboBox        = 187,
            /// <summary>
            /// anIn0 uses four combo ids, 188 to 191; anIn1 to anIn7 use six each.
            /// </summary>
            e_anIn0ActiveComboBox       = 188,
            e_anIn0SpnComboBox          = 189,
            e_anIn0Fault1TypeComboBox   = 190,
            e_anIn0Fault2TypeComboBox   = 191,
            e_anIn1ActiveComboBox       = 192,
            e_anIn1SpnComboBox          = 193,
            e_anIn1HwComboBox           = 194,
            e_anIn1SenderComboBox       = 195,
            e_anIn1Fault1TypeComboBox   = 196,
            e_anIn1Fault2TypeComboBox   = 197,
 
            e_anIn2ActiveComboBox       = 198,
            e_anIn2SpnComboBox          = 199,
            e_anIn2HwComboBox           = 200,
            e_anIn2SenderComboBox       = 201,
            e_anIn2Fault1TypeComboBox   = 202,
            e_anIn2Fault2TypeComboBox   = 203,
 
            e_anIn3ActiveComboBox       = 204,
            e_anIn3SpnComboBox          = 205,
            e_anIn3HwComboBox           = 206,
            e_anIn3SenderComboBox       = 207,
            e_anIn3Fault1TypeComboBox   = 208,
            e_anIn3Fault2TypeComboBox   = 209,
            e_anIn4ActiveComboBox       = 210,

            /// <summary>
            /// The blank line above splits anIn4's block on screen only. Its values still run from
            /// 210 to 215 without a gap.
            /// </summary>
            e_anIn4SpnComboBox          = 211,
            e_anIn4HwComboBox           = 212,
            e_anIn4SenderComboBox       = 213,
            e_anIn4Fault1TypeComboBox   = 214,
            e_anIn4Fault2TypeComboBox   = 215,
            e_anIn5ActiveComboBox       = 216,
            e_anIn5SpnComboBox          = 217,
            e_anIn5HwComboBox           = 218,
            e_anIn5SenderComboBox       = 219,
            e_anIn5Fault1TypeComboBox   = 220,
            e_anIn5Fault2TypeComboBox   = 221,
            e_anIn6ActiveComboBox       = 222,
            e_anIn6SpnComboBox          = 223,
            e_anIn6HwComboBox           = 224,
            e_anIn6SenderComboBox       = 225,
            e_anIn6Fault1TypeComboBox   = 226,
            e_anIn6Fault2TypeComboBox   = 227,
            e_anIn7ActiveComboBox       = 228,
            e_anIn7SpnComboBox          = 229,
            e_anIn7HwComboBox           = 230,
            e_anIn7SenderComboBox       = 231,
            e_anIn7Fault1TypeComboBox   = 232,
            e_anIn7Fault2TypeComboBox   = 233,
 
            /// <summary>
            /// The anAsDig combo ids run from 234 to 261, four per input.
            /// </summary>
            e_anAsDig1ActiveComboBox    = 234,
            e_anAsDig1NormComboBox      = 235,
            e_anAsDig1SpnComboBox       = 236,
            e_anAsDig1TypeComboBox      = 237,
            e_anAsDig2ActiveComboBox    = 238,
            e_anAsDig2NormComboBox      = 239,
            e_anAsDig2SpnComboBox       = 240,
            e_anAsDig2TypeComboBox      = 241,
            e_anAsDig3ActiveComboBox    = 242,
            e_anAsDig3NormComboBox      = 243,
            e_anAsDig3SpnComboBox       = 244,
            e_anAsDig3TypeComboBox      = 245,
            e_anAsDig4ActiveComboBox    = 246,
            e_anAsDig4NormComboBox      = 247,
            e_anAsDig4SpnComboBox       = 248,
            e_anAsDig4TypeComboBox      = 249,
            e_anAsDig5ActiveComboBox    = 250,
            e_anAsDig5NormComboBox      = 251,
            e_anAsDig5SpnComboBox       = 252,
            e_anAsDig5TypeComboBox      = 253,
            e_anAsDig6ActiveComboBox    = 254,
            e_anAsDig6NormComboBox      = 255,
            e_anAsDig6SpnComboBox       = 256,
            e_anAsDig6TypeComboBox      = 257,
            e_anAsDig7ActiveComboBox    = 258,
            e_anAsDig7NormComboBox      = 259,
            e_anAsDig7SpnComboBox       = 260,
            e_anAsDig7TypeComboBox      = 261,

            /// <summary>
            /// The unit selectors take 262 to 264.
            /// </summary>
            e_SpeedUnitsComboBox        = 262,
            e_PressUnitComboBox         = 263,
            e_TempUnitComboBox          = 264,
            /// <summary>
            /// The condition ids run in pairs from 265 to 282: mag first, then anIn0 to anIn7.
            /// </summary>
            e_magFault1CondComboBox     = 265,
            e_magFault2CondComboBox     = 266,
            e_anIn0Fault1CondComboBox   = 267,
            e_anIn0Fault2CondComboBox   = 268,
            e_anIn1Fault1CondComboBox   = 269,
            e_anIn1Fault2CondComboBox   = 270,
            e_anIn2Fault1CondComboBox   = 271,
            e_anIn2Fault2CondComboBox   = 272,
            e_anIn3Fault1CondComboBox   = 273,
            e_anIn3Fault2CondComboBox   = 274,
            e_anIn4Fault1CondComboBox   = 275,
            e_anIn4Fault2CondComboBox   = 276,
            e_anIn5Fault1CondComboBox   = 277,
            e_anIn5Fault2CondComboBox   = 278,
            e_anIn6Fault1CondComboBox   = 279,
            e_anIn6Fault2CondComboBox   = 280,
            e_anIn7Fault1CondComboBox   = 281,
            e_anIn7Fault2CondComboBox   = 282,
            /// <summary>
            /// 283 is the highest eId value. A member added after it should take 284 so that every
            /// value stays unique.
            /// </summary>
            e_prop_gaugeRateComboBox    = 283,
        };
        
        /// <summary>
        /// Sound codes run from 0 to 4. e_sound_none is 0, so an unset field of this type reads as
        /// no sound.
        /// </summary>
        public enum eSound
        {
            e_sound_none                = 0,
            e_sound_splash_enter        = 1,
            e_sound_error               = 2,
            e_sound_tooltip             = 3,
            e_sound_connect             = 4,
        };
        #endregion
    }
}
