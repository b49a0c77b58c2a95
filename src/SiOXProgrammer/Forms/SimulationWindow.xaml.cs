/*
 * Holds the state of a simulation window. Two static objects are shared by every instance. The
 * rest is per window: relay condition and timer-span settings, blink counters, simulated output
 * and input words, timer values, thread references and checkbox bit masks. Two pass-through
 * properties expose the simulation operation and main window objects. Those properties store and
 * return their backing fields with no checks, so a null assignment is kept as it is.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Microsoft.Win32;

using RalleRia;
using SiOXProgrammer;
using SiOXProgrammer.Define;
using SiOXProgrammer.Class;



namespace SiOXProgrammer.Forms
{
    /// <summary>
    /// SimulationWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimulationWindow : Window
    {

        /// <summary>
        /// Static, so a single instance is created when the type is initialized and is shared by
        /// every SimulationWindow. A change made through one window is visible to all the others.
        /// </summary>
        public static SimulationOperation_IO m_SimulationOperationData = new SimulationOperation_IO();
        public static SimulationData m_SimulationData = new SimulationData();

        #region フィールド

        private MainWindow _MainWin;
        private SimOperation _SimOperation;
        private bool bScrollFlg = false; // スクロールフラグ

        #region SIM用リレーステータス

        /// <summary>
        /// Each condition field starts from RelayMethodFlag.Normal, cast to uint and then widened
        /// to UInt64, so its numeric value is unchanged by the conversion.
        /// </summary>
        private UInt64 Cond1_Method = (uint)RelayMethodFlag.Normal;
        private UInt64 Cond2_Method = (uint)RelayMethodFlag.Normal;
        private UInt64 Cond3_Method = (uint)RelayMethodFlag.Normal;
        private UInt64 Cond4_Method = (uint)RelayMethodFlag.Normal;
        private UInt64 Cond5_Method = (uint)RelayMethodFlag.Normal;
        /// <summary>
        /// Both timer span fields start at TimerSpanFlag.Span1S, widened to UInt64 in the same way
        /// as the condition fields.
        /// </summary>
        private UInt64 Span1_Method = (uint)TimerSpanFlag.Span1S;
        private UInt64 Span2_Method = (uint)TimerSpanFlag.Span1S;

        #endregion

        #region SIM用点滅カウントフラグ

        // 点滅カウントフラグ１‥＞LCD２行目
        private int Flash_flag1;
        // 点滅カウント値１
        private int Flash_CNT1;
        // 点滅実行カウント値１
        private int Flash_Span1;
        // 点灯継続時間１
        private int Flash_ON_Span1;
        // 消灯継続時間１
        private int Flash_OFF_Span1;

        // 点滅カウントフラグ２‥＞LCD５行目
        private int Flash_flag2;
        // 点滅カウント値２
        private int Flash_CNT2;
        // 点滅実行カウント値２
        private int Flash_Span2;
        // 点灯継続時間２
        private int Flash_ON_Span2;
        // 消灯継続時間２
        private int Flash_OFF_Span2;

        // 点滅カウントフラグ３‥＞LCD４行目
        private int Flash_flag3;
        // 点滅カウント値３
        private int Flash_CNT3;
        // 点滅実行カウント値３
        private int Flash_Span3;
        // 点灯継続時間３
        private int Flash_ON_Span3;
        // 消灯継続時間３
        private int Flash_OFF_Span3;
        #endregion

        #region SIM用ラン初期時点滅カウントフラグ

        // ラン初期用点滅カウント値３
        private int RUN_INI_CNT;
        // ラン初期用点滅カウントフラグ３
        private int RUN_INI_flag;
        // ラン初期用点滅実行カウント値３
        private int RUN_INI_Span;

        #endregion

        private int P_temp6;

        const int PartOfCommandLength = 5;

        int aaa;
        int RUN_OFF_memo = 0;   // Runリレー点灯状態を保存

        #region SIM用出力リレー値

        /// <summary>
        /// The output words are unsigned 64-bit values. SET_IN and SET_Ether are signed Int64
        /// instead, so a value with its top bit set reads as negative in them.
        /// </summary>
        private UInt64 SET_OUT = 0;
        private UInt64 SET_OUT2 = 0;
        private UInt64 SET_OUT3 = 0;
        private UInt64 SET_OUT4 = 0;
        private UInt64 SET_OUT5 = 0;
        private UInt64 SET_OUT6 = 0;
        private UInt64 SET_OUT7 = 0;
        private UInt64 SET_OUT8 = 0;
        private UInt64 SET_OUT9 = 0;
        private Int64 SET_IN = 0;
        private bool SET_RUN = false;
        private Int64 SET_Ether = 0;
        #endregion

        /// <summary>
        /// All four timer values start at zero.
        /// </summary>
        private Int64 S_TIMER1 = 0;
        private Int64 S_TIMER2 = 0;
        private Int64 SET_TIMER1 = 0;
        private Int64 SET_TIMER2 = 0;

        const int _NeedIndexOfPRG = 12; // プログラムエリアの開始インデックス(16進数8文字×n)・‥実使用は12以上からと定義・・ver.3.05.xよりOFFSET4文字追加に伴い、＋1

        private MainWindow m_frmMain;       // メインフォームへの参照

        /// <summary>
        /// m_Thread is set to null explicitly, while m_Thread2 and m_Thread3 get null as the
        /// default for unassigned reference fields.
        /// </summary>
        private Thread m_Thread = null;     // 自スレッドの参照
        private Thread m_Thread2;
        private Thread m_Thread3;
        private bool m_bExitFlg = false;    // 終了開始フラグ

        /// <summary>
        /// Private event of type EventHandler. It stays null until a handler is added, and only
        /// this class can subscribe to it or raise it.
        /// </summary>
        private event EventHandler m_GetEvt;

        private bool m_arrRun = false;


        private UInt64 SET_OUTPUT = 0;
        private UInt64 OUT_Temp = 0;
        private UInt64 Relay_OUT = 0;
        private UInt64 Relay_OUT2 = 0;
        private UInt64 Relay_OUT3 = 0;
        private UInt64 Relay_OUT4 = 0;
        private UInt64 Relay_OUT5 = 0;
        private UInt64 Relay_OUT6 = 0;
        private UInt64 Relay_OUT7 = 0;
        private UInt64 Relay_OUT8 = 0;
        private UInt64 Relay_OUT9 = 0;


        const int _NeedIndexForProgramStore = 21; // 登録命令文取得のために必要なインデックス・・・0 からスタートしない理由は、ヘッダ文字を使用することによるデータ位置ずれをさけるため

        private UInt64 SET_EX_OUT = 0;

        const int TheAmountInOneIndexData = 64; // 1インデックス内の要素数

        private UInt64 temp_SET_CHECKBOX_ON = 0;
        private UInt64 temp_SET_CHECKBOX_OFF = 0;


        /// <summary>
        /// The ON, OFF and ON/OFF masks, their temp_ counterparts and the mismatch mask all start
        /// at zero, so no bit is set in any of them until one is assigned.
        /// </summary>
        private UInt64 SET_CHECKBOX_OFF = 0;
        private UInt64 SET_CHECKBOX_ON = 0;
        private UInt64 temp_SET_CHECKBOX_ONOFF = 0;
        private UInt64 SET_CHECKBOX_ONOFF = 0;
        private UInt64 SET_CHECKBOX_ONOFF_Mismatch = 0;//ON/OFF反転Mismatch

        #endregion

        #region 画面要素

        /// <summary>
        /// These controls are declared internal rather than private, so other code in the same
        /// assembly can reach them. Each holds null until it is assigned.
        /// </summary>
        internal DockPanel RootPanel;
        internal Grid ListGrid;
        internal ListBox SimOutPanel;
        internal ListBox SimFlagListBox;

        #endregion

        #region プロパティ

        /// <summary>
        /// シュミレーション処理用オブジェクトを取得または設定する。
        /// </summary>
        public SimOperation SimOperation
        {
            // Reads and replaces the backing field directly, with no null check and no change
            // notification.
            get { return this._SimOperation; }
            set { this._SimOperation = value; }
        }

        /// <summary>
        /// メインウィンドゥオブジェクトを取得または設定する。
        /// </summary>
        public MainWindow MainWin
        {
            get { return this._MainWin; }
            set { this._MainWin = value; }
        }

        #endregion
    }
}
