/*
 * Loads a project file from a StreamReader into shared Common lists and settings, compares loaded
 * data with what the window holds, saves the current project through a file dialog, and turns a
 * circuit index into a four-character code. ReadFileHex reads a title line and a version line,
 * then walks header lines and passes each section body to GetItemData, which reads a count line
 * followed by up to that many lines. CompParaData_0420 compares m_CommonData.paramateData with a
 * passed ParamateData and with the bit lists ReadFileHex fills. CompMemoData_Read compares signal
 * comments with the comment lists ReadFileHex fills, so both results reflect the last file read.
 * Data moves through static Common members and m_CommonData; only the version number comes back to
 * the caller, through nOver200.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Diagnostics;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using RalleRia.Properties;

namespace RalleRia
{
    public partial class MainWindow : System.Windows.Window
    {
        // 0420シーケンサから取り込み
        public bool CompParaData_0420(CommonData.ParamateData p_arrParaBoxData, bool Version)
        {
            // Starts true and is only ever set to false, so one differing field makes the whole
            // result false; every field is still checked after a mismatch, except inside the bit
            // loops.
            bool ret = true;
            Func<string, byte, bool> ByteCompare = (str, CompareByte) =>
            {
                bool ret1 = true;

                if (str != "")
                {
                    if (byte.Parse(str) != CompareByte)
                    {
                        ret1 = false;
                    }
                }
                else
                {
                    ret1 = false;
                }
                return ret1;
            };
            // ハードタイマＴ１
            if (m_CommonData.paramateData.txtHardTimerT1 != p_arrParaBoxData.txtHardTimerT1)
            {
                // These fields are strings, so != is an exact ordinal compare: "10" and "10.0", or
                // a value with a trailing space, count as different.
                ret = false;
            }

            // ハードタイマＴ２
            if (m_CommonData.paramateData.txtHardTimerT2 != p_arrParaBoxData.txtHardTimerT2)
            {
                ret = false;
            }
            // 電子感電防止解除時間
            if (m_CommonData.paramateData.txtRunInitialTime != p_arrParaBoxData.txtRunInitialTime)
            {
                ret = false;
            }

            //--------------btn_OnOffハードウェアパラメータ初期設定
            // ROOP①ON・OFFスイッチパラメータ初期設定
            if (m_CommonData.paramateData.txtONOFFroop1_1 != p_arrParaBoxData.txtONOFFroop1_1)
            {
                // Each loop has a switch field (_1) and a temperature field (_2); ReadFileHex
                // builds the _2 value as ON minus OFF formatted to one decimal, so it is that
                // formatted text that meets this comparison.
                ret = false;
            }

            // ROOP①NG/OK温度
            if (m_CommonData.paramateData.txtONOFFroop1_2 != p_arrParaBoxData.txtONOFFroop1_2)
            {
                // Example: ON 30.0 and OFF 25.5 are stored by ReadFileHex as "4.5", so a value
                // held as "4.50" here would not match.
                ret = false;
            }

            // ROOP②ON・OFFスイッチパラメータ初期設定
            if (m_CommonData.paramateData.txtONOFFroop2_1 != p_arrParaBoxData.txtONOFFroop2_1)
            {
                ret = false;
            }
            // ROOP②NG/OK温度
            if (m_CommonData.paramateData.txtONOFFroop2_2 != p_arrParaBoxData.txtONOFFroop2_2)
            {
                ret = false;
            }

            // ROOP③ON・OFFスイッチパラメータ初期設定
            if (m_CommonData.paramateData.txtONOFFroop3_1 != p_arrParaBoxData.txtONOFFroop3_1)
            {
                ret = false;
            }
            // ROOP③NG/OK温度
            if (m_CommonData.paramateData.txtONOFFroop3_2 != p_arrParaBoxData.txtONOFFroop3_2)
            {
                ret = false;
            }

            //-------------Version200以上は通信情報のチェックを行う
            if (Version)
            {
                //Ver2.0
                //-------------------IPアドレス
                if (m_CommonData.paramateData.txtMyIP1 != p_arrParaBoxData.txtMyIP1)
                {
                    // Only when Version is true are the IP address, subnet mask, gateway, port, IP
                    // mode, timeout and name compared; with false, differences in any of them
                    // leave ret unchanged.
                    ret = false;
                }
                if (m_CommonData.paramateData.txtMyIP2 != p_arrParaBoxData.txtMyIP2)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtMyIP3 != p_arrParaBoxData.txtMyIP3)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtMyIP4 != p_arrParaBoxData.txtMyIP4)
                {
                    ret = false;
                }
                //-------------------サブネットマスク
                if (m_CommonData.paramateData.txtSubnet1 != p_arrParaBoxData.txtSubnet1)
                {
                    // Each address is held as four separate octet strings, so all four are
                    // compared one by one rather than as one joined address.
                    ret = false;
                }
                if (m_CommonData.paramateData.txtSubnet2 != p_arrParaBoxData.txtSubnet2)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtSubnet3 != p_arrParaBoxData.txtSubnet3)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtSubnet4 != p_arrParaBoxData.txtSubnet4)
                {
                    ret = false;
                }
                //-------------------デフォルトゲートウェイ
                if (m_CommonData.paramateData.txtDefaultGateway1 != p_arrParaBoxData.txtDefaultGateway1)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway2 != p_arrParaBoxData.txtDefaultGateway2)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway3 != p_arrParaBoxData.txtDefaultGateway3)
                {
                    ret = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway4 != p_arrParaBoxData.txtDefaultGateway4)
                {
                    ret = false;
                }
                //-------------------ポート番号
                if (m_CommonData.paramateData.txtPortNo != p_arrParaBoxData.txtPortNo)
                {
                    ret = false;
                }
                //-------------------IP取得方法、初期設定時間起動
                if (m_CommonData.paramateData.IP_AutoManual != p_arrParaBoxData.IP_AutoManual)
                {
                    // IP_AutoManual and TimeOutAutoManual are compared as values, unlike the
                    // string fields above.
                    ret = false;
                }
                if (m_CommonData.paramateData.TimeOutAutoManual != p_arrParaBoxData.TimeOutAutoManual)
                {
                    ret = false;
                }
                // Both timeouts are turned into total seconds before comparing, so 1 min 30 sec
                // and 0 min 90 sec both give 90 and match; a non-numeric minute or second string
                // makes Convert.ToInt32 throw FormatException, which this method does not catch.
                if ((Convert.ToInt32(m_CommonData.paramateData.TimeOut_min) * 60 + Convert.ToInt32(m_CommonData.paramateData.TimeOut_sec)).ToString() != (Convert.ToInt32(p_arrParaBoxData.TimeOut_min) * 60 + Convert.ToInt32(p_arrParaBoxData.TimeOut_sec)).ToString())
                {
                    ret = false;
                }
                //-------------------プロジェクト情報
                if (m_CommonData.paramateData.txtName != p_arrParaBoxData.txtName)
                {
                    // txtName is set from item 25 of the Setting section in ReadFileHex.
                    ret = false;
                }
            }
            //--------------------入力拡張ビット
            //--------------------0RLｅ
            for (int i = 0; i < Common.g_SettingData_0Rl.Count; i++)
            {
                // The loop count comes from the file-side list, and g_0Rl_List is read at the same
                // index, so it must hold at least as many entries or the indexer throws; an empty
                // file-side list compares nothing and leaves ret as it was.
                if (!BitCompare(Common.g_SettingData_0Rl[i].ToString(), Common.g_0Rl_List[i].ToString()))
                {
                    ret = false;
                    // One mismatch already decides the result, so the rest of this list is
                    // skipped.
                    break;
                }
            }
            //--------------------0Re
            for (int i = 0; i < Common.g_SettingData_0Re.Count; i++)
            {
                // Same pairing for the 0Re list, which ReadFileHex fills from the OnOffBit
                // section.
                if (!BitCompare(Common.g_SettingData_0Re[i].ToString(), Common.g_0Re_List[i].ToString()))
                {
                    ret = false;
                    break;
                }
            }
            //--------------------0RH
            for (int i = 0; i < Common.g_SettingData_0RH.Count; i++)
            {
                // Same pairing for the 0RH list, which ReadFileHex fills from the OldBit section.
                if (!BitCompare(Common.g_SettingData_0RH[i].ToString(), Common.g_0RH_List[i].ToString()))
                {
                    ret = false;
                    break;
                }
            }
            //-------------------------タイトル名
            if (m_CommonData.paramateData.txtCtName != p_arrParaBoxData.txtCtName)
            {
                // txtCtName on the file side is the first line of the file, which ReadFileHex
                // stores as the title.
                ret = false;
            }

            // True only if no check above set ret to false.
            return ret;
        }

        /// <summary>
        /// Compares each signal comment in m_CommonData with the comment lists ReadFileHex filled,
        /// matching by list position rather than by the nIdx stored in each entry. b_nOver200 is a
        /// file version number such as 220, and AboveVer340 turns on the full flag range plus the
        /// Ethernet and extra input checks.
        /// </summary>
        public bool CompMemoData_Read(int b_nOver200, bool AboveVer340)
        {
            // 入力コメント
            bool ret = true;
            // Reassigned on every loop pass; the instance made here is only the starting value.
            Common.CommentData data = new Common.CommentData();

            int nChk;

            // Read by position, so g_arrInComment must hold at least IN_NUM entries or the indexer
            // throws. ReadFileHex adds an entry even for a line without a comma, which keeps
            // positions lined up with the file.
            for (int i = 0; i < Common.IN_NUM; i++)
            {
                data = (Common.CommentData)Common.g_arrInComment[i];
                if (m_CommonData.signalIN[i].strMemo != data.strComment)
                {
                    ret = false;
                }
            }

            // Same rule for outputs: g_arrOutComment needs at least OUT_NUM entries.
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                data = (Common.CommentData)Common.g_arrOutComment[i];
                if (m_CommonData.signalOUT[i].strMemo != data.strComment)
                {
                    ret = false;
                }
            }
            // フラグコメント
            if (b_nOver200 >= 200)
            {
                // Flag comments are checked only for version 200 and above, the same limit
                // ReadFileHex uses when loading them. Without AboveVer340 the loop stops at
                // D_IO_NUM_DEFAULT, so later flags are not compared at all.
                for (int i = 0; i < Common.FLAG_NUM; i++)
                {
                    // ver3.40以降でD2000～D9999は除く
                    if (!AboveVer340 && i == Common.D_IO_NUM_DEFAULT)
                    {
                        // for文をぬける
                        break;
                    }

                    // The file may hold fewer flag comments than FLAG_NUM; positions past the end
                    // of the list are compared with a newly constructed CommentData instead of
                    // throwing.
                    if (i >= Common.g_arrFlgComment.Count)
                    {
                        // data.nIdx=「0」、data.strComment=「""」
                        data = new Common.CommentData();

                        if (m_CommonData.signalFLAG[i].strMemo != data.strComment)
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        // Positions inside the list use the loaded entry directly.
                        data = (Common.CommentData)Common.g_arrFlgComment[i];
                        if (m_CommonData.signalFLAG[i].strMemo != data.strComment)
                        {
                            ret = false;
                        }
                    }
                }
            }

            //シーケンサ側のファイルバージョン
            int SioFileVer = 0;
            // g_FileVersion is empty when the version line was not numeric, and otherwise holds at
            // most three characters, so "3501" becomes "350" here; an empty value leaves
            // SioFileVer at 0.
            if (Common.g_FileVersion != "")
            {
                SioFileVer = Convert.ToInt32(Common.g_FileVersion);
            }

            // Everything in this block runs only when AboveVer340 is true.
            if (AboveVer340)
            {
                // Ethernetスロットコメント
                // バージョンチェック
                if (SioFileVer >= 350)
                {
                    // Ethernet comments are compared only for file version 350 or above, and read
                    // by position, so g_arrEtherComment needs ETHER_NUM entries.
                    for (int i = 0; i < Common.ETHER_NUM; i++)
                    {
                        // Common.g_arrEtherCommentからstring型に変換
                        data = (Common.CommentData)Common.g_arrEtherComment[i];

                        if (m_CommonData.signalEther[i].strMemo != data.strComment)
                        {
                            ret = false;
                        }
                    }
                }

                // 内部接点を使用
                nChk = 0;

                // nChk counts passes and stops the loop after seven, so at most the first seven
                // inputs are compared here, or fewer if IN_NUM is smaller.
                for (int i = 0; i < Common.IN_NUM; i++)
                {
                    // 先頭7点だけチェック
                    if (nChk == 7) break;
                    nChk++;

                    // Common.g_arrInCommentからstring型に変換
                    data = (Common.CommentData)Common.g_arrInComment[i];

                    if (m_CommonData.signalIN[i].strMemo != data.strComment)
                    {
                        ret = false;
                    }
                }
            }

            // Runs for every version. Past the end of g_arrBitComment each position is compared
            // with a new CommentData, so a short list does not throw here, unlike the input and
            // output loops.
            for (int i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                // D0000以降はコメントを登録していないものがある
                if (i >= Common.g_arrBitComment.Count)
                {
                    data = new Common.CommentData();
                }
                else
                {
                    // Common.g_arrBitCommentからstring型に変換
                    data = (Common.CommentData)Common.g_arrBitComment[i];
                }

                if (m_CommonData.signalNewMulti[i].strMemo != data.strComment)
                {
                    ret = false;
                }
            }
            // Same handling for the old multi comments and g_arrOldBitComment.
            for (int i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                // D0000以降はコメントを登録していないものがある
                if (i >= Common.g_arrOldBitComment.Count)
                {
                    data = new Common.CommentData();
                }
                else
                {
                    // Common.g_arrOldBitCommentからstring型に変換
                    data = (Common.CommentData)Common.g_arrOldBitComment[i];
                }

                if (m_CommonData.signalOldMulti[i].strMemo != data.strComment)
                {
                    ret = false;
                }
            }

            // False if any compared comment differed.
            return ret;
        }

        // 0420に変更を行った
        private bool ReadFileHex(System.IO.StreamReader sr, out int nOver200)
        {
            Common.PrjFileItem itemPrefix = Common.PrjFileItem.Non;
            // Set to true only after the whole stream has been read.
            bool ret = false;
            // Stays true until a line matches none of the known headers.
            bool bHeaderNon = true;
            // Returned to the caller when the version line is numeric but the loop never changes
            // it; a numeric version replaces it and a non-numeric second line turns it into 100
            // inside the loop.
            nOver200 = 220; // デフォルト値=ver2.2
            // Used only to spot the first loop pass.
            int nLine = 0;

            try
            {
                // リスト初期化
                Common.g_arrInputData.Clear();
                // Every target list is emptied first so nothing from an earlier file mixes in; if
                // parsing throws midway, the lists keep whatever was read up to that point.
                Common.g_arrInComment.Clear();
                Common.g_arrOutComment.Clear();
                Common.g_arrFlgComment.Clear();
                Common.g_arrEtherComment.Clear();
                Common.g_arrBitComment.Clear();
                Common.g_arrOldBitComment.Clear();
                // 0420追加
                Common.g_SettingData_0RH.Clear();
                Common.g_SettingData_0Rl.Clear();
                Common.g_SettingData_0Re.Clear();


                // 初期化
                Common.g_SettingData = new CommonData.ParamateData();
                Common.g_OtherData.Clear();
                Common.g_SettingData_0RH.Clear();
                Common.g_SettingData_0Rl.Clear();
                Common.g_SettingData_0Re.Clear();


                // タイトル名
                Common.g_Title = sr.ReadLine();
                Common.g_SettingData.txtCtName = Common.g_Title;


                // 未来用のFFファイルか確認
                string strVersion = sr.ReadLine().Trim();
                // Cleared before parsing so CompMemoData_Read sees an empty version unless this
                // file supplies a numeric one.
                Common.g_FileVersion = "";

                int nVersion = 0;
                // Most characters kept from the version line when it is stored as g_FileVersion.
                int nChkCnt = 3;
                int nChk = 0;

                // Only an all-numeric line is taken as a version and cut to three characters, so
                // "4201" becomes "420"; a non-numeric line leaves g_FileVersion empty.
                if (int.TryParse(strVersion, out nChk))
                {
                    // ファイルバージョンを判別するとき文字列数を制限する
                    if (strVersion.Length > nChkCnt) strVersion = strVersion.Substring(0, nChkCnt);

                    Common.g_FileVersion = strVersion;
                }

                // A non-numeric version line leaves nVersion at 0, which the loop below treats as
                // a file with no version line.
                if (int.TryParse(strVersion, out nVersion))
                {
                    nOver200 = nVersion;

                    // Versions above 420 are rejected. The message is shown only when sioFilePass
                    // is empty, but false is returned either way, and the finally block still
                    // closes the reader.
                    if (nOver200 > 420)
                    {
                        if (sioFilePass == "")
                        {
                            // Writes the version as the first digit, a dot, then the rest: 430
                            // becomes "4.30".
                            MassageBox_Ex_Window(0, 2, FindResource("03531").ToString() +
                                "\r\n\r\n【Version】\r\n" + nOver200.ToString().Substring(0, 1) + "." + nOver200.ToString().Substring(1, nOver200.ToString().Length - 1));
                            return false;
                        }

                        return false;
                    }
                }

                //　200以下のファイルだった場合、以下の処理実施 : 200 || 220
                while (sr.Peek() > 0)
                {
                    string strLine = "";

                    // バージョンとタイトルの表記を反対にしているため、飛ばす
                    if (nLine == 0 && nVersion == 0)
                    {
                        // CT user Pro V4.00.01での保存
                        nOver200 = 100;  // Ver.1.00として処理
                        strLine = strVersion;
                    }
                    else
                    {
                        // プレフィクスを読む
                        strLine = sr.ReadLine().Trim();
                    }

                    // プレフィクスを識別
                    if (strLine == Common.D_HEADER_INPUTBOX)
                    {
                        itemPrefix = Common.PrjFileItem.InputBoxData;
                    }
                    else if (strLine == Common.D_HEADER_EX)
                    {
                        itemPrefix = Common.PrjFileItem.Ex;
                    }
                    else if (strLine == Common.D_HEADER_INPUT_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.InputComment;
                    }
                    else if (strLine == Common.D_HEADER_OUTPUT_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.OutputComment;
                    }
                    else if (strLine == Common.D_HEADER_FLG_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.FlgComment;
                    }
                    else if (strLine == Common.D_HEADER_Ether_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.EtherComment;
                    }
                    else if (strLine == Common.D_HEADER_BIT_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.BitComment;
                    }
                    else if (strLine == Common.D_HEADER_OLDBIT_COMMENT)
                    {
                        itemPrefix = Common.PrjFileItem.OldBitComment;
                    }
                    else if (strLine == Common.D_HEADER_SETTING)
                    {
                        itemPrefix = Common.PrjFileItem.Setting;
                    }
                    else if (strLine == Common.D_HEADER_BIT)
                    {
                        itemPrefix = Common.PrjFileItem.Bit;
                    }
                    else if (strLine == Common.D_HEADER_ONOFFBIT)
                    {
                        itemPrefix = Common.PrjFileItem.OnOffBit;
                    }
                    else if (strLine == Common.D_HEADER_OLDBIT)
                    {
                        itemPrefix = Common.PrjFileItem.OldBit;
                    }
                    else
                    {
                        itemPrefix = Common.PrjFileItem.Non;
                    }


                    // プレフィクスごとに読み込む
                    switch (itemPrefix)
                    {
                        // Reads its own count line and then that many lines without checking Peek,
                        // so a count larger than the remaining lines makes ReadLine return null
                        // and Trim throw. A non-numeric count gives 0, and only the count line is
                        // consumed.
                        case Common.PrjFileItem.Ex:
                            //--------拡張ビットを予め
                            int nItemCnt = 0;
                            int.TryParse(sr.ReadLine().Trim(), out nItemCnt);
                            for (int i = 0; i < nItemCnt; i++)
                            {
                                Common.g_OtherData.Add(sr.ReadLine().Trim());
                            }
                            break;
                        // The field layout is chosen by nVersion, not nOver200: below 200
                        // (including 0, a file without a version line), 200 to 219, 220 to 269,
                        // and 270 or above.
                        case Common.PrjFileItem.InputBoxData:


                            //---- Ver200.をチェックする
                            ArrayList arrItem = GetItemData(sr);

                            for (int i = 0; i < arrItem.Count; i++)
                            {
                                // Fields are plain comma splits, so a field may not contain a
                                // comma; a row with too few fields makes an index throw and the
                                // whole read returns false.
                                string[] data = arrItem[i].ToString().Split(',');

                                // The pre-2.0 layout keeps the ON state in field 12 and needs at
                                // least 13 fields. A failed int or bool TryParse leaves 0 or
                                // false, and a wait or period time is stored only when
                                // Ex_France.TryParseFloat succeeds.
                                if (nVersion < 200)
                                {
                                    Common.Hulu tmp = new Common.Hulu();
                                    tmp.m_nOutNo = i + 1;

                                    int.TryParse(data[12], out tmp.m_nOnState);
                                    bool.TryParse(data[0], out tmp.m_bChecked);

                                    int.TryParse(data[1], out tmp.m_nCon1No);
                                    int.TryParse(data[2], out tmp.m_nCon1State);
                                    int.TryParse(data[3], out tmp.m_nConLogic);
                                    int.TryParse(data[4], out tmp.m_nCon2No);
                                    int.TryParse(data[5], out tmp.m_nCon2State);

                                    int.TryParse(data[6], out tmp.m_nState);
                                    int.TryParse(data[7], out tmp.m_nWaitTimeType);
                                    double dWaitTime = 0;
                                    if (Ex_France.TryParseFloat(data[8], out dWaitTime))
                                    {
                                        tmp.m_dWaitTime = dWaitTime;
                                    }

                                    int.TryParse(data[9], out tmp.m_nPeriodNo);
                                    int.TryParse(data[10], out tmp.m_nPeriodState);
                                    double dPeriodTime = 0;
                                    if (Ex_France.TryParseFloat(data[11], out dPeriodTime))
                                    {
                                        tmp.m_dPeriodTime = dPeriodTime;
                                    }

                                    // The Hulu record is converted by InputTransfer before it is
                                    // stored, so g_arrInputData holds the converted form, not the
                                    // Hulu.
                                    Common.g_arrInputData.Add(InputTransfer(tmp));
                                }
                                else if (nVersion < 220)
                                {
                                    // 2.0データの場合
                                    if (14 <= data.Count())
                                    {
                                        Common.Hulu tmp = new Common.Hulu();
                                        // Output numbers come from row position starting at 1, not
                                        // from the file, in both pre-2.20 layouts.
                                        tmp.m_nOutNo = i + 1;

                                        // ON/OFF
                                        bool.TryParse(data[0], out tmp.m_bChecked);

                                        // XM1
                                        int.TryParse(data[1], out tmp.m_nCon1No);

                                        // XM2
                                        int.TryParse(data[2], out tmp.m_nCon1State);

                                        // XM3の論理
                                        int.TryParse(data[3], out tmp.m_nConLogic);

                                        // XM3
                                        int.TryParse(data[4], out tmp.m_nCon2No);

                                        // XM4
                                        int.TryParse(data[5], out tmp.m_nCon2State);

                                        // XM5
                                        int.TryParse(data[6], out tmp.m_nState);

                                        // t1
                                        int.TryParse(data[7], out tmp.m_nWaitTimeType);
                                        // Same rule as the other times: only a successful
                                        // Ex_France.TryParseFloat overwrites the default.
                                        double dWaitTime = 0;
                                        if (Ex_France.TryParseFloat(data[8], out dWaitTime))
                                        {
                                            tmp.m_dWaitTime = dWaitTime;
                                        }

                                        // XM6
                                        // 周期タイマ 無効：0（互換性用）
                                        // 周期タイマ： 1：周期タイマ0 2：周期タイマ1
                                        int.TryParse(data[9], out tmp.m_nPeriodNo);
                                        // This layout adds a second period block (fields 12 to 15)
                                        // and moves the ON state to field 16.
                                        int.TryParse(data[10], out tmp.m_nPeriodState);
                                        double dPeriodTime = 0;
                                        if (Ex_France.TryParseFloat(data[11], out dPeriodTime))
                                        {
                                            tmp.m_dPeriodTime = dPeriodTime;
                                        }

                                        // XM8
                                        int.TryParse(data[12], out tmp.m_nPeriodLogic);

                                        // XM9
                                        int.TryParse(data[13], out tmp.m_nPeriodNo2);
                                        int.TryParse(data[14], out tmp.m_nPeriodState2);
                                        double dPeriodTime2 = 0;
                                        if (Ex_France.TryParseFloat(data[15], out dPeriodTime2))
                                        {
                                            tmp.m_dPeriodTime2 = dPeriodTime2;
                                        }

                                        // Read last, after both period blocks.
                                        int.TryParse(data[16], out tmp.m_nOnState);

                                        Common.g_arrInputData.Add(InputTransfer(tmp));
                                    }
                                }
                                else if (
                                    nVersion >= 220
                                    && nVersion < 270
                                    )
                                {
                                    // 2.20以上はXM信号元０復活
                                    CommonData.ProgramData tmp = new CommonData.ProgramData();

                                    // From 2.20 on, each field is kept as text in a ProgramData,
                                    // and the output number is taken from the file instead of the
                                    // row position.
                                    tmp.strOutNo = data[0];

                                    tmp.strEnable = data[1];
                                    tmp.signalitem_1 = SignalItem_Command_Change(data[2]);
                                    tmp.strCondition1_2 = data[3];
                                    tmp.strJoin = data[4];
                                    tmp.signalitem_2 = SignalItem_Command_Change(data[5]);
                                    tmp.strCondition2_2 = data[6];

                                    // The status field is read as hex and written back as four
                                    // uppercase hex digits, so "a" becomes "000A"; a non-hex value
                                    // throws FormatException and the read returns false.
                                    tmp.strStatus = Convert.ToInt32(data[7], 16).ToString("X4");

                                    //タイマ
                                    tmp.strWaitTime = data[8];

                                    // The third and fourth signal fields go through
                                    // SignalItem_Command_Change like the first two, and their
                                    // strCommand values decide the rewrites below.
                                    tmp.signalitem_3 = SignalItem_Command_Change(data[9]);

                                    tmp.strPeriod2 = data[10];
                                    tmp.strPeriod2 = data[10];
                                    tmp.strPerJoin = data[11];
                                    tmp.signalitem_4 = SignalItem_Command_Change(data[12]);
                                    tmp.strPeriod4 = data[13];

                                    //タイマ
                                    if (tmp.strWaitTime == "13E9")
                                    {
                                        tmp.strWaitTime = "FE00";
                                    }
                                    else if (tmp.strWaitTime == "13EA")
                                    {
                                        tmp.strWaitTime = "FE01";
                                    }

                                    //回路エラー
                                    if (tmp.signalitem_3.strCommand != "00D3"
                                        && tmp.strPeriod2 == "144D")
                                    {
                                        tmp.strPeriod2 = "FF01";
                                    }
                                    else if (tmp.signalitem_3.strCommand != "00D3"
                                        && tmp.strPeriod2 == "144C")
                                    {
                                        tmp.strPeriod2 = "FF00";
                                    }
                                    else if (tmp.signalitem_3.strCommand == "00D3"
                                        && tmp.strPeriod2 == "13E9")
                                    {
                                        tmp.strPeriod2 = "FE00";
                                    }
                                    else if (tmp.signalitem_3.strCommand == "00D3"
                                        && tmp.strPeriod2 == "13EA")
                                    {
                                        tmp.strPeriod2 = "FE01";
                                    }

                                    //回路エラー
                                    if (tmp.signalitem_4.strCommand != "00D3"
                                        && tmp.strPeriod4 == "144D")
                                    {
                                        tmp.strPeriod4 = "FF01";
                                    }
                                    else if (tmp.signalitem_4.strCommand != "00D3"
                                        && tmp.strPeriod4 == "144C")
                                    {
                                        tmp.strPeriod4 = "FF00";
                                    }
                                    else if (tmp.signalitem_4.strCommand == "00D3"
                                        && tmp.strPeriod4 == "13E9")
                                    {
                                        tmp.strPeriod4 = "FE00";
                                    }
                                    else if (tmp.signalitem_4.strCommand == "00D3"
                                        && tmp.strPeriod4 == "13EA")
                                    {
                                        tmp.strPeriod4 = "FE01";
                                    }

                                    // Runs after the rewrites, so it receives the rewritten codes.
                                    CommandHenkan_Shin(tmp);

                                    Common.g_arrInputData.Add(tmp);

                                }
                                else
                                {
                                    // From 2.70 on, the status and timer codes are stored exactly
                                    // as read: no hex normalising and no code rewrites.
                                    CommonData.ProgramData tmp = new CommonData.ProgramData();

                                    tmp.strOutNo = data[0];

                                    tmp.strEnable = data[1];
                                    tmp.signalitem_1 = SignalItem_Command_Change(data[2]);
                                    tmp.strCondition1_2 = data[3];
                                    tmp.strJoin = data[4];
                                    tmp.signalitem_2 = SignalItem_Command_Change(data[5]);
                                    tmp.strCondition2_2 = data[6];

                                    // Unlike the 2.20 branch, "a" stays "a" here rather than
                                    // becoming "000A".
                                    tmp.strStatus = data[7];

                                    //タイマ
                                    tmp.strWaitTime = data[8];
                                    tmp.signalitem_3 = SignalItem_Command_Change(data[9]);

                                    tmp.strPeriod2 = data[10];
                                    tmp.strPerJoin = data[11];
                                    tmp.signalitem_4 = SignalItem_Command_Change(data[12]);
                                    tmp.strPeriod4 = data[13];

                                    // Applied the same way as in the 2.20 branch before the entry
                                    // is stored.
                                    CommandHenkan_Shin(tmp);

                                    Common.g_arrInputData.Add(tmp);
                                }
                            }

                            break;
                        case Common.PrjFileItem.InputComment:
                            // Entries are added in file order, and that order is the position
                            // CompMemoData_Read compares by.
                            ArrayList arrItem2 = GetItemData(sr);

                            for (int i = 0; i < arrItem2.Count; i++)
                            {
                                Common.CommentData tmp = new Common.CommentData();
                                // Splitting into at most two parts keeps commas inside the
                                // comment: "3,a,b" gives index 3 and comment "a,b".
                                string[] data = arrItem2[i].ToString().Split(new[] { ',' }, 2);

                                if (2 <= data.Count())
                                {
                                    // A non-numeric index leaves nIdx at 0, but the comment is
                                    // still kept.
                                    int.TryParse(data[0], out tmp.nIdx);
                                    tmp.strComment = data[1];
                                }

                                // A line without a comma still adds a default entry, which keeps
                                // later comments at their right positions.
                                Common.g_arrInComment.Add(tmp);
                            }

                            break;
                        case Common.PrjFileItem.OutputComment:
                            // Same format as input comments.
                            ArrayList arrItem3 = GetItemData(sr);

                            for (int i = 0; i < arrItem3.Count; i++)
                            {
                                Common.CommentData tmp = new Common.CommentData();
                                string[] data = arrItem3[i].ToString().Split(new[] { ',' }, 2);

                                if (2 <= data.Count())
                                {
                                    // Both branches store the comment; the parse only decides
                                    // whether nIdx gets a value or stays 0.
                                    if (int.TryParse(data[0], out tmp.nIdx))
                                    {
                                        tmp.strComment = data[1];
                                    }
                                    else
                                    {
                                        tmp.strComment = data[1];
                                    }
                                }

                                Common.g_arrOutComment.Add(tmp);
                            }

                            break;
                        case Common.PrjFileItem.FlgComment:
                            // Below version 200 the flag section body is not read here; the outer
                            // loop then meets its count and item lines as ordinary lines, and any
                            // that match no header mark the file with an unknown line.
                            if (nOver200 >= 200)
                            {
                                ArrayList arrItem4 = GetItemData(sr);

                                for (int i = 0; i < arrItem4.Count; i++)
                                {
                                    Common.CommentData tmp = new Common.CommentData();
                                    string[] data = arrItem4[i].ToString().Split(new[] { ',' }, 2);

                                    if (2 <= data.Count())
                                    {
                                        int.TryParse(data[0], out tmp.nIdx);
                                        tmp.strComment = data[1];
                                    }

                                    Common.g_arrFlgComment.Add(tmp);
                                }
                            }
                            break;

                        case Common.PrjFileItem.EtherComment:
                            // Ethernet comments follow the same version-200 rule and format as
                            // flag comments.
                            if (nOver200 >= 200)
                            {
                                ArrayList arrItem4 = GetItemData(sr);

                                for (int i = 0; i < arrItem4.Count; i++)
                                {
                                    Common.CommentData tmp = new Common.CommentData();
                                    string[] data = arrItem4[i].ToString().Split(new[] { ',' }, 2);

                                    if (2 <= data.Count())
                                    {
                                        int.TryParse(data[0], out tmp.nIdx);
                                        tmp.strComment = data[1];
                                    }

                                    Common.g_arrEtherComment.Add(tmp);
                                }
                            }
                            break;

                        case Common.PrjFileItem.BitComment:
                            // Loaded for every version; CompMemoData_Read allows this list to be
                            // shorter than NEWMULTI_NUM.
                            ArrayList arrItem5 = GetItemData(sr);

                            for (int i = 0; i < arrItem5.Count; i++)
                            {
                                Common.CommentData tmp = new Common.CommentData();
                                string[] data = arrItem5[i].ToString().Split(new[] { ',' }, 2);

                                if (2 <= data.Count())
                                {
                                    int.TryParse(data[0], out tmp.nIdx);
                                    tmp.strComment = data[1];
                                }

                                Common.g_arrBitComment.Add(tmp);
                            }

                            break;
                        case Common.PrjFileItem.OldBitComment:
                            // Same as bit comments, for the old bit list.
                            ArrayList arrItem6 = GetItemData(sr);

                            for (int i = 0; i < arrItem6.Count; i++)
                            {
                                Common.CommentData tmp = new Common.CommentData();
                                string[] data = arrItem6[i].ToString().Split(new[] { ',' }, 2);

                                if (2 <= data.Count())
                                {
                                    int.TryParse(data[0], out tmp.nIdx);
                                    tmp.strComment = data[1];
                                }

                                Common.g_arrOldBitComment.Add(tmp);
                            }

                            break;

                        case Common.PrjFileItem.Setting:
                            // Items are mapped by position: 0 and 1 are the hard timers, 2 to 7
                            // the three loop pairs, 8 the run initial time, 9 to 21 network
                            // values, 22 to 24 modes and timeout, 25 the name. Items past 25 are
                            // ignored, and a shorter list leaves later fields at their defaults.
                            ArrayList arrItem7 = GetItemData(sr);
                            for (int i = 0; i < arrItem7.Count; i++)
                            {
                                switch (i)
                                {
                                    case 0: Common.g_SettingData.txtHardTimerT1 = arrItem7[i].ToString(); break;
                                    case 1: Common.g_SettingData.txtHardTimerT2 = arrItem7[i].ToString(); break;
                                    // Items 2 and 3 are the ON and OFF values of loop 1; their
                                    // difference is stored, so "30.0" and "25.5" give "4.5". This
                                    // case reads item 3, so a list ending at item 2 makes the
                                    // index throw and the read fail.
                                    case 2:
                                        double PrmON = 0.0;
                                        double PrmOFF = 0.0;
                                        double dLine;
                                        if (Ex_France.TryParseFloat(arrItem7[i].ToString(), out dLine))
                                        {
                                            PrmON = dLine;
                                            System.Console.WriteLine("TryParseFloat : " + dLine.ToString());
                                        }
                                        double dLine2;
                                        if (Ex_France.TryParseFloat(arrItem7[i + 1].ToString(), out dLine2))
                                        {
                                            PrmOFF = dLine2;
                                            System.Console.WriteLine("TryParseFloat : " + dLine2.ToString());
                                        }
                                        // A value that does not parse counts as 0.0, and "F1"
                                        // always gives one decimal place in the current culture's
                                        // format.
                                        Common.g_SettingData.txtONOFFroop1_2 = (PrmON - PrmOFF).ToString("F1");
                                        break;
                                    // Item 3 is used twice: as the OFF value above and, unchanged,
                                    // as loop 1's switch parameter.
                                    case 3: Common.g_SettingData.txtONOFFroop1_1 = arrItem7[i].ToString(); break;
                                    // Loop 2 uses items 4 and 5 in the same way as loop 1.
                                    case 4:
                                        double PrmON1 = 0.0;
                                        double PrmOFF1 = 0.0;
                                        double dLine3;
                                        if (Ex_France.TryParseFloat(arrItem7[i].ToString(), out dLine3))
                                        {
                                            PrmON1 = dLine3;
                                            System.Console.WriteLine("TryParseFloat : " + dLine3.ToString());
                                        }
                                        double dLine4;
                                        if (Ex_France.TryParseFloat(arrItem7[i + 1].ToString(), out dLine4))
                                        {
                                            PrmOFF1 = dLine4;
                                            System.Console.WriteLine("TryParseFloat : " + dLine4.ToString());
                                        }
                                        Common.g_SettingData.txtONOFFroop2_2 = (PrmON1 - PrmOFF1).ToString("F1");
                                        break;
                                    // Item 5 is also loop 2's OFF value above.
                                    case 5: Common.g_SettingData.txtONOFFroop2_1 = arrItem7[i].ToString(); break;
                                    // Loop 3 uses items 6 and 7 in the same way.
                                    case 6:
                                        double PrmON2 = 0.0;
                                        double PrmOFF2 = 0.0;
                                        double dLine5;
                                        if (Ex_France.TryParseFloat(arrItem7[i].ToString(), out dLine5))
                                        {
                                            PrmON2 = dLine5;
                                            System.Console.WriteLine("TryParseFloat : " + dLine5.ToString());
                                        }
                                        double dLine6;
                                        if (Ex_France.TryParseFloat(arrItem7[i + 1].ToString(), out dLine6))
                                        {
                                            PrmOFF2 = dLine6;
                                            System.Console.WriteLine("TryParseFloat : " + dLine6.ToString());
                                        }
                                        Common.g_SettingData.txtONOFFroop3_2 = (PrmON2 - PrmOFF2).ToString("F1");
                                        break;
                                    // Item 7 is also loop 3's OFF value above.
                                    case 7: Common.g_SettingData.txtONOFFroop3_1 = arrItem7[i].ToString(); break;
                                    case 8: Common.g_SettingData.txtRunInitialTime = arrItem7[i].ToString(); break;
                                    case 9: Common.g_SettingData.txtMyIP1 = arrItem7[i].ToString(); break;
                                    case 10: Common.g_SettingData.txtMyIP2 = arrItem7[i].ToString(); break;
                                    case 11: Common.g_SettingData.txtMyIP3 = arrItem7[i].ToString(); break;
                                    case 12: Common.g_SettingData.txtMyIP4 = arrItem7[i].ToString(); break;
                                    case 13: Common.g_SettingData.txtSubnet1 = arrItem7[i].ToString(); break;
                                    case 14: Common.g_SettingData.txtSubnet2 = arrItem7[i].ToString(); break;
                                    case 15: Common.g_SettingData.txtSubnet3 = arrItem7[i].ToString(); break;
                                    case 16: Common.g_SettingData.txtSubnet4 = arrItem7[i].ToString(); break;
                                    case 17: Common.g_SettingData.txtDefaultGateway1 = arrItem7[i].ToString(); break;
                                    case 18: Common.g_SettingData.txtDefaultGateway2 = arrItem7[i].ToString(); break;
                                    case 19: Common.g_SettingData.txtDefaultGateway3 = arrItem7[i].ToString(); break;
                                    case 20: Common.g_SettingData.txtDefaultGateway4 = arrItem7[i].ToString(); break;
                                    case 21: Common.g_SettingData.txtPortNo = arrItem7[i].ToString(); break;
                                    // Convert.ToInt32 throws on a non-numeric item, which ends the
                                    // read with false.
                                    case 22: Common.g_SettingData.IP_AutoManual = Convert.ToInt32(arrItem7[i]); break;
                                    case 23: Common.g_SettingData.TimeOutAutoManual = Convert.ToInt32(arrItem7[i]); break;
                                    // The file holds the timeout in total seconds, split here into
                                    // minutes and seconds: 150 becomes "2" and "30";
                                    // CompParaData_0420 joins them back for comparison.
                                    case 24:
                                        Common.g_SettingData.TimeOut_min = (Convert.ToInt32(arrItem7[i]) / 60).ToString();
                                        Common.g_SettingData.TimeOut_sec = (Convert.ToInt32(arrItem7[i]) % 60).ToString();
                                        break;
                                    case 25: Common.g_SettingData.txtName = arrItem7[i].ToString(); break;
                                }


                            }
                            break;
                        // The Bit, OnOffBit and OldBit sections fill the 0Rl, 0Re and 0RH lists
                        // that CompParaData_0420 checks.
                        case Common.PrjFileItem.Bit:
                            ArrayList arrItem8 = GetItemData(sr);
                            for (int i = 0; i < arrItem8.Count; i++)
                            {
                                // Items are kept as raw lines, untrimmed.
                                Common.g_SettingData_0Rl.Add(arrItem8[i].ToString());
                            }
                            break;

                        case Common.PrjFileItem.OnOffBit:
                            ArrayList arrItem88 = GetItemData(sr);
                            for (int i = 0; i < arrItem88.Count; i++)
                            {
                                Common.g_SettingData_0Re.Add(arrItem88[i].ToString());
                            }
                            break;

                        case Common.PrjFileItem.OldBit:
                            ArrayList arrItem9 = GetItemData(sr);

                            for (int i = 0; i < arrItem9.Count; i++)
                            {
                                Common.g_SettingData_0RH.Add(arrItem9[i].ToString());
                            }
                            break;
                        // An unknown line only sets the flag; reading continues with the next
                        // line.
                        case Common.PrjFileItem.Non:
                            bHeaderNon = false;
                            break;
                    }
                    nLine++;
                }
                // After an unknown line the method returns false when sioFilePass is non-empty;
                // otherwise it shows a message and still returns true with what it read.
                if (bHeaderNon == false)
                {
                    if (sioFilePass != "")
                    {
                        return false;
                    }

                    MassageBox_Ex_Window(0, 1, FindResource("03530").ToString());
                }

                ret = true;
            }
            catch (Exception exp)
            {
                ret = false;
                Console.WriteLine(exp.Message);
                //文件格式错误
                //当一行为空白时会触发错误
                return ret;
            }
            finally
            {
                // Runs on every path, including the early returns, so the caller's reader is
                // closed and cannot be read again.
                if (sr != null)
                {
                    sr.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads one count line and then up to that many lines, returned untrimmed.
        /// </summary>
        public ArrayList GetItemData(StreamReader p_sr)
        {
            ArrayList arrLines = new ArrayList();

            // Stays 0 when the count line is not numeric, so no item lines are read.
            int nLine = 0;

            if (p_sr != null)
            {
                // Peek is -1 at end of stream, so an empty stream returns an empty list without
                // reading.
                if (p_sr.Peek() > -1)
                {
                    int.TryParse(p_sr.ReadLine().Trim(), out nLine);
                    for (int i = 0; i < nLine; i++)
                    {
                        // A line is read only while more data remains, so a count larger than the
                        // lines left gives a shorter list instead of an exception; the loop keeps
                        // running but reads nothing more.
                        if (p_sr.Peek() > 0)
                        {
                            arrLines.Add(p_sr.ReadLine());
                        }
                    }
                }
            }
            return arrLines;
        }

        // -----------------
        //  [ﾌｧｲﾙ]-[名前を付けて保存]ﾏｳｽｸﾘｯｸ
        //    
        // -----------------
        public void SaveAs_Click(object sender, RoutedEventArgs e)
        {
            // Moves focus to ralleria before the dialog opens.
            ralleria.Focus();

            //ﾀｲﾄﾙﾊﾞｰに表示
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            AssemblyName asmName = asm.GetName();

            FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(asm.Location);

            //COUNTER No設定をビットから論理に変換
            Multi_CommandChange();

            string strSelectFileName = "";
            FileWrite m_File_Save = new FileWrite();

            // FileWrite gets the window, the current title and the version before it collects the
            // data to save.
            m_File_Save.frmMainEdit = this;
            m_File_Save.TitleEdit = m_CommonData.paramateData.txtCtName;
            // Major plus a two-digit minor gives three digits, like the versions ReadFileHex
            // reads: 4.20 becomes "420" and 3.5 becomes "305".
            m_File_Save.VersionEdit = asmName.Version.Major.ToString() +
                                      Convert.ToInt32(asmName.Version.Minor).ToString("D2");

            //ﾌｧｲﾙ名をﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽによって取得する
            FileStream fs = new FileStream();
            fs.TitleEdit = m_CommonData.paramateData.txtCtName;

            // Data is collected before the dialog opens, so it is gathered even if the user then
            // cancels.
            m_File_Save.SaveDataGet();
            strSelectFileName = fs.FileNameSelectSave();
            // An empty name only sets the error message; the save is still attempted below, and
            // its result replaces that message.
            if (strSelectFileName == "")
            {
                m_CommonData.StatusBarMsg = FindResource("03001").ToString(); //書き込みエラー
            }
            m_File_Save.FileNameEdit = strSelectFileName;
            // SavePosData hands back the final path; only the file name part is kept in g_FileName
            // before FileName_Changed(0) is called.
            if (m_File_Save.SavePosData(out strSelectFileName))
            {
                m_CommonData.StatusBarMsg = FindResource("03000").ToString(); //正常に書き込みが行われました
                Common.g_FileName = Path.GetFileName(strSelectFileName);
                FileName_Changed(0);
            }
            else
            {
                m_CommonData.StatusBarMsg = FindResource("03001").ToString(); //書き込みエラー
            }

            // Forces a full garbage collection once the save attempt is over.
            GC.Collect();
        }

        //回路MIのIndexから論理記号表記に変換
        public static string GetConditionHex(int p_nIdx)
        {
            // Maps index ranges to codes, and every result is four characters; indexes outside 1
            // to 82 give "0000".
            string strHex = "";

            // 1.　” ”
            if (1 <= p_nIdx && p_nIdx <= 2)
            {
                // This range adds 1000 and prints it in decimal, not hex: 1 gives "1001" and 2
                // gives "1002".
                strHex = (p_nIdx + 1000).ToString();
            }
            // 2.　”X”
            else if (3 <= p_nIdx && p_nIdx <= 10)
            {
                // 3 gives "0001" and 10 gives "0008".
                strHex = (p_nIdx - 2).ToString("X4");
            }
            // 3.　”*A”
            else if (11 <= p_nIdx && p_nIdx <= 18)
            {
                // Offset 100 after the index: 11 gives 101, written "0065".
                strHex = ((p_nIdx - 11) + 1 + 100).ToString("X4");
            }
            // 4.　”A”
            else if (19 <= p_nIdx && p_nIdx <= 26)
            {
                // Offset 8: 19 gives 9, "0009", and 26 gives 16, "0010".
                strHex = ((p_nIdx - 19) + 1 + 8).ToString("X4");
            }
            // 5.　”L”
            else if (27 <= p_nIdx && p_nIdx <= 34)
            {
                // Offset 108: 27 gives 109, "006D".
                strHex = ((p_nIdx - 27) + 1 + 108).ToString("X4");
            }
            // 6.　”XM”
            else if (35 <= p_nIdx && p_nIdx <= 82)
            {
                // Starts at 257: 35 gives "0101" and 82 gives 304, "0130".
                strHex = ((p_nIdx - 35) + 257).ToString("X4");
            }
            else
            {
                // Also covers 0 and negative indexes.
                strHex = "0000";
            }

            // Always exactly four characters, whichever branch ran.
            return strHex;
        }
    }
}
