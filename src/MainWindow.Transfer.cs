/*
 * Moves data between the screen and the controller over USB by sending text commands and cutting
 * fields out of the replies at fixed positions. Every transfer goes through SendCommand. Batches
 * go through SendCommands or ReadNumbered, which hold the lock on Common.g_Comm for the whole
 * batch. Writers build command strings from program rows, parameters, multi lists and memos.
 * Readers parse replies back into the same fields, and the timer encodings of WriteParameter and
 * ReadParameter_USB undo each other. Read_Pro runs off the UI thread, sends every screen change
 * through the Dispatcher, and always re-enables the window, closes its progress dialog and calls
 * FineUSB_Pro in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using static RalleRia.CommonData;

namespace RalleRia
{
    /// <summary>
    /// コントローラへの書込み・読込み (USB)。どの送受信も Common.g_Comm をロックして行い、
    /// 送信に失敗したら Err_Message_Disp で知らせて false を返す。
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 送受信
        /// <summary>一つのコマンドを送る (応答は reply)</summary>
        private bool SendCommand(string command, out string reply)
        {
            // A C# lock can be taken again by the thread that already holds it, so the batch
            // methods may call this while holding the same lock.
            lock (Common.g_Comm)
            {
                // The timeout is set again before every send, so each command gets the full USB
                // timeout.
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                // The command is sent with CRLF appended. On failure the reply text is passed to
                // Err_Message_Disp.
                if (!Common.ctrlUsbDevice.StartSend_USB(command + "\r\n", Common.D_SEND_LENGTH, out reply))
                {
                    Err_Message_Disp(reply);
                    return false;
                }
                return true;
            }
        }

        /// <summary>コマンドを順に送る (最初の失敗で止める)</summary>
        private bool SendCommands(IEnumerable<string> commands)
        {
            string reply;
            // Holding the lock for the whole loop keeps other senders that lock g_Comm from
            // slipping a command into the middle of the batch.
            lock (Common.g_Comm)
            {
                foreach (string command in commands)
                {
                    if (!SendCommand(command, out reply))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// head + 番号 (1から count まで、16進2桁) を読み、応答の start 文字目からを返す。
        /// 応答がコマンドだけのとき (その番号はない) はそこで終える。
        /// </summary>
        private bool ReadNumbered(string head, int count, int start, out List<string> list)
        {
            list = new List<string>();
            string reply;
            lock (Common.g_Comm)
            {
                // Numbers go out as two hex digits: head "0RH" with i = 1 sends "0RH01", and i =
                // 16 sends "0RH10".
                for (int i = 1; i <= count; i++)
                {
                    if (!SendCommand(head + i.ToString("X2"), out reply))
                    {
                        return false;
                    }
                    string data = reply.TrimEnd('\r', '\n');
                    // A reply no longer than start carries no data, so reading stops. The method
                    // still returns true, and the list may then hold fewer than count entries.
                    if (data.Length <= start)
                    {
                        break;
                    }
                    list.Add(data.Substring(start));
                }
            }
            return true;
        }
        #endregion

        #region 書込み
        /// <summary>プログラム行を書き込む (0WD + 行番号3桁 + 許可 + 40文字)</summary>
        public bool WriteData(List<ProgramData> programData_All)
        {
            List<string> commands = new List<string>();
            // Row numbers count from 1 as three hex digits: the first row sends "0WD001", and the
            // twelfth sends "0WD00C".
            for (int i = 0; i < programData_All.Count; i++)
            {
                ProgramData row = programData_All[i];
                commands.Add("0WD" + (i + 1).ToString("X3") + row.strEnable + ProgramRecord(row));
            }
            return SendCommands(commands);
        }

        /// <summary>プログラム行の40文字 (TYPE1 は状態が2桁で38文字)</summary>
        private static string ProgramRecord(ProgramData row)
        {
            // Each signal command is four characters. The fields are concatenated in the same
            // order GetInputBox reads them back.
            return row.signalitem_1.strCommand + row.strCondition1_2 + row.strJoin
                + row.signalitem_2.strCommand + row.strCondition2_2 + row.strStatus + row.strWaitTime
                + row.signalitem_3.strCommand + row.strPeriod2 + row.strPerJoin
                + row.signalitem_4.strCommand + row.strPeriod4;
        }

        /// <summary>
        /// パラメータを書き込む: タイマ (0WT)、コントローラ名 (0WN)、機種4～6はネットワーク (0WP)
        /// </summary>
        public bool WriteParameter()
        {
            ParamateData p = m_CommonData.paramateData;
            List<string> commands = new List<string>();
            // Seconds become tenths in four hex digits: "1.5" becomes 15, sent as "0WT0000F".
            commands.Add("0WT0" + Tenths(p.txtHardTimerT1).ToString("X4"));
            commands.Add("0WT1" + Tenths(p.txtHardTimerT2).ToString("X4"));
            // The odd keys carry the sum of both halves and the next key carries the first half
            // alone. With 1.0 and 0.5, "0WT4000F" and "0WT5000A" are sent, and ReadParameter_USB
            // recovers 1.0 and 0.5 from them.
            commands.Add("0WT4" + (Tenths(p.txtONOFFroop1_1) + Tenths(p.txtONOFFroop1_2)).ToString("X4"));
            commands.Add("0WT5" + Tenths(p.txtONOFFroop1_1).ToString("X4"));
            commands.Add("0WT6" + (Tenths(p.txtONOFFroop2_1) + Tenths(p.txtONOFFroop2_2)).ToString("X4"));
            commands.Add("0WT7" + Tenths(p.txtONOFFroop2_1).ToString("X4"));
            commands.Add("0WT8" + (Tenths(p.txtONOFFroop3_1) + Tenths(p.txtONOFFroop3_2)).ToString("X4"));
            commands.Add("0WT9" + Tenths(p.txtONOFFroop3_1).ToString("X4"));
            commands.Add("0WTA" + Tenths(p.txtRunInitialTime).ToString("X4"));

            if (IsEtherType())
            {
                // Each address part is two hex digits, so 192, 168, 0, 1 gives "C0A80001".
                // Unparsable parts become 00.
                string net = "0WP" + Octets(p.txtMyIP1, p.txtMyIP2, p.txtMyIP3, p.txtMyIP4)
                    + Octets(p.txtSubnet1, p.txtSubnet2, p.txtSubnet3, p.txtSubnet4)
                    + Octets(p.txtDefaultGateway1, p.txtDefaultGateway2, p.txtDefaultGateway3, p.txtDefaultGateway4)
                    + Number(p.txtPortNo).ToString("X4") + p.IP_AutoManual.ToString();
                if (Common.g_Version >= 360)
                {
                    // The timeout is sent as total seconds, so 1 min 30 s gives 90, sent as
                    // "005A". The name is space-padded or cut to exactly 20 characters.
                    net += p.TimeOutAutoManual.ToString() + (Number(p.TimeOut_min) * 60 + Number(p.TimeOut_sec)).ToString("X4")
                        + (p.txtName ?? "").PadRight(20).Substring(0, 20);
                }
                commands.Add(net);
            }

            lock (Common.g_Comm)
            {
                // The controller name is written only when every parameter command succeeded,
                // because && stops at the first false.
                return SendCommands(commands) && WriteCtName_USB();
            }
        }

        /// <summary>ネットワーク設定がある機種 (4～6)</summary>
        private static bool IsEtherType()
        {
            return Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6;
        }

        /// <summary>秒の文字列を0.1秒単位の整数にする (読めないときは0)</summary>
        private static int Tenths(string seconds)
        {
            double value;
            // Unparsable text gives 0 and is not reported as an error.
            return Ex_France.TryParseFloat(seconds, out value) ? (int)Math.Round(value * 10) : 0;
        }

        private static int Number(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        private static string Octets(params string[] octets)
        {
            string str = "";
            foreach (string octet in octets)
            {
                // Each part is parsed as decimal and written as two hex digits, so "10" gives
                // "0A".
                str += Number(octet).ToString("X2");
            }
            return str;
        }

        /// <summary>旧マルチ (拡張なし16個、21文字) を書き込む</summary>
        public bool WriteData_0WH()
        {
            List<string> commands = new List<string>();
            for (int i = 0; i < Common.D_BIT_NUM_DEFAULT; i++)
            {
                // Only the first 21 characters of each entry are sent, so every entry must be at
                // least that long.
                commands.Add("0WH" + (i + 1).ToString("X2") + Common.g_0RH_List[i].Substring(0, 21));
            }
            return SendCommands(commands);
        }

        /// <summary>旧マルチ (64個、137文字) を書き込む</summary>
        public bool WriteData_0WH_N3()
        {
            List<string> commands = new List<string>();
            for (int i = 0; i < Common.D_BIT_NUM; i++)
            {
                // Here the whole entry is sent, with no cut.
                commands.Add("0WH" + (i + 1).ToString("X2") + Common.g_0RH_List[i]);
            }
            return SendCommands(commands);
        }

        /// <summary>新マルチのチェック (0Wl) と ON/OFF (0We) を書き込む</summary>
        public bool WriteData_0Wle()
        {
            List<string> commands = new List<string>();
            for (int i = 0; i < Common.g_0Rl_List.Length; i++)
            {
                commands.Add("0Wl" + (i + 1).ToString("X2") + Common.g_0Rl_List[i]);
                // The 0We line takes its first character from the 0Rl entry and follows it with
                // the ON/OFF data. That is the character ReadData_0Re leaves out when reading.
                commands.Add("0We" + (i + 1).ToString("X2") + Common.g_0Rl_List[i].Substring(0, 1) + Common.g_0Re_List[i]);
            }
            return SendCommands(commands);
        }

        /// <summary>
        /// メモを書き込む (0WM + 種類 + 番号3桁 + 16文字)
        /// </summary>
        /// <param name="kind">1:IN 2:OUT 3:FLAG 4:旧マルチ 5:Ether 6:新マルチ</param>
        public bool MemoWrite_USB(int kind, string[] memos)
        {
            List<string> commands = new List<string>();
            for (int i = 0; i < memos.Length; i++)
            {
                // Kind is one hex digit and the number three. A null memo becomes empty, short
                // memos are padded with NUL characters to 16, and longer ones are cut to 16.
                commands.Add("0WM" + kind.ToString("X1") + (i + 1).ToString("X3") + (memos[i] ?? "").PadRight(16, '\0').Substring(0, 16));
            }
            return SendCommands(commands);
        }

        private bool MemoWrite_USB(int kind, SignalItem[] signals)
        {
            string[] memos = new string[signals.Length];
            for (int i = 0; i < signals.Length; i++)
            {
                // Memos are taken in array order, so memo i goes out as number i + 1.
                memos[i] = signals[i].strMemo;
            }
            return MemoWrite_USB(kind, memos);
        }

        public bool Bitmemo_write_pro()
        {
            // The kind numbers match the list in MemoWrite_USB's parameter doc.
            return MemoWrite_USB(6, m_CommonData.signalNewMulti);
        }

        public bool Ethermemo_write_pro()
        {
            return MemoWrite_USB(5, m_CommonData.signalEther);
        }

        public bool OldBitmemo_write_pro()
        {
            return MemoWrite_USB(4, m_CommonData.signalOldMulti);
        }
        #endregion

        #region 読込み
        /// <summary>
        /// [読込み] コントローラのプログラム・マルチ・パラメータ・メモを画面に読み込む
        /// </summary>
        private void Read_btn_Click(object sender, RoutedEventArgs e)
        {
            ralleria.Focus();
            if (!ReadyUSB_Pro())
            {
                return;
            }
            // The read runs on a separate task so the UI thread stays free. Read_Pro routes its
            // screen work through the Dispatcher.
            new System.Threading.Tasks.Task(() => { Read_Pro(); }).Start();
        }

        private void Read_Pro()
        {
            WindowPrg dlg = null;
            bool start = false;
            try
            {
                // Invoke waits for the dialog to close, so start and dlg are set before the checks
                // below run.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Common._class.WinComu_btn1_Text = FindResource("Menu_Read").ToString();
                    WinComu_Select select = new WinComu_Select(Common._class) { Resources = Resources, Owner = this };
                    select.ShowDialog();
                    start = select.Strat;
                    if (start)
                    {
                        dlg = new WindowPrg(FindResource("Menu_Read").ToString()) { DataContext = DataContext, Owner = this };
                        dlg.Show();
                        IsEnabled = false;
                    }
                }));
                // Every early return still reaches the finally block, which re-enables the window,
                // closes the dialog when one was opened and calls FineUSB_Pro.
                if (!start || !IsConnect() || !IsCorrectProgram())
                {
                    return;
                }
                m_CommonData.Progress = 0;

                // Type 5 and above always use the N3 commands. Type 4 uses them only from version
                // 370.
                bool n3 = Common.g_ControllerType >= 5 || (Common.g_ControllerType == 4 && Common.g_Version >= 370);
                bool type1 = Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC);
                // Multi data is never read for command-type-1 controllers, even when its box is
                // checked.
                bool multi = Common._class.WinComu_cbox4_Check && !type1;
                List<ProgramData> rows = new List<ProgramData>();
                List<string> bulkMulti = new List<string>(), oldMulti = new List<string>(), onoff = new List<string>(), memos = new List<string>();
                string ctName = m_CommonData.paramateData.txtCtName;
                bool ok = true;
                // Rows are also read when only the multi box is checked, because the bulk read
                // returns the multi data after the rows.
                if (Common._class.WinComu_cbox1_Check || multi)
                {
                    // コマンド体系1の行は状態が2桁 (38文字) で一括読込みの40文字の行にならないので、1行ずつ (0RD) 読む
                    ok = type1 ? ReadData_USB(rows, m_CommonData.paramateData)
                       : n3 ? ReadData_USB_N3_ALL(rows, m_CommonData.paramateData, out bulkMulti)
                            : ReadData_USB_ALL(rows, m_CommonData.paramateData, out bulkMulti);
                }
                m_CommonData.Progress = 40;
                if (ok && multi && n3)
                {
                    // On/off data is read only from version 370. Below that the version check
                    // short-circuits and onoff stays empty.
                    ok = ReadData_0RH_N3(out oldMulti) && (Common.g_Version < 370 || ReadData_0Re(out onoff));
                }
                m_CommonData.Progress = 60;
                if (ok && Common._class.WinComu_cbox3_Check)
                {
                    ok = ReadParameter_USB(m_CommonData.paramateData) && ReadCtName_USB(out ctName);
                }
                m_CommonData.Progress = 80;
                // Memos are skipped for types 1 and 3 and for versions below 360. memos then stays
                // empty and no memo on screen changes.
                if (ok && Common._class.WinComu_cbox2_Check && Common.g_ControllerType != 1 && Common.g_ControllerType != 3 && Common.g_Version >= 360)
                {
                    // Setting memoOnly to 0 makes ReadMemo read all six kinds in order.
                    Common.memoOnly = 0;
                    ok = ReadMemo(out memos);
                }
                // Nothing has been put on screen yet, so a failed read leaves the current data
                // unchanged.
                if (!ok)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() => { m_CommonData.StatusBarMsg = FindResource("03009").ToString(); }));
                    return;
                }

                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (Common._class.WinComu_cbox1_Check)
                    {
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // The first OUT_NUM rows go to the OUT list and the rest to FLAG, so
                            // row OUT_NUM + 2 fills FLAG row 2.
                            DataIn(i < Common.OUT_NUM ? m_CommonData.programData_OUT[i] : m_CommonData.programData_FLAG[i - Common.OUT_NUM], rows[i]);
                        }
                        // 拡張FLAGの行を使っていれば表示する (比較と同じ)
                        if (!m_CommonData.addFLAG && rows.Skip(Common.D_IO_NUM_DEFAULT).Any(r => Convert.ToInt32(r.strEnable, 16) >= 10))
                        {
                            FLAGVisible(0);
                        }
                    }
                    // 新マルチは 0CB、拡張なしの旧マルチは 0Cb の後ろにある (プログラムだけを選んでも読んでいるので、選ばれたときだけ入れる)
                    if (multi)
                    {
                        // With N3 the old multi comes from the separate 0RH read. Otherwise it
                        // comes from the data returned after the program rows.
                        ReadMultiIn(n3 ? oldMulti : bulkMulti, Common.g_0RH_List, Common.D_OLDBIT_Default, CheckToCommand_0RH_Reverse);
                        // Without N3 the new multi gets an empty list, so its entries keep their
                        // current values.
                        ReadMultiIn(n3 ? bulkMulti : new List<string>(), Common.g_0Rl_List, Common.D_BIT_Default, CheckToCommand_0Rl_Reverse);
                        ReadMultiIn(onoff, Common.g_0Re_List, Common.D_BIT_ONOFF_Default, CheckToCommand_0Re_Reverse);
                    }
                    m_CommonData.paramateData.txtCtName = ctName;
                    SignalItem[][] memoSignals = { m_CommonData.signalIN, m_CommonData.signalOUT, m_CommonData.signalFLAG,
                                                   m_CommonData.signalOldMulti, m_CommonData.signalEther, m_CommonData.signalNewMulti };
                    // m runs on across all six arrays in ReadMemo's kind order. Once the memos run
                    // out, the remaining signals keep their old memo.
                    int m = 0;
                    foreach (SignalItem[] signals in memoSignals)
                    {
                        for (int i = 0; i < signals.Length && m < memos.Count; i++, m++)
                        {
                            // The NUL padding from the controller is stripped before the memo is
                            // shown.
                            signals[i].Set_strMemo(memos[m].TrimEnd('\0'));
                        }
                    }
                    m_CommonData.Progress = 100;
                    undo_redo_setting();
                    memo_redoEnable();
                }));
            }
            finally
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    IsEnabled = true;
                    if (dlg != null)
                    {
                        dlg.Close();
                    }
                }));
                // This runs after the dialog has closed, on every exit path, including exceptions.
                FineUSB_Pro();
            }
        }

        /// <summary>読んだマルチの文字列を一覧に入れて、画面のマルチに戻す</summary>
        private static void ReadMultiIn(List<string> read, string[] list, string defaultText, Action<int> reverse)
        {
            // Only as many entries as were read are replaced. Entries beyond read.Count are left
            // as they were.
            for (int i = 0; i < read.Count && i < list.Length; i++)
            {
                // Short readings are padded with '0' up to the default text's length before the
                // entry is converted back.
                list[i] = read[i].PadRight(defaultText.Length, '0');
                reverse(i);
            }
        }

        /// <summary>接続したコントローラの機種がこのプログラムで扱えるか</summary>
        public bool IsCorrectProgram()
        {
            // Types 1 to 10 are accepted, and so is any controller whose letter is listed in
            // D_COMMAND_TYPE1.
            if ((Common.g_ControllerType >= 1 && Common.g_ControllerType <= 10) || Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
            {
                return true;
            }
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                m_CommonData.StatusBarMsg = FindResource("03009").ToString();
            }));
            return false;
        }

        /// <summary>旧マルチ (拡張なし16個) を読む</summary>
        public bool ReadData_0RH(out List<string> arrParaBoxData)
        {
            return ReadNumbered("0RH", Common.D_BIT_NUM_DEFAULT, 5, out arrParaBoxData);
        }

        /// <summary>旧マルチ (64個) を読む</summary>
        public bool ReadData_0RH_N3(out List<string> arrParaBoxData)
        {
            return ReadNumbered("0RH", Common.D_BIT_NUM, 5, out arrParaBoxData);
        }

        /// <summary>新マルチのチェック (0Rl) と ON/OFF (0Re) を読む</summary>
        public bool ReadData_0Rel(out List<string> arrParaBox_0Rl, out List<string> arrParaBox_0Re)
        {
            arrParaBox_0Re = new List<string>();
            // arrParaBox_0Re is set first because the out parameter must be assigned even when 0Rl
            // fails and the second read is skipped.
            return ReadData_0Rl(out arrParaBox_0Rl) && ReadData_0Re(out arrParaBox_0Re);
        }

        public bool ReadData_0Rl(out List<string> arrParaBox_0Rl)
        {
            return ReadNumbered("0Rl", Common.NEWMULTI_NUM, 5, out arrParaBox_0Rl);
        }

        /// <summary>ON/OFF は AND/OR の1文字を除いて返す</summary>
        public bool ReadData_0Re(out List<string> arrParaBox_0Re)
        {
            // Cutting at 6 instead of 5 drops the character that WriteData_0Wle copies from the
            // 0Rl entry.
            return ReadNumbered("0Re", Common.NEWMULTI_NUM, 6, out arrParaBox_0Re);
        }

        /// <summary>
        /// メモを読む。memoOnly が 0 のときは IN, OUT, FLAG, 旧マルチ, Ether, 新マルチの順に全部、
        /// 1～6 のときはその種類だけ。
        /// </summary>
        public bool ReadMemo(out List<string> memos)
        {
            // 種類 1:IN 2:OUT 3:FLAG 4:旧マルチ 5:Ether 6:新マルチ (memoOnly と同じ番号) の数
            int[] counts = { Common.D_IN_NUM, Common.D_OUT_NUM, Common.D_NAIBU_O_NUM, Common.D_BIT_NUM, Common.D_Ether_NUM, Common.NEWMULTI_NUM };
            memos = new List<string>();
            string reply;
            lock (Common.g_Comm)
            {
                // kind also indexes counts (kind - 1), so the order of counts must match the kind
                // numbers.
                for (int kind = 1; kind <= counts.Length; kind++)
                {
                    // A nonzero memoOnly skips every other kind, so memos then holds only that
                    // kind's entries.
                    if (Common.memoOnly != 0 && Common.memoOnly != kind)
                    {
                        continue;
                    }
                    for (int i = 1; i <= counts[kind - 1]; i++)
                    {
                        if (!SendCommand("0RM" + kind.ToString("X1") + i.ToString("X3"), out reply))
                        {
                            return false;
                        }
                        string data = reply.TrimEnd('\r', '\n');
                        // The memo starts after the 7-character echo, e.g. "0RM6001". A reply
                        // shorter than 23 gives 16 NUL characters, so each number always adds
                        // exactly one entry.
                        memos.Add(data.Length >= 23 ? data.Substring(7, 16) : new string('\0', 16));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// パラメータを読む: タイマ (0RT)、機種4～6はネットワーク (0RP)。コントローラ名は呼び出し側が読む。
        /// </summary>
        public bool ReadParameter_USB(ParamateData p)
        {
            // The keys are the same ones WriteParameter uses. t[i] keeps the value for keys[i].
            string[] keys = { "0", "1", "4", "5", "6", "7", "8", "9", "A" };
            int[] t = new int[keys.Length];
            string reply;
            lock (Common.g_Comm)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    if (!SendCommand("0RT" + keys[i], out reply))
                    {
                        return false;
                    }
                    string value = reply.TrimEnd('\r', '\n');
                    // The 4-character echo is skipped and the rest is read as hex. A short or
                    // unreadable reply leaves t[i] at 0.
                    int.TryParse(value.Substring(Math.Min(4, value.Length)), NumberStyles.HexNumber, null, out t[i]);
                }
                p.txtHardTimerT1 = (t[0] / 10.0).ToString("F1");
                p.txtHardTimerT2 = (t[1] / 10.0).ToString("F1");
                p.txtONOFFroop1_1 = (t[3] / 10.0).ToString("F1");
                // The second half is the sum minus the first: t[2] = 15 and t[3] = 10 give "0.5".
                p.txtONOFFroop1_2 = ((t[2] - t[3]) / 10.0).ToString("F1");
                p.txtONOFFroop2_1 = (t[5] / 10.0).ToString("F1");
                p.txtONOFFroop2_2 = ((t[4] - t[5]) / 10.0).ToString("F1");
                p.txtONOFFroop3_1 = (t[7] / 10.0).ToString("F1");
                p.txtONOFFroop3_2 = ((t[6] - t[7]) / 10.0).ToString("F1");
                p.txtRunInitialTime = (t[8] / 10.0).ToString("F1");

                // Controllers of types other than 4 to 6 have no network reply, so the timers
                // alone count as success.
                if (!IsEtherType())
                {
                    return true;
                }
                if (!SendCommand("0RP", out reply))
                {
                    return false;
                }
            }

            // 0RP + IP 8 + マスク 8 + ゲートウェイ 8 + ポート 4 + DHCP 1 [+ タイムアウト 1 + 秒 4 + 名前 20] + MAC 12 + 電源投入時DHCP 1
            string data = reply.TrimEnd('\r', '\n');
            // From version 360 the timeout flag (1), seconds (4) and name (20) add 25 characters,
            // so the MAC moves from 32 to 57.
            int nameEnd = (Common.g_Version >= 360) ? 57 : 32;
            // The reply must reach past the MAC and the power-on DHCP digit: 45 characters before
            // version 360 and 70 from it.
            if (data.Length < nameEnd + 13)
            {
                Common.g_ErrorNo = 10;
                Err_Message_Disp(reply);
                return false;
            }
            IPAdress ip = new IPAdress();
            ip.ReadDataIn(data.Substring(3, 8));
            SubnetMask mask = new SubnetMask();
            mask.ReadDataIn(data.Substring(11, 8));
            DefaultGateway gateway = new DefaultGateway();
            gateway.ReadDataIn(data.Substring(19, 8));
            MacAddress mac = new MacAddress();
            // The MAC is read from nameEnd, the offset that depends on the version.
            mac.ReadDataIn(data.Substring(nameEnd, 12));

            p.txtMyIP1 = ip.IPadressGet[0].ToString(); p.txtMyIP2 = ip.IPadressGet[1].ToString();
            p.txtMyIP3 = ip.IPadressGet[2].ToString(); p.txtMyIP4 = ip.IPadressGet[3].ToString();
            p.txtSubnet1 = mask.SubnetMaskGet[0].ToString(); p.txtSubnet2 = mask.SubnetMaskGet[1].ToString();
            p.txtSubnet3 = mask.SubnetMaskGet[2].ToString(); p.txtSubnet4 = mask.SubnetMaskGet[3].ToString();
            p.txtDefaultGateway1 = gateway.DefaultGatewayGet[0].ToString(); p.txtDefaultGateway2 = gateway.DefaultGatewayGet[1].ToString();
            p.txtDefaultGateway3 = gateway.DefaultGatewayGet[2].ToString(); p.txtDefaultGateway4 = gateway.DefaultGatewayGet[3].ToString();
            // The port is sent as four hex digits, e.g. "1F90" gives "8080".
            p.txtPortNo = Convert.ToInt32(data.Substring(27, 4), 16).ToString();
            // Subtracting '0' turns the digit character into its number, so '1' gives 1.
            p.IP_AutoManual = data[31] - '0';
            if (Common.g_Version >= 360)
            {
                // Total seconds are split back into minutes and seconds: 90 gives 1 and 30.
                int secs = Convert.ToInt32(data.Substring(33, 4), 16);
                p.TimeOutAutoManual = data[32] - '0';
                p.TimeOut_min = (secs / 60).ToString();
                p.TimeOut_sec = (secs % 60).ToString();
                p.txtName = data.Substring(37, 20).Trim();
            }
            p.MACaddress1 = mac.MacAdressGet[0].ToString("X2"); p.MACaddress2 = mac.MacAdressGet[1].ToString("X2");
            p.MACaddress3 = mac.MacAdressGet[2].ToString("X2"); p.MACaddress4 = mac.MacAdressGet[3].ToString("X2");
            p.MACaddress5 = mac.MacAdressGet[4].ToString("X2"); p.MACaddress6 = mac.MacAdressGet[5].ToString("X2");
            // The last character is the power-on DHCP digit, converted the same way as the DHCP
            // flag.
            DHCP_PWOFF = data[nameEnd + 12] - '0';
            return true;
        }

        /// <summary>
        /// 0Rd / 0RD の応答 (コマンド + 行番号2桁 + 許可 + 40文字) をプログラム行にする。
        /// TYPE1 (0RD) は状態が2桁なので新しいコマンドに直す。行がないときは番号だけの行。
        /// </summary>
        private ProgramData GetInputBox(string strRecive)
        {
            ProgramData data = new ProgramData();
            string reply = strRecive.TrimEnd('\r', '\n');
            // The row number is the two characters after the three-character command.
            data.strOutNo = reply.Substring(3, 2);
            bool type1 = Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC);
            int statusWidth = type1 ? 2 : 4;
            // The minimum length is 44 for command type 1 and 46 otherwise. Shorter replies return
            // a row that has only strOutNo set.
            if (reply.Length < 6 + 36 + statusWidth)
            {
                return data;
            }
            int pos = 5;
            // take reads width characters at pos and moves pos past them, so the calls below must
            // stay in the record's field order.
            Func<int, string> take = width => { string s = reply.Substring(pos, width); pos += width; return s; };
            data.strEnable = take(1);
            data.signalitem_1 = SignalItem_Command_Change(take(4));
            data.strCondition1_2 = take(2);
            data.strJoin = take(2);
            data.signalitem_2 = SignalItem_Command_Change(take(4));
            data.strCondition2_2 = take(2);
            data.strStatus = take(statusWidth);
            data.strWaitTime = take(4);
            data.signalitem_3 = SignalItem_Command_Change(take(4));
            data.strPeriod2 = take(4);
            data.strPerJoin = take(2);
            data.signalitem_4 = SignalItem_Command_Change(take(4));
            data.strPeriod4 = take(4);
            if (type1)
            {
                // Only type-1 rows, whose status was read as two characters, are converted here.
                CommandHenkan_Shin(data);
            }
            return data;
        }
        #endregion
    }
}
