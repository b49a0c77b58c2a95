/*
 * Runs the simulation window's scan cycle on a worker thread and writes the results back into
 * m_SimulationData for display. Each pass reads the RUN, input and Ether switch states into
 * bitmasks and refreshes the multi check box words. While RUN is on it also runs PROGRAM and
 * splits the output words into output, flag, timer and count states. RUN_OFF_memo tracks the RUN
 * edges so the output words and per-I/O state are cleared once per edge. Window_ContentRendered
 * starts this loop and TimerWatikomi10 on their own threads; Window_Closed sets m_bExitFlg, waits
 * for both and re-enables MainWin. The shared arrays counter, counter1, PRG, PRG_flag, Span2_flag,
 * CNT_ENA and CountSET hold outputs at 0 to OUT_NUM-1 and flags from OUT_NUM on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Threading;
using RalleRia;

namespace SiOXProgrammer.Forms
{
	public partial class SimulationWindow : Window
	{
        /// <summary>  Window closingイ澑认疚 </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SimWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //謗兲㠮Window酳渇靴恄酳渉輷惰鐚笹ulti提㠾㠯Old/Newr⇋惶癎鐚琥亖靴怢窰㠶乼亼閹㠪靴怢旨ぅⓚ畫㠶乼﨑薩鐚釵
            for (int i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                // Every old multi entry in Common.MultiSettingWindowData is set to false, then
                // every new multi entry, before SimOperation is closed; the event is not
                // cancelled, so the close goes ahead.
                Common.MultiSettingWindowData.OldMulti_Open[i] = false;
            }
            for (int i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                Common.MultiSettingWindowData.NewMulti_Open[i] = false;
            }

            //SiOⓣ↑XⓤⓥⓚⅤ㠮ⅣOperation惶癎
            SimOperation.Close();
        }


        /// <summary>
        /// Mainⓣⓩ案㠮ⅣLoop
        /// </summary>
        public void MAIN_Loop()
        {
            //Loop
            while (true)
            {
                // m_bExitFlg is only checked at the top of a pass, so a pass already under way
                // finishes, including PROGRAM and the final sleep, before the loop sees the
                // request from Window_Closed.
                if (m_bExitFlg)
                {
                    break;
                }

                // SET_RUN is re-read from the RUN switch on every pass, so the value
                // Window_ContentRendered assigns is replaced on the first pass.
                SET_RUN = m_SimulationData.RUNSimulationIO.IO_State; //正蚯⅔ⓦ㠮鐚҅ho1鐚

                if (SET_RUN)
                {
                    // RUN_OFF_memo is 1 only after a pass with RUN off, so this block runs once on
                    // the off-to-on edge. It clears every output word and its memo, and arms
                    // RUN_INI_flag and RUN_INI_CNT before PROGRAM first runs.
                    if (RUN_OFF_memo == 1)//RUNⅣ鐚璽鐚OXⓘⓤ稗㠯RUNⅣ鐚璽鐚
                    {
                        SET_OUT = 0; SET_OUT_memo[0] = 0;
                        SET_OUT2 = 0; SET_OUT_memo[1] = 0;
                        SET_OUT3 = 0; SET_OUT_memo[2] = 0;
                        SET_OUT4 = 0; SET_OUT_memo[3] = 0;
                        SET_OUT5 = 0; SET_OUT_memo[4] = 0;
                        SET_OUT6 = 0; SET_OUT_memo[5] = 0;
                        SET_OUT7 = 0; SET_OUT_memo[6] = 0;
                        SET_OUT8 = 0; SET_OUT_memo[7] = 0;
                        SET_OUT9 = 0; SET_OUT_memo[8] = 0;

                        SET_OUTPUT = 0; SET_EX_OUT = 0;

                        // Within this method RUN_INI_flag is only set here and cleared on the
                        // on-to-off edge; it drives INITSimulationIO further down.
                        RUN_INI_flag = 1; //RUN_INI成墨(NFI膊(output亗OFF㠯㠸靴分)↓)
                        RUN_INI_CNT = RUN_INI_Span; //RUN_INIO斐専罩ゞ恄(AA_RUNinitialcontact(font誤)靴恄) 
                    }
                    // Clearing the memo here keeps the edge block from running again while RUN
                    // stays on.
                    RUN_OFF_memo = 0;

                    //INPUT亗RUN↓
                    long temp_SET_IN = 0;
                    // Each input that is on adds 2^index, so the sum is a bitmask with bit n for
                    // input n; e.g. inputs 0 and 3 on give 1 + 8 = 9.
                    for (int index_Input = 0; index_Input < Common.IN_NUM; index_Input++)
                    {
                        if (m_SimulationData.INSimulationIO[index_Input].IO_State)
                        {
                            temp_SET_IN += (long)Math.Pow(2, index_Input);
                        }
                    }
                    SET_IN = temp_SET_IN;

                    // Ether switch states are packed the same way, bit n for Ether entry n.
                    long temp_SET_Ether = 0;
                    for (int index_Ether = 0; index_Ether < Common.ETHER_NUM; index_Ether++)
                    {
                        if (m_SimulationData.EtherSimulationIO[index_Ether].IO_State)
                        {
                            temp_SET_Ether += (long)Math.Pow(2, index_Ether);
                        }
                    }
                    SET_Ether = temp_SET_Ether;

                    // CB_State leaves its results in temp_SET_CHECKBOX_ON and
                    // temp_SET_CHECKBOX_OFF, which are copied right after it returns; the old
                    // multi display below reads the copies.
                    CB_State();
                    SET_CHECKBOX_ON = temp_SET_CHECKBOX_ON;
                    SET_CHECKBOX_OFF = temp_SET_CHECKBOX_OFF;

                    CB_ONOFF_State();
                    SET_CHECKBOX_ONOFF = temp_SET_CHECKBOX_ONOFF;
                    // The mismatch word is the bitwise complement of the ON/OFF word, so each of
                    // its bits is the opposite of the matching bit in SET_CHECKBOX_ONOFF.
                    SET_CHECKBOX_ONOFF_Mismatch = ~temp_SET_CHECKBOX_ONOFF;

                    // PROGRAM runs only in this RUN branch, after every input word above has been
                    // refreshed, and its results are read from SET_OUT through SET_OUT9 straight
                    // after.
                    PROGRAM();

                    //OUTPUT↓
                    SET_OUTPUT = SET_OUT & 0xFF;
                    // SET_OUT is split into three fields: bits 0-7 go to SET_OUTPUT, bits 8-15 to
                    // SET_EX_OUT and bits 16-63 (48 bits) to Relay_OUT. E.g. SET_OUT 0x30102 gives
                    // SET_OUTPUT 0x02, SET_EX_OUT 0x01 and Relay_OUT 0x3.
                    SET_EX_OUT = (SET_OUT >> 8) & 0xFF;
                    Relay_OUT = (SET_OUT >> 16) & 0xFFFFFFFFFFFF;
                    // The other output words pass to their relay words unchanged.
                    Relay_OUT2 = SET_OUT2;
                    Relay_OUT3 = SET_OUT3;
                    Relay_OUT4 = SET_OUT4;
                    Relay_OUT5 = SET_OUT5;
                    Relay_OUT6 = SET_OUT6;
                    Relay_OUT7 = SET_OUT7;
                    Relay_OUT8 = SET_OUT8;
                    Relay_OUT9 = SET_OUT9;


                    //ヘⓥⓣⓜ0.1秒㠮鐚靴提Ⅸⓥⓣ会靴ⅵⅳ㠮ONTimerwt↓
                    for (int index_Output = 0; index_Output < Common.OUT_NUM; index_Output++)
                    {
                        // The ON timer is shown only while counter has not passed PRG[n,6]*10,
                        // PRG_flag is non-zero and CNT_ENA is 1; otherwise it shows 0. Because
                        // counter is compared with ten times the PRG value, one PRG unit equals
                        // ten counter ticks.
                        if (counter[index_Output] <= PRG[index_Output, 6] * 10 && PRG_flag[index_Output] != 0 && CNT_ENA[index_Output] == 1)
                        {
                            //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                            double value_temp = 0;
                            double parsed_value;
                            // counter goes through a string and TryParseFloat; if parsing fails,
                            // value_temp stays 0 and the timer shows 0. Each successful parse also
                            // writes to the console on every pass.
                            if (Ex_France.TryParseFloat(counter[index_Output].ToString(), out parsed_value))
                            {
                                value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                            }
                            // Dividing by 10, flooring, then dividing by 10 again rounds down to
                            // one decimal; e.g. counter 125 gives 12.5, floored to 12, shown as
                            // 1.2.
                            m_SimulationData.OUTSimulationIO[index_Output].ONTimer = (Math.Floor(value_temp) / 10);
                        }
                        else
                        {
                            m_SimulationData.OUTSimulationIO[index_Output].ONTimer = 0;
                        }

                        // OFFTimer1 is only touched when PRG[n,7] is 211; for any other value it
                        // keeps whatever it last held.
                        if (PRG[index_Output, 7] == 211)
                        {
                            //Time 1㠮OFFㅯ㠯ⅽ靤会鐚if 鐚(11,⅔ⓦ)
                            if (Span1_Sel[index_Output] == 4 && (PRG_flag[index_Output] == 3))
                            {
                                // PRG[n,8] is accepted below 60001 or when it is exactly 65024 or
                                // 65025. If Span1_Sel is 4 and PRG_flag is 3 but this test fails,
                                // OFFTimer1 keeps its previous value instead of being cleared. The
                                // test fails when Span2_flag is set, PRG[n,8] is not accepted, or
                                // counter1 has reached PRG[n,8]*10.
                                if (Span2_flag[index_Output] == 0 && (PRG[index_Output, 8] < 60001 || PRG[index_Output, 8] == 65024 || PRG[index_Output, 8] == 65025) && counter1[index_Output] < PRG[index_Output, 8] * 10)
                                {
                                    //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                    double value_temp = 0;
                                    double parsed_value;
                                    if (Ex_France.TryParseFloat(counter1[index_Output].ToString(), out parsed_value))
                                    {
                                        value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                    }
                                    // The OFF timers round up where the ON timer rounds down:
                                    // counter1 121 gives 12.1, ceiled to 13, shown as 1.3, while
                                    // 120 shows 1.2.
                                    m_SimulationData.OUTSimulationIO[index_Output].OFFTimer1 = (Math.Ceiling(value_temp) / 10);
                                }
                            }
                            else
                            {
                                m_SimulationData.OUTSimulationIO[index_Output].OFFTimer1 = 0;
                            }

                        }

                        //Time2㠮ONㅯ＇処
                        if (Span2_Sel[index_Output] == 4 && (PRG_flag[index_Output] == 3) && PRG[index_Output, 9] != 3)
                        {
                            // With PRG[n,9] other than 3, OFFTimer2 follows counter1 against
                            // PRG[n,11] whatever Span2_flag holds; a failed test leaves OFFTimer2
                            // at its previous value.
                            if ((PRG[index_Output, 11] < 60001 || PRG[index_Output, 11] == 65024 || PRG[index_Output, 11] == 65025) && counter1[index_Output] < PRG[index_Output, 11] * 10)
                            {
                                //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                double value_temp = 0;
                                double parsed_value;
                                if (Ex_France.TryParseFloat(counter1[index_Output].ToString(), out parsed_value))
                                {
                                    value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                }
                                m_SimulationData.OUTSimulationIO[index_Output].OFFTimer2 = (Math.Ceiling(value_temp) / 10);
                            }
                        }
                        else if (Span2_Sel[index_Output] == 4 && (PRG_flag[index_Output] == 3) && PRG[index_Output, 9] == 3)
                        {
                            // With PRG[n,9] equal to 3, the same display also needs Span2_flag to
                            // be 1.
                            if ((PRG_flag[index_Output] == 3) && (Span2_flag[index_Output] == 1) && (PRG[index_Output, 11] < 60001 || PRG[index_Output, 11] == 65024 || PRG[index_Output, 11] == 65025) && counter1[index_Output] < PRG[index_Output, 11] * 10)
                            {
                                //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                double value_temp = 0;
                                double parsed_value;
                                if (Ex_France.TryParseFloat(counter1[index_Output].ToString(), out parsed_value))
                                {
                                    value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                }
                                m_SimulationData.OUTSimulationIO[index_Output].OFFTimer2 = (Math.Ceiling(value_temp) / 10);
                            }
                        }
                        else
                        {
                            // Any Span2_Sel other than 4, or any PRG_flag other than 3, clears
                            // OFFTimer2.
                            m_SimulationData.OUTSimulationIO[index_Output].OFFTimer2 = 0;
                        }




                    }
                    //ⅵⅳ↑FLAG㠯OUTPUT㠮条分㠾を罩ゞ分下皷靴側乼
                    for (int i = 0; i < Common.FLAG_NUM; i++)
                    {
                        // Flags follow the same rules as outputs, but read the shared arrays at
                        // OUT_NUM + i, where flag entries start after the OUT_NUM outputs; the
                        // results go to FLAGSimulationIO[i].
                        if (counter[Common.OUT_NUM + i] <= PRG[Common.OUT_NUM + i, 6] * 10 && PRG_flag[Common.OUT_NUM + i] != 0 && CNT_ENA[Common.OUT_NUM + i] == 1)
                        {
                            //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                            double value_temp = 0;
                            double parsed_value;
                            if (Ex_France.TryParseFloat(counter[Common.OUT_NUM + i].ToString(), out parsed_value))
                            {
                                value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                            }
                            m_SimulationData.FLAGSimulationIO[i].ONTimer = (Math.Floor(value_temp) / 10);
                        }
                        else
                        {
                            m_SimulationData.FLAGSimulationIO[i].ONTimer = 0;
                        }

                        if (PRG[Common.OUT_NUM + i, 7] == 211)
                        {
                            //Time 1㠮OFFㅯ㠯ⅽ靤会鐚if 鐚(11,⅔ⓦ)
                            if (Span1_Sel[Common.OUT_NUM + i] == 4 && (PRG_flag[Common.OUT_NUM + i] == 3))
                            {
                                // This is the same Span2_flag == 0 gate used for outputs; a failed
                                // test keeps the flag's OFFTimer1 at its last value.
                                if (Span2_flag[Common.OUT_NUM + i] == 0 && (PRG[Common.OUT_NUM + i, 8] < 60001 || PRG[Common.OUT_NUM + i, 8] == 65024 || PRG[Common.OUT_NUM + i, 8] == 65025) && counter1[Common.OUT_NUM + i] < PRG[Common.OUT_NUM + i, 8] * 10)//Span2㠯ⅽ畫
                                {
                                    //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                    double value_temp = 0;
                                    double parsed_value;
                                    if (Ex_France.TryParseFloat(counter1[Common.OUT_NUM + i].ToString(), out parsed_value))
                                    {
                                        value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                    }
                                    m_SimulationData.FLAGSimulationIO[i].OFFTimer1 = (Math.Ceiling(value_temp) / 10);
                                }
                            }
                            else
                            {
                                m_SimulationData.FLAGSimulationIO[i].OFFTimer1 = 0;
                            }
                        }

                        //Time2㠮ONㅯ＇処
                        if (Span2_Sel[Common.OUT_NUM + i] == 4 && (PRG_flag[Common.OUT_NUM + i] == 3) && PRG[Common.OUT_NUM + i, 9] != 3)
                        {
                            if ((PRG[Common.OUT_NUM + i, 11] < 60001 || PRG[Common.OUT_NUM + i, 11] == 65024 || PRG[Common.OUT_NUM + i, 11] == 65025) && counter1[Common.OUT_NUM + i] < PRG[Common.OUT_NUM + i, 11] * 10)
                            {
                                //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                double value_temp = 0;
                                double parsed_value;
                                if (Ex_France.TryParseFloat(counter1[Common.OUT_NUM + i].ToString(), out parsed_value))
                                {
                                    value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                }
                                m_SimulationData.FLAGSimulationIO[i].OFFTimer2 = (Math.Ceiling(value_temp) / 10);
                            }
                        }
                        else if (Span2_Sel[Common.OUT_NUM + i] == 4 && (PRG_flag[Common.OUT_NUM + i] == 3) && PRG[Common.OUT_NUM + i, 9] == 3)
                        {
                            if ((PRG_flag[Common.OUT_NUM + i] == 3) && (Span2_flag[Common.OUT_NUM + i] == 1) && (PRG[Common.OUT_NUM + i, 11] < 60001 || PRG[Common.OUT_NUM + i, 11] == 65024 || PRG[Common.OUT_NUM + i, 11] == 65025) && counter1[Common.OUT_NUM + i] < PRG[Common.OUT_NUM + i, 11] * 10)
                            {
                                //SPG㠎斐提Ⅸⓥⓣ↑Round down鐚
                                double value_temp = 0;
                                double parsed_value;
                                if (Ex_France.TryParseFloat(counter1[Common.OUT_NUM + i].ToString(), out parsed_value))
                                {
                                    value_temp = parsed_value / 10; Console.WriteLine("TryParseFloat : " + parsed_value.ToString());
                                }
                                m_SimulationData.FLAGSimulationIO[i].OFFTimer2 = (Math.Ceiling(value_temp) / 10);
                            }
                        }
                        else
                        {
                            m_SimulationData.FLAGSimulationIO[i].OFFTimer2 = 0;
                        }


                    }

                    // Counts come from CountSET in the same layout, outputs first and flags from
                    // OUT_NUM on.
                    for (int i = 0; i < Common.OUT_NUM; i++)
                    {
                        m_SimulationData.OUTSimulationIO[i].Count = CountSET[i];
                    }

                    for (int i = 0; i < Common.FLAG_NUM; i++)
                    {
                        m_SimulationData.FLAGSimulationIO[i].Count = CountSET[Common.OUT_NUM + i];
                    }
                }
                else
                {
                    // RUN_OFF_memo is 0 after any pass with RUN on, so this reset runs once on the
                    // on-to-off edge and later stopped passes skip it.
                    if (RUN_OFF_memo == 0)//RUN = OFF
                    {
                        RUN_OFF_memo = 1;

                        // Clearing RUN_INI_flag here turns INITSimulationIO off on this same pass.
                        RUN_INI_flag = 0;
                        SET_OUT = 0; SET_OUT_memo[0] = 0;
                        SET_OUT2 = 0; SET_OUT_memo[1] = 0;
                        SET_OUT3 = 0; SET_OUT_memo[2] = 0;
                        SET_OUT4 = 0; SET_OUT_memo[3] = 0;
                        SET_OUT5 = 0; SET_OUT_memo[4] = 0;
                        SET_OUT6 = 0; SET_OUT_memo[5] = 0;
                        SET_OUT7 = 0; SET_OUT_memo[6] = 0;
                        SET_OUT8 = 0; SET_OUT_memo[7] = 0;
                        SET_OUT9 = 0; SET_OUT_memo[8] = 0;

                        // PROGRAM and the field split above do not run while RUN is off, so
                        // SET_OUTPUT, SET_EX_OUT and the relay words are zeroed directly here.
                        // Without this, the display below would keep showing the last outputs and
                        // flags.
                        SET_OUTPUT = 0; SET_EX_OUT = 0;
                        Relay_OUT = 0;
                        Relay_OUT = 0;
                        Relay_OUT2 = 0;
                        Relay_OUT3 = 0;
                        Relay_OUT4 = 0;
                        Relay_OUT5 = 0;
                        Relay_OUT6 = 0;
                        Relay_OUT7 = 0;
                        Relay_OUT8 = 0;

                        aaa = 0;
                        // The per-I/O state arrays are reset for all D_IO_NUM entries, so the next
                        // RUN starts every entry with PRG_flag 0 and counting disabled.
                        while (aaa < Common.D_IO_NUM)
                        {
                            PRG_flag[aaa] = 0;
                            Cond_memo[aaa] = 0;
                            PRG_Time[aaa] = 0;
                            Span2_flag[aaa] = 0;
                            CNT_ENA[aaa] = 0;
                            aaa += 1;
                        }
                    }

                    //INPUT亗RUN↓
                    long temp_SET_IN = 0;
                    // Inputs, Ether and the multi check box words are still refreshed while
                    // stopped, so their displays follow the switches even without RUN.
                    for (int index_Input = 0; index_Input < Common.IN_NUM; index_Input++)
                    {
                        if (m_SimulationData.INSimulationIO[index_Input].IO_State)
                        {
                            temp_SET_IN += (long)Math.Pow(2, index_Input);
                        }
                    }
                    SET_IN = temp_SET_IN;

                    long temp_SET_Ether = 0;
                    for (int index_Ether = 0; index_Ether < Common.ETHER_NUM; index_Ether++)
                    {
                        if (m_SimulationData.EtherSimulationIO[index_Ether].IO_State)
                        {
                            temp_SET_Ether += (long)Math.Pow(2, index_Ether);
                        }
                    }
                    SET_Ether = temp_SET_Ether;

                    CB_State();
                    SET_CHECKBOX_ON = temp_SET_CHECKBOX_ON;
                    SET_CHECKBOX_OFF = temp_SET_CHECKBOX_OFF;

                    CB_ONOFF_State();
                    SET_CHECKBOX_ONOFF = temp_SET_CHECKBOX_ONOFF;
                    SET_CHECKBOX_ONOFF_Mismatch = ~temp_SET_CHECKBOX_ONOFF;

                    //ヘⓥⓣⓜ0.1秒㠮鐚靴提Ⅸⓥⓣ会靴ⅵⅳ㠮ONTimerwt↓
                    for (int index_Output = 0; index_Output < Common.OUT_NUM; index_Output++)
                    {
                        // With RUN off, every timer and count shown is forced to 0 on every pass,
                        // not only on the edge.
                        m_SimulationData.OUTSimulationIO[index_Output].ONTimer = 0;
                        m_SimulationData.OUTSimulationIO[index_Output].OFFTimer1 = 0;
                        m_SimulationData.OUTSimulationIO[index_Output].OFFTimer2 = 0;
                        m_SimulationData.OUTSimulationIO[index_Output].Count = 0;
                    }
                    //ⅵⅳ↑FLAG㠯OUTPUT㠮条分㠾を罩ゞ分下皷靴側乼
                    for (int i = 0; i < Common.FLAG_NUM; i++)
                    {
                        m_SimulationData.FLAGSimulationIO[i].ONTimer = 0;
                        m_SimulationData.FLAGSimulationIO[i].OFFTimer1 = 0;
                        m_SimulationData.FLAGSimulationIO[i].OFFTimer2 = 0;
                        m_SimulationData.FLAGSimulationIO[i].Count = 0;
                    }
                }

                //INIT
                if (RUN_INI_flag == 1) // RUN_INI成
                {
                    // INIT mirrors RUN_INI_flag and is refreshed on every pass, whether RUN is on
                    // or off.
                    m_SimulationData.INITSimulationIO.IO_State = (true);
                }
                else
                {
                    m_SimulationData.INITSimulationIO.IO_State = (false);
                }

                String str;
                int index;

                //OUTPUT
                str = Convert.ToString(Convert.ToInt64(SET_OUTPUT), 2);
                // Convert.ToString(..., 2) gives binary without leading zeros, so padding to 8
                // lets pos count bits from the right end, with pos 0 as bit 0. E.g. SET_OUTPUT 5
                // gives "101", padded to "00000101", which turns outputs 0 and 2 on and the rest
                // off.
                str = str.PadLeft(8, '0');

                index = 0;
                for (int pos = 0; pos < str.Length; pos++)
                {
                    if (str.Substring((str.Length - 1) - pos, 1) == "1")
                    {
                        m_SimulationData.OUTSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.OUTSimulationIO[index].IO_State = (false);
                    }
                    index++;
                }

                // index is not reset after the first loop, so the 8 bits of SET_EX_OUT fill
                // OUTSimulationIO[8] to [15] after the 8 from SET_OUTPUT.
                str = Convert.ToString(Convert.ToInt64(SET_EX_OUT), 2);
                str = str.PadLeft(8, '0');
                for (int pos = 0; pos < str.Length; pos++)
                {
                    if (str.Substring((str.Length - 1) - pos, 1) == "1")
                    {
                        m_SimulationData.OUTSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.OUTSimulationIO[index].IO_State = (false);
                    }
                    index++;
                }

                // Flag entries are filled using a running index. The 48 bits of Relay_OUT go to
                // entries 0-47, then TheAmountInOneIndexData bits each from Relay_OUT2, Relay_OUT3
                // and Relay_OUT4, then 16 bits of Relay_OUT5.
                index = 0;
                for (int i = 0; i < 48; i++)
                {
                    // The word is cast to ulong so that a set top bit gives a positive result in
                    // the > 0 test instead of a negative one.
                    if (((ulong)Relay_OUT & (1uL << i)) > 0)
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (false);
                    }

                    index++;
                }
                for (int i = 0; i < TheAmountInOneIndexData; i++)
                {
                    if (((ulong)Relay_OUT2 & (1uL << i)) > 0)
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (false);
                    }

                    index++;
                }
                for (int i = 0; i < TheAmountInOneIndexData; i++)
                {
                    if (((ulong)Relay_OUT3 & (1uL << i)) > 0)
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (false);
                    }

                    index++;
                }
                for (int i = 0; i < TheAmountInOneIndexData; i++)
                {
                    if (((ulong)Relay_OUT4 & (1uL << i)) > 0)
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (false);
                    }

                    index++;
                }
                for (int i = 0; i < 16; i++)
                {
                    if (((ulong)Relay_OUT5 & (1uL << i)) > 0)
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.FLAGSimulationIO[index].IO_State = (false);
                    }

                    index++;
                }


                //OLD multi
                int temp;
                //OnBitData Ⅸⅳ『Byte⅔ど
                int[] tmpOnBitData = new int[8];
                // Byte i holds bits 8i to 8i+7 of SET_CHECKBOX_ON; e.g. bit 10 lands in byte 1 as
                // its bit 2.
                for (int i = 0; i < tmpOnBitData.Length; i++)
                {
                    tmpOnBitData[i] = (int)(SET_CHECKBOX_ON >> (i * 8) & 0xFF);
                }


                temp = 0;
                for (int i = 0; i < tmpOnBitData.Length; i++)
                {
                    // All 8 bits of each byte are used, so the 8 bytes fill the 64 old multi ON
                    // entries in order, bit n as entry n (the bit CB_State gives old multi n + 1).
                    for (int j = 0; j < 8; j++)
                    {
                        if (0 < (tmpOnBitData[i] & (1 << j)))
                        {
                            m_SimulationData.OldMultiSimulationIO_ON[temp].IO_State = (true);
                        }
                        else
                        {
                            m_SimulationData.OldMultiSimulationIO_ON[temp].IO_State = (false);
                        }
                        temp++;
                    }
                }

                //OFF
                //OffBitData Ⅸⅳ『Byte⅔ど
                int[] tmpOffBitData = new int[8];
                for (int i = 0; i < tmpOffBitData.Length; i++)
                {
                    // The OFF word is inverted before masking, so an OFF entry shows true where
                    // its bit is clear. E.g. a low byte of 0xFE becomes 0x01, which leaves only
                    // OFF entry 0 on.
                    tmpOffBitData[i] = (int)(~(SET_CHECKBOX_OFF >> (i * 8)) & 0xFF);
                }

                temp = 0;
                for (int i = 0; i < tmpOffBitData.Length; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (0 < (tmpOffBitData[i] & (1 << j)))
                        {
                            m_SimulationData.OldMultiSimulationIO_OFF[temp].IO_State = (true);
                        }
                        else
                        {
                            m_SimulationData.OldMultiSimulationIO_OFF[temp].IO_State = (false);
                        }
                        temp++;
                    }
                }

                //NEWmulti
                for (int i = 0; i < TheAmountInOneIndexData; i++)
                {
                    // Bit i of SET_CHECKBOX_ONOFF sets NewMultiSimulationIO[i] directly for the
                    // first TheAmountInOneIndexData entries.
                    if (((ulong)SET_CHECKBOX_ONOFF & ((ulong)1 << i)) > 0)
                    {
                        m_SimulationData.NewMultiSimulationIO[i].IO_State = (true);
                    }
                    else
                    {
                        m_SimulationData.NewMultiSimulationIO[i].IO_State = (false);
                    }
                }

                //Ⅲ準泣乼
                Thread.Sleep(1);
            }
        }

		/// <summary> Windowイ澑认疚 </summary>
		private void Window_ContentRendered( object sender, EventArgs e )
		{
            // MAIN_Loop and TimerWatikomi10 each get their own new thread, started once the window
            // content has rendered.
            m_Thread = new Thread(new ThreadStart(MAIN_Loop));
            m_Thread.Start();
            m_Thread2 = new Thread(new ThreadStart(TimerWatikomi10));
            m_Thread2.Start();
            // SET_RUN is assigned after MAIN_Loop has already started, and MAIN_Loop overwrites it
            // from the RUN switch on every pass.
            SET_RUN = m_arrRun;
		}

		/// <summary>  Windowイ澑认疚 </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Closed( object sender, EventArgs e )
		{
            // Setting m_bExitFlg ends MAIN_Loop at the top of its next pass. Each thread then gets
            // up to 500 ms to finish before Abort is called on it.
            m_bExitFlg = true;
            if (m_Thread != null)
            {
                m_Thread.Join(500);
                if (m_Thread.IsAlive == true)
                {
                    m_Thread.Abort();
                }
            }
            if (m_Thread2 != null)
            {
                m_Thread2.Join(500);
                if (m_Thread2.IsAlive == true)
                {
                    m_Thread2.Abort();
                }
            }

            // MainWin is enabled again only after both threads have been joined or aborted.
            MainWin.IsEnabled = true;
        }
	}

}
