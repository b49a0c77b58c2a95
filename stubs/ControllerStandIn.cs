// Stand-in for the controller device (the unit at the other end of the USB cable), so that the
// program's USB code runs without one. It is not the real controller and runs no program: it
// keeps what the write commands send and answers the reads with it; what was never written reads
// as the empty start state (default rows and multis, zeros, all signals off). Its replies have the
// formats that CtrlUsbDevice and the main window's read code parse.
using System;
using System.Collections.Generic;
using System.Text;

namespace RalleRia
{
    /// <summary>
    /// コントローラの代役。要求1行 (CRLFまで) ごとに応答を作り、Send で読み出させる。
    /// 複数行の応答は空行で終わる。不明・不正な要求には "0%%01"。
    /// </summary>
    public class ControllerStandIn
    {
        #region 0RV の答え (テストで変えてよい)
        public int Type = 7;
        public int Version = 370;
        public int Oldt = 0;
        public string Model = "N3";
        /// <summary>電源投入時のDHCPモード切替設定 (0RP の最後の1桁)</summary>
        public int DhcpPowerOn = 1;
        #endregion

        private static readonly Encoding SJIS = Encoding.GetEncoding("Shift_JIS");
        /// <summary>有効 "0" + 初期値のプログラム行 (40文字)</summary>
        private const string DefaultRow = "0" + "0000" + "00" + "00" + "0000" + "00" + "0001" + "0000" + "00C9" + "FF01" + "00" + "0000" + "0000";

        private readonly List<byte> request = new List<byte>();
        private byte[] reply = new byte[0];
        private int replyPos = 0;

        private bool running = false;
        private bool forcedStop = false;
        /// <summary>プログラム行 (有効1文字 + 行データ)、null は初期値</summary>
        private readonly string[] rows = new string[Common.D_IO_NUM];
        /// <summary>書込みコマンドで受け取ったデータ (マルチ、名前、タイマ、ネットワーク、メモ)</summary>
        private readonly Dictionary<string, string> kept = new Dictionary<string, string>();
        private readonly bool[] outs = new bool[Common.D_OUT_NUM];
        private readonly bool[] flags = new bool[Common.D_NAIBU_O_NUM_MAX];
        /// <summary>IN、Ether、マルチの状態とカウンタ・タイマ: 代役では何もONにしない</summary>
        private readonly bool[] none = new bool[Common.D_NAIBU_O_NUM_MAX];

        #region USBの口
        /// <summary>受信: CRLFまでそろった要求に答える (読まれていない応答は捨てる)</summary>
        public void Receive(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                request.Add(data[i]);
                int n = request.Count;
                if (n >= 2 && request[n - 2] == '\r' && request[n - 1] == '\n')
                {
                    reply = SJIS.GetBytes(Answer(SJIS.GetString(request.ToArray(), 0, n - 2)) + "\r\n");
                    replyPos = 0;
                    request.Clear();
                }
            }
        }

        /// <summary>送信: 応答の続きを buffer に入れ、その長さを返す (0 = もうない)</summary>
        public int Send(byte[] buffer)
        {
            int n = Math.Min(buffer.Length, reply.Length - replyPos);
            Array.Copy(reply, replyPos, buffer, 0, n);
            replyPos += n;
            return n;
        }
        #endregion

        #region 応答
        private bool N3 { get { return Type >= 5 || (Type == 4 && Version >= 370); } }
        private string Run { get { return running && !forcedStop ? "1" : "0"; } }

