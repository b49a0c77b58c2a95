/*
 * Compares the main window's program rows, parameters and comments against reference data and
 * marks each difference for display. ComwithFile drives the run: it gets a reader from
 * ReadProjectFile and a version from ReadFileHex, clears grid colouring, picks how many program
 * rows to compare, and then runs each check whose option checkbox is ticked. Row differences come
 * from CompToController, which returns error codes and also sets markers on the row object it was
 * given. CompParaData_Ct sets _Err flags on m_CommonData.paramateData, and CompMemoData hands its
 * six comparisons to CompareData. A false result from any check leads to the mismatch message;
 * otherwise the match message is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// パラメータ データチェック
        /// </summary>
        /// <param name="p_arrParaBoxData">パラメータ データ</param>
        /// <returns>True:一致 False:不一致</returns>
        private bool CompParaData_Ct(CommonData.ParamateData p_arrParaBoxData)
        {
            // Compares nine numeric timer and ON/OFF fields between m_CommonData.paramateData and
            // the argument. For controller types 4, 5 and 6 it also compares the network and
            // timeout settings. Each difference is recorded as an error code and then turned into
            // an _Err flag on m_CommonData.paramateData. Returns false when at least one code was
            // recorded.
            var nRtn = true;
            // Holds the error codes; only its arrRslt_TIME list is used in this method.
            var clsErrorData = new Common.ErrorData_TIME();

            // Values from m_CommonData.paramateData. Each starts at 0 and keeps 0 when its text
            // does not parse, so an unparsable field compares equal to one that reads 0 or also
            // fails to parse.
            double dbCtHardTimerT1 = 0;
            double dbCtHardTimerT2 = 0;
            double dbCtRunInitialTimer = 0;
            double dbCtFreq1_2 = 0;
            double dbCtFreq1_1 = 0;
            double dbCtFreq2_2 = 0;
            double dbCtFreq2_1 = 0;
            double dbCtFreq3_2 = 0;
            double dbCtFreq3_1 = 0;


            // Each field is parsed on its own; a failed parse leaves that variable at 0 and does
            // not stop the check. Each parsed value is echoed to the console.
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtHardTimerT1, out double outDb))
            {
                dbCtHardTimerT1 = outDb;
                Console.WriteLine("TryParseFloat : " + outDb);
            }
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtHardTimerT2, out double outDb1))
            {
                dbCtHardTimerT2 = outDb1;
                Console.WriteLine("TryParseFloat : " + outDb1);
            }
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtRunInitialTime, out double outDb2))
            {
                dbCtRunInitialTimer = outDb2;
                Console.WriteLine("TryParseFloat : " + outDb2);
            }

            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_2, out double outDb3))
            {
                dbCtFreq1_2 = outDb3;
                Console.WriteLine("TryParseFloat : " + outDb3);
            }

            // The 1_1, 2_1 and 3_1 fields go through ToString() before parsing, so a null value in
            // any of them throws NullReferenceException here instead of leaving the variable at 0.
            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop1_1.ToString(), out double outDb4))
            {
                dbCtFreq1_1 = outDb4;
                Console.WriteLine("TryParseFloat : " + outDb4);
            }

            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_2, out double outDb5))
            {
                dbCtFreq2_2 = outDb5;
                Console.WriteLine("TryParseFloat : " + outDb5);
            }

            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop2_1.ToString(), out double outDb6))
            {
                dbCtFreq2_1 = outDb6;
                Console.WriteLine("TryParseFloat : " + outDb6);
            }

            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_2, out double outDb7))
            {
                dbCtFreq3_2 = outDb7;
                Console.WriteLine("TryParseFloat : " + outDb7);
            }

            if (Ex_France.TryParseFloat(m_CommonData.paramateData.txtONOFFroop3_1.ToString(), out double outDb8))
            {
                dbCtFreq3_1 = outDb8;
                Console.WriteLine("TryParseFloat : " + outDb8);
            }

            // The same nine fields, parsed from the argument with the same default of 0 on a
            // failed parse.
            double dbHardTimerT1 = 0;
            double dbHardTimerT2 = 0;
            double dbRunInitialTimer = 0;
            double dbFreq1_2 = 0;
            double dbFreq1_1 = 0;
            double dbFreq2_2 = 0;
            double dbFreq2_1 = 0;
            double dbFreq3_2 = 0;
            double dbFreq3_1 = 0;

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtHardTimerT1, out double outDb9))
            {
                dbHardTimerT1 = outDb9;
                Console.WriteLine("TryParseFloat : " + outDb9);
            }
            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtHardTimerT2, out double outDb10))
            {
                dbHardTimerT2 = outDb10;
                Console.WriteLine("TryParseFloat : " + outDb10);
            }
            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtRunInitialTime, out double outDb11))
            {
                dbRunInitialTimer = outDb11;
                Console.WriteLine("TryParseFloat : " + outDb11);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop1_2, out double outDb12))
            {
                dbFreq1_2 = outDb12;
                Console.WriteLine("TryParseFloat : " + outDb12);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop1_1.ToString(), out double outDb13))
            {
                dbFreq1_1 = outDb13;
                Console.WriteLine("TryParseFloat : " + outDb13);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop2_2, out double outDb14))
            {
                dbFreq2_2 = outDb14;
                Console.WriteLine("TryParseFloat : " + outDb14);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop2_1.ToString(), out double outDb15))
            {
                dbFreq2_1 = outDb15;
                Console.WriteLine("TryParseFloat : " + outDb15);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop3_2, out double outDb16))
            {
                dbFreq3_2 = outDb16;
                Console.WriteLine("TryParseFloat : " + outDb16);
            }

            if (Ex_France.TryParseFloat(p_arrParaBoxData.txtONOFFroop3_1.ToString(), out double outDb17))
            {
                dbFreq3_1 = outDb17;
                Console.WriteLine("TryParseFloat : " + outDb17);
            }

            // HardTimerT1 is compared exactly, without the one-decimal truncation used for the
            // other eight, so 1.25 against 1.2 counts as a difference here.
            if (dbCtHardTimerT1 != dbHardTimerT1)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_HardTimerT1);
            }

            // Both the controller-side and the project-side values are truncated to one decimal
            // place before they are compared. For example, a controller value of 1.25 becomes 1.2,
            // so it matches a project value of 1.2.
            if (Math.Truncate(dbCtHardTimerT2 * 10) / 10 != Math.Truncate(dbHardTimerT2 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_HardTimerT2);
            }

            if (Math.Truncate(dbCtRunInitialTimer * 10) / 10 != Math.Truncate(dbRunInitialTimer * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_RunInitialTimer);
            }

            // Truncation goes toward zero, so -1.29 becomes -1.2. Values that differ only in the
            // second decimal, such as 0.51 and 0.59, therefore compare equal.
            if (Math.Truncate(dbCtFreq1_2 * 10) / 10 != Math.Truncate(dbFreq1_2 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop1_2);
            }

            if (Math.Truncate(dbCtFreq1_1 * 10) / 10 != Math.Truncate(dbFreq1_1 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop1_1);
            }

            if (Math.Truncate(dbCtFreq2_2 * 10) / 10 != Math.Truncate(dbFreq2_2 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop2_2);
            }

            if (Math.Truncate(dbCtFreq2_1 * 10) / 10 != Math.Truncate(dbFreq2_1 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop2_1);
            }

            if (Math.Truncate(dbCtFreq3_2 * 10) / 10 != Math.Truncate(dbFreq3_2 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop3_2);
            }

            if (Math.Truncate(dbCtFreq3_1 * 10) / 10 != Math.Truncate(dbFreq3_1 * 10) / 10)
            {
                clsErrorData.arrRslt_TIME.Add(Common.Err_ONOFFroop3_1);
            }

            // Only controller types 4, 5 and 6 get the network and timeout checks; for any other
            // type, only the nine numeric fields can produce errors.
            if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
            {
                if (m_CommonData.paramateData.IP_AutoManual != p_arrParaBoxData.IP_AutoManual)
                {
                    clsErrorData.arrRslt_TIME.Add(Common.Err_IP_AutoManual);
                }

                // The address, subnet and gateway octets are compared only when the stored
                // IP_AutoManual is 0. With any other value, only IP_AutoManual itself is compared.
                if (m_CommonData.paramateData.IP_AutoManual == 0)
                {
                    // Each octet is checked only when the stored value is not null, so a null
                    // stored field never produces an error, whatever the argument holds.
                    if (m_CommonData.paramateData.txtMyIP1 != null)
                    {
                        if (m_CommonData.paramateData.txtMyIP1 != p_arrParaBoxData.txtMyIP1)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_MyIP1);
                        }
                    }

                    if (m_CommonData.paramateData.txtMyIP2 != null)
                    {
                        if (m_CommonData.paramateData.txtMyIP2 != p_arrParaBoxData.txtMyIP2)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_MyIP2);
                        }
                    }

                    if (m_CommonData.paramateData.txtMyIP3 != null)
                    {
                        if (m_CommonData.paramateData.txtMyIP3 != p_arrParaBoxData.txtMyIP3)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_MyIP3);
                        }
                    }

                    if (m_CommonData.paramateData.txtMyIP4 != null)
                    {
                        if (m_CommonData.paramateData.txtMyIP4 != p_arrParaBoxData.txtMyIP4)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_MyIP4);
                        }
                    }

                    if (m_CommonData.paramateData.txtSubnet1 != null)
                    {
                        if (m_CommonData.paramateData.txtSubnet1 != p_arrParaBoxData.txtSubnet1)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_Subnet1);
                        }
                    }

                    if (m_CommonData.paramateData.txtSubnet2 != null)
                    {
                        if (m_CommonData.paramateData.txtSubnet2 != p_arrParaBoxData.txtSubnet2)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_Subnet2);
                        }
                    }

                    if (m_CommonData.paramateData.txtSubnet3 != null)
                    {
                        if (m_CommonData.paramateData.txtSubnet3 != p_arrParaBoxData.txtSubnet3)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_Subnet3);
                        }
                    }

                    if (m_CommonData.paramateData.txtSubnet4 != null)
                    {
                        if (m_CommonData.paramateData.txtSubnet4 != p_arrParaBoxData.txtSubnet4)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_Subnet4);
                        }
                    }


                    if (m_CommonData.paramateData.txtDefaultGateway1 != null)
                    {
                        if (m_CommonData.paramateData.txtDefaultGateway1 != p_arrParaBoxData.txtDefaultGateway1)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_DefaultGateway1);
                        }
                    }

                    if (m_CommonData.paramateData.txtDefaultGateway2 != null)
                    {
                        if (m_CommonData.paramateData.txtDefaultGateway2 != p_arrParaBoxData.txtDefaultGateway2)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_DefaultGateway2);
                        }
                    }

                    if (m_CommonData.paramateData.txtDefaultGateway3 != null)
                    {
                        if (m_CommonData.paramateData.txtDefaultGateway3 != p_arrParaBoxData.txtDefaultGateway3)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_DefaultGateway3);
                        }
                    }

                    if (m_CommonData.paramateData.txtDefaultGateway4 != null)
                    {
                        if (m_CommonData.paramateData.txtDefaultGateway4 != p_arrParaBoxData.txtDefaultGateway4)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_DefaultGateway4);
                        }
                    }
                }

                // The port number is checked whatever IP_AutoManual holds, and again only when the
                // stored value is not null.
                if (m_CommonData.paramateData.txtPortNo != null)
                {
                    if (m_CommonData.paramateData.txtPortNo != p_arrParaBoxData.txtPortNo)
                    {
                        clsErrorData.arrRslt_TIME.Add(Common.Err_PortNo);
                    }
                }

                // The timeout settings and the name are compared only when Common.g_Version is 360
                // or more.
                if (Common.g_Version >= 360)
                {
                    if (m_CommonData.paramateData.TimeOutAutoManual != p_arrParaBoxData.TimeOutAutoManual)
                    {
                        clsErrorData.arrRslt_TIME.Add(Common.Err_TimeOutAutoManual);
                    }

                    if (m_CommonData.paramateData.TimeOut_sec != null)
                    {
                        if (m_CommonData.paramateData.TimeOut_sec != p_arrParaBoxData.TimeOut_sec)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_TimeOut_sec);
                        }
                    }

                    // A minute difference records Err_TimeOut_sec, the same code as a second
                    // difference. Either one therefore sets both the minute and second _Err flags
                    // below. If both differ, the code appears twice and the same flags are set
                    // again.
                    if (m_CommonData.paramateData.TimeOut_min != null)
                    {
                        if (m_CommonData.paramateData.TimeOut_min != p_arrParaBoxData.TimeOut_min)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_TimeOut_sec);
                        }
                    }

                    // A name difference is recorded as Err_Title, which the switch below maps to
                    // txtName_Err.
                    if (m_CommonData.paramateData.txtName != null)
                    {
                        if (m_CommonData.paramateData.txtName != p_arrParaBoxData.txtName)
                        {
                            clsErrorData.arrRslt_TIME.Add(Common.Err_Title);
                        }
                    }


                }
            }


            // Each recorded code is mapped to its _Err flag on m_CommonData.paramateData. This
            // method only ever sets flags to true and never clears them, so flags set by an
            // earlier call stay set.
            if (clsErrorData.arrRslt_TIME.Count > 0)
            {
                nRtn = false;

                for (int i = 0; i < clsErrorData.arrRslt_TIME.Count; i++)
                {
                    // Entries are unboxed to int before matching. Every code added above has a
                    // case, so each one reaches a flag.
                    switch ((int)clsErrorData.arrRslt_TIME[i])
                    {
                        case Common.Err_HardTimerT1:
                            m_CommonData.paramateData.txtHardTimerT1_Err = true;
                            break;
                        case Common.Err_HardTimerT2:
                            m_CommonData.paramateData.txtHardTimerT2_Err = true;
                            break;
                        case Common.Err_ONOFFroop1_2:
                            m_CommonData.paramateData.txtONOFFroop1_2_Err = true;
                            break;
                        case Common.Err_ONOFFroop1_1:
                            m_CommonData.paramateData.txtONOFFroop1_1_Err = true;
                            break;
                        case Common.Err_ONOFFroop2_2:
                            m_CommonData.paramateData.txtONOFFroop2_2_Err = true;
                            break;
                        case Common.Err_ONOFFroop2_1:
                            m_CommonData.paramateData.txtONOFFroop2_1_Err = true;
                            break;
                        case Common.Err_ONOFFroop3_2:
                            m_CommonData.paramateData.txtONOFFroop3_2_Err = true;
                            break;
                        case Common.Err_ONOFFroop3_1:
                            m_CommonData.paramateData.txtONOFFroop3_1_Err = true;
                            break;
                        case Common.Err_RunInitialTimer:
                            m_CommonData.paramateData.txtRunInitialTime_Err = true;
                            break;
                        case Common.Err_MyIP1:
                            m_CommonData.paramateData.txtMyIP1_Err = true;
                            break;
                        case Common.Err_MyIP2:
                            m_CommonData.paramateData.txtMyIP2_Err = true;
                            break;
                        case Common.Err_MyIP3:
                            m_CommonData.paramateData.txtMyIP3_Err = true;
                            break;
                        case Common.Err_MyIP4:
                            m_CommonData.paramateData.txtMyIP4_Err = true;
                            break;
                        case Common.Err_Subnet1:
                            m_CommonData.paramateData.txtSubnet1_Err = true;
                            break;
                        case Common.Err_Subnet2:
                            m_CommonData.paramateData.txtSubnet2_Err = true;
                            break;
                        case Common.Err_Subnet3:
                            m_CommonData.paramateData.txtSubnet3_Err = true;
                            break;
                        case Common.Err_Subnet4:
                            m_CommonData.paramateData.txtSubnet4_Err = true;
                            break;
                        case Common.Err_DefaultGateway1:
                            m_CommonData.paramateData.txtDefaultGateway1_Err = true;
                            break;
                        case Common.Err_DefaultGateway2:
                            m_CommonData.paramateData.txtDefaultGateway2_Err = true;
                            break;
                        case Common.Err_DefaultGateway3:
                            m_CommonData.paramateData.txtDefaultGateway3_Err = true;
                            break;
                        case Common.Err_DefaultGateway4:
                            m_CommonData.paramateData.txtDefaultGateway4_Err = true;
                            break;
                        case Common.Err_PortNo:
                            m_CommonData.paramateData.txtPortNo_Err = true;
                            break;
                        case Common.Err_IP_AutoManual:
                            m_CommonData.paramateData.IP_AutoManual_Err = true;
                            break;
                        case Common.Err_TimeOutAutoManual:
                            m_CommonData.paramateData.TimeOutAutoManual_Err = true;
                            break;
                        // The minute and second timeout checks share this code, so both fields are
                        // flagged together.
                        case Common.Err_TimeOut_sec:
                            m_CommonData.paramateData.TimeOut_min_Err = true;
                            m_CommonData.paramateData.TimeOut_sec_Err = true;
                            break;
                        case Common.Err_Title:
                            m_CommonData.paramateData.txtName_Err = true;
                            break;
                    }
                }
            }
            else
            {
                nRtn = true;
            }

            return nRtn;
        }

        /// <summary>
        /// プロジェクト比較データ取得
        /// </summary>
        /// <param name="p_InputBoxDataListCt"></param>
        /// <param name="p_InputBoxDataListNow"></param>
        /// <param name="nIdx"></param>
        /// <param name="m_bVer"></param>
        /// <returns></returns>
        public ArrayList CompToController(
            CommonData.ProgramData p_InputBoxDataListCt,
            CommonData.ProgramData p_InputBoxDataListNow,
            int nIdx,
            int m_bVer)

        {
            // Compares one program row, p_InputBoxDataListCt, with p_InputBoxDataListNow. For each
            // difference it adds an error code to an ErrorData and sets the matching marker on
            // p_InputBoxDataListNow to 1, changing the caller's row object in place. The returned
            // list holds that ErrorData when arrRslt has any code, and is empty otherwise.
            var clsErrorData = new Common.ErrorData();
            var errArray = new ArrayList();

            clsErrorData = new Common.ErrorData();
            // nIdx is stored as given; ComwithFile passes the zero-based row position plus one.
            clsErrorData.nIdx = nIdx;


            // Enable values are hex strings, and a differing pair is classified by the absolute
            // difference of their parsed values. For example, 0x0A against 0x00 gives 10 and
            // records only Err_Enable with Out. 0x08 against 0x00 gives 8 and records both codes
            // with Out and Out_ONOFF. 0x03 against 0x00 gives 3 and records only Err_Enable2 with
            // Out_ONOFF.
            if (p_InputBoxDataListCt.strEnable != p_InputBoxDataListNow.strEnable)
            {
                // Hex parsing happens only once the strings differ as text, so "0a" against "0A"
                // reaches this point, parses to a difference of 0 and records Err_Enable2. Text
                // that is not hex makes Convert.ToInt32 throw FormatException, here and in the
                // later hex checks.
                if (Math.Abs(Convert.ToInt32(p_InputBoxDataListCt.strEnable, 16) -
                             Convert.ToInt32(p_InputBoxDataListNow.strEnable, 16)) >= 7)
                {
                    if (Math.Abs(Convert.ToInt32(p_InputBoxDataListCt.strEnable, 16) -
                                 Convert.ToInt32(p_InputBoxDataListNow.strEnable, 16)) != 10)
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Enable2);
                        clsErrorData.arrRslt.Add(Common.Err_Enable);
                        p_InputBoxDataListNow.Out = 1;
                        p_InputBoxDataListNow.Out_ONOFF = 1;
                    }
                    else
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Enable);
                        p_InputBoxDataListNow.Out = 1;
                    }
                }
                else
                {
                    clsErrorData.arrRslt.Add(Common.Err_Enable2);
                    p_InputBoxDataListNow.Out_ONOFF = 1;
                }

            }

            // Command and condition differences mark ON1, ON2, OFF1 or OFF2. Each field adds its
            // own code, so one marker can stand for several codes in the same row.
            if (p_InputBoxDataListCt.signalitem_1.strCommand != p_InputBoxDataListNow.signalitem_1.strCommand)
            {
                clsErrorData.arrRslt.Add(Common.Err_Command1);
                p_InputBoxDataListNow.ON1 = 1;
            }

            if (p_InputBoxDataListCt.strCondition1_2 != p_InputBoxDataListNow.strCondition1_2)
            {
                clsErrorData.arrRslt.Add(Common.Err_Condition1_2);
                p_InputBoxDataListNow.ON1 = 1;
            }

            if (p_InputBoxDataListCt.strJoin != p_InputBoxDataListNow.strJoin)
            {
                clsErrorData.arrRslt.Add(Common.Err_Join);
                p_InputBoxDataListNow.ON_AndOr = 1;
            }

            if (p_InputBoxDataListCt.signalitem_2.strCommand != p_InputBoxDataListNow.signalitem_2.strCommand)
            {
                clsErrorData.arrRslt.Add(Common.Err_Command2);
                p_InputBoxDataListNow.ON2 = 1;
            }

            if (p_InputBoxDataListCt.strCondition2_2 != p_InputBoxDataListNow.strCondition2_2)
            {
                clsErrorData.arrRslt.Add(Common.Err_Condition2_2);
                p_InputBoxDataListNow.ON2 = 1;
            }

            // When both parsed Status values are 11 (0x0B) or more, the difference is recorded as
            // Err_Status2 and marks Status_Value. If either is below 11, as with 0x05 against
            // 0x0C, it is recorded as Err_Status and marks Status.
            if (p_InputBoxDataListCt.strStatus != p_InputBoxDataListNow.strStatus)
            {
                if (Convert.ToInt32(p_InputBoxDataListCt.strStatus, 16) >= 11 &&
                    Convert.ToInt32(p_InputBoxDataListNow.strStatus, 16) >= 11)
                {
                    clsErrorData.arrRslt.Add(Common.Err_Status2);
                    p_InputBoxDataListNow.Status_Value = 1;
                }
                else
                {
                    clsErrorData.arrRslt.Add(Common.Err_Status);
                    p_InputBoxDataListNow.Status = 1;
                }

            }

            // When both WaitTime values are below 65024 (0xFE00), Err_WaitTime2 goes into both
            // arrRslt and arrRslt_TIME. If either is 65024 or more, only Err_WaitTime is recorded.
            // Both cases mark Status_Value, the same marker that Err_Status2 uses.
            if (p_InputBoxDataListCt.strWaitTime != p_InputBoxDataListNow.strWaitTime)
            {
                if (Convert.ToInt32(p_InputBoxDataListCt.strWaitTime, 16) < 65024 &&
                           Convert.ToInt32(p_InputBoxDataListNow.strWaitTime, 16) < 65024)
                {
                    clsErrorData.arrRslt.Add(Common.Err_WaitTime2);
                    clsErrorData.arrRslt_TIME.Add(Common.Err_WaitTime2);
                    p_InputBoxDataListNow.Status_Value = 1;
                }
                else
                {
                    clsErrorData.arrRslt.Add(Common.Err_WaitTime);
                    p_InputBoxDataListNow.Status_Value = 1;
                }
            }

            if (p_InputBoxDataListCt.signalitem_3.strCommand != p_InputBoxDataListNow.signalitem_3.strCommand)
            {
                clsErrorData.arrRslt.Add(Common.Err_Command3);
                p_InputBoxDataListNow.OFF1 = 1;
            }

            // Only the Ct-side Period2 value chooses the branch. For any value other than 65024
            // and 65025, the code is Err_Period32 when the Ct item 3 command parses to 0xD3 and
            // Err_Period3 otherwise. At 65024 or 65025, a difference is recorded only when that
            // command is 0xD3, and then as Err_Command3. That can repeat a code already added by
            // the command check above.
            if (p_InputBoxDataListCt.strPeriod2 != p_InputBoxDataListNow.strPeriod2)

            {
                if (Convert.ToInt32(p_InputBoxDataListCt.strPeriod2, 16) != 65024 && Convert.ToInt32(p_InputBoxDataListCt.strPeriod2, 16) != 65025)
                {
                    if (Convert.ToInt32(p_InputBoxDataListCt.signalitem_3.strCommand, 16) == 0xD3)
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Period32);
                        p_InputBoxDataListNow.OFF1 = 1;
                    }
                    else
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Period3);
                        p_InputBoxDataListNow.OFF1 = 1;
                    }
                }
                else
                {
                    if (Convert.ToInt32(p_InputBoxDataListCt.signalitem_3.strCommand, 16) == 0xD3)
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Command3);
                        p_InputBoxDataListNow.OFF1 = 1;
                    }
                }
            }

            if (p_InputBoxDataListCt.strPerJoin != p_InputBoxDataListNow.strPerJoin)
            {
                clsErrorData.arrRslt.Add(Common.Err_PerJoin);
                p_InputBoxDataListNow.OFF_AndOr = 1;
            }

            if (p_InputBoxDataListCt.signalitem_4.strCommand != p_InputBoxDataListNow.signalitem_4.strCommand)
            {
                clsErrorData.arrRslt.Add(Common.Err_Command4);
                p_InputBoxDataListNow.OFF2 = 1;
            }

            // Period4 follows the same rule as Period2, using the item 4 command and giving
            // Err_Period42, Err_Period4 or Err_Command4.
            if (p_InputBoxDataListCt.strPeriod4 != p_InputBoxDataListNow.strPeriod4)

            {
                if (Convert.ToInt32(p_InputBoxDataListCt.strPeriod4, 16) != 65024 && Convert.ToInt32(p_InputBoxDataListCt.strPeriod4, 16) != 65025)
                {
                    if (Convert.ToInt32(p_InputBoxDataListCt.signalitem_4.strCommand, 16) == 0xD3)
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Period42);
                        p_InputBoxDataListNow.OFF2 = 1;
                    }
                    else
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Period4);
                        p_InputBoxDataListNow.OFF2 = 1;
                    }
                }
                else {
                    if (Convert.ToInt32(p_InputBoxDataListCt.signalitem_4.strCommand, 16) == 0xD3)
                    {
                        clsErrorData.arrRslt.Add(Common.Err_Command4);
                        p_InputBoxDataListNow.OFF2 = 1;
                    }
                }
            }


            // Only arrRslt decides whether the row is reported. arrRslt_TIME is filled only
            // together with arrRslt, so it never causes a report on its own.
            if (clsErrorData.arrRslt.Count > 0)
            {
                errArray.Add(clsErrorData);
            }

            return errArray;

        }

        /// <summary>
        /// コメントデータ比較
        /// </summary>
        /// <returns>True:一致 False:不一致</returns>
        public bool CompMemoData()
        {
            // Runs six comparisons, each pairing a collection from m_CommonData with one of the
            // Common comment arrays through a new CompareData. Returns false if any CompareResult
            // returns false. Every comparison runs even after a mismatch, because nRtn is only
            // lowered and the method never returns early.
            var nRtn = true;

            bool bFlag = true;

            var clsCompReselt = new CompareData
            {
                memoTexts = m_CommonData.signalIN,
                CompareMemoData = Common.g_arrInComment,
            };

            bFlag = clsCompReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            var clsCompOUTReselt = new CompareData
            {
                memoTexts = m_CommonData.signalOUT,
                CompareMemoData = Common.g_arrOutComment,
            };

            bFlag = clsCompOUTReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            var clsCompFLGReselt = new CompareData
            {
                memoTexts = m_CommonData.signalFLAG,
                CompareMemoData = Common.g_arrFlgComment,
            };

            bFlag = clsCompFLGReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            var clsCompEtherReselt = new CompareData
            {
                memoTexts = m_CommonData.signalEther,
                CompareMemoData = Common.g_arrEtherComment,
            };

            bFlag = clsCompEtherReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            // The two multi-bit comparisons fill bitSelects and old_bitSelects in place of
            // memoTexts; CompareData decides which property CompareResult reads.
            var combCompReselt = new CompareData
            {
                bitSelects = m_CommonData.signalNewMulti,
                CompareMemoData = Common.g_arrBitComment,
            };

            bFlag = combCompReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            var clsCompOldCombReselt = new CompareData
            {
                old_bitSelects = m_CommonData.signalOldMulti,
                CompareMemoData = Common.g_arrOldBitComment,
            };

            bFlag = clsCompOldCombReselt.CompareResult();

            if (bFlag == false)
            {
                nRtn = false;
            }

            return nRtn;

        }

        /// <summary>
        ///表示・非表示
        /// </summary>
        /// <param name="Kind"></param>
        private void FLAGVisible(
            int Kind)
        {
            // Kind 0 shows the extended FLAG rows and old multis; any other value hides them.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // addFLAG is set first, and the boxes are then added or removed within the same
                // dispatcher call on the UI thread.
                m_CommonData.addFLAG = (Kind == 0);
                if (Kind == 0)
                    OnputBoxAdd();
                else
                    OnputBoxDelete();
            }));
        }

        /// <summary>
        /// プログラム比較
        /// </summary>
        private void ComwithFile()
        {
            /// <summary>プロジェクト ファイルパス</summary>
            var File_Path = "";
            /// <summary>ビットセット</summary>
            var bFlag = true;
            /// <summary>プロジェクト ファイルストリーム</summary>
            StreamReader sr = null;
            /// <summary>プロジェクト ファイルバージョン</summary>
            var setVer = 0;
            /// <summary>ファイルエラー情報</summary>
            var errArray = new ArrayList();
            /// <summary>ファイル バージョン チェック</summary>
            var flag = false;
            /// <summary>全行数</summary>
            var ClsNum = 0;
            // Set when any mismatch falls at index D_IO_NUM_DEFAULT or above. If extended I/O is
            // off at the end of the row loop, this flag triggers FLAGVisible(0) so those rows are
            // shown.
            var AIN_Flag = false;

            // These receive typed string copies of the 0RH, 0Rl and 0Re settings for the checks at
            // the end.
            var strTxt_OO_Array0RH = new List<string>();
            var strTxt_OO_Array0Rl = new List<string>();
            var strTxt_OO_Array0Re = new List<string>();

            //プロジェクトファイル読み込み
            if (!ReadProjectFile(out File_Path, out sr))
            {
                // プロジェクト ファイルが存在しません。
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // When the project file cannot be opened, the comparison stops here, before
                    // any grid colouring is cleared.
                    MassageBox_Ex_Window(0, 2, this.FindResource("03543") as string);
                    m_CommonData.StatusBarMsg = this.FindResource("03543") as string;
                });
                return;
            }

            // Reads the file version into setVer; a failure gets the same message as a missing
            // file. setVer is then passed to each CompToController call as m_bVer.
            if (!ReadFileHex(sr, out setVer))
            {
                // プロジェクト ファイルが存在しません。
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03543") as string);
                    m_CommonData.StatusBarMsg = this.FindResource("03543") as string;
                });
                return;
            }

            //データグリッド色消し
            All_Collor_Reset();

            // Grid colouring was cleared just before, so only differences from this run are
            // highlighted. The version check result chooses D_IO_NUM or D_IO_NUM_DEFAULT as the
            // row count.
            flag = FileVersionCheck();

            // 拡張入出力追加
            if (m_CommonData.addFLAG)
            {
                /// <summary>ファイル バージョン チェック</summary>
                if (flag == false)
                {
                    // With extended I/O on and a file that fails the version check, the user is
                    // warned and the comparison still continues over D_IO_NUM_DEFAULT rows.
                    var strMsg = "";
                    //拡張入出力未対応のプロジェクトファイルです。
                    strMsg += this.FindResource("03023") as string + "\r\n";
                    // 現在のプロジェクトを破棄して、新規にプロジェクトを作成しますか？
                    strMsg += this.FindResource("03024") as string + "\r\n";
                    // 「拡張入出力」ダイアログボックス
                    strMsg += this.FindResource("03025") as string + "\r\n";
                    //によりプロジェクトを新規作成してください。
                    strMsg += this.FindResource("03026") as string + "\r\n";

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        MassageBox_Ex_Window(0, 2, strMsg);
                    });

                    ClsNum = Common.D_IO_NUM_DEFAULT;
                }
                else
                {
                    ClsNum = Common.D_IO_NUM;
                }
            }
            else
            {
                ///<summary>旧プロジェクトファイル</summary>
                if (flag == false)
                {
                    ClsNum = Common.D_IO_NUM_DEFAULT;
                }
                else
                {
                    ClsNum = Common.D_IO_NUM;
                }
            }

            //プロジェクト比較
            if (Common._class.WinComu_cbox1_Check == true)
            {
                // Program rows are compared only when the first option is ticked. Rows below
                // OUT_NUM come from programData_OUT and the rest from programData_FLAG, offset by
                // OUT_NUM, so index OUT_NUM + 2 reads programData_FLAG[2].
                var p_InputBoxDataListCt = new CommonData.ProgramData();

                var p_InputBoxDataList = new CommonData.ProgramData();

                foreach (var line in Common.g_arrInputData.Select((value, index) => new { value, index }))
                {
                    // The loop stops at ClsNum rows or at the end of g_arrInputData, whichever
                    // comes first, so a shorter reference list limits how many rows are compared.
                    if (line.index == ClsNum)
                    {
                        break;
                    }

                    if (line.index >= Common.g_arrInputData.Count)
                    {
                        p_InputBoxDataListCt = new CommonData.ProgramData();
                    }
                    else
                    {
                        p_InputBoxDataListCt = Common.g_arrInputData[line.index];
                    }

                    if (line.index < Common.OUT_NUM)
                    {
                        p_InputBoxDataList = m_CommonData.programData_OUT[line.index];
                    }
                    else
                    {
                        p_InputBoxDataList = m_CommonData.programData_FLAG[line.index - Common.OUT_NUM];
                    }

                    // errArray is replaced on every row; only its count is used, to lower bFlag
                    // and to set AIN_Flag.
                    errArray = CompToController(p_InputBoxDataListCt, p_InputBoxDataList, line.index + 1, setVer);

                    if (errArray.Count > 0)
                    {
                        if (line.index > Common.D_IO_NUM_DEFAULT - 1)
                        {
                            AIN_Flag = true;
                        }

                        bFlag = false;
                    }
                }

                // FLAGVisible(0) also sets addFLAG to true, so the extended rows are shown only
                // when they were hidden before this comparison.
                if (m_CommonData.addFLAG == false)
                {
                    /// <summary>拡張ファイル FLG表示</summary>
                    if (AIN_Flag == true)
                    {
                        FLAGVisible(0);
                    }
                }
            }

            //プリセットタイトルとパラメータの比較
            if (Common._class.WinComu_cbox3_Check == true)
            {
                //プリセットタイトル比較
                if (Common.g_Title != m_CommonData.paramateData.txtCtName)
                {
                    // A title difference sets txtCtName_Err directly. The parameters are then
                    // checked by CompParaData_File against Common.g_SettingData.
                    m_CommonData.paramateData.txtCtName_Err = true;
                    bFlag = false;
                }

                //パラメータチェック
                if (CompParaData_File(Common.g_SettingData) == false)
                {
                    bFlag = false;
                }
            }

            if (Common._class.WinComu_cbox2_Check == true)
            {
                // Comments are compared only when the second option is ticked, and CompMemoData
                // runs all six of its comparisons before returning.
                if (CompMemoData() == false)
                {
                    bFlag = false;
                }
            }

            //0RH～0Rl比較
            if (Common._class.WinComu_cbox4_Check == true)
            {
                //0RH比較
                if (Common.g_SettingData_0RH.Count > 0)//比較元にデータがあるか
                {
                    // The ArrayList is copied into a List<string> for the check;
                    // ToArray(typeof(string)) throws InvalidCastException if any element is not a
                    // string. Each of the three lists is checked only when its source has entries,
                    // so an empty source counts as a match.
                    strTxt_OO_Array0RH.AddRange(Common.g_SettingData_0RH.ToArray(typeof(string)).Cast<string>().ToArray());

                    if (CompParaData_0RH_Ct(strTxt_OO_Array0RH) == false)
                    {
                        bFlag = false;
                    }
                }

                //0Rl比較
                if (Common.g_SettingData_0Rl.Count > 0)//比較元にデータがあるか
                {
                    strTxt_OO_Array0Rl.AddRange(Common.g_SettingData_0Rl.ToArray(typeof(string)).Cast<string>().ToArray());

                    if (CompParaData_0Rl_Ct(strTxt_OO_Array0Rl) == false)
                    {
                        bFlag = false;
                    }
                }

                //0Re比較
                if (Common.g_SettingData_0Re.Count > 0)//比較元にデータがあるか
                {
                    strTxt_OO_Array0Re.AddRange(Common.g_SettingData_0Re.ToArray(typeof(string)).Cast<string>().ToArray());

                    if (CompParaData_0Re_Ct(strTxt_OO_Array0Re) == false)
                    {
                        bFlag = false;
                    }
                }
            }

            // Every ticked check has run by this point, so a mismatch anywhere gives the single
            // mismatch message, and the method returns before the match message.
            if (bFlag == false)
            {
                //プログラムが一致しません。
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03015") as string);
                    m_CommonData.StatusBarMsg = this.FindResource("03015") as string;
                });
                return;
            }

            //プログラムが一致しました。
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Reached only when every ticked check matched, which includes the case where no
                // option was ticked at all.
                MassageBox_Ex_Window(0, 0, this.FindResource("03014") as string);
                m_CommonData.StatusBarMsg = this.FindResource("03014") as string;
            });
        }

    }
}
