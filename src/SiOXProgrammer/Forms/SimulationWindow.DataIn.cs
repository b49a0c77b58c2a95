/*
 * Loads the programmed output and flag rows into the simulator and evaluates parts of its state on
 * a fixed tick. DataInSimulate turns each row from MainWindow.m_CommonData into a "0WD" text line,
 * DataInBox parses that line back into charPRG, and SET_PRG regroups charPRG into the PRG word
 * table and four selector arrays; the nine time parameters go out the same way as "0WT" lines
 * through SET_PARA. TimerWatikomi10 calls timer_ra with a 10 ms sleep between calls until
 * m_bExitFlg is set, driving three blink flags, the RUN_INI_CNT countdown and per-entry counters.
 * CB_State and CB_ONOFF_State pack the input, output and relay words into five 64-bit words and
 * recompute one result bit per entry from them. All of these share fields of the window, including
 * the loop index aaa used by the two checkbox methods.
 */
using System;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Interop;

using SiOXProgrammer;
using RalleRia;
using static RalleRia.Common;

namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimulationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimulationWindow
    {
        /// <summary>
        /// Loops until m_bExitFlg becomes true, so it blocks the calling thread for as long as the
        /// simulation runs. One tick is at least 10 ms plus the time timer_ra takes, and every
        /// count that timer_ra handles, such as Flash_ON_Span1, is therefore measured in ticks.
        /// </summary>
        public void TimerWatikomi10()
        {
            while (!m_bExitFlg)
            {
                timer_ra();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Advances all tick-based state by one tick. Each of the three flash channels counts down
        /// and, on reaching zero in the same tick, flips its flag and reloads the span for the new
        /// phase, so flag 1 lasts Flash_ON_SpanN ticks and flag 0 lasts Flash_OFF_SpanN ticks.
        /// Example: an ON span of 50 and an OFF span of 30 give a 50-tick on phase and a 30-tick
        /// off phase. A span of 0 leaves the counter at 0, so that flag flips on every tick.
        /// </summary>
        private void timer_ra()
        {
            // Decrementing before the zero test means a counter at 1 expires and reloads in this
            // same tick, and a counter already at 0, for example at start, flips its flag at once.
            if (Flash_CNT1 != 0)
                Flash_CNT1--;
            if (Flash_CNT1 == 0)
            {
                if (Flash_flag1 == 0)
                {
                    Flash_flag1 = 1;
                    Flash_CNT1 = Flash_ON_Span1;
                }
                else
                {
                    Flash_flag1 = 0;
                    Flash_CNT1 = Flash_OFF_Span1;
                }
            }

            // Same countdown and toggle as channel 1, with its own counter, flag and spans.
            if (Flash_CNT2 != 0)
                Flash_CNT2--;
            if (Flash_CNT2 == 0)
            {
                if (Flash_flag2 == 0)
                {
                    Flash_flag2 = 1;
                    Flash_CNT2 = Flash_ON_Span2;
                }
                else
                {
                    Flash_flag2 = 0;
                    Flash_CNT2 = Flash_OFF_Span2;
                }
            }

            // Same scheme again for channel 3.
            if (Flash_CNT3 != 0)
                Flash_CNT3--;
            if (Flash_CNT3 == 0)
            {
                if (Flash_flag3 == 0)
                {
                    Flash_flag3 = 1;
                    Flash_CNT3 = Flash_ON_Span3;
                }
                else
                {
                    Flash_flag3 = 0;
                    Flash_CNT3 = Flash_OFF_Span3;
                }
            }

            // RUN_INI_flag is cleared only on a tick that starts with RUN_INI_CNT already at 0,
            // one tick after the count runs out: from 2, the count reaches 0 on the second tick
            // and the flag clears on the third. Nothing here sets the flag.
            if (RUN_INI_CNT > 0)
            {
                RUN_INI_CNT--;
            }
            else
            {
                RUN_INI_flag = 0;
            }

            // Each entry's counter and counter1 grow by one per tick; nothing in this method
            // resets or caps them.
            for (int h = 0; h < D_IO_NUM; h++)
            {
                counter[h] += 1;
                counter1[h] += 1;
            }
        }

        /// <summary>
        /// Recomputes two result masks, one bit per entry, from the live I/O and relay words. For
        /// each entry, charPRG_checkbox holds five selection masks, one per packed word, and
        /// charPRG_checkbox_ANDOR picks the rule. With rule 1 the entry's ON bit is set when every
        /// selected bit is 1 and its OFF bit when every selected bit is 0; with rule 2, ON when any
        /// selected bit is 1 and OFF when any is 0. Example: bits A and B selected, A on and B off:
        /// rule 1 sets neither bit, rule 2 sets both.
        /// </summary>
        private void CB_State()
        {
            ulong In;
            ulong Out;
            ulong flg_out1;
            ulong flg_out2;
            ulong flg_out3;
            ulong flg_out4;
            ulong Inputtmp1;
            ulong Inputtmp2;
            ulong Rtmp1;
            ulong Rtmp2;
            ulong Rtmp3;
            ulong Rtmp4;
            ulong Rtmp5;
            ulong Rtmp6;
            ulong bbb;
            ulong bbb2;
            ulong ccc;
            ulong ccc2;


            // Packs the current I/O into one 64-bit word: from the top down, the upper half holds
            // SET_IN's low byte, SET_IN's second byte, SET_OUT's low byte and SET_OUT's second
            // byte, and the lower half is Relay_OUT bits 0-31. Example: SET_IN 0x1234, SET_OUT
            // 0x5678 and a Relay_OUT low half of 0x9ABCDEF0 give 0x341278569ABCDEF0. Column 0
            // masks of charPRG_checkbox are matched against this layout.
            Out = (((((ulong)((((SET_IN & 0xff) << 8) | ((SET_IN >> 8) & 0xff)) << 8) | (SET_OUT & 0xff)) << 8) | ((SET_OUT >> 8) & 0xff)) << 32) | (Relay_OUT & 0xffffffff);
            // The four further words slide the relay words along by 16 bits: flg_out1 is Relay_OUT
            // bits 32-47 followed by Relay_OUT2 bits 0-47, flg_out2 is Relay_OUT2 bits 48-63
            // followed by Relay_OUT3 bits 0-47, and so on through Relay_OUT5. Relay_OUT bits 48-63
            // and Relay_OUT5 bits 48-63 appear in none of the five words.
            flg_out1 = ((Relay_OUT >> 32) & 0xffff) | ((Relay_OUT2 << 16) & 0xffffffffffff0000);
            flg_out2 = ((Relay_OUT2 >> 48) & 0xffff) | ((Relay_OUT3 << 16) & 0xffffffffffff0000);
            flg_out3 = ((Relay_OUT3 >> 48) & 0xffff) | ((Relay_OUT4 << 16) & 0xffffffffffff0000);
            flg_out4 = ((Relay_OUT4 >> 48) & 0xffff) | ((Relay_OUT5 << 16) & 0xffffffffffff0000);

            // aaa is not a local here, so this loop index is state held outside the method; it is
            // left equal to D_BIT_NUM when the loop ends.
            aaa = 0;

            // Starting from the previous masks and clearing each entry's bit before judging it
            // means entries that match no rule (no mask selected, or an ANDOR value other than 1
            // or 2) end with their bits at 0, while bits not named by any OUT_table entry carry
            // over unchanged.
            Rtmp1 = this.temp_SET_CHECKBOX_ON;
            Rtmp2 = this.temp_SET_CHECKBOX_OFF;

            while (aaa < D_BIT_NUM)
            {
                // OUT_table[aaa] is the bit this entry owns in both result masks.
                In = OUT_table[aaa];
                Rtmp1 &= ~In;
                Rtmp2 &= ~In;

                Inputtmp1 = (ulong)charPRG_checkbox[aaa, 0];
                bbb = Out & Inputtmp1;

                Inputtmp2 = (ulong)charPRG_checkbox[aaa, 1];
                bbb2 = flg_out1 & Inputtmp2;

                Rtmp3 = (ulong)charPRG_checkbox[aaa, 2];
                Rtmp4 = flg_out2 & Rtmp3;

                Rtmp5 = (ulong)charPRG_checkbox[aaa, 3];
                ccc = flg_out3 & Rtmp5;

                Rtmp6 = (ulong)charPRG_checkbox[aaa, 4];
                ccc2 = flg_out4 & Rtmp6;

                // An entry whose five masks are all zero is skipped, so its bits stay cleared
                // rather than counting as a match of "all selected bits on".
                if ((Inputtmp1 != 0) || (Inputtmp2 != 0) || (Rtmp3 != 0) || (Rtmp5 != 0) || (Rtmp6 != 0))
                {
                    if (charPRG_checkbox_ANDOR[aaa] == 1)
                    {
                        // Masking and then comparing with the mask tests that every selected bit
                        // is 1; comparing the masked words with 0 tests that none is.
                        if ((bbb == Inputtmp1) && (bbb2 == Inputtmp2) && (Rtmp4 == Rtmp3) && (ccc == Rtmp5) && (ccc2 == Rtmp6))
                        {
                            Rtmp1 |= In;
                        }

                        if ((bbb == 0) && (bbb2 == 0) && (Rtmp4 == 0) && (ccc == 0) && (ccc2 == 0))
                        {
                            Rtmp2 |= In;
                        }

                    }
                    else if (charPRG_checkbox_ANDOR[aaa] == 2)
                    {
                        if ((bbb != 0) || (bbb2 != 0) || (Rtmp4 != 0) || (ccc != 0) || (ccc2 != 0))
                        {
                            Rtmp1 |= In;
                        }

                        // Any masked word that differs from its mask means at least one selected
                        // bit is 0.
                        if ((bbb != Inputtmp1) || (bbb2 != Inputtmp2) || (Rtmp4 != Rtmp3) || (ccc != Rtmp5) || (ccc2 != Rtmp6))
                        {
                            Rtmp2 |= In;
                        }
                    }
                }

                aaa++;
            }

            // The new masks replace the old ones only after every entry has been judged.
            temp_SET_CHECKBOX_ON = Rtmp1;
            temp_SET_CHECKBOX_OFF = Rtmp2;
        }

        /// <summary>
        /// Recomputes temp_SET_CHECKBOX_ONOFF, one bit per entry, by comparing selected live bits
        /// with expected values. CB_ONOFF_temp holds the expected state of each bit of the five
        /// packed words, charPRG_checkbox_ONOFF selects which bits count, and rule 1 in
        /// charPRG_checkbox_ONOFF_ANDOR needs every selected bit to match while rule 2 needs any
        /// one. Example: bits 0 and 1 selected, expected 1 and 0, live 1 and 1: bit 0 matches and
        /// bit 1 does not, so rule 1 leaves the entry bit 0 and rule 2 sets it.
        /// </summary>
        private void CB_ONOFF_State()
        {
            ulong In;
            ulong Out;
            ulong flg_out1;
            ulong flg_out2;
            ulong flg_out3;
            ulong flg_out4;
            ulong Inputtmp1;
            ulong Inputtmp2;
            ulong Rtmp1;
            ulong Rtmp2;
            ulong Rtmp3;
            ulong Rtmp4;
            ulong Rtmp5;
            ulong bbb;
            ulong bbb2;
            ulong ccc;
            ulong ccc1;
            ulong ccc2;
            ulong ddd;
            ulong ddd1;
            ulong ddd2;
            ulong ddd3;
            ulong ddd4;


            // Same packing as in CB_State, so CB_ONOFF_temp and charPRG_checkbox_ONOFF use the
            // same bit positions as charPRG_checkbox.
            Out = (((((ulong)((((SET_IN & 0xff) << 8) | ((SET_IN >> 8) & 0xff)) << 8) | (SET_OUT & 0xff)) << 8) | ((SET_OUT >> 8) & 0xff)) << 32) | (Relay_OUT & 0xffffffff);
            flg_out1 = ((Relay_OUT >> 32) & 0xffff) | ((Relay_OUT2 << 16) & 0xffffffffffff0000);
            flg_out2 = ((Relay_OUT2 >> 48) & 0xffff) | ((Relay_OUT3 << 16) & 0xffffffffffff0000);
            flg_out3 = ((Relay_OUT3 >> 48) & 0xffff) | ((Relay_OUT4 << 16) & 0xffffffffffff0000);
            flg_out4 = ((Relay_OUT4 >> 48) & 0xffff) | ((Relay_OUT5 << 16) & 0xffffffffffff0000);

            aaa = 0;

            // As in CB_State, aaa is the shared index, and each entry's bit is cleared first so
            // that only a match sets it again.
            Rtmp1 = temp_SET_CHECKBOX_ONOFF;
            while (aaa < D_BIT_NUM)
            {
                In = OUT_table[aaa];
                Rtmp1 &= ~In;
                // bbb through ccc2 hold the bits that are 1 both live and in CB_ONOFF_temp.
                bbb = Out & CB_ONOFF_temp[aaa, 0];
                bbb2 = flg_out1 & CB_ONOFF_temp[aaa, 1];
                ccc = flg_out2 & CB_ONOFF_temp[aaa, 2];
                ccc1 = flg_out3 & CB_ONOFF_temp[aaa, 3];
                ccc2 = flg_out4 & CB_ONOFF_temp[aaa, 4];
                // ~ on a ulong already yields 64 bits, so the AND with all ones leaves the value
                // unchanged; ddd through ddd4 hold the bits that are 0 both live and in
                // CB_ONOFF_temp.
                ddd = ~Out & 0xffffffffffffffff & (~CB_ONOFF_temp[aaa, 0] & 0xffffffffffffffff);

                ddd1 = ~flg_out1 & 0xffffffffffffffff & (~CB_ONOFF_temp[aaa, 1] & 0xffffffffffffffff);
                ddd2 = ~flg_out2 & 0xffffffffffffffff & (~CB_ONOFF_temp[aaa, 2] & 0xffffffffffffffff);
                ddd3 = ~flg_out3 & 0xffffffffffffffff & (~CB_ONOFF_temp[aaa, 3] & 0xffffffffffffffff);
                ddd4 = ~flg_out4 & 0xffffffffffffffff & (~CB_ONOFF_temp[aaa, 4] & 0xffffffffffffffff);

                Inputtmp1 = charPRG_checkbox_ONOFF[aaa, 0];
                Rtmp2 = bbb & Inputtmp1;

                Inputtmp2 = charPRG_checkbox_ONOFF[aaa, 1];
                Rtmp3 = bbb2 & Inputtmp2;

                Rtmp4 = charPRG_checkbox_ONOFF[aaa, 2];
                Rtmp5 = ccc & Rtmp4;

                // From here bbb and ccc are reused as the selection masks of groups 3 and 4, and
                // bbb2 and ccc1 as their matched bits, so these names no longer mean what they did
                // above.
                bbb = charPRG_checkbox_ONOFF[aaa, 3];
                bbb2 = ccc1 & bbb;

                ccc = charPRG_checkbox_ONOFF[aaa, 4];
                ccc1 = ccc2 & ccc;

                // A bit cannot be a 1-1 match and a 0-0 match at once, so these additions act as
                // bitwise OR with no carry; each result is the selected bits whose live value
                // equals the expected one. Example: selection 0b11, a 1-1 match of 0b01 and a 0-0
                // match of 0b10 give 0b11, equal to the selection, which rule 1 accepts.
                Rtmp2 += ddd & Inputtmp1;
                Rtmp3 += ddd1 & Inputtmp2;
                Rtmp5 += ddd2 & Rtmp4;
                bbb2 += ddd3 & bbb;
                ccc1 += ddd4 & ccc;

                // Entries with no selected bit keep a cleared result bit.
                if ((Inputtmp1 != 0) || (Inputtmp2 != 0) || (Rtmp4 != 0) || (bbb != 0) || (ccc != 0))
                {
                    if (charPRG_checkbox_ONOFF_ANDOR[aaa] == 1)
                    {
                        // Rule 1 holds only if every selected bit matched in all five groups.
                        if ((Rtmp2 == Inputtmp1) && (Rtmp3 == Inputtmp2) && (Rtmp5 == Rtmp4) && (bbb2 == bbb) && (ccc1 == ccc))
                        {
                            Rtmp1 |= In;
                        }
                        else
                        {
                            Rtmp1 |= 0;
                        }
                    }
                    else if (charPRG_checkbox_ONOFF_ANDOR[aaa] == 2)
                    {
                        // Rule 2 holds if at least one selected bit matched in any group.
                        if ((Rtmp2 != 0) || (Rtmp3 != 0) || (Rtmp5 != 0) || (bbb2 != 0) || (ccc1 != 0))
                        {
                            Rtmp1 |= In;
                        }
                        else
                        {
                            Rtmp1 |= 0;
                        }
                    }
                }

                aaa++;
            }

            // The new mask replaces the old one only after every entry has been judged.
            temp_SET_CHECKBOX_ONOFF = Rtmp1;
        }

        /// <summary>
        /// Loads the whole program into the simulator in a fixed order: every output and flag row
        /// through DataInBox, then the nine time parameters as "0WT" lines through SET_PARA, then
        /// SET_PARA2, then oldMultiData through SET_CHECK and newMultiData through SET_NEWCHECK.
        /// Any exception stops the remaining steps and is only written to the console with the
        /// "Sim4:" prefix, so a failing row leaves later rows and all parameters unloaded.
        /// </summary>
        public void DataInSimulate()
        {
            try
            {
                // Rows 0 to OUT_NUM-1 come from programData_OUT and the rest from programData_FLAG
                // shifted down by OUT_NUM; if OUT_NUM were 8, row 10 would read
                // programData_FLAG[2].
                for (int aaa = 0; aaa < D_IO_NUM; aaa++)
                {
                    if (aaa < OUT_NUM)
                    {
                        DataInBox(MainWindow.m_CommonData.programData_OUT[aaa]);
                    }
                    else
                    {
                        DataInBox(MainWindow.m_CommonData.programData_FLAG[aaa - OUT_NUM]);
                    }
                }

                // Each parameter stays 0 when TryParseFloat reports failure, so that field is sent
                // as 0 tenths instead of stopping the load.
                double temp_1, temp_2, temp_3, temp_4, temp_5, temp_6, temp_7, temp_8, temp_9;
                double value;

                temp_1 = 0;
                temp_2 = 0;
                temp_3 = 0;
                temp_4 = 0;
                temp_5 = 0;
                temp_6 = 0;
                temp_7 = 0;
                temp_8 = 0;
                temp_9 = 0;

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtHardTimerT1, out value))
                {
                    temp_1 = value;
                    // Only successful parses are echoed to the console; failures are silent.
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtHardTimerT2, out value))
                {
                    temp_2 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtRunInitialTime, out value))
                {
                    temp_3 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                // temp_4 and temp_5 come from the second and first fields of ON/OFF loop 1; loops
                // 2 and 3 follow the same pattern in temp_6/temp_7 and temp_8/temp_9.
                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop1_2, out value))
                {
                    temp_4 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop1_1.ToString(), out value))
                {
                    temp_5 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }


                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop2_2, out value))
                {
                    temp_6 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop2_1.ToString(), out value))
                {
                    temp_7 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop3_2, out value))
                {
                    temp_8 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }

                if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop3_1.ToString(), out value))
                {
                    temp_9 = value;
                    Console.WriteLine("TryParseFloat : " + value.ToString());
                }                 


                // Each time is sent as tenths in 4 hex digits. For example, 1.5 becomes 15, which
                // gives "0WT0000F\r\n". A value with more than one decimal place, such as 1.25
                // (12.5), is rounded to a whole number of tenths. A value above
                // 6553.5 gives more than 4 digits, because PadLeft does not truncate.
                m_0WTdata.Add("0WT0" + ((int)Math.Round(temp_1 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                // Math.Round rounds halves to even by default, so exactly 12.5 tenths (1.25) is
                // sent as 12 (000C). A negative time gives the eight hex digits of the int's two's
                // complement; for example -1.5 gives FFFFFFF1.
                m_0WTdata.Add("0WT1" + ((int)Math.Round(temp_2 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                // 0WT4 carries the sum of both loop-1 times, each rounded to tenths first, while
                // 0WT5 carries the first-field time alone; 0WT6/0WT7 and 0WT8/0WT9 do the same for
                // loops 2 and 3. Example: 1.0 and 2.5 give 10 + 25 = 35, so "0WT40023" and
                // "0WT5000A".
                m_0WTdata.Add("0WT4" + ((int)Math.Round(temp_5 * 10) + (int)Math.Round(temp_4 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                m_0WTdata.Add("0WT5" + ((int)Math.Round(temp_5 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                m_0WTdata.Add("0WT6" + ((int)Math.Round(temp_7 * 10) + (int)Math.Round(temp_6 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                m_0WTdata.Add("0WT7" + ((int)Math.Round(temp_7 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                m_0WTdata.Add("0WT8" + ((int)Math.Round(temp_9 * 10) + (int)Math.Round(temp_8 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                m_0WTdata.Add("0WT9" + ((int)Math.Round(temp_9 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");
                // 0WTA carries txtRunInitialTime; no 0WT2 or 0WT3 line is built here.
                m_0WTdata.Add("0WTA" + ((int)Math.Round(temp_3 * 10)).ToString("X").PadLeft(4, '0') + "\r\n");

                // SET_PARA reads entries 0 to 8 of m_0WTdata, which are the nine lines just added
                // only if the list was empty when this method started, since Add appends after any
                // earlier entries.
                for (int i = 0; i < 9; i++)
                {
                    SET_PARA(m_0WTdata[i].ToString());
                }

                SET_PARA2();
                // s. ここから、多重コイルを反映
                // 値を取り込む　
                for (int i = 0; i < D_BIT_NUM; i++)
                {
                    SET_CHECK(MainWindow.m_CommonData.oldMultiData[i], i);
                }
                // s. ここから、多重コイルを反映
                // 値を取り込む　
                for (int i = 0; i < D_BIT_NUM; i++)
                {
                    SET_NEWCHECK(MainWindow.m_CommonData.newMultiData[i], i);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception type and stack trace are dropped and
                // the caller is not told that the load stopped.
                Console.WriteLine("Sim4:" + ex.Message);
            }
        }




        /// <summary>
        /// Serializes one ProgramData row into a "0WD" text line, parses that same line back into
        /// the row's 21 charPRG cells, then rebuilds PRG. Characters 3-5 give the row number,
        /// character 6 the enable cell, and characters 7-46 twenty two-digit cells, so the
        /// concatenated fields must line up with these positions. Every character of the line,
        /// including the trailing CR LF, is copied into USB_Read_Data first.
        /// </summary>
        private void DataInBox(CommonData.ProgramData proData)
        {
            string USB_Read_Main;
            int iii;
            int target_line;
            int aaa;

            // PadLeft only widens, so strOutNo must be at most three characters; a longer one
            // shifts every later field out of position.
            USB_Read_Main = "0WD" + proData.strOutNo.PadLeft(3, '0') +
                proData.strEnable +
                proData.signalitem_1.strCommand + proData.strCondition1_2 +
                proData.strJoin +
                proData.signalitem_2.strCommand + proData.strCondition2_2 +
                proData.strStatus + proData.strWaitTime + proData.signalitem_3.strCommand +
                proData.strPeriod2 + proData.strPerJoin + proData.signalitem_4.strCommand +
                proData.strPeriod4 + "\r\n";

            // USB_Read_Data must be at least as long as the line; anything it held beyond the
            // line's end is left as it was.
            for (int i = 0; i < USB_Read_Main.Length; i++)
            {
                USB_Read_Data[i] = USB_Read_Main[i];
            }

            iii = 0;
            // USBデータ解析：機器番号
            target_line = CNV_HEX(USB_Read_Data[3]) << 8;
            target_line += CNV_HEX(USB_Read_Data[4]) << 4;
            target_line += CNV_HEX(USB_Read_Data[5]);
            target_line -= 1;       // No1は２行目、No2は３行目・・・
            charPRG[target_line, 0] = CNV_HEX(USB_Read_Data[6]);        // 使用可否
            // Each of the 20 cells takes two characters, the first shifted up by 4: cell 1 comes
            // from characters 7 and 8, cell 20 from characters 45 and 46. Example: digits 1 and 0
            // give 0x10.
            iii = 7;
            for (aaa = 1; aaa <= 20; aaa++)
            {       // 2byte/1項目
                charPRG[target_line, aaa] = CNV_HEX(USB_Read_Data[iii]) << 4;
                iii++;
                charPRG[target_line, aaa] += CNV_HEX(USB_Read_Data[iii]);
                iii++;
            }

            // SET_PRG errors are caught here and logged with "Sim5:", so DataInSimulate still goes
            // on to the next row; errors in the parsing above are not caught here and end the
            // whole load.
            try
            {
                SET_PRG();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Sim5:" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds every PRG row from charPRG, not only the row just parsed, so each DataInBox
        /// call redoes all D_IO_NUM rows. Cell pairs become 16-bit words (first cell times 256 plus
        /// the second) and single cells are copied, giving twelve PRG columns per row. The
        /// condition words in columns 0 and 3 and the span words in columns 7 and 10 are then
        /// sorted into Cond1_Sel, Cond2_Sel, Span1_Sel and Span2_Sel.
        /// </summary>
        private void SET_PRG()
        {
            int iii;

            for (iii = 0; iii < D_IO_NUM; iii++)
            {
                // Example: cells 0x10 and 0x01 give 0x1001, which puts Cond1_Sel at 3; the same
                // value in column 7 would put Span1_Sel at 5.
                PRG[iii, 0] = charPRG[iii, 1] << 8;
                PRG[iii, 0] += charPRG[iii, 2];
                PRG[iii, 1] = charPRG[iii, 3];       // 条件１（AND/OR）
                PRG[iii, 2] = charPRG[iii, 4];       // CHECKBOX(0 or 1)
                PRG[iii, 3] = charPRG[iii, 5] << 8;
                PRG[iii, 3] += charPRG[iii, 6];
                PRG[iii, 4] = charPRG[iii, 7];       // 条件２（AND/OR）
                PRG[iii, 5] = charPRG[iii, 8] << 8;
                PRG[iii, 5] += charPRG[iii, 9];
                PRG[iii, 6] = charPRG[iii, 10] << 8;
                PRG[iii, 6] += charPRG[iii, 11];
                // The high cell of column 7 is taken from index _NeedIndexOfPRG.
                PRG[iii, 7] = charPRG[iii, _NeedIndexOfPRG] << 8;
                PRG[iii, 7] += charPRG[iii, 13];
                PRG[iii, 8] = charPRG[iii, 14] << 8;
                PRG[iii, 8] += charPRG[iii, 15];
                PRG[iii, 9] = charPRG[iii, 16];       // 加算リセット（1:IN端子,2:CB状態）
                PRG[iii, 10] = charPRG[iii, 17] << 8;
                PRG[iii, 10] += charPRG[iii, 18];
                PRG[iii, 11] = charPRG[iii, 19] << 8;
                PRG[iii, 11] += charPRG[iii, 20];

                // PRG_ENA[iii] takes the enable cell, from character 6 of the row's line,
                // unchanged.
                PRG_ENA[iii] = charPRG[iii, 0];

                // プルダウンメニュー（条件１項目）
                if (PRG[iii, 0] == 0)
                {
                    // The tests run in order, so each branch covers the values from the previous
                    // bound up to its own: 1-16 give 1, 17-0x74 give 2, 0x75-0x130 give 8, and
                    // each later bound adds one class, up to 28 for 0x2F1-0x300. A value of 0x2141
                    // or more matches no branch and leaves Cond1_Sel[iii] at its previous value.
                    Cond1_Sel[iii] = 0;   /* 未使用 */
                }
                else if (PRG[iii, 0] < 17)
                {   /* 入力01～16 */
                    Cond1_Sel[iii] = 1;   /* 入力01～08 */
                }
                else if (PRG[iii, 0] < 0x75)
                {   /* 13, 81, 82～1F, 20～27 */
                    Cond1_Sel[iii] = 2;   /* 出力01～08 */
                }
                else if (PRG[iii, 0] < 0x131)
                {   /*  101～108*/
                    Cond1_Sel[iii] = 8;   /* メモリフラグ01～08 */
                }
                else if (PRG[iii, 0] < 0x171)
                {   /* 109, A1, A2, B1～B8*/
                    Cond1_Sel[iii] = _NeedIndexForProgramStore;  /* メモリフラグ１０９ */
                }
                else if (PRG[iii, 0] < 0x1b1)
                {   /* C1～C8 */
                    Cond1_Sel[iii] = 22;  /* メモリフラグC1～C8 */
                }
                else if (PRG[iii, 0] < 0x1f1)
                {   /* D1～D8 */
                    Cond1_Sel[iii] = 23;  /* メモリフラグD1～D8 */
                }
                else if (PRG[iii, 0] < 0x231)
                {   /* E1～E8 */
                    Cond1_Sel[iii] = 24;  /* メモリフラグE1～E8 */
                }
                else if (PRG[iii, 0] < 0x271)
                {   /* F1～F8 */
                    Cond1_Sel[iii] = 25;  /* メモリフラグF1～F8 */
                }
                else if (PRG[iii, 0] < 0x2b1)
                {   /* G1～G8 */
                    Cond1_Sel[iii] = 26;  /* メモリフラグG1～G8 */
                }
                else if (PRG[iii, 0] < 0x2f1)
                {   /* H1～H8 */
                    Cond1_Sel[iii] = 27;  /* メモリフラグH1～H8 */
                }
                else if (PRG[iii, 0] < 0x301)
                {   /* 109, A1, A2, B1～B8*/
                    Cond1_Sel[iii] = 28;  /* メモリフラグq */
                }
                else if (PRG[iii, 0] == 0x1001)
                {   /* タイマ1A*/
                    // The five exact values 0x1001-0x1005 give classes 3-7; they are tested before
                    // the range below, which would otherwise take them.
                    Cond1_Sel[iii] = 3;   /* タイマ1A */
                }
                else if (PRG[iii, 0] == 0x1002)
                {   /* タイマ1B*/
                    Cond1_Sel[iii] = 4;   /* タイマ1B */
                }
                else if (PRG[iii, 0] == 0x1003)
                {   /* タイマ1C*/
                    Cond1_Sel[iii] = 5;   /* タイマ1C */
                }
                else if (PRG[iii, 0] == 0x1004)
                {   /* タイマ1D*/
                    Cond1_Sel[iii] = 6;   /* タイマ1D */
                }
                else if (PRG[iii, 0] == 0x1005)
                {   /* タイマ1E*/
                    Cond1_Sel[iii] = 7;    /* タイマ1E */
                }
                else if (PRG[iii, 0] < 0x1140)
                {   /* 1030～111F */
                    // Only 0x1001-0x1005 are caught by exact tests, so every other value from
                    // 0x301 to 0x113F, including 0x301-0x1000, lands here in class 10;
                    // 0x1140-0x2040 then give 9 and 0x2041-0x2140 give 30. Example: 0x0500 gives
                    // 10.
                    Cond1_Sel[iii] = 10;    /* PLC-リレー状態0 */
                }
                else if (PRG[iii, 0] < 0x2041)
                {   /* 1130～1FFF */
                    Cond1_Sel[iii] = 9;    /* 外部リレー状態0 */
                }
                else if (PRG[iii, 0] < 0x2141)
                {   /* 3130～3FFF */
                    Cond1_Sel[iii] = 30;    /* 外部リレー状態4～5 */
                }

                // プルダウンメニュー（条件２項目）
                if (PRG[iii, 3] == 0)
                {
                    // Cond2_Sel uses exactly the same bounds as Cond1_Sel, applied to the second
                    // condition word in column 3.
                    Cond2_Sel[iii] = 0;   /* 未使用 */
                }
                else if (PRG[iii, 3] < 17)
                {   /* 入力01～16 */
                    Cond2_Sel[iii] = 1;   /* 入力01～08 */
                }
                else if (PRG[iii, 3] < 0x75)
                {   /* 13, 81, 82～1F, 20～27 */
                    Cond2_Sel[iii] = 2;   /* 出力01～08 */
                }
                else if (PRG[iii, 3] < 0x131)
                {   /*  101～108*/
                    Cond2_Sel[iii] = 8;   /* メモリフラグ01～08 */
                }
                else if (PRG[iii, 3] < 0x171)
                {   /* 109, A1, A2, B1～B8*/
                    Cond2_Sel[iii] = _NeedIndexForProgramStore;  /* メモリフラグ１０９ */
                }
                else if (PRG[iii, 3] < 0x1b1)
                {   /* C1～C8 */
                    Cond2_Sel[iii] = 22;  /* メモリフラグC1～C8 */
                }
                else if (PRG[iii, 3] < 0x1f1)
                {   /* D1～D8 */
                    Cond2_Sel[iii] = 23;  /* メモリフラグD1～D8 */
                }
                else if (PRG[iii, 3] < 0x231)
                {   /* E1～E8 */
                    Cond2_Sel[iii] = 24;  /* メモリフラグE1～E8 */
                }
                else if (PRG[iii, 3] < 0x271)
                {   /* F1～F8 */
                    Cond2_Sel[iii] = 25;  /* メモリフラグF1～F8 */
                }
                else if (PRG[iii, 3] < 0x2b1)
                {   /* G1～G8 */
                    Cond2_Sel[iii] = 26;  /* メモリフラグG1～G8 */
                }
                else if (PRG[iii, 3] < 0x2f1)
                {   /* H1～H8 */
                    Cond2_Sel[iii] = 27;  /* メモリフラグH1～H8 */
                }
                else if (PRG[iii, 3] < 0x301)
                {   /* 109, A1, A2, B1～B8*/
                    Cond2_Sel[iii] = 28;  /* メモリフラグq */
                }
                else if (PRG[iii, 3] == 0x1001)
                {   /* タイマ1A*/
                    Cond2_Sel[iii] = 3;   /* タイマ1A */
                }
                else if (PRG[iii, 3] == 0x1002)
                {   /* タイマ1B*/
                    Cond2_Sel[iii] = 4;   /* タイマ1B */
                }
                else if (PRG[iii, 3] == 0x1003)
                {   /* タイマ1C*/
                    Cond2_Sel[iii] = 5;   /* タイマ1C */
                }
                else if (PRG[iii, 3] == 0x1004)
                {   /* タイマ1D*/
                    Cond2_Sel[iii] = 6;   /* タイマ1D */
                }
                else if (PRG[iii, 3] == 0x1005)
                {   /* タイマ1E*/
                    Cond2_Sel[iii] = 7;    /* タイマ1E */
                }
                else if (PRG[iii, 3] < 0x1140)
                {   /* 1030～111F */
                    Cond2_Sel[iii] = 10;    /* PLC-リレー状態0 */
                }
                else if (PRG[iii, 3] < 0x2041)
                {   /* 1130～1FFF */
                    Cond2_Sel[iii] = 9;    /* 外部リレー状態0 */
                }
                else if (PRG[iii, 3] < 0x2141)
                {   /* 3130～3FFF */
                    Cond2_Sel[iii] = 30;    /* 外部リレー状態4～5 */
                }

                // プルダウンメニュー（条件１減算項目）
                if (PRG[iii, 7] == 0)
                {
                    // The span chain differs from the condition chains: decimal 201 (0xC9) and
                    // 0xD3 (211) get their own classes 3 and 4 before the 0x75-0x130 range, which
                    // here gives 6, so 0xCA gives 6. Only 0x1001 is tested exactly and gives 5;
                    // 0x1002-0x1005 fall into class 10 with the rest of the values up to 0x113F.
                    Span1_Sel[iii] = 0;   /* なし */
                }
                else if (PRG[iii, 7] < 17)
                {   /* 入力01～16 */
                    Span1_Sel[iii] = 1;   /* 入力01～08 */
                }
                else if (PRG[iii, 7] < 0x75)
                {   /* 13, 81, 82～1F, 20～27 */
                    Span1_Sel[iii] = 2;   /* 出力01～08 */
                }
                else if (PRG[iii, 7] == 201)
                {   /*  201*/
                    Span1_Sel[iii] = 3;   /* メモリフラグ201 */
                }
                else if (PRG[iii, 7] == 0xd3)
                {   /*  211*/
                    Span1_Sel[iii] = 4;   /* メモリフラグ211 */
                }
                else if (PRG[iii, 7] < 0x131)
                {   /*  101～108*/
                    Span1_Sel[iii] = 6;   /* メモリフラグ01～08 */
                }
                else if (PRG[iii, 7] < 0x171)
                {   /* 109, A1, A2, B1～B8*/
                    Span1_Sel[iii] = _NeedIndexForProgramStore;  /* メモリフラグ１０９ */
                }
                else if (PRG[iii, 7] < 0x1b1)
                {   /* C1～C8 */
                    Span1_Sel[iii] = 22;  /* メモリフラグC1～C8 */
                }
                else if (PRG[iii, 7] < 0x1f1)
                {   /* D1～D8 */
                    Span1_Sel[iii] = 23;  /* メモリフラグD1～D8 */
                }
                else if (PRG[iii, 7] < 0x231)
                {   /* E1～E8 */
                    Span1_Sel[iii] = 24;  /* メモリフラグE1～E8 */
                }
                else if (PRG[iii, 7] < 0x271)
                {   /* F1～F8 */
                    Span1_Sel[iii] = 25;  /* メモリフラグF1～F8 */
                }
                else if (PRG[iii, 7] < 0x2b1)
                {   /* G1～G8 */
                    Span1_Sel[iii] = 26;  /* メモリフラグG1～G8 */
                }
                else if (PRG[iii, 7] < 0x2f1)
                {   /* H1～H8 */
                    Span1_Sel[iii] = 27;  /* メモリフラグH1～H8 */
                }
                else if (PRG[iii, 7] < 0x301)
                {   /* 109, A1, A2, B1～B8*/
                    Span1_Sel[iii] = 28;  /* メモリフラグq */
                }
                else if (PRG[iii, 7] == 0x1001)
                {   /* タイマ1A*/
                    Span1_Sel[iii] = 5;   /* タイマ1A */
                }
                else if (PRG[iii, 7] < 0x1140)
                {   /* 1030～111F */
                    Span1_Sel[iii] = 10;    /* PLC-リレー状態0 */
                }
                else if (PRG[iii, 7] < 0x2041)
                {   /* 1130～1FFF */
                    Span1_Sel[iii] = 9;    /* 外部リレー状態0 */
                }
                else if (PRG[iii, 7] < 0x2141)
                {   /* 3130～3FFF */
                    Span1_Sel[iii] = 30;    /* 外部リレー状態4～5 */
                }

                // プルダウンメニュー（条件２減算項目）
                if (PRG[iii, 10] == 0)
                {
                    // Span2_Sel uses the same bounds as Span1_Sel, applied to column 10; values of
                    // 0x2141 and above again leave the previous class in place.
                    Span2_Sel[iii] = 0;   /* なし */
                }
                else if (PRG[iii, 10] < 17)
                {   /* 入力01～16 */
                    Span2_Sel[iii] = 1;   /* 入力01～08 */
                }
                else if (PRG[iii, 10] < 0x75)
                {   /* 13, 81, 82～1F, 20～27 */
                    Span2_Sel[iii] = 2;   /* 出力01～08 */
                }
                else if (PRG[iii, 10] == 201)
                {   /*  201*/
                    Span2_Sel[iii] = 3;   /* メモリフラグ201 */
                }
                else if (PRG[iii, 10] == 0xd3)
                {   /*  211*/
                    Span2_Sel[iii] = 4;   /* メモリフラグ211 */
                }
                else if (PRG[iii, 10] < 0x131)
                {   /*  101～108*/
                    Span2_Sel[iii] = 6;   /* メモリフラグ01～08 */
                }
                else if (PRG[iii, 10] < 0x171)
                {   /* 109, A1, A2, B1～B8*/
                    Span2_Sel[iii] = _NeedIndexForProgramStore;  /* メモリフラグ１０９ */
                }
                else if (PRG[iii, 10] < 0x1b1)
                {   /* C1～C8 */
                    Span2_Sel[iii] = 22;  /* メモリフラグC1～C8 */
                }
                else if (PRG[iii, 10] < 0x1f1)
                {   /* D1～D8 */
                    Span2_Sel[iii] = 23;  /* メモリフラグD1～D8 */
                }
                else if (PRG[iii, 10] < 0x231)
                {   /* E1～E8 */
                    Span2_Sel[iii] = 24;  /* メモリフラグE1～E8 */
                }
                else if (PRG[iii, 10] < 0x271)
                {   /* F1～F8 */
                    Span2_Sel[iii] = 25;  /* メモリフラグF1～F8 */
                }
                else if (PRG[iii, 10] < 0x2b1)
                {   /* G1～G8 */
                    Span2_Sel[iii] = 26;  /* メモリフラグG1～G8 */
                }
                else if (PRG[iii, 10] < 0x2f1)
                {   /* H1～H8 */
                    Span2_Sel[iii] = 27;  /* メモリフラグH1～H8 */
                }
                else if (PRG[iii, 10] < 0x301)
                {   /* 109, A1, A2, B1～B8*/
                    Span2_Sel[iii] = 28;  /* メモリフラグq */
                }
                else if (PRG[iii, 10] == 0x1001)
                {   /* タイマ1A*/
                    Span2_Sel[iii] = 5;   /* タイマ1A */
                }
                else if (PRG[iii, 10] < 0x1140)
                {   /* 1030～111F */
                    Span2_Sel[iii] = 10;    /* PLC-リレー状態0 */
                }
                else if (PRG[iii, 10] < 0x2041)
                {   /* 1130～1FFF */
                    Span2_Sel[iii] = 9;    /* 外部リレー状態0 */
                }
                else if (PRG[iii, 10] < 0x2141)
                {   /* 3130～3FFF */
                    Span2_Sel[iii] = 30;    /* 外部リレー状態4～5 */
                }
            }
        }
    }
}
