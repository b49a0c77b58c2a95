/*
 * Compares stored parameter settings with values read back, and reads a controller's name, program
 * table and voltage rows over USB using short CRLF-terminated text commands. Each read takes a
 * lock on Common.g_Comm, sets its Timeout, sends one command through Common.ctrlUsbDevice, then
 * slices the reply lines at fixed positions into CommonData.ProgramData entries added to the
 * caller's list. The caller's list is cleared before any I/O, so a false return leaves it empty or
 * only partly filled. A failed send shows the returned text through Err_Message_Disp before
 * returning false. ComTimData, BitCompare and MemoCompare only compare data and never touch the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO.Ports;
using System.Xml.Serialization;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// タイマデータが同じかどうか
        /// </summary>
        /// <param name="p_ParamData"></param>
        /// <returns></returns>
        internal bool ComTimData(CommonData.ParamateData p_ParamData)
        {
            // Starts true and every check below runs even after a mismatch, so the result is false
            // if any compared field differs; a stored field that is null is skipped and never
            // causes a mismatch, e.g. a stored txtHardTimerT1 of null passes against any incoming
            // value.
            bool bRet = true;
            if (m_CommonData.paramateData.txtHardTimerT1 != null && m_CommonData.paramateData.txtHardTimerT1 != p_ParamData.txtHardTimerT1)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtHardTimerT2 != null && m_CommonData.paramateData.txtHardTimerT2 != p_ParamData.txtHardTimerT2)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop1_1 != null && m_CommonData.paramateData.txtONOFFroop1_1 != p_ParamData.txtONOFFroop1_1)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop1_2 != null && m_CommonData.paramateData.txtONOFFroop1_2 != p_ParamData.txtONOFFroop1_2)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop2_1 != null && m_CommonData.paramateData.txtONOFFroop2_1 != p_ParamData.txtONOFFroop2_1)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop2_2 != null && m_CommonData.paramateData.txtONOFFroop2_2 != p_ParamData.txtONOFFroop2_2)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop3_1 != null && m_CommonData.paramateData.txtONOFFroop3_1 != p_ParamData.txtONOFFroop3_1)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtONOFFroop3_2 != null && m_CommonData.paramateData.txtONOFFroop3_2 != p_ParamData.txtONOFFroop3_2)
            {
                bRet = false;
            }
            if (m_CommonData.paramateData.txtRunInitialTime != null && m_CommonData.paramateData.txtRunInitialTime != p_ParamData.txtRunInitialTime)
            {
                bRet = false;
            }

            // Network settings take part only when Common.g_ControllerType is 4, 5 or 6; for every
            // other type only the nine timer fields above decide the result.
            if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
            {
                // IP_AutoManual here is the stored value: 0 compares the four address parts, 1
                // skips that comparison and overwrites the stored address with the incoming one,
                // and any other value does neither.
                if (m_CommonData.paramateData.IP_AutoManual == 0)
                {
                    // Only an empty stored string is skipped for these parts; unlike the timer
                    // fields, a null stored value is still compared with the incoming one.
                    if (m_CommonData.paramateData.txtMyIP1 != "" && m_CommonData.paramateData.txtMyIP1 != p_ParamData.txtMyIP1)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.txtMyIP2 != "" && m_CommonData.paramateData.txtMyIP2 != p_ParamData.txtMyIP2)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.txtMyIP3 != "" && m_CommonData.paramateData.txtMyIP3 != p_ParamData.txtMyIP3)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.txtMyIP4 != "" && m_CommonData.paramateData.txtMyIP4 != p_ParamData.txtMyIP4)
                    {
                        bRet = false;
                    }
                }
                else if (m_CommonData.paramateData.IP_AutoManual == 1)
                {
                    // This copy changes m_CommonData.paramateData even when the method returns
                    // false because of another field, so after a call with stored mode 1 on types
                    // 4 to 6 the stored address equals p_ParamData's.
                    m_CommonData.paramateData.txtMyIP1 = p_ParamData.txtMyIP1;
                    m_CommonData.paramateData.txtMyIP2 = p_ParamData.txtMyIP2;
                    m_CommonData.paramateData.txtMyIP3 = p_ParamData.txtMyIP3;
                    m_CommonData.paramateData.txtMyIP4 = p_ParamData.txtMyIP4;
                }
                // Subnet and gateway parts are compared whatever the address mode is, with the
                // same empty-string skip.
                if (m_CommonData.paramateData.txtSubnet1 != "" && m_CommonData.paramateData.txtSubnet1 != p_ParamData.txtSubnet1)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtSubnet2 != "" && m_CommonData.paramateData.txtSubnet2 != p_ParamData.txtSubnet2)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtSubnet3 != "" && m_CommonData.paramateData.txtSubnet3 != p_ParamData.txtSubnet3)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtSubnet4 != "" && m_CommonData.paramateData.txtSubnet4 != p_ParamData.txtSubnet4)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway1 != "" && m_CommonData.paramateData.txtDefaultGateway1 != p_ParamData.txtDefaultGateway1)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway2 != "" && m_CommonData.paramateData.txtDefaultGateway2 != p_ParamData.txtDefaultGateway2)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway3 != "" && m_CommonData.paramateData.txtDefaultGateway3 != p_ParamData.txtDefaultGateway3)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtDefaultGateway4 != "" && m_CommonData.paramateData.txtDefaultGateway4 != p_ParamData.txtDefaultGateway4)
                {
                    bRet = false;
                }
                if (m_CommonData.paramateData.txtPortNo != null && m_CommonData.paramateData.txtPortNo != p_ParamData.txtPortNo)
                {
                    bRet = false;
                }
                // The mode itself has no null or empty guard, so a stored 1 against an incoming 0
                // returns false even though the address was just copied.
                if (m_CommonData.paramateData.IP_AutoManual != p_ParamData.IP_AutoManual)
                {
                    bRet = false;
                }
                // Timeout and name fields count only when Common.g_Version is at least 360; at
                // 350, for example, differences in them are ignored.
                if (Common.g_Version >= 360)
                {
                    if (m_CommonData.paramateData.TimeOutAutoManual != p_ParamData.TimeOutAutoManual)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.TimeOut_min != null && m_CommonData.paramateData.TimeOut_min != p_ParamData.TimeOut_min)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.TimeOut_sec != null && m_CommonData.paramateData.TimeOut_sec != p_ParamData.TimeOut_sec)
                    {
                        bRet = false;
                    }
                    if (m_CommonData.paramateData.txtName != null && m_CommonData.paramateData.txtName != p_ParamData.txtName)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// ビットを比較するメソッド
        /// </summary>
        /// <param name="Compare">比較するビット</param>
        /// <param name="NowData">機器からの読み出し結果</param>
        /// <returns></returns>
        public bool BitCompare(string Compare, string NowData)
        {
            // Walks the length of Compare only, so NowData must have at least that many characters
            // or indexing throws, and extra characters in NowData are ignored: Compare "101"
            // against NowData "10100" gives true, against "111" gives false.
            bool bRet = true;
            char[] Input = Compare.ToArray();   //表示しているメモ比較内容
            char[] strArRead = NowData.ToArray();          //読みんだメモ
            for (int i = 0; i < Input.Length; i++)
            {
                // No early exit: all positions are checked, but a single differing character is
                // enough to return false.
                if (Input[i] != strArRead[i])
                {
                    bRet = false;
                }
            }
            return bRet;
        }
        /// <summary>
        /// メモを比較するメソッド
        /// </summary>
        /// <param name="Compare">比較するメモ</param>
        /// <param name="NowData">機器から読んだメモ</param>
        /// <returns></returns>
        public bool MemoCompare(string Compare, string NowData)
        {
            bool bRet = true;

            // The read memo is padded with NUL characters to 16, so Compare must carry the same
            // trailing NULs: NowData "AB" becomes "AB" plus 14 NULs and a Compare of plain "AB"
            // does not match; a NowData longer than 16 is not cut and must equal Compare in full.
            string strText = NowData.PadRight(16, '\0');    //読みんだメモ
            // String inequality is an ordinal, case-sensitive comparison of the whole text.
            if (Compare != strText)
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// U300で、プロトコルタイプ１規格で機器名称を読み出す処理
        /// </summary>
        /// <returns></returns>
        public bool ReadCtName_USB(out string sCtName)
        {
            bool bRet = false;
            sCtName = "";

            // Every device read in this class takes this same lock before setting the timeout and
            // sending, so their exchanges never interleave.
            lock (Common.g_Comm)
            {
                string strRead = "";
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                string strSendComm = "0RN\r\n";
                // On failure the out string carries the text that is shown, and sCtName stays
                // empty.
                if (!Common.ctrlUsbDevice.StartSend_USB(strSendComm, Common.D_SEND_LENGTH, out strRead))
                {
                    Err_Message_Disp(strRead);
                    return bRet;
                }
                // An empty reply returns false without any message.
                if (strRead != "")
                {
                    // Skips the first three reply characters, keeps the next eight and drops every
                    // space, so a reply "0RNAB 12   X" yields "AB12"; a reply shorter than 11
                    // characters makes Substring throw.
                    sCtName = strRead.Substring(3, 8);
                    sCtName = sCtName.Replace(" ", "");
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// N3ALL（バージョンA100以降）でボードからデータを受信するメソッド！！！
        /// </summary>
        /// <param name="p_arrInputBoxDataList">入力ボックス</param>
        /// <param name="p_data">Config</param>
        /// <returns></returns>
        internal bool ReadData_USB_N3_ALL(List<CommonData.ProgramData> p_arrInputBoxDataList, CommonData.ParamateData p_data, out List<string> strArray)
        {
            bool bRet = false;
            string strIOMode = "";
            string strProgram = "";
            // Cleared before any I/O, and entries are added only after full parsing, so every
            // false return leaves the list empty.
            p_arrInputBoxDataList.Clear();
            strArray = new List<string>();
            // strVolt holds one leading character per voltage row and strArVolt the assembled
            // rows; parsing below writes indexes up to 63, so Common.D_BIT_NUM must be at least
            // 64.
            string[] strVolt = new string[Common.D_BIT_NUM];
            string[] strArVolt = new string[Common.D_BIT_NUM];

            // 変換式---------------
            Func<string, CommonData.ProgramData[]> ProgramDataIni = new Func<string, CommonData.ProgramData[]>(strRecive =>
            {
                // Builds one entry per character of the I/O mode string, numbered from 1 in
                // two-digit upper-case hex, so a 12-character mode string gives strOutNo "01" to
                // "0C" with each character as that entry's strEnable.
                CommonData.ProgramData[] Data = new CommonData.ProgramData[strRecive.Length];
                char[] charRecive = strRecive.ToCharArray();
                for (int i = 0; i < Data.Length; ++i)
                {
                    Data[i] = new CommonData.ProgramData();
                    Data[i].strOutNo = (i + 1).ToString("X2");
                    Data[i].strEnable = charRecive[i].ToString();
                }

                return Data;
            });
            Func<string, List<string>> ProgramSeparate = new Func<string, List<string>>(Program =>
            {
                int iPos = 0;
                string strCoumn = "";
                List<string> ProgramList = new List<string>();
                // Cuts the program text into 40-character records; the count comes from the
                // captured strProgram, which is the same string passed in at the only call, and a
                // remainder under 40 is dropped, e.g. 85 characters give two records.
                for (int i = 0; i < strProgram.Length / 40; ++i)
                {
                    strCoumn = Program.Substring(iPos, 40);
                    ProgramList.Add(strCoumn);
                    iPos += 40;
                }

                return ProgramList;
            });
            Action<CommonData.ProgramData[], string> SetProgram = new Action<CommonData.ProgramData[], string>((Data, strRecive) =>
            {
                List<string> Programs = new List<string>();
                Programs = ProgramSeparate(strRecive);
                // Entry i takes record i, so there must be at least as many records as I/O mode
                // characters; each record is sliced at offsets 0, 4, 6, 8, 12, 14, 18, 22, 26, 30,
                // 32 and 36 into the twelve fields.
                for (int i = 0; i < Data.Length; ++i)
                {
                    Data[i].signalitem_1.strCommand = Programs[i].Substring(0, 4);
                    Data[i].strCondition1_2 = Programs[i].Substring(4, 2);
                    Data[i].strJoin = Programs[i].Substring(6, 2);
                    Data[i].signalitem_2.strCommand = Programs[i].Substring(8, 4);
                    Data[i].strCondition2_2 = Programs[i].Substring(12, 2);
                    Data[i].strStatus = Programs[i].Substring(14, 4);
                    Data[i].strWaitTime = Programs[i].Substring(18, 4);
                    Data[i].signalitem_3.strCommand = Programs[i].Substring(22, 4);
                    Data[i].strPeriod2 = Programs[i].Substring(26, 4);
                    Data[i].strPerJoin = Programs[i].Substring(30, 2);
                    Data[i].signalitem_4.strCommand = Programs[i].Substring(32, 4);
                    Data[i].strPeriod4 = Programs[i].Substring(36, 4);
                }
            });
            // 変換式---------------

            CommonData.ProgramData[] ProgramData = new CommonData.ProgramData[Common.D_IO_NUM];

            lock (Common.g_Comm)
            {
                List<string> strRecive = new List<string>();
                // The timeout is set inside the lock so no other read can change it between here
                // and the send.
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                string strSendComm = "0CB\r\n";
                // The reply arrives as a list of lines; on failure its first element holds the
                // message that is shown.
                if (!Common.ctrlUsbDevice.StartSend_USB_N3(strSendComm, Common.D_SEND_LENGTH, out strRecive))
                {
                    Err_Message_Disp(strRecive[0]);
                    return bRet;
                }

                // Lines are routed by their index, and every mode or program line must contain a
                // carriage return, because the text before it is cut out with IndexOf.
                for (int i = 0; i < strRecive.Count; ++i)
                {
                    if (i <= 4)
                    {
                        strIOMode += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                    }
                    else if (4 < i && i < 187)
                    {
                        if (i % 2 == 1 || i == 186)
                        {
                            strProgram += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                        }
                        else
                        {
                            strProgram += strRecive[i].Substring(0, strRecive[i].IndexOf("\r") - 4);
                        }
                    }
                    else if (i == 187 || i == 188)
                    {
                        for (int j = 0; j < 32; ++j)
                        {
                            if (i == 187)
                            {
                                strVolt[j] = strRecive[i].Substring(j, 1);
                            }
                            else
                            {
                                strVolt[j + 32] = strRecive[i].Substring(j, 1);
                            }
                        }
                    }
                    else if (188 < i && i < 253)
                    {
                        strArVolt[i - 189] = strVolt[i - 189];
                        strArVolt[i - 189] += strRecive[i].Substring(0, 62);
                    }
                    else if (252 < i && i < 264)
                    {
                        for (int j = 0; j < strRecive[i].Length / 10; ++j)
                        {
                            if (j == 0)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(0, 10);
                            }
                            else if (j == 1)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(10, 10);

                            }
                            else if (j == 2)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(20, 10);

                            }
                            else if (j == 3)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(30, 10);

                            }
                            else if (j == 4 && i != 263)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(40, 10);

                            }
                            else if (j == 5 && i != 263)
                            {
                                strArVolt[(i - 253) * 6 + j] += strRecive[i].Substring(50, 10);

                            }
                        }
                    }
                }

                // All Common.D_BIT_NUM rows are returned in order; rows that no reply line reached
                // stay null.
                for (int i = 0; i < Common.D_BIT_NUM; ++i)
                {
                    strArray.Add(strArVolt[i]);
                }
                // The array allocated above is replaced here, so the entry count follows the mode
                // string length rather than Common.D_IO_NUM.
                ProgramData = ProgramDataIni(strIOMode);
                SetProgram(ProgramData, strProgram);

                // At most Common.D_IO_NUM entries reach the caller's list; with a longer mode
                // string the extra entries are parsed but dropped.
                for (int i = 0; i < ProgramData.Length; ++i)
                {
                    if (i != Common.D_IO_NUM)
                    {
                        p_arrInputBoxDataList.Add(ProgramData[i]);
                    }
                    else { break; }
                }
            }

            // True is reached only after all lines are parsed; a malformed line throws instead of
            // returning false.
            bRet = true;
            return bRet;
        }
        /// <summary>
        /// N3（バージョンA100以降）でボードからデータを受信するメソッド！！！
        /// </summary>
        /// <param name="p_arrInputBoxDataList">入力ボックス</param>
        /// <param name="p_data">Config</param>
        /// <returns></returns>
        internal bool ReadData_USB_N3(List<CommonData.ProgramData> p_arrInputBoxDataList, CommonData.ParamateData p_data)
        {
            // Starts true and turns false only when the send itself fails.
            bool bRet = true;
            string strIOMode = "";
            string strProgram = "";
            p_arrInputBoxDataList.Clear();

            // 変換式---------------
            Func<string, CommonData.ProgramData[]> ProgramDataIni = new Func<string, CommonData.ProgramData[]>(strRecive =>
            {
                CommonData.ProgramData[] Data = new CommonData.ProgramData[strRecive.Length];
                char[] charRecive = strRecive.ToCharArray();
                for (int i = 0; i < Data.Length; ++i)
                {
                    Data[i] = new CommonData.ProgramData();
                    Data[i].strOutNo = (i + 1).ToString("X2");
                    Data[i].strEnable = charRecive[i].ToString();
                }

                return Data;
            });
            Func<string, List<string>> ProgramSeparate = new Func<string, List<string>>(Program =>
            {
                int iPos = 0;
                string strCoumn = "";
                List<string> ProgramList = new List<string>();
                for (int i = 0; i < strProgram.Length / 40; ++i)
                {
                    strCoumn = Program.Substring(iPos, 40);
                    ProgramList.Add(strCoumn);
                    iPos += 40;
                }

                return ProgramList;
            });
            Action<CommonData.ProgramData[], string> SetProgram = new Action<CommonData.ProgramData[], string>((Data, strRecive) =>
            {
                List<string> Programs = new List<string>();
                Programs = ProgramSeparate(strRecive);
                for (int i = 0; i < Data.Length; ++i)
                {
                    Data[i].signalitem_1.strCommand = Programs[i].Substring(0, 4);
                    Data[i].strCondition1_2 = Programs[i].Substring(4, 2);
                    Data[i].strJoin = Programs[i].Substring(6, 2);
                    Data[i].signalitem_2.strCommand = Programs[i].Substring(8, 4);
                    Data[i].strCondition2_2 = Programs[i].Substring(12, 2);
                    Data[i].strStatus = Programs[i].Substring(14, 4);
                    Data[i].strWaitTime = Programs[i].Substring(18, 4);
                    Data[i].signalitem_3.strCommand = Programs[i].Substring(22, 4);
                    Data[i].strPeriod2 = Programs[i].Substring(26, 4);
                    Data[i].strPerJoin = Programs[i].Substring(30, 2);
                    Data[i].signalitem_4.strCommand = Programs[i].Substring(32, 4);
                    Data[i].strPeriod4 = Programs[i].Substring(36, 4);
                }
            });
            // 変換式---------------

            CommonData.ProgramData[] ProgramData = new CommonData.ProgramData[Common.D_IO_NUM];

            lock (Common.g_Comm)
            {
                List<string> strRecive = new List<string>();
                // Same lock-then-timeout order as the other reads, so the timeout cannot be
                // changed mid-exchange.
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                // This command is handled with mode and program lines only; no voltage rows are
                // parsed or returned.
                string strSendComm = "0CP\r\n";
                if (!Common.ctrlUsbDevice.StartSend_USB_N3(strSendComm, Common.D_SEND_LENGTH, out strRecive))
                {
                    Err_Message_Disp(strRecive[0]);
                    bRet = false;
                    return bRet;
                }

                for (int i = 0; i < strRecive.Count; ++i)
                {
                    if (i <= 8)
                    {
                        strIOMode += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                    }
                    else
                    {
                        strProgram += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                    }
                }
                // As in the other reads, the entry count follows the mode string, and SetProgram
                // needs one 40-character record per mode character.
                ProgramData = ProgramDataIni(strIOMode);
                SetProgram(ProgramData, strProgram);

                // Again capped at Common.D_IO_NUM entries in the caller's list.
                for (int i = 0; i < ProgramData.Length; ++i)
                {
                    if (i != Common.D_IO_NUM)
                    {
                        p_arrInputBoxDataList.Add(ProgramData[i]);
                    }
                    else { break; }
                }
            }

            return bRet;
        }
        /// <summary>
        /// ボードからデータを受信するメソッド！！！
        /// </summary>
        /// <param name="p_arrInputBoxDataList">入力ボックス</param>
        /// <param name="p_data">Config</param>
        /// <returns></returns>
        internal bool ReadData_USB_ALL(List<CommonData.ProgramData> p_arrInputBoxDataList, CommonData.ParamateData p_data, out List<string> strArray)
        {
            bool bRet = false;
            string strIOMode = "";
            string strProgram = "";
            p_arrInputBoxDataList.Clear();
            strArray = new List<string>();
            // Uses the default row count; indexes up to 15 are written below, so
            // Common.D_BIT_NUM_DEFAULT must be at least 16.
            string[] strVolt = new string[Common.D_BIT_NUM_DEFAULT];
            string[] strArVolt = new string[Common.D_BIT_NUM_DEFAULT];

            // 変換式---------------
            Func<string, CommonData.ProgramData[]> ProgramDataIni = new Func<string, CommonData.ProgramData[]>(strRecive =>
                {
                    CommonData.ProgramData[] Data = new CommonData.ProgramData[strRecive.Length];
                    char[] charRecive = strRecive.ToCharArray();
                    for (int i = 0; i < Data.Length; ++i)
                    {
                        Data[i] = new CommonData.ProgramData();
                        Data[i].strOutNo = (i + 1).ToString("X2");
                        Data[i].strEnable = charRecive[i].ToString();
                    }

                    return Data;
                });
            Func<string, List<string>> ProgramSeparate = new Func<string, List<string>>(Program =>
                {
                    int iPos = 0;
                    string strCoumn = "";
                    List<string> ProgramList = new List<string>();
                    for (int i = 0; i < strProgram.Length / 40; ++i)
                    {
                        strCoumn = Program.Substring(iPos, 40);
                        ProgramList.Add(strCoumn);
                        iPos += 40;
                    }

                    return ProgramList;
                });
            Action<CommonData.ProgramData[], string> SetProgram = new Action<CommonData.ProgramData[], string>((Data, strRecive) =>
                {
                    List<string> Programs = new List<string>();
                    Programs = ProgramSeparate(strRecive);
                    for (int i = 0; i < Data.Length; ++i)
                    {
                        Data[i].signalitem_1.strCommand = Programs[i].Substring(0, 4);
                        Data[i].strCondition1_2 = Programs[i].Substring(4, 2);
                        Data[i].strJoin = Programs[i].Substring(6, 2);
                        Data[i].signalitem_2.strCommand = Programs[i].Substring(8, 4);
                        Data[i].strCondition2_2 = Programs[i].Substring(12, 2);
                        Data[i].strStatus = Programs[i].Substring(14, 4);
                        Data[i].strWaitTime = Programs[i].Substring(18, 4);
                        Data[i].signalitem_3.strCommand = Programs[i].Substring(22, 4);
                        Data[i].strPeriod2 = Programs[i].Substring(26, 4);
                        Data[i].strPerJoin = Programs[i].Substring(30, 2);
                        Data[i].signalitem_4.strCommand = Programs[i].Substring(32, 4);
                        Data[i].strPeriod4 = Programs[i].Substring(36, 4);
                    }
                });
            // 変換式---------------

            CommonData.ProgramData[] ProgramData = new CommonData.ProgramData[Common.D_BIT_NUM_DEFAULT];

            lock (Common.g_Comm)
            {
                List<string> strRecive = new List<string>();
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                string strSendComm = "0Cb\r\n";
                // Controller types 1 and 3 use the retrying StartSend_USB_MINI path; every other
                // type makes a single StartSend_USB_N3 call with no reply checks.
                if (Common.g_ControllerType == 3 || Common.g_ControllerType == 1)
                {
                    bool isLoop = true;//条件が真のときループ抜ける「bool型」
                    // Up to 1000 attempts, with i running from 0 to 999.
                    for (int i = 0; i <= 999; i++)
                    {
                        // Common.handole_moniter stays true for the whole retry loop and is
                        // cleared on every exit path.
                        Common.handole_moniter = true;
                        // A failed send before the last attempt is not reported; whatever
                        // strRecive holds is still checked and, failing the checks, the command is
                        // sent again.
                        if (!Common.ctrlUsbDevice.StartSend_USB_MINI(strSendComm, Common.D_SEND_LENGTH, out strRecive))
                        {
                            if (i == 999)
                            {                               
                                Common.handole_moniter = false;
                                Err_Message_Disp(strRecive[0]);
                                return bRet;
                            }
                        }
                        // siLen counts each line's characters before its first carriage return, or
                        // the whole line when it has none.
                        int[] siLen = new int[strRecive.Count];
                        #region　データカウントが正しいかどうか
                        
                        if (strRecive.Count != 51)  //全体の数が正しいかどうか
                        {
                            isLoop = false;//条件が偽なのでループさせる
                        }
                        for (int j = 0; j < strRecive.Count; j++)//一行ずつのデータが正しいかどうか
                        {
                            for (int n = 0; n < strRecive[j].Length; n++)
                            {
                                if (strRecive[j].Substring(n, 1) == "\r")
                                {
                                    break;
                                }
                                siLen[j]++;
                            }
                            // Every line's counted length must be one of 2, 36, 40, 60, 61 or 62;
                            // one line of any other length makes the whole reply fail and triggers
                            // another attempt.
                            if (siLen[j] != 62 && siLen[j] != 2 && siLen[j] != 40 && siLen[j] != 36 && siLen[j] != 60 && siLen[j] != 61)
                            {
                                isLoop = false;
                            }
                        }
                        // On attempt 999 the loop stops, and a last reply that still failed the
                        // checks ends the read with false.
                        if (i == 999 || isLoop)
                        {
                            if (!isLoop)
                            {
                                Common.handole_moniter = false;
                                return bRet;
                            }
                            break;
                        }
                        else
                        {
                            // Reset so the next attempt is judged only on its own reply.
                            isLoop = true;
                        }
                        #endregion
                    }
                    // Cleared after a reply passes the checks, before parsing starts.
                    Common.handole_moniter = false;
                }
                else
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB_N3(strSendComm, Common.D_SEND_LENGTH, out strRecive))
                    {
                        Err_Message_Disp(strRecive[0]);
                        return bRet;
                    }
                }

                for (int i = 0; i < strRecive.Count; ++i)
                {
                    if (i <= 1)
                    {
                        strIOMode += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                    }
                    else if (1 < i && i < 45)
                    {
                        if (i % 2 == 0 || i == 44)
                        {
                            strProgram += strRecive[i].Substring(0, strRecive[i].IndexOf("\r"));
                        }
                        else
                        {
                            strProgram += strRecive[i].Substring(0, strRecive[i].IndexOf("\r") - 4);
                        }
                    }
                    else if (i == 45)
                    {
                        for (int j = 0; j < 16; ++j)
                        {
                            strVolt[j] = strRecive[i].Substring(j, 1);
                        }
                        strArVolt[i - 45] = strVolt[i - 45];
                        strArVolt[i - 45] += strRecive[i].Substring(16, 20);
                    }
                    else if (45 < i && i < 51)
                    {
                        for (int j = 0; j < 3; ++j)
                        {
                            strArVolt[(i - 46) * 3 + j + 1] = strVolt[(i - 46) * 3 + j + 1];
                            strArVolt[(i - 46) * 3 + j + 1] += strRecive[i].Substring(j * 20, 20);
                        }
                    }
                }

                for (int i = 0; i < Common.D_BIT_NUM_DEFAULT; ++i)
                {
                    strArray.Add(strArVolt[i]);
                }
                // The default-size array above is replaced, so the entry count comes from the mode
                // string length.
                ProgramData = ProgramDataIni(strIOMode);
                SetProgram(ProgramData, strProgram);

                // Only the first Common.D_IO_NUM entries are passed to the caller's list.
                for (int i = 0; i < ProgramData.Length; ++i)
                {
                    if (i != Common.D_IO_NUM)
                    {
                        p_arrInputBoxDataList.Add(ProgramData[i]);
                    }
                    else { break; }
                }
            }

            // Reached only after a successful send and full parse; a malformed line throws
            // instead.
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// ボードから設定されているデータを読み込んで入力ボックスにセットする処理を行う
        /// </summary>
        /// <param name="p_arrInputBoxDataList">入力ボックスのリスト</param> 
        /// <param name="p_data">ユーザの環境設定情報が保存されているデータ</param>
        /// <returns></returns>
        internal bool ReadData_USB(List<CommonData.ProgramData> p_arrInputBoxDataList, CommonData.ParamateData p_data)
        {
            bool bRet = true;
            string strCommandHead = "";  //コマンドの先頭部分
            string strSendComm = "";    //送信するコマンド
            p_arrInputBoxDataList.Clear();

            // The number of per-output requests: Common.D_IO_NUM_U300 when
            // Common.g_ControllerTypeABC is in Common.D_COMMAND_TYPE1, otherwise
            // Common.D_IO_NUM_DEFAULT.
            int iIoVoltNum = 0;
            if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
            {
                iIoVoltNum = Common.D_IO_NUM_U300;
            }
            else
            {
                iIoVoltNum = Common.D_IO_NUM_DEFAULT;
            }


            lock (Common.g_Comm)
            {
                string strRecive = "";      //受け取ったメッセージ
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                // The same membership test picks the upper-case "0RD" head over "0Rd", so request
                // count and command form always change together.
                if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    strCommandHead = "0RD";
                }
                else
                {
                    strCommandHead = "0Rd";
                }
                for (int i = 1; i <= iIoVoltNum; ++i)
                {
                    // One request per output, numbered from 1 in two-digit hex, e.g. i = 10 with
                    // head "0RD" sends "0RD0A\r\n".
                    strSendComm = strCommandHead + i.ToString("X2") + "\r\n";

                    // A failed send stops the loop and returns false, leaving the entries already
                    // read in the caller's list.
                    if (!Common.ctrlUsbDevice.StartSend_USB(strSendComm, Common.D_SEND_LENGTH, out strRecive))
                    {
                        Err_Message_Disp(strRecive);
                        bRet = false;
                        return bRet;
                    }
                    // A reply counts only when its first five characters echo the command, e.g.
                    // "0RD0A"; an empty or mismatched reply is skipped silently, so the list can
                    // hold fewer entries than requests, and a non-empty reply shorter than five
                    // characters throws.
                    if (strRecive != "" && strSendComm.Substring(0, 5) == strRecive.Substring(0, 5))
                    {
                        p_arrInputBoxDataList.Add(GetInputBox(strRecive));
                    }
                }



            }

            // True means no send failed, not that every output produced an entry.
            return bRet;
        }


    }
}