        /// <summary>要求 (CRLFなし) への応答 (最後のCRLFなし)</summary>
        private string Answer(string req)
        {
            try
            {
                string cmd = req.Substring(0, 3);
                string arg = req.Substring(3);
                int n;
                switch (cmd)
                {
                    case "0RV": return cmd + Type.ToString("D2") + Version.ToString("D3") + Oldt + Model;
                    case "0RR": return cmd + ((running ? 1 : 0) | (forcedStop ? 4 : 0));
                    case "0WZ": forcedStop = Hex(arg, 0, 1) == 1; return cmd;
                    case "0WX": running = int.Parse(arg) == 1; return cmd;

                    // プログラム行
                    case "0WU": rows[Hex(arg, 0, 2) - 1] = arg.Substring(2, 41); return cmd;
                    case "0WD": rows[Hex(arg, 0, 3) - 1] = arg.Substring(3); return cmd;
                    case "0RD":
                    case "0Rd":
                        n = Hex(arg, 0, 2);
                        return n >= 1 && n <= rows.Length ? req.Substring(0, 5) + Row(n - 1) : req;
                    case "0CP": return ProgramLines();
                    case "0CB": return BulkLines(true);
                    case "0Cb": return BulkLines(false);

                    // マルチ (0WH/0RH 旧、0Wl/0Rl・0We/0Re 新)
                    case "0WH":
                    case "0Wl":
                    case "0We":
                        kept[cmd.Substring(2) + Hex(arg, 0, 2).ToString("X2")] = arg.Substring(2);
                        return cmd;
                    case "0RH":
                    case "0Rl":
                    case "0Re":
                        n = Hex(arg, 0, 2);
                        if (n < 1 || n > (cmd == "0RH" && !N3 ? Common.D_BIT_NUM_DEFAULT : Common.D_BIT_NUM))
                        {
                            return req;
                        }
                        return req.Substring(0, 5) + Multi(cmd.Substring(2), n);

                    // 名前、タイマ、ネットワーク、メモ
                    case "0WN": kept["N"] = arg; return cmd;
                    case "0RN": return cmd + Kept("N", "").PadLeft(Common.D_WORD_LENGTH);
                    case "0WT": Hex(arg, 0, 5); kept["T" + arg[0]] = arg.Substring(1, 4); return cmd;
                    case "0RT": return cmd + arg[0] + Kept("T" + arg[0], "0000");
                    case "0WP": kept["P"] = arg; return cmd;
                    case "0RP":
                        return cmd + Kept("P", new string('0', 29) + (Version >= 360 ? "00000" + new string(' ', 20) : ""))
                            + "000000000000" + DhcpPowerOn;
                    case "0WM": kept["M" + Hex(arg, 0, 4).ToString("X4")] = arg.Substring(4).PadRight(16, '\0').Substring(0, 16); return cmd;
                    case "0RM": return req.Substring(0, 7) + Kept("M" + Hex(arg, 0, 4).ToString("X4"), new string('\0', 16));

                    // 強制出力
                    case "0WO": SetBytes(outs, arg, 2, false); return cmd;
                    case "0WS": SetBytes(flags, arg, 4, true); return cmd;
                    case "0Ws": SetBytes(flags, arg, 6, true); return cmd;
                    case "0Wf": flags[Hex(arg, 0, 3) - 1] = Hex(arg, 3, 1) == 1; return cmd;

                    // モニタ (1行)
                    case "0RI": return cmd + Bytes(none, 2, false) + Bytes(outs, 2, false);
                    case "0RS": return cmd + Bytes(flags, 4, true);
                    case "0Rs": return cmd + Bytes(flags, 6, true);
                    case "0RB": return cmd + Bytes(none, 2, false) + Bytes(none, 2, false);
                    case "0RZ": return cmd + Bytes(none, 1, false);
                    case "0Rz":
                    case "0Rf": return cmd + Bytes(none, 8, true);
                    case "0RC":
                    case "0RK":
                    case "0RJ":
                    case "0RQ": Hex(arg, 0, 1); return req.Substring(0, 4) + new string('0', 32);

                    // モニタ (複数行): 状態の行、続いてカウンタ・ONタイマ・OFFタイマ1・OFFタイマ2 (1行15個×4桁)
                    case "0Ca":
                        return Lines(4, Common.D_IO_NUM_DEFAULT, Nib(none, 0, 4) + Nib(outs, 0, 4) + Nib(flags, 0, 12) + Run + Nib(none, 0, 4) + Nib(none, 0, 4));
                    case "0CA":
                        return Lines(4, Common.D_IO_NUM, Nib(none, 0, 4) + Nib(outs, 0, 4) + Nib(flags, 0, 54),
                            Nib(flags, 216, 10) + Run + Nib(none, 0, 16) + Nib(none, 0, 16));
                    case "0CS":
                        return Lines(0, 0, Nib(none, 0, 4) + Nib(outs, 0, 4) + Nib(flags, 0, 54), Nib(flags, 216, 62),
                            Nib(flags, 464, 12) + Run + Nib(none, 0, 16) + Nib(none, 0, 16));
                    case "0Rc":
                    case "0Rk":
                    case "0Rj":
                    case "0Rq": return Lines(1, Common.D_IO_NUM_DEFAULT);
                    case "0CT":
                    case "0CK":
                    case "0CJ":
                    case "0CQ": return Lines(1, Common.D_IO_NUM);
                }
            }
            catch (Exception)
            {
            }
            return "0%%01";
        }

        private string Kept(string key, string empty)
        {
            string value;
            return kept.TryGetValue(key, out value) ? value : empty;
        }

        /// <summary>行 i (0から)。コマンド体系1の機種の初期値は「状態」が2桁</summary>
        private string Row(int i)
        {
            return rows[i] ?? (Common.D_COMMAND_TYPE1.Contains(Model) ? DefaultRow.Remove(15, 2) : DefaultRow);
        }

        /// <summary>0CP: 有効の文字を9行に分け、続いて1行1行分の行データ</summary>
        private string ProgramLines()
        {
            string enable = "";
            string[] lines = new string[9 + rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                enable += Row(i).Substring(0, 1);
                lines[9 + i] = Row(i).Substring(1);
            }
            int per = (enable.Length + 8) / 9;
            for (int k = 0; k < 9; k++)
            {
                lines[k] = enable.Substring(k * per, Math.Min(per, enable.Length - k * per));
            }
            return Lines(0, 0, lines);
        }

