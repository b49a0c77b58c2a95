/*
 * Saves a project in two steps. SaveDataGet turns the project data into text lines held in
 * m_arrLines, and SavePosData then writes the title, the version and those lines to the chosen
 * path with FileStream.FileEncoding. SaveDataGet must run before SavePosData, because SavePosData
 * writes whatever m_arrLines holds at that moment. Every block after the two header lines is
 * written by AddSection as a header, a count and that many item lines. The multi-command sections
 * are copied from Common's static lists as they stand, so Multi_CommandChange has to refresh them
 * first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalleRia
{
    /// <summary>
    /// プロジェクトファイルの保存。
    /// 1行目タイトル、2行目バージョン、その後に MainWindow.ReadFileHex が読む区分
    /// ([見出し]、件数、件数分の行) を書く。
    /// </summary>
    public class FileWrite
    {
        // MainWindow 型のフィールドがあると Mono (テスト) でこのクラスが読めないため object で持つ
        private object m_frmMain = null;
        private string m_strTitle = "";
        private string m_strVersion = "";
        private string m_strFileName = "";
        /// <summary>3行目以降 (SaveDataGet で作る)</summary>
        private List<string> m_arrLines = new List<string>();

        public MainWindow frmMainEdit
        {
            // The getter casts the stored object back to MainWindow, and a null field gives null.
            get { return (MainWindow)m_frmMain; }
            set { m_frmMain = value; }
        }

        /// <summary>プロジェクト名 (1行目)</summary>
        public string TitleEdit
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        /// <summary>ファイルバージョン (2行目) 例 "420"</summary>
        public string VersionEdit
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }

        /// <summary>保存先のパス</summary>
        public string FileNameEdit
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        #region "保存データ取得"
        /// <summary>
        /// メイン画面のデータ (と Multi_CommandChange が作ったマルチ命令のリスト) から保存する行を作る
        /// </summary>
        public void SaveDataGet()
        {
            // Uses the shared static project data held by MainWindow.
            SaveDataGet(MainWindow.m_CommonData);
        }

        public void SaveDataGet(CommonData p_Data)
        {
            //---プログラム (OUT、続いてFLAG)
            List<string> arrRow = new List<string>();
            // Program lines go OUT rows first and then FLAG rows, OUT_NUM plus FLAG_NUM lines in
            // all, so both arrays must hold at least that many rows.
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                arrRow.Add(ProgramLine(p_Data.programData_OUT[i]));
            }
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                arrRow.Add(ProgramLine(p_Data.programData_FLAG[i]));
            }

            // The memo lists are passed in the same order as the header array in the overload
            // below, which pairs p_arrMemo[k] with arrHeader[k].
            SaveDataGet(arrRow, p_Data.addFLAG, new List<string>[] {
                MemoList(p_Data.signalIN, Common.IN_NUM),
                MemoList(p_Data.signalOUT, Common.OUT_NUM),
                MemoList(p_Data.signalFLAG, Common.FLAG_NUM),
                MemoList(p_Data.signalEther, Common.ETHER_NUM),
                MemoList(p_Data.signalNewMulti, Common.NEWMULTI_NUM),
                MemoList(p_Data.signalOldMulti, Common.OLDMULTI_NUM) },
                p_Data.paramateData);
        }

        /// <summary>
        /// 保存する行を作る。p_arrRow: プログラム行 (OUT、FLAG)、p_bAddFLAG: 拡張FLAGの使用、
        /// p_arrMemo: メモ (IN、OUT、FLAG、Ether、新マルチ、旧マルチ)、p_Prm: パラメータ。
        /// マルチ命令は Common.g_0Rl_List / g_0Re_List / g_0RH_List から取る。
        /// </summary>
        public void SaveDataGet(List<string> p_arrRow, bool p_bAddFLAG, List<string>[] p_arrMemo, CommonData.ParamateData p_Prm)
        {
            // Clearing first lets SaveDataGet run again without sections piling up from an earlier
            // call. The setting section folds minutes and seconds into one total, so 2 min 30 s
            // gives "150". A value that Convert.ToInt32 can't read throws out of this method,
            // because nothing here catches it.
            m_arrLines.Clear();

            // Sections come in a fixed order: program rows, the extended FLAG setting, six memo
            // lists, the settings, then the new multi, ON/OFF and old multi lists.
            AddSection(Common.D_HEADER_INPUTBOX, p_arrRow);

            //---拡張FLAGの使用 "1"/"0"
            AddSection(Common.D_HEADER_EX, new List<string> { p_bAddFLAG ? "1" : "0" });

            //---メモ 1行 "番号 (1から),メモ"
            string[] arrHeader = { Common.D_HEADER_INPUT_COMMENT, Common.D_HEADER_OUTPUT_COMMENT, Common.D_HEADER_FLG_COMMENT,
                                   Common.D_HEADER_Ether_COMMENT, Common.D_HEADER_BIT_COMMENT, Common.D_HEADER_OLDBIT_COMMENT };
            for (int k = 0; k < arrHeader.Length; k++)
            {
                List<string> arrItem = new List<string>();
                // Numbering starts at 1, so a first memo "pump" becomes "1,pump". p_arrMemo needs
                // at least six lists, one for each header.
                for (int i = 0; i < p_arrMemo[k].Count; i++)
                {
                    arrItem.Add((i + 1).ToString() + "," + p_arrMemo[k][i]);
                }
                AddSection(arrHeader[k], arrItem);
            }

            //---パラメータ (ReadFileHex の Setting と同じ順)
            AddSection(Common.D_HEADER_SETTING, new List<string> {
                p_Prm.txtHardTimerT1,
                p_Prm.txtHardTimerT2,
                // ON・OFFは2行: ONの値 (= _1 + _2) とOFFの値 (= _1)。読込み側は _2 = ON - OFF
                OnValue(p_Prm.txtONOFFroop1_1, p_Prm.txtONOFFroop1_2),
                p_Prm.txtONOFFroop1_1,
                OnValue(p_Prm.txtONOFFroop2_1, p_Prm.txtONOFFroop2_2),
                p_Prm.txtONOFFroop2_1,
                OnValue(p_Prm.txtONOFFroop3_1, p_Prm.txtONOFFroop3_2),
                p_Prm.txtONOFFroop3_1,
                p_Prm.txtRunInitialTime,
                p_Prm.txtMyIP1, p_Prm.txtMyIP2, p_Prm.txtMyIP3, p_Prm.txtMyIP4,
                p_Prm.txtSubnet1, p_Prm.txtSubnet2, p_Prm.txtSubnet3, p_Prm.txtSubnet4,
                p_Prm.txtDefaultGateway1, p_Prm.txtDefaultGateway2, p_Prm.txtDefaultGateway3, p_Prm.txtDefaultGateway4,
                p_Prm.txtPortNo,
                p_Prm.IP_AutoManual.ToString(),
                p_Prm.TimeOutAutoManual.ToString(),
                // 分と秒は合計の秒数で1行
                (Convert.ToInt32(p_Prm.TimeOut_min) * 60 + Convert.ToInt32(p_Prm.TimeOut_sec)).ToString(),
                p_Prm.txtName
            });

            //---マルチ命令 (新マルチ 0Rl、その ON/OFF 0Re、旧マルチ 0RH)
            AddSection(Common.D_HEADER_BIT, new List<string>(Common.g_0Rl_List));
            // The lists are taken as they are, with no re-padding, so their widths are whatever
            // Multi_CommandChange left.
            AddSection(Common.D_HEADER_ONOFFBIT, new List<string>(Common.g_0Re_List));
            AddSection(Common.D_HEADER_OLDBIT, new List<string>(Common.g_0RH_List));
        }

        // 見出し、件数、件数分の行
        private void AddSection(string p_strHeader, List<string> p_arrItem)
        {
            // An empty list still writes the header and a "0" count line.
            m_arrLines.Add(p_strHeader);
            m_arrLines.Add(p_arrItem.Count.ToString());
            m_arrLines.AddRange(p_arrItem);
        }

        private static List<string> MemoList(CommonData.SignalItem[] p_arrSignal, int p_nCount)
        {
            List<string> arrMemo = new List<string>();
            // p_arrSignal must hold at least p_nCount items, and only strMemo is kept from each.
            for (int i = 0; i < p_nCount; i++)
            {
                arrMemo.Add(p_arrSignal[i].strMemo);
            }
            return arrMemo;
        }

        // 14項目をカンマ区切り (ReadFileHex の Ver2.70以降と同じ順)
        private static string ProgramLine(CommonData.ProgramData p)
        {
            // Only the signals' command codes are saved, not the items themselves. strStatusCount
            // is not among the fields, so it is not stored.
            return string.Join(",", new string[] {
                p.strOutNo,
                p.strEnable,
                p.signalitem_1.strCommand,
                p.strCondition1_2,
                p.strJoin,
                p.signalitem_2.strCommand,
                p.strCondition2_2,
                p.strStatus,
                p.strWaitTime,
                p.signalitem_3.strCommand,
                p.strPeriod2,
                p.strPerJoin,
                p.signalitem_4.strCommand,
                p.strPeriod4 });
        }

        /// <summary>
        /// Treats p_strOff as the OFF value and adds the difference, so "1.5" and "2" give "3.5".
        /// The sum is formatted with the invariant culture, so the decimal separator is always a
        /// dot.
        /// </summary>
        private static string OnValue(string p_strOff, string p_strDiff)
        {
            double dOff;
            double dDiff;
            Ex_France.TryParseFloat(p_strOff, out dOff);
            Ex_France.TryParseFloat(p_strDiff, out dDiff);
            return (dOff + dDiff).ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// FileNameEdit にタイトル、バージョン、SaveDataGet で作った行を書く。
        /// 書いたパスを p_strWritten に返す。失敗 (空のパス、書込みエラー) のときは false。
        /// </summary>
        public bool SavePosData(out string p_strWritten)
        {
            // The out value stays empty unless the whole write completes.
            p_strWritten = "";
            try
            {
                // append is false, so an existing file is overwritten. Leaving the using block
                // flushes and closes the file before success is reported.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(m_strFileName, false, FileStream.FileEncoding))
                {
                    sw.WriteLine(m_strTitle);
                    sw.WriteLine(m_strVersion);
                    foreach (string strLine in m_arrLines)
                    {
                        sw.WriteLine(strLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one for an empty path, is written to the console and
                // reported as false.
                Console.WriteLine(ex.Message);
                return false;
            }
            p_strWritten = m_strFileName;
            return true;
        }
    }
}
