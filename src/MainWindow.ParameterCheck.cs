/*
 * Checks the parameter settings held in m_CommonData.paramateData, either before saving or before
 * comparing, and marks every field that fails. The checked values are the two hardware timer
 * values, the paired ON/OFF loop times, the initial run time, the controller name, the IP, subnet,
 * gateway and port fields (for some controller types only), and the two multi-bit setting lists.
 * Each failed check appends a TIME_NO code to one ErrorData_TIME object. After all checks, the
 * codes are turned into per-field _Err flags and tree item Err markers, and a message box may be
 * shown. CheckParaData returns true only when no code was recorded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using WinForms = System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Windows.Controls.Primitives;
using static RalleRia.Common;
using System.Security.Cryptography;
using System.Linq;
using System.Globalization;

namespace RalleRia

{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {


        #region チェック 時間・入切ルーフ・10進数

        /// <summary>
		/// 入力値チェック(保存するときと、比較するときの目的で使用)
		/// </summary>
        public bool CheckParaData(int CheckKind, List<int> ListRH, List<int> ListRle)
        {
            // ret stays false unless the run ends with an empty error list.
            bool ret = false;
            // sMessage collects text only from the CheckKind 0 bit check further down, and it is
            // shown only if non-empty.
            string sMessage = "";
            // arrRslt_TIME receives one code per failed check. arrRslt_No receives an index only
            // for the two multi-list codes, in the same order, so the mapping switch can pair them
            // up with the cursor nn.
            ErrorData_TIME sRet = new ErrorData_TIME();
            ArrayList ListRet = new ArrayList();
            int aa;
            // nn is the read position in sRet.arrRslt_No. It advances only on TIME_0RH_ERR and
            // TIME_0Rl_ERR, because those are the only codes that push an index.
            int nn = 0;

            // This runs before any Err marker is set below, so the markers written by this call
            // are applied after it.
            MultiTree_Collor_Reset();

            // myFunc returns true if any character from position 21 onward parses as a nonzero hex
            // digit. For example, 21 leading characters followed by "00A0" gives true because 'A'
            // parses to 10, while a string of 21 characters or fewer always gives false.
            Func<string, bool> myFunc = (BitStr) =>
            {
                bool ret2 = false;

                char[] TempStr = BitStr.ToArray<char>();
                // Positions 0 through 20 are never examined; only the tail of the bit string
                // matters here.
                for (int j = 21; j < TempStr.Length; j++)
                {
                    // Each character is parsed on its own as hex, so a character outside 0-9, A-F
                    // or a-f would make Int32.Parse throw.
                    if (Int32.Parse(TempStr[j].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier) > 0)
                    {
                        ret2 = true;
                    }
                }

                return ret2;
            };

            double TempD = 0;
            double TempRoop = 0;
            double TempD2;
            // If the text does not parse, TempD keeps its value of 0, and that 0 is still
            // range-checked below.
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtHardTimerT1, out TempD2))
            {
                TempD = TempD2;
                Console.WriteLine("TryParseFloat : " + TempD2);
            }
            double TempD3;
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtHardTimerT2, out TempD3))
            {
                TempRoop = TempD3;
                Console.WriteLine("TryParseFloat : " + TempD3);
            }

            // ハード割込ｔ1
            if (D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && TempD > D_MAX_HARDTIM_U260)
            {
                // For controller types in D_COMMAND_TYPE1, values above D_MAX_HARDTIM_U260 are
                // recorded and Message_dis_time is raised. Because of the else-if, the general
                // D_MIN_HARDTIM to D_MAX_HARDTIM range is tested only when this first condition is
                // false.
                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_HardTimerT1_ERR);
                Common.Message_dis_time = true;
            }
            else if (TempD < D_MIN_HARDTIM || TempD > D_MAX_HARDTIM)
            {
                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_HardTimerT1_ERR);
            }


            //ハード割込ｔ2
            if (D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC) && TempRoop > D_MAX_HARDTIM_U260)
            {
                // For T2 the general range test below is a separate if rather than an else-if. A
                // type-1 value above both maxima therefore records TIME_HardTimerT2_ERR twice, and
                // both entries set the same flag.
                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_HardTimerT2_ERR);
                Common.Message_dis_time = true;
            }
            if (TempRoop < D_MIN_HARDTIM || TempRoop > D_MAX_HARDTIM)
            {
                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_HardTimerT2_ERR);
            }


            // Each ON/OFF loop value must lie in the flash interval range, and the sum with its
            // partner in the pair must not exceed D_MAX_FLASH_INT_TIM. An empty or unparsable
            // value skips its own check, while an unparsable partner counts as 0. For example,
            // with a maximum of 10, values 6 and 5 are each in range, but 11 exceeds 10, so both
            // fields get flagged.
            double dParam2_1 = 0;
            double dTemp1_1;
            if (0 < m_CommonData.paramateData.txtONOFFroop1_1.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_1, out dTemp1_1))
            {
                dParam2_1 = 0;
                double dTemp2_1;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_2, out dTemp2_1))
                {
                    dParam2_1 = dTemp2_1;
                }
                TempD = dTemp1_1;
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_1 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop1_1_ERR);
                }
            }
            // This mirrors the pair 1 check with the roles swapped, so an oversized sum flags the
            // second field as well as the first.
            double dParam2_2 = 0;
            double dTemp1_2;
            if (0 < m_CommonData.paramateData.txtONOFFroop1_2.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_2, out dTemp1_2))
            {
                TempD = dTemp1_2;
                dParam2_2 = 0;
                double dTemp2_2;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_1, out dTemp2_2))
                {
                    dParam2_2 = dTemp2_2;
                }
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_2 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop1_2_ERR);
                }
            }
            // Pair 2, first value, checked against its partner txtONOFFroop2_2 in the same way.
            double dParam2_3 = 0;
            double dTemp1_3;
            if (0 < m_CommonData.paramateData.txtONOFFroop2_1.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_1, out dTemp1_3))
            {
                dParam2_3 = 0;
                double dTemp2_3;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_2, out dTemp2_3))
                {
                    dParam2_3 = dTemp2_3;
                }
                TempD = dTemp1_3;
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_3 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop2_1_ERR);
                }
            }
            // Pair 2, second value, using txtONOFFroop2_1 as the partner.
            double dParam2_4 = 0;
            double dTemp1_4;
            if (0 < m_CommonData.paramateData.txtONOFFroop2_2.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_2, out dTemp1_4))
            {
                dParam2_4 = 0;
                double dTemp2_4;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_1, out dTemp2_4))
                {
                    dParam2_4 = dTemp2_4;
                }
                TempD = dTemp1_4;
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_4 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop2_2_ERR);
                }
            }
            // Pair 3, first value, using txtONOFFroop3_2 as the partner.
            double dParam2_5 = 0;
            double dTemp1_5;
            if (0 < m_CommonData.paramateData.txtONOFFroop3_1.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_1, out dTemp1_5))
            {
                dParam2_5 = 0;
                double dTemp2_5;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_2, out dTemp2_5))
                {
                    dParam2_5 = dTemp2_5;
                }
                TempD = dTemp1_5;
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_5 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop3_1_ERR);
                }
            }

            // Pair 3, second value, using txtONOFFroop3_1 as the partner.
            double dParam2_6 = 0;
            double dTemp1_6;
            if (0 < m_CommonData.paramateData.txtONOFFroop3_2.Length && Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_2, out dTemp1_6))
            {
                dParam2_6 = 0;
                double dTemp2_6;
                if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_1, out dTemp2_6))
                {
                    dParam2_6 = dTemp2_6;
                }
                TempD = dTemp1_6;
                if (TempD < D_MIN_FLASH_INT_TIM || TempD > D_MAX_FLASH_INT_TIM || TempD < D_MIN_FLASH_INT_TIM || dParam2_6 + TempD > D_MAX_FLASH_INT_TIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_ONOFFroop3_2_ERR);
                }
            }


            //実行初期時間
            double TempD2_1;
            // Unlike the loop fields, unparsable initial time text records no error; only a parsed
            // value outside D_MIN_INITTIM to D_MAX_INITTIM does.
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtRunInitialTime, out TempD2_1))
            {
                TempD = TempD2_1;
                if (TempD < D_MIN_INITTIM || TempD > D_MAX_INITTIM)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_RunInitialTime_ERR);
                }
            }


            // The controller name may have at most 8 characters, and each character must encode to
            // exactly one byte in code page 932 (Shift-JIS). "ABC" gives 3 bytes for 3 characters
            // and passes. A full-width character gives two bytes, so the byte count differs from
            // the length and the name is flagged.
            if (m_CommonData.paramateData.txtCtName.Length < 9)
            {
                int CodePage = 932;
                Encoding encoding = Encoding.GetEncoding(CodePage);
                string s = m_CommonData.paramateData.txtCtName;
                byte[] bytes = encoding.GetBytes(s);
                if (bytes.Length != s.Length)
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_CtName_ERR);
                }
            }
            else
            {
                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_CtName_ERR);
            }


            //コントローラがＵ２７５Ｒｓ＆Ｕ２６４Ｒｓの場合、ＩＰアドレス関係をチェックする
            int cMyIP1, cMyIP2, cMyIP3, cMyIP4;
            int cSubnet1, cSubnet2, cSubnet3, cSubnet4;
            int cDefaultGateway1, cDefaultGateway2, cDefaultGateway3, cDefaultGateway4;
            int cMyPortNo;

            // The network fields are checked only for controller types 4, 5 and 6. Each octet must
            // parse as an int and lie within D_MIN_MyIP to D_MAX_MyIP. A parse failure and an
            // out-of-range value record the same code.
            if (g_ControllerType == 4 || g_ControllerType == 5 || g_ControllerType == 6)
            {
                cMyIP1 = 0;
                cMyIP2 = 0;
                cMyIP3 = 0;
                cMyIP4 = 0;
                if (!int.TryParse(m_CommonData.paramateData.txtMyIP1, out cMyIP1))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP1_ERR);
                }
                else
                {
                    if (cMyIP1 > D_MAX_MyIP || cMyIP1 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP1_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtMyIP2, out cMyIP2))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP2_ERR);
                }
                else
                {
                    if (cMyIP2 > D_MAX_MyIP || cMyIP2 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP2_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtMyIP3, out cMyIP3))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP3_ERR);
                }
                else
                {
                    if (cMyIP3 > D_MAX_MyIP || cMyIP3 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP3_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtMyIP4, out cMyIP4))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP4_ERR);
                }
                else
                {
                    if (cMyIP4 > D_MAX_MyIP || cMyIP4 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_MyIP4_ERR);
                    }
                }
                // Subnet octets are validated against the same MyIP bounds as the address octets.
                cSubnet1 = 0;
                cSubnet2 = 0;
                cSubnet3 = 0;
                cSubnet4 = 0;
                if (!int.TryParse(m_CommonData.paramateData.txtSubnet1, out cSubnet1))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet1_ERR);
                }
                else
                {
                    if (cSubnet1 > D_MAX_MyIP || cSubnet1 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet1_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtSubnet2, out cSubnet2))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet2_ERR);
                }
                else
                {
                    if (cSubnet2 > D_MAX_MyIP || cSubnet2 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet2_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtSubnet3, out cSubnet3))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet3_ERR);
                }
                else
                {
                    if (cSubnet3 > D_MAX_MyIP || cSubnet3 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet3_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtSubnet4, out cSubnet4))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet4_ERR);
                }
                else
                {
                    if (cSubnet4 > D_MAX_MyIP || cSubnet4 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_Subnet4_ERR);
                    }
                }
                // Gateway octets also use the MyIP bounds, one code per octet.
                cDefaultGateway1 = 0;
                cDefaultGateway2 = 0;
                cDefaultGateway3 = 0;
                cDefaultGateway4 = 0;
                if (!int.TryParse(m_CommonData.paramateData.txtDefaultGateway1, out cDefaultGateway1))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway1_ERR);
                }
                else
                {
                    if (cDefaultGateway1 > D_MAX_MyIP || cDefaultGateway1 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway1_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtDefaultGateway2, out cDefaultGateway2))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway2_ERR);
                }
                else
                {
                    if (cDefaultGateway2 > D_MAX_MyIP || cDefaultGateway2 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway2_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtDefaultGateway3, out cDefaultGateway3))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway3_ERR);
                }
                else
                {
                    if (cDefaultGateway3 > D_MAX_MyIP || cDefaultGateway3 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway3_ERR);
                    }
                }
                if (!int.TryParse(m_CommonData.paramateData.txtDefaultGateway4, out cDefaultGateway4))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway4_ERR);
                }
                else
                {
                    if (cDefaultGateway4 > D_MAX_MyIP || cDefaultGateway4 < D_MIN_MyIP)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_DefaultGateway4_ERR);
                    }
                }
                // The port number has its own bounds, D_MIN_MyPortNo to D_MAX_MyPortNo.
                cMyPortNo = 0;
                if (!int.TryParse(m_CommonData.paramateData.txtPortNo, out cMyPortNo))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_PortNo_ERR);
                }
                else
                {
                    if (cMyPortNo > D_MAX_MyPortNo || cMyPortNo < D_MIN_MyPortNo)
                    {
                        sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_PortNo_ERR);
                    }
                }
            }


            //2021.8.21 古データサイズチェック 
            Multi_CommandChange();

            // Multi_CommandChange is called just before the list checks that read
            // Common.g_0RH_List and g_0Rl_List. Keep this call ahead of those reads.
            int i;
            // For each index with a positive ListRH entry, the entry in g_0RH_List counts as not
            // set when it holds as many '0' characters as D_OLDBIT_Default. g_0RH_List must have
            // at least ListRH.Count entries. For i = 2 the label stored is the "OldMulti" resource
            // text plus "3".
            for (i = 0; i < ListRH.Count; i++)
            {
                if (ListRH[i] > 0 && CountChar(Common.g_0RH_List[i], '0') == CountChar(Common.D_OLDBIT_Default, '0'))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_0RH_ERR);
                    sRet.arrRslt_No.Add(i);
                    // Old-list labels go into g_NotSettingList starting at slot D_IO_NUM.
                    // Message_NotSetting tells other code that this list has entries.
                    Common.g_NotSettingList[Common.D_IO_NUM + i] = (FindResource("OldMulti").ToString()).ToString() + (i + 1);
                    Common.Message_NotSetting = true;
                }
            }
            for (i = 0; i < ListRle.Count; i++)
            {
                // Same test for the new list, compared against D_BIT_Default instead.
                if (ListRle[i] > 0 && CountChar(Common.g_0Rl_List[i], '0') == CountChar(Common.D_BIT_Default, '0'))
                {
                    sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_0Rl_ERR);
                    sRet.arrRslt_No.Add(i);
                    // New-list labels start at D_IO_NUM + D_BIT_NUM, so they sit after the
                    // old-list slots when the old list has at most D_BIT_NUM entries.
                    Common.g_NotSettingList[Common.D_IO_NUM + Common.D_BIT_NUM + i] = (FindResource("NewMulti").ToString()) + (i + 1);
                    Common.Message_NotSetting = true;
                }
            }


            // The nonzero-tail bit check runs only when CheckKind is 0, and it skips controller
            // types 5 through 10.
            if ((CheckKind == 0))
            {
                if ((g_ControllerType != 7) && (g_ControllerType != 8) && (g_ControllerType != 5) && (g_ControllerType != 6) && (g_ControllerType != 9) && (g_ControllerType != 10))  //現場はＵ２７４/２７５ＲＳ＆Ｕ２６４ＲＳはDLU無し
                {
                    // Type 4 is checked only below version 370, while the other remaining types
                    // are checked at any version. For example, type 4 at version 380 skips the
                    // check, type 4 at 360 runs it, and type 3 always runs it.
                    if (g_ControllerType != 4 || g_Version < 370) //古bitはバージョンが370から有効
                    {
                        for (i = 0; i < D_BIT_NUM; i++)
                        {
                            // Each of the first D_BIT_NUM old-list entries is tested with myFunc.
                            // A hit adds a message line and a TIME_0RH_ERR code paired with its
                            // index.
                            if (myFunc(Common.g_0RH_List[i]))
                            {
                                // The message line shows the entry number one-based, between two
                                // resource texts, and ends with CRLF.
                                sMessage = sMessage + FindResource("03556").ToString() + (i + 1) + " : " + FindResource("03572").ToString() + "\r\n";
                                sRet.arrRslt_TIME.Add((int)TIME_NO.TIME_0RH_ERR);
                                sRet.arrRslt_No.Add(i);
                            }
                        }
                    }
                }
            }


            if (sRet.arrRslt_TIME.Count > 0)
            {
                ListRet.Add(sRet);
            }

            // An error is found once it is in arrRslt_TIME, and this block turns each code into
            // visible markers.
            if (sRet.arrRslt_TIME.Count > 0)
            {
                ret = false;

	            // Codes are handled in the order they were recorded. Flags are only ever set to
	            // true here and never cleared by this method.
	            for (aa = 0; aa < sRet.arrRslt_TIME.Count; aa++)
	            {
		            switch ((int)sRet.arrRslt_TIME[aa])
		            {
                        case (int)TIME_NO.TIME_HardTimerT1_ERR:
        		            m_CommonData.paramateData.txtHardTimerT1_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_HardTimerT2_ERR:
        		            m_CommonData.paramateData.txtHardTimerT2_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop1_1_ERR:
        		            m_CommonData.paramateData.txtONOFFroop1_1_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop1_2_ERR:
        		            m_CommonData.paramateData.txtONOFFroop1_2_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop2_1_ERR:
        		            m_CommonData.paramateData.txtONOFFroop2_1_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop2_2_ERR:
        		            m_CommonData.paramateData.txtONOFFroop2_2_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop3_1_ERR:
        		            m_CommonData.paramateData.txtONOFFroop3_1_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_ONOFFroop3_2_ERR:
        		            m_CommonData.paramateData.txtONOFFroop3_2_Err = true;
        		            break;
                        case (int)TIME_NO.TIME_RunInitialTime_ERR:
        		            m_CommonData.paramateData.txtRunInitialTime_Err = true;
                            break;
                        case (int)TIME_NO.TIME_CtName_ERR:
        		            m_CommonData.paramateData.txtCtName_Err = true;
                            break;
                        case (int)TIME_NO.TIME_MyIP1_ERR:
                            m_CommonData.paramateData.txtMyIP1_Err = true;
                            break;
                        case (int)TIME_NO.TIME_MyIP2_ERR:
                            m_CommonData.paramateData.txtMyIP2_Err = true;
                            break;
                        case (int)TIME_NO.TIME_MyIP3_ERR:
                            m_CommonData.paramateData.txtMyIP3_Err = true;
                            break;
                        case (int)TIME_NO.TIME_MyIP4_ERR:
                            m_CommonData.paramateData.txtMyIP4_Err = true;
                            break;
                        case (int)TIME_NO.TIME_Subnet1_ERR:
                            m_CommonData.paramateData.txtSubnet1_Err = true;
                            break;
                        case (int)TIME_NO.TIME_Subnet2_ERR:
                            m_CommonData.paramateData.txtSubnet2_Err = true;
                            break;
                        case (int)TIME_NO.TIME_Subnet3_ERR:
                            m_CommonData.paramateData.txtSubnet3_Err = true;
                            break;
                        case (int)TIME_NO.TIME_Subnet4_ERR:
                            m_CommonData.paramateData.txtSubnet4_Err = true;
                            break;
                        case (int)TIME_NO.TIME_DefaultGateway1_ERR:
                            m_CommonData.paramateData.txtDefaultGateway1_Err = true;
                            break;
                        case (int)TIME_NO.TIME_DefaultGateway2_ERR:
                            m_CommonData.paramateData.txtDefaultGateway2_Err = true;
                            break;
                        case (int)TIME_NO.TIME_DefaultGateway3_ERR:
                            m_CommonData.paramateData.txtDefaultGateway3_Err = true;
                            break;
                        case (int)TIME_NO.TIME_DefaultGateway4_ERR:
                            m_CommonData.paramateData.txtDefaultGateway4_Err = true;
                            break;
                        case (int)TIME_NO.TIME_PortNo_ERR:
                            m_CommonData.paramateData.txtPortNo_Err = true;
                            break;
                        // TIME_0RH_ERR marks a child of cTreeViewDatas[1], and the tree index
                        // depends on the list index.
                        case (int)TIME_NO.TIME_0RH_ERR:
                            int treeIndex;
                            // List indexes of 16 or more shift up by one in the tree, so tree
                            // child 16 is never targeted. For example, index 15 maps to child 15
                            // and index 16 maps to child 17.
                            if (sRet.arrRslt_No[nn] >= 16)
                            {
                                treeIndex = sRet.arrRslt_No[nn] + 1;
                            }
                            else
                            {
                                treeIndex = sRet.arrRslt_No[nn];
                            }
		                    m_CommonData.cTreeViewDatas[1].Multi_tree_childoren[treeIndex].Err = 1;
		                    // This consumes the index paired with this code so the next list code
		                    // reads the following entry.
		                    nn++;
		                    break;
                        case (int)TIME_NO.TIME_0Rl_ERR:
		                    // TIME_0Rl_ERR marks cTreeViewDatas[0] at the list index unshifted,
		                    // and consumes the index with a post-increment.
		                    m_CommonData.cTreeViewDatas[0].Multi_tree_childoren[sRet.arrRslt_No[nn++]].Err = 1;
		                    break;
		            }
	            }

	            // The message appears only when the CheckKind 0 bit check produced lines.
	            // Dispatcher.Invoke runs the box on the UI thread and waits for it before
	            // returning.
	            if (sMessage != "")
	            {
		            Application.Current.Dispatcher.Invoke(new Action(() =>
			            {
				            MassageBox_Ex_Window(0, 2, sMessage);
			            }));
	            }
            }
            else
            {
                // No code was recorded, so the parameters pass.
                ret = true;
            }


            // The return value only signals pass or fail, while the details stay in the _Err
            // flags, tree markers and Common flags.
            return ret;
        }

        /// <summary>
        /// 文字列の数カウント
        /// </summary>
        public static int CountChar(string s, char c)
        {
            // CountChar counts occurrences by length difference after removing every c. For
            // "10100" and '0' that is 5 - 2 = 3.
            return s.Length - s.Replace(c.ToString(), "").Length;
        }




        #endregion
    }
}