        /// <summary>
        /// 0CB (N3: 272行分と新マルチ64個) / 0Cb (64行分と旧マルチ16個): 有効の文字を62文字ずつ、
        /// 行データを 62文字と 58文字 (続きがあれば +4文字) の交互に。続いてマルチ:
        /// 0CB は AND/OR を32個ずつ、本体の62文字を1個1行、残りの10文字を6個ずつ。
        /// 0Cb は AND/OR 16個 + 1個目の本体20文字、残りの本体を3個ずつ
        /// </summary>
        private string BulkLines(bool n3)
        {
            string enable = "", records = "", heads = "", bodies = "", tails = "";
            for (int i = 0; i < (n3 ? rows.Length : Common.D_IO_NUM_DEFAULT); i++)
            {
                enable += Row(i).Substring(0, 1);
                records += Row(i).Substring(1);
            }
            List<string> lines = Cut(enable, 62);
            for (int k = 0, pos = 0, w = 0; pos < records.Length; k++, pos += w)
            {
                w = Math.Min(k % 2 == 0 ? 62 : 58, records.Length - pos);
                lines.Add(records.Substring(pos, w) + (k % 2 == 1 && pos + w < records.Length ? "0000" : ""));
            }
            for (int n = 1; n <= (n3 ? Common.D_BIT_NUM : Common.D_BIT_NUM_DEFAULT); n++)
            {
                string multi = Multi(n3 ? "l" : "H", n);
                heads += multi[0];
                bodies += multi.Substring(1, n3 ? 62 : 20);
                tails += multi.Substring(n3 ? 63 : 21);
            }
            if (n3)
            {
                lines.AddRange(Cut(heads, 32));
                lines.AddRange(Cut(bodies, 62));
                lines.AddRange(Cut(tails, 60));
            }
            else
            {
                lines.Add(heads + bodies.Substring(0, 20));
                lines.AddRange(Cut(bodies.Substring(20), 60));
            }
            return Lines(0, 0, lines.ToArray());
        }

        /// <summary>マルチ n (1から) の書かれた文字列 (kind: H 旧、l 新、e ON/OFF)。書かれていなければプログラムの初期値</summary>
        private string Multi(string kind, int n)
        {
            return Kept(kind + n.ToString("X2"), kind == "l" ? Common.D_BIT_Default
                : kind == "e" ? Common.D_BIT_Default.Substring(0, 1) + Common.D_BIT_ONOFF_Default
                : Common.D_OLDBIT_Default.Substring(0, N3 ? Common.D_OLDBIT_Default.Length : 21));
        }

        private static List<string> Cut(string text, int width)
        {
            List<string> lines = new List<string>();
            for (int pos = 0; pos < text.Length; pos += width)
            {
                lines.Add(text.Substring(pos, Math.Min(width, text.Length - pos)));
            }
            return lines;
        }

        /// <summary>複数行の応答: head の各行、続いて 0 の値 slots 個ずつの表を blocks 回</summary>
        private static string Lines(int blocks, int slots, params string[] head)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in head)
            {
                sb.Append(line).Append("\r\n");
            }
            for (int b = 0; b < blocks; b++)
            {
                for (int s = 0; s < slots; s += 15)
                {
                    sb.Append('0', 4 * Math.Min(15, slots - s)).Append("\r\n");
                }
            }
            return sb.ToString();
        }
        #endregion

        #region 変換
        private static int Hex(string s, int pos, int len)
        {
            return Convert.ToInt32(s.Substring(pos, len), 16);
        }

        /// <summary>1桁に4信号 (最下位ビットが若い番号)</summary>
        private static string Nib(bool[] bits, int first, int digits)
        {
            string s = "";
            for (int d = 0; d < digits; d++)
            {
                int v = 0;
                for (int j = 0; j < 4; j++)
                {
                    v |= bits[first + 4 * d + j] ? 1 << j : 0;
                }
                s += v.ToString("X1");
            }
            return s;
        }

        /// <summary>1バイト2桁。highFirst なら最上位バイトが先、でなければ最下位バイトが先</summary>
        private static string Bytes(bool[] bits, int count, bool highFirst)
        {
            string s = "";
            for (int b = 0; b < count; b++)
            {
                string x = Nib(bits, 8 * b + 4, 1) + Nib(bits, 8 * b, 1);
                s = highFirst ? x + s : s + x;
            }
            return s;
        }

        private static void SetBytes(bool[] bits, string arg, int count, bool highFirst)
        {
            for (int b = 0; b < count; b++)
            {
                int v = Hex(arg, 2 * (highFirst ? count - 1 - b : b), 2);
                for (int j = 0; j < 8; j++)
                {
                    bits[8 * b + j] = (v & (1 << j)) != 0;
                }
            }
        }
        #endregion
    }
}
