/*
 * Turns one MultiData condition's IN, OUT and FLAG entries into fixed-layout hex text records and
 * decodes those records back into rows of packed 64-bit words. It also parses two-byte parameter
 * records into PARA and the timer fields. SET_CHECK packs the check state of a condition.
 * SET_NEWCHECK packs the check state and then a second record built from the inverted onoff state.
 * Each record is first copied into a shared character buffer, and all decoding reads from that
 * buffer, so the buffer holds the last record built once a call returns. The table row written is
 * taken from the header digits inside the record.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Printing;
using System.Windows.Xps.Packaging;

using static RalleRia.CommonData;

namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimulationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimulationWindow : System.Windows.Window
    {
        /// <summary>
        /// Builds the check record for condition mltIndex into USB_Read_Data_CheckBox. It then
        /// decodes it into charPRG_checkbox_ANDOR and the five words charPRG_checkbox[row, 0..4].
        /// mltData must have at least 16 IN, 16 OUT and 256 FLAG entries, because the loops index
        /// exactly those ranges and fail on shorter arrays.
        /// </summary>
        private void SET_CHECK(MultiData mltData, int mltIndex) {
            String tmpPRG = "";
            String utopr = "";
            // nom_temp holds the 4-bit value of one hex digit being packed, from 0 to 15.
            int nom_temp = 0;
            int nom_temp_count = 0;
            int CNV_LOOP = 0;

            // PARA_temp gathers 16 hex digits, 64 bits, for one output word. It is reset before
            // each word.
            long PARA_temp = 0;

            // The header is three prefix characters, then mltIndex+1 in hex padded to two digits
            // (index 0 gives "01", index 9 gives "0A"), then AndOr as text. The decode reads
            // character 5 as AND/OR and character 6 as the first data digit, so the offsets below
            // assume AndOr prints as one character and mltIndex+1 stays below 0x100.
            tmpPRG = "0WH" + (mltIndex + 1).ToString("X").PadLeft(2, '0') + mltData.AndOr.ToString();

            // Every group of 8 entries becomes two hex digits, high nibble first. i=4 packs
            // entries 4..7, then i=0 packs entries 0..3, and entry k of the group is bit k of that
            // byte. Example: with only entries 1 and 6 checked, the groups give 4 then 2, so the
            // text is "42". Sixteen IN entries give 4 characters at positions 6..9.
            for (int j = 0; j < 16; j+=8) {//FLAG等は8区切りにしている
                for (int i = 4; i >= 0; i-=4) {
                    nom_temp = 0;
                    // Only the exact string "1" counts as checked. Any other value, null included,
                    // leaves the bit clear.
                    if (mltData.IN_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.IN_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.IN_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.IN_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    // ToString("X") of a value from 0 to 15 is always one uppercase hex character,
                    // so each nibble takes exactly one position and the fixed offsets used in
                    // decoding stay valid.
                    utopr += nom_temp.ToString("X");
                }
            }
            // The IN digits are appended, and utopr is cleared so the OUT section starts a fresh
            // run.
            tmpPRG += utopr;
            utopr = "";
            // OUT uses the same byte packing as IN, 16 entries to 4 characters, at positions
            // 10..13.
            for (int j = 0; j < 16; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.OUT_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.OUT_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.OUT_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.OUT_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            // The OUT digits are appended, and utopr is cleared before the FLAG section.
            tmpPRG += utopr;
            utopr = "";
            // 256 FLAG entries make 32 bytes, or 64 characters, at positions 14..77. With a
            // one-character AndOr the built text is therefore exactly 78 characters.
            for (int j = 0; j < 256; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.FLAG_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.FLAG_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.FLAG_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.FLAG_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            // The FLAG digits complete the record text.
            tmpPRG += utopr;
            utopr = "";

            // Padding to 142 with '0' gives a zero digit at every position from 78 on. The fifth
            // word reads positions up to 85. USB_Read_Data_CheckBox must hold at least 142
            // characters.
            tmpPRG = tmpPRG.PadRight(142, '0');

            // The shared buffer is overwritten from index 0. All decoding below reads this buffer,
            // not tmpPRG.
            for (int i = 0; i < tmpPRG.Length; i++) {
                USB_Read_Data_CheckBox[i] = tmpPRG[i];
            }

            // The two header digits at 3..4 are read back as one byte and 1 is subtracted, giving
            // the zero-based row. For "0A" this is 10 - 1 = 9, the same value as mltIndex.
            CNV_LOOP = (CNV_HEX(USB_Read_Data_CheckBox[3]) << 4) + CNV_HEX(USB_Read_Data_CheckBox[4]) - 1;

            //AND or OR set
            charPRG_checkbox_ANDOR[CNV_LOOP] = CNV_HEX(USB_Read_Data_CheckBox[5]);

            // Word 0 starts here. The loop takes positions 6..13 (IN, then OUT) in text order.
            // Each digit is added and then shifted, so after the loop the low nibble is free for
            // the next digit.
            nom_temp_count = 6;
            PARA_temp = 0;
            for (int i = 0; i < 8; i++) {
                // Adding before shifting means the first digit read ends up as the most
                // significant nibble once all 16 digits are in.
                PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[nom_temp_count]);
                PARA_temp = PARA_temp << 4;
                nom_temp_count++;
            }
            // The FLAG bytes at 14..21 are taken in reverse byte order (20-21, 18-19, 16-17,
            // 14-15). Keeping high-then-low nibbles inside each pair makes FLAG entry n land on
            // bit n of the low 32 bits.
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[20]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[21]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[18]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[19]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[16]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[17]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[14]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[15]);
            // IN and OUT keep text order while FLAG is byte-reversed. Only IN entry 0 checked
            // gives 0x0100000000000000 (bit 56), and only FLAG entry 0 checked gives 1. Sixteen
            // digits fill all 64 bits, so the long's sign bit can be set.
            charPRG_checkbox[CNV_LOOP, 0] = PARA_temp;
            // Word 1 reads positions 22..37 in reverse byte order, so bit n is FLAG entry 32+n.
            // With only FLAG entry 32 checked, positions 22..23 hold "01" and the word is 1.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[36]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[37]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[34]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[35]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[32]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[33]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[30]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[31]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[28]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[29]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[26]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[27]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[24]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[25]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[22]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[23]);
            charPRG_checkbox[CNV_LOOP, 1] = PARA_temp;
            // Word 2 uses the same reversed-pair order over positions 38..53, so bit n is FLAG
            // entry 96+n.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[52]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[53]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[50]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[51]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[48]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[49]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[46]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[47]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[44]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[45]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[42]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[43]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[40]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[41]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[38]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[39]);
            charPRG_checkbox[CNV_LOOP, 2] = PARA_temp;
            // Word 3 covers positions 54..69, FLAG entries 160..223, with bit n being entry 160+n.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[68]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[69]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[66]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[67]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[64]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[65]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[62]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[63]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[60]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[61]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[58]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[59]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[56]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[57]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[54]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[55]);
            charPRG_checkbox[CNV_LOOP, 3] = PARA_temp;
            // Word 4 reads 70..85. Its low 32 bits are FLAG entries 224..255 from positions
            // 70..77. Its high 32 bits come from the '0' padding at 78..85, so they are zero while
            // the header is six characters.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[84]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[85]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[82]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[83]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[80]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[81]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[78]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[79]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[76]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[77]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[74]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[75]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[72]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[73]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[70]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_CheckBox[71]);
            charPRG_checkbox[CNV_LOOP, 4] = PARA_temp;
        }
        
        /// <summary>
        /// Runs the SET_CHECK packing twice for the same condition. The first record uses check
        /// state: it goes into USB_Read_Data_NewCheckBox and is decoded into
        /// charPRG_checkbox_ONOFF_ANDOR and charPRG_checkbox_ONOFF. The second uses inverted onoff
        /// state: it goes into USB_Read_Data_NewCheckBox_OnOff and is decoded into CB_ONOFF_temp.
        /// Only the first record stores an AND/OR value. Both buffers need at least 78 characters.
        /// </summary>
        private void SET_NEWCHECK(MultiData mltData, int mltIndex) {
            String tmpPRG = "";
            String utopr = "";
            String promaker = "";
            int nom_temp = 0;
            int nom_temp_count = 0;
            int CNV_LOOP = 0;

            long PARA_temp = 0;

            // The header layout is the same as in SET_CHECK with a different prefix, so positions
            // 3..5 and the data offsets match.
            tmpPRG = "0Wl" + (mltIndex + 1).ToString("X").PadLeft(2, '0') + mltData.AndOr.ToString();

            // Same byte packing as SET_CHECK: IN digits at 6..9, high nibble per byte first, and
            // entry k of a group is bit k.
            for (int j = 0; j < 16; j += 8) {//FLAG等は8区切りにしている
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.IN_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.IN_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.IN_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.IN_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            tmpPRG += utopr;
            utopr = "";
            // The OUT section fills positions 10..13 by the same rule.
            for (int j = 0; j < 16; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.OUT_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.OUT_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.OUT_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.OUT_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            tmpPRG += utopr;
            utopr = "";
            // The FLAG section fills positions 14..77. Only "1" in check sets a bit.
            for (int j = 0; j < 256; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.FLAG_Data[0 + j + i].check == "1") { nom_temp += 1; }
                    if (mltData.FLAG_Data[1 + j + i].check == "1") { nom_temp += 2; }
                    if (mltData.FLAG_Data[2 + j + i].check == "1") { nom_temp += 4; }
                    if (mltData.FLAG_Data[3 + j + i].check == "1") { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            tmpPRG += utopr;
            utopr = "";
            // With a one-character AndOr the text is already 78 characters. Nothing past 77 is
            // decoded in this method, so no wider zero area is needed as in SET_CHECK.
            tmpPRG = tmpPRG.PadRight(78, '0');

            for (int i = 0; i < tmpPRG.Length; i++) {
                USB_Read_Data_NewCheckBox[i] = tmpPRG[i];
            }

            // The row is taken from header digits 3..4 minus 1, as in SET_CHECK.
            CNV_LOOP = (CNV_HEX(USB_Read_Data_NewCheckBox[3]) << 4) + CNV_HEX(USB_Read_Data_NewCheckBox[4]) - 1;

            //AND or OR set
            charPRG_checkbox_ONOFF_ANDOR[CNV_LOOP] = CNV_HEX(USB_Read_Data_NewCheckBox[5]);

            // Word 0 uses the same digit order as SET_CHECK: positions 6..13 in text order, then
            // FLAG pairs 20, 18, 16, 14 reversed. The result is stored as ulong.
            nom_temp_count = 6;
            PARA_temp = 0;
            for (int i = 0; i < 8; i++) {
                PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[nom_temp_count]);
                PARA_temp = PARA_temp << 4;
                nom_temp_count++;
            }
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[20]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[21]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[18]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[19]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[16]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[17]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[14]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[15]);
            charPRG_checkbox_ONOFF[CNV_LOOP, 0] = (ulong)PARA_temp;
            // Words 1 to 3 follow SET_CHECK exactly over positions 22..37, 38..53 and 54..69,
            // holding FLAG entries 32..95, 96..159 and 160..223.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[36]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[37]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[34]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[35]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[32]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[33]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[30]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[31]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[28]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[29]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[26]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[27]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[24]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[25]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[22]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[23]);
            charPRG_checkbox_ONOFF[CNV_LOOP, 1] = (ulong)PARA_temp;
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[52]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[53]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[50]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[51]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[48]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[49]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[46]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[47]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[44]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[45]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[42]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[43]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[40]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[41]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[38]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[39]);
            charPRG_checkbox_ONOFF[CNV_LOOP, 2] = (ulong)PARA_temp;
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[68]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[69]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[66]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[67]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[64]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[65]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[62]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[63]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[60]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[61]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[58]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[59]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[56]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[57]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[54]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[55]);
            charPRG_checkbox_ONOFF[CNV_LOOP, 3] = (ulong)PARA_temp;
            // Word 4 here takes only the 8 digits at 70..77. FLAG entries 224..255 fill its low 32
            // bits, and it never reads past the 78-character record.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[76]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[77]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[74]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[75]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[72]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[73]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[70]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox[71]);
            charPRG_checkbox_ONOFF[CNV_LOOP, 4] = (ulong)PARA_temp;

            
            // The second record is built from onoff instead of check, and a bit is set whenever
            // onoff is anything other than 1. Example: in a group where only entry 3 has onoff 1,
            // the low nibble is 1+2+4 = 7 and the high nibble is F, giving "F7".
            promaker = "0We" + (mltIndex + 1).ToString("X").PadLeft(2, '0') + (mltData.AndOr).ToString();

            // utopr is already empty here because it was cleared after the first record's FLAG
            // section, so this run starts at the IN digits.
            for (int j = 0; j < 16; j += 8) {//FLAG等は8区切りにしている
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.IN_Data[0 + j + i].onoff != 1) { nom_temp += 1; }
                    if (mltData.IN_Data[1 + j + i].onoff != 1) { nom_temp += 2; }
                    if (mltData.IN_Data[2 + j + i].onoff != 1) { nom_temp += 4; }
                    if (mltData.IN_Data[3 + j + i].onoff != 1) { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            promaker += utopr;
            utopr = "";
            // OUT entries are inverted the same way, at positions 10..13 of the second record.
            for (int j = 0; j < 16; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.OUT_Data[0 + j + i].onoff != 1) { nom_temp += 1; }
                    if (mltData.OUT_Data[1 + j + i].onoff != 1) { nom_temp += 2; }
                    if (mltData.OUT_Data[2 + j + i].onoff != 1) { nom_temp += 4; }
                    if (mltData.OUT_Data[3 + j + i].onoff != 1) { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            promaker += utopr;
            utopr = "";
            // FLAG entries are inverted the same way. An entry with onoff 1 gives a 0 bit, and
            // every other value gives a 1 bit.
            for (int j = 0; j < 256; j += 8) {
                for (int i = 4; i >= 0; i -= 4) {
                    nom_temp = 0;
                    if (mltData.FLAG_Data[0 + j + i].onoff != 1) { nom_temp += 1; }
                    if (mltData.FLAG_Data[1 + j + i].onoff != 1) { nom_temp += 2; }
                    if (mltData.FLAG_Data[2 + j + i].onoff != 1) { nom_temp += 4; }
                    if (mltData.FLAG_Data[3 + j + i].onoff != 1) { nom_temp += 8; }
                    utopr += nom_temp.ToString("X");
                }
            }
            promaker += utopr;
            utopr = "";
            // The second record is padded to 78 characters like the first.
            promaker = promaker.PadRight(78, '0');

            // This record goes to its own buffer, so the first record in USB_Read_Data_NewCheckBox
            // stays intact after the call.
            for (int i = 0; i < promaker.Length; i++) {
                USB_Read_Data_NewCheckBox_OnOff[i] = promaker[i];
            }

            // The row is recomputed from this record's header. Both headers use mltIndex, so it
            // equals the row used above.
            CNV_LOOP = (CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[3]) << 4) + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[4]) - 1;


            // The AND/OR digit at position 5 of this record is not decoded. Decoding starts at
            // position 6 with the same word layout as the first record.
            nom_temp_count = 6;
            PARA_temp = 0;
            for (int i = 0; i < 8; i++) {
                PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[nom_temp_count]);
                PARA_temp = PARA_temp << 4;
                nom_temp_count++;
            }
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[20]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[21]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[18]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[19]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[16]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[17]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[14]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[15]);
            // Word 0 of the inverted state goes to CB_ONOFF_temp. An IN entry 0 with onoff other
            // than 1 sets bit 56, and a FLAG entry 0 with onoff other than 1 sets bit 0.
            CB_ONOFF_temp[CNV_LOOP, 0] = (ulong)PARA_temp;
            // Words 1 to 3 hold inverted FLAG entries 32..95, 96..159 and 160..223 in the same
            // reversed-pair order.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[36]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[37]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[34]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[35]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[32]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[33]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[30]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[31]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[28]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[29]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[26]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[27]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[24]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[25]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[22]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[23]);
            CB_ONOFF_temp[CNV_LOOP, 1] = (ulong)PARA_temp;
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[52]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[53]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[50]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[51]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[48]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[49]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[46]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[47]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[44]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[45]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[42]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[43]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[40]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[41]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[38]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[39]);
            CB_ONOFF_temp[CNV_LOOP, 2] = (ulong)PARA_temp;
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[68]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[69]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[66]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[67]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[64]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[65]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[62]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[63]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[60]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[61]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[58]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[59]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[56]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[57]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[54]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[55]);
            CB_ONOFF_temp[CNV_LOOP, 3] = (ulong)PARA_temp;
            // As in the first record, word 4 reads only positions 70..77, the inverted FLAG
            // entries 224..255.
            PARA_temp = 0;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[76]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[77]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[74]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[75]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[72]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[73]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[70]);
            PARA_temp = PARA_temp << 4;
            PARA_temp = PARA_temp + CNV_HEX(USB_Read_Data_NewCheckBox_OnOff[71]);
            CB_ONOFF_temp[CNV_LOOP, 4] = (ulong)PARA_temp;


        }
        
        /// <summary>
        /// Parses one parameter record. Position 3 is a hex digit selecting pair slot 0..10, and
        /// positions 4..5 and 6..7 are two bytes. The pair is stored into PARA at slot*2 and
        /// slot*2+1, except that slots 6 and 10 use _NeedIndexOfPRG and _NeedIndexForProgramStore
        /// for one of their two indexes. Slots 0..3 also set a timer as a 16-bit value, high byte
        /// first. Positions 0..2 are not read.
        /// </summary>
        private void SET_PARA(string p_m_0WTdata) {
            int CNV_LOOP = 0;
            int PARATEMP = 0;
            int PARATEMP1 = 0;
            // The input is copied into the shared USB_Read_Data buffer, which must be at least as
            // long as the input. With fewer than 8 characters, positions the copy does not reach
            // keep earlier contents, and those are decoded as if new.
            for (int i = 0; i < p_m_0WTdata.Length; i++) {
                USB_Read_Data[i] = p_m_0WTdata[i];
            }
            // Example: positions 3..7 of "...21234" give CNV_LOOP 2, PARATEMP 0x12 = 18 and
            // PARATEMP1 0x34 = 52.
            CNV_LOOP = CNV_HEX(USB_Read_Data[3]);
            PARATEMP = CNV_HEX(USB_Read_Data[4]) << 4; 
            PARATEMP += CNV_HEX(USB_Read_Data[5]);
            PARATEMP1 = CNV_HEX(USB_Read_Data[6]) << 4; 
            PARATEMP1 += CNV_HEX(USB_Read_Data[7]);

            // Slot 0 fills PARA[0] and PARA[1] and sets SET_TIMER1. With bytes 0x12 and 0x34 the
            // timer is (18 << 8) + 52 = 4660.
            if (CNV_LOOP == 0) {
                PARA[0] = PARATEMP;
                PARA[1] = PARATEMP1;
                SET_TIMER1 = (PARATEMP << 8) + PARATEMP1;
            }
            else if (CNV_LOOP == 1) {
                // Slot 1 fills PARA[2] and PARA[3] and combines the same two bytes into
                // SET_TIMER2.
                PARA[2] = PARATEMP;
                PARA[3] = PARATEMP1;
                SET_TIMER2 = (PARATEMP << 8) + PARATEMP1;
            }
            else if (CNV_LOOP == 2) {
                // Slot 2, using the example above, gives PARA[4] = 18, PARA[5] = 52 and S_TIMER1 =
                // 4660.
                PARA[4] = PARATEMP;
                PARA[5] = PARATEMP1;
                S_TIMER1 = (PARATEMP << 8) + PARATEMP1;
            }
            else if (CNV_LOOP == 3) {
                // Slot 3 fills PARA[6] and PARA[7] and sets S_TIMER2. It is the last slot that
                // sets a timer.
                PARA[6] = PARATEMP;
                PARA[7] = PARATEMP1;
                S_TIMER2 = (PARATEMP << 8) + PARATEMP1;
            }
            else if (CNV_LOOP == 4) {
                // Slots 4 to 10 only fill PARA and leave all four timers unchanged.
                PARA[8] = PARATEMP;
                PARA[9] = PARATEMP1;
            }
            else if (CNV_LOOP == 5) {
                PARA[10] = PARATEMP;
                PARA[11] = PARATEMP1;
            }
            else if (CNV_LOOP == 6) {
                // Slot 6 stores its first byte in PARA at index _NeedIndexOfPRG and its second in
                // PARA[13].
                PARA[_NeedIndexOfPRG] = PARATEMP;
                PARA[13] = PARATEMP1;
            }
            else if (CNV_LOOP == 7) {
                PARA[14] = PARATEMP;
                PARA[15] = PARATEMP1;
            }
            else if (CNV_LOOP == 8) {
                PARA[16] = PARATEMP;
                PARA[17] = PARATEMP1;
            }
            else if (CNV_LOOP == 9) {
                PARA[18] = PARATEMP;
                PARA[19] = PARATEMP1;
            }
            else if (CNV_LOOP == 10) {
                PARA[20] = PARATEMP;
                // Slot 10 stores its second byte in PARA at index _NeedIndexForProgramStore. A
                // slot digit from B to F matches no branch, so no parameter is stored, although
                // USB_Read_Data has already been overwritten.
                PARA[_NeedIndexForProgramStore] = PARATEMP1;
            }
        }
    }
}
