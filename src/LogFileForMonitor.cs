/*
 * Writes a Shift_JIS CSV log of on/off changes between two I/O snapshots. The caller sets the file
 * name, name lists and FrmMonitor, then calls LogFileWriteFirst to create the file and header. On
 * each cycle it sets the current and previous snapshots and calls LogFileWrite, which writes one
 * numbered row per changed bit whose monitor checkbox is ticked, followed by swFlush or swClose.
 * Run/stop state only fills the RUN column and never produces a row of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace RalleRia
{
    class LogFileForMonitor
    {
        /// <summary>
        /// Asked, per changed bit, whether that channel's checkbox is ticked. Unticked channels are
        /// left out of the log.
        /// </summary>
        private FrmMonitor FrmMonitor;

        /// <summary>
        /// Current snapshot: its values fill the ON/OFF and RUN columns. Both snapshots are
        /// replaced by reference through the setters.
        /// </summary>
        private InfomationOfIO NowIO_Log = new InfomationOfIO();
        /// <summary>
        /// Previous snapshot. Each of its arrays must be at least as long as the matching current
        /// array, since it is indexed by the current array's length.
        /// </summary>
        private InfomationOfIO BeforeIO_Log = new InfomationOfIO();
        /// <summary>
        /// Display names indexed by the zero-based bit index. BitON rows take their names from
        /// OldCheckname and NewBitON rows from Checkname. Each list must cover every index that can
        /// be logged.
        /// </summary>
        private System.Collections.Generic.List<string> INname = new List<string>();
        private System.Collections.Generic.List<string> OUTname = new List<string>();
        private System.Collections.Generic.List<string> FLAGname = new List<string>();
        private System.Collections.Generic.List<string> Checkname = new List<string>();
        private System.Collections.Generic.List<string> OldCheckname = new List<string>();
        private System.Collections.Generic.List<string> Ethername = new List<string>();
        /// <summary>
        /// Used only when LogFileWriteFirst opens the writer.
        /// </summary>
        private string FileName = "";
        /// <summary>
        /// Null until LogFileWriteFirst runs. Rows built before then are skipped when writing, but
        /// they still advance No.
        /// </summary>
        private StreamWriter sw;

        public InfomationOfIO NowIO_LogEdit
        {
            set
            {
                NowIO_Log = value;
            }
        }

        public InfomationOfIO BeforeIO_LogEdit
        {
            set
            {
                BeforeIO_Log = value;
            }
        }

        public FrmMonitor FrmMonitorSet
        {
            set
            {
                FrmMonitor = value;
            }
        }

        public string FileNameSet
        {
            set
            {
                FileName = value;
            }
        }

        public System.Collections.Generic.List<string> INnameSet
        {
            set
            {
                INname = value;
            }
        }

        public System.Collections.Generic.List<string> OUTnameSet
        {
            set
            {
                OUTname = value;
            }
        }

        public System.Collections.Generic.List<string> FLAGnameSet
        {
            set
            {
                FLAGname = value;
            }
        }

        public System.Collections.Generic.List<string> ChecknameSet
        {
            set
            {
                Checkname = value;
            }
        }

        public System.Collections.Generic.List<string> OldChecknameSet
        {
            set
            {
                OldCheckname = value;
            }
        }

        public System.Collections.Generic.List<string> EthernameSet
        {
            set
            {
                Ethername = value;
            }
        }

        /// <summary>
        /// Starts at 0 and is not reset by LogFileWriteFirst. One call to it leaves No at 1, so the
        /// first data row is numbered 1, and a second call continues the count.
        /// </summary>
        int No;//記録番号0～

        /// <summary>
        /// Overwrites any existing file, because append is false. The header names the seven
        /// columns that every row fills.
        /// </summary>
        public void LogFileWriteFirst()
        {
            // 応答ログを取る
            sw = new StreamWriter(FileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw.Write("\"No\",\"NAME\",\"IONAME\",\"ONOFF\",\"RUN\",\"Date\",\"Time\"\r\n");

            No++;//記録数をインクリメント
        }

        public void LogFileWrite()
        {
            string Temp = "";
            string RUN = "";
            string OnOff = "";
            List<string> WriteLog = new List<string>();
                            
            // Built once per call, so all rows from one call share the same
            // "yyyy/MM/dd","HH:mm:ss" stamp, with hours in 24-hour form.
            string DateTime = "\"" + System.DateTime.Now.Year.ToString() + "/" +
                        System.DateTime.Now.Month.ToString("D2") + "/" +
                        System.DateTime.Now.Day.ToString("D2") + "\"," +
                        "\"" + System.DateTime.Now.TimeOfDay.Hours.ToString("D2") + ":" +
                        System.DateTime.Now.TimeOfDay.Minutes.ToString("D2") + ":" +
                        System.DateTime.Now.TimeOfDay.Seconds.ToString("D2") + "\"";//タイムスタンプ取得

            // Locks the shared Common.g_CommLog object, so this work does not interleave with
            // other code that locks the same object.
            lock (Common.g_CommLog)
            {
                Temp = "";

                // The RUN column comes from the current snapshot only, not from the previous one.
                if (NowIO_Log.bRunEdit) { RUN = "RUN"; }
                else { RUN = "STOP"; }
                

                //IN端子////////////////////////////////////

                bool[] IN = NowIO_Log.INDataGET();
                bool[] Before = BeforeIO_Log.INDataGET();
                bool[] ForLog = new bool[IN.Length];
                List<int> Checked = new List<int>();

                // Marks each bit that differs between the snapshots.
                for (int i = 0; i < IN.Length; i++)
                {
                    if (IN[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                // Keeps a changed bit only if FrmMonitor reports its checkbox ticked. For example,
                // a flipped IN3 whose box is cleared produces no row.
                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                        if (FrmMonitor.CheckBoxINChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    // Labels are 1-based: index 2 becomes "IN3".
                    Temp = "IN" + (Checked[i] + 1).ToString();
                    if (IN[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    // Row layout: "No","IN3","<name>","ON" or "OFF","RUN" or "STOP", followed by
                    // the date and time pair. No then advances, so rows are numbered in the order
                    // they are built.
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + INname[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                //OUT端子/////////////////////////////////////////////

                bool[] OUT = NowIO_Log.OUTDataGET();
                // The same change-mask, filter and row steps repeat for outputs, reusing Before,
                // ForLog and Checked.
                Before = BeforeIO_Log.OUTDataGET();
                ForLog = new bool[OUT.Length];
                Checked = new List<int>();

                for (int i = 0; i < OUT.Length; i++)
                {
                    if (OUT[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                        if (FrmMonitor.CheckBoxOUTChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    Temp = "OUT" + (Checked[i] + 1).ToString();
                    if (OUT[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + OUTname[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                //FLAG/////////////////////////////////
                bool[] FLAG = NowIO_Log.FLAGDataGET();
                // Flags follow the same pattern, with "FLAG" plus the 1-based index as the label.
                Before = BeforeIO_Log.FLAGDataGET();
                ForLog = new bool[FLAG.Length];
                Checked = new List<int>();

                for (int i = 0; i < FLAG.Length; i++)
                {
                    if (FLAG[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                        if (FrmMonitor.CheckBoxFLAGChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    Temp = "FLAG" + (Checked[i] + 1).ToString();
                    if (FLAG[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + FLAGname[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                //BitON/////////////////////////////////
                bool[] BitON = NowIO_Log.BitONDataGET();
                // The label prefix comes from a language-table entry rather than a fixed word, and
                // the names come from OldCheckname.
                Before = BeforeIO_Log.BitONDataGET();
                ForLog = new bool[BitON.Length];
                Checked = new List<int>();

                for (int i = 0; i < BitON.Length; i++)
                {
                    if (BitON[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                       if (FrmMonitor.CheckBoxBitChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    Temp = Common.g_SelectGengoData[929] + (Checked[i] + 1).ToString();
                    if (BitON[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + OldCheckname[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                //Ether/////////////////////////////////////////

                bool[] Ether = NowIO_Log.EtherDataGET();
                // Ether bits follow the same pattern, filtered through CheckBoxEtherChecking.
                Before = BeforeIO_Log.EtherDataGET();
                ForLog = new bool[Ether.Length];
                Checked = new List<int>();

                for (int i = 0; i < Ether.Length; i++)
                {
                    if (Ether[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                        if (FrmMonitor.CheckBoxEtherChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    Temp = "Ether" + (Checked[i] + 1).ToString();
                    if (Ether[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + Ethername[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                //NewBitON/////////////////////////////////
                bool[] NewBitON = NowIO_Log.NewBitONDataGET();
                // The label prefix comes from another language-table entry, and the names come
                // from Checkname.
                Before = BeforeIO_Log.NewBitONDataGET();
                ForLog = new bool[NewBitON.Length];
                Checked = new List<int>();

                for (int i = 0; i < NewBitON.Length; i++)
                {
                    if (NewBitON[i] != Before[i])
                    {
                        ForLog[i] = true;
                    }
                    else
                    {
                        ForLog[i] = false;
                    }
                }

                for (int i = 0; i < ForLog.Length; i++)
                {
                    if (ForLog[i] == true)
                    {
                        if (FrmMonitor.CheckBoxNewBitChecking(i) == true)
                        {
                            Checked.Add(i);
                        }
                    }
                }

                for (int i = 0; i < Checked.Count; i++)
                {
                    Temp = Common.g_SelectGengoData[930] + (Checked[i] + 1).ToString();
                    if (NewBitON[Checked[i]] == true)
                    {
                        OnOff = "ON";
                    }
                    else
                    {
                        OnOff = "OFF";
                    }
                    WriteLog.Add("\"" + No.ToString() + "\"," + "\"" + Temp + "\"," + "\"" + Checkname[Checked[i]].ToString() + "\"," + "\"" + OnOff + "\"," + "\"" + RUN + "\"," + DateTime);
                    No++;//記録数をインクリメント
                }

                // Rows are collected first and then written in category order: IN, OUT, FLAG,
                // BitON, Ether, NewBitON. Each line is flushed at once, so the file keeps pace
                // with the log.
                if (WriteLog.Count > 0) 
                {
                    for (int i = 0; i < WriteLog.Count; i++)
                    {
                        if (sw != null) { sw.WriteLine(WriteLog[i]); ; sw.Flush(); }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the writer opened by LogFileWriteFirst. Nothing else here reopens it.
        /// </summary>
        public void swClose()
        {
            if (sw != null) { sw.Close(); }
        }

        /// <summary>
        /// Pushes buffered text to the file without closing it.
        /// </summary>
        public void swFlush()
        {
            if (sw != null) { sw.Flush(); }
        }


    }
}
