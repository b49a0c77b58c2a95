/*
 * Checks the parameter set held in m_CommonData.paramateData against a parameter set passed in,
 * and marks each field that differs. Each differing field is first recorded as a
 * Common.Time_EditPart value in a list. A second pass turns each recorded value into the matching
 * _Err flag on m_CommonData.paramateData, not on the argument. Common.g_FileVersion decides which
 * fields take part: the timer and on/off loop fields are compared for any version, while the
 * address mode, network, port, timeout and name fields are added only from versions 340, 350 and
 * 360. The method returns false when at least one compared field differs and true otherwise.
 */
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        //---------------------------------------
        //パラメータマップファイルを比較する
        //P_arrParaBoxData比較元
        //true：正常、false：異常
        //---------------------------------------
        public bool CompParaData_File(CommonData.ParamateData p_arrParaBoxData)
        {
            // Starts as true and turns false only once the mismatch list is non-empty, so a
            // comparison that finds no differences returns true.
            bool bRslt = true;
            // arrRslt_TIME collects the mismatching fields in the order they are found. One value
            // can appear more than once, which the flag pass tolerates because it only ever sets
            // flags to true.
            Common.ErrorData_TIME ErrorData = new Common.ErrorData_TIME();
            //時間ドロップボックス１
            if (m_CommonData.paramateData.txtHardTimerT1 != p_arrParaBoxData.txtHardTimerT1)
            {
                // The nine timer and on/off loop fields are compared for any version string,
                // including an empty one, and none of them has a null guard.
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.HardTimerT1);
            }
            if (m_CommonData.paramateData.txtHardTimerT2 != p_arrParaBoxData.txtHardTimerT2)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.HardTimerT2);
            }
            if (m_CommonData.paramateData.txtRunInitialTime != p_arrParaBoxData.txtRunInitialTime)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.RunInitialTime);
            }
            if (m_CommonData.paramateData.txtONOFFroop1_2 != p_arrParaBoxData.txtONOFFroop1_2)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop1_2);
            }
            if (m_CommonData.paramateData.txtONOFFroop1_1 != p_arrParaBoxData.txtONOFFroop1_1)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop1_1);
            }
            if (m_CommonData.paramateData.txtONOFFroop2_2 != p_arrParaBoxData.txtONOFFroop2_2)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop2_2);
            }
            if (m_CommonData.paramateData.txtONOFFroop2_1 != p_arrParaBoxData.txtONOFFroop2_1)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop2_1);
            }
            if (m_CommonData.paramateData.txtONOFFroop3_2 != p_arrParaBoxData.txtONOFFroop3_2)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop3_2);
            }
            if (m_CommonData.paramateData.txtONOFFroop3_1 != p_arrParaBoxData.txtONOFFroop3_1)
            {
                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.ONOFFroop3_1);
            }

            // An empty version string skips every version-gated comparison, so only the nine
            // fields above can produce mismatches in that case.
            if (Common.g_FileVersion != "")
            {
                // Int32.Parse throws FormatException for text that is not a whole number, so a
                // non-empty version string must be numeric. For example, "345" parses to 345.
                int version = Int32.Parse(Common.g_FileVersion);
                // The thresholds are separate if blocks, not else-if, so a higher version also
                // passes every lower gate. For example, version 345 passes the 340 gate but not
                // the 350 or 360 gates. In that case IP_AutoManual itself is not compared, yet it
                // still decides below whether the address fields are compared.
                if (version >= 350)
                {
                    // From version 350 the address mode itself is compared, and a difference is
                    // recorded even though the network gate below reads only the current set's
                    // mode.
                    if (m_CommonData.paramateData.IP_AutoManual != p_arrParaBoxData.IP_AutoManual)
                    {
                        ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.IP_AutoManual);
                    }
                }
                //ネットワーク設定情報
                if (version >= 340)
                {
                    // The address, subnet and gateway fields are compared only when the current
                    // set's IP_AutoManual is 0. The argument's mode is not read here, so when the
                    // two modes differ, this gate follows the current set alone.
                    if (m_CommonData.paramateData.IP_AutoManual == 0)
                    {
                        // Each network field is skipped when the current value is null. A null
                        // current field therefore never produces a mismatch, even when the
                        // argument holds a value for it.
                        if (m_CommonData.paramateData.txtMyIP1 != null)
                        {
                            if (m_CommonData.paramateData.txtMyIP1 != p_arrParaBoxData.txtMyIP1)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtMyIP1);
                            }
                        }
                        if (m_CommonData.paramateData.txtMyIP2 != null)
                        {
                            if (m_CommonData.paramateData.txtMyIP2 != p_arrParaBoxData.txtMyIP2)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtMyIP2);
                            }
                        }

                        if (m_CommonData.paramateData.txtMyIP3 != null)
                        {
                            if (m_CommonData.paramateData.txtMyIP3 != p_arrParaBoxData.txtMyIP3)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtMyIP3);
                            }
                        }

                        if (m_CommonData.paramateData.txtMyIP4 != null)
                        {
                            if (m_CommonData.paramateData.txtMyIP4 != p_arrParaBoxData.txtMyIP4)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtMyIP4);
                            }
                        }

                        if (m_CommonData.paramateData.txtSubnet1 != null)
                        {
                            if (m_CommonData.paramateData.txtSubnet1 != p_arrParaBoxData.txtSubnet1)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtSubnet1);
                            }
                        }

                        if (m_CommonData.paramateData.txtSubnet2 != null)
                        {
                            if (m_CommonData.paramateData.txtSubnet2 != p_arrParaBoxData.txtSubnet2)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtSubnet2);
                            }
                        }

                        if (m_CommonData.paramateData.txtSubnet3 != null)
                        {
                            if (m_CommonData.paramateData.txtSubnet3 != p_arrParaBoxData.txtSubnet3)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtSubnet3);
                            }
                        }

                        if (m_CommonData.paramateData.txtSubnet4 != null)
                        {
                            if (m_CommonData.paramateData.txtSubnet4 != p_arrParaBoxData.txtSubnet4)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtSubnet4);
                            }
                        }

                        if (m_CommonData.paramateData.txtDefaultGateway1 != null)
                        {
                            if (m_CommonData.paramateData.txtDefaultGateway1 != p_arrParaBoxData.txtDefaultGateway1)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtDefaultGateway1);
                            }
                        }

                        if (m_CommonData.paramateData.txtDefaultGateway2 != null)
                        {
                            if (m_CommonData.paramateData.txtDefaultGateway2 != p_arrParaBoxData.txtDefaultGateway2)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtDefaultGateway2);
                            }
                        }

                        if (m_CommonData.paramateData.txtDefaultGateway3 != null)
                        {
                            if (m_CommonData.paramateData.txtDefaultGateway3 != p_arrParaBoxData.txtDefaultGateway3)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtDefaultGateway3);
                            }
                        }

                        if (m_CommonData.paramateData.txtDefaultGateway4 != null)
                        {
                            if (m_CommonData.paramateData.txtDefaultGateway4 != p_arrParaBoxData.txtDefaultGateway4)
                            {
                                ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtDefaultGateway4);
                            }
                        }
                    }
                    // The port number sits outside the IP_AutoManual test, so from version 340 on
                    // it is compared in either address mode, again only when the current value is
                    // not null.
                    if (m_CommonData.paramateData.txtPortNo != null)
                    {
                        if (m_CommonData.paramateData.txtPortNo != p_arrParaBoxData.txtPortNo)
                        {
                            ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.PortNo);
                        }
                    }
                }

                //バージョン360
                if (version >= 360)
                {
                    // TimeOutAutoManual has no null guard, unlike the minutes, seconds and name
                    // fields that follow it.
                    if (m_CommonData.paramateData.TimeOutAutoManual != p_arrParaBoxData.TimeOutAutoManual)
                    {
                        ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.TimeOutAutoManual);
                    }
                    if (m_CommonData.paramateData.TimeOut_min != null)
                    {
                        if (m_CommonData.paramateData.TimeOut_min != p_arrParaBoxData.TimeOut_min)
                        {
                            ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.TimeOut_min);
                        }
                    }
                    // A seconds mismatch is recorded under TimeOut_min, the same value as a
                    // minutes mismatch. The switch below answers that value by flagging both
                    // minutes and seconds, so a difference in either part marks both. When both
                    // parts differ, TimeOut_min is in the list twice.
                    if (m_CommonData.paramateData.TimeOut_sec != null)
                    {
                        if (m_CommonData.paramateData.TimeOut_sec != p_arrParaBoxData.TimeOut_sec)
                        {
                            ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.TimeOut_min);
                        }
                    }
                    if (m_CommonData.paramateData.txtName != null)
                    {
                        if (m_CommonData.paramateData.txtName != p_arrParaBoxData.txtName)
                        {
                            ErrorData.arrRslt_TIME.Add(Common.Time_EditPart.txtName);
                        }
                    }
                }
            }

            // The flag pass runs only when something differs. This method only sets _Err flags to
            // true and never resets them, so a flag set by an earlier call is still set after a
            // later call that finds no difference.
            if (ErrorData.arrRslt_TIME.Count > 0)
            {
                bRslt = false;
                // Walks the list in the order the mismatches were found. Each case only sets flags
                // to true, so neither the order nor repeated entries change the outcome.
                for (int i = 0; i < ErrorData.arrRslt_TIME.Count; i++)
                {
                    // The enum is cast to int on both sides, so each case matches by the
                    // underlying number. Every value added to the list above has a case here; an
                    // unmatched value would simply be ignored.
                    switch ((int)ErrorData.arrRslt_TIME[i])
                    {
                        case (int)Common.Time_EditPart.HardTimerT1:
                            m_CommonData.paramateData.txtHardTimerT1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.HardTimerT2:
                            m_CommonData.paramateData.txtHardTimerT2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop1_2:
                            m_CommonData.paramateData.txtONOFFroop1_2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop1_1:
                            m_CommonData.paramateData.txtONOFFroop1_1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop2_2:
                            m_CommonData.paramateData.txtONOFFroop2_2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop2_1:
                            m_CommonData.paramateData.txtONOFFroop2_1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop3_2:
                            m_CommonData.paramateData.txtONOFFroop3_2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.ONOFFroop3_1:
                            m_CommonData.paramateData.txtONOFFroop3_1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.RunInitialTime:
                            m_CommonData.paramateData.txtRunInitialTime_Err = true;
                            break;

                        // The network, port and mode cases can only be reached for versions 340
                        // and above, because those values are recorded only inside the version
                        // gates.
                        case (int)Common.Time_EditPart.txtMyIP1:
                            m_CommonData.paramateData.txtMyIP1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtMyIP2:
                            m_CommonData.paramateData.txtMyIP2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtMyIP3:
                            m_CommonData.paramateData.txtMyIP3_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtMyIP4:
                            m_CommonData.paramateData.txtMyIP4_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtSubnet1:
                            m_CommonData.paramateData.txtSubnet1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtSubnet2:
                            m_CommonData.paramateData.txtSubnet2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtSubnet3:
                            m_CommonData.paramateData.txtSubnet3_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtSubnet4:
                            m_CommonData.paramateData.txtSubnet4_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtDefaultGateway1:
                            m_CommonData.paramateData.txtDefaultGateway1_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtDefaultGateway2:
                            m_CommonData.paramateData.txtDefaultGateway2_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtDefaultGateway3:
                            m_CommonData.paramateData.txtDefaultGateway3_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtDefaultGateway4:
                            m_CommonData.paramateData.txtDefaultGateway4_Err = true;
                            break;
                        case (int)Common.Time_EditPart.PortNo:
                            m_CommonData.paramateData.txtPortNo_Err = true;
                            break;
                        case (int)Common.Time_EditPart.IP_AutoManual:
                            m_CommonData.paramateData.IP_AutoManual_Err = true;
                            break;

                        case (int)Common.Time_EditPart.TimeOutAutoManual:
                            m_CommonData.paramateData.TimeOutAutoManual_Err = true;
                            break;
                        // TimeOut_min is the one case that sets two flags, covering both the
                        // minutes and the seconds comparisons above.
                        case (int)Common.Time_EditPart.TimeOut_min:
                            m_CommonData.paramateData.TimeOut_min_Err = true;
                            m_CommonData.paramateData.TimeOut_sec_Err = true;
                            break;
                        case (int)Common.Time_EditPart.txtName:
                            m_CommonData.paramateData.txtName_Err = true;
                            break;
                    }
                }
            }
            else
            {
                // bRslt already holds true from its initialization, so this branch leaves the
                // result unchanged.
                bRslt = true;
            }
            // Callers get false when any compared field differs, and the _Err flags on
            // m_CommonData.paramateData show which fields they were.
            return bRslt;
        }
    }
}
