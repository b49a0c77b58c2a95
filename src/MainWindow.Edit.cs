/*
 * Part of the main window that edits program rows and multi-command data. DataIn and ComData copy
 * and compare rows by command code, with SignalItem_Command_Change mapping a hex command to the
 * screen's signal item. CheckingBeforeDataIn normalises values read from the controller before
 * they are compared. Multi_CommandChange packs each multi command's checks and ON/OFF states into
 * hex strings in Common's static lists, which FileWrite saves, and the _Reverse methods unpack one
 * entry back into m_CommonData. The last region keeps the fixed-length undo/redo history list and
 * compares snapshots field by field.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using static RalleRia.CommonData;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        #region プログラム行のコピー・比較
        /// <summary>
        /// src のプログラム内容を dst に写す (dst の番号 strOutNo はそのまま)。
        /// 信号はコマンドから画面の信号項目に置き換える。
        /// </summary>
        public void DataIn(ProgramData dst, ProgramData src)
        {
            // strOutNo is not copied, so the row keeps its own number. Signals are looked up again
            // from their command codes rather than taken from src.
            dst.strEnable = src.strEnable;
            dst.signalitem_1 = SignalItem_Command_Change(src.signalitem_1.strCommand);
            dst.strCondition1_2 = src.strCondition1_2;
            dst.strJoin = src.strJoin;
            dst.signalitem_2 = SignalItem_Command_Change(src.signalitem_2.strCommand);
            dst.strCondition2_2 = src.strCondition2_2;
            dst.strStatus = src.strStatus;
            dst.strStatusCount = src.strStatusCount;
            dst.strWaitTime = src.strWaitTime;
            // The signal is set before its period: choosing a time item rewrites the period.
            dst.signalitem_3 = SignalItem_Command_Change(src.signalitem_3.strCommand);
            dst.strPeriod2 = src.strPeriod2;
            dst.strPerJoin = src.strPerJoin;
            dst.signalitem_4 = SignalItem_Command_Change(src.signalitem_4.strCommand);
            dst.strPeriod4 = src.strPeriod4;
        }

        /// <summary>
        /// 二つのプログラム行が同じ内容か (コントローラへ書き込む項目を比べる)
        /// </summary>
        public bool ComData(ProgramData a, ProgramData b)
        {
            // strOutNo and strStatusCount are left out, and signals are compared by command
            // string, so two rows that point at different item objects with the same code count as
            // equal.
            return a.strEnable == b.strEnable
                && a.signalitem_1.strCommand == b.signalitem_1.strCommand
                && a.strCondition1_2 == b.strCondition1_2
                && a.strJoin == b.strJoin
                && a.signalitem_2.strCommand == b.signalitem_2.strCommand
                && a.strCondition2_2 == b.strCondition2_2
                && a.strStatus == b.strStatus
                && a.strWaitTime == b.strWaitTime
                && a.signalitem_3.strCommand == b.signalitem_3.strCommand
                && a.strPeriod2 == b.strPeriod2
                && a.strPerJoin == b.strPerJoin
                && a.signalitem_4.strCommand == b.signalitem_4.strCommand
                && a.strPeriod4 == b.strPeriod4;
        }

        /// <summary>
        /// コマンド (16進4桁) に当たる画面の信号項目を返す。
        /// IN n = n、OUT n = 100 + n、FLAG n = 256 + n、RUN 1001、INIT 1002、Ether n = 10FF + n、
        /// 旧マルチ n = 2000 + n、新マルチ n = 2100 + n (16進)、ON条件 00C9、時間 00D3。
        /// 当てはまらないコマンドはそのコマンドを持つ新しい項目にする。
        /// </summary>
        public SignalItem SignalItem_Command_Change(string strCommand)
        {
            int code;
            // HexNumber accepts plain hex digits with no "0x" prefix. Text that doesn't parse and
            // the code 0 both give item_shoki.
            if (!int.TryParse(strCommand, System.Globalization.NumberStyles.HexNumber, null, out code) || code == 0)
            {
                return item_shoki;
            }

            SignalItem[][] lists = { m_CommonData.signalIN, m_CommonData.signalOUT, m_CommonData.signalFLAG,
                                     m_CommonData.signalEther, m_CommonData.signalOldMulti, m_CommonData.signalNewMulti };
            // OUT and FLAG start at decimal 101 and 257 (0x65 and 0x101). Each range runs for its
            // list's length, the lists are tried in this order, and the first range holding the
            // code wins. For example, "1102" parses to 0x1102, which is index 2 of signalEther
            // when no earlier range reaches it.
            int[] firstCodes = { 0x0001, 101, 257, 0x1100, 0x2001, 0x2101 };
            for (int k = 0; k < lists.Length; k++)
            {
                if (code >= firstCodes[k] && code < firstCodes[k] + lists[k].Length)
                {
                    return lists[k][code - firstCodes[k]];
                }
            }

            // These fixed codes are reached only when no list range covers the code.
            switch (code)
            {
                case 0x1001: return item_RUN;
                case 0x1002: return item_INIT;
                case 0x00C9: return item_ON_Condition;
                case 0x00D3: return item_Time;
            }
            // The new item keeps the original text, not a padded form of it.
            return new SignalItem { strCommand = strCommand };
        }

        /// <summary>
        /// コントローラから読んだ項目を比較の前に揃える: 旧コマンドを新コマンドに変換し、
        /// 項目の桁数まで左に "0" を埋める。
        /// </summary>
        /// <param name="nItem">ProgramData.Item の番号</param>
        /// <param name="strData">読んだ値</param>
        /// <param name="strPeriod">OFF条件の周期 (9, 13 の呼び出しで渡される。変換には使わない)</param>
        public string CheckingBeforeDataIn(int nItem, string strData, string strPeriod = "")
        {
            Hashtable table = null;
            // Items the switch doesn't name keep width 4 and no table.
            int width = 4;
            switch ((ProgramData.Item)nItem)
            {
                case ProgramData.Item.Con1No:
                case ProgramData.Item.PeriodNo:
                    table = Common.g_Con41Gengo_n;
                    break;
                case ProgramData.Item.State:
                    table = Common.g_Con21Gengo_n;
                    break;
                case ProgramData.Item.WaitTimeType:
                    table = Common.g_Con31Gengo_n;
                    break;
                case ProgramData.Item.PeriodState:
                case ProgramData.Item.PeriodState2:
                    table = Common.g_Con42Gengo_n;
                    break;
                case ProgramData.Item.Con1State:
                case ProgramData.Item.ConLogic:
                case ProgramData.Item.Con2State:
                case ProgramData.Item.PeriodLogic:
                    width = 2;
                    break;
                case ProgramData.Item.OnState:
                    width = 1;
                    break;
            }
            // Null becomes an empty string and comes back as all zeros, for example "0000" at
            // width 4.
            string data = (strData ?? "").Trim();
            // The lookup uses the trimmed text as an exact key, and a value not in the table
            // passes through unchanged.
            if (table != null && table.ContainsKey(data))
            {
                data = table[data].ToString();
            }
            // PadLeft never shortens, so longer values are kept whole. For example, Con1State "1"
            // becomes "01", and Con1No "12" with no table match becomes "0012".
            return data.PadLeft(width, '0');
        }

        /// <summary>
        /// 旧バージョンのコマンドを新しいコマンドに変換する (CommandHenkan の逆)
        /// </summary>
        private void CommandHenkan_Shin(ProgramData tsfData)
        {
            //「状態」
            tsfData.strStatus = CheckingBeforeDataIn((int)ProgramData.Item.State, tsfData.strStatus);
            //「時間指定」
            tsfData.strWaitTime = CheckingBeforeDataIn((int)ProgramData.Item.WaitTimeType, tsfData.strWaitTime);
            //「command」
            tsfData.signalitem_1 = SignalItem_Command_Change(CheckingBeforeDataIn((int)ProgramData.Item.Con1No, tsfData.signalitem_1.strCommand));
            // Only signalitem_1 and signalitem_3 go through conversion and remapping. As in
            // DataIn, signalitem_3 is set before strPeriod2.
            tsfData.signalitem_3 = SignalItem_Command_Change(CheckingBeforeDataIn((int)ProgramData.Item.PeriodNo, tsfData.signalitem_3.strCommand));
            //「2set時間指定」
            tsfData.strPeriod2 = CheckingBeforeDataIn((int)ProgramData.Item.PeriodState, tsfData.strPeriod2);
            // Both period states use the g_Con42Gengo_n table.
            tsfData.strPeriod4 = CheckingBeforeDataIn((int)ProgramData.Item.PeriodState2, tsfData.strPeriod4);
        }
        #endregion

        #region マルチ命令の文字列 (0RH / 0Rl / 0Re)
        /// <summary>
        /// マルチ命令の設定 (チェック・ON/OFF) を書込み用の文字列 g_0RH_List / g_0Rl_List / g_0Re_List にする
        /// </summary>
        public static void Multi_CommandChange()
        {
            // Each string is padded on the right with "0" to the length of its default. PadRight
            // never shortens, so a longer string stays as built.
            for (int i = 0; i < Common.g_0RH_List.Length; i++)
            {
                Common.g_0RH_List[i] = CheckToCommand_0RH(i).PadRight(Common.D_OLDBIT_Default.Length, '0');
            }
            for (int i = 0; i < Common.g_0Rl_List.Length; i++)
            {
                Common.g_0Rl_List[i] = CheckToCommand_0Rl(i).PadRight(Common.D_BIT_Default.Length, '0');
                // g_0Re_List is indexed with the same i, so it needs at least as many entries as
                // g_0Rl_List.
                Common.g_0Re_List[i] = CheckToCommand_0Re(i).PadRight(Common.D_BIT_ONOFF_Default.Length, '0');
            }
        }

        /// <summary>旧マルチ i: AND/OR + IN + OUT + FLAG のチェック (1バイト = 16進2桁、ビット0 = 若い番号)</summary>
        public static string CheckToCommand_0RH(int i)
        {
            // check must be exactly "1" to set a bit; any other text gives 0.
            return MultiToCommand(m_CommonData.oldMultiData[i], true, d => d.check == "1");
        }

        /// <summary>新マルチ i: AND/OR + IN + OUT + FLAG のチェック</summary>
        public static string CheckToCommand_0Rl(int i)
        {
            return MultiToCommand(m_CommonData.newMultiData[i], true, d => d.check == "1");
        }

        /// <summary>新マルチ i: IN + OUT + FLAG の ON/OFF (onoff 0 = ON がビット 1)</summary>
        public static string CheckToCommand_0Re(int i)
        {
            // There is no AndOr digit here. Any onoff other than 1 sets the bit, so onoff 0 gives
            // bit 1.
            return MultiToCommand(m_CommonData.newMultiData[i], false, d => d.onoff != 1);
        }

        /// <summary>g_0RH_List[i] を旧マルチ i のチェックに戻す</summary>
        public static void CheckToCommand_0RH_Reverse(int i)
        {
            // Unpacking writes "1" or "0" for every bit, so any other check text is normalised.
            CommandToMulti(Common.g_0RH_List[i], m_CommonData.oldMultiData[i], true, (d, bit) => d.check = bit ? "1" : "0");
        }

        /// <summary>g_0Rl_List[i] を新マルチ i のチェックに戻す</summary>
        public static void CheckToCommand_0Rl_Reverse(int i)
        {
            CommandToMulti(Common.g_0Rl_List[i], m_CommonData.newMultiData[i], true, (d, bit) => d.check = bit ? "1" : "0");
        }

        /// <summary>g_0Re_List[i] を新マルチ i の ON/OFF に戻す</summary>
        public static void CheckToCommand_0Re_Reverse(int i)
        {
            // A set bit gives onoff 0 and a clear bit gives 1, so values other than 0 and 1 come
            // back as one of these two.
            CommandToMulti(Common.g_0Re_List[i], m_CommonData.newMultiData[i], false, (d, bit) => d.onoff = bit ? 0 : 1);
        }

        private static string MultiToCommand(MultiData multi, bool andOr, Func<Multi_SignalData, bool> bit)
        {
            // AndOr is written with ToString ahead of the bytes, and CommandToMulti reads it back
            // as a single hex digit.
            string str = andOr ? multi.AndOr.ToString() : "";
            foreach (Multi_SignalData[] data in new[] { multi.IN_Data, multi.OUT_Data, multi.FLAG_Data })
            {
                // Integer division means only whole groups of 8 are packed, and items beyond the
                // last multiple of 8 are skipped.
                for (int k = 0; k < data.Length / 8; k++)
                {
                    int value = 0;
                    for (int j = 0; j < 8; j++)
                    {
                        // For example, in a group where only items 0 and 2 pass, the value is 1|4
                        // = 5.
                        if (bit(data[k * 8 + j])) value |= 1 << j;
                    }
                    // X2 gives two upper-case hex digits per byte, so with AndOr 1 and two IN
                    // bytes 5 and 0 the string starts "10500".
                    str += value.ToString("X2");
                }
            }
            return str;
        }

        private static void CommandToMulti(string str, MultiData multi, bool andOr, Action<Multi_SignalData, bool> set)
        {
            int pos = 0;
            if (andOr)
            {
                // The first character is read as one hex digit, and a non-hex character makes
                // Convert.ToInt32 throw.
                multi.AndOr = Convert.ToInt32(str.Substring(0, 1), 16);
                pos = 1;
            }
            foreach (Multi_SignalData[] data in new[] { multi.IN_Data, multi.OUT_Data, multi.FLAG_Data })
            {
                for (int k = 0; k < data.Length / 8; k++, pos += 2)
                {
                    // Bytes past the end of the string read as 0, so a short string clears the
                    // remaining items instead of failing.
                    int value = (pos + 2 <= str.Length) ? Convert.ToInt32(str.Substring(pos, 2), 16) : 0;
                    for (int j = 0; j < 8; j++)
                    {
                        set(data[k * 8 + j], (value & (1 << j)) != 0);
                    }
                }
            }
        }
        #endregion

        #region Undo_Redo の履歴
        /// <summary>確認用のデータが履歴 Number と同じか</summary>
        private static bool undo_redo_Data_Compare(int Number)
        {
            // Number must be a valid index in undo_redo_Data, because the list indexer throws
            // otherwise.
            return undo_Redo_Data_Check.SameAs(undo_redo_Data[Number]);
        }

        /// <summary>履歴 Number を空にする</summary>
        private static void undo_redo_ProgramReset(int Number)
        {
            // The slot gets a fresh empty snapshot, so the list length does not change.
            undo_redo_Data[Number] = new Undo_Redo_Data();
        }

        /// <summary>履歴が一杯のとき、いちばん古いものを捨てて一つずつ前に詰める</summary>
        private static void undo_redo_ProgramMove()
        {
            // Dropping the first entry and appending an empty one keeps the count fixed. The list
            // must not be empty, because RemoveAt(0) throws then.
            undo_redo_Data.RemoveAt(0);
            undo_redo_Data.Add(new Undo_Redo_Data());
        }

        partial class Undo_Redo_Data
        {
            private double dHardTimer1;           //ハードウェアタイマー１
            private double dHardTimer2;           //ハードウェアタイマー２
            private double dFlashInterval1;       //点滅間隔１
            private double dFlashOnTime1;         //点灯時間１
            private double dFlashInterval2;       //点滅間隔２
            private double dFlashOnTime2;         //点灯時間２
            private double dFlashInterval3;       //点滅間隔３
            private double dFlashOnTime3;         //点灯時間３
            private double dRunInitialTime;       //立ち上がり時間
            private int dTimeOutMin;              //TimeOutTime　Min
            private bool FLAGAdd;                 //加算選択

            /// <summary>すべての項目が other と同じか</summary>
            public bool SameAs(Undo_Redo_Data other)
            {
                // Elements of inputbox_Data are compared as strings through Cast, so each must be
                // a string or null. Every array given to SequenceEqual must be non-null, since
                // SequenceEqual throws on null. The doubles are compared with ==, so a NaN never
                // matches, even against itself.
                return inputbox_Data.Cast<string>().SequenceEqual(other.inputbox_Data.Cast<string>())
                    && Filename == other.Filename && PRJname == other.PRJname
                    && INmemo.SequenceEqual(other.INmemo) && OUTmemo.SequenceEqual(other.OUTmemo)
                    && FLAGmemo.SequenceEqual(other.FLAGmemo) && Ethermemo.SequenceEqual(other.Ethermemo)
                    && multiselect.SequenceEqual(other.multiselect) && old_multiselect.SequenceEqual(other.old_multiselect)
                    && onoff_multiselect.SequenceEqual(other.onoff_multiselect)
                    && multiselectmemo.SequenceEqual(other.multiselectmemo) && old_multiselectmemo.SequenceEqual(other.old_multiselectmemo)
                    && dTCPIP_MyAdress.SequenceEqual(other.dTCPIP_MyAdress) && dTCPIP_MyPort == other.dTCPIP_MyPort
                    && dTCPIP_DHCP == other.dTCPIP_DHCP && dTimeOutONOFF == other.dTimeOutONOFF
                    && dTimeOutSec == other.dTimeOutSec && dCTname == other.dCTname
                    && dTCPIP_MySubnetMask.SequenceEqual(other.dTCPIP_MySubnetMask)
                    && dTCPIP_DefaultGateway.SequenceEqual(other.dTCPIP_DefaultGateway)
                    && MyMacAddress.SequenceEqual(other.MyMacAddress)
                    && dHardTimer1 == other.dHardTimer1 && dHardTimer2 == other.dHardTimer2
                    && dFlashInterval1 == other.dFlashInterval1 && dFlashOnTime1 == other.dFlashOnTime1
                    && dFlashInterval2 == other.dFlashInterval2 && dFlashOnTime2 == other.dFlashOnTime2
                    && dFlashInterval3 == other.dFlashInterval3 && dFlashOnTime3 == other.dFlashOnTime3
                    && dRunInitialTime == other.dRunInitialTime && dTimeOutMin == other.dTimeOutMin
                    && FLAGAdd == other.FLAGAdd;
            }
        }
        #endregion
    }
}
