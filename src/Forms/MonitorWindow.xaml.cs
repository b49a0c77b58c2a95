/*
 * Shows a live view of a controller's I/O over USB. It has lamps for RUN, INIT, inputs, outputs,
 * flags, multi and Ether signals, plus one condition panel for each enabled output program and
 * each enabled flag program, all bound to the static MonitorData that a background thread keeps
 * updating. Window_Draw opens the device, checks the connection, builds the lamp lists and closes
 * the handle again; checking Monitor_CheckBox then starts Send0MA_Repetition, which reopens the
 * device and polls state with the GetMonitorInfo variant chosen by controller type and version.
 * While RUN is off, the same loop sends forced-output requests queued by ForceOutputData_Push, and
 * the output and flag lamps are swapped for forced-output buttons. Worker errors are shown through
 * the dispatcher and end polling by unchecking the check box, which leads to Monitor_Stop_Func;
 * closing the window stops the thread and, after confirmation, sends write commands for outputs
 * left on while RUN is off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using RalleRia.UserControls;
using SiOXProgrammer.UserControls;
using WinForm = System.Windows.Forms;
using SiOXProgrammer.Class;

namespace RalleRia.Forms
{
    using ForceOutputData = SiOXProgrammer.Class.ForceOutputData;

    /// <summary>
    /// MonitorWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MonitorWindow : Window
    {
        /// <summary>
        /// Worker thread running Send0MA_Repetition. Monitor_Start_Func creates a new one on every
        /// start; Monitor_Stop_Func (up to 1 s) and Window_Closing (up to 3 s) join it and abort it
        /// if it is still alive after the wait.
        /// </summary>
        Thread Monitor_Send0MA_thr;
        /// <summary>
        /// Static field initializers run in textual order, so this must stay above
        /// _ExpanderBforeState; if it were moved below, the array would be created while this field
        /// still holds 0.
        /// </summary>
        static int IO_Lump_TypeNum = 8;
        /// <summary>
        /// One boolean per IO_Lump_TypeNum entry, so eight slots, all false at start.
        /// </summary>
        static bool[] _ExpanderBforeState = new bool[IO_Lump_TypeNum];
        /// <summary>
        /// Loop condition of the worker. The UI thread writes it (start, stop, closing) and the
        /// worker reads it; volatile makes each read see the latest write instead of a cached copy.
        /// Clearing it ends the loop at its next check, not in the middle of a pass.
        /// </summary>
        static volatile bool monitorThr_Flg = false;
        /// <summary>
        /// Set when the worker cannot open the USB device. Together with usbAble being false, it
        /// makes the polling loop leave on its next pass; Monitor_Start_Func clears it before each
        /// start.
        /// </summary>
        static bool monitorPause = false;
        /// <summary>
        /// The worker holds this lock for its whole run, so a second Send0MA_Repetition started
        /// before the first has finished blocks until the first returns. LockTest exposes the same
        /// object so other code can wait on it.
        /// </summary>
        static object lockTest = new object();
        /// <summary>
        /// Scratch label shared by the lamp groups in Window_Draw. Each group sets it before
        /// building its lamps, and it becomes both the button text for RUN/INIT and the prefix of
        /// each lamp's Name.
        /// </summary>
        static string io_label;
        /// <summary>
        /// True while this code holds an open device handle. The places that open the handle close
        /// it and clear this flag together. Because the flag is static, its value carries over to
        /// the next MonitorWindow.
        /// </summary>
        static bool usbAble = false;
        /// <summary>
        /// Request flag checked at the top of each worker pass. When set, that pass rewrites lamp
        /// and forced-output visibility from the RUN state and then clears it. It is raised when
        /// RUN is off at start, when RUN changes, and after the check box is unchecked.
        /// </summary>
        static bool forcedOutput_NeedChengeVisible = false;
        /// <summary>
        /// RUN state captured at the start of each worker pass and compared after the poll, so a
        /// change of RUN within the pass can be detected.
        /// </summary>
        static bool beforeRUNState = false;
        /// <summary>
        /// Set by worker error handlers just before they uncheck the check box. The worker is then
        /// waiting inside Dispatcher.Invoke for the stop to finish, so Monitor_Stop_Func skips its
        /// join; otherwise it would wait out the 1 s timeout and abort the thread.
        /// Monitor_Stop_Func resets it.
        /// </summary>
        bool bError = false;
        /// <summary>
        /// Number of flag lamps Window_Draw builds, chosen from controller type and version, e.g.
        /// 48 or 256. The worker and the condition panels still work over FLAG_NUM entries
        /// regardless of this count.
        /// </summary>
        static int draw_num_FLAG = 0;
        /// <summary>
        /// Number of old multi lamps built when oldMulti_use is true (16 or 64 in Window_Draw).
        /// </summary>
        static int draw_num_OldMulti = 0;
        /// <summary>
        /// Number of new multi lamps built when newMulti_use is true; Window_Draw sets 64 where it
        /// is used.
        /// </summary>
        static int draw_num_NewMulti = 0;
        /// <summary>
        /// Number of Ether lamps built when ether_use is true; Window_Draw sets 8 or 64 depending
        /// on type and version.
        /// </summary>
        static int draw_num_Ether = 0;
        /// <summary>
        /// Window_Draw resets the three group switches to true, false, false on each run before its
        /// controller branches adjust them.
        /// </summary>
        static bool oldMulti_use = true;
        static bool newMulti_use = false;
        static bool ether_use = false;
        /// <summary>
        /// Scratch flag for the condition panels. A time display in an OFF slot sets it so that
        /// slot's ON/OFF label is not written, and the code clears it right afterwards so the next
        /// slot starts false. It is static and shared by all slots.
        /// </summary>
        static bool onoff_non = false;

        /// <summary>
        /// Forced-output requests waiting for the worker. Because this is a stack, the worker sends
        /// the most recently pushed request first. Requests stay queued while RUN is on and are
        /// only taken once RUN reads off.
        /// </summary>
        private Stack<ForceOutputData> forceOutputDatas_Temp = new Stack<ForceOutputData>();
        /// <summary>
        /// Taken from Common.ctrlUsbDevice when the window is created; Window_Draw uses it to
        /// change the pipe timeout and reinitialize the device.
        /// </summary>
        private WinUsbDevice myWinUsbDevice = Common.ctrlUsbDevice.myWinUsbDevice;
        private DeviceManagement myDeviceManagement = Common.ctrlUsbDevice.myDeviceManagement;

        /// <summary>
        /// Main window passed to the constructor; Handle reads it, so it must be set before
        /// anything calls Ready_USB(Handle).
        /// </summary>
        MainWindow mainWindow = null;
        /// <summary>
        /// Static and replaced by each new MonitorWindow, so the lamps, condition panels and worker
        /// of the current window all read and write this one instance. Bindings made earlier keep
        /// pointing at the instance they were given.
        /// </summary>
        public static MonitorData m_MonitorData;
        /// <summary>
        /// MonitorPalette_Show_btn で開いたパレット。ランプの IO_Button のクリックでここに加える (開くまで null)
        /// </summary>
        public MonitorPaletteWindow MonitorPaletteWin { get; private set; }

        /// <summary>
        /// Returns the static lockTest, so callers on any instance get the same lock the worker
        /// holds while it runs.
        /// </summary>
        public object LockTest
        {
            get { return lockTest; }
        }

        /// <summary>
        /// Returns the handle of the main window, not of this monitor window; that handle is what
        /// Ready_USB receives. WindowInteropHelper gives IntPtr.Zero while the main window has no
        /// native window yet.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(mainWindow);
                return helper.Handle;
            }
        }

        /// <summary>
        /// Builds the window: it creates the shared MonitorData, borrows the main window's
        /// resources, runs Window_Draw once, then adds to DebugListBox one condition panel for each
        /// enabled output program and then one for each enabled flag program.
        /// </summary>
        public MonitorWindow(MainWindow main)
        {
            InitializeComponent();

            //MonitorIOデータ処理 定義
            m_MonitorData = new MonitorData();

            //リソース見つけられないっす！
            Resources = main.Resources;

            // This must be set before Window_Draw, because Window_Draw calls Ready_USB(Handle) and
            // Handle reads mainWindow.
            mainWindow = main;

            // The result is not checked: when no device answers, the condition panels below are
            // still built, and if MonitorCancel was set Window_Draw has already called Close.
            Window_Draw();

            //DEBUG用のUserControl
            for (int graph_count = 0; graph_count < Common.OUT_NUM; graph_count++)
            {
                // Only programs with Output_Enable get a panel. graph_count indexes
                // programData_OUT, signalOUT and OUTMonitorIO at the same time, so these arrays
                // must line up entry for entry.
                if (MainWindow.m_CommonData.programData_OUT[graph_count].Output_Enable)
                {
                    // Each panel is a UC_Debug that gets this window's resources and a back
                    // reference to this window, and is marked with the Moni value of
                    // DebugMultiWin.MonitorOrSimlation.
                    SiOXProgrammer.UserControls.UC_Debug Debug_Monitor = new SiOXProgrammer.UserControls.UC_Debug();
                    Debug_Monitor.RD = this.Resources;
                    Debug_Monitor.MonitorWin = this;
                    Debug_Monitor.WinType = DebugMultiWin.MonitorOrSimlation.Moni;

                    //OUT1を設定
                    Debug_Monitor.Output_Lump_Name.Text = this.FindResource("OUT") as string + (graph_count + 1).ToString();
                    // The header shows the OUT resource text plus the 1-based number (graph_count
                    // 0 shows 1), and below it the output's memo, or "----" when the memo is
                    // empty.
                    if (MainWindow.m_CommonData.signalOUT[graph_count].strMemo.Length != 0)
                    {
                        Debug_Monitor.Output_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[graph_count].strMemo;
                    }
                    else
                    {
                        Debug_Monitor.Output_Lump_Memo.Text = "----";
                    }

                    // The header lamp binds to this output's own MonitorIO, so it changes as the
                    // worker writes IO_State into that object.
                    Debug_Monitor.Output_Lump.DataContext = m_MonitorData.OUTMonitorIO[graph_count];

                    //ONを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo != "")
                        Debug_Monitor.ON1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo) - 1;
                    // The condition item is classified by substrings of strName_origin, and the
                    // first branch that matches wins. "IN" is tested with an "INIT" exclusion
                    // because "INIT" also contains "IN" and must reach its own branch further
                    // down. The index set just above is strNo minus one, so "3" gives 2; int.Parse
                    // throws on non-numeric text, and an empty strNo leaves the index unchanged.
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("IN")
                        && !MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;
                        // The memo and the bound lamp are looked up with the index parsed from
                        // strNo, so a number larger than the signal table makes these lookups
                        // throw during construction.
                        if (MainWindow.m_CommonData.signalIN[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("OUT"))
                    {
                        // OUT items use the same index into signalOUT and OUTMonitorIO, so the
                        // lamp follows another output's live state.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.ON1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("FLAG"))
                    {
                        // FLAG items read signalFLAG for the memo and FLAGMonitorIO for the lamp.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("O_MLT"))
                    {
                        // Old multi items get the OldMulti type, a visible btnOn1 and an enabled
                        // lamp; only the old and new multi branches touch that button and
                        // IsEnabled.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.OldMulti;
                        Debug_Monitor.btnOn1.Visibility = Visibility.Visible;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;

                        if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        // Old multi state comes in two sets. strCondition1_2 equal to "01" binds
                        // the ON set, and any other value binds the OFF set; the same "01" also
                        // gives the slot its "ON" label below.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition1_2 == "01")
                        {
                            Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.ON1_Lump_Index];
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.ON1_Lump_Index];
                        }
                        Debug_Monitor.ON1_Lump.IsEnabled = true;
                        Debug_Monitor.ON1_Lump_Index = Debug_Monitor.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("N_MLT"))
                    {
                        // New multi has a single NewMultiMonitorIO set, so no ON/OFF choice is
                        // made for it.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.NewMulti;
                        Debug_Monitor.btnOn1.Visibility = Visibility.Visible;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;

                        if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.ON1_Lump_Index];
                        Debug_Monitor.ON1_Lump.IsEnabled = true;
                        Debug_Monitor.ON1_Lump_Index = Debug_Monitor.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("ETHER"))
                    {
                        // Ether items read signalEther and EtherMonitorIO with the parsed index.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalEther[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.ON1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("RUN"))
                    {
                        // RUN and INIT have no number or memo: the memo grid is collapsed, and the
                        // lamp binds to the single RUN or INIT MonitorIO, so the index parsed
                        // above goes unused.
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("RUN") as string;
                        Debug_Monitor.ON1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("INIT") as string;
                        Debug_Monitor.ON1_Lump_MemoGrid.Visibility = Visibility.Collapsed;

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.INITMonitorIO;
                    }

                    // The slot label comes from strCondition1_2: "01" shows ON, "02" shows OFF,
                    // and anything else shows a dash.
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition1_2 == "01")
                        Debug_Monitor.ON1_ONOFF.Content = "ON";
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition1_2 == "02")
                        Debug_Monitor.ON1_ONOFF.Content = "OFF";
                    else
                        Debug_Monitor.ON1_ONOFF.Content = "-";

                    //AND/OR/ONを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strJoin == "00")
                    {
                        // A strJoin of "00" means there is no second ON condition, so the joiner,
                        // lamp and label are hidden; Hidden keeps their layout space. "01" shows
                        // AND and "02" shows OR; other values leave the joiner text as the control
                        // has it.
                        Debug_Monitor.ON_AndOr.Visibility = Visibility.Hidden;
                        Debug_Monitor.ON2_Lump.Visibility = Visibility.Hidden;
                        Debug_Monitor.ON2_ONOFF.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strJoin == "01")
                        Debug_Monitor.ON_AndOr.Content = this.FindResource("AND") as string;
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strJoin == "02")
                        Debug_Monitor.ON_AndOr.Content = this.FindResource("OR") as string;

                    //2つめのONを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strJoin != "00")
                    {
                        // The second ON condition mirrors the first using signalitem_2, the ON2
                        // controls and strCondition2_2. It runs for any strJoin other than "00",
                        // including values that set no joiner text.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo != "")
                            Debug_Monitor.ON2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo) - 1;
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("IN")
                            && !MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalIN[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("OUT"))
                        {

                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("FLAG"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("O_MLT"))
                        {
                            // For a second old multi condition, strCondition2_2 equal to "01"
                            // picks the ON set and any other value the OFF set.
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.OldMulti;
                            Debug_Monitor.btnOn2.Visibility = Visibility.Visible;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition2_2 == "01")
                            {
                                Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.ON2_Lump_Index];
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.ON2_Lump_Index];
                            }
                            Debug_Monitor.ON2_Lump.IsEnabled = true;
                            Debug_Monitor.ON2_Lump_Index = Debug_Monitor.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("N_MLT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.NewMulti;
                            Debug_Monitor.btnOn2.Visibility = Visibility.Visible;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.ON2_Lump_Index];
                            Debug_Monitor.ON2_Lump.IsEnabled = true;
                            Debug_Monitor.ON2_Lump_Index = Debug_Monitor.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("ETHER"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalEther[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("RUN"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("RUN") as string;
                            Debug_Monitor.ON2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("INIT") as string;
                            Debug_Monitor.ON2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.INITMonitorIO;
                        }
                        // The label for the second ON condition follows the same "01"/"02"/dash
                        // mapping, read from strCondition2_2.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition2_2 == "01")
                            Debug_Monitor.ON2_ONOFF.Content = "ON";
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strCondition2_2 == "02")
                            Debug_Monitor.ON2_ONOFF.Content = "OFF";
                        else
                            Debug_Monitor.ON2_ONOFF.Content = "-";
                    }

                    else
                    {
                        // With strJoin "00" the slot is marked Non, so UC_Debug can treat it as
                        // unused.
                        Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Non;
                    }

                    //Delayを追加
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strStatus == "0001")
                    {
                        // strStatus picks the middle panel: "0001" gives Debug_Then, "0002" gives
                        // Debug_Timer, and any other value gives Debug_Count, which also shows a
                        // count. Each panel binds NowTime to this output's MonitorIO.
                        RalleRia.UserControls.Debug_Then debugThen = new UserControls.Debug_Then();
                        debugThen.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        // Wait time label: "FE00" shows T1, "FE01" shows T2, and anything else
                        // shows the display text strWaitTime_Disp. The timer and count panels
                        // below repeat this three-way mapping.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE00")
                        {
                            debugThen.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE01")
                        {
                            debugThen.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugThen.SecLater.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime_Disp;
                        }

                        Debug_Monitor.State_panel.Children.Add(debugThen);
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strStatus == "0002")
                    {
                        Debug_Timer debugTimer = new UserControls.Debug_Timer();
                        debugTimer.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE00")
                        {
                            debugTimer.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE01")
                        {
                            debugTimer.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugTimer.SecLater.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime_Disp;
                        }

                        Debug_Monitor.State_panel.Children.Add(debugTimer);
                    }
                    else
                    {
                        Debug_Count debugCount = new UserControls.Debug_Count();
                        // NowTime and NowCount both bind to the same MonitorIO; which of its
                        // properties each one shows is set inside Debug_Count. CountNum shows the
                        // configured count text strStatusCount_Disp.
                        debugCount.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        debugCount.NowCount.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE00")
                        {
                            debugCount.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime == "FE01")
                        {
                            debugCount.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugCount.SecLater.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strWaitTime_Disp;
                        }
                        debugCount.CountNum.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strStatusCount_Disp;

                        Debug_Monitor.State_panel.Children.Add(debugCount);
                    }

                    //ONのOFFを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo != "")
                        Debug_Monitor.OFF1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo) - 1;
                    // The first OFF condition uses signalitem_3 with the same "IN"/"INIT" ordering
                    // rule. It adds four kinds the ON side lacks: ON_Condition, Time, T1 and T2.
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("IN")
                        && !MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("OUT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.OFF1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("FLAG"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("O_MLT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.OldMulti;
                        Debug_Monitor.btnOff1.Visibility = Visibility.Visible;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        // For an old multi OFF condition, only strPeriod2 equal to "FF00" binds
                        // the ON set; any other value, "FF01" included, binds the OFF set.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod2 == "FF00")
                        {
                            Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.OFF1_Lump_Index];
                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.OFF1_Lump_Index];
                        }
                        Debug_Monitor.OFF1_Lump.IsEnabled = true;
                        Debug_Monitor.OFF1_Lump_Index = Debug_Monitor.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("N_MLT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.NewMulti;
                        Debug_Monitor.btnOff1.Visibility = Visibility.Visible;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                        Debug_Monitor.OFF1_Lump.IsEnabled = true;
                        Debug_Monitor.OFF1_Lump_Index = Debug_Monitor.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("ETHER"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("RUN"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("RUN") as string;
                        Debug_Monitor.OFF1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("ON_Condition"))
                    {
                        // ON_Condition binds to this output's own MonitorIO rather than to another
                        // signal, so the lamp follows the output being explained.
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("ON_Condition") as string;
                        Debug_Monitor.OFF1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("Time"))
                    {
                        // Names containing "Time" reach this branch before the T1/T2 tests.
                        // strPeriod2 "FE00" labels the display T1, "FE01" labels it T2, and
                        // anything else shows strPeriodTime1_Disp. Each case empties OFF1_Panel
                        // and puts a Debug_OffTime into OFF1_Panel_Time.
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod2 == "FE00")
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T1";
                            offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                            // Inside this class, ContentProperty resolves to
                            // ContentControl.ContentProperty through Window's base classes. The
                            // path OFFTimer1 is resolved against the DataContext set on the line
                            // above, so the display follows the worker's first OFF timer value.
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            // Marks that the slot shows a time, so the ON/OFF label below is not
                            // written for it.
                            onoff_non = true;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod2 == "FE01")
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T2";
                            offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        else
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strPeriodTime1_Disp;
                            offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("T1"))
                    {
                        // A plain "T1" name shows the T1 label with the same OFFTimer1 binding as
                        // the Time case.
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Panel.Children.Clear();
                        UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                        offTime.SecElapsed.Content = "T1";
                        offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                        onoff_non = true;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_3.strName_origin.Contains("T2"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Panel.Children.Clear();
                        UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                        offTime.SecElapsed.Content = "T2";
                        offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                        onoff_non = true;
                    }
                    // The ON/OFF label is written only when the slot is not a time display: "FF00"
                    // shows ON, "FF01" shows OFF, and other values leave the label untouched.
                    if (!onoff_non)
                    {
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod2 == "FF00")
                            Debug_Monitor.OFF1_ONOFF.Content = "ON";
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod2 == "FF01")
                            Debug_Monitor.OFF1_ONOFF.Content = "OFF";
                    }
                    else
                    {
                        // Clears the shared flag so the second OFF slot, and the next panel, start
                        // without it.
                        onoff_non = false;
                    }

                    //AND/OR/ONを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strPerJoin == "00")
                    {
                        // strPerJoin "00" hides the joiner and the whole OFF2_Panel. "01" shows
                        // AND, "02" OR and "03" the After resource text.
                        Debug_Monitor.OFF_AndOr.Visibility = Visibility.Hidden;
                        Debug_Monitor.OFF2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPerJoin == "01")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("AND") as string;
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPerJoin == "02")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("OR") as string;
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPerJoin == "03")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("After") as string;

                    //2つめのOFFを設定
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].strPerJoin != "00")
                    {
                        // The second OFF condition mirrors the first using signalitem_4,
                        // strPeriod4, the OFF2 controls, OFFTimer2 and strPeriodTime2_Disp. It is
                        // filled for any strPerJoin other than "00".
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo != "")
                            Debug_Monitor.OFF2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo) - 1;
                        if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("IN")
                            && !MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("OUT"))
                        {

                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("FLAG"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("O_MLT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.OldMulti;
                            Debug_Monitor.btnOff2.Visibility = Visibility.Visible;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            // strPeriod4 equal to "FF00" picks the old multi ON set; anything else
                            // picks the OFF set.
                            if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod4 == "FF00")
                            {
                                Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.OFF2_Lump_Index];
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.OFF2_Lump_Index];
                            }
                            Debug_Monitor.OFF2_Lump.IsEnabled = true;
                            Debug_Monitor.OFF2_Lump_Index = Debug_Monitor.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("N_MLT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.NewMulti;
                            Debug_Monitor.btnOff2.Visibility = Visibility.Visible;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                            Debug_Monitor.OFF2_Lump.IsEnabled = true;
                            Debug_Monitor.OFF2_Lump_Index = Debug_Monitor.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("ETHER"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("RUN"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("RUN") as string;
                            Debug_Monitor.OFF2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("ON_Condition"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("ON_Condition") as string;
                            Debug_Monitor.OFF2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            // As in the first OFF slot, ON_Condition binds to this output's own
                            // MonitorIO.
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("Time"))
                        {
                            // Time labels for the second OFF slot: "FE00" shows T1, "FE01" shows
                            // T2, otherwise strPeriodTime2_Disp; the display binds to OFFTimer2.
                            if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod4 == "FE00")
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = "T1";
                                offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                            else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod4 == "FE01")
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = "T2";
                                offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = MainWindow.m_CommonData.programData_OUT[graph_count].strPeriodTime2_Disp;
                                offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("T1"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T1";
                            offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[graph_count].signalitem_4.strName_origin.Contains("T2"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T2";
                            offTime.NowTime.DataContext = m_MonitorData.OUTMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        // Same label rule as the first OFF slot, read from strPeriod4, followed by
                        // resetting the shared flag.
                        if (!onoff_non)
                        {
                            if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod4 == "FF00")
                                Debug_Monitor.OFF2_ONOFF.Content = "ON";
                            else if (MainWindow.m_CommonData.programData_OUT[graph_count].strPeriod4 == "FF01")
                                Debug_Monitor.OFF2_ONOFF.Content = "OFF";
                        }
                        else
                        {
                            onoff_non = false;
                        }
                    }

                    else
                    {
                        // With strPerJoin "00" the second OFF slot is marked Non.
                        Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Non;
                    }

                    //出力を選択
                    if (MainWindow.m_CommonData.programData_OUT[graph_count].HowOUT == 0)
                        Debug_Monitor.OUT_Pattern.Content = "ON";
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].HowOUT == 1)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_1") as string;
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].HowOUT == 2)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_2") as string;
                    else if (MainWindow.m_CommonData.programData_OUT[graph_count].HowOUT == 3)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_3") as string;

                    // Before this, the output pattern was set: HowOUT 0 shows "ON", 1 to 3 show
                    // the RepestOutput_1..3 texts, and other values leave the content as the
                    // control has it. Panels are added in output order, before any flag panels.
                    DebugListBox.Items.Add(Debug_Monitor);
                }
            }

            // Flag programs get the same panels as outputs. Here the header, delay panel,
            // ON_Condition and time displays bind to FLAGMonitorIO[graph_count], and the labels
            // and memos come from signalFLAG.
            for (int graph_count = 0; graph_count < Common.FLAG_NUM; graph_count++)
            {
                if (MainWindow.m_CommonData.programData_FLAG[graph_count].Output_Enable)
                {
                    SiOXProgrammer.UserControls.UC_Debug Debug_Monitor = new SiOXProgrammer.UserControls.UC_Debug();
                    Debug_Monitor.RD = this.Resources;
                    Debug_Monitor.MonitorWin = this;
                    Debug_Monitor.WinType = DebugMultiWin.MonitorOrSimlation.Moni;

                    //OUT1を設定
                    Debug_Monitor.Output_Lump_Name.Text = this.FindResource("FLAG") as string + (graph_count + 1).ToString();
                    // The flag header shows the FLAG resource text with the 1-based flag number,
                    // and the memo or "----".
                    if (MainWindow.m_CommonData.signalFLAG[graph_count].strMemo.Length != 0)
                    {
                        Debug_Monitor.Output_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[graph_count].strMemo;
                    }
                    else
                    {
                        Debug_Monitor.Output_Lump_Memo.Text = "----";
                    }

                    // The header lamp follows this flag's own MonitorIO entry.
                    Debug_Monitor.Output_Lump.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];

                    //ONを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo != "")
                        Debug_Monitor.ON1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo) - 1;
                    // The first ON condition of a flag program is classified by the same ordered
                    // substring tests as for outputs, so "INIT" names skip the IN branch.
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("IN")
                        && !MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalIN[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("OUT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.ON1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("FLAG"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("O_MLT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.OldMulti;
                        Debug_Monitor.btnOn1.Visibility = Visibility.Visible;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;

                        if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        // The choice of old multi ON or OFF set again depends only on
                        // strCondition1_2 being "01".
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition1_2 == "01")
                        {
                            Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.ON1_Lump_Index];
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.ON1_Lump_Index];
                        }
                        Debug_Monitor.ON1_Lump.IsEnabled = true;
                        Debug_Monitor.ON1_Lump_Index = Debug_Monitor.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("N_MLT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.NewMulti;
                        Debug_Monitor.btnOn1.Visibility = Visibility.Visible;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;

                        if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.ON1_Lump_Index];
                        Debug_Monitor.ON1_Lump.IsEnabled = true;
                        Debug_Monitor.ON1_Lump_Index = Debug_Monitor.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("ETHER"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalEther[Debug_Monitor.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            Debug_Monitor.ON1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.ON1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("RUN"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("RUN") as string;
                        Debug_Monitor.ON1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.ON1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.ON1_Lump_Name.Text = this.FindResource("INIT") as string;
                        Debug_Monitor.ON1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.ON1_Lump.DataContext = m_MonitorData.INITMonitorIO;
                    }
                    // Same "01" ON, "02" OFF, else dash label for the first ON condition.
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition1_2 == "01")
                        Debug_Monitor.ON1_ONOFF.Content = "ON";
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition1_2 == "02")
                        Debug_Monitor.ON1_ONOFF.Content = "OFF";
                    else
                        Debug_Monitor.ON1_ONOFF.Content = "-";

                    //AND/OR/ONを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strJoin == "00")
                    {
                        // Unlike the output loop, a strJoin of "00" here also hides ON2_Panel, so
                        // the whole second condition area disappears.
                        Debug_Monitor.ON_AndOr.Visibility = Visibility.Hidden;
                        Debug_Monitor.ON2_Lump.Visibility = Visibility.Hidden;
                        Debug_Monitor.ON2_ONOFF.Visibility = Visibility.Hidden;
                        Debug_Monitor.ON2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strJoin == "01")
                        Debug_Monitor.ON_AndOr.Content = this.FindResource("AND") as string;
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strJoin == "02")
                        Debug_Monitor.ON_AndOr.Content = this.FindResource("OR") as string;

                    //2つめのONを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strJoin != "00")
                    {
                        // The second ON condition of a flag program uses signalitem_2 with the
                        // same index parsing: strNo minus one, left unchanged when strNo is empty.
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo != "")
                            Debug_Monitor.ON2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo) - 1;
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("IN")
                            && !MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalIN[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("OUT"))
                        {

                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("FLAG"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("O_MLT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.OldMulti;
                            Debug_Monitor.btnOn2.Visibility = Visibility.Visible;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            // strCondition2_2 "01" selects the old multi ON set for the second
                            // condition; other values select the OFF set.
                            if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition2_2 == "01")
                            {
                                Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.ON2_Lump_Index];
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.ON2_Lump_Index];
                            }
                            Debug_Monitor.ON2_Lump.IsEnabled = true;
                            Debug_Monitor.ON2_Lump_Index = Debug_Monitor.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("N_MLT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.NewMulti;
                            Debug_Monitor.btnOn2.Visibility = Visibility.Visible;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.ON2_Lump_Index];
                            Debug_Monitor.ON2_Lump.IsEnabled = true;
                            Debug_Monitor.ON2_Lump_Index = Debug_Monitor.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("ETHER"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strNo;

                            if (MainWindow.m_CommonData.signalEther[Debug_Monitor.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.ON2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("RUN"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("RUN") as string;
                            Debug_Monitor.ON2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.ON2_Lump_Name.Text = this.FindResource("INIT") as string;
                            Debug_Monitor.ON2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.ON2_Lump.DataContext = m_MonitorData.INITMonitorIO;
                        }
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition2_2 == "01")
                            Debug_Monitor.ON2_ONOFF.Content = "ON";
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strCondition2_2 == "02")
                            Debug_Monitor.ON2_ONOFF.Content = "OFF";
                        else
                            Debug_Monitor.ON2_ONOFF.Content = "-";
                    }

                    else
                    {
                        // With no joiner the second ON slot of the flag panel is marked Non.
                        Debug_Monitor.ON2_Type = UC_Debug.IO_Type.Non;
                    }

                    //Delayを追加
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strStatus == "0001")
                    {
                        // The delay panel choice repeats the output rule ("0001", "0002",
                        // otherwise count), bound to the flag's MonitorIO.
                        RalleRia.UserControls.Debug_Then debugThen = new UserControls.Debug_Then();
                        debugThen.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE00")
                        {
                            debugThen.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE01")
                        {
                            debugThen.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugThen.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime_Disp;
                        }

                        Debug_Monitor.State_panel.Children.Add(debugThen);
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strStatus == "0002")
                    {
                        Debug_Timer debugTimer = new UserControls.Debug_Timer();
                        debugTimer.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE00")
                        {
                            debugTimer.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE01")
                        {
                            debugTimer.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugTimer.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime_Disp;
                        }

                        Debug_Monitor.State_panel.Children.Add(debugTimer);
                    }
                    else
                    {
                        // The count panel shows the flag's live count and time through the same
                        // MonitorIO, with strStatusCount_Disp as the configured count.
                        Debug_Count debugCount = new UserControls.Debug_Count();
                        debugCount.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        debugCount.NowCount.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE00")
                        {
                            debugCount.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime == "FE01")
                        {
                            debugCount.SecLater.Content = "T2";
                        }
                        else
                        {
                            debugCount.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strWaitTime_Disp;
                        }
                        debugCount.CountNum.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strStatusCount_Disp;

                        Debug_Monitor.State_panel.Children.Add(debugCount);
                    }

                    //ONのOFFを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo != "")
                        Debug_Monitor.OFF1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo) - 1;
                    // The first OFF condition of a flag program uses signalitem_3 and the same
                    // extra kinds as for outputs.
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("IN")
                        && !MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("INIT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("OUT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.OFF1_Lump_Index];

                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("FLAG"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }

                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("O_MLT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.OldMulti;
                        Debug_Monitor.btnOff1.Visibility = Visibility.Visible;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        // As for outputs, only "FF00" in strPeriod2 binds the old multi ON set.
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod2 == "FF00")
                        {
                            Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.OFF1_Lump_Index];
                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.OFF1_Lump_Index];
                        }
                        Debug_Monitor.OFF1_Lump.IsEnabled = true;
                        Debug_Monitor.OFF1_Lump_Index = Debug_Monitor.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("N_MLT"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.NewMulti;
                        Debug_Monitor.btnOff1.Visibility = Visibility.Visible;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                        Debug_Monitor.OFF1_Lump.IsEnabled = true;
                        Debug_Monitor.OFF1_Lump_Index = Debug_Monitor.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("ETHER"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF1_Lump_Index].strMemo;

                        }
                        else
                        {
                            Debug_Monitor.OFF1_Lump_Memo.Text = "----";
                        }
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("RUN"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("RUN") as string;
                        Debug_Monitor.OFF1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("ON_Condition"))
                    {
                        // ON_Condition in a flag panel binds to the flag's own MonitorIO.
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Lump_Name.Text = this.FindResource("ON_Condition") as string;
                        Debug_Monitor.OFF1_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                        Debug_Monitor.OFF1_Lump.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("Time"))
                    {
                        // The time display for a flag's first OFF slot uses strPeriod2 and
                        // strPeriodTime1_Disp for its label and binds to the flag's OFFTimer1.
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod2 == "FE00")
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T1";
                            offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod2 == "FE01")
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T2";
                            offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        else
                        {
                            Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF1_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriodTime1_Disp;
                            offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("T1"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Panel.Children.Clear();
                        UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                        offTime.SecElapsed.Content = "T1";
                        offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                        onoff_non = true;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_3.strName_origin.Contains("T2"))
                    {
                        Debug_Monitor.OFF1_Type = UC_Debug.IO_Type.Else;
                        Debug_Monitor.OFF1_Panel.Children.Clear();
                        UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                        offTime.SecElapsed.Content = "T2";
                        offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        Debug_Monitor.OFF1_Panel_Time.Children.Add(offTime);
                        onoff_non = true;
                    }
                    // The label is written only for non-time slots; then the shared flag is
                    // cleared for the next slot.
                    if (!onoff_non)
                    {
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod2 == "FF00")
                            Debug_Monitor.OFF1_ONOFF.Content = "ON";
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod2 == "FF01")
                            Debug_Monitor.OFF1_ONOFF.Content = "OFF";
                    }
                    else
                    {
                        onoff_non = false;
                    }

                    //AND/OR/ONを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPerJoin == "00")
                    {
                        // strPerJoin "00" hides the second OFF area of the flag panel; "01", "02"
                        // and "03" pick AND, OR and After.
                        Debug_Monitor.OFF_AndOr.Visibility = Visibility.Hidden;
                        Debug_Monitor.OFF2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPerJoin == "01")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("AND") as string;
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPerJoin == "02")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("OR") as string;
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPerJoin == "03")
                        Debug_Monitor.OFF_AndOr.Content = this.FindResource("After") as string;

                    //2つめのOFFを設定
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPerJoin != "00")
                    {
                        // The second OFF condition of a flag program uses signalitem_4, strPeriod4
                        // and OFFTimer2, mirroring the output loop.
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo != "")
                            Debug_Monitor.OFF2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo) - 1;
                        if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("IN")
                            && !MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("INIT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("IN") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.INMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("OUT"))
                        {

                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("OUT") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OUTMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("FLAG"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("FLAG") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.FLAGMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("O_MLT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.OldMulti;
                            Debug_Monitor.btnOff2.Visibility = Visibility.Visible;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("OldMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod4 == "FF00")
                            {
                                Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[Debug_Monitor.OFF2_Lump_Index];
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_OFF[Debug_Monitor.OFF2_Lump_Index];
                            }
                            Debug_Monitor.OFF2_Lump.IsEnabled = true;
                            Debug_Monitor.OFF2_Lump_Index = Debug_Monitor.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("N_MLT"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.NewMulti;
                            Debug_Monitor.btnOff2.Visibility = Visibility.Visible;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("NewMulti") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                            Debug_Monitor.OFF2_Lump.IsEnabled = true;
                            Debug_Monitor.OFF2_Lump_Index = Debug_Monitor.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("ETHER"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("Ether") as string + MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strNo;

                            if (MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[Debug_Monitor.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Lump_Memo.Text = "----";
                            }

                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.EtherMonitorIO[Debug_Monitor.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("RUN"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("RUN") as string;
                            Debug_Monitor.OFF2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.RUNMonitorIO;

                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("ON_Condition"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Lump_Name.Text = this.FindResource("ON_Condition") as string;
                            Debug_Monitor.OFF2_Lump_MemoGrid.Visibility = Visibility.Collapsed;
                            // ON_Condition for the second OFF slot also binds to this flag's own
                            // MonitorIO.
                            Debug_Monitor.OFF2_Lump.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("Time"))
                        {
                            // strPeriod4 "FE00" or "FE01" labels the display T1 or T2; any other
                            // value shows strPeriodTime2_Disp.
                            if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod4 == "FE00")
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = "T1";
                                offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                            else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod4 == "FE01")
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = "T2";
                                offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                            else
                            {
                                Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                                Debug_Monitor.OFF2_Panel.Children.Clear();
                                UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                                offTime.SecElapsed.Content = MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriodTime2_Disp;
                                offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                                offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                                onoff_non = true;
                            }
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("T1"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T1";
                            offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[graph_count].signalitem_4.strName_origin.Contains("T2"))
                        {
                            Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Else;
                            Debug_Monitor.OFF2_Panel.Children.Clear();
                            UserControls.Debug_OffTime offTime = new UserControls.Debug_OffTime();
                            offTime.SecElapsed.Content = "T2";
                            offTime.NowTime.DataContext = m_MonitorData.FLAGMonitorIO[graph_count];
                            offTime.NowTime.SetBinding(ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            Debug_Monitor.OFF2_Panel_Time.Children.Add(offTime);
                            onoff_non = true;
                        }
                        // The ON/OFF label for the flag's second OFF slot, skipped for time
                        // displays.
                        if (!onoff_non)
                        {
                            if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod4 == "FF00")
                                Debug_Monitor.OFF2_ONOFF.Content = "ON";
                            else if (MainWindow.m_CommonData.programData_FLAG[graph_count].strPeriod4 == "FF01")
                                Debug_Monitor.OFF2_ONOFF.Content = "OFF";
                        }
                        else
                        {
                            onoff_non = false;
                        }
                    }

                    else
                    {
                        // Without a second OFF joiner the slot is marked Non.
                        Debug_Monitor.OFF2_Type = UC_Debug.IO_Type.Non;
                    }

                    //出力を選択
                    if (MainWindow.m_CommonData.programData_FLAG[graph_count].HowOUT == 0)
                        Debug_Monitor.OUT_Pattern.Content = "ON";
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].HowOUT == 1)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_1") as string;
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].HowOUT == 2)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_2") as string;
                    else if (MainWindow.m_CommonData.programData_FLAG[graph_count].HowOUT == 3)
                        Debug_Monitor.OUT_Pattern.Content = this.FindResource("RepestOutput_3") as string;
                    // Flag panels follow all output panels in DebugListBox, in flag order.
                    DebugListBox.Items.Add(Debug_Monitor);
                }

            }

            // Clears any override cursor; this runs only after both loops, so a wait cursor set
            // before construction stays while the panels are built.
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Worker body started by Monitor_Start_Func. It opens the device on the UI thread, does a
        /// first read, seeds forced-output states, then loops: apply any pending visibility swap,
        /// poll the controller, send queued forced outputs while RUN is off, and react to RUN
        /// changes. A failed read or any exception shows a message through the dispatcher and ends
        /// the loop; on exit an open handle is closed.
        /// </summary>
        private void Send0MA_Repetition()
        {
            // Held for the whole run, so a new worker waits here until an older one has returned.
            lock (lockTest)
            {
                // With RUN off at start, the first loop pass switches the output and flag lamps to
                // forced-output buttons.
                if (!m_MonitorData.RUNMonitorIO.IO_State)
                {
                    forcedOutput_NeedChengeVisible = true;
                }

                // Opening the device runs on the UI thread through the dispatcher. A return inside
                // the lambda leaves only the lambda, not this method. On failure, with
                // MonitorCancel set the window is closed; otherwise monitorPause is set, and with
                // usbAble false the loop below leaves on its first pass.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    if (!usbAble)
                    {//USB接続確認
                        if (!Common.ctrlUsbDevice.Ready_USB(Handle))
                        {
                            usbAble = false;
                            /* Invoke()使用によりモニター画面でキャンセルした際
                             * Handle.GetType()が null となってしまうため
                             * 応急的に修正 Ver.3750 */
                            if (Common.MonitorCancel)
                            {
                                Common.MonitorCancel = false;
                                Close();
                                return;
                            }

                            monitorPause = true;
                            return;
                        }
                        usbAble = true;
                    }
                }));

                // The first read is chosen by type and version. Types 4 to 10 from version 370 use
                // GetMonitorInfo_N3_ALL_0Rf. Types 5 to 10 below 370 use GetMonitorInfo_N3_ALL
                // from 360 and GetMonitorInfo_N3 below. Types 1 and 3 use GetMonitorInfo, and any
                // other type uses GetMonitorInfo_ALL from 360 and GetMonitorInfo below. Examples:
                // type 4 at 360 uses GetMonitorInfo_ALL; type 7 at 365 uses GetMonitorInfo_N3_ALL.
                if ((Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10 || Common.g_ControllerType == 8 || Common.g_ControllerType == 4 || Common.g_ControllerType == 7)
                    && Common.g_Version >= 370)
                {
                    // A failure is reported only while monitoring is still on. The handler shows
                    // the message, sets bError, unchecks the check box and clears the flag, so the
                    // loop below does not start.
                    if (!GetMonitorInfo_N3_ALL_0Rf() && monitorThr_Flg)
                    {
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                            bError = true;
                            Monitor_Stop_Func_Thread();
                            monitorThr_Flg = false;
                        }));
                    }
                }
                else if (Common.g_ControllerType == 7 || Common.g_ControllerType == 8 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
                {
                    if (Common.g_Version >= 360)
                    {
                        if (!GetMonitorInfo_N3_ALL() && monitorThr_Flg)
                        {
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                                bError = true;
                                Monitor_Stop_Func_Thread();
                                monitorThr_Flg = false;
                            }));
                        }
                    }
                    else
                    {
                        if (!GetMonitorInfo_N3() && monitorThr_Flg)
                        {
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                                bError = true;
                                Monitor_Stop_Func_Thread();
                                monitorThr_Flg = false;
                            }));
                        }
                    }
                }
                else
                {
                    if (Common.g_ControllerType == 3 || Common.g_ControllerType == 1)
                    {
                        if (!GetMonitorInfo() && monitorThr_Flg)
                        {
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                                bError = true;
                                Monitor_Stop_Func_Thread();
                                monitorThr_Flg = false;
                            }));
                        }
                    }
                    else
                    {
                        if (Common.g_Version >= 360)
                        {
                            if (!GetMonitorInfo_ALL() && monitorThr_Flg)
                            {
                                this.Dispatcher.Invoke(new Action(() =>
                                {
                                    MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                                    bError = true;
                                    Monitor_Stop_Func_Thread();
                                    monitorThr_Flg = false;
                                }));
                            }
                        }
                        else
                        {
                            if (!GetMonitorInfo() && monitorThr_Flg)
                            {
                                this.Dispatcher.Invoke(new Action(() =>
                                {
                                    MassageBox_Ex_Window(0, 1, FindResource("03009") + "\n" + FindResource("03570") + "\n" + FindResource("03571"), FindResource("03569").ToString());
                                    bError = true;
                                    Monitor_Stop_Func_Thread();
                                    monitorThr_Flg = false;
                                }));
                            }
                        }
                    }
                }

                // Seeds each output's and flag's ForcedOutput from the state just read, so the
                // forced-output buttons start at the device's current values.
                for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
                {
                    m_MonitorData.OUTMonitorIO[out_count].ForcedOutput = m_MonitorData.OUTMonitorIO[out_count].IO_State;
                }
                for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
                {
                    m_MonitorData.FLAGMonitorIO[out_count].ForcedOutput = m_MonitorData.FLAGMonitorIO[out_count].IO_State;
                }

                // There is no wait between passes, so the polling rate is set by how long the
                // device reads take.
                while (monitorThr_Flg)
                {
                    try
                    {
                        // RUN as read by the previous poll, kept to spot a change after this
                        // pass's poll.
                        beforeRUNState = m_MonitorData.RUNMonitorIO.IO_State;

                        // RUN on shows the live lamps and hides the forced-output buttons for
                        // every output and flag; RUN off does the reverse. These are bound
                        // properties, so the change reaches the UI through the bindings.
                        if (forcedOutput_NeedChengeVisible)
                        {
                            if (m_MonitorData.RUNMonitorIO.IO_State)
                            {
                                for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
                                {
                                    m_MonitorData.OUTMonitorIO[out_count].IO_Lump_Visibility = Visibility.Visible;
                                    m_MonitorData.OUTMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Collapsed;
                                }
                                for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
                                {
                                    m_MonitorData.FLAGMonitorIO[out_count].IO_Lump_Visibility = Visibility.Visible;
                                    m_MonitorData.FLAGMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
                                {
                                    m_MonitorData.OUTMonitorIO[out_count].IO_Lump_Visibility = Visibility.Collapsed;
                                    m_MonitorData.OUTMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Visible;
                                }
                                for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
                                {
                                    m_MonitorData.FLAGMonitorIO[out_count].IO_Lump_Visibility = Visibility.Collapsed;
                                    m_MonitorData.FLAGMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Visible;
                                }
                            }

                            // Cleared once applied, so the swap happens once per request.
                            forcedOutput_NeedChengeVisible = false;
                        }

                        // Leaves the loop when opening the device failed at start.
                        if (!usbAble && monitorPause)
                            break;

                        if (usbAble && monitorThr_Flg)
                        {
                            // Each pass repeats the same read selection as the first read. On
                            // failure, if monitoring is still on, it reports through the
                            // dispatcher and then breaks out of the loop; the handle close after
                            // the loop still runs.
                            if ((Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10 || Common.g_ControllerType == 8 || Common.g_ControllerType == 4 || Common.g_ControllerType == 7)
                                && Common.g_Version >= 370)
                            {
                                if (!GetMonitorInfo_N3_ALL_0Rf())
                                {
                                    if (monitorThr_Flg)
                                    {
                                        this.Dispatcher.Invoke(new Action(() =>
                                        {
                                            //MonitorIO画面リレー出力中のPLC停止でエラー
                                            MassageBox_Ex_Window(0, 1,
                                                FindResource("03009").ToString() + "\n"
                                                + FindResource("03570").ToString() + "\n"
                                                + FindResource("03571").ToString(),
                                                FindResource("03569").ToString());
                                            bError = true;
                                            Monitor_Stop_Func_Thread();
                                        }));
                                    }
                                    // Leaves the polling loop; after Monitor_Stop_Func_Thread,
                                    // monitorThr_Flg is already false, because unchecking runs
                                    // Monitor_Stop_Func synchronously inside the Invoke.
                                    break;
                                }
                            }
                            else if (Common.g_ControllerType == 7 || Common.g_ControllerType == 8 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
                            {
                                if (Common.g_Version >= 360)
                                {
                                    if (!GetMonitorInfo_N3_ALL())
                                    {
                                        if (monitorThr_Flg)
                                        {
                                            this.Dispatcher.Invoke(new Action(() =>
                                            {
                                                //MonitorIO画面リレー出力中のPLC停止でエラー
                                                MassageBox_Ex_Window(0, 1,
                                                    FindResource("03009").ToString() + "\n"
                                                    + FindResource("03570").ToString() + "\n"
                                                    + FindResource("03571").ToString(),
                                                    FindResource("03569").ToString());
                                                bError = true;
                                                Monitor_Stop_Func_Thread();
                                            }));
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    if (!GetMonitorInfo_N3())
                                    {
                                        if (monitorThr_Flg)
                                        {
                                            this.Dispatcher.Invoke(new Action(() =>
                                            {
                                                //MonitorIO画面リレー出力中のPLC停止でエラー
                                                MassageBox_Ex_Window(0, 1,
                                                    FindResource("03009").ToString() + "\n"
                                                    + FindResource("03570").ToString() + "\n"
                                                    + FindResource("03571").ToString(),
                                                    FindResource("03569").ToString());
                                                bError = true;
                                                Monitor_Stop_Func_Thread();
                                            }));
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (Common.g_ControllerType == 3 || Common.g_ControllerType == 1)
                                {
                                    if (!GetMonitorInfo())
                                    {
                                        if (monitorThr_Flg)
                                        {
                                            this.Dispatcher.Invoke(new Action(() =>
                                            {
                                                //MonitorIO画面リレー出力中のPLC停止でエラー
                                                MassageBox_Ex_Window(0, 1,
                                                    FindResource("03009").ToString() + "\n"
                                                    + FindResource("03570").ToString() + "\n"
                                                    + FindResource("03571").ToString(),
                                                    FindResource("03569").ToString());
                                                bError = true;
                                                Monitor_Stop_Func_Thread();
                                            }));
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    if (Common.g_Version >= 360)
                                    {
                                        if (!GetMonitorInfo_ALL())
                                        {
                                            if (monitorThr_Flg)
                                            {
                                                this.Dispatcher.Invoke(new Action(() =>
                                                {
                                                    //MonitorIO画面リレー出力中のPLC停止でエラー
                                                    MassageBox_Ex_Window(0, 1,
                                                        FindResource("03009").ToString() + "\n"
                                                        + FindResource("03570").ToString() + "\n"
                                                        + FindResource("03571").ToString(),
                                                        FindResource("03569").ToString());
                                                    bError = true;
                                                    Monitor_Stop_Func_Thread();
                                                }));
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!GetMonitorInfo())
                                        {
                                            if (monitorThr_Flg)
                                            {
                                                this.Dispatcher.Invoke(new Action(() =>
                                                {
                                                    //MonitorIO画面リレー出力中のPLC停止でエラー
                                                    MassageBox_Ex_Window(0, 1,
                                                        FindResource("03009").ToString() + "\n"
                                                        + FindResource("03570").ToString() + "\n"
                                                        + FindResource("03571").ToString(),
                                                        FindResource("03569").ToString());
                                                    bError = true;
                                                    Monitor_Stop_Func_Thread();
                                                }));
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            // Below version 360 each pass needs a second read. Types 5 to 10 use
                            // GetMonitorInfo_N3_2, and every other type uses GetMonitorInfo2; both
                            // remaining branches call the same method.
                            if (Common.g_Version < 360)
                            {
                                if (Common.g_ControllerType == 7 || Common.g_ControllerType == 8 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
                                {
                                    if (!GetMonitorInfo_N3_2())
                                    {
                                        if (monitorThr_Flg)
                                        {
                                            this.Dispatcher.Invoke(new Action(() =>
                                            {
                                                //MonitorIO画面リレー出力中のPLC停止でエラー
                                                MassageBox_Ex_Window(0, 1,
                                                    FindResource("03009").ToString() + "\n"
                                                    + FindResource("03570").ToString() + "\n"
                                                    + FindResource("03571").ToString(),
                                                    FindResource("03569").ToString());
                                                bError = true;
                                                Monitor_Stop_Func_Thread();
                                            }));
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    if (Common.g_ControllerType == 1 || Common.g_ControllerType == 3)
                                    {
                                        if (!GetMonitorInfo2())
                                        {
                                            if (monitorThr_Flg)
                                            {
                                                this.Dispatcher.Invoke(new Action(() =>
                                                {
                                                    //MonitorIO画面リレー出力中のPLC停止でエラー
                                                    MassageBox_Ex_Window(0, 1,
                                                        FindResource("03009").ToString() + "\n"
                                                        + FindResource("03570").ToString() + "\n"
                                                        + FindResource("03571").ToString(),
                                                        FindResource("03569").ToString());
                                                    bError = true;
                                                    Monitor_Stop_Func_Thread();
                                                }));
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!GetMonitorInfo2())
                                        {
                                            if (monitorThr_Flg)
                                            {
                                                this.Dispatcher.Invoke(new Action(() =>
                                                {
                                                    //MonitorIO画面リレー出力中のPLC停止でエラー
                                                    MassageBox_Ex_Window(0, 1,
                                                        FindResource("03009").ToString() + "\n"
                                                        + FindResource("03570").ToString() + "\n"
                                                        + FindResource("03571").ToString(),
                                                        FindResource("03569").ToString());
                                                    bError = true;
                                                    Monitor_Stop_Func_Thread();
                                                }));
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            // 強制出力の処理
                            if (forceOutputDatas_Temp.Count > 0)
                            {
                                // Forced outputs are sent only when the last poll read RUN as off;
                                // otherwise the requests stay queued for a later pass.
                                if (m_MonitorData.RUNMonitorIO.IO_State == false)
                                {
                                    ForceOutputData forceOutputData = new ForceOutputData();
                                    // The count is taken once before popping. Because a stack is
                                    // used, requests pushed A then B are sent B first.
                                    for (int forcedOutputs_num = forceOutputDatas_Temp.Count, i = 0; i < forcedOutputs_num; i++)
                                    {
                                        forceOutputData = forceOutputDatas_Temp.Pop();
                                        // A failed send reports once and breaks only this for
                                        // loop. The remaining requests stay queued, and the while
                                        // loop ends at its next check because the stop inside the
                                        // Invoke has cleared monitorThr_Flg.
                                        if (!Common.ctrlUsbDevice.Send_ForcedOutput(forceOutputData.IO_Type, forceOutputData.IO_Index, forceOutputData.OnOff))
                                        {
                                            if (monitorThr_Flg)
                                            {
                                                this.Dispatcher.Invoke(new Action(() =>
                                                {
                                                    MassageBox_Ex_Window(0, 1,
                                                        FindResource("03009").ToString() + "\n"
                                                        + FindResource("03570").ToString() + "\n"
                                                        + FindResource("03571").ToString(),
                                                        FindResource("03569").ToString());
                                                    bError = true;
                                                    Monitor_Stop_Func_Thread();
                                                }));
                                            }
                                            break;
                                        }
                                        // After a successful send the lamp is updated at once from
                                        // OnOff (1 on, 0 off), without waiting for the next poll
                                        // to read it back.
                                        if (forceOutputData.IO_Type == Common.Signal_Type.Out)
                                        {
                                            if (forceOutputData.OnOff == 1)
                                                m_MonitorData.OUTMonitorIO[forceOutputData.IO_Index].IO_State = true;
                                            else
                                                m_MonitorData.OUTMonitorIO[forceOutputData.IO_Index].IO_State = false;
                                        }
                                        else if (forceOutputData.IO_Type == Common.Signal_Type.Flag)
                                        {
                                            if (forceOutputData.OnOff == 1)
                                                m_MonitorData.FLAGMonitorIO[forceOutputData.IO_Index].IO_State = true;
                                            else
                                                m_MonitorData.FLAGMonitorIO[forceOutputData.IO_Index].IO_State = false;
                                        }
                                    }
                                }
                            }

                            // RUN differs from its value at the start of the pass: a visibility
                            // swap is requested for the next pass.
                            if (beforeRUNState != m_MonitorData.RUNMonitorIO.IO_State)
                            {
                                forcedOutput_NeedChengeVisible = true;
                                // When RUN has just turned off, every output's and flag's
                                // ForcedOutput starts from false, whatever those outputs read
                                // before.
                                if (m_MonitorData.RUNMonitorIO.IO_State == false)
                                {
                                    for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
                                    {
                                        m_MonitorData.OUTMonitorIO[out_count].ForcedOutput = false;
                                    }
                                    for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
                                    {
                                        m_MonitorData.FLAGMonitorIO[out_count].ForcedOutput = false;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in a pass is reported the same way as a failed read while
                        // monitoring is on, then ends the loop.
                        if (monitorThr_Flg)
                        {
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                MassageBox_Ex_Window(0, 1,
                                    FindResource("03009").ToString() + "\n"
                                    + FindResource("03570").ToString() + "\n"
                                    + FindResource("03571").ToString(),
                                    FindResource("03569").ToString());
                                bError = true;
                                Monitor_Stop_Func_Thread();
                            }));
                        }
                        break;
                    }
                }
                // Closes the device handle the worker opened at start.
                if (usbAble)
                {
                    Common.ctrlUsbDevice.CloseDeviceHandle();
                    usbAble = false;
                }
            }
        }

        /// <summary>
        /// パレットを表示する。閉じても隠れるだけなので、この画面では一つを表示し直す。
        /// IOList はパレットの行と対なので、新しいパレットでは空から始める。
        /// </summary>
        private void MonitorPalette_Show_btn_Click(object sender, RoutedEventArgs e)
        {
            if (MonitorPaletteWin == null)
            {
                // IOList is reached through the type, so it is shared state. It is cleared only
                // when a new palette is created, not when an existing one is shown again.
                MonitorPaletteWindow.IOList.Clear();
                // Being owned by this window, the palette stays above it and is closed when this
                // window closes.
                MonitorPaletteWin = new MonitorPaletteWindow() { Owner = this };
            }
            // Show is called on every click, so a hidden palette reappears with its rows kept.
            MonitorPaletteWin.Show();
        }

        /// <summary>
        /// Read for types 4 to 10 from version 370: Read_0CA, then Read_0Rz for types 4 to 6 only,
        /// then Read_0Rf. The first failing read returns false and the rest are skipped. The reads
        /// fill MonitorData inside ctrlUsbDevice, not here.
        /// </summary>
        private bool GetMonitorInfo_N3_ALL_0Rf()
        {
            bool result = true;

            // Locking Common.g_Comm keeps these reads from interleaving with other code that takes
            // the same lock, such as IsConnect. Returning from inside the lock releases it.
            lock (Common.g_Comm)
            {
                if (!Common.ctrlUsbDevice.Read_0CA())
                {
                    result = false;
                    return result;
                }
                if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                {
                    if (!Common.ctrlUsbDevice.Read_0Rz())
                    {
                        result = false;
                        return result;
                    }
                }
                if (!Common.ctrlUsbDevice.Read_0Rf())
                {
                    result = false;
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Same as GetMonitorInfo_N3_ALL_0Rf without the final Read_0Rf; used for types 5 to 10
        /// from version 360 up to 370.
        /// </summary>
        private bool GetMonitorInfo_N3_ALL()
        {
            bool result = true;

            lock (Common.g_Comm)
            {
                if (!Common.ctrlUsbDevice.Read_0CA())
                {
                    result = false;
                    return result;
                }
                if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                {
                    if (!Common.ctrlUsbDevice.Read_0Rz())
                    {
                        result = false;
                        return result;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Read for types 5 to 10 below version 360: Read_0CS in place of Read_0CA, plus Read_0Rz
        /// for types 4 to 6.
        /// </summary>
        private bool GetMonitorInfo_N3()
        {
            bool result = true;

            lock (Common.g_Comm)
            {
                if (!Common.ctrlUsbDevice.Read_0CS())
                {
                    result = false;
                    return result;
                }
                if (Common.g_ControllerType == 4 || Common.g_ControllerType == 5 || Common.g_ControllerType == 6)
                {
                    if (!Common.ctrlUsbDevice.Read_0Rz())
                    {
                        result = false;
                        return result;
                    }
                }
            }
            return result;
        }

        private bool GetMonitorInfo_MINI()
        {
            List<string> MonitorInfoStrings = new List<string>();

            int input_firstnum = 0;
            int output_firstnum = 0;
            int flag_firstnum = 0;

            string val;
            bool result = true;
            bool bResult;
            int LoopCount;

            lock (Common.g_Comm)
            {
                bResult = true;
                // A send failure retries, and the last attempt returns false. A reply of the wrong
                // shape also retries; on the 1000th attempt the reply is parsed whatever its
                // shape.
                for (LoopCount = 0; LoopCount < 1000; LoopCount++)
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB_MINIForMonitor("0Ca" + "\r\n", Common.D_SEND_LENGTH, out MonitorInfoStrings))
                    {
                        if (LoopCount == 999)
                        {
                            result = false;
                            return result;
                        }
                        continue;
                    }

                    int[] strLengths = new int[MonitorInfoStrings.Count];
                    // The reply must have exactly 21 lines, which matches the highest line index
                    // 20 read below.
                    if (MonitorInfoStrings.Count != 21)
                        bResult = false;
                    for (int i = 0; i < MonitorInfoStrings.Count; i++)
                    {
                        for (int j = 0; j < MonitorInfoStrings[i].Length; j++)
                        {
                            if (MonitorInfoStrings[i].Substring(j, 1) == "\r")
                                break;
                            // Counts characters up to the first "\r". A line of 15 four-digit
                            // words is 60 characters, which is one of the allowed lengths (29, 60,
                            // 16 or 17).
                            strLengths[i]++;
                        }

                        if (strLengths[i] != 29 && strLengths[i] != 60 && strLengths[i] != 16 && strLengths[i] != 17)
                            bResult = false;
                    }
                    if(LoopCount==999||bResult)
                        break;
                    // Reset before the next attempt so one bad reply does not fail later ones.
                    bResult = true;
                }

                input_firstnum = 0;
                for (int i = 0; i < Common.IN_NUM / 4; i++)
                {
                    val = MonitorInfoStrings[0].Substring(i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.INMonitorIO[input_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.INMonitorIO[input_firstnum].IO_State = true;
                        }
                        input_firstnum++;
                    }
                }

                output_firstnum = 0;
                for (int i = 0; i < Common.OUT_NUM / 4; i++)
                {
                    // Outputs are read from character 4 onward, flags from character 8 onward, for
                    // OUT_NUM/4 and FLAG_NUM_MIN/4 digits.
                    val = MonitorInfoStrings[0].Substring(4 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OUTMonitorIO[output_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OUTMonitorIO[output_firstnum].IO_State = true;
                        }
                        output_firstnum++;
                    }
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.FLAG_NUM_MIN / 4); i++)
                {
                    val = MonitorInfoStrings[0].Substring(8 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.FLAGMonitorIO[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.FLAGMonitorIO[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                // Character 20 holds RUN in its lowest bit and INIT in the next bit. Digit "3"
                // sets both; "1" sets only RUN.
                val = MonitorInfoStrings[0].Substring(20, 1);
                val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                if (val.Substring(3, 1) == "1")
                {
                    m_MonitorData.RUNMonitorIO.IO_State = true;
                }
                else
                {
                    m_MonitorData.RUNMonitorIO.IO_State = false;
                }
                if (val.Substring(2, 1) == "1")
                {
                    m_MonitorData.INITMonitorIO.IO_State = true;
                }
                else
                {
                    m_MonitorData.INITMonitorIO.IO_State = false;
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.OLDMULTI_NUM_MIN / 4); i++)
                {
                    // Old multi ON bits start at character 21 and OFF bits at 25,
                    // OLDMULTI_NUM_MIN/4 digits each.
                    val = MonitorInfoStrings[0].Substring(21 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OldMultiMonitorIO_ON[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OldMultiMonitorIO_ON[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.OLDMULTI_NUM_MIN / 4); i++)
                {
                    val = MonitorInfoStrings[0].Substring(25 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OldMultiMonitorIO_OFF[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OldMultiMonitorIO_OFF[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                int num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].Count = Convert.ToInt32(MonitorInfoStrings[1].Substring(i * 4, 4), 16);
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].Count = Convert.ToInt32(MonitorInfoStrings[2].Substring(0, 4).Substring(0, 4), 16);

                num = 0;
                for (int j = 2; j < 6; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 2 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].Count = Convert.ToInt32(MonitorInfoStrings[j].Substring(i * 4, 4), 16);
                        num++;
                        // Stops the inner loop once 48 flags are filled; this is reached only on
                        // the last line, so the outer loop then ends.
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].ONTimer = Convert.ToInt32(MonitorInfoStrings[6].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].ONTimer = Convert.ToInt32(MonitorInfoStrings[7].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 7; j < 11; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 7 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].ONTimer = Convert.ToInt32(MonitorInfoStrings[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].OFFTimer1 = Convert.ToInt32(MonitorInfoStrings[11].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].OFFTimer1 = Convert.ToInt32(MonitorInfoStrings[12].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 12; j < 16; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 12 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].OFFTimer1 = Convert.ToInt32(MonitorInfoStrings[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].OFFTimer2 = Convert.ToInt32(MonitorInfoStrings[16].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].OFFTimer2 = Convert.ToInt32(MonitorInfoStrings[17].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 17; j < 21; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 17 && i == 0) { i++; }
                        m_MonitorData.FLAGMonitorIO[num].OFFTimer2 = Convert.ToInt32(MonitorInfoStrings[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }
            }

            // Returns true unless every send attempt failed.
            return result;

        }

        /// <summary>
        /// Same "0Ca" parse as GetMonitorInfo_MINI, but with a single request through
        /// StartSend_USB_N3ForMonitor and no shape check. Used for types other than 1, 3 and 5 to
        /// 10 from version 360, which includes type 4 below 370.
        /// </summary>
        private bool GetMonitorInfo_ALL()
        {
            int input_firstnum;
            int output_firstnum;
            int flag_firstnum;

            string val;
            bool result = true;

            lock (Common.g_Comm)
            {
                List<string> strRecive_0CA = new List<string>();
                // A failed request returns false before anything is written to MonitorData.
                if (!Common.ctrlUsbDevice.StartSend_USB_N3ForMonitor("0Ca" + "\r\n", Common.D_SEND_LENGTH, out strRecive_0CA))
                {
                    result = false;
                    return result;
                }

                input_firstnum = 0;
                for (int i = 0; i < Common.IN_NUM / 4; i++)
                {
                    val = strRecive_0CA[0].Substring(i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.INMonitorIO[input_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.INMonitorIO[input_firstnum].IO_State = true;
                        }
                        input_firstnum++;
                    }
                }

                output_firstnum = 0;
                for (int i = 0; i < Common.OUT_NUM / 4; i++)
                {
                    val = strRecive_0CA[0].Substring(4 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OUTMonitorIO[output_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OUTMonitorIO[output_firstnum].IO_State = true;
                        }
                        output_firstnum++;
                    }
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.FLAG_NUM_MIN / 4); i++)
                {
                    val = strRecive_0CA[0].Substring(8 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.FLAGMonitorIO[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.FLAGMonitorIO[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                val = strRecive_0CA[0].Substring(20, 1);
                val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                if (val.Substring(3, 1) == "1")
                {
                    m_MonitorData.RUNMonitorIO.IO_State = true;
                }
                else
                {
                    m_MonitorData.RUNMonitorIO.IO_State = false;
                }
                if (val.Substring(2, 1) == "1")
                {
                    m_MonitorData.INITMonitorIO.IO_State = true;
                }
                else
                {
                    m_MonitorData.INITMonitorIO.IO_State = false;
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.OLDMULTI_NUM_MIN / 4); i++)
                {
                    val = strRecive_0CA[0].Substring(21 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OldMultiMonitorIO_ON[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OldMultiMonitorIO_ON[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                flag_firstnum = 0;
                for (int i = 0; i < (Common.OLDMULTI_NUM_MIN / 4); i++)
                {
                    val = strRecive_0CA[0].Substring(25 + i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OldMultiMonitorIO_OFF[flag_firstnum].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OldMultiMonitorIO_OFF[flag_firstnum].IO_State = true;
                        }
                        flag_firstnum++;
                    }
                }

                int num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].Count = Convert.ToInt32(strRecive_0CA[1].Substring(i * 4, 4), 16);
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].Count = Convert.ToInt32(strRecive_0CA[2].Substring(0, 4).Substring(0, 4), 16);

                num = 0;
                for (int j = 2; j < 6; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 2 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].Count = Convert.ToInt32(strRecive_0CA[j].Substring(i * 4, 4), 16);
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].ONTimer = Convert.ToInt32(strRecive_0CA[6].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].ONTimer = Convert.ToInt32(strRecive_0CA[7].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 7; j < 11; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 7 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].ONTimer = Convert.ToInt32(strRecive_0CA[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].OFFTimer1 = Convert.ToInt32(strRecive_0CA[11].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].OFFTimer1 = Convert.ToInt32(strRecive_0CA[12].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 12; j < 16; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 12 && i == 0)
                        {
                            i++;
                        }
                        m_MonitorData.FLAGMonitorIO[num].OFFTimer1 = Convert.ToInt32(strRecive_0CA[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                num = 0;
                for (int i = 0; i < 15; i++)
                {
                    m_MonitorData.OUTMonitorIO[num].OFFTimer2 = Convert.ToInt32(strRecive_0CA[16].Substring(i * 4, 4), 16) / 10d;
                    num++;
                }
                m_MonitorData.OUTMonitorIO[num].OFFTimer2 = Convert.ToInt32(strRecive_0CA[17].Substring(0, 4), 16) / 10d;

                num = 0;
                for (int j = 17; j < 21; j++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (j == 17 && i == 0)
                        { i++; }
                        m_MonitorData.FLAGMonitorIO[num].OFFTimer2 = Convert.ToInt32(strRecive_0CA[j].Substring(i * 4, 4), 16) / 10d;
                        num++;
                        if (num == 48)
                            break;
                    }
                }

                // Type 4 also reads its Ether state with Read_0RZ or Read_0Rz depending on OLDT;
                // their results do not affect the return value.
                if (Common.g_ControllerType == 4 && Common.OLDT == 1)
                {
                    Common.ctrlUsbDevice.Read_0RZ();
                }
                if (Common.g_ControllerType == 4 && Common.OLDT == 0)
                {
                    Common.ctrlUsbDevice.Read_0Rz();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads state with single-letter commands: "0RI" for inputs and outputs, "0RS" or "0Rs"
        /// for flags, "0RB" for old multi, "0RZ"/"0Rz" for Ether on type 4, then Read_0RR_Monitor.
        /// The first failed request returns false and leaves later groups unchanged.
        /// </summary>
        private bool GetMonitorInfo()
        {
            int num = 0;
            string str = "";
            string val = "";
            bool result = true;

            lock (Common.g_Comm)
            {
                if (!Common.ctrlUsbDevice.StartSend_USB("0RI" + "\r\n", Common.D_SEND_LENGTH, out str))
                {
                    result = false;
                    return result;
                }

                num = 0;
                for (int i = 0; i < 2; i++)
                {
                    // Within each byte the second hex character holds the low four lamps and is
                    // read first. Inputs come from characters 4, 3, 6 and 5. If characters 3 and 4
                    // are "8" and "1", input index 0 and index 7 are on.
                    val = str.Substring(4 - i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.INMonitorIO[num].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.INMonitorIO[num].IO_State = true;
                        }
                        num++;
                    }
                }

                for (int i = 0; i < 2; i++)
                {
                    val = str.Substring(6 - i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.INMonitorIO[num].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.INMonitorIO[num].IO_State = true;
                        }
                        num++;
                    }
                }

                num = 0;
                for (int i = 0; i < 2; i++)
                {
                    // Outputs come from characters 8, 7, 10 and 9 of the same reply, 16 lamps in
                    // all.
                    val = str.Substring(8 - i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OUTMonitorIO[num].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OUTMonitorIO[num].IO_State = true;
                        }
                        num++;
                    }
                }

                for (int i = 0; i < 2; i++)
                {
                    val = str.Substring(10 - i, 1);
                    val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                    for (int j = 0; j < 4; j++)
                    {
                        if (val.Substring(3 - j, 1) == "0")
                        {
                            m_MonitorData.OUTMonitorIO[num].IO_State = false;
                        }
                        else
                        {
                            m_MonitorData.OUTMonitorIO[num].IO_State = true;
                        }
                        num++;
                    }
                }

                // 0Rs中継リレー出力状態
                num = 0;
                // For controllers listed in D_COMMAND_TYPE1, "0RS" gives 32 flags from characters
                // 10 down to 3; others send "0Rs" and read FLAG_NUM_MIN/4 digits from character 14
                // downward.
                if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB("0RS" + "\r\n", Common.D_SEND_LENGTH, out str))
                    {
                        result = false;
                        return result;
                    }

                    num = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        val = str.Substring(10 - i, 1);
                        val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                        for (int j = 0; j < 4; j++)
                        {
                            if (val.Substring(3 - j, 1) == "0")
                            {
                                m_MonitorData.FLAGMonitorIO[num].IO_State = false;
                            }
                            else
                            {
                                m_MonitorData.FLAGMonitorIO[num].IO_State = true;
                            }
                            num++;
                        }
                    }
                }
                else
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB("0Rs" + "\r\n", Common.D_SEND_LENGTH, out str))
                    {
                        result = false;
                        return result;
                    }
                    // The command's first "\r\n" is at index 3; when the reply's first "\r\n" is
                    // at the same index, g_Version is set to 260, which later version checks (such
                    // as the 300 and 360 thresholds) then see. Parsing continues after that.
                    if (("0Rs" + "\r\n").IndexOf("\r\n") == str.IndexOf("\r\n"))
                    {
                        Common.g_Version = 260;
                    }

                    num = 0;
                    for (int i = 0; i < (Common.FLAG_NUM_MIN / 4); i++)
                    {
                        val = str.Substring(14 - i, 1);
                        val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                        for (int j = 0; j < 4; j++)
                        {
                            if (val.Substring(3 - j, 1) == "0")
                            {
                                m_MonitorData.FLAGMonitorIO[num].IO_State = false;
                            }
                            else
                            {
                                m_MonitorData.FLAGMonitorIO[num].IO_State = true;
                            }
                            num++;
                        }
                    }
                }

                // 0RB旧中継リレー出力状態
                num = 0;
                // Old multi is read only for controllers not listed in D_COMMAND_TYPE1.
                if (!Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB("0RB" + "\r\n", Common.D_SEND_LENGTH, out str))
                    {
                        result = false;
                        return result;
                    }
                    // A reply containing the command text "0RB\r\n" is not parsed, so the old
                    // multi lamps keep their last values. Otherwise ON bits come from characters
                    // 4, 3, 6 and 5 and OFF bits from 8, 7, 10 and 9.
                    if (!str.Contains("0RB" + "\r\n"))
                    {
                        num = 0;
                        for (int i = 0; i < 2; i++)
                        {
                            val = str.Substring(4 - i, 1);
                            val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                            for (int j = 0; j < 4; j++)
                            {
                                if (val.Substring(3 - j, 1) == "0")
                                {
                                    m_MonitorData.OldMultiMonitorIO_ON[num].IO_State = false;
                                }
                                else
                                {
                                    m_MonitorData.OldMultiMonitorIO_ON[num].IO_State = true;
                                }
                                num++;
                            }
                        }
                        for (int i = 0; i < 2; i++)
                        {
                            val = str.Substring(6 - i, 1);
                            val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                            for (int j = 0; j < 4; j++)
                            {
                                if (val.Substring(3 - j, 1) == "0")
                                {
                                    m_MonitorData.OldMultiMonitorIO_ON[num].IO_State = false;
                                }
                                else
                                {
                                    m_MonitorData.OldMultiMonitorIO_ON[num].IO_State = true;
                                }
                                num++;
                            }
                        }

                        num = 0;
                        for (int i = 0; i < 2; i++)
                        {
                            val = str.Substring(8 - i, 1);
                            val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                            for (int j = 0; j < 4; j++)
                            {
                                if (val.Substring(3 - j, 1) == "0")
                                {
                                    m_MonitorData.OldMultiMonitorIO_OFF[num].IO_State = false;
                                }
                                else
                                {
                                    m_MonitorData.OldMultiMonitorIO_OFF[num].IO_State = true;
                                }
                                num++;
                            }
                        }
                        for (int i = 0; i < 2; i++)
                        {
                            val = str.Substring(10 - i, 1);
                            val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                            for (int j = 0; j < 4; j++)
                            {
                                if (val.Substring(3 - j, 1) == "0")
                                {
                                    m_MonitorData.OldMultiMonitorIO_OFF[num].IO_State = false;
                                }
                                else
                                {
                                    m_MonitorData.OldMultiMonitorIO_OFF[num].IO_State = true;
                                }
                                num++;
                            }
                        }
                    }
                }

                num = 0;
                // Type 4 with OLDT 1 sends "0RZ" and reads 8 Ether bits from characters 4 and 3,
                // skipping parsing when the reply contains the command text.
                if (Common.g_ControllerType == 4 && Common.OLDT == 1)
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB("0RZ" + "\r\n", Common.D_SEND_LENGTH, out str))
                    {
                        result = false;
                        return result;
                    }
                    if (!str.Contains("0RZ" + "\r\n"))
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            val = str.Substring(4 - i, 1);
                            val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                            for (int j = 0; j < 4; j++)
                            {
                                if (val.Substring(3 - j, 1) == "0")
                                {
                                    m_MonitorData.EtherMonitorIO[num].IO_State = false;
                                }
                                else
                                {
                                    m_MonitorData.EtherMonitorIO[num].IO_State = true;
                                }
                                num++;
                            }
                        }
                    }
                }

                num = 0;
                // Type 4 with OLDT 0 sends "0Rz" and reads ETHER_NUM/4 digits from character 18
                // downward.
                if (Common.g_ControllerType == 4 && Common.OLDT == 0)
                {
                    if (!Common.ctrlUsbDevice.StartSend_USB("0Rz" + "\r\n", Common.D_SEND_LENGTH, out str))
                    {
                        result = false;
                        return result;
                    }
                    for (int i = 0; i < (Common.ETHER_NUM / 4); i++)
                    {
                        val = str.Substring(18 - i, 1);
                        val = Convert.ToString(Convert.ToInt32(val, 16), 2).PadLeft(4, '0');
                        for (int j = 0; j < 4; j++)
                        {
                            if (val.Substring(3 - j, 1) == "0")
                            {
                                m_MonitorData.EtherMonitorIO[num].IO_State = false;
                            }
                            else
                            {
                                m_MonitorData.EtherMonitorIO[num].IO_State = true;
                            }
                            num++;
                        }
                    }
                }
                // The last step; its failure makes the whole read fail even though the lamps above
                // were already updated.
                if (!Common.ctrlUsbDevice.Read_0RR_Monitor())
                {
                    result = false; return result;
                }
            }
            return result;
        }
        /// <summary>
        /// Second read of each pass below version 360. Controllers in D_COMMAND_TYPE1 run a fixed
        /// chain of 21 reads (0RC0 to 0RQ5); others run four reads (0Rc, 0Rk, 0Rj, 0Rq). The first
        /// failure returns false.
        /// </summary>
        private bool GetMonitorInfo2()
        {
            bool result = true;

            lock (Common.g_Comm)
            {
                try
                {
                    if (Common.D_COMMAND_TYPE1.Contains(Common.g_ControllerTypeABC))
                    {
                        if (!Common.ctrlUsbDevice.Read_0RC0())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RC1())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RC2())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK0())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK1())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK2())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK3())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK4())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RK5())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ0())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ1())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ2())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ3())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ4())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RJ5())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ0())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ1())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ2())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ3())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ4())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0RQ5())
                        {
                            result = false;
                            return result;
                        }
                    }
                    else
                    {
                        if (!Common.ctrlUsbDevice.Read_0Rc())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0Rk())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0Rj())
                        {
                            result = false;
                            return result;
                        }
                        if (!Common.ctrlUsbDevice.Read_0Rq())
                        {
                            result = false;
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception is written to the console and not rethrown, so the caller sees
                    // the result value as it stood.
                    System.Console.WriteLine("Moni_4:" + ex.Message);
                }
            }
            return result;
        }
        /// <summary>
        /// Second read for types 5 to 10 below version 360: Read_0CT, Read_0CK, Read_0CJ and
        /// Read_0CQ in order, stopping at the first failure.
        /// </summary>
        private bool GetMonitorInfo_N3_2()
        {
            bool result = true;

            lock (Common.g_Comm)
            {
                if (!Common.ctrlUsbDevice.Read_0CT())
                {
                    result = false;
                    return result;
                }
                if (!Common.ctrlUsbDevice.Read_0CK())
                {
                    result = false;
                    return result;
                }
                if (!Common.ctrlUsbDevice.Read_0CJ())
                {
                    result = false;
                    return result;
                }
                if (!Common.ctrlUsbDevice.Read_0CQ())
                {
                    result = false;
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// 強制出力のPush
        /// </summary>
        /// <param name="type">実行するIOタイプ</param>
        /// <param name="index">実行するIOタイプのインデックス</param>
        /// <param name="onoff">出力をONにするかOFFにするか</param>
        public void ForceOutputData_Push(Common.Signal_Type type, int index, bool onoff)
        {
            ForceOutputData forceOutputData = new ForceOutputData();
            forceOutputData.IO_Type = type;
            forceOutputData.IO_Index = index;
            // OnOff is stored as 1 or 0, which the worker compares with 1 to set the lamp after
            // sending.
            if (onoff == true)
                forceOutputData.OnOff = 1;
            else if (onoff == false)
                forceOutputData.OnOff = 0;
            // Only queues the request; the worker sends it on a pass where RUN reads off, and
            // pushes made while RUN is on wait until then.
            forceOutputDatas_Temp.Push(forceOutputData);
        }

        /// <summary>
        /// Puts the connect.gif application resource into the hosted WinForms PictureBox once the
        /// host has loaded. Connect_PictureBox.Enabled is later switched on when polling starts and
        /// off when it stops.
        /// </summary>
        private void WindowsFormsHost_Loaded(object sender, RoutedEventArgs e)
        {
            ((WinForm.PictureBox)((System.Windows.Forms.Integration.WindowsFormsHost)sender).Child).Image =
                System.Drawing.Image.FromStream(System.Windows.Application.GetResourceStream(new Uri("/Resources/connect.gif", UriKind.Relative)).Stream);
        }

        /// <summary>
        /// Closing first checks whether any output or flag lamp is on while RUN is off; if so it
        /// asks for confirmation and cancels the close on refusal. It then stops the worker and,
        /// after confirmation, opens the device and sends the clearing commands. Finally it marks
        /// every old and new multi setting window as closed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            String str_send;
            String strRecive;
            bool USBSendFlg = false;
            bool bRUN_TRUE = false;

            // RUN停止中に出力がONになっていたらメッセージ表示
            if (!m_MonitorData.RUNMonitorIO.IO_State)
            {
                // Scans all outputs and then all flags; a single lit lamp is enough to ask.
                for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
                {
                    if (m_MonitorData.OUTMonitorIO[out_count].IO_State)
                    {
                        bRUN_TRUE = true;
                    }
                }
                for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
                {
                    if (m_MonitorData.FLAGMonitorIO[out_count].IO_State)
                    {
                        bRUN_TRUE = true;
                    }
                }
            }

            if (bRUN_TRUE)
            {
                // The dialog's return value (takeout) decides: false cancels closing and leaves
                // the worker running.
                if (!MassageBox_Ex_Window(1, 1, FindResource("03547") + "\n" + FindResource("03548"), FindResource("03549").ToString()))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    USBSendFlg = true;
                }
            }

            // Clears the loop flag before joining, so the worker leaves at its next check; it gets
            // up to 3 s before being aborted.
            monitorThr_Flg = false;
            if (Monitor_Send0MA_thr != null)
            {
                Monitor_Send0MA_thr.Join(3000);
                if (Monitor_Send0MA_thr.IsAlive)
                {
                    Monitor_Send0MA_thr.Abort();
                }
            }
            if (USBSendFlg)
            {
                str_send = "";
                strRecive = "";
                // Closing runs on the UI thread, so this Invoke runs the lambda at once. The
                // device is reopened here because the worker closed its handle on exit.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    try
                    {
                        if (!usbAble)
                        {
                            //USB接続確認
                            if (!Common.ctrlUsbDevice.Ready_USB(Handle))
                            {
                                usbAble = false;

                                /* Invoke()使用によりモニター画面で×押した際
                                 * Handle.GetType()が null となってしまうため
                                 * 応急的に修正 Ver.3750 */
                                if (Common.MonitorCancel)
                                {
                                    Common.MonitorCancel = false;
                                    Close();
                                    return;
                                }

                                monitorPause = true;
                                return;
                            }
                            usbAble = true;
                        }

                        if (usbAble)
                        {
                            //出力をすべてOFFする
                            str_send = "0WO0000";
                            // Command results are not acted on, so a failed send does not stop the
                            // remaining commands.
                            if (!Common.ctrlUsbDevice.StartSend_USB(str_send + "\r\n", Common.D_SEND_LENGTH, out strRecive)
                                && Common.g_ErrorNo != 8 && Common.g_ErrorNo != 9 && Common.g_ErrorNo != 10)
                            {
                                ;
                            }

                            // The second command depends on type and version: type 1 at versions
                            // 100 or 200, and type 2 at version 100, get "0WS00000000"; all other
                            // cases get "0Ws000000000000".
                            if (Common.g_ControllerType == 1)
                            {
                                if (Common.g_Version == 100 || Common.g_Version == 200)
                                {
                                    str_send = "0WS00000000"; //出力をすべてOFFする
                                }
                                else
                                {
                                    str_send = "0Ws000000000000";  //出力をすべてOFFする
                                }
                            }
                            else if (Common.g_ControllerType == 2)
                            {
                                if (Common.g_Version == 100)
                                {
                                    str_send = "0WS00000000"; //出力をすべてOFFする
                                }
                                else
                                {
                                    str_send = "0Ws000000000000";  //出力をすべてOFFする
                                }
                            }
                            else
                            {
                                str_send = "0Ws000000000000";  //出力をすべてOFFする
                            }

                            if (!Common.ctrlUsbDevice.StartSend_USB(str_send + "\r\n", Common.D_SEND_LENGTH, out strRecive)
                                && Common.g_ErrorNo != 8 && Common.g_ErrorNo != 9 && Common.g_ErrorNo != 10)
                            {
                                ;
                            }
                            //強制出力ONの信号を出力ONにしたままの場合ONになってしまうので、OFFを送信
                            if (Common.g_ControllerType == 8 || Common.g_ControllerType == 7 || Common.g_ControllerType == 5
                                || Common.g_ControllerType == 6 || Common.g_ControllerType == 9 || Common.g_ControllerType == 10
                                || (Common.g_ControllerType == 4 && Common.g_Version >= 370))
                            {
                                //強制出力、FLAG信号ONのままになるのを防ぐ(実行パレットは 0000になっているので、ここで対処)
                                for (int cnt = 49; cnt <= Common.D_NAIBU_O_NUM; cnt++)
                                {
                                    // Sends one command for each flag from number 49 to
                                    // D_NAIBU_O_NUM that is on. The number is written as three
                                    // uppercase hex digits followed by "0", so flag 49 sends
                                    // "0Wf0310" and flag 256 sends "0Wf1000".
                                    if (m_MonitorData.FLAGMonitorIO[cnt - 1].IO_State)
                                    {
                                        str_send = "0Wf" + cnt.ToString("X3") + "0";
                                        if (!Common.ctrlUsbDevice.StartSend_USB(str_send + "\r\n", Common.D_SEND_LENGTH, out strRecive)
                                        && Common.g_ErrorNo != 8 && Common.g_ErrorNo != 9 && Common.g_ErrorNo != 10)
                                        {
                                            ;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    finally
                    {
                        // Runs whether or not a send threw, so a handle opened in this lambda is
                        // always closed before the window goes away.
                        if (usbAble)
                        {
                            Common.ctrlUsbDevice.CloseDeviceHandle();
                            usbAble = false;
                        }
                        Console.WriteLine("End");
                    }
                }));
            }

            // Marks every old and new multi setting window slot as not open.
            for (int multi_Count = 0; multi_Count < Common.OLDMULTI_NUM; multi_Count++)
            {
                Common.MultiSettingWindowData.OldMulti_Open[multi_Count] = false;
            }
            for (int multi_Count = 0; multi_Count < Common.NEWMULTI_NUM; multi_Count++)
            {
                Common.MultiSettingWindowData.NewMulti_Open[multi_Count] = false;
            }

        }

        /// <summary>
        /// Called from the check box handler after Window_Draw succeeds. It clears monitorPause
        /// from any earlier failure and starts a fresh worker.
        /// </summary>
        private void Monitor_Start_Func()
        {
            monitorThr_Flg = true;
            monitorPause = false;
            Monitor_Send0MA_thr = new Thread(new ThreadStart(Send0MA_Repetition));
            // A background thread does not keep the process alive once the foreground threads end.
            Monitor_Send0MA_thr.IsBackground = true;
            Monitor_Send0MA_thr.Start();
            Connect_PictureBox.Enabled = true;
        }

        /// <summary>
        /// Stops polling from the UI thread. It clears the flag, unchecks the box (no change if
        /// already unchecked), returns every output and flag to live lamps with forced-output
        /// buttons hidden, and drops any pending visibility swap.
        /// </summary>
        private void Monitor_Stop_Func()
        {
            monitorThr_Flg = false;
            // Dispatcher.Invoke from the UI thread runs the lambda directly, so this also works
            // when called from the Unchecked handler.
            this.Dispatcher.Invoke(new Action(() =>
            {
                Connect_PictureBox.Enabled = false;
                Monitor_CheckBox.IsChecked = false;
            }));
            for (int out_count = 0; out_count < Common.OUT_NUM; out_count++)
            {
                m_MonitorData.OUTMonitorIO[out_count].IO_Lump_Visibility = Visibility.Visible;
                m_MonitorData.OUTMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Collapsed;
            }

            for (int out_count = 0; out_count < Common.FLAG_NUM; out_count++)
            {
                m_MonitorData.FLAGMonitorIO[out_count].IO_Lump_Visibility = Visibility.Visible;
                m_MonitorData.FLAGMonitorIO[out_count].ForcedOutput_Visibility = Visibility.Collapsed;
            }

            forcedOutput_NeedChengeVisible = false;

            // The join is skipped after a worker error, because the worker is blocked in
            // Dispatcher.Invoke until this method returns; otherwise the worker gets 1 s before
            // being aborted.
            if (!bError && Monitor_Send0MA_thr != null)
            {
                Monitor_Send0MA_thr.Join(1000);
                if (Monitor_Send0MA_thr.IsAlive)
                {
                    Monitor_Send0MA_thr.Abort();
                }
            }
            // Cleared so the next stop, not caused by an error, joins normally.
            bError = false;
        }
        /// <summary>
        /// Called by the worker, always from inside its own Dispatcher.Invoke. Unchecking raises
        /// Unchecked, which runs Monitor_Stop_Func and clears monitorThr_Flg before the Invoke
        /// returns.
        /// </summary>
        private void Monitor_Stop_Func_Thread()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                Monitor_CheckBox.IsChecked = false;
            }));
        }

        private void Monitor_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Closes a handle left open so Window_Draw can open the device afresh.
            if (usbAble)
            {
                Common.ctrlUsbDevice.CloseDeviceHandle();
                usbAble = false;
            }
            // When Window_Draw fails it has already unchecked the box, and no worker is started.
            if (!Window_Draw())
                return;
            Monitor_Start_Func();

        }

        private void Monitor_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Monitor_Stop_Func();
            // Set after the stop so the next start re-applies the RUN-based visibility that
            // Monitor_Stop_Func has just reset.
            forcedOutput_NeedChengeVisible = true;
        }
        //ウィンドウ描写
        private bool Window_Draw()
        {
            // Opens the device with the main window's handle. On failure with MonitorCancel set,
            // the window is closed; otherwise monitoring is paused and the box unchecked, and
            // false is returned.
            if (!Common.ctrlUsbDevice.Ready_USB(Handle))
            {
                usbAble = false;

                /* Invoke()使用によりモニター画面で×押した際
                 * Handle.GetType()が null となってしまうため
                 * 応急的に修正 Ver.3750 */
                if (Common.MonitorCancel)
                {
                    Common.MonitorCancel = false;
                    Close();
                    return false;
                }
                monitorPause = true;
                Monitor_CheckBox.IsChecked = false;
                return false;
            }
            usbAble = true;

            if (!IsConnect())
            {
                // The handle opened just above is closed here, as usbAble now says.
                Common.ctrlUsbDevice.CloseDeviceHandle();
                usbAble = false;
                Monitor_CheckBox.IsChecked = false;
                return false;
            }

            // All lamp lists are emptied before rebuilding, so a redraw after reconnecting does
            // not duplicate lamps.
            RUN_Monitor_StackPanel.Children.Clear();
            INIT_Monitor_StackPanel.Children.Clear();
            IN_IOListBox.Items.Clear();
            OUT_IOListBox.Items.Clear();
            FLAG_IOListBox.Items.Clear();
            OldMulti_IOListBox.Items.Clear();
            NewMulti_IOListBox.Items.Clear();
            Ether_IOListBox.Items.Clear();

            //コントローラ/バージョンで描写する数を変更する
            oldMulti_use = true;
            newMulti_use = false;
            ether_use = false;
            // The check box binds to this window.
            Monitor_CheckBox.DataContext = this;

            // Lamp counts by controller type. Type 3 gets 48 flags and 16 old multi. Types 1 and 2
            // get the same from version 300; below that they get 32 flags and no old multi. Types
            // 7 and 8 get 256 flags and 64 old multi, plus 64 new multi from version 370. Types 9
            // and 10 get 256, 64 and 64 new multi at any version.
            if (Common.g_ControllerType == 3)
            {
                draw_num_FLAG = 48;
                draw_num_OldMulti = 16;
            }
            else if (Common.g_ControllerType == 1)
            {
                if (Common.g_Version >= 300)
                {
                    draw_num_FLAG = 48;
                    draw_num_OldMulti = 16;
                }
                else
                {
                    draw_num_FLAG = 32;
                    oldMulti_use = false;
                }
            }
            else if (Common.g_ControllerType == 8)
            {
                draw_num_FLAG = 256;
                draw_num_OldMulti = 64;
                if (Common.g_Version >= 370)
                {
                    newMulti_use = true;
                    draw_num_NewMulti = 64;
                }
            }
            else if (Common.g_ControllerType == 2)
            {
                if (Common.g_Version >= 300)
                {
                    draw_num_FLAG = 48;
                    draw_num_OldMulti = 16;
                }
                else
                {
                    draw_num_FLAG = 32;
                    oldMulti_use = false;
                }
            }
            else if (Common.g_ControllerType == 9 || Common.g_ControllerType == 10)
            {
                draw_num_FLAG = 256;
                draw_num_OldMulti = 64;
                draw_num_NewMulti = 64;
                newMulti_use = true;
            }
            else if (Common.g_ControllerType == 7)
            {
                draw_num_FLAG = 256;
                draw_num_OldMulti = 64;
                if (Common.g_Version >= 370)
                {
                    newMulti_use = true;
                    draw_num_NewMulti = 64;
                }
            }
            else if (Common.g_ControllerType == 4)
            {
                draw_num_FLAG = 48;
                draw_num_OldMulti = 16;
                ether_use = true;
                // Ether count for type 4: exactly version 300 gives 8 and above 300 gives 64.
                // Below 300 neither assignment runs, so the static count keeps whatever it held
                // before (0 if never set).
                if (Common.g_Version == 300)
                {
                    draw_num_Ether = 8;
                }
                else if (Common.g_Version > 300)
                {
                    draw_num_Ether = 64;
                }
                // From version 370 this overrides the counts set just above: type 4 at 380 ends
                // with 256 flags, 64 old multi, 64 new multi and 64 Ether.
                if (Common.g_Version >= 370)
                {
                    newMulti_use = true;
                    draw_num_FLAG = 256;
                    draw_num_NewMulti = 64;
                    draw_num_OldMulti = 64;
                }
            }
            else if (Common.g_ControllerType == 5)
            {
                // Types 5 and 6 get 256 flags, 64 old multi and 64 Ether, plus 64 new multi from
                // version 370.
                draw_num_FLAG = 256;
                draw_num_OldMulti = 64;
                draw_num_Ether = 64;
                ether_use = true;
                if (Common.g_Version >= 370)
                {
                    newMulti_use = true;
                    draw_num_NewMulti = 64;
                }
            }
            else if (Common.g_ControllerType == 6)
            {
                draw_num_FLAG = 256;
                draw_num_OldMulti = 64;
                draw_num_Ether = 64;
                ether_use = true;
                if (Common.g_Version >= 370)
                {
                    newMulti_use = true;
                    draw_num_NewMulti = 64;
                }
            }

            // The RUN and INIT lamps bind their whole control to the single state object, and
            // their lamp is disabled, so they only display state.
            io_label = "RUN";
            UC_MonitorLump uc_monitor_lump_Run = new UC_MonitorLump();
            uc_monitor_lump_Run.MonitorWin = this;
            uc_monitor_lump_Run.DataContext = m_MonitorData.RUNMonitorIO;
            uc_monitor_lump_Run.Name = io_label;
            uc_monitor_lump_Run.IO_Button.Content = io_label;
            uc_monitor_lump_Run.IO_Lump.IsEnabled = false;
            RUN_Monitor_StackPanel.Children.Add(uc_monitor_lump_Run);

            io_label = "INIT";
            UC_MonitorLump uc_monitor_lump_Init = new UC_MonitorLump();
            uc_monitor_lump_Init.MonitorWin = this;
            uc_monitor_lump_Init.DataContext = m_MonitorData.INITMonitorIO;
            uc_monitor_lump_Init.Name = io_label;
            uc_monitor_lump_Init.IO_Button.Content = io_label;
            uc_monitor_lump_Init.IO_Lump.IsEnabled = false;
            INIT_Monitor_StackPanel.Children.Add(uc_monitor_lump_Init);

            io_label = "IN";
            for (int num = 0; num < Common.IN_NUM; num++)
            {
                UC_MonitorLump uc_monitor_lump_In = new UC_MonitorLump();
                uc_monitor_lump_In.Type = UC_MonitorLump.IO_Type.In;
                // Input lamps take the IN_IO_Lump style from the control's own resources;
                // FindResource throws if that key is missing.
                uc_monitor_lump_In.IO_Lump.Style = (System.Windows.Style)uc_monitor_lump_In.FindResource("IN_IO_Lump");
                uc_monitor_lump_In.IO_label = io_label;
                uc_monitor_lump_In.IO_number = (num + 1).ToString();
                uc_monitor_lump_In.IO_index = num;
                uc_monitor_lump_In.IO_Button.Content = (num + 1).ToString();
                if (MainWindow.m_CommonData.signalIN[num].strMemo.Length != 0)
                {
                    // The button shows the 1-based number, with the memo in parentheses when one
                    // exists, e.g. "5 (memo)".
                    uc_monitor_lump_In.IO_Button.Content = uc_monitor_lump_In.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalIN[num].strMemo + ")";
                }
                uc_monitor_lump_In.MonitorWin = this;
                uc_monitor_lump_In.IO_Lump.DataContext = m_MonitorData.INMonitorIO[num];
                uc_monitor_lump_In.Name = io_label + uc_monitor_lump_In.IO_number;
                IN_IOListBox.Items.Add(uc_monitor_lump_In);
            }

            io_label = "OUT";
            for (int num = 0; num < Common.OUT_NUM; num++)
            {
                UC_MonitorLump uc_monitor_lump_Out = new UC_MonitorLump();
                uc_monitor_lump_Out.Type = UC_MonitorLump.IO_Type.Out;
                uc_monitor_lump_Out.IO_label = io_label;
                uc_monitor_lump_Out.IO_number = (num + 1).ToString();
                uc_monitor_lump_Out.IO_index = num;
                uc_monitor_lump_Out.IO_Button.Content = (num + 1).ToString();
                // SetOutputBind is called before the DataContexts are set. Both the lamp grid and
                // the lamp bind to the same OUTMonitorIO entry.
                uc_monitor_lump_Out.SetOutputBind();
                if (MainWindow.m_CommonData.signalOUT[num].strMemo.Length != 0)
                {
                    uc_monitor_lump_Out.IO_Button.Content = uc_monitor_lump_Out.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalOUT[num].strMemo + ")";
                }
                uc_monitor_lump_Out.MonitorWin = this;
                uc_monitor_lump_Out.IO_Lump_Grid.DataContext = m_MonitorData.OUTMonitorIO[num];
                uc_monitor_lump_Out.IO_Lump.DataContext = m_MonitorData.OUTMonitorIO[num];
                uc_monitor_lump_Out.Name = io_label + uc_monitor_lump_Out.IO_number;
                // The click button's Visibility binds to ForcedOutput_Visibility, the property the
                // worker switches with RUN, so forced output can be clicked only while RUN is off.
                uc_monitor_lump_Out.ClickButton.SetBinding(VisibilityProperty, new System.Windows.Data.Binding("ForcedOutput_Visibility"));
                OUT_IOListBox.Items.Add(uc_monitor_lump_Out);
            }

            io_label = "FLAG";
            // Only draw_num_FLAG flag lamps are built, though MonitorData and the worker cover
            // FLAG_NUM flags.
            for (int num = 0; num < draw_num_FLAG; num++)
            {
                UC_MonitorLump uc_monitor_lump_Flag = new UC_MonitorLump();
                uc_monitor_lump_Flag.Type = UC_MonitorLump.IO_Type.Flag;
                uc_monitor_lump_Flag.IO_label = io_label;
                uc_monitor_lump_Flag.IO_number = (num + 1).ToString();
                uc_monitor_lump_Flag.IO_index = num;
                uc_monitor_lump_Flag.IO_Button.Content = (num + 1).ToString();
                if (MainWindow.m_CommonData.signalFLAG[num].strMemo.Length != 0)
                {
                    uc_monitor_lump_Flag.IO_Button.Content = uc_monitor_lump_Flag.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalFLAG[num].strMemo + ")";
                }
                uc_monitor_lump_Flag.MonitorWin = this;
                uc_monitor_lump_Flag.IO_Lump.DataContext = m_MonitorData.FLAGMonitorIO[num];
                uc_monitor_lump_Flag.Name = io_label + uc_monitor_lump_Flag.IO_number;
                FLAG_IOListBox.Items.Add(uc_monitor_lump_Flag);
            }

            if (oldMulti_use)
            {
                io_label = "Multi";
                for (int num = 0; num < draw_num_OldMulti; num++)
                {
                    UC_MonitorLump uc_monitor_lump_OldMulti = new UC_MonitorLump();
                    uc_monitor_lump_OldMulti.Type = UC_MonitorLump.IO_Type.OldMulti;
                    uc_monitor_lump_OldMulti.IO_label = io_label;
                    uc_monitor_lump_OldMulti.IO_number = (num + 1).ToString();
                    uc_monitor_lump_OldMulti.IO_index = num;
                    uc_monitor_lump_OldMulti.IO_Button.Content = (num + 1).ToString();
                    if (MainWindow.m_CommonData.signalOldMulti[num].strMemo.Length != 0)
                    {
                        uc_monitor_lump_OldMulti.IO_Button.Content = uc_monitor_lump_OldMulti.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalOldMulti[num].strMemo + ")";
                    }
                    uc_monitor_lump_OldMulti.MonitorWin = this;
                    // Old multi lamps show only the ON set; the OFF set appears only in condition
                    // panels.
                    uc_monitor_lump_OldMulti.IO_Lump.DataContext = m_MonitorData.OldMultiMonitorIO_ON[num];
                    uc_monitor_lump_OldMulti.Name = io_label + uc_monitor_lump_OldMulti.IO_number;
                    // Multi lamps show their click button unconditionally, unlike output lamps,
                    // whose button follows RUN.
                    uc_monitor_lump_OldMulti.ClickButton.Visibility = Visibility.Visible;
                    OldMulti_IOListBox.Items.Add(uc_monitor_lump_OldMulti);
                }
                OldMulti_Checker.Visibility = Visibility.Visible;
            }
            else
            {
                OldMulti_Checker.Visibility = Visibility.Collapsed;
            }
            if (newMulti_use)
            {
                io_label = "Multi";
                for (int num = 0; num < draw_num_NewMulti; num++)
                {
                    UC_MonitorLump uc_monitor_lump_NewMulti = new UC_MonitorLump();
                    uc_monitor_lump_NewMulti.Type = UC_MonitorLump.IO_Type.NewMulti;
                    uc_monitor_lump_NewMulti.IO_label = io_label;
                    uc_monitor_lump_NewMulti.IO_number = (num + 1).ToString();
                    uc_monitor_lump_NewMulti.IO_index = num;
                    uc_monitor_lump_NewMulti.IO_Button.Content = (num + 1).ToString();
                    if (MainWindow.m_CommonData.signalNewMulti[num].strMemo.Length != 0)
                    {
                        uc_monitor_lump_NewMulti.IO_Button.Content = uc_monitor_lump_NewMulti.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalNewMulti[num].strMemo + ")";
                    }
                    uc_monitor_lump_NewMulti.MonitorWin = this;
                    uc_monitor_lump_NewMulti.IO_Lump.DataContext = m_MonitorData.NewMultiMonitorIO[num];
                    uc_monitor_lump_NewMulti.Name = io_label + uc_monitor_lump_NewMulti.IO_number;
                    uc_monitor_lump_NewMulti.ClickButton.Visibility = Visibility.Visible;
                    NewMulti_IOListBox.Items.Add(uc_monitor_lump_NewMulti);
                }
                NewMulti_Checker.Visibility = Visibility.Visible;
            }
            else
            {
                NewMulti_Checker.Visibility = Visibility.Collapsed;
            }

            if (ether_use)
            {
                io_label = "Ether";
                for (int num = 0; num < draw_num_Ether; num++)
                {
                    UC_MonitorLump uc_monitor_lump_Ether = new UC_MonitorLump();
                    // Ether lamps use the Else type, the same as other display-only signal kinds
                    // in the condition panels.
                    uc_monitor_lump_Ether.Type = UC_MonitorLump.IO_Type.Else;
                    uc_monitor_lump_Ether.IO_label = io_label;
                    uc_monitor_lump_Ether.IO_number = (num + 1).ToString();
                    uc_monitor_lump_Ether.IO_index = num;
                    uc_monitor_lump_Ether.IO_Button.Content = (num + 1).ToString();
                    if (MainWindow.m_CommonData.signalEther[num].strMemo.Length != 0)
                    {
                        uc_monitor_lump_Ether.IO_Button.Content = uc_monitor_lump_Ether.IO_Button.Content + " " + "(" + MainWindow.m_CommonData.signalEther[num].strMemo + ")";
                    }
                    uc_monitor_lump_Ether.MonitorWin = this;
                    uc_monitor_lump_Ether.IO_Lump.DataContext = m_MonitorData.EtherMonitorIO[num];
                    uc_monitor_lump_Ether.Name = io_label + uc_monitor_lump_Ether.IO_number;
                    Ether_IOListBox.Items.Add(uc_monitor_lump_Ether);
                }
                Ether_Checker.Visibility = Visibility.Visible;
            }
            else
            {
                Ether_Checker.Visibility = Visibility.Collapsed;
            }

            if (Common.g_ControllerType == 3 || Common.g_ControllerType == 1)
            {
                if (Common.g_Version >= 330)//時間短縮のため500msに設定
                {
                    // This runs while the handle opened at the top is still open, before the close
                    // below.
                    myWinUsbDevice.pipeTimeout = 500;
                    myWinUsbDevice.InitializeDevice();
                }
            }

            // Window_Draw leaves no handle open; the worker opens its own when monitoring starts.
            if (usbAble)
            {
                Common.ctrlUsbDevice.CloseDeviceHandle();
                usbAble = false;
            }
            return true;
        }

        /// <summary>
        /// Connection check under the g_Comm lock: it sets the timeout, clears the controller type
        /// to 0 and reads it again with Read_0RV. Window_Draw's type branches run after this call.
        /// </summary>
        public bool IsConnect()
        {
            bool result = true;

            lock (Common.g_Comm)
            {
                Common.g_Comm.Timeout = Common.D_USB_TIME_OUT;
                // Cleared before the read, so a type from an earlier connection is not reused.
                Common.g_ControllerType = 0;

                if (!Common.ctrlUsbDevice.Read_0RV())
                {
                    result = false;
                }

                return result;
            }
        }

        /// <summary>
        /// Shows a modal MessageBoxEX with this window's resources and returns its takeout value.
        /// Worker callers reach it through Dispatcher.Invoke, so the dialog runs on the UI thread
        /// while the worker waits.
        /// </summary>
        public bool MassageBox_Ex_Window(int OKCancel, int Err, string str, string strTitle)
        {
            bool result = false;
            MessageBoxEX.Message_class msgcls = new MessageBoxEX.Message_class() { OKCancel_Type = OKCancel, Err_Type = Err, Message = str };
            MessageBoxEX msgForm = new MessageBoxEX(msgcls);

            msgForm.Resources = this.Resources;
            msgForm.Title = strTitle;
            // For a Window, Window.GetWindow returns that window, so the dialog is owned by this
            // monitor window.
            msgForm.Owner = System.Windows.Window.GetWindow(this);
            msgForm.ShowDialog();


            if (msgForm.takeout == false)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Opens the help window without blocking; owned by this window, so it closes with it.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Monitor_Help_Window Help_win = new Monitor_Help_Window()
            {
                Resources = this.Resources,
                Owner = this
            };
            Help_win.Show();
        }

        /// <summary>
        /// Checking the box after the first render raises Checked, which runs Window_Draw a second
        /// time (the constructor ran it once) and then starts the worker.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            Monitor_CheckBox.IsChecked = true;
        }

    }
}
