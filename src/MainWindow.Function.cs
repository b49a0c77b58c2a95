/*
 * Provides the main window's helpers for checking command codes, showing errors, clearing error
 * flags, resetting the project to defaults and opening project files. ChangeCommand swaps a hex
 * command string for a fixed fallback code when the lookup table for its place has no entry for
 * it. The *_Collor_Reset methods only zero or clear error and runtime fields of the static
 * m_CommonData, while Reset_ALL rewrites the stored settings themselves, section by section,
 * according to checkbox flags held in Common._class. Reset_Click ties these together behind a
 * confirmation dialog. FileOpen_Click and the drop handler both obtain a StreamReader, pass it to
 * ReadFileTwin and close it afterwards whether or not reading succeeded.
 */
using System;
using System.Linq;
using System.Windows;
using System.IO;
using System.Runtime.InteropServices;

using System.Data;
using System.Xml.Serialization;

using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Windows.Media.Media3D;
using System.Printing;

using System.Windows.Xps;
using System.Windows.Xps.Serialization;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns b_sCommand unchanged unless, for the given place, the command falls in the
        /// checked range and that place's lookup table yields null for it; in that case a fixed hex
        /// fallback is returned instead. Places outside 1 to 13 fall to default and pass the
        /// command through. For example, place 9 with "FF10" (65296, above 60000) and no
        /// g_Con42Gengo entry returns "FF01".
        /// </summary>
        public static string ChangeCommand(string b_sCommand, Int32 b_nPlace, string b_YobiCom)
        {
            // Starts as the input so that every path, including the catch block, returns the
            // original command unless a case explicitly replaces it.
            string b_Command = "";
            b_Command = b_sCommand;

            // Non-hex text makes Convert.ToInt32(..., 16) throw in places 6, 7, 9 and 12, and the
            // table lookups can also throw; because each assignment is the last step of its case,
            // the catch then returns the untouched input.
            try
            {
                switch (b_nPlace)
                {
                    // Places 1 and 4 both check g_Con11Gengo and fall back to "0000"; places 2 and
                    // 5 both check g_Con12Gengo and fall back to "00". The fallback width follows
                    // the place: X4 gives four digits, X2 two and X1 one.
                    case 1:
                        if (Common.g_Con11Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X4");
                        }
                        break;
                    case 2:
                        if (Common.g_Con12Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X2");
                        }
                        break;
                    case 3:
                        if (Common.g_Con13Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X2");
                        }
                        break;
                    case 4:
                        if (Common.g_Con11Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X4");
                        }
                        break;
                    case 5:
                        if (Common.g_Con12Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X2");
                        }
                        break;
                    // Only codes below 11 or above 50010, parsed as hex, are looked up; anything
                    // from 11 to 50010 is kept without a lookup. For example "000A" is 10 and is
                    // checked, while "0100" is 256 and passes straight through. The fallback here
                    // is "0001".
                    case 6:
                        if (Convert.ToInt32(b_sCommand, 16) < 11 || Convert.ToInt32(b_sCommand, 16) > 50010)
                        {
                            if (Common.g_Con21Gengo[b_sCommand] == null)
                            {
                                b_Command = 1.ToString("X4");
                            }
                        }
                        break;
                    // Only codes above 60000 are looked up: "EA61" is 60001 and is checked, while
                    // "0064" is 100 and is kept as it is.
                    case 7:
                        if (Convert.ToInt32(b_sCommand, 16) > 60000)
                        {
                            if (Common.g_Con31Gengo[b_sCommand] == null)
                            {
                                b_Command = 0.ToString("X4");
                            }
                        }
                        break;
                    // When b_YobiCom is exactly "FE00" (65024) or "FE01" (65025), that value is
                    // looked up in g_Con41Gengo instead of the command. A missing entry still
                    // replaces the returned command with "00C9" (201). The string comparison is
                    // ordinal and case-sensitive, so a lower-case "fe00" takes the else branch.
                    case 8:
                        if (b_YobiCom == 65024.ToString("X4") || b_YobiCom == 65025.ToString("X4"))
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] == null)
                            {
                                b_Command = 201.ToString("X4");
                            }
                        }
                        else
                        {
                            // Any other b_YobiCom, including null, leads to the command itself
                            // being looked up.
                            if (Common.g_Con41Gengo[b_sCommand] == null)
                            {
                                b_Command = 201.ToString("X4");
                            }
                        }
                        break;
                    // Codes above 60000 are looked up except 65024 and 65025, which place 8
                    // handles through b_YobiCom. A missing entry gives "FF01", the same text
                    // Reset_ALL stores in strPeriod2.
                    case 9:
                        if (Convert.ToInt32(b_sCommand, 16) > 60000 && Convert.ToInt32(b_sCommand, 16) != 65024 && Convert.ToInt32(b_sCommand, 16) != 65025)
                        {
                            if (Common.g_Con42Gengo[b_sCommand] == null)
                            {
                                b_Command = 65281.ToString("X4");
                            }
                        }
                        break;
                    // Place 10 looks up every command with no range check and falls back to "00".
                    case 10:
                        if (Common.g_Con43Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X2");
                        }
                        break;
                    // Same selection as place 8, but the fallback is "0000" instead of "00C9".
                    case 11:
                        if (b_YobiCom == 65024.ToString("X4") || b_YobiCom == 65025.ToString("X4"))
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] == null)
                            {
                                b_Command = 0.ToString("X4");
                            }
                        }
                        else
                        {
                            if (Common.g_Con41Gengo[b_sCommand] == null)
                            {
                                b_Command = 0.ToString("X4");
                            }
                        }
                        break;
                    case 12:
                        // Same range test as place 9, with "0000" as the fallback.
                        if (Convert.ToInt32(b_sCommand, 16) > 60000 && Convert.ToInt32(b_sCommand, 16) != 65024 && Convert.ToInt32(b_sCommand, 16) != 65025)
                        {
                            if (Common.g_Con42Gengo[b_sCommand] == null)
                            {
                                b_Command = 0.ToString("X4");
                            }
                        }
                        break;
                    // This is the only single-digit fallback: X1 formats zero as "0".
                    case 13:
                        if (Common.g_Con51Gengo[b_sCommand] == null)
                        {
                            b_Command = 0.ToString("X1");
                        }
                        break;
                    default:
                        break;
                }

                return b_Command;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                return b_Command;
            }
        }

        /// <summary>
        /// Shows a message box whose text is a resource string chosen by Common.g_ErrorNo, followed
        /// by the received text on a new line. The same resource string, without the received text,
        /// goes to the status bar. Error numbers 8 and 9 use resource "03011"; every other value,
        /// including 10 and 11, uses "03010".
        /// </summary>
        private void Err_Message_Disp(string strRecive)
        {
            if (Common.g_ErrorNo == 8)
            {
                // Dispatcher.Invoke runs the block synchronously on the UI thread, so this method
                // can be called from another thread and returns only after the block has finished.
                // FindResource throws if the key is missing.
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0 ,2, this.FindResource("03011").ToString() + "\r\n" + strRecive);
                    m_CommonData.StatusBarMsg = this.FindResource("03011").ToString();
                }));
            }
            else if (Common.g_ErrorNo == 9)
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03011").ToString() + "\r\n" + strRecive);
                    m_CommonData.StatusBarMsg = this.FindResource("03011").ToString();
                }));
            }
            else if (Common.g_ErrorNo == 10)
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03010").ToString() + "\r\n" + strRecive);
                    m_CommonData.StatusBarMsg = this.FindResource("03010").ToString();
                }));
            }
            else if (Common.g_ErrorNo == 11)
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03010").ToString() + "\r\n" + strRecive);
                    m_CommonData.StatusBarMsg = this.FindResource("03010").ToString();
                }));
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0, 2, this.FindResource("03010").ToString() + "\r\n" + strRecive);
                    m_CommonData.StatusBarMsg = this.FindResource("03010").ToString();
                }));
            }
        }

        /// <summary>
        /// Clears the error and runtime state of the program rows, the multi-condition trees, the
        /// memo lists and the parameter page, in that order. None of these calls change the stored
        /// settings.
        /// </summary>
        public static void All_Collor_Reset()
        {
            MainProgram_Collor_Reset();
            MultiTree_Collor_Reset();
            MEMO_ALL_Collor_Reset();
            Paramata_Collor_Reset();
        }

        /// <summary>
        /// Zeroes the condition, status and output counters of every OUT and FLAG row and leaves
        /// their configured strings and signal items as they are. The loops assume programData_OUT
        /// holds at least OUT_NUM rows and programData_FLAG at least FLAG_NUM rows.
        /// </summary>
        public static void MainProgram_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.OUT_NUM; i++)
            {
                m_CommonData.programData_OUT[i].ON1 = 0;
                m_CommonData.programData_OUT[i].ON2 = 0;
                m_CommonData.programData_OUT[i].ON_AndOr = 0;
                m_CommonData.programData_OUT[i].OFF1 = 0;
                m_CommonData.programData_OUT[i].OFF2 = 0;
                m_CommonData.programData_OUT[i].OFF_AndOr = 0;
                m_CommonData.programData_OUT[i].Status = 0;
                m_CommonData.programData_OUT[i].Status_Value = 0;
                m_CommonData.programData_OUT[i].Status_Value_Count = 0;
                m_CommonData.programData_OUT[i].Out = 0;
                m_CommonData.programData_OUT[i].Out_ONOFF = 0;
            }
            for (Int32 i = 0; i < Common.FLAG_NUM; i++)
            {
                m_CommonData.programData_FLAG[i].ON1 = 0;
                m_CommonData.programData_FLAG[i].ON2 = 0;
                m_CommonData.programData_FLAG[i].ON_AndOr = 0;
                m_CommonData.programData_FLAG[i].OFF1 = 0;
                m_CommonData.programData_FLAG[i].OFF2 = 0;
                m_CommonData.programData_FLAG[i].OFF_AndOr = 0;
                m_CommonData.programData_FLAG[i].Status = 0;
                m_CommonData.programData_FLAG[i].Status_Value = 0;
                m_CommonData.programData_FLAG[i].Status_Value_Count = 0;
                m_CommonData.programData_FLAG[i].Out = 0;
                m_CommonData.programData_FLAG[i].Out_ONOFF = 0;
            }
        }

        /// <summary>
        /// Index 0 of cTreeViewDatas is handled by the New variant and index 1 by the Old variant,
        /// so the collection needs at least two entries.
        /// </summary>
        public static void MultiTree_Collor_Reset()
        {
            MultiTree_Collor_Reset_New();
            MultiTree_Collor_Reset_Old();
        }

        public static void MultiTree_Collor_Reset_New()
        {
            // Count() is the LINQ extension and is evaluated again on each pass; the loop only
            // writes Err, so the count stays the same.
            for (Int32 i = 0; i < m_CommonData.cTreeViewDatas[0].Multi_tree_childoren.Count(); i++)
            {
                m_CommonData.cTreeViewDatas[0].Multi_tree_childoren[i].Err = 0;
            }
        }

        public static void MultiTree_Collor_Reset_Old()
        {
            for (Int32 i = 0; i < m_CommonData.cTreeViewDatas[1].Multi_tree_childoren.Count(); i++)
            {
                m_CommonData.cTreeViewDatas[1].Multi_tree_childoren[i].Err = 0;
            }
        }

        /// <summary>
        /// Each helper below sets strMemo_Err to false across one signal list, bounded by the
        /// matching Common count constant.
        /// </summary>
        public static void MEMO_ALL_Collor_Reset()
        {
            MEMO_IN_Collor_Reset();
            MEMO_OUT_Collor_Reset();
            MEMO_FLAG_Collor_Reset();
            MEMO_Ether_Collor_Reset();
            MEMO_N_MLT_Collor_Reset();
            MEMO_O_MLT_Collor_Reset();
        }
        public static void MEMO_IN_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.IN_NUM; i++)
            {
                m_CommonData.signalIN[i].strMemo_Err = false;
            }
        }
        public static void MEMO_OUT_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.OUT_NUM; i++)
            {
                m_CommonData.signalOUT[i].strMemo_Err = false;
            }
        }
        public static void MEMO_FLAG_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.FLAG_NUM; i++)
            {
                m_CommonData.signalFLAG[i].strMemo_Err = false;
            }
        }
        public static void MEMO_Ether_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.ETHER_NUM; i++)
            {
                m_CommonData.signalEther[i].strMemo_Err = false;
            }
        }
        public static void MEMO_N_MLT_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                m_CommonData.signalNewMulti[i].strMemo_Err = false;
            }
        }
        public static void MEMO_O_MLT_Collor_Reset()
        {
            for (Int32 i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                m_CommonData.signalOldMulti[i].strMemo_Err = false;
            }
        }

        /// <summary>
        /// Sets the _Err flags of the parameter page to false, group by group; the parameter values
        /// themselves are left as they are.
        /// </summary>
        public static void Paramata_Collor_Reset()
        {
            PROJECTNAME_Reset();
            HARDTIMA_Reset();
            ONOFFROOP_Reset();
            INIT_Reset();
            EtherSetting_Reset();
            IPAdress_Reset();
            TimeOUutSetting_Reset();
        }

        public static void PROJECTNAME_Reset()
        {
            m_CommonData.paramateData.txtCtName_Err = false;

        }

        public static void HARDTIMA_Reset()
        {
            m_CommonData.paramateData.txtHardTimerT1_Err = false;
            m_CommonData.paramateData.txtHardTimerT2_Err = false;

        }

        public static void ONOFFROOP_Reset()
        {
            m_CommonData.paramateData.txtONOFFroop1_1_Err = false;
            m_CommonData.paramateData.txtONOFFroop1_2_Err = false;
            m_CommonData.paramateData.txtONOFFroop2_1_Err = false;
            m_CommonData.paramateData.txtONOFFroop2_2_Err = false;
            m_CommonData.paramateData.txtONOFFroop3_1_Err = false;
            m_CommonData.paramateData.txtONOFFroop3_2_Err = false;

        }

        public static void INIT_Reset()
        {
            m_CommonData.paramateData.txtRunInitialTime_Err = false;

        }

        /// <summary>
        /// Besides the address fields, this also clears the port, MAC address and name flags.
        /// </summary>
        public static void EtherSetting_Reset()
        {
            m_CommonData.paramateData.IP_AutoManual_Err = false;

            m_CommonData.paramateData.txtMyIP1_Err = false;
            m_CommonData.paramateData.txtMyIP2_Err = false;
            m_CommonData.paramateData.txtMyIP3_Err = false;
            m_CommonData.paramateData.txtMyIP4_Err = false;

            m_CommonData.paramateData.txtSubnet1_Err = false;
            m_CommonData.paramateData.txtSubnet2_Err = false;
            m_CommonData.paramateData.txtSubnet3_Err = false;
            m_CommonData.paramateData.txtSubnet4_Err = false;

            m_CommonData.paramateData.txtDefaultGateway1_Err = false;
            m_CommonData.paramateData.txtDefaultGateway2_Err = false;
            m_CommonData.paramateData.txtDefaultGateway3_Err = false;
            m_CommonData.paramateData.txtDefaultGateway4_Err = false;

            m_CommonData.paramateData.txtPortNo_Err = false;

            m_CommonData.paramateData.MACaddress1_Err = false;
            m_CommonData.paramateData.MACaddress2_Err = false;
            m_CommonData.paramateData.MACaddress3_Err = false;
            m_CommonData.paramateData.MACaddress4_Err = false;
            m_CommonData.paramateData.MACaddress5_Err = false;
            m_CommonData.paramateData.MACaddress6_Err = false;

            m_CommonData.paramateData.txtName_Err = false;
        }

        /// <summary>
        /// Clears the same auto/manual, IP, subnet and gateway flags as the first part of
        /// EtherSetting_Reset, without the port, MAC or name flags.
        /// </summary>
        public static void IPAdress_Reset()
        {
            m_CommonData.paramateData.IP_AutoManual_Err = false;

            m_CommonData.paramateData.txtMyIP1_Err = false;
            m_CommonData.paramateData.txtMyIP2_Err = false;
            m_CommonData.paramateData.txtMyIP3_Err = false;
            m_CommonData.paramateData.txtMyIP4_Err = false;

            m_CommonData.paramateData.txtSubnet1_Err = false;
            m_CommonData.paramateData.txtSubnet2_Err = false;
            m_CommonData.paramateData.txtSubnet3_Err = false;
            m_CommonData.paramateData.txtSubnet4_Err = false;

            m_CommonData.paramateData.txtDefaultGateway1_Err = false;
            m_CommonData.paramateData.txtDefaultGateway2_Err = false;
            m_CommonData.paramateData.txtDefaultGateway3_Err = false;
            m_CommonData.paramateData.txtDefaultGateway4_Err = false;

        }

        public static void TimeOUutSetting_Reset()
        {
            m_CommonData.paramateData.TimeOutAutoManual_Err = false;

            m_CommonData.paramateData.TimeOut_min_Err = false;
            m_CommonData.paramateData.TimeOut_sec_Err = false;
        }
        #region Window//メニューボタン
        /// <summary>
        /// Asks the user, through the WinComu_Select dialog, which sections to reset, then reverts
        /// those sections. The dialog and Reset_ALL share Common._class: the dialog leaves its
        /// checkbox choices there and Reset_ALL reads them.
        /// </summary>
        public void Reset_Click(object sender, RoutedEventArgs e)
        {

            // Sets the dialog's action button label; the label stays in Common._class even if the
            // dialog is cancelled.
            Common._class.WinComu_btn1_Text = this.FindResource("Reset").ToString();

            WinComu_Select regComu = new WinComu_Select(Common._class);
            // Passing this window's resources lets the dialog resolve the same resource keys this
            // window uses.
            regComu.Resources = this.Resources;

            // With the main window as Owner, the modal dialog stays above it.
            regComu.Owner = System.Windows.Window.GetWindow(this);
            regComu.ShowDialog();

            // Strat is read only after ShowDialog returns; when it is false, nothing is reset.
            if (regComu.Strat == true)
            {
                // Error flags are cleared before the values are reset, so no error state from the
                // old values is left behind.
                All_Collor_Reset();
                Reset_ALL(false);
                // addFLAG is set to false and OnputBoxDelete is called only when the program
                // section was reset.
                if (Common._class.WinComu_cbox1_Check == true)
                {

                    m_CommonData.addFLAG = false;
                    OnputBoxDelete();
                }
                // undo_redo_setting is called last, once all chosen sections hold their new
                // values.
                undo_redo_setting();
            }
        }

        //デフォルト値に戻す
        private void Reset_ALL(bool all)
        {
            // With all true, every section is reset regardless of the dialog. With all false, each
            // block runs only when its flag in Common._class is set: cbox1 for the program rows,
            // cbox2 for memos, cbox3 for parameters and cbox4 for the multi-condition tables.
            if (Common._class.WinComu_cbox1_Check == true || all == true)
            {
                for (int No = 0; No < 4; No++)
                {
                    for (Int32 i = 0; i < Common.OUT_NUM; i++)
                    {
                        m_CommonData.programData_OUT[i].signalitem_1 = new CommonData.SignalItem();
                        m_CommonData.programData_OUT[i].signalitem_2 = new CommonData.SignalItem();
                        // Item 3 of each row is the only item given content: command "00C9" (201
                        // in X4, the same code ChangeCommand uses as its place-8 fallback), the
                        // localized ON_Condition text as name and memo, and the resource key kept
                        // in strName_origin.
                        m_CommonData.programData_OUT[i].signalitem_3 = new CommonData.SignalItem()
                        {
                            strCommand = 201.ToString("X4"),
                            strName = this.FindResource("ON_Condition").ToString(),
                            strName_origin = "ON_Condition",
                            strMemo = this.FindResource("ON_Condition").ToString()
                        };
                        m_CommonData.programData_OUT[i].signalitem_4 = new CommonData.SignalItem();

                        // OUT rows are numbered from 1 as two-digit hex, so index 0 gives "01" and
                        // index 15 gives "10".
                        m_CommonData.programData_OUT[i].strOutNo = (i + 1).ToString("X2");
                        m_CommonData.programData_OUT[i].strEnable = "0";
                        m_CommonData.programData_OUT[i].strCondition1_2 = "00";
                        m_CommonData.programData_OUT[i].strJoin = "00";
                        m_CommonData.programData_OUT[i].strCondition2_2 = "00";
                        m_CommonData.programData_OUT[i].strStatus = "0001";
                        m_CommonData.programData_OUT[i].strStatusCount = "0000";
                        m_CommonData.programData_OUT[i].strWaitTime = "0000";

                        m_CommonData.programData_OUT[i].strPeriod2 = "FF01";
                        m_CommonData.programData_OUT[i].strPerJoin = "00";
                        m_CommonData.programData_OUT[i].strPeriod4 = "0000";

                        m_CommonData.programData_OUT[i].strOutNo_Disp = 0;
                        m_CommonData.programData_OUT[i].Output_Enable = false;
                        m_CommonData.programData_OUT[i].strStatusCount_Disp = "1";
                        m_CommonData.programData_OUT[i].strWaitTime_Disp = "0.0";
                        m_CommonData.programData_OUT[i].strPeriodTime1_Disp = "0.1";
                        m_CommonData.programData_OUT[i].strPeriodTime2_Disp = "0.1";
                        m_CommonData.programData_OUT[i].strJoin_Disp = 0;
                        m_CommonData.programData_OUT[i].strPerJoin_Disp = 0;

                        // These runtime counters are the same fields MainProgram_Collor_Reset
                        // zeroes.
                        m_CommonData.programData_OUT[i].Status_type = 0;
                        m_CommonData.programData_OUT[i].HowOUT = 0;
                        m_CommonData.programData_OUT[i].ON1 = 0;
                        m_CommonData.programData_OUT[i].ON2 = 0;
                        m_CommonData.programData_OUT[i].ON_AndOr = 0;
                        m_CommonData.programData_OUT[i].OFF1 = 0;
                        m_CommonData.programData_OUT[i].OFF2 = 0;
                        m_CommonData.programData_OUT[i].OFF_AndOr = 0;
                        m_CommonData.programData_OUT[i].Status = 0;
                        m_CommonData.programData_OUT[i].Status_Value = 0;
                        m_CommonData.programData_OUT[i].Status_Value_Count = 0;
                        m_CommonData.programData_OUT[i].Out = 0;
                        m_CommonData.programData_OUT[i].Out_ONOFF = 0;

                    }
                    for (Int32 i = 0; i < Common.FLAG_NUM; i++)
                    {
                        m_CommonData.programData_FLAG[i].signalitem_1 = new CommonData.SignalItem();
                        m_CommonData.programData_FLAG[i].signalitem_2 = new CommonData.SignalItem();
                        m_CommonData.programData_FLAG[i].signalitem_3 = new CommonData.SignalItem()
                        {
                            strCommand = 201.ToString("X4"),
                            strName = this.FindResource("ON_Condition").ToString(),
                            strName_origin = "ON_Condition",
                            strMemo = this.FindResource("ON_Condition").ToString()
                        };
                        m_CommonData.programData_FLAG[i].signalitem_4 = new CommonData.SignalItem();

                        // FLAG rows continue the numbering after the OUT rows: FLAG index i gets i
                        // + 1 + OUT_NUM, so the first flag follows the last output. X2 pads to at
                        // least two digits and grows past FF, so a number of 256 would give "100".
                        m_CommonData.programData_FLAG[i].strOutNo = (i + 1 + Common.OUT_NUM).ToString("X2");
                        m_CommonData.programData_FLAG[i].strEnable = "0";
                        m_CommonData.programData_FLAG[i].strCondition1_2 = "00";
                        m_CommonData.programData_FLAG[i].strJoin = "00";
                        m_CommonData.programData_FLAG[i].strCondition2_2 = "00";
                        m_CommonData.programData_FLAG[i].strStatus = "0001";
                        m_CommonData.programData_FLAG[i].strStatusCount = "0000";
                        m_CommonData.programData_FLAG[i].strWaitTime = "0000";

                        m_CommonData.programData_FLAG[i].strPeriod2 = "FF01";
                        m_CommonData.programData_FLAG[i].strPerJoin = "00";
                        m_CommonData.programData_FLAG[i].strPeriod4 = "0000";

                        m_CommonData.programData_FLAG[i].strOutNo_Disp = 0;
                        m_CommonData.programData_FLAG[i].Output_Enable = false;
                        m_CommonData.programData_FLAG[i].strStatusCount_Disp = "1";
                        m_CommonData.programData_FLAG[i].strWaitTime_Disp = "0.0";
                        m_CommonData.programData_FLAG[i].strPeriodTime1_Disp = "0.1";
                        m_CommonData.programData_FLAG[i].strPeriodTime2_Disp = "0.1";
                        m_CommonData.programData_FLAG[i].strJoin_Disp = 0;
                        m_CommonData.programData_FLAG[i].strPerJoin_Disp = 0;

                        m_CommonData.programData_FLAG[i].Status_type = 0;
                        m_CommonData.programData_FLAG[i].HowOUT = 0;
                        m_CommonData.programData_FLAG[i].ON1 = 0;
                        m_CommonData.programData_FLAG[i].ON2 = 0;
                        m_CommonData.programData_FLAG[i].ON_AndOr = 0;
                        m_CommonData.programData_FLAG[i].OFF1 = 0;
                        m_CommonData.programData_FLAG[i].OFF2 = 0;
                        m_CommonData.programData_FLAG[i].OFF_AndOr = 0;
                        m_CommonData.programData_FLAG[i].Status = 0;
                        m_CommonData.programData_FLAG[i].Status_Value = 0;
                        m_CommonData.programData_FLAG[i].Status_Value_Count = 0;
                        m_CommonData.programData_FLAG[i].Out = 0;
                        m_CommonData.programData_FLAG[i].Out_ONOFF = 0;
                    }
                }
            }
            // Memos are emptied for every signal list; their strMemo_Err flags are handled
            // separately by MEMO_ALL_Collor_Reset.
            if (Common._class.WinComu_cbox2_Check == true || all == true)
            {
                for (Int32 i = 0; i < Common.IN_NUM; i++)
                {
                    m_CommonData.signalIN[i].strMemo = "";
                }
                for (Int32 i = 0; i < Common.OUT_NUM; i++)
                {
                    m_CommonData.signalOUT[i].strMemo = "";
                }
                for (Int32 i = 0; i < Common.FLAG_NUM; i++)
                {
                    m_CommonData.signalFLAG[i].strMemo = "";
                }
                for (Int32 i = 0; i < Common.ETHER_NUM; i++)
                {
                    m_CommonData.signalEther[i].strMemo = "";
                }
                for (Int32 i = 0; i < Common.OLDMULTI_NUM; i++)
                {
                    m_CommonData.signalOldMulti[i].strMemo = "";
                }
                for (Int32 i = 0; i < Common.NEWMULTI_NUM; i++)
                {
                    m_CommonData.signalNewMulti[i].strMemo = "";
                }
            }
            // Parameter defaults are written as display strings, for example "5.0" for both hard
            // timers and "40001" for the port.
            if (Common._class.WinComu_cbox3_Check == true || all == true)
            {
                m_CommonData.paramateData.txtHardTimerT1 = "5.0";
                m_CommonData.paramateData.txtHardTimerT2 = "5.0";

                m_CommonData.paramateData.txtONOFFroop1_1 = "0.2";
                m_CommonData.paramateData.txtONOFFroop1_2 = "0.3";
                m_CommonData.paramateData.txtONOFFroop2_1 = "0.5";
                m_CommonData.paramateData.txtONOFFroop2_2 = "0.5";
                m_CommonData.paramateData.txtONOFFroop3_1 = "0.5";
                m_CommonData.paramateData.txtONOFFroop3_2 = "1.5";

                m_CommonData.paramateData.txtRunInitialTime = "1.0";

                m_CommonData.paramateData.txtCtName = "NewPrj";

                m_CommonData.paramateData.IP_AutoManual = 1;

                m_CommonData.paramateData.txtMyIP1 = "192";
                m_CommonData.paramateData.txtMyIP2 = "168";
                m_CommonData.paramateData.txtMyIP3 = "0";
                m_CommonData.paramateData.txtMyIP4 = "100";
                m_CommonData.paramateData.txtSubnet1 = "255";
                m_CommonData.paramateData.txtSubnet2 = "255";
                m_CommonData.paramateData.txtSubnet3 = "255";
                m_CommonData.paramateData.txtSubnet4 = "0";

                m_CommonData.paramateData.txtDefaultGateway1 = "192";
                m_CommonData.paramateData.txtDefaultGateway2 = "168";
                m_CommonData.paramateData.txtDefaultGateway3 = "0";
                m_CommonData.paramateData.txtDefaultGateway4 = "1";


                m_CommonData.paramateData.txtPortNo = "40001";

                // The MAC address fields and the name are emptied rather than given a default
                // value.
                m_CommonData.paramateData.MACaddress1 = "";
                m_CommonData.paramateData.MACaddress2 = "";
                m_CommonData.paramateData.MACaddress3 = "";
                m_CommonData.paramateData.MACaddress4 = "";
                m_CommonData.paramateData.MACaddress5 = "";
                m_CommonData.paramateData.MACaddress6 = "";

                m_CommonData.paramateData.txtName = "";


                m_CommonData.paramateData.TimeOutAutoManual = 1;

                m_CommonData.paramateData.TimeOut_min = "0";
                m_CommonData.paramateData.TimeOut_sec = "30";
            }
            if (Common._class.WinComu_cbox4_Check == true || all == true)
            {
                for (Int32 no = 0; no < Common.NEWMULTI_NUM; no++)
                {
                    // Every new-style table returns to AndOr 1, with all IN, OUT and FLAG entries
                    // unchecked ("0") and onoff 0. Each table's arrays must hold at least IN_NUM,
                    // OUT_NUM and FLAG_NUM entries.
                    m_CommonData.newMultiData[no].AndOr = 1;
                    for (Int32 i = 0; i < Common.IN_NUM; i++)
                    {
                        m_CommonData.newMultiData[no].IN_Data[i].check = "0";
                        m_CommonData.newMultiData[no].IN_Data[i].onoff = 0;
                    }

                    for (Int32 i = 0; i < Common.OUT_NUM; i++)
                    {
                        m_CommonData.newMultiData[no].OUT_Data[i].check = "0";
                        m_CommonData.newMultiData[no].OUT_Data[i].onoff = 0;
                    }

                    for (Int32 i = 0; i < Common.FLAG_NUM; i++)
                    {
                        m_CommonData.newMultiData[no].FLAG_Data[i].check = "0";
                        m_CommonData.newMultiData[no].FLAG_Data[i].onoff = 0;
                    }
                }
                // Old tables have only a check field and no onoff field to reset.
                for (Int32 no = 0; no < Common.OLDMULTI_NUM; no++)
                {
                    m_CommonData.oldMultiData[no].AndOr = 1;
                    for (Int32 i = 0; i < Common.IN_NUM; i++)
                    {
                        m_CommonData.oldMultiData[no].IN_Data[i].check = "0";
                    }

                    for (Int32 i = 0; i < Common.OUT_NUM; i++)
                    {
                        m_CommonData.oldMultiData[no].OUT_Data[i].check = "0";
                    }

                    for (Int32 i = 0; i < Common.FLAG_NUM; i++)
                    {
                        m_CommonData.oldMultiData[no].FLAG_Data[i].check = "0";
                    }
                }

            }

            // A full reset comes from opening a file, which keeps the name it set; New clears it.
            FileName_Changed(all ? 0 : 2);
        }
        #endregion

        //**************************************
        // ファイルを開く
        //**************************************
        public void FileOpen_Click(object sender, RoutedEventArgs e)
        {
            // Picks a project file through the open dialog and loads it with ReadFileTwin; a
            // cancelled dialog, or a reader that cannot be created, loads nothing.
            String p_strReadFile = "";
            System.IO.StreamReader sr = null;
            try
            {
                // The sr != null test repeats what a true result already guarantees, so
                // ReadFileTwin only ever receives a reader.
                if (ReadProjectFile(out p_strReadFile, out sr) && sr != null)
                {
                    ReadFileTwin(sr, p_strReadFile);
                }
            }
            catch (System.Exception ex)
            {
                // Failures while loading are only written to the console; no message is shown
                // here.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // The reader is closed in finally, so it is released both after a normal load and
                // after an exception inside ReadFileTwin.
                if (sr != null)
                {
                    sr.Close();   //ファイルを閉じる
                }

                // A full garbage collection is forced after each load attempt, whether or not it
                // succeeded.
                GC.Collect();
            }
        }

        //データがドロップされたとき
        private void FrmMain_DragDrop(object sender, System.Windows.DragEventArgs e)
        {
            // Loads the first dropped file when CheckDragData accepts it; any other dropped files
            // are ignored.
            Common.DropFileType dropFlag = CheckDragData(e);
            FileStream cFile = new FileStream();
            if (dropFlag != Common.DropFileType.Non)
            {
                //ドロップされたデータを取得
                String[] files = (String[])e.Data.GetData(System.Windows.DataFormats.FileDrop);

                System.IO.StreamReader sr = null;
                try
                {
                    // Only files[0] is used; CheckDragData has already checked that it exists and
                    // that its path contains the project extension.
                    cFile.FileNameEdit = files[0];
                    // Unlike FileOpen_Click, no file dialog is shown: the dropped path is set on
                    // cFile and a reader is opened directly.
                    sr = cFile.streamReaderMake();

                    // A null reader means nothing is loaded and no message is shown.
                    if (sr != null)
                    {
                        ReadFileTwin(sr, files[0]);
                    }
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();   //ファイルを閉じる
                    }

                    GC.Collect();
                }
            }
        }
        //ドラッグされているデータがコントロール上に入ったとき
        private void FrmMain_DragEnter(System.Object sender, System.Windows.DragEventArgs e)
        {
            //コントロール内にドラッグされたとき実行される
            CheckDragData(e);
        }

        /// <summary>
        /// ドラック＆ドロップデータチェック
        /// </summary>
        /// <param name="e"></param>
        public Common.DropFileType CheckDragData(System.Windows.DragEventArgs e)
        {
            // Returns Setting only when the drag carries file paths, the first path names an
            // existing file and that path contains Common.D_DEFAULT_EXT. Every other case returns
            // Non.
            Common.DropFileType DropFlag = Common.DropFileType.Non;

            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                //ドロップされたすべてのファイル名を取得
                String[] files = (String[])e.Data.GetData(System.Windows.DataFormats.FileDrop);

                //ドラッグされたファイルの数を取得
                int fileNum = files.Length;

                if(fileNum == 0)
                {
                    DropFlag = Common.DropFileType.Non;
                }
                else
                {
                    // File.Exists is false for a folder, so a dropped directory returns Non.
                    if (File.Exists(files[0]))
                    {
                        // IndexOf finds the extension text anywhere in the path rather than only
                        // at its end, so any existing file whose path contains it is accepted.
                        if (files[0].IndexOf(Common.D_DEFAULT_EXT) >= 0)
                        {
                            DropFlag = Common.DropFileType.Setting;
                        }
                    }
                    else
                    {
                        DropFlag = Common.DropFileType.Non;
                    }
                }
            }
            return DropFlag;
        }

        /// <summary>
        /// プロジェクトファイルを開く
        /// </summary>
        /// <param name="p_strReadFile"></param>
        /// <param name="sr"></param>
        /// <returns></returns>
        private bool ReadProjectFile(out String p_strReadFile, out System.IO.StreamReader sr)
        {
            // Returns true with an open reader only when the user picked a file and a reader was
            // created. Both out values are assigned on every path; when the result is false they
            // are empty and null, or the chosen name with a null reader.
            FileStream cFile = new FileStream();
            p_strReadFile = "";
            // The current project name is given to cFile before the open dialog is shown.
            cFile.TitleEdit = m_CommonData.paramateData.txtCtName;
            sr = null;
            p_strReadFile = cFile.FileNameSelectOpen();
            // An empty name is treated as the user cancelling the dialog.
            if (p_strReadFile == "")
            {
                return false;
            }
            else
            {
                sr = cFile.streamReaderMake();
                if (sr == null)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
