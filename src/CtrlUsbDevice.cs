/*
 * Talks to the controller over USB through one private path, Exchange. Exchange encodes the
 * request as Shift_JIS, writes it in chunks, collects reply packets and splits them into
 * CRLF-terminated lines, all while holding the lock on Common.g_Comm. The public StartSend_
 * methods wrap Exchange for single-line or multi-line replies. The Read_ methods send a command
 * through those wrappers and decode the reply into a MonitorData through Nibbles, Bytes, Fields
 * and SetSlot, with Parse turning any decoding exception into error 10. Ready_USB must succeed
 * before any exchange, otherwise every call fails with error 11.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalleRia.Forms;

namespace RalleRia
{
    /// <summary>
    /// USBでコントローラと通信するクラス (Common.ctrlUsbDevice)。
    /// 要求は "0" + コマンド2文字 (+データ) + CRLF。応答はCRLFで終わる行で、1行の応答は要求の
    /// エコー + データ、複数行の応答はデータの行だけで空行で終わる。"0%%" で始まる行はエラー応答。
    /// 失敗すると false を返し、Common.g_ErrorNo に 8 (デバイスエラー)、9 (タイムアウト)、
    /// 10 (コントローラのエラー応答・読めない応答)、11 (デバイス未接続) を入れる (成功時は 0)。
    /// Read_xxx は応答を MonitorWindow.m_MonitorData に入れる (処理は MonitorData を受け取る版)。
    /// </summary>
    public class CtrlUsbDevice
    {
        public WinUsbDevice myWinUsbDevice = new WinUsbDevice();
        public DeviceManagement myDeviceManagement = new DeviceManagement();

        /// <summary>
        /// One character may take two bytes in Shift_JIS, so chunking and line splitting below work
        /// on bytes, not characters.
        /// </summary>
        private static readonly Encoding SJIS = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// Set only after both Open and InitializeDevice succeed, and cleared by CloseDeviceHandle.
        /// Exchange refuses to send while it is false.
        /// </summary>
        private bool opened = false;

        #region 接続
        /// <summary>デバイスを開く (hwnd はメイン画面のハンドル)。開けなければ false</summary>
        public bool Ready_USB(IntPtr hwnd)
        {
            // InitializeDevice runs only if Open succeeded. On any failure the handle is closed
            // again, so opened stays false.
            if (myWinUsbDevice.Open() && myWinUsbDevice.InitializeDevice())
            {
                opened = true;
                return true;
            }
            CloseDeviceHandle();
            Common.g_ErrorNo = 11;
            return false;
        }

        public void CloseDeviceHandle()
        {
            myWinUsbDevice.Close();
            opened = false;
        }
        #endregion

        #region 送受信
        /// <summary>1行の応答 (CRLF付き)。失敗時はエラー行、途中まで受け取った文字、または ""</summary>
        public bool StartSend_USB(string strSend, int length, out string strRecive)
        {
            List<string> lines;
            bool ret = Exchange(strSend, length, false, out lines);
            // lines always has at least one element: a successful single-line exchange adds
            // exactly one line, and Fail adds one text. lines[0] therefore always exists.
            strRecive = lines[0];
            return ret;
        }

        /// <summary>複数行の応答 (各行CRLF付き、終わりの空行は含まない)。失敗時は1要素</summary>
        public bool StartSend_USB_N3(string strSend, int length, out List<string> strRecive)
        {
            // The four multi-line senders behave identically; each calls Exchange with multi set.
            return Exchange(strSend, length, true, out strRecive);
        }

        public bool StartSend_USB_N3ForMonitor(string strSend, int length, out List<string> strRecive)
        {
            return Exchange(strSend, length, true, out strRecive);
        }

        public bool StartSend_USB_MINI(string strSend, int length, out List<string> strRecive)
        {
            return Exchange(strSend, length, true, out strRecive);
        }

        public bool StartSend_USB_MINIForMonitor(string strSend, int length, out List<string> strRecive)
        {
            return Exchange(strSend, length, true, out strRecive);
        }

        /// <summary>
        /// 要求を length バイトずつ送り、応答を1行 (multi なら空行まで、または1行以上受け取った
        /// あとのタイムアウトまで) 受け取る。
        /// </summary>
        private bool Exchange(string strSend, int length, bool multi, out List<string> lines)
        {
            lines = new List<string>();
            // Holding the shared lock means only one request and reply can be in progress at a
            // time, across every caller of this class. g_ErrorNo is reset inside the lock so that
            // a failure number left from an earlier call does not appear on success.
            lock (Common.g_Comm)
            {
                Common.g_ErrorNo = 0;
                if (!opened)
                {
                    return Fail(11, lines, "");
                }
                // The request is written in length-byte pieces. With length 64, a 130-byte request
                // is written as 64, 64 and 2 bytes.
                byte[] data = SJIS.GetBytes(strSend);
                for (int pos = 0; pos < data.Length; pos += length)
                {
                    if (!myWinUsbDevice.Write(data, pos, Math.Min(length, data.Length - pos)))
                    {
                        return Fail(8, lines, "");
                    }
                }

                List<byte> received = new List<byte>();
                byte[] packet = new byte[length];
                while (true)
                {
                    int end = 0;
                    // Finds the first CR LF pair. If none is found, end stops at the last byte and
                    // the check below asks for more data. For example, with "AB\r" buffered, end
                    // reaches 2 and 3 >= 3 means read more.
                    while (end + 1 < received.Count && !(received[end] == '\r' && received[end + 1] == '\n'))
                    {
                        end++;
                    }
                    if (end + 1 >= received.Count)
                    {
                        int n = myWinUsbDevice.Read(packet);
                        if (n > 0)
                        {
                            received.AddRange(new ArraySegment<byte>(packet, 0, n));
                            continue;
                        }
                        // A read returning 0 counts as a timeout and a negative read as a device
                        // error. In multi-line mode, silence after at least one complete line,
                        // with nothing partial left over, is accepted as the end of the reply.
                        if (n == 0 && multi && lines.Count > 0 && received.Count == 0)
                        {
                            return true;
                        }
                        // Any partial bytes not yet ending in CRLF are returned as the failure
                        // text.
                        return Fail(n < 0 ? 8 : 9, lines, SJIS.GetString(received.ToArray()));
                    }

                    // The line keeps its CRLF, and its bytes, terminator included, are removed
                    // before the next scan.
                    string line = SJIS.GetString(received.GetRange(0, end + 2).ToArray());
                    received.RemoveRange(0, end + 2);
                    // An error reply ends the exchange even after earlier lines were collected;
                    // Fail discards those lines.
                    if (line.StartsWith("0%%"))
                    {
                        return Fail(10, lines, line);
                    }
                    // The blank line only marks the end and is not added to the result.
                    if (multi && line == "\r\n")
                    {
                        return true;
                    }
                    lines.Add(line);
                    if (!multi)
                    {
                        return true;
                    }
                }
            }
        }

        private static bool Fail(int errorNo, List<string> lines, string text)
        {
            // Replaces the contents of lines so that callers always see exactly one element on
            // failure.
            Common.g_ErrorNo = errorNo;
            lines.Clear();
            lines.Add(text);
            return false;
        }

        /// <summary>応答の解析。読めなければ g_ErrorNo = 10 で false</summary>
        private static bool Parse(Action parse)
        {
            try
            {
                // Any exception from the decoding lambda becomes error 10, whether from a short
                // line, a bad hex digit or an index. Fields assigned before the exception keep
                // their new values in MonitorData.
                parse();
                return true;
            }
            catch (Exception)
            {
                Common.g_ErrorNo = 10;
                return false;
            }
        }
        #endregion

        #region 機種 (0RV)
        /// <summary>
        /// "0RV" + 機種番号2桁 + バージョン3桁 + OLDT1桁 + 機種記号 から g_ControllerType、
        /// g_Version、OLDT、g_ControllerTypeABC を設定する
        /// </summary>
        public bool Read_0RV()
        {
            string str;
            int type, version, oldt;
            if (!StartSend_USB("0RV\r\n", Common.D_SEND_LENGTH, out str))
            {
                return false;
            }
            // The reply ends in CRLF on success, so the cut leaves only the echo and the data. For
            // example, "0RV043701U300" gives type 4, version 370, OLDT 1 and model code "U300".
            str = str.Substring(0, str.IndexOf("\r"));
            // A short or non-numeric reply sets error 10 and leaves every global unchanged.
            if (str.Length < 9 || !int.TryParse(str.Substring(3, 2), out type)
                || !int.TryParse(str.Substring(5, 3), out version) || !int.TryParse(str.Substring(8, 1), out oldt))
            {
                Common.g_ErrorNo = 10;
                return false;
            }
            Common.g_ControllerType = type;
            Common.g_Version = version;
            Common.OLDT = oldt;
            Common.g_ControllerTypeABC = str.Substring(9).Trim();
            return true;
        }
        #endregion

        #region モニタ (MonitorWindow.m_MonitorData へ)
        /// <summary>
        /// These overloads always decode into the single shared MonitorWindow.m_MonitorData.
        /// </summary>
        public bool Read_0CA() { return Read_0CA(MonitorWindow.m_MonitorData); }
        public bool Read_0CS() { return Read_0CS(MonitorWindow.m_MonitorData); }
        public bool Read_0Rz() { return Read_0Rz(MonitorWindow.m_MonitorData); }
        public bool Read_0RZ() { return Read_0RZ(MonitorWindow.m_MonitorData); }
        public bool Read_0Rf() { return Read_0Rf(MonitorWindow.m_MonitorData); }
        public bool Read_0RR_Monitor() { return Read_0RR_Monitor(MonitorWindow.m_MonitorData); }
        public bool Read_0RC0() { return Read_Part("0RC", 0, MonitorWindow.m_MonitorData); }
        public bool Read_0RC1() { return Read_Part("0RC", 1, MonitorWindow.m_MonitorData); }
        public bool Read_0RC2() { return Read_Part("0RC", 2, MonitorWindow.m_MonitorData); }
        public bool Read_0RK0() { return Read_Part("0RK", 0, MonitorWindow.m_MonitorData); }
        public bool Read_0RK1() { return Read_Part("0RK", 1, MonitorWindow.m_MonitorData); }
        public bool Read_0RK2() { return Read_Part("0RK", 2, MonitorWindow.m_MonitorData); }
        public bool Read_0RK3() { return Read_Part("0RK", 3, MonitorWindow.m_MonitorData); }
        public bool Read_0RK4() { return Read_Part("0RK", 4, MonitorWindow.m_MonitorData); }
        public bool Read_0RK5() { return Read_Part("0RK", 5, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ0() { return Read_Part("0RJ", 0, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ1() { return Read_Part("0RJ", 1, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ2() { return Read_Part("0RJ", 2, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ3() { return Read_Part("0RJ", 3, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ4() { return Read_Part("0RJ", 4, MonitorWindow.m_MonitorData); }
        public bool Read_0RJ5() { return Read_Part("0RJ", 5, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ0() { return Read_Part("0RQ", 0, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ1() { return Read_Part("0RQ", 1, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ2() { return Read_Part("0RQ", 2, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ3() { return Read_Part("0RQ", 3, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ4() { return Read_Part("0RQ", 4, MonitorWindow.m_MonitorData); }
        public bool Read_0RQ5() { return Read_Part("0RQ", 5, MonitorWindow.m_MonitorData); }
        public bool Read_0Rc() { return Read_Block("0Rc", MonitorWindow.m_MonitorData); }
        public bool Read_0Rk() { return Read_Block("0Rk", MonitorWindow.m_MonitorData); }
        public bool Read_0Rj() { return Read_Block("0Rj", MonitorWindow.m_MonitorData); }
        public bool Read_0Rq() { return Read_Block("0Rq", MonitorWindow.m_MonitorData); }
        public bool Read_0CT() { return Read_Block("0CT", MonitorWindow.m_MonitorData); }
        public bool Read_0CK() { return Read_Block("0CK", MonitorWindow.m_MonitorData); }
        public bool Read_0CJ() { return Read_Block("0CJ", MonitorWindow.m_MonitorData); }
        public bool Read_0CQ() { return Read_Block("0CQ", MonitorWindow.m_MonitorData); }

        /// <summary>
        /// 0CA (78行): 行0 IN・OUT・FLAG1-216、行1 FLAG217-256・RUN/INIT・旧マルチON・OFF、
        /// 行2- カウンタ・ONタイマ・OFFタイマ1・OFFタイマ2 (各19行)
        /// </summary>
        public bool Read_0CA(MonitorData m)
        {
            List<string> l;
            if (!StartSend_USB_N3ForMonitor("0CA\r\n", Common.D_SEND_LENGTH, out l))
            {
                return false;
            }
            return Parse(() =>
            {
                InOutFlag(m, l[0]);
                Nibbles(l[1], 0, 10, m.FLAGMonitorIO, 216);
                RunInit(m, l[1], 10);
                Nibbles(l[1], 11, 16, m.OldMultiMonitorIO_ON, 0);
                Nibbles(l[1], 27, 16, m.OldMultiMonitorIO_OFF, 0);
                for (int kind = 0; kind < 4; kind++)
                {
                    Block(m, l, 2 + kind * 19, 19, kind);
                }
            });
        }

        /// <summary>0CS (3行): 行0 IN・OUT・FLAG1-216、行1 FLAG217-464、行2 FLAG465-512・RUN/INIT・旧マルチON・OFF</summary>
        public bool Read_0CS(MonitorData m)
        {
            List<string> l;
            if (!StartSend_USB_N3ForMonitor("0CS\r\n", Common.D_SEND_LENGTH, out l))
            {
                return false;
            }
            return Parse(() =>
            {
                InOutFlag(m, l[0]);
                Nibbles(l[1], 0, 62, m.FLAGMonitorIO, 216);
                Nibbles(l[2], 0, 12, m.FLAGMonitorIO, 464);
                RunInit(m, l[2], 12);
                Nibbles(l[2], 13, 16, m.OldMultiMonitorIO_ON, 0);
                Nibbles(l[2], 29, 16, m.OldMultiMonitorIO_OFF, 0);
            });
        }

        /// <summary>0Rz: Ether 8バイト (最上位バイトが先)</summary>
        public bool Read_0Rz(MonitorData m) { return Read_Bytes("0Rz", 8, true, m.EtherMonitorIO); }
        /// <summary>0RZ: Ether1-8 の1バイト</summary>
        public bool Read_0RZ(MonitorData m) { return Read_Bytes("0RZ", 1, false, m.EtherMonitorIO); }
        /// <summary>0Rf: 新マルチ 8バイト (最上位バイトが先)</summary>
        public bool Read_0Rf(MonitorData m) { return Read_Bytes("0Rf", 8, true, m.NewMultiMonitorIO); }

        /// <summary>0RR: RUN (コマンド体系1は0以外、他は bit0 が1で bit2 が0)、INIT (bit1)</summary>
        public bool Read_0RR_Monitor(MonitorData m)
        {
            string s;
            if (!StartSend_USB("0RR\r\n", Common.D_SEND_LENGTH, out s))
            {
                return false;
            }
            return Parse(() =>
            {
                int d = int.Parse(s.Substring(3, 1));
                // The single character after "0RR" is parsed as a decimal digit, so a letter there
                // gives error 10. For example, d = 5 gives RUN on for command-type-1 models but
                // off for the others, because bit 2 is set.
                m.RUNMonitorIO.IO_State = Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) ? d != 0 : (d & 1) != 0 && (d & 4) == 0;
                m.INITMonitorIO.IO_State = (d & 2) != 0;
            });
        }

        /// <summary>0RCn: カウンタ16個×2桁 (枠 16n から)、0RKn・0RJn・0RQn: タイマ8個×4桁 (枠 8n から)</summary>
        public bool Read_Part(string cmd, int part, MonitorData m)
        {
            string s;
            if (!StartSend_USB(cmd + part + "\r\n", Common.D_SEND_LENGTH, out s))
            {
                return false;
            }
            // Counters are 2 hex digits each, so 16 fit in 32 characters, starting at slot 16 ×
            // part. Timers are 4 digits each, so 8 fit, starting at slot 8 × part. For example,
            // 0RK3 fills slots 24 to 31, and 0RC2 fills slots 32 to 47, which SetSlot maps to
            // flags 16 to 31.
            int width = cmd == "0RC" ? 2 : 4;
            return Parse(() => Fields(m, s, 4, width, 32 / width, part * 32 / width, Kind(cmd)));
        }

        /// <summary>0Rc・0Rk・0Rj・0Rq (64枠)、0CT・0CK・0CJ・0CQ (272枠): 1行15個×4桁</summary>
        public bool Read_Block(string cmd, MonitorData m)
        {
            List<string> l;
            if (!StartSend_USB_N3ForMonitor(cmd + "\r\n", Common.D_SEND_LENGTH, out l))
            {
                return false;
            }
            // Every line of the reply is decoded, so the number of slots filled follows the number
            // of lines the controller sends.
            return Parse(() => Block(m, l, 0, l.Count, Kind(cmd)));
        }

        private bool Read_Bytes(string cmd, int count, bool highFirst, MonitorIO[] io)
        {
            string s;
            if (!StartSend_USB(cmd + "\r\n", Common.D_SEND_LENGTH, out s))
            {
                return false;
            }
            // エコーだけの応答はデータなし (状態はそのまま)
            return s.Contains(cmd + "\r\n") || Parse(() => Bytes(s, 3, count, highFirst, io));
        }
        #endregion

        #region 強制出力
        public bool Send_ForcedOutput(Common.Signal_Type type, int index, int onoff)
        {
            return Send_ForcedOutput(type, index, onoff, MonitorWindow.m_MonitorData);
        }

        /// <summary>
        /// OUT: 0WO + OUTの2バイト、FLAG: 機種5-10と4の370以上は 0Wf + 番号3桁 + 0/1、
        /// コマンド体系1は 0WS + 4バイト、他は 0Ws + 6バイト。バイトは m の状態の index (0から) を onoff にしたもの
        /// </summary>
        public bool Send_ForcedOutput(Common.Signal_Type type, int index, int onoff, MonitorData m)
        {
            string send;
            string reply;
            if (type == Common.Signal_Type.Out)
            {
                // OUT uses two bytes with the lowest byte first, built from the current OUT states
                // with one signal replaced.
                send = "0WO" + StateBytes(m.OUTMonitorIO, 2, false, index, onoff);
            }
            else if (type != Common.Signal_Type.Flag)
            {
                return false;
            }
            else if (Common.g_ControllerType >= 5 || (Common.g_ControllerType == 4 && Common.g_Version >= 370))
            {
                // The flag number is one-based in three hex digits; index 9 switched on sends
                // "0Wf00A1".
                send = "0Wf" + (index + 1).ToString("X3") + onoff;
            }
            else if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
            {
                send = "0WS" + StateBytes(m.FLAGMonitorIO, 4, true, index, onoff);
            }
            else
            {
                send = "0Ws" + StateBytes(m.FLAGMonitorIO, 6, true, index, onoff);
            }
            return StartSend_USB(send + "\r\n", Common.D_SEND_LENGTH, out reply);
        }
        #endregion

        #region 解析
        /// <summary>コマンドの3文字目から値の種類: 0 カウンタ (C, c, T)、1 ONタイマ (K)、2 OFFタイマ1 (J)、3 OFFタイマ2 (Q)</summary>
        private static int Kind(string cmd)
        {
            // 'T' is treated as 'C', and lower-case letters are upper-cased. For example, 0Rk
            // gives 1, 0CJ gives 2 and 0Rq gives 3. Any other letter gives -1, which SetSlot
            // stores as OFF-timer 2.
            return "CKJQ".IndexOf(cmd[2] == 'T' ? 'C' : char.ToUpper(cmd[2]));
        }

        /// <summary>行0: IN1-16 4桁、OUT1-16 4桁、FLAG1-216 54桁</summary>
        private static void InOutFlag(MonitorData m, string s)
        {
            Nibbles(s, 0, 4, m.INMonitorIO, 0);
            Nibbles(s, 4, 4, m.OUTMonitorIO, 0);
            Nibbles(s, 8, 54, m.FLAGMonitorIO, 0);
        }

        /// <summary>RUN/INIT の1桁: bit0 RUN、bit1 INIT</summary>
        private static void RunInit(MonitorData m, string s, int pos)
        {
            int v = Convert.ToInt32(s.Substring(pos, 1), 16);
            m.RUNMonitorIO.IO_State = (v & 1) != 0;
            m.INITMonitorIO.IO_State = (v & 2) != 0;
        }

        /// <summary>1桁に4信号 (最下位ビットが若い番号) の並びを io[first] から。配列の外は読み捨て</summary>
        private static void Nibbles(string s, int pos, int digits, MonitorIO[] io, int first)
        {
            for (int d = 0; d < digits; d++)
            {
                // Each hex digit covers four signals with the lowest bit first. Digit 'A' (1010)
                // turns on first+1 and first+3 and turns off first and first+2.
                int v = Convert.ToInt32(s.Substring(pos + d, 1), 16);
                for (int j = 0; j < 4; j++)
                {
                    if (first + 4 * d + j < io.Length)
                    {
                        io[first + 4 * d + j].IO_State = (v & (1 << j)) != 0;
                    }
                }
            }
        }

        /// <summary>1バイト2桁 (上位ニブルが先)。highFirst なら最上位バイトが先、でなければ最下位バイトが先</summary>
        private static void Bytes(string s, int pos, int count, bool highFirst, MonitorIO[] io)
        {
            for (int b = 0; b < count; b++)
            {
                // The low nibble, which comes second, fills signals 8b to 8b+3, and the high
                // nibble fills 8b+4 to 8b+7. For example, a 0RZ reply "0RZA5" sets Ether signals
                // 0, 2, 5 and 7.
                int p = pos + 2 * (highFirst ? count - 1 - b : b);
                Nibbles(s, p + 1, 1, io, 8 * b);
                Nibbles(s, p, 1, io, 8 * b + 4);
            }
        }

        /// <summary>io の状態を bytes 形式に (index の信号だけ onoff にする)</summary>
        private static string StateBytes(MonitorIO[] io, int count, bool highFirst, int index, int onoff)
        {
            string s = "";
            for (int b = 0; b < count; b++)
            {
                int v = 0;
                for (int j = 0; j < 8; j++)
                {
                    // io must have at least 8 × count entries, and only onoff == 1 counts as on.
                    // For example, OUT with index 3 switched on and all others off gives "0800".
                    // Four bytes high-first with index 9 on gives "00000200".
                    if (8 * b + j == index ? onoff == 1 : io[8 * b + j].IO_State)
                    {
                        v |= 1 << j;
                    }
                }
                s = highFirst ? v.ToString("X2") + s : s + v.ToString("X2");
            }
            return s;
        }

        /// <summary>lines[from] から n 行: 1行15個×4桁、枠 = 行 × 15 + 位置</summary>
        private static void Block(MonitorData m, List<string> lines, int from, int n, int kind)
        {
            for (int i = 0; i < n; i++)
            {
                // Line i fills slots 15i to 15i+14, so 19 lines cover slots 0 to 284.
                Fields(m, lines[from + i], 0, 4, 15, i * 15, kind);
            }
        }

        /// <summary>width 桁の16進の値を最大 count 個 (行末まで) 読み、枠 firstSlot から入れる</summary>
        private static void Fields(MonitorData m, string s, int pos, int width, int count, int firstSlot, int kind)
        {
            // Stops at CR or at the end of the string, so a shorter last line fills fewer slots.
            // For example, 40 characters before CR at width 4 gives 10 fields.
            int end = s.IndexOf('\r') < 0 ? s.Length : s.IndexOf('\r');
            for (int f = 0; f < count && pos + (f + 1) * width <= end; f++)
            {
                SetSlot(m, firstSlot + f, kind, Convert.ToInt32(s.Substring(pos + f * width, width), 16));
            }
        }

        /// <summary>枠 slot (OUTの数より前は OUT、以降は FLAG) にカウント、またはタイマ (1/10秒) を入れる</summary>
        private static void SetSlot(MonitorData m, int slot, int kind, int value)
        {
            // The first 16 slots are OUT, and later slots map to FLAG at slot - 16, so slot 20 is
            // FLAG index 4. Slots past the array are ignored. Timers are stored in tenths, so a
            // raw 1234 becomes 123.4.
            MonitorIO[] io = slot < Common.D_OUT_NUM ? m.OUTMonitorIO : m.FLAGMonitorIO;
            int i = slot < Common.D_OUT_NUM ? slot : slot - Common.D_OUT_NUM;
            if (i >= io.Length)
            {
                return;
            }
            if (kind == 0)
            {
                io[i].Count = value;
            }
            else if (kind == 1)
            {
                io[i].ONTimer = value / 10d;
            }
            else if (kind == 2)
            {
                io[i].OFFTimer1 = value / 10d;
            }
            else
            {
                io[i].OFFTimer2 = value / 10d;
            }
        }
        #endregion
    }
}
