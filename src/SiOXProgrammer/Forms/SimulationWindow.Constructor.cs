/*
 * Builds the simulation window's rows of debug controls from the program data in
 * MainWindow.m_CommonData. The constructor first shares the main window's resource dictionary and
 * opens a SimOperation window beside it. It then walks every output slot and every flag slot, and
 * gives each slot whose Output_Enable is true a UC_Debug row showing its two ON conditions, its
 * status timing, its two OFF conditions and its output pattern. Each lamp gets one element of the
 * m_SimulationData collections as DataContext, chosen by the kind keyword in the referenced
 * signal's strName_origin and by its one-based number. Output rows go to SimOutPanel and flag rows
 * to SimFlagListBox, and DataInSimulate runs only after both lists are filled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Documents;
using RalleRia;
using SiOXProgrammer.UserControls;
using RalleRia.UserControls;


namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimulationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimulationWindow : Window
    {

        /// <summary>
        /// These per-channel int arrays all have length Common.D_IO_NUM, so one index in the range
        /// 0 to D_IO_NUM - 1 can address every one of them together. Each element starts at zero,
        /// as all C# arrays do, until some code writes it.
        /// </summary>
        int[] MOVE_flag = new int[Common.D_IO_NUM];
        int[] Cond1_Sel = new int[Common.D_IO_NUM];     // ON-ON 表示切替用
        int[] Cond2_Sel = new int[Common.D_IO_NUM];     // ON-OFF 表示切替用
        int[] Span1_Sel = new int[Common.D_IO_NUM];     // OFF-ON 表示切替用
        int[] Span2_Sel = new int[Common.D_IO_NUM];     // OFF-OFF 表示切替用
        int[] PRG_flag = new int[Common.D_IO_NUM];
        /// <summary>
        /// A new Stopwatch starts stopped and reports zero Elapsed time until Start is called, so
        /// any reading taken before that call measures nothing.
        /// </summary>
        Stopwatch StopW_Kousin = new Stopwatch();

        /// <summary>
        /// Starts true, so the window's first state counts as open before any code clears it.
        /// </summary>
        private bool m_OpenFlg = true;
        private int[] PRG_Time = new int[Common.D_IO_NUM];
        /// <summary>
        /// A fixed buffer of 85 characters that does not depend on the Common constants. Every
        /// element starts as the null character '\0'.
        /// </summary>
        char[] USB_Read_Data = new char[85];
        /// <summary>
        /// Sized five characters more than Common.D_OLDBIT_Default, so its length follows that
        /// default string. For example, a 20-character default gives a 25-character buffer.
        /// </summary>
        char[] USB_Read_Data_CheckBox = new char[(5) + Common.D_OLDBIT_Default.Length];
        /// <summary>
        /// Sized like the buffer above, but from Common.D_BIT_Default: five characters more than
        /// that default's length.
        /// </summary>
        char[] USB_Read_Data_NewCheckBox = new char[(5) + Common.D_BIT_Default.Length];
        /// <summary>
        /// Sized six characters more than Common.D_BIT_ONOFF_Default, one more than the two buffers
        /// above add to their own defaults.
        /// </summary>
        char[] USB_Read_Data_NewCheckBox_OnOff = new char[(6) + Common.D_BIT_ONOFF_Default.Length];
        int[] CNT_ENA = new int[Common.D_IO_NUM];
        /// <summary>
        /// Nine 64-bit words, which gives room for 9 × 64 = 576 single-bit values. Its length is
        /// fixed and does not follow Common.D_IO_NUM.
        /// </summary>
        private ulong[] SET_OUT_memo = new ulong[9];
        int[] counter = new int[Common.D_IO_NUM];
        int[] counter1 = new int[Common.D_IO_NUM];

        int[] Cond_memo = new int[Common.D_IO_NUM];
        /// <summary>
        /// A rectangular table of Common.D_IO_NUM rows by 12 columns, so each channel index owns
        /// twelve int slots, PRG[i, 0] through PRG[i, 11].
        /// </summary>
        int[,] PRG = new int[Common.D_IO_NUM, 12];
        int[] PRG_ENA = new int[Common.D_IO_NUM];

        //メイン画面の入出力名追加対策（ここから）


        List<string> m_arrInName = new List<string>();
        /// <summary>
        /// These name lists start empty. Anything that reads them by index needs entries added
        /// first, or List indexing throws ArgumentOutOfRangeException.
        /// </summary>
        List<string> m_arrOutName = new List<string>();
        List<string> m_arrFlgName = new List<string>();
        List<string> m_arrCheckName = new List<string>();
        List<string> m_arrNewCheckName = new List<string>();
        List<string> m_arrEtherName = new List<string>();

        /// <summary>
        /// Five more string lists that also start empty. Their contents come only from code that
        /// adds to them.
        /// </summary>
        List<string> m_0WDdata = new List<string>();
        List<string> m_0WTdata = new List<string>();
        List<string> m_0WHdata = new List<string>();
        List<string> m_0WLdata = new List<string>();
        List<string> m_0WEdata = new List<string>();

        /// <summary>
        /// Non-generic ArrayLists store every element as object. A reader must cast each element
        /// back to its real type, and a wrong cast throws InvalidCastException at run time.
        /// </summary>
        System.Collections.ArrayList m_NameDifferenceIN = new System.Collections.ArrayList();
        System.Collections.ArrayList m_NameDifferenceOUT = new System.Collections.ArrayList();
        System.Collections.ArrayList m_NameDifferenceFLG = new System.Collections.ArrayList();
        System.Collections.ArrayList m_NameDifferenceCHECK = new System.Collections.ArrayList();
        System.Collections.ArrayList m_NameDifferenceOLDCHECK = new System.Collections.ArrayList();
        System.Collections.ArrayList m_NameDifferenceEther = new System.Collections.ArrayList();
        //メイン画面の入出力名追加対策（ここまで）

        bool[] InMomButton = new bool[16];

        //+++++++++++++++新規追加（2016.06.09）++++++++++++++++
        //+++++++++++++++出力条件（onorno off）+++++++++++++++++
        private int[] Span2_flag = new int[Common.D_IO_NUM];
        /// <summary>
        /// These int arrays share the Common.D_IO_NUM length of the per-channel arrays above, so
        /// the same channel index stays in range across all of them.
        /// </summary>
        int[] CountSET = new int[Common.D_IO_NUM];
        int[] TimerFlg = new int[Common.D_IO_NUM];
        /// <summary>
        /// The _Before arrays have the same length as CountSET, counter1 and counter. An
        /// element-wise pass with one index therefore stays in range for both arrays of each pair.
        /// </summary>
        private int[] CountSET_Before = new int[Common.D_IO_NUM];
        private int[] counter1_Before = new int[Common.D_IO_NUM];
        private int[] counter_Before = new int[Common.D_IO_NUM];
        private string m_strthisName = "";
        /// <summary>
        /// Two further per-channel flag arrays, each starting with every element at zero.
        /// </summary>
        private int[] CondFLG = new int[Common.D_IO_NUM];
        private int[] SpanFLG_OFF = new int[Common.D_IO_NUM];

        /// <summary>
        /// Sixteen 64-bit slots, all zero at first. The length is fixed and does not follow the
        /// channel count.
        /// </summary>
        long[] DebugLog = new long[16];

        /// <summary>
        /// Eight int slots. Unlike most arrays here, its length does not come from a Common
        /// constant.
        /// </summary>
        private int[] PRG_NAME = new int[8];

        /// <summary>
        /// Each of these three arrays holds five 64-bit values, one array per channel named in its
        /// field.
        /// </summary>
        private long[] AN0_TEMP = new long[5];   // 平均回数指定追加対応（ｼﾖ-３Ａ以上のみ） 2018/01/09
        private long[] AN1_TEMP = new long[5];   // 平均回数指定追加対応（ｼﾖ-３Ａ以上のみ） 2018/01/09
        private long[] AN2_TEMP = new long[5];   // 平均回数指定追加対応（ｼﾖ-３Ａ以上のみ） 2018/01/09

        /// <summary>
        /// Its rows come from Common.D_IO_NUM_MAX rather than D_IO_NUM, so it can hold more rows
        /// than the per-channel arrays whenever the maximum is larger. Each row has 21 int columns.
        /// </summary>
        int[,] charPRG = new int[Common.D_IO_NUM_MAX, 21];
        /// <summary>
        /// Fixed-size integer buffers of 32 and 100 elements, independent of the channel constants.
        /// </summary>
        int[] PARA = new int[32];
        int[] Tuusin = new int[100];
        /// <summary>
        /// Sixty-four single-bit masks in ascending order: entry k equals 1UL &lt;&lt; k, so entry
        /// 0 is bit 0 and entry 63 is the top bit. ANDing a word with entry k tests one bit, and
        /// ORing sets it. Because the literals are ulong, the top entry needs no sign handling.
        /// </summary>
        ulong[] OUT_table = new ulong[] {
		  0x0000000000000001,  //1
		  0x0000000000000002,  //2
		  0x0000000000000004,  //3
		  0x0000000000000008,  //4
		  0x0000000000000010,  //5
		  0x0000000000000020,  //6
		  0x0000000000000040,  //7
		  0x0000000000000080,  //8
		  0x0000000000000100,  //9
		  0x0000000000000200,  //10
		  0x0000000000000400,
		  0x0000000000000800,
		  0x0000000000001000,
		  0x0000000000002000,
		  0x0000000000004000,
		  0x0000000000008000,
		  0x0000000000010000,
		  0x0000000000020000,
		  0x0000000000040000,
		  0x0000000000080000,
		  0x0000000000100000,
		  0x0000000000200000,
		  0x0000000000400000,
		  0x0000000000800000,
		  0x0000000001000000,
		  0x0000000002000000,
		  0x0000000004000000,
		  0x0000000008000000,
		  0x0000000010000000,
		  0x0000000020000000,
		  0x0000000040000000,
		  0x0000000080000000,
		  0x0000000100000000,
		  0x0000000200000000,
		  0x0000000400000000,
		  0x0000000800000000,
		  0x0000001000000000,
		  0x0000002000000000,
		  0x0000004000000000,
		  0x0000008000000000,
		  0x0000010000000000,
		  0x0000020000000000,
		  0x0000040000000000,
		  0x0000080000000000,
		  0x0000100000000000,
		  0x0000200000000000,
		  0x0000400000000000,
		  0x0000800000000000,
		  0x0001000000000000,
		  0x0002000000000000,
		  0x0004000000000000,
		  0x0008000000000000,
		  0x0010000000000000,
		  0x0020000000000000,
		  0x0040000000000000,
		  0x0080000000000000,
		  0x0100000000000000,
		  0x0200000000000000,
		  0x0400000000000000,
		  0x0800000000000000,
		  0x1000000000000000,
		  0x2000000000000000,
		  0x4000000000000000,
		  0x8000000000000000  //64	
	  };
        /// <summary>
        /// Each of the Common.D_BIT_NUM rows packs the input, output and internal-output bits into
        /// 64-bit words, so the column count is their total divided by 64. Integer division drops
        /// any remainder: a total of 130 bits gives 2 words, which covers only 128 bits.
        /// </summary>
        long[,] charPRG_checkbox = new long[Common.D_BIT_NUM, (Common.D_IN_NUM + Common.D_OUT_NUM + Common.D_NAIBU_O_NUM_MAX) / 64];
        /// <summary>
        /// One int per D_BIT_NUM row, a parallel companion to charPRG_checkbox with the same row
        /// index.
        /// </summary>
        int[] charPRG_checkbox_ANDOR = new int[Common.D_BIT_NUM];
        /// <summary>
        /// Five unsigned 64-bit words per D_BIT_NUM row, 320 bits each. Both ON/OFF tables share
        /// this shape, so a row of one can be copied word by word into the other.
        /// </summary>
        ulong[,] CB_ONOFF_temp = new ulong[Common.D_BIT_NUM, 5];    // 2021/08/19 正逆対応
        ulong[,] charPRG_checkbox_ONOFF = new ulong[Common.D_BIT_NUM, 5];   // onとoffどっちで条件判定するか　ulongに変更 2021/08/09
        /// <summary>
        /// Its length is fixed at 64 and does not follow Common.D_BIT_NUM, unlike the tables just
        /// above it.
        /// </summary>
        int[] charPRG_checkbox_ONOFF_ANDOR = new int[64];   // 2020/10/16 モニダイアフレームポインタ対応
        
        
        /// <summary>
        /// Needs MainWindow.m_CommonData to be filled before the call, because every enabled
        /// entry's signal items and memos are read from it. A non-empty strNo that int.Parse cannot
        /// read throws FormatException out of the constructor. A parsed number whose index falls
        /// outside a signal array throws IndexOutOfRangeException, so the window is never built in
        /// either case.
        /// </summary>
        public SimulationWindow(MainWindow main)
        {
            // Must run first, because it creates the XAML-named controls such as SimOutPanel and
            // SimFlagListBox that the loops below add rows to. Before this call those fields are
            // still null.
            InitializeComponent();
            // The title joins fixed text with Common.g_ProgramerVersion, so the version shown
            // always comes from that shared value.
            this.Title = "SiO-Simulation : SiO-Programmer Version" + Common.g_ProgramerVersion;

            // Kept so the window can reach the main window's resources and position. It must be
            // set before the Resources and Left assignments below read it.
            MainWin = main;

            // Fresh simulation objects are created for each window. Every DataContext assigned in
            // the loops points into m_SimulationData, so it must exist before the rows are built.
            m_SimulationOperationData = new SimulationOperation_IO();
            m_SimulationData = new SimulationData();
            this.SimOperation = new SimOperation();
            // Replaces this window's resource dictionary with the main window's. Every
            // FindResource("OUT"), ("AND"), ("RepestOutput_1") and similar lookup below then
            // resolves there. FindResource throws when a key cannot be found anywhere, so the keys
            // used here must exist in that dictionary or the application's resources.
            this.Resources = MainWin.Resources;
            this.SimOperation.Resources = MainWin.Resources;
            // With the main window as Owner, WPF keeps SimOperation in front of it and closes it
            // when the main window closes.
            this.SimOperation.Owner = main;
            // Places the companion window at the main window's left edge plus this window's Width
            // minus 120. For example, a left edge of 100 and a width of 800 put it at x = 780.
            this.SimOperation.Left = MainWin.Left + Width - 120;
            // Show opens the window without blocking, so the constructor goes on building rows
            // while SimOperation is already visible.
            this.SimOperation.Show();

            // Shared by every row built below. A timer-style OFF condition sets it to true, and
            // the check after that condition resets it to false, so each OFF condition starts from
            // false.
            bool TimeFlg = false;  // t1出力の場合

            // Visits each output slot from 0 to Common.OUT_NUM - 1. Disabled slots are skipped, so
            // SimOutPanel holds only enabled outputs, in ascending slot order.
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                if (MainWindow.m_CommonData.programData_OUT[i].Output_Enable == true)
                {
                    // Each enabled output gets its own UC_Debug. It receives a back-reference to
                    // this window, the shared resource dictionary and the Simu mode before any of
                    // its parts are filled.
                    UserControls.UC_Debug addUC = new UserControls.UC_Debug();
                    addUC.SimulationWin = this;
                    addUC.RD = this.Resources;
                    addUC.WinType = RalleRia.Forms.DebugMultiWin.MonitorOrSimlation.Simu;
                    //　表示用
                    addUC.Output_Lump_Name.Text = this.FindResource("OUT") as String + (i + 1).ToString();
                    // An empty memo is shown as "----", so the memo text never appears blank.
                    if (MainWindow.m_CommonData.signalOUT[i].strMemo.Length != 0)
                    {
                        addUC.Output_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[i].strMemo;
                    }
                    else
                    {
                        addUC.Output_Lump_Memo.Text = "----";
                    }
                    // The row's main lamp takes its state from the output's own element,
                    // OUTSimulationIO[i], so it follows that output during the simulation.
                    addUC.Output_Lump.DataContext = m_SimulationData.OUTSimulationIO[i];

                    //条件１
                    if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo != "")
                    {
                        // strNo holds a one-based number and the arrays are zero-based, so "3"
                        // becomes index 2. When strNo is empty, ON1_Lump_Index is left as it
                        // already was, and the branches below index with that value.
                        addUC.ON1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo) - 1;
                    }


                    //添字をつけるのあり側
                    if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("IN") &&
                        !MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        // Reached only when the name contains "IN" but not "INIT". The exclusion
                        // matters because "INIT" itself contains "IN". Without it, an INIT item
                        // would be labelled as an input and indexed into INSimulationIO instead of
                        // reaching the INIT branch further down.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        //出力のき
                        addUC.ON1_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        // The parsed index is used directly on signalIN and INSimulationIO, so it
                        // must lie inside both arrays. Otherwise IndexOutOfRangeException ends the
                        // constructor.
                        if (MainWindow.m_CommonData.signalIN[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        // Binding the lamp to the input's simulation element makes the condition
                        // lamp follow that input's simulated state.
                        addUC.ON1_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("OUT"))
                    {
                        // An ON condition can refer to any output, including the one this row
                        // shows. In that case the condition lamp and the row lamp share the same
                        // OUTSimulationIO element.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOUT[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("FLAG"))
                    {
                        // Flag references are labelled with the "FLAG" resource text plus the
                        // one-based number, and their memo comes from signalFLAG at the same
                        // zero-based index.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("O_MLT"))
                    {
                        // Multi items are the only kinds that get the OldMulti or NewMulti type
                        // and a visible btnOn1. Every plain kind stays IO_Type.Else with the
                        // button left as is.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                        addUC.btnOn1.Visibility = Visibility.Visible;
                        addUC.ON1_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        // Old multi items keep separate ON and OFF collections. Only the code "01"
                        // picks the ON collection, and any other value, including "02" or an empty
                        // string, binds the lamp to OldMultiSimulationIO_OFF.
                        if (MainWindow.m_CommonData.programData_OUT[i].strCondition1_2 == "01")
                        {
                            addUC.ON1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.ON1_Lump_Index];
                        }
                        else
                        {
                            addUC.ON1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.ON1_Lump_Index];
                        }
                        // Only the multi-item lamps are explicitly enabled here. The plain-kind
                        // lamps keep whatever IsEnabled state they already have.
                        addUC.ON1_Lump.IsEnabled = true;
                        addUC.ON1_Lump_Index = addUC.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("N_MLT"))
                    {
                        // New multi items use one collection, NewMultiSimulationIO, whatever the
                        // ON/OFF code is, unlike the old multi split just above.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                        addUC.btnOn1.Visibility = Visibility.Visible;
                        addUC.ON1_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.ON1_Lump_Index];
                        addUC.ON1_Lump.IsEnabled = true;
                        addUC.ON1_Lump_Index = addUC.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("ETHER"))
                    {
                        // Ether references use the "Ether" resource key. Their memo comes from
                        // signalEther and their state from EtherSimulationIO, both at the parsed
                        // index.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalEther[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.ON1_Lump_Index];
                    }

                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("RUN"))
                    {
                        // RUN is a single signal with no number, so the index is not used. The
                        // lamp binds to the one RUNSimulationIO object and the memo area is
                        // hidden.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("RUN") as String;
                        addUC.ON1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.ON1_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        // This branch is the reason for the INIT exclusion in the first test: INIT
                        // items land here, bound to the single INITSimulationIO with the memo
                        // hidden.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("INIT") as String;
                        addUC.ON1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.ON1_Lump.DataContext = m_SimulationData.INITSimulationIO;
                    }
                    // "01" shows ON and "02" shows OFF. Any other code, such as an empty string,
                    // shows "-".
                    if (MainWindow.m_CommonData.programData_OUT[i].strCondition1_2 == "01")
                    {
                        addUC.ON1_ONOFF.Content = "ON";
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strCondition1_2 == "02")
                    {
                        addUC.ON1_ONOFF.Content = "OFF";
                    }
                    else
                    {
                        addUC.ON1_ONOFF.Content = "-";
                    }

                    //条件2
                    if (MainWindow.m_CommonData.programData_OUT[i].strJoin == "00")
                    {
                        // Code "00" means there is no second ON condition, so its joiner label,
                        // lamp, ON/OFF label and panel are all hidden.
                        addUC.ON_AndOr.Visibility = Visibility.Hidden;
                        addUC.ON2_Lump.Visibility = Visibility.Hidden;
                        addUC.ON2_ONOFF.Visibility = Visibility.Hidden;
                        addUC.ON2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strJoin == "01")
                    {
                        // The joiner label reads its text from the resources, so AND and OR appear
                        // in the language loaded into the shared dictionary.
                        addUC.ON_AndOr.Content = this.FindResource("AND") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strJoin == "02")
                    {
                        addUC.ON_AndOr.Content = this.FindResource("OR") as String;
                    }
                    // Any code other than "00", including an unexpected one, still builds the
                    // second condition. An unknown code only leaves the joiner label unchanged.
                    if (MainWindow.m_CommonData.programData_OUT[i].strJoin != "00")
                    {
                        if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo != "")
                        {
                            // Same one-based to zero-based conversion as the first condition,
                            // applied to signalitem_2 and stored in ON2_Lump_Index.
                            addUC.ON2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo) - 1;
                        }
                        //添字をつけるのあり側
                        if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("IN") &&
                            !MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            // The second ON condition uses the same keyword order as the first, so
                            // "IN" without "INIT" again selects an input.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            //出力のき
                            addUC.ON2_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalIN[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.ON2_Lump_Index];
                        }
                        
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("OUT"))
                        {
                            // An output named in the second condition is looked up by
                            // ON2_Lump_Index in both signalOUT and OUTSimulationIO.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOUT[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("FLAG"))
                        {
                            // The flag case mirrors the first condition's, but writes the ON2_
                            // fields of the row.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("O_MLT"))
                        {
                            // The second old multi reference shows btnOn2 and gets the OldMulti
                            // type, so the row's two ON lamps can differ in kind.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                            addUC.btnOn2.Visibility = Visibility.Visible;
                            addUC.ON2_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOldMulti[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            // The ON/OFF collection choice for the second condition reads
                            // strCondition2_2, not strCondition1_2. Each condition picks its own
                            // collection.
                            if (MainWindow.m_CommonData.programData_OUT[i].strCondition2_2 == "01")
                            {
                                addUC.ON2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.ON2_Lump_Index];
                            }
                            else
                            {
                                addUC.ON2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.ON2_Lump_Index];
                            }
                            addUC.ON2_Lump.IsEnabled = true;
                            addUC.ON2_Lump_Index = addUC.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("N_MLT"))
                        {
                            // A new multi reference in the second condition binds
                            // NewMultiSimulationIO and enables the lamp, like the first condition.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                            addUC.btnOn2.Visibility = Visibility.Visible;
                            addUC.ON2_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalNewMulti[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.ON2_Lump_Index];
                            addUC.ON2_Lump.IsEnabled = true;
                            addUC.ON2_Lump_Index = addUC.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("ETHER"))
                        {
                            // The Ether case fills the second condition's label, memo and lamp
                            // from signalEther and EtherSimulationIO at ON2_Lump_Index.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalEther[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.ON2_Lump_Index];
                        }


                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("RUN"))
                        {
                            // RUN and INIT are checked after the numbered kinds, so a name holding
                            // both a numbered keyword and RUN takes the numbered branch, because
                            // Contains tests run in order.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("RUN") as String;
                            addUC.ON2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.ON2_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("INIT") as String;
                            addUC.ON2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.ON2_Lump.DataContext = m_SimulationData.INITSimulationIO;
                        }
                        // The second condition's label follows the same mapping as the first, but
                        // reads strCondition2_2.
                        if (MainWindow.m_CommonData.programData_OUT[i].strCondition2_2 == "01")
                        {
                            addUC.ON2_ONOFF.Content = "ON";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strCondition2_2 == "02")
                        {
                            addUC.ON2_ONOFF.Content = "OFF";
                        }
                        else
                        {
                            addUC.ON2_ONOFF.Content = "-";
                        }
                    }
                    else
                    {
                        // Marks the second ON slot as absent, so the row's Non type matches the
                        // hidden controls set up for code "00".
                        addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Non;
                    }

                    //ステイタス 実行時間、計数
                    if (MainWindow.m_CommonData.programData_OUT[i].strStatus == "0001")
                    {
                        // Status "0001" adds a Debug_Then block whose NowTime binds to the
                        // output's own simulation element.
                        Debug_Then Then = new Debug_Then();
                        Then.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                        // Wait-time code "FE00" displays T1 and "FE01" displays T2. Any other
                        // value displays the ready-made strWaitTime_Disp text.
                        if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE00")
                        {
                            Then.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE01")
                        {
                            Then.SecLater.Content = "T2";
                        }
                        else
                        {
                            Then.SecLater.Content = MainWindow.m_CommonData.programData_OUT[i].strWaitTime_Disp;
                        }
                        addUC.State_panel.Children.Add(Then);
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strStatus == "0002")
                    {
                        // Status "0002" adds a Debug_Timer instead. Its wait-time label follows
                        // the same T1, T2 or display-text mapping.
                        Debug_Timer Timer = new Debug_Timer();
                        Timer.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                        if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE00")
                        {
                            Timer.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE01")
                        {
                            Timer.SecLater.Content = "T2";
                        }
                        else
                        {
                            Timer.SecLater.Content = MainWindow.m_CommonData.programData_OUT[i].strWaitTime_Disp;
                        }
                        addUC.State_panel.Children.Add(Timer);
                    }
                    else
                    {
                        // Every other status value, not just one specific code, falls to the
                        // counting block. Here both NowTime and NowCount bind to the output's
                        // element, and the target count comes from strStatusCount_Disp.
                        Debug_Count Count = new Debug_Count();
                        Count.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                        Count.NowCount.DataContext = m_SimulationData.OUTSimulationIO[i];
                        if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE00")
                        {
                            Count.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strWaitTime == "FE01")
                        {
                            Count.SecLater.Content = "T2";
                        }
                        else
                        {
                            Count.SecLater.Content = MainWindow.m_CommonData.programData_OUT[i].strWaitTime_Disp;
                        }
                        Count.CountNum.Content = MainWindow.m_CommonData.programData_OUT[i].strStatusCount_Disp;
                        addUC.State_panel.Children.Add(Count);
                    }

                    //OFF条件

                    if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo != "")
                    {
                        // The first OFF condition parses signalitem_3.strNo into OFF1_Lump_Index.
                        // An empty strNo leaves the index unchanged.
                        addUC.OFF1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo) - 1;
                    }
                    //添字をつけるのあり側
                    if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("IN") &&
                        !MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("INIT"))
                    {
                        // The OFF keyword chain adds ON_Condition, Time, T1 and T2 to the ON
                        // chain's kinds but has no INIT branch. A name matching none of the
                        // keywords leaves the OFF1 controls unfilled.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        //出力のき
                        addUC.OFF1_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalIN[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("OUT"))
                    {
                        // An OFF condition on an output reads signalOUT and OUTSimulationIO at
                        // OFF1_Lump_Index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOUT[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("FLAG"))
                    {
                        // A flag OFF condition is labelled from the "FLAG" resource and bound to
                        // FLAGSimulationIO at the parsed index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("O_MLT"))
                    {
                        // For old multi OFF items the collection choice uses strPeriod2: only
                        // "FF00" picks the ON collection, and every other value picks the OFF
                        // collection.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                        addUC.btnOff1.Visibility = Visibility.Visible;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        // OFF conditions use the FF00/FF01 codes in strPeriod2, while ON
                        // conditions use 01/02 in strCondition1_2. The two fields follow separate
                        // encodings.
                        if (MainWindow.m_CommonData.programData_OUT[i].strPeriod2 == "FF00")
                        {
                            addUC.OFF1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.OFF1_Lump_Index];
                        }
                        else
                        {
                            addUC.OFF1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.OFF1_Lump_Index];
                        }
                        addUC.OFF1_Lump.IsEnabled = true;
                        addUC.OFF1_Lump_Index = addUC.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("N_MLT"))
                    {
                        // New multi items in the OFF slot show btnOff1 and bind the single
                        // NewMultiSimulationIO collection at OFF1_Lump_Index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                        addUC.btnOff1.Visibility = Visibility.Visible;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.OFF1_Lump_Index];
                        addUC.OFF1_Lump.IsEnabled = true;
                        addUC.OFF1_Lump_Index = addUC.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("ETHER"))
                    {
                        // An Ether OFF item falls back to "----" for an empty memo, like the other
                        // numbered kinds.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalEther[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.OFF1_Lump_Index];
                    }


                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("RUN"))
                    {
                        // RUN as an OFF condition binds the single RUNSimulationIO object and
                        // hides the memo, without using the index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("RUN") as String;
                        addUC.OFF1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.OFF1_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("ON_Condition"))
                    {
                        // ON_Condition refers to this row's own ON state, so the lamp binds to
                        // OUTSimulationIO[i], the same element as the row's main lamp.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("ON_Condition") as String;
                        addUC.OFF1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.OFF1_Lump.DataContext = m_SimulationData.OUTSimulationIO[i];
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("Time"))
                    {
                        // A Time OFF condition picks its label from strPeriod2: "FE00" gives T1,
                        // "FE01" gives T2, and anything else gives the text in
                        // strPeriodTime1_Disp.
                        if (MainWindow.m_CommonData.programData_OUT[i].strPeriod2 == "FE00")
                        {
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            // Clears the standard OFF1 panel and puts the timer control into
                            // OFF1_Panel_Time instead, so the row shows an elapsed-time readout
                            // rather than a lamp.
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = "T1";
                            Off1Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                            // The timer's displayed content binds to the OFFTimer1 property of the
                            // output's element, which becomes the binding source through the
                            // DataContext set just before.
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            // Setting the flag suppresses the ON/OFF text further down, because a
                            // timed OFF condition has no ON or OFF state to show.
                            TimeFlg = true;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strPeriod2 == "FE01")
                        {
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = "T2";
                            Off1Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            TimeFlg = true;
                        }
                        else
                        {
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = MainWindow.m_CommonData.programData_OUT[i].strPeriodTime1_Disp;
                            Off1Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            TimeFlg = true;
                        }
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("T1"))
                    {
                        // Checked after "Time", so a name containing both takes the Time branch
                        // with its strPeriod2-based label. A name with only "T1" always shows T1.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Panel.Children.Clear();
                        RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                        Off1Time.SecElapsed.Content = "T1";
                        Off1Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                        Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                        TimeFlg = true;
                    }
                    else if ( MainWindow.m_CommonData.programData_OUT[i].signalitem_3.strName_origin.Contains("T2"))
                    {
                        // The T2 case builds the same timer control with the label T2 and the
                        // OFFTimer1 binding, because it still belongs to the first OFF slot.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Panel.Children.Clear();
                        RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                        Off1Time.SecElapsed.Content = "T2";
                        Off1Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                        Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                        TimeFlg = true;
                    }
                    // For example, a Time OFF1 sets TimeFlg, so this check skips the label and
                    // resets the flag. The OFF2 code and the next row then start from false
                    // instead of inheriting true.
                    if (TimeFlg == false)
                    {
                        // Only "FF00" and "FF01" change the label. Other values leave OFF1_ONOFF
                        // with whatever content it already had.
                        if (MainWindow.m_CommonData.programData_OUT[i].strPeriod2 == "FF00")
                        {
                            addUC.OFF1_ONOFF.Content = "ON";
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].strPeriod2 == "FF01")
                        {
                            addUC.OFF1_ONOFF.Content = "OFF";
                        }
                    }
                    else
                    {
                        TimeFlg = false;
                    }
                    //OFF条件2
                    if (MainWindow.m_CommonData.programData_OUT[i].strPerJoin == "00")
                    {
                        // Code "00" means there is no second OFF condition, so the joiner label
                        // and the whole OFF2 panel are hidden.
                        addUC.OFF_AndOr.Visibility = Visibility.Hidden;
                        addUC.OFF2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strPerJoin == "01")
                    {
                        addUC.OFF_AndOr.Content = this.FindResource("AND") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strPerJoin == "02")
                    {
                        addUC.OFF_AndOr.Content = this.FindResource("OR") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].strPerJoin == "03")
                    {
                        // Only the OFF join has a fourth code: "03" shows the "After" resource
                        // text. The ON join stops at "02".
                        addUC.OFF_AndOr.Content = this.FindResource("After") as String;
                    }
                    if (MainWindow.m_CommonData.programData_OUT[i].strPerJoin != "00")
                    {
                        if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo != "")
                        {
                            // Parses the second OFF reference from signalitem_4 into
                            // OFF2_Lump_Index, leaving it unchanged when strNo is empty.
                            addUC.OFF2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo) - 1;
                        }

                        //添字をつけるのあり側
                        if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("IN") &&
                            !MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("INIT"))
                        {
                            // The second OFF slot follows the same keyword order, with the INIT
                            // exclusion kept on the IN test.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            //出力のき
                            addUC.OFF2_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalIN[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("OUT"))
                        {
                            // An output referenced by the second OFF condition binds
                            // OUTSimulationIO at OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalOUT[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("FLAG"))
                        {
                            // The flag case of the second OFF condition uses signalFLAG and
                            // FLAGSimulationIO at OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("O_MLT"))
                        {
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                            addUC.btnOff2.Visibility = Visibility.Visible;
                            // For an old multi item in this slot, the label is taken straight from
                            // signalitem_4.strName rather than built from a resource key and
                            // number, so it shows the stored name text.
                            addUC.OFF2_Lump_Name.Text = MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName;
                            if (MainWindow.m_CommonData.signalOldMulti[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            // The ON/OFF collection for this slot is chosen by strPeriod4: "FF00"
                            // selects the ON collection, and anything else selects the OFF
                            // collection.
                            if (MainWindow.m_CommonData.programData_OUT[i].strPeriod4 == "FF00")
                            {
                                addUC.OFF2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.OFF2_Lump_Index];
                            }
                            else
                            {
                                addUC.OFF2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.OFF2_Lump_Index];
                            }
                            addUC.OFF2_Lump.IsEnabled = true;
                            addUC.OFF2_Lump_Index = addUC.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("N_MLT"))
                        {
                            // A new multi item in the second OFF slot shows btnOff2 and is
                            // labelled from the "NewMulti" resource plus its number.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                            addUC.btnOff2.Visibility = Visibility.Visible;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalNewMulti[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.OFF2_Lump_Index];
                            addUC.OFF2_Lump.IsEnabled = true;
                            addUC.OFF2_Lump_Index = addUC.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("ETHER"))
                        {
                            // The Ether case fills OFF2's label, memo and lamp from the Ether
                            // arrays at OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalEther[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.OFF2_Lump_Index];
                        }


                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("RUN"))
                        {
                            // RUN here binds the single RUNSimulationIO object and hides the OFF2
                            // memo grid.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("RUN") as String;
                            addUC.OFF2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.OFF2_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("ON_Condition"))
                        {
                            // As in the first OFF slot, ON_Condition binds the row's own
                            // OUTSimulationIO[i].
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("ON_Condition") as String;
                            addUC.OFF2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.OFF2_Lump.DataContext = m_SimulationData.OUTSimulationIO[i];
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("Time"))
                        {
                            // strPeriod4 plays the role for OFF2 that strPeriod2 plays for OFF1,
                            // choosing T1, T2 or the strPeriodTime2_Disp text.
                            if (MainWindow.m_CommonData.programData_OUT[i].strPeriod4 == "FE00")
                            {
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = "T1";
                                Off2Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                                // The second timer binds OFFTimer2, so the two OFF timers of one
                                // row show separate values.
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                            else if (MainWindow.m_CommonData.programData_OUT[i].strPeriod4 == "FE01")
                            {
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = "T2";
                                Off2Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                            else
                            {
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = MainWindow.m_CommonData.programData_OUT[i].strPeriodTime2_Disp;
                                Off2Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("T1"))
                        {
                            // A name containing "T1" (after the Time test) shows T1 with the
                            // OFFTimer2 binding of this slot.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                            Off2Time.SecElapsed.Content = "T1";
                            Off2Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                            Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                            TimeFlg = true;
                        }
                        else if (MainWindow.m_CommonData.programData_OUT[i].signalitem_4.strName_origin.Contains("T2"))
                        {
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                            Off2Time.SecElapsed.Content = "T2";
                            Off2Time.NowTime.DataContext = m_SimulationData.OUTSimulationIO[i];
                            Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                            TimeFlg = true;
                        }
                        // Same suppress-then-reset rule as for OFF1, so TimeFlg is false again
                        // before the next enabled output is processed.
                        if (TimeFlg == false)
                        {
                            if (MainWindow.m_CommonData.programData_OUT[i].strPeriod4 == "FF00")
                            {
                                addUC.OFF2_ONOFF.Content = "ON";
                            }
                            else if (MainWindow.m_CommonData.programData_OUT[i].strPeriod4 == "FF01")
                            {
                                addUC.OFF2_ONOFF.Content = "OFF";
                            }
                        }
                        else
                        {
                            TimeFlg = false;
                        }
                    }
                    else
                    {
                        // The second OFF slot is marked Non only when the join code is "00".
                        addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Non;
                    }
                    //出力パターン
                    if (MainWindow.m_CommonData.programData_OUT[i].HowOUT == 0)
                    {
                        // HowOUT 0 shows plain "ON". Values 1 to 3 read the repeat-output resource
                        // texts, and any other value leaves OUT_Pattern unchanged.
                        addUC.OUT_Pattern.Content = "ON";
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].HowOUT == 1)
                    {
                        // Each repeat pattern has its own resource key, so the pattern text
                        // follows the loaded language dictionary.
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_1") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].HowOUT == 2)
                    {
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_2") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_OUT[i].HowOUT == 3)
                    {
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_3") as String;
                    }

                    // Adds the finished row, so SimOutPanel ends up with one row per enabled
                    // output, in slot order.
                    SimOutPanel.Items.Add(addUC);
                }
            }
            // Repeats the whole construction for flag slots 0 to Common.FLAG_NUM - 1. Here the
            // row's own state, its label and its ON_Condition references point at the flag arrays
            // instead of the output arrays.
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                if (MainWindow.m_CommonData.programData_FLAG[i].Output_Enable == true)
                {
                    // Flag rows get the same back-reference, resources and Simu mode as output
                    // rows before their parts are filled.
                    UserControls.UC_Debug addUC = new UserControls.UC_Debug();
                    addUC.SimulationWin = this;
                    addUC.RD = this.Resources;
                    addUC.WinType = RalleRia.Forms.DebugMultiWin.MonitorOrSimlation.Simu;
                    //　表示用
                    addUC.Output_Lump_Name.Text = this.FindResource("FLAG") as String + (i + 1).ToString();
                    // The row's memo comes from signalFLAG[i], with "----" when it is empty.
                    if (MainWindow.m_CommonData.signalFLAG[i].strMemo.Length != 0)
                    {
                        addUC.Output_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[i].strMemo;
                    }
                    else
                    {
                        addUC.Output_Lump_Memo.Text = "----";
                    }
                    // The flag row's main lamp follows FLAGSimulationIO[i], the same element the
                    // flag ON_Condition references bind to below.
                    addUC.Output_Lump.DataContext = m_SimulationData.FLAGSimulationIO[i];

                    //条件１
                    if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo != "")
                    {
                        // Same one-based parse as for outputs: a stored "1" becomes index 0.
                        addUC.ON1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo) - 1;
                    }
                    //添字をつけるのあり側
                    if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("IN") &&
                        !MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        // The INIT exclusion matters here for the same reason: "INIT" contains
                        // "IN", and without it INIT items would never reach the INIT branch.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        //出力のき
                        addUC.ON1_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalIN[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("OUT"))
                    {
                        // A flag can be conditioned on any output. The lamp then shares the
                        // OUTSimulationIO element that the output's own row shows.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOUT[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("FLAG"))
                    {
                        // A flag can reference another flag or itself. In that case this lamp and
                        // the row lamp bind the same FLAGSimulationIO element.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.ON1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("O_MLT"))
                    {
                        // Old multi references in flag rows show btnOn1 and use the same ON/OFF
                        // collection rule based on strCondition1_2.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                        addUC.btnOn1.Visibility = Visibility.Visible;
                        addUC.ON1_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        // Only "01" selects OldMultiSimulationIO_ON. Every other value binds the
                        // OFF collection.
                        if (MainWindow.m_CommonData.programData_FLAG[i].strCondition1_2 == "01")
                        {
                            addUC.ON1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.ON1_Lump_Index];
                        }
                        else
                        {
                            addUC.ON1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.ON1_Lump_Index];
                        }
                        addUC.ON1_Lump.IsEnabled = true;
                        addUC.ON1_Lump_Index = addUC.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("N_MLT"))
                    {
                        // New multi references bind the single NewMultiSimulationIO collection and
                        // are explicitly enabled.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                        addUC.btnOn1.Visibility = Visibility.Visible;
                        addUC.ON1_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.ON1_Lump_Index];
                        addUC.ON1_Lump.IsEnabled = true;
                        addUC.ON1_Lump_Index = addUC.ON1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("ETHER"))
                    {
                        // An Ether reference in a flag row is labelled, given a memo and bound
                        // like the Ether case for outputs.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strNo;
                        if (MainWindow.m_CommonData.signalEther[addUC.ON1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.ON1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.ON1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.ON1_Lump_Memo.Text = "----";
                        }
                        addUC.ON1_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.ON1_Lump_Index];
                    }

                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("RUN"))
                    {
                        // RUN and INIT bind single objects, so the memo grid is hidden and no
                        // index is used.
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("RUN") as String;
                        addUC.ON1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.ON1_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_1.strName_origin.Contains("INIT"))
                    {
                        addUC.ON1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.ON1_Lump_Name.Text = this.FindResource("INIT") as String;
                        addUC.ON1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.ON1_Lump.DataContext = m_SimulationData.INITSimulationIO;
                    }
                    // Only "01" shows ON and "02" shows OFF. Any other value shows "-".
                    if (MainWindow.m_CommonData.programData_FLAG[i].strCondition1_2 == "01")
                    {
                        addUC.ON1_ONOFF.Content = "ON";
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strCondition1_2 == "02")
                    {
                        addUC.ON1_ONOFF.Content = "OFF";
                    }
                    else
                    {
                        addUC.ON1_ONOFF.Content = "-";
                    }

                    //条件2
                    if (MainWindow.m_CommonData.programData_FLAG[i].strJoin == "00")
                    {
                        // Join "00" hides all four second-condition controls. Every other code
                        // fills them in below.
                        addUC.ON_AndOr.Visibility = Visibility.Hidden;
                        addUC.ON2_Lump.Visibility = Visibility.Hidden;
                        addUC.ON2_ONOFF.Visibility = Visibility.Hidden;
                        addUC.ON2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strJoin == "01")
                    {
                        addUC.ON_AndOr.Content = this.FindResource("AND") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strJoin == "02")
                    {
                        addUC.ON_AndOr.Content = this.FindResource("OR") as String;
                    }
                    if (MainWindow.m_CommonData.programData_FLAG[i].strJoin != "00")
                    {
                        // The second ON reference's one-based number is parsed into
                        // ON2_Lump_Index.
                        if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo != "")
                        {
                            addUC.ON2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo) - 1;
                        }
                        //添字をつけるのあり側
                        if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("IN") &&
                            !MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            // The input case of the second condition reads signalIN and
                            // INSimulationIO at ON2_Lump_Index.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            //出力のき
                            addUC.ON2_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalIN[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.ON2_Lump_Index];
                        }
                        
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("OUT"))
                        {
                            // The output case of the second condition reads the output arrays at
                            // ON2_Lump_Index.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOUT[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("FLAG"))
                        {
                            // The flag case of the second condition reads the flag arrays at
                            // ON2_Lump_Index.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.ON2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("O_MLT"))
                        {
                            // The old multi case of the second condition takes its ON/OFF
                            // collection from strCondition2_2.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                            addUC.btnOn2.Visibility = Visibility.Visible;
                            addUC.ON2_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalOldMulti[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            if (MainWindow.m_CommonData.programData_FLAG[i].strCondition2_2 == "01")
                            {
                                addUC.ON2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.ON2_Lump_Index];
                            }
                            else
                            {
                                addUC.ON2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.ON2_Lump_Index];
                            }
                            addUC.ON2_Lump.IsEnabled = true;
                            addUC.ON2_Lump_Index = addUC.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("N_MLT"))
                        {
                            // The new multi case of the second condition shows btnOn2 and enables
                            // the lamp.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                            addUC.btnOn2.Visibility = Visibility.Visible;
                            addUC.ON2_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalNewMulti[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.ON2_Lump_Index];
                            addUC.ON2_Lump.IsEnabled = true;
                            addUC.ON2_Lump_Index = addUC.ON2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("ETHER"))
                        {
                            // The Ether case of the second condition follows the same pattern as
                            // the first.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strNo;
                            if (MainWindow.m_CommonData.signalEther[addUC.ON2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.ON2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.ON2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.ON2_Lump_Memo.Text = "----";
                            }
                            addUC.ON2_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.ON2_Lump_Index];
                        }


                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("RUN"))
                        {
                            // The RUN case of the second condition binds the single
                            // RUNSimulationIO object.
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("RUN") as String;
                            addUC.ON2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.ON2_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_2.strName_origin.Contains("INIT"))
                        {
                            // INIT is reachable here only because the first test excluded names
                            // containing "INIT".
                            addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.ON2_Lump_Name.Text = this.FindResource("INIT") as String;
                            addUC.ON2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.ON2_Lump.DataContext = m_SimulationData.INITSimulationIO;
                        }
                        // The second condition's ON/OFF text follows the 01/02 mapping, with "-"
                        // for anything else.
                        if (MainWindow.m_CommonData.programData_FLAG[i].strCondition2_2 == "01")
                        {
                            addUC.ON2_ONOFF.Content = "ON";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strCondition2_2 == "02")
                        {
                            addUC.ON2_ONOFF.Content = "OFF";
                        }
                        else
                        {
                            addUC.ON2_ONOFF.Content = "-";
                        }
                    }
                    else
                    {
                        // The Non type marks the absent second ON condition.
                        addUC.ON2_Type = UserControls.UC_Debug.IO_Type.Non;
                    }

                    //ステイタス 実行時間、計数
                    if (MainWindow.m_CommonData.programData_FLAG[i].strStatus == "0001")
                    {
                        // In the flag status blocks, the timing readouts bind to
                        // FLAGSimulationIO[i] rather than an output element.
                        Debug_Then Then = new Debug_Then();
                        Then.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        // Same wait-time mapping: FE00 gives T1, FE01 gives T2, and otherwise the
                        // display text is shown.
                        if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE00")
                        {
                            Then.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE01")
                        {
                            Then.SecLater.Content = "T2";
                        }
                        else
                        {
                            Then.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[i].strWaitTime_Disp;
                        }
                        addUC.State_panel.Children.Add(Then);
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strStatus == "0002")
                    {
                        // Status "0002" for a flag adds the Debug_Timer block.
                        Debug_Timer Timer = new Debug_Timer();
                        Timer.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE00")
                        {
                            Timer.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE01")
                        {
                            Timer.SecLater.Content = "T2";
                        }
                        else
                        {
                            Timer.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[i].strWaitTime_Disp;
                        }
                        addUC.State_panel.Children.Add(Timer);
                    }
                    else
                    {
                        // Any status other than 0001 or 0002 adds the counting block. Both of its
                        // readouts bind the flag's element and its target count comes from
                        // strStatusCount_Disp.
                        Debug_Count Count = new Debug_Count();
                        Count.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        Count.NowCount.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE00")
                        {
                            Count.SecLater.Content = "T1";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strWaitTime == "FE01")
                        {
                            Count.SecLater.Content = "T2";
                        }
                        else
                        {
                            Count.SecLater.Content = MainWindow.m_CommonData.programData_FLAG[i].strWaitTime_Disp;
                        }
                        Count.CountNum.Content = MainWindow.m_CommonData.programData_FLAG[i].strStatusCount_Disp;
                        addUC.State_panel.Children.Add(Count);
                    }

                    //OFF条件

                    if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo != "")
                    {
                        // The first OFF reference of a flag is parsed from signalitem_3 into
                        // OFF1_Lump_Index.
                        addUC.OFF1_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo) - 1;
                    }
                    //添字をつけるのあり側
                    if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("IN") &&
                        !MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("INIT"))
                    {
                        // The OFF chain for flags has the same keyword order and the same INIT
                        // exclusion on the IN test.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        //出力のき
                        addUC.OFF1_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalIN[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("OUT"))
                    {
                        // The output case of the OFF condition binds OUTSimulationIO at
                        // OFF1_Lump_Index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOUT[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("FLAG"))
                    {
                        // The flag case of the OFF condition binds FLAGSimulationIO at
                        // OFF1_Lump_Index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalFLAG[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.OFF1_Lump_Index];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("O_MLT"))
                    {
                        // For old multi items, strPeriod2 "FF00" selects the ON collection here
                        // too.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                        addUC.btnOff1.Visibility = Visibility.Visible;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("OldMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalOldMulti[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 == "FF00")
                        {
                            addUC.OFF1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.OFF1_Lump_Index];
                        }
                        else
                        {
                            addUC.OFF1_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.OFF1_Lump_Index];
                        }
                        addUC.OFF1_Lump.IsEnabled = true;
                        addUC.OFF1_Lump_Index = addUC.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("N_MLT"))
                    {
                        // The new multi case of the OFF condition shows btnOff1 and enables the
                        // lamp.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                        addUC.btnOff1.Visibility = Visibility.Visible;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalNewMulti[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.OFF1_Lump_Index];
                        addUC.OFF1_Lump.IsEnabled = true;
                        addUC.OFF1_Lump_Index = addUC.OFF1_Lump_Index;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("ETHER"))
                    {
                        // The Ether case of the OFF condition uses the Ether arrays at
                        // OFF1_Lump_Index.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strNo;
                        if (MainWindow.m_CommonData.signalEther[addUC.OFF1_Lump_Index].strMemo.Length != 0)
                        {
                            addUC.OFF1_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.OFF1_Lump_Index].strMemo;
                        }
                        else
                        {
                            addUC.OFF1_Lump_Memo.Text = "----";
                        }
                        addUC.OFF1_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.OFF1_Lump_Index];
                    }


                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("RUN"))
                    {
                        // RUN in the OFF slot binds the single RUNSimulationIO object.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("RUN") as String;
                        addUC.OFF1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.OFF1_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("ON_Condition"))
                    {
                        // In a flag row, ON_Condition binds FLAGSimulationIO[i], this flag's own
                        // element, rather than an output element.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Lump_Name.Text = this.FindResource("ON_Condition") as String;
                        addUC.OFF1_Lump_MemoGrid.Visibility = Visibility.Hidden;
                        addUC.OFF1_Lump.DataContext = m_SimulationData.FLAGSimulationIO[i];
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("Time"))
                    {
                        // The Time OFF label again depends on strPeriod2, and the readout binds
                        // OFFTimer1 on the flag's element.
                        if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 == "FE00")
                        {
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = "T1";
                            Off1Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            TimeFlg = true;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 == "FE01")
                        {
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = "T2";
                            Off1Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            TimeFlg = true;
                        }
                        else
                        {
                            // Any strPeriod2 other than FE00 or FE01 shows strPeriodTime1_Disp as
                            // the timer label.
                            addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF1_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                            Off1Time.SecElapsed.Content = MainWindow.m_CommonData.programData_FLAG[i].strPeriodTime1_Disp;
                            Off1Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                            Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                            addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                            TimeFlg = true;
                        }
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("T1"))
                    {
                        // A name containing "T1" shows T1 and binds OFFTimer1 for the first OFF
                        // slot.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Panel.Children.Clear();
                        RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                        Off1Time.SecElapsed.Content = "T1";
                        Off1Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                        TimeFlg = true;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_3.strName_origin.Contains("T2"))
                    {
                        // A name containing "T2" shows T2 with the same OFFTimer1 binding.
                        addUC.OFF1_Type = UserControls.UC_Debug.IO_Type.Else;
                        addUC.OFF1_Panel.Children.Clear();
                        RalleRia.UserControls.Debug_OffTime Off1Time = new RalleRia.UserControls.Debug_OffTime();
                        Off1Time.SecElapsed.Content = "T2";
                        Off1Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        Off1Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer1"));
                        addUC.OFF1_Panel_Time.Children.Add(Off1Time);
                        TimeFlg = true;
                    }
                    // TimeFlg still carries over from earlier code in this method, so this reset
                    // keeps OFF2 and later flags from skipping their labels.
                    if (TimeFlg == false)
                    {
                        if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 == "FF00")
                        {
                            addUC.OFF1_ONOFF.Content = "ON";
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod2 == "FF01")
                        {
                            addUC.OFF1_ONOFF.Content = "OFF";
                        }
                    }
                    else
                    {
                        TimeFlg = false;
                    }
                    //OFF条件2
                    if (MainWindow.m_CommonData.programData_FLAG[i].strPerJoin == "00")
                    {
                        // Join "00" hides the flag's second OFF condition.
                        addUC.OFF_AndOr.Visibility = Visibility.Hidden;
                        addUC.OFF2_Panel.Visibility = Visibility.Hidden;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strPerJoin == "01")
                    {
                        addUC.OFF_AndOr.Content = this.FindResource("AND") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strPerJoin == "02")
                    {
                        addUC.OFF_AndOr.Content = this.FindResource("OR") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].strPerJoin == "03")
                    {
                        // Join code "03" shows the "After" text for flags as well as for outputs.
                        addUC.OFF_AndOr.Content = this.FindResource("After") as String;
                    }
                    if (MainWindow.m_CommonData.programData_FLAG[i].strPerJoin != "00")
                    {
                        if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo != "")
                        {
                            // The second OFF reference is parsed from signalitem_4 into
                            // OFF2_Lump_Index.
                            addUC.OFF2_Lump_Index = int.Parse(MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo) - 1;
                        }
                        //添字をつけるのあり側
                        if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("IN") &&
                            !MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("INIT"))
                        {
                            // The input case of the second OFF condition reads the input arrays at
                            // OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            //出力のき
                            addUC.OFF2_Lump_Name.Text = this.FindResource("IN") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalIN[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalIN[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.INSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("OUT"))
                        {
                            // The output case of the second OFF condition binds OUTSimulationIO at
                            // OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("OUT") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalOUT[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOUT[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.OUTSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("FLAG"))
                        {
                            // The flag case of the second OFF condition binds FLAGSimulationIO at
                            // OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("FLAG") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalFLAG[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalFLAG[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.FLAGSimulationIO[addUC.OFF2_Lump_Index];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("O_MLT"))
                        {
                            // The old multi label here is signalitem_4.strName itself, as in the
                            // output rows.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.OldMulti;
                            addUC.btnOff2.Visibility = Visibility.Visible;
                            addUC.OFF2_Lump_Name.Text = MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName;
                            if (MainWindow.m_CommonData.signalOldMulti[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalOldMulti[addUC.OFF2_Lump_Index].strMemo;
                            }
                            // The strPeriod4 code "FF00" picks the ON collection, and every other
                            // value picks the OFF collection.
                            if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 == "FF00")
                            {
                                addUC.OFF2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_ON[addUC.OFF2_Lump_Index];
                            }
                            else
                            {
                                addUC.OFF2_Lump.DataContext = m_SimulationData.OldMultiSimulationIO_OFF[addUC.OFF2_Lump_Index];
                            }
                            addUC.OFF2_Lump.IsEnabled = true;
                            addUC.OFF2_Lump_Index = addUC.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("N_MLT"))
                        {
                            // The new multi case of the second OFF condition shows btnOff2 and
                            // enables the lamp.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.NewMulti;
                            addUC.btnOff2.Visibility = Visibility.Visible;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("NewMulti") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalNewMulti[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalNewMulti[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.NewMultiSimulationIO[addUC.OFF2_Lump_Index];
                            addUC.OFF2_Lump.IsEnabled = true;
                            addUC.OFF2_Lump_Index = addUC.OFF2_Lump_Index;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("ETHER"))
                        {
                            // The Ether case of the second OFF condition uses the Ether arrays at
                            // OFF2_Lump_Index.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("Ether") as String + MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strNo;
                            if (MainWindow.m_CommonData.signalEther[addUC.OFF2_Lump_Index].strMemo.Length != 0)
                            {
                                addUC.OFF2_Lump_Memo.Text = MainWindow.m_CommonData.signalEther[addUC.OFF2_Lump_Index].strMemo;
                            }
                            else
                            {
                                addUC.OFF2_Lump_Memo.Text = "----";
                            }
                            addUC.OFF2_Lump.DataContext = m_SimulationData.EtherSimulationIO[addUC.OFF2_Lump_Index];
                        }


                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("RUN"))
                        {
                            // The RUN case of the second OFF condition binds the single
                            // RUNSimulationIO object.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("RUN") as String;
                            addUC.OFF2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.OFF2_Lump.DataContext = m_SimulationData.RUNSimulationIO;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("ON_Condition"))
                        {
                            // ON_Condition in the second OFF slot also binds this flag's own
                            // FLAGSimulationIO[i].
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Lump_Name.Text = this.FindResource("ON_Condition") as String;
                            addUC.OFF2_Lump_MemoGrid.Visibility = Visibility.Hidden;
                            addUC.OFF2_Lump.DataContext = m_SimulationData.FLAGSimulationIO[i];
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("Time"))
                        {
                            // A Time reference in the second OFF slot binds OFFTimer2, with its
                            // label chosen from strPeriod4.
                            if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 == "FE00")
                            {
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = "T1";
                                Off2Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                            else if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 == "FE01")
                            {
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = "T2";
                                Off2Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                            else
                            {
                                // Any strPeriod4 other than FE00 or FE01 shows strPeriodTime2_Disp
                                // as the label.
                                addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                                addUC.OFF2_Panel.Children.Clear();
                                RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                                Off2Time.SecElapsed.Content = MainWindow.m_CommonData.programData_FLAG[i].strPeriodTime2_Disp;
                                Off2Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                                Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                                addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                                TimeFlg = true;
                            }
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("T1"))
                        {
                            // A "T1" name in the second OFF slot shows T1 and binds OFFTimer2.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                            Off2Time.SecElapsed.Content = "T1";
                            Off2Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                            Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                            TimeFlg = true;
                        }
                        else if (MainWindow.m_CommonData.programData_FLAG[i].signalitem_4.strName_origin.Contains("T2"))
                        {
                            // A "T2" name in the second OFF slot shows T2 and binds OFFTimer2.
                            addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Else;
                            addUC.OFF2_Panel.Children.Clear();
                            RalleRia.UserControls.Debug_OffTime Off2Time = new RalleRia.UserControls.Debug_OffTime();
                            Off2Time.SecElapsed.Content = "T2";
                            Off2Time.NowTime.DataContext = m_SimulationData.FLAGSimulationIO[i];
                            Off2Time.NowTime.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("OFFTimer2"));
                            addUC.OFF2_Panel_Time.Children.Add(Off2Time);
                            TimeFlg = true;
                        }
                        // The last reset in each pass, so the next flag starts with TimeFlg false.
                        if (TimeFlg == false)
                        {
                            if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 == "FF00")
                            {
                                addUC.OFF2_ONOFF.Content = "ON";
                            }
                            else if (MainWindow.m_CommonData.programData_FLAG[i].strPeriod4 == "FF01")
                            {
                                addUC.OFF2_ONOFF.Content = "OFF";
                            }
                        }
                        else
                        {
                            TimeFlg = false;
                        }
                    }
                    else
                    {
                        // Marks the second OFF slot as absent when the join code is "00".
                        addUC.OFF2_Type = UserControls.UC_Debug.IO_Type.Non;
                    }
                    //出力パターン
                    if (MainWindow.m_CommonData.programData_FLAG[i].HowOUT == 0)
                    {
                        // The flag's output pattern uses the same mapping as outputs: 0 shows ON,
                        // 1 to 3 show resource texts, and other values leave the label unchanged.
                        addUC.OUT_Pattern.Content = "ON";
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].HowOUT == 1)
                    {
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_1") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].HowOUT == 2)
                    {
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_2") as String;
                    }
                    else if (MainWindow.m_CommonData.programData_FLAG[i].HowOUT == 3)
                    {
                        addUC.OUT_Pattern.Content = this.FindResource("RepestOutput_3") as String;
                    }

                    // Flag rows go to SimFlagListBox, separate from the output rows in
                    // SimOutPanel.
                    SimFlagListBox.Items.Add(addUC);
                }
            }

            // Runs only after both loops have added their rows and bound every DataContext, so it
            // starts with the complete set of rows in place.
            DataInSimulate();
        }
    }
}
