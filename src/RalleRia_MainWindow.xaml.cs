/*
 * Converts between controller code numbers, list selection indices and the hex strings stored in
 * program rows. It also runs the monitor, simulation and search/replace buttons, and the
 * new/cut/copy/paste/insert/delete commands on OUT and FLAG program rows. All row edits work on
 * the shared m_CommonData: the programData_OUT and programData_FLAG arrays, the signalFLAG memo
 * list, the multi-data tables and a one-slot copy buffer. FLAG insert and delete first pass
 * InsertDeleteCheck, then shift rows, then renumber every FLAG reference with FlagUp or FlagDown,
 * and finally call undo_redo_setting.
 */
using System.Windows;
using RalleRia.Forms;
using SiOXProgrammer.Forms;
using System.Windows.Controls;
using System.Windows.Input;
using System;


using SiOXProgrammer;

using System.Windows.Media.Animation;

namespace RalleRia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック。
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Maps a condition code number to a selection index, one linear band per range; any value
        /// below 1 falls through every branch and returns 0. Examples: 1→3, 8→10, 9→19, 101→11,
        /// 109→27, 257→35, 4097→1, 4100→4.
        /// </summary>
        public static int GetConditionSelIdx(int p_nIdx)
        {
            int nSelIdx = 0;
            if (1 <= p_nIdx && p_nIdx < 9)
            {
                nSelIdx = (p_nIdx - 1) + 3;
            }
            else if (9 <= p_nIdx && p_nIdx < 101)
            {
                // The band 9..100 lands on 19..110, which overlaps the indices produced by the
                // later bands; the result is whatever this formula gives.
                nSelIdx = (p_nIdx - 9) + 19;
            }
            else if (101 <= p_nIdx && p_nIdx < 109)
            {
                nSelIdx = (p_nIdx - 101) + 11;
            }
            else if (109 <= p_nIdx && p_nIdx < 257)
            {
                nSelIdx = (p_nIdx - 109) + 27;
            }
            else if (257 <= p_nIdx && p_nIdx < 4097)
            {
                // 257..4096 maps to 35..3874, so 300 gives (300 - 257) + 35 = 78.
                nSelIdx = (p_nIdx - 257) + 35;
            }
            else if (4097 <= p_nIdx)
            {
                // Every value from 4097 upward counts up from index 1, so 4097→1 and 4098→2.
                nSelIdx = (p_nIdx - 4097) + 1;
            }
            return (nSelIdx);
        }

        /// <summary>
        /// Reverses GetPeriodSelIdx: turns a period selection index into a four-digit upper-case
        /// hex code. 6..13 give 1..8 ("0001".."0008"), 14..21 give 101..108 ("0065".."006C"),
        /// 22..29 give 9..16, 30..37 give 109..116, and 38..85 give 257..304 ("0101".."0130"). For
        /// example, index 40 gives 40 - 38 + 257 = 259 = "0103".
        /// </summary>
        public static string GetPeriod1Hex(int p_nIdx)
        {
            string hexStr = "";
            if (6 <= p_nIdx && p_nIdx <= 13)
            {
                hexStr = (p_nIdx - 6 + 1).ToString("X4");
            }
            else if (14 <= p_nIdx && p_nIdx <= 21)
            {
                // The + 100 moves this band to 101..108, so index 14 gives 101 = "0065".
                hexStr = (p_nIdx - 14 + 1 + 100).ToString("X4");
            }
            else if (22 <= p_nIdx && p_nIdx <= 29)
            {
                hexStr = (p_nIdx - 22 + 1 + 8).ToString("X4");
            }
            else if (30 <= p_nIdx && p_nIdx <= 37)
            {
                hexStr = (p_nIdx - 30 + 1 + 108).ToString("X4");
            }
            else if (38 <= p_nIdx && p_nIdx <= 85)
            {
                hexStr = (p_nIdx - 38 + 257).ToString("X4");
            }
            else if (p_nIdx == 1)
            {
                // Indices 1..5 are fixed codes rather than a linear band; 2, 3 and 4 all share
                // "00D3" and are told apart only by the second period value InputTransfer writes.
                hexStr = "00C9";
            }
            else if (p_nIdx == 2 || p_nIdx == 3 || p_nIdx == 4)
            {
                hexStr = "00D3";
            }
            else if (p_nIdx == 5)
            {
                hexStr = "1001";
            }
            else
            {
                // Zero, negatives and anything above 85 all give "0000".
                hexStr = "0000";
            }
            return (hexStr);
       }

        /// <summary>
        /// Reverses GetPeriod1Hex. A period code and its second value become two selection indices;
        /// both outputs start at 0 and stay 0 for unmatched input. Examples: 1→6, 9→22, 101→14,
        /// 257→38, 4097 (0x1001)→5, 201 (0xC9)→1.
        /// </summary>
        public static void GetPeriodSelIdx(int p_nIdx1, int p_nIdx2, out int p_nSelIdx1, out int p_nSelIdx2)
        {
            p_nSelIdx1 = 0;
            p_nSelIdx2 = 0;
            if (1 <= p_nIdx1 && p_nIdx1 < 9)
            {
                p_nSelIdx1 = (p_nIdx1 - 1) + 6;
            }
            else if (9 <= p_nIdx1 && p_nIdx1 < 101)
            {
                p_nSelIdx1 = (p_nIdx1 - 9) + 22;
            }
            else if (101 <= p_nIdx1 && p_nIdx1 < 109)
            {
                p_nSelIdx1 = (p_nIdx1 - 101) + 14;
            }
            else if (109 <= p_nIdx1 && p_nIdx1 < 117)
            {
                // Only 109..116 are matched here; 117..256 fall through and leave p_nSelIdx1 at 0.
                p_nSelIdx1 = (p_nIdx1 - 109) + 30;
            }
            else if (257 <= p_nIdx1 && p_nIdx1 < 4097)
            {
                p_nSelIdx1 = (p_nIdx1 - 257) + 38;
            }
            else if (4097 == p_nIdx1)
            {
                p_nSelIdx1 = (p_nIdx1 - 4097) + 5;
            }
            else if (p_nIdx1 == 201)
            {
                p_nSelIdx1 = 1;
            }
            else if (p_nIdx1 == 211)
            {
                // Code 211 (0xD3) is shared by selection indices 2, 3 and 4, so the second value
                // picks one: 65024 (0xFE00)→3, 65025 (0xFE01)→4, anything else→2. This mirrors the
                // "FE00"/"FE01" values InputTransfer writes for periods 3 and 4.
                if(p_nIdx2 == 65024)
                {
                    p_nSelIdx1 = 3;
                }
                else if (p_nIdx2 == 65025)
                {
                    p_nSelIdx1 = 4;
                }
                else
                {
                    p_nSelIdx1 = 2;
                }
            }
            // The second index is chosen separately from the first: 0x144C→1, 0x144D→2, and 0xFFFF
            // or any other value leaves it at 0.
            if (p_nIdx2 == 0x144C)
            {
                p_nSelIdx2 = 1;
            }
            else if (p_nIdx2 == 0x144D)
            {
                p_nSelIdx2 = 2;
            }
            else if (p_nIdx2 == 0xFFFF)
            {
                p_nSelIdx2 = 0;
            }
        }
        /// <summary>
        /// Builds a ProgramData row from a Hulu record by formatting each numeric field as
        /// upper-case hex text. Condition numbers go through GetConditionHex and period indices
        /// through GetPeriod1Hex, then both pass through SignalItem_Command_Change to become signal
        /// items. A fresh ProgramData is created, so the Hulu is only read.
        /// </summary>
        private CommonData.ProgramData InputTransfer(Common.Hulu hulu)
        {
            CommonData.ProgramData programData = new CommonData.ProgramData();
            // "X2" pads to two digits, so output 10 becomes "0A"; strEnable uses "X" with no
            // padding, so 1 becomes "1".
            programData.strOutNo                   = hulu.m_nOutNo.ToString("X2");
            programData.strEnable            = hulu.m_nOnState.ToString("X");
            programData.signalitem_1 = SignalItem_Command_Change(GetConditionHex(hulu.m_nCon1No));
            programData.strCondition1_2      = hulu.m_nCon1State.ToString("X2");
            programData.strJoin              = hulu.m_nConLogic.ToString("X2");
            programData.signalitem_2 = SignalItem_Command_Change(GetConditionHex(hulu.m_nCon2No));
            programData.strCondition2_2      = hulu.m_nCon2State.ToString("X2");
            programData.strStatus            = hulu.m_nState.ToString("X4");
            // Wait type 1 stores the time scaled by ten and truncated: 12.34 gives 123 = "007B".
            // Types 2 and 3 store the fixed codes "FE00" and "FE01", and any other type stores
            // "FFFF".
            if (hulu.m_nWaitTimeType == 1)
            {
                programData.strWaitTime = ((int)(hulu.m_dWaitTime * 10)).ToString("X4");
            }
            else if (hulu.m_nWaitTimeType == 2)
            {
                programData.strWaitTime = "FE00";
            }
            else if (hulu.m_nWaitTimeType == 3)
            {
                programData.strWaitTime = "FE01";
            }
            else
            {
                programData.strWaitTime = "FFFF";
            }
            // The first period's selection index becomes its command code here; the same index
            // also decides what goes into strPeriod2 below.
            programData.signalitem_3 = SignalItem_Command_Change(GetPeriod1Hex(hulu.m_nPeriodNo));
            programData.signalitem_3 = SignalItem_Command_Change(GetPeriod1Hex(hulu.m_nPeriodNo));
            // Period index 2 carries a time scaled by ten (1.5 gives 15 = "000F"), and indices 3
            // and 4 carry "FE00"/"FE01". These are the values GetPeriodSelIdx reads back to tell
            // indices 2, 3 and 4 apart.
            if (hulu.m_nPeriodNo == 2)
            {
                programData.strPeriod2 = ((int)(hulu.m_dPeriodTime * 10)).ToString("X4");
            }
            else if (hulu.m_nPeriodNo == 3)
            {
                programData.strPeriod2 = "FE00";
            }
            else if (hulu.m_nPeriodNo == 4)
            {
                programData.strPeriod2 = "FE01";
            }
            else if(6 <= hulu.m_nPeriodNo && hulu.m_nPeriodNo <= 37 || (hulu.m_nPeriodNo <= 1 || hulu.m_nPeriodNo == 5 || 38 <= hulu.m_nPeriodNo && hulu.m_nPeriodNo <= 85))
            {
                // Reached for indices 6..85, 5, and anything at or below 1 (0 and negatives
                // included). The period state then picks "FF00" for 1, "FF01" for 2, and "0000"
                // otherwise.
                if (hulu.m_nPeriodState == 1)
                {
                    programData.strPeriod2 = "FF00";
                }
                else if (hulu.m_nPeriodState == 2)
                {
                    programData.strPeriod2 = "FF01";
                }
                else
                {
                    programData.strPeriod2 = "0000";
                }
            }
            else
            {
                // Indices above 85 carry no second value.
                programData.strPeriod2 = "0000";
            }
            programData.strPerJoin = hulu.m_nPeriodLogic.ToString("X2");
            // The second period uses the same rules as the first, reading m_nPeriodNo2,
            // m_dPeriodTime2 and m_nPeriodState2 into strPeriod4.
            programData.signalitem_4 = SignalItem_Command_Change(GetPeriod1Hex(hulu.m_nPeriodNo2));
            if (hulu.m_nPeriodNo2 == 2)
            {
                programData.strPeriod4 = ((int)(hulu.m_dPeriodTime2 * 10)).ToString("X4");
            }
            else if (hulu.m_nPeriodNo2 == 3)
            {
                programData.strPeriod4 = "FE00";
            }
            else if (hulu.m_nPeriodNo2 == 4)
            {
                programData.strPeriod4 = "FE01";
            }
            else if (6 <= hulu.m_nPeriodNo2 && hulu.m_nPeriodNo2 <= 37 || (hulu.m_nPeriodNo2 <= 1 || hulu.m_nPeriodNo2 == 5 || 38 <= hulu.m_nPeriodNo2 && hulu.m_nPeriodNo2 <= 85))
            {
                if (hulu.m_nPeriodState2 == 1)
                {
                    programData.strPeriod4 = "FF00";
                }
                else if (hulu.m_nPeriodState2 == 2)
                {
                    programData.strPeriod4 = "FF01";
                }
                else
                {
                    programData.strPeriod4 = "0000";
                }
            }
            else
            {
                programData.strPeriod4 = "0000";
            }
            return (programData);
        }

        /// <summary>
        /// モニタボタンが押されました。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitor_btn_Click(object sender, RoutedEventArgs e)
        {
            ralleria.Focus();
            
            // The wait cursor is set here and cleared on every exit path, including each early
            // return below.
            Mouse.OverrideCursor = Cursors.Wait;
            bool monitor_show = false;
            // If USB is not ready, usbAble is cleared and a message is shown before any controller
            // access. FineUSB_Pro is not called on this path; it is called on every later one.
            if (!ReadyUSB_Pro())
            {
                usbAble = false;
                // Dispatcher.Invoke runs the delegate synchronously, so the message box is shown
                // before this method continues.
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MassageBox_Ex_Window(0, 2,
                                        this.FindResource("03041").ToString() + "\n\n" +
                                        this.FindResource("03042").ToString() + "\n" +
                                        this.FindResource("03043").ToString() + "\n" +
                                        this.FindResource("03044").ToString() + "\n" +
                                        this.FindResource("03061").ToString() + "\r\n");
                }));
                Mouse.OverrideCursor = null;
                return;
            }
            usbAble = true;
            // With no connection, USB is released through FineUSB_Pro and the method ends without
            // a message.
            if (!IsConnect())
            {
                Mouse.OverrideCursor = null;
                FineUSB_Pro();
                return;
            }
            MatchController matchController = new MatchController(this);
            new CompareDataForController();
            // Compair(100) failing is a communication error: a modal message is shown, its text is
            // also written to the status bar, and USB is released. CompareMatch, checked next, is
            // only meaningful once Compair succeeds.
            if (!matchController.Compair(100))
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    MessageBoxEX msg = new MessageBoxEX(new MessageBoxEX.Message_class
                    {
                        OKCancel_Type = 0,
                        Err_Type = 1,
                        Message = this.FindResource("03007").ToString()
                    });
                    msg.Resources = this.Resources;
                    msg.Owner = Window.GetWindow(this);
                    msg.ShowDialog();
                    m_CommonData.StatusBarMsg = this.FindResource("03007").ToString();
                }));
                Mouse.OverrideCursor = null;
                FineUSB_Pro();
                return;
            }
            // Only when the controller data does not match and Common.g_SafetyMode is on must the
            // user confirm; otherwise the monitor opens directly.
            if(!matchController.CompareMatch && Common.g_SafetyMode)
            {
                System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    // The return inside this lambda only leaves the lambda, not the handler.
                    // Declining leaves monitor_show false, so the handler still reaches
                    // FineUSB_Pro and skips the monitor.
                    if(!MassageBox_Ex_Window(1, 1, this.FindResource("03004").ToString()))
                    {
                        Mouse.OverrideCursor = null;
                        return;
                    }
                    else
                    {
                        monitor_show = true;
                    }
                }));
            }
            else
            {
                monitor_show = true;
            }

            // USB is released before the monitor opens.
            FineUSB_Pro();
            if(monitor_show)
            {
                // MonitorWin keeps a reference to the dialog; ShowDialog blocks until it closes,
                // and only then is the cursor reset.
                MonitorWindow dlg = new MonitorWindow(this);
                dlg.Owner = this;
                MonitorWin = dlg;
                dlg?.ShowDialog();
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// シミュレーションボタンが押されました。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simulation_btn_Click(object sender, RoutedEventArgs e)
        {
            ralleria.Focus();
            
            Mouse.OverrideCursor = Cursors.Wait;
            // The simulation opens only when CheckData(1) passes; on failure the cursor is reset
            // and nothing else changes.
            if (CheckData(1) == false)
            {
                // データチェックNG
                Mouse.OverrideCursor = null;
                return;
            }
            // The simulation window is modeless (Show, not ShowDialog), so this method returns at
            // once. The main window is disabled below and stays disabled after the return; nothing
            // in this method re-enables it.
            SimulationWindow dlg = new SimulationWindow(this);
            dlg.Owner = this;
            SimulationWin = dlg;
            dlg?.Show();
            this.IsEnabled = false;
            Mouse.OverrideCursor = null;
        }

        public void Search_Click(object sender, RoutedEventArgs e)
        {
            ralleria.Focus();
            // A single search form is created on first use and reused afterwards. Its resources,
            // default item names, owner and frmMain link are set again on every open.
            if (formSearch == null)
            {
                formSearch = new FormSearch();
            }
            formSearch.Resources = this.Resources;
            formSearch.signalItem_Search_Shoki.strName = this.FindResource("SearchSelect").ToString();
            formSearch.signalItem_Chikann_Shoki.strName = this.FindResource("ChikannSelect").ToString();
            formSearch.frmMain = this;
            formSearch.Owner = this;
            formSearch.Show();
        }
        public void Replace_Click(object sender, RoutedEventArgs e)
        {
            // Unlike Search_Click, this opens a new search form each time, starting on its
            // second tab.
            FormSearch SearchSub = new FormSearch();
            SearchSub.Resources = this.Resources;
            SearchSub.signalItem_Search_Shoki.strName = this.FindResource("SearchSelect").ToString();
            SearchSub.signalItem_Chikann_Shoki.strName = this.FindResource("ChikannSelect").ToString();
            SearchSub.frmMain = this;
            SearchSub.Owner = this;
            // Tab index 1 is the second tab, so the form opens on it instead of the default first
            // tab.
            SearchSub.SC_tab.SelectedIndex = 1;
            SearchSub.Show();
        }
        //切り取り
        public void MenuItem_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Each row command gets its target the same way: a sender whose runtime type name is
            // "CCProgram" is the row itself, and any other sender is cast to MenuItem with its
            // CommandParameter as the row. A sender of another type throws InvalidCastException,
            // and a null CommandParameter ends the command.
            if (sender == null)
            {
                return;
            }
            CCProgram ccProgramData = null;
            if (sender.GetType().Name == "CCProgram")
            {
                ccProgramData = (CCProgram)(sender);
            }
            else
            {
                MenuItem menuItem = (MenuItem)(sender);
                ccProgramData = ((CCProgram)(menuItem.CommandParameter));
            }
            if (ccProgramData == null)
            {
                return;
            }
            // OUTorFLG 0 selects the OUT array, and any other value selects FLAG. The row index is
            // used without a bounds check.
            if (ccProgramData.OUTorFLG == 0)
            {
                // A cut stores a DeepCopy of the row in the copy buffer before DataIn overwrites
                // that row with a default ProgramData, so the buffer keeps the old contents.
                m_CommonData.copyProgramData = CopyHelper.DeepCopy(m_CommonData.programData_OUT[ccProgramData.index]);
                DataIn(m_CommonData.programData_OUT[ccProgramData.index], new CommonData.ProgramData());
            }
            else
            {
                m_CommonData.copyProgramData = CopyHelper.DeepCopy(m_CommonData.programData_FLAG[ccProgramData.index]);
                DataIn(m_CommonData.programData_FLAG[ccProgramData.index], new CommonData.ProgramData());
            }
            // copyProgramData_ena is set after the buffer is filled.
            m_CommonData.copyProgramData_ena = true;
        }
        //貼り付け
        public void MenuItem_Paste_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCProgram ccProgramData = null;
            if (sender.GetType().Name == "CCProgram")
            {
                ccProgramData = (CCProgram)(sender);
            }
            else
            {
                MenuItem menuItem = (MenuItem)(sender);
                ccProgramData = ((CCProgram)(menuItem.CommandParameter));
            }
            if (ccProgramData == null)
            {
                return;
            }
            // Paste does nothing until a cut or copy has filled the buffer.
            if (m_CommonData.copyProgramData == null)
            {
                return;
            }
            // The buffer is copied again instead of passing it directly, so the same buffer can be
            // pasted several times.
            CommonData.ProgramData copyProgramData = CopyHelper.DeepCopy(m_CommonData.copyProgramData);
            if (ccProgramData.OUTorFLG == 0)
            {
                DataIn(m_CommonData.programData_OUT[ccProgramData.index], copyProgramData);
            }
            else
            {
                DataIn(m_CommonData.programData_FLAG[ccProgramData.index], copyProgramData);
            }
            // Pasting marks an undo/redo point.
            undo_redo_setting();
        }

        //コピー
        public void MenuItem_Copy_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCProgram ccProgramData = null;
            if (sender.GetType().Name == "CCProgram")
            {
                ccProgramData = (CCProgram)(sender);
            }
            else
            {
                MenuItem menuItem = (MenuItem)(sender);
                ccProgramData = ((CCProgram)(menuItem.CommandParameter));
            }
            if (ccProgramData == null)
            {
                return;
            }
            // Copy fills the buffer the same way as cut but leaves the source row untouched. It
            // does not call undo_redo_setting.
            if (ccProgramData.OUTorFLG == 0)
            {
                m_CommonData.copyProgramData = CopyHelper.DeepCopy(m_CommonData.programData_OUT[ccProgramData.index]);
            }
            else
            {
                m_CommonData.copyProgramData = CopyHelper.DeepCopy(m_CommonData.programData_FLAG[ccProgramData.index]);
            }
            m_CommonData.copyProgramData_ena = true;
        }

        //新規
        public void MenuItem_New_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCProgram ccProgramData = null;
            if (sender.GetType().Name == "CCProgram")
            {
                ccProgramData = (CCProgram)(sender);
            }
            else
            {
                MenuItem menuItem = (MenuItem)(sender);
                ccProgramData = ((CCProgram)(menuItem.CommandParameter));
            }
            if (ccProgramData == null)
            {
                return;
            }
            // "New" resets the row to a default ProgramData; the memo in signalFLAG is not
            // touched.
            if (ccProgramData.OUTorFLG == 0)
            {
                DataIn(m_CommonData.programData_OUT[ccProgramData.index], new CommonData.ProgramData());
            }
            else
            {
                DataIn(m_CommonData.programData_FLAG[ccProgramData.index], new CommonData.ProgramData());
            }
            undo_redo_setting();
        }

        //挿入
        public void MenuItem_Insert_Click(object sender, RoutedEventArgs e)
        {
            // Inserting shifts every FLAG row up by one, so the row at Common.FLAG_NUM_NOW - 1
            // must be empty and unreferenced first. When the check fails, nothing is shifted, but
            // undo_redo_setting after the if block still runs.
            if (InsertDeleteCheck(Common.FLAG_NUM_NOW - 1, true))
            {
                // A null sender or null row returns from inside the if block, which skips the
                // undo_redo_setting call at the end.
                if (sender == null)
                {
                    return;
                }
                CCProgram ccProgramData = null;
                if (sender.GetType().Name == "CCProgram")
                {
                    ccProgramData = (CCProgram)(sender);
                }
                else
                {
                    MenuItem menuItem = (MenuItem)(sender);
                    ccProgramData = ((CCProgram)(menuItem.CommandParameter));
                }
                if (ccProgramData == null)
                {
                    return;
                }
                //データコピー
                if ((ccProgramData.index + 1) < Common.FLAG_NUM)
                {
                    // Rows are copied from the top index downwards, so each source row is read
                    // before it is overwritten. For an insert at index 3, row FLAG_NUM-2 moves to
                    // FLAG_NUM-1 first, and the loop ends with row 3 copied to 4. The previous top
                    // row is lost, which is why it was checked first.
                    for (int cnt = (Common.FLAG_NUM - 1); cnt >= (ccProgramData.index + 1); cnt--)
                    {
                        //input
                        CommonData.ProgramData bufProgramData = CopyHelper.DeepCopy(m_CommonData.programData_FLAG[cnt - 1]);
                        DataIn(m_CommonData.programData_FLAG[cnt], bufProgramData);
                        //memo
                        String memo = m_CommonData.signalFLAG[cnt - 1].strMemo;
                        m_CommonData.signalFLAG[cnt].strMemo = memo;
                    }
                }
                //FLAG Num up
                //OUTData
                for (int cnt = 0; cnt < Common.OUT_NUM; cnt++)
                {
                    // After the shift, every command in every OUT and FLAG row that points at the
                    // inserted index or above is moved up by one through FlagUp, so references
                    // follow their rows.
                    m_CommonData.programData_OUT[cnt].signalitem_1 = FlagUp(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_1);
                    m_CommonData.programData_OUT[cnt].signalitem_2 = FlagUp(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_2);
                    m_CommonData.programData_OUT[cnt].signalitem_3 = FlagUp(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_3);
                    m_CommonData.programData_OUT[cnt].signalitem_4 = FlagUp(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_4);
                }
                //FLAGData
                for (int cnt = 0; cnt < Common.FLAG_NUM; cnt++)
                {
                    m_CommonData.programData_FLAG[cnt].signalitem_1 = FlagUp(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_1);
                    m_CommonData.programData_FLAG[cnt].signalitem_2 = FlagUp(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_2);
                    m_CommonData.programData_FLAG[cnt].signalitem_3 = FlagUp(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_3);
                    m_CommonData.programData_FLAG[cnt].signalitem_4 = FlagUp(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_4);
                }
                //ManualData
                for (int cnt = 0; cnt < Common.NEWMULTI_NUM; cnt++)
                {
                    // Only the onoff and check fields of the new and old multi-data FLAG entries
                    // are shifted, using the same top-down order. Any other fields of those
                    // entries stay in place.
                    for (int new_num = (Common.FLAG_NUM - 1); new_num >= (ccProgramData.index + 1); new_num--)
                    {
                        CommonData.Multi_SignalData buf1 = CopyHelper.DeepCopy(m_CommonData.newMultiData[cnt].FLAG_Data[new_num - 1]);
                        m_CommonData.newMultiData[cnt].FLAG_Data[new_num].onoff = buf1.onoff;
                        m_CommonData.newMultiData[cnt].FLAG_Data[new_num].check = buf1.check;
                        CommonData.Multi_SignalData buf2 = CopyHelper.DeepCopy(m_CommonData.oldMultiData[cnt].FLAG_Data[new_num - 1]);
                        m_CommonData.oldMultiData[cnt].FLAG_Data[new_num].onoff = buf2.onoff;
                        m_CommonData.oldMultiData[cnt].FLAG_Data[new_num].check = buf2.check;
                    }
                    // The freed slot gets the onoff and check defaults of a new Multi_SignalData
                    // in both tables.
                    m_CommonData.newMultiData[cnt].FLAG_Data[ccProgramData.index].onoff = new CommonData.Multi_SignalData().onoff;
                    m_CommonData.newMultiData[cnt].FLAG_Data[ccProgramData.index].check = new CommonData.Multi_SignalData().check;
                    m_CommonData.oldMultiData[cnt].FLAG_Data[ccProgramData.index].onoff = new CommonData.Multi_SignalData().onoff;
                    m_CommonData.oldMultiData[cnt].FLAG_Data[ccProgramData.index].check = new CommonData.Multi_SignalData().check;
                }
                //transfer src
                DataIn(m_CommonData.programData_FLAG[ccProgramData.index], new CommonData.ProgramData());
                // The inserted slot ends up with a default program and an empty memo.
                m_CommonData.signalFLAG[ccProgramData.index].strMemo = "";
            }
            undo_redo_setting();
        }

        //削除
        public void MenuItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCProgram ccProgramData = null;
            if (sender.GetType().Name == "CCProgram")
            {
                ccProgramData = (CCProgram)(sender);
            }
            else
            {
                MenuItem menuItem = (MenuItem)(sender);
                ccProgramData = ((CCProgram)(menuItem.CommandParameter));
            }
            if (ccProgramData == null)
            {
                return;
            }
            // A FLAG row can be deleted only if it is empty and nothing references it. Because of
            // that, FlagDown below never sees a command equal to the deleted index.
            if (InsertDeleteCheck(ccProgramData.index, false))
            {
                //データコピー
                if (ccProgramData.index < Common.FLAG_NUM)
                {
                    // Rows are copied from the deleted index upwards, so each row above is read
                    // before its own slot is overwritten. For a delete at index 3, row 4 moves to
                    // 3, row 5 to 4, and so on up to the top.
                    for (int cnt = ccProgramData.index; cnt < (Common.FLAG_NUM - 1); cnt++)
                    {
                        //input
                        CommonData.ProgramData bufProgramData = CopyHelper.DeepCopy(m_CommonData.programData_FLAG[cnt + 1]);
                        DataIn(m_CommonData.programData_FLAG[cnt], bufProgramData);
                        //memo
                        String memo = m_CommonData.signalFLAG[cnt + 1].strMemo;
                        m_CommonData.signalFLAG[cnt].strMemo = memo;
                    }
                }
                //FLAG Num down
                //OUTData
                for (int cnt = 0; cnt < Common.OUT_NUM; cnt++)
                {
                    // Commands pointing above the deleted index are lowered by one through
                    // FlagDown in every OUT and FLAG row.
                    m_CommonData.programData_OUT[cnt].signalitem_1 = FlagDown(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_1);
                    m_CommonData.programData_OUT[cnt].signalitem_2 = FlagDown(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_2);
                    m_CommonData.programData_OUT[cnt].signalitem_3 = FlagDown(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_3);
                    m_CommonData.programData_OUT[cnt].signalitem_4 = FlagDown(ccProgramData.index, m_CommonData.programData_OUT[cnt].signalitem_4);
                }
                //FLAGData
                for (int cnt = 0; cnt < Common.FLAG_NUM; cnt++)
                {
                    m_CommonData.programData_FLAG[cnt].signalitem_1 = FlagDown(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_1);
                    m_CommonData.programData_FLAG[cnt].signalitem_2 = FlagDown(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_2);
                    m_CommonData.programData_FLAG[cnt].signalitem_3 = FlagDown(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_3);
                    m_CommonData.programData_FLAG[cnt].signalitem_4 = FlagDown(ccProgramData.index, m_CommonData.programData_FLAG[cnt].signalitem_4);
                }
                //ManualData
                for (int cnt = 0; cnt < Common.NEWMULTI_NUM; cnt++)
                {
                    // The multi-data FLAG entries are shifted down in the same ascending order as
                    // the rows.
                    for (int new_num = ccProgramData.index; new_num < (Common.FLAG_NUM - 1); new_num++)
                    {
                        CommonData.Multi_SignalData buf1 = CopyHelper.DeepCopy(m_CommonData.newMultiData[cnt].FLAG_Data[new_num + 1]);
                        m_CommonData.newMultiData[cnt].FLAG_Data[new_num].onoff = buf1.onoff;
                        m_CommonData.newMultiData[cnt].FLAG_Data[new_num].check = buf1.check;
                        CommonData.Multi_SignalData buf2 = CopyHelper.DeepCopy(m_CommonData.oldMultiData[cnt].FLAG_Data[new_num + 1]);
                        m_CommonData.oldMultiData[cnt].FLAG_Data[new_num].onoff = buf2.onoff;
                        m_CommonData.oldMultiData[cnt].FLAG_Data[new_num].check = buf2.check;
                    }
                    // The top slot of each multi table is reset, because its contents have moved
                    // down one place.
                    m_CommonData.newMultiData[cnt].FLAG_Data[Common.FLAG_NUM - 1].onoff = new CommonData.Multi_SignalData().onoff;
                    m_CommonData.newMultiData[cnt].FLAG_Data[Common.FLAG_NUM - 1].check = new CommonData.Multi_SignalData().check;
                    m_CommonData.oldMultiData[cnt].FLAG_Data[Common.FLAG_NUM - 1].onoff = new CommonData.Multi_SignalData().onoff;
                    m_CommonData.oldMultiData[cnt].FLAG_Data[Common.FLAG_NUM - 1].check = new CommonData.Multi_SignalData().check;
                }
                // The top FLAG row is cleared last; after the shift it duplicates the row below
                // it.
                m_CommonData.signalFLAG[Common.FLAG_NUM - 1].strMemo = "";
                DataIn(m_CommonData.programData_FLAG[Common.FLAG_NUM - 1], new CommonData.ProgramData());
            }
            // This runs whether or not the delete went ahead.
            undo_redo_setting();
        }

        /// <summary>
        /// Returns the signal item a command should hold after a FLAG insert at nflgNo. Commands
        /// below 257 + nflgNo, or at 512 and above, come back unchanged.
        /// </summary>
        private CommonData.SignalItem FlagUp(int nflgNo, CommonData.SignalItem signalItem)
        {
            CommonData.SignalItem si = signalItem;
            // strCommand is parsed as hex; text that is not hex throws FormatException.
            int nCommand = System.Convert.ToInt32(signalItem.strCommand, 16);
            if ((257 + nflgNo) <= nCommand && nCommand < 512)
            {
                // The reference moves to the signalFLAG entry one index higher. With nflgNo 3 and
                // command "0105" (261): 261 ≥ 260, so nIdx = 261 - 257 + 1 = 5.
                int nIdx = (nCommand - 257) + 1;
                SelItem selItem = new SelItem();
                selItem.signalitem = m_CommonData.signalFLAG[nIdx];
                si = selItem.signalitem;
            }
            return (si);
        }
        /// <summary>
        /// Counterpart of FlagUp for deletes: moves references at or above 257 + nflgNo (up to 512
        /// inclusive) down one signalFLAG index.
        /// </summary>
        private CommonData.SignalItem FlagDown(int nflgNo, CommonData.SignalItem signalItem)
        {
            CommonData.SignalItem si = signalItem;
            int nCommand = System.Convert.ToInt32(signalItem.strCommand, 16);
            if ((257 + nflgNo) <= nCommand && nCommand <= 512)
            {
                // With nflgNo 3 and command "0106" (262), nIdx = 262 - 257 - 1 = 4. A command
                // equal to 257 + nflgNo would give nflgNo - 1, but InsertDeleteCheck has already
                // refused deletes of referenced rows.
                int nIdx = (nCommand - 257) - 1;
                SelItem selItem = new SelItem();
                selItem.signalitem = m_CommonData.signalFLAG[nIdx];
                si = selItem.signalitem;
            }
            return (si);
        }
        //挿入削除の確認
        private bool InsertDeleteCheck(int nCheckNo, bool bIns)
        {
            // Returns true only when FLAG slot nCheckNo passes every test below: program fields at
            // their defaults, enable flag at its default, empty memo, no OUT or FLAG command
            // pointing to it, and no multi entry with check "1". The first failed test shows a
            // WinForms message box and returns false.
            bool bBool = false;
            string strBuf = "";
            if (!ProgramCompareCheck(m_CommonData.programData_FLAG[nCheckNo], new CommonData.ProgramData()))
            {
                // For inserts, the message text depends on whether the slot is the last one
                // (FLAG_NUM), the FLAG_NUM_MIN-th one, or another slot. Deletes always use the
                // general text. The same choice is repeated for each test below.
                if (bIns)
                {
                    if ((nCheckNo + 1) == Common.FLAG_NUM)
                    {
                        strBuf = this.FindResource("03564").ToString();
                    }
                    else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                    {
                        strBuf = this.FindResource("03551").ToString();
                    }
                    else
                    {
                        strBuf = this.FindResource("03558").ToString();
                    }
                }
                else
                {
                    strBuf = this.FindResource("03558").ToString();
                }
                System.Windows.Forms.MessageBox.Show(strBuf);
                return (bBool);
            }
            // ProgramCompareCheck does not compare strEnable, so it is tested separately against a
            // default ProgramData.
            if (m_CommonData.programData_FLAG[nCheckNo].strEnable != new CommonData.ProgramData().strEnable)
            {
                if (bIns)
                {
                    if ((nCheckNo + 1) == Common.FLAG_NUM)
                    {
                        strBuf = this.FindResource("03565").ToString();
                    }
                    else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                    {
                        strBuf = this.FindResource("03552").ToString();
                    }
                    else
                    {
                        strBuf = this.FindResource("03559").ToString();
                    }
                }
                else
                {
                    strBuf = this.FindResource("03559").ToString();
                }
                System.Windows.Forms.MessageBox.Show(strBuf);
                return (bBool);
            }
            if (m_CommonData.signalFLAG[nCheckNo].strMemo != "")
            {
                if (bIns)
                {
                    if ((nCheckNo + 1) == Common.FLAG_NUM)
                    {
                        strBuf = this.FindResource("03566").ToString();
                    }
                    else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                    {
                        strBuf = this.FindResource("03553").ToString();
                    }
                    else
                    {
                        strBuf = this.FindResource("03560").ToString();
                    }
                }
                else
                {
                    strBuf = this.FindResource("03560").ToString();
                }
                System.Windows.Forms.MessageBox.Show(strBuf);
                return (bBool);
            }
            // A command refers to slot nCheckNo when its hex value minus 257 equals nCheckNo. For
            // slot 2 that is "0103". All four signal items of every OUT row are scanned, and the
            // FLAG rows next.
            for (int cnt = 0; cnt < Common.OUT_NUM; cnt++)
            {
                if (System.Convert.ToInt32(m_CommonData.programData_OUT[cnt].signalitem_1.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_OUT[cnt].signalitem_2.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_OUT[cnt].signalitem_3.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_OUT[cnt].signalitem_4.strCommand, 16) - 257 == nCheckNo)
                {
                    if (bIns)
                    {
                        if ((nCheckNo + 1) == Common.FLAG_NUM)
                        {
                            strBuf = this.FindResource("03567").ToString();
                        }
                        else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                        {
                            strBuf = this.FindResource("03554").ToString();
                        }
                        else
                        {
                            strBuf = this.FindResource("03561").ToString();
                        }
                    }
                    else
                    {
                        strBuf = this.FindResource("03561").ToString();
                    }
                    System.Windows.Forms.MessageBox.Show(strBuf);
                    return (bBool);
                }
            }
            for (int cnt = 0; cnt < Common.FLAG_NUM; cnt++)
            {
                if (System.Convert.ToInt32(m_CommonData.programData_FLAG[cnt].signalitem_1.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_FLAG[cnt].signalitem_2.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_FLAG[cnt].signalitem_3.strCommand, 16) - 257 == nCheckNo ||
                    System.Convert.ToInt32(m_CommonData.programData_FLAG[cnt].signalitem_4.strCommand, 16) - 257 == nCheckNo)
                {
                    if (bIns)
                    {
                        if ((nCheckNo + 1) == Common.FLAG_NUM)
                        {
                            strBuf = this.FindResource("03567").ToString();
                        }
                        else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                        {
                            strBuf = this.FindResource("03554").ToString();
                        }
                        else
                        {
                            strBuf = this.FindResource("03561").ToString();
                        }
                    }
                    else
                    {
                        strBuf = this.FindResource("03561").ToString();
                    }
                    System.Windows.Forms.MessageBox.Show(strBuf);
                    return (bBool);
                }

            }
            for (int cnt = 0; cnt < Common.OLDMULTI_NUM; cnt++)
            {
                // The new and old multi tables are both indexed by the same cnt, bounded by
                // OLDMULTI_NUM. The message adds the name of the first entry found with check "1".
                if(m_CommonData.newMultiData[cnt].FLAG_Data[nCheckNo].check == "1")
                {
                    if (bIns)
                    {
                        if ((nCheckNo + 1) == Common.FLAG_NUM)
                        {
                            strBuf = this.FindResource("03567").ToString();
                        }
                        else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                        {
                            strBuf = this.FindResource("03554").ToString();
                        }
                        else
                        {
                            strBuf = this.FindResource("03561").ToString();
                        }
                    }
                    else
                    {
                        strBuf = this.FindResource("03561").ToString();
                    }
                    System.Windows.Forms.MessageBox.Show(strBuf + "\r\n" + m_CommonData.signalNewMulti[cnt].strName);
                    return (bBool);
                }
                if(m_CommonData.oldMultiData[cnt].FLAG_Data[nCheckNo].check == "1")
                {
                    if (bIns)
                    {
                        if ((nCheckNo + 1) == Common.FLAG_NUM)
                        {
                            strBuf = this.FindResource("03567").ToString();
                        }
                        else if ((nCheckNo + 1) == Common.FLAG_NUM_MIN)
                        {
                            strBuf = this.FindResource("03554").ToString();
                        }
                        else
                        {
                            strBuf = this.FindResource("03561").ToString();
                        }
                    }
                    else
                    {
                        strBuf = this.FindResource("03561").ToString();
                    }
                    System.Windows.Forms.MessageBox.Show(strBuf + "\r\n" + m_CommonData.signalOldMulti[cnt].strName);
                    return (bBool);
                }
            }
            // Reached only if every test passed.
            bBool = true;
            return (bBool);
        }
        //プログラム判定
        private bool ProgramCompareCheck(CommonData.ProgramData programData1, CommonData.ProgramData programData2)
        {
            // Returns true when the twelve compared fields match, meaning the four signal item
            // commands plus the eight condition, join, status, wait and period strings. strOutNo
            // and strEnable are not compared.
            bool bBool = false;
            if (programData1.signalitem_1.strCommand != programData2.signalitem_1.strCommand ||
                programData1.strCondition1_2 != programData2.strCondition1_2 ||
                programData1.strJoin != programData2.strJoin ||
                programData1.signalitem_2.strCommand != programData2.signalitem_2.strCommand ||
                programData1.strCondition2_2 != programData2.strCondition2_2 ||
                programData1.strStatus != programData2.strStatus ||
                programData1.strWaitTime != programData2.strWaitTime ||
                programData1.signalitem_3.strCommand != programData2.signalitem_3.strCommand ||
                programData1.strPeriod2 != programData2.strPeriod2 ||
                programData1.strPerJoin != programData2.strPerJoin ||
                programData1.signalitem_4.strCommand != programData2.signalitem_4.strCommand ||
                programData1.strPeriod4 != programData2.strPeriod4)
            {
                bBool = false;
            }
            else
            {
                bBool = true;
            }
            return (bBool);
        }

        /// <summary>
        /// Selecting in one list clears the selection in the other, so at most one row across the
        /// OUT and FLAG lists is selected.
        /// </summary>
        private void OUT_ListBox_Selected(object sender, RoutedEventArgs e)
        {
            FLG_ListBox.SelectedIndex = -1;
        }

        private void FLG_ListBox_Selected(object sender, RoutedEventArgs e)
        {
            OUT_ListBox.SelectedIndex = -1;
        }
    }
}
