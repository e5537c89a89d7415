/*
 * Builds the help text for one parameter, chosen by its SPN number: a title line plus a block of
 * tab-aligned property lines giving PGN, transmit rate, priority, start position, length,
 * resolution, offset and data range. getSpnString appends to two strings the caller passes by
 * reference, so any text already in them stays in front, and the caller decides how to show the
 * result. Most parameters come from a switch with one fixed literal block per SPN. The proprietary
 * analog inputs 523001 to 523007 are built in the default branch. Their start position is partly
 * computed, and their transmit rate is read from a form text box at the moment of the call.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Appends rather than assigns. ttl gets one title line ending in a newline, and msg gets
        /// eight property lines. The last of those has no trailing newline, so msg ends on the
        /// padded data range text. C# string concatenation treats null as empty, so a null argument
        /// simply becomes the appended text. An SPN that matches no case and lies outside 523001 to
        /// 523007 leaves both strings exactly as they came in. The method returns nothing and
        /// changes nothing else.
        /// </summary>
        private void getSpnString(int spn_num, ref string ttl, ref string msg)
        {
            // The case labels are not contiguous and their order has no effect on the result. A
            // new parameter needs its own case with the same eight msg lines in the same order
            // (PGN, rate, priority, start, length, resolution, offset, range) so its layout
            // matches the others.
            switch (spn_num)
            {
                // Start positions are written as byte.bit. Here 2.1 with a length of 16 bits means
                // the field begins at bit 1 of byte 2 and covers bytes 2 and 3.
                case 84: //SPN 84 - Wheel-Based Vehicle Speed - PGN 65265 (0xFEF1)
                    // Each line is padded with trailing spaces to a common width, and the labels
                    // in msg are followed by a tab. Keep the padding when editing a line so the
                    // block stays aligned with the other cases.
                    ttl += "    SPN 84 - Wheel-Based Vehicle Speed             \n";
                    msg += "   PGN:              \t 65265 (0xFEF1)             \n";
                    msg += "   Transmit Rate:    \t 100 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 1/256 km/h per bit         \n";
                    msg += "   Offset:           \t 0                          \n";
                    // The maximum follows from resolution times the largest raw count: 250.996 ×
                    // 256 ≈ 64255 counts. That is why the range stops just short of 65535 / 256 ≈
                    // 256.
                    msg += "   Data Range:       \t 0 to 250.996 km/h            ";
                    break;
                // Shares PGN 65263 with SPNs 98, 100, 109 and 111. The parameters are told apart
                // only by their start positions: 1.1, 3.1, 4.1, 7.1 and 8.1.
                case 94: //SPN 94 - Engine Fuel Delivery Pressure - PGN 65263 (0xFEEF)    
                    ttl += "    SPN 94 - Engine Fuel Delivery Pressure         \n";
                    msg += "   PGN:              \t 65263 (0xFEEF)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 4 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    // With 8 bits at 4 kPa per bit, the listed range matches raw counts 0 to 250:
                    // 250 × 4 = 1000 kPa.
                    msg += "   Data Range:       \t 0 to 1000 kPa                ";
                    break;
                // Fuel level is a one-byte percentage in PGN 65276 at byte 2. It is sent every
                // 1000 ms, slower than the 500 ms engine fluid group above.
                case 96: //SPN 96 - Fuel Level 1 - PGN 65276 (0xFEFC)
                    ttl += "    SPN 96 - Fuel Level 1                          \n";
                    msg += "   PGN:              \t 65276 (0xFEFC)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 0.4 %/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 250 raw counts × 0.4 % per bit = 100 %, so a full reading sits at raw 250,
                    // not 255.
                    msg += "   Data Range:       \t 0 to 100 %                   ";
                    break;
                // Same PGN and rate as SPN 94. Only the start byte (3 instead of 1) and the
                // percentage scaling differ.
                case 98: //SPN 98 - Engine Oil Level
                    ttl += "    SPN 98 - Engine Oil Level                      \n";
                    msg += "   PGN:              \t 65263 (0xFEEF)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 0.4 %/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 100 %                   ";
                    break;
                // Occupies byte 4 of PGN 65263, directly after oil level in byte 3, with the same
                // 4 kPa scaling as SPN 94.
                case 100: //SPN 100 - Engine Oil Pressure
                    ttl += "    SPN 100 - Engine Oil Pressure                  \n";
                    msg += "   PGN:              \t 65263 (0xFEEF)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 4 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 1000 kPa                ";
                    break;
                // First of four parameters in PGN 65270 (102, 105, 106, 173). They sit at 2.1,
                // 3.1, 4.1 and 6.1.
                case 102: //SPN 102 - Intake Manifold Pressure
                    ttl += "    SPN 102 - Engine Intake Manifold Pressure      \n";
                    msg += "   PGN:              \t 65270 (0xFEF6)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 2 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 250 counts × 2 kPa per bit = 500 kPa, half the span of the 4 kPa-per-bit
                    // pressures.
                    msg += "   Data Range:       \t 0 to 500 kPa                 ";
                    break;
                // The title says Temp where the case comment says Temperature. The displayed text
                // is the title string, not the comment.
                case 105: //SPN 105 - Intake Manifold Temperature
                    ttl += "    SPN 105 - Engine Intake Manifold Temp          \n";
                    msg += "   PGN:              \t 65270 (0xFEF6)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 C                      \n";
                    // Physical value = raw × 1 − 40. Raw 0 gives −40 °C and raw 250 gives 210 °C,
                    // the limits listed.
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;
                // Same encoding as SPN 102 (8 bits, 2 kPa per bit, 0 to 500 kPa), one byte later
                // in the same PGN.
                case 106: //SPN 106 - Engine Air Inlet Pressure
                    ttl += "    SPN 106 - Engine Air Inlet Pressure            \n";
                    msg += "   PGN:              \t 65270 (0xFEF6)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 2 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 500 kPa                 ";
                    break;
                // Sits at byte 7 of PGN 65263, between oil pressure at byte 4 and coolant level at
                // byte 8.
                case 109: //SPN 109 - Engine Coolant Pressure
                    ttl += "    SPN 109 - Engine Coolant Pressure               \n";
                    msg += "   PGN:              \t 65263 (0xFEEF)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 7.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    // 500 ÷ 2 kPa per bit = 250 counts, the same one-byte span as the other 2 kPa
                    // pressures.
                    msg += "   Resolution:       \t 2 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 500 kPa                 ";
                    break;
                // Opens PGN 65262, which also carries SPNs 174 and 175. That message is listed at
                // 1000 ms, not the 500 ms used for PGN 65263.
                case 110: //SPN 110 - Engine Coolant Temperature
                    ttl += "    SPN 110 - Engine Coolant Temperature           \n";
                    msg += "   PGN:              \t 65262 (0xFEEE)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 deg C                  \n";
                    // Same −40 offset arithmetic as SPN 105: raw 0 → −40 °C, raw 250 → 210 °C.
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;
                // Takes the last byte, 8.1, of PGN 65263. It is the fifth parameter shown from
                // that message.
                case 111: //SPN 111 - Engine Coolant Level
                    ttl += "    SPN 111 - Engine Coolant Level                 \n";
                    msg += "   PGN:              \t 65263 (0xFEEF)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 8.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 0.4 %/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 100 %                   ";
                    break;
                // First of three parameters in PGN 65272 (123, 127, 177), all listed at 1000 ms.
                case 123: //SPN 123 - Clutch Pressure
                    ttl += "    SPN 123 - Clutch Pressure                      \n";
                    msg += "   PGN:              \t 65272 (0xFEF8)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 16 kPa/bit                 \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 250 counts × 16 kPa per bit = 4000 kPa, the widest one-byte pressure span in
                    // this list.
                    msg += "   Data Range:       \t 0 to 4000 kPa                ";
                    break;
                // Same 16 kPa-per-bit encoding as clutch pressure, at byte 4 of the same PGN.
                case 127: //SPN 127 - Transmission Oil Pressure
                    ttl += "    SPN 127 - Transmission Oil Pressure            \n";
                    msg += "   PGN:              \t 65272 (0xFEF8)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 16 kPa/bit                 \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 4000 kPa                ";
                    break;

                // Shares PGN 65271 with SPN 168. Battery potential sits at 5.1 and this one at
                // 7.1, each 16 bits, so they fill bytes 5–6 and 7–8.
                case 158: //SPN 158 - Keyswitch Battery Potential
                    ttl += "    SPN 158 - Keyswitch Battery Potential          \n";
                    msg += "   PGN:              \t 65271 (0xFEF7)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 7.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.05 V/bit                 \n";
                    msg += "   Offset:           \t 0 V                        \n";
                    // 0.05 V per bit × 64255 counts = 3212.75 V. The same arithmetic gives SPN
                    // 168's range below.
                    msg += "   Data Range:       \t 0 to 3212.75 V               ";
                    break;
                // Shares PGN 61442 with SPN 191. This one starts at 6.1 and 191 at 2.1. Both are
                // listed at priority 3 and 10 ms, faster and higher than the priority-6 groups.
                case 161: //SPN 161 - Transmission Input Shaft Speed
                    ttl += "    SPN 161 - Transmission Input Shaft Speed       \n";
                    msg += "   PGN:              \t 61442 (0xF002)             \n";
                    msg += "   Transmit Rate:    \t 10 ms                      \n";
                    msg += "   Priority:         \t 3                          \n";
                    msg += "   Start Position:   \t 6.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.125 rpm/bit              \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 0.125 rpm per bit × 64255 counts = 8031.875 rpm. SPNs 190 and 191 use the
                    // same scaling and range.
                    msg += "   Data Range:       \t 0 to 8,031.875 rpm           ";
                    break;
                // Same 16-bit, 0.05 V-per-bit encoding as SPN 158, two bytes earlier in PGN 65271.
                case 168: //SPN 168 - Battery Potential
                    ttl += "    SPN 168 - Battery Potential                    \n";
                    msg += "   PGN:              \t 65271 (0xFEF7)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 5.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.05 V/bit                 \n";
                    msg += "   Offset:           \t 0 V                        \n";
                    msg += "   Data Range:       \t 0 to 3212.75 V               ";
                    break;
                // Ambient temperature uses the 16-bit temperature format in PGN 65269, starting at
                // byte 4, rather than the one-byte −40 format.
                case 171: //SPN 171 - Ambient Air Temperature
                    ttl += "    SPN 171 - Ambient Air Temperature              \n";
                    msg += "   PGN:              \t 65269 (0xFEF5)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.03125 deg C/bit          \n";
                    msg += "   Offset:           \t -273 deg C                 \n";
                    // 0.03125 × 64255 ≈ 2007.97, and 2007.97 − 273 ≈ 1734.97, shown rounded to
                    // 1735 °C. Raw 0 gives the −273 °C lower limit.
                    msg += "   Data Range:       \t -273 to 1735 deg C           ";
                    break;
                // Starts at 6.1 in PGN 65270 and spans bytes 6–7, after the three one-byte values
                // at bytes 2–4.
                case 173: //SPN 173 - Exhaust Gas Temperature
                    ttl += "    SPN 173 - Engine Exhaust Gas Temperature       \n";
                    msg += "   PGN:              \t 65270 (0xFEF6)             \n";
                    msg += "   Transmit Rate:    \t 500 ms                     \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 6.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.03125 deg C/bit          \n";
                    msg += "   Offset:           \t -273 deg C                 \n";
                    msg += "   Data Range:       \t -273 to 1735 deg C           ";
                    break;
                // Fuel temperature uses the one-byte −40 °C format, while oil temperature in the
                // same PGN uses the 16-bit −273 °C format.
                case 174: //SPN 174 - Fuel Temperature
                    ttl += "    SPN 174 - Engine Fuel Temperature 1            \n";
                    msg += "   PGN:              \t 65262 (0xFEEE)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 deg C                  \n";
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;
                // Begins at 3.1, directly after fuel temperature's single byte at 2.1, and covers
                // bytes 3–4 of PGN 65262.
                case 175: //SPN 175 - Engine Oil Temperature 1
                    ttl += "    SPN 175 - Engine Oil Temperature 1             \n";
                    msg += "   PGN:              \t 65262 (0xFEEE)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.03125 deg C/bit          \n";
                    msg += "   Offset:           \t -273 deg C                 \n";
                    // Same derivation as SPN 171: 64255 × 0.03125 − 273 ≈ 1735 °C.
                    msg += "   Data Range:       \t -273 to 1735 deg C           ";
                    break;
                // Starts at byte 5 of PGN 65272, after transmission oil pressure at byte 4, and
                // spans bytes 5–6.
                case 177: //SPN 177 - Transmission Oil Temperature
                    ttl += "    SPN 177 - Transmission Oil Temperature         \n";
                    msg += "   PGN:              \t 65272 (0xFEF8)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 5.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.03125 deg C/bit          \n";
                    msg += "   Offset:           \t -273 deg C                 \n";
                    msg += "   Data Range:       \t -273 to 1735 deg C           ";
                    break;

                // Engine speed gives a descriptive phrase instead of a millisecond value for its
                // rate, so the rate line is not always numeric.
                case 190: //SPN 190 - Engine Speed = PGN 61444
                    ttl += "   SPN 190 - Engine Speed                         \n";
                    msg += "  PGN:              \t 61444 (0xF004)             \n";
                    msg += "  Transmit Rate:    \t engine speed dependent     \n";
                    msg += "  Priority:         \t 3                          \n";
                    msg += "  Start Position:   \t 4.1                        \n";
                    msg += "  Length:           \t 16 bits                    \n";
                    msg += "  Resolution:       \t 0.125 rpm/bit              \n";
                    msg += "  Offset:           \t 0                          \n";
                    // Same 0.125 rpm-per-bit range as the shaft speeds: 64255 × 0.125 = 8031.875
                    // rpm.
                    msg += "  Data Range:       \t 0 to 8,031.875 rpm           ";
                    break;

                // The other half of PGN 61442 shown here. It starts at 2.1, four bytes before
                // input shaft speed at 6.1.
                case 191: //SPN 191 - Output Shaft Speed
                    ttl += "    SPN 191 - Transmission Output Shaft Speed      \n";
                    msg += "   PGN:              \t 61442 (0xF002)             \n";
                    msg += "   Transmit Rate:    \t 10 ms                      \n";
                    msg += "   Priority:         \t 3                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 0.125 rpm/bit              \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 8,031.875 rpm           ";
                    break;

                // First of four parameters in PGN 65164 (441, 442, 1387, 1388). They are listed as
                // sent on request at priority 7 and fill bytes 1 to 4 in SPN order.
                case 441: //SPN 441 - Auxiliary Temperature #1
                    ttl += "    SPN 441 - Auxiliary Temperature 1              \n";
                    msg += "   PGN:              \t 65164 (0xFE8C)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 7                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 deg C                  \n";
                    // One byte with −40 offset: raw 250 → 250 − 40 = 210 °C.
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;

                // Same encoding as Auxiliary Temperature 1, one byte later.
                case 442: //SPN 442 - Auxiliary Temperature #2
                    ttl += "    SPN 442 - Auxiliary Temperature 2              \n";
                    msg += "   PGN:              \t 65164 (0xFE8C)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 7                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 deg C                  \n";
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;

                // Jumps from temperatures to pressures within the same PGN 65164, starting at byte
                // 3.
                case 1387: //SPN 1387 - Auxiliary Pressure #1
                    ttl += "    SPN 1387 - Auxiliary Pressure #1               \n";
                    msg += "   PGN:              \t 65164 (0xFE8C)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 7                          \n";
                    msg += "   Start Position:   \t 3.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 16 kPa/bit                 \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 16 kPa per bit × 250 counts = 4000 kPa, matching clutch and transmission oil
                    // pressure.
                    msg += "   Data Range:       \t 0 to 4000 kPa                ";
                    break;

                // Takes byte 4 of PGN 65164, the last of the four auxiliary values.
                case 1388: //SPN 1388 - Auxiliary Pressure #2
                    ttl += "    SPN 1388 - Auxiliary Pressure #2               \n";
                    msg += "   PGN:              \t 65164 (0xFE8C)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 7                          \n";
                    msg += "   Start Position:   \t 4.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 16 kPa/bit                 \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 4000 kPa                ";
                    break;

                // One-byte temperature in PGN 65128 with the usual −40 offset, so raw 0 → −40 °C
                // and raw 250 → 210 °C.
                case 1638: //SPN 1638 - Hydraulic Temperature
                    ttl += "    SPN 1638 - Hydraulic Temperature               \n";
                    msg += "   PGN:              \t 65128 (0xFE68)             \n";
                    msg += "   Transmit Rate:    \t 1000 ms                    \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 8 bits                     \n";
                    msg += "   Resolution:       \t 1 deg C/bit                \n";
                    msg += "   Offset:           \t -40 deg C                  \n";
                    msg += "   Data Range:       \t -40 to 210 deg C             ";
                    break;

                // Listed at 50 ms in PGN 61448. It is the only pressure here encoded in 16 bits.
                case 1762: //SPN 1762 - Hydraulic Pressure
                    ttl += "    SPN 1762 - Hydraulic Pressure                  \n";
                    msg += "   PGN:              \t 61448 (0xF008)             \n";
                    msg += "   Transmit Rate:    \t 50 ms                      \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 16 bits                    \n";
                    msg += "   Resolution:       \t 2 kPa/bit                  \n";
                    msg += "   Offset:           \t 0                          \n";
                    // 2 kPa per bit × 64255 counts = 128,510 kPa, far wider than the one-byte 2
                    // kPa range of 500 kPa.
                    msg += "   Data Range:       \t 0 to 128,510 kPa             ";
                    break;

                // SPNs 701 to 714 are 2-bit fields in PGN 65241, packed four per byte. Within a
                // byte the start bit steps 7, 5, 3, 1 as the SPN rises, then moves on to the next
                // byte. So 701–704 fill byte 1, 705–708 byte 2, 709–712 byte 3, and 713–714 the
                // top half of byte 4.
                case 701: //SPN 701 - Auxiliary I/O #01
                    ttl += "    SPN 701 - Auxiliary I/O #01                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.7                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    // Two bits give 2² = 4 distinct raw values, hence the 0 to 3 range and no
                    // scaling.
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Bits 5–6 of byte 1, just below SPN 701's bits 7–8.
                case 702: //SPN 702 - Auxiliary I/O #02
                    ttl += "    SPN 702 - Auxiliary I/O #02                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.5                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Bits 3–4 of byte 1.
                case 703: //SPN 703 - Auxiliary I/O #03
                    ttl += "    SPN 703 - Auxiliary I/O #03                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.3                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Bits 1–2 of byte 1, the last of the four fields in the first byte.
                case 704: //SPN 704 - Auxiliary I/O #04
                    ttl += "    SPN 704 - Auxiliary I/O #04                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 1.1                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Rolls over to byte 2 and starts again at bit 7, following the four-per-byte
                // pattern.
                case 705: //SPN 705 - Auxiliary I/O #05
                    ttl += "    SPN 705 - Auxiliary I/O #05                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.7                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 2, bit 5.
                case 706: //SPN 706 - Auxiliary I/O #06
                    ttl += "    SPN 706 - Auxiliary I/O #06                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.5                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 2, bit 3.
                case 707: //SPN 707 - Auxiliary I/O #07
                    ttl += "    SPN 707 - Auxiliary I/O #07                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.3                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 2, bit 1, completing the second byte.
                case 708: //SPN 708 - Auxiliary I/O #08
                    ttl += "    SPN 708 - Auxiliary I/O #08                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 2.1                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 3 starts again at bit 7.
                case 709: //SPN 709 - Auxiliary I/O #09
                    ttl += "    SPN 709 - Auxiliary I/O #09                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.7                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 3, bit 5.
                case 710: //SPN 710 - Auxiliary I/O #10
                    ttl += "    SPN 710 - Auxiliary I/O #10                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.5                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 3, bit 3.
                case 711: //SPN 711 - Auxiliary I/O #11
                    ttl += "    SPN 711 - Auxiliary I/O #11                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.3                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 3, bit 1, completing the third byte.
                case 712: //SPN 712 - Auxiliary I/O #12
                    ttl += "    SPN 712 - Auxiliary I/O #12                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 3.1                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 4, bit 7.
                case 713: //SPN 713 - Auxiliary I/O #13
                    ttl += "    SPN 713 - Auxiliary I/O #13                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.7                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Byte 4, bit 5, the last of the listed auxiliary I/O fields. No case here
                // describes bits 1–4 of byte 4.
                case 714: //SPN 714 - Auxiliary I/O #14
                    ttl += "    SPN 714 - Auxiliary I/O #14                    \n";
                    msg += "   PGN:              \t 65241 (0xFED9)             \n";
                    msg += "   Transmit Rate:    \t On Request                 \n";
                    msg += "   Priority:         \t 6                          \n";
                    msg += "   Start Position:   \t 4.5                        \n";
                    msg += "   Length:           \t 2 bits                     \n";
                    msg += "   Resolution:       \t 4 states / 2 bit           \n";
                    msg += "   Offset:           \t 0                          \n";
                    msg += "   Data Range:       \t 0 to 3                       ";
                    break;

                // Reached for every SPN without a case label. Only 523001 to 523007 produce text;
                // any other number passes through with ttl and msg unchanged.
                default:
                    // Inclusive range. 523000 and below, and 523007 and above, skip this block;
                    // 523007 has its own branch after it.
                    if ((spn_num >= 523001) && (spn_num <= 523006))
                    {
                        // The input number is the SPN minus 523000, so 523003 produces "Prop
                        // Analog Input #3". Longer SPN text leaves the padded line a few
                        // characters wider than the fixed titles.
                        ttl += "    SPN " + spn_num.ToString() + " - Prop Analog Input #" + (spn_num - 523000).ToString() + "               \n";
                        // Inputs 1 to 4 (523001–523004) are listed in PGN 65350 and inputs 5 and 6
                        // in PGN 65351. This matches the four-per-message slots computed for the
                        // start position below.
                        if (spn_num <= 523004)
                            msg += "   PGN:              \t 65350  (0xFF46)            \n";
                        else
                            msg += "   PGN:              \t 65351  (0xFF47)            \n";
                        // The rate is whatever text pgn65350_RateTextBox holds when the help is
                        // built. It is not parsed or checked, so an empty box yields a bare " ms".
                        // The same box supplies the rate for both PGNs. Because it reads a
                        // WinForms control, call this on the thread that owns the form.
                        msg += "   Transmit Rate:    \t " + pgn65350_RateTextBox.Text + " ms \n";
                        msg += "   Priority:         \t 6                          \n";
                        // Slot = (SPN − 523001) mod 4, and start byte = slot × 2 + 1. Examples:
                        // 523001 → 1.1, 523002 → 3.1, 523004 → 7.1. At 523005 the slot wraps to 0,
                        // giving 1.1 of PGN 65351, and 523006 gives 3.1.
                        msg += "   Start Position:   \t " + (((spn_num - 523001) % 4) * 2 + 1).ToString() + ".1                        \n";
                        msg += "   Length:           \t 16 bits                    \n";
                        msg += "   Resolution:       \t 1 unit / bit               \n";
                        msg += "   Offset:           \t 0                          \n";
                        // At 1 unit per bit with no offset, the listed range runs from raw 0 up to
                        // 32767.
                        msg += "   Data Range:       \t 0 to 32767                   ";
                    }
                    else if (spn_num == 523007)
                    {
                        // Input 7 is written out in full, with the same field layout as inputs 1
                        // to 6. Its fixed values are PGN 65351 and start 5.1.
                        ttl += "    SPN 523007 - Prop Analog Input #7               \n";
                        msg += "   PGN:              \t 65351  (0xFF47)            \n";
                        // Like inputs 1 to 6, input 7 reads its rate from the same
                        // pgn65350_RateTextBox at call time.
                        msg += "   Transmit Rate:    \t " + pgn65350_RateTextBox.Text + " ms \n";
                        msg += "   Priority:         \t 6                          \n";
                        // Byte 5 follows inputs 5 and 6 at bytes 1 and 3 of PGN 65351. It is the
                        // same value the slot formula above would give for this SPN.
                        msg += "   Start Position:   \t 5.1                        \n";
                        msg += "   Length:           \t 16 bits                    \n";
                        msg += "   Resolution:       \t 1 unit / bit               \n";
                        msg += "   Offset:           \t 0                          \n";
                        msg += "   Data Range:       \t 0 to 32767                   ";
                    }
                    // Ends the default branch. An SPN that matched neither range check reaches
                    // here without having appended anything.
                    break;
            } //end spn_num Switch
        } //end getSpnString
    }
}
