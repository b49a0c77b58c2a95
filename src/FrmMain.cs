/*
 * Holds the fields, constructors and splash-screen helpers of the main programmer form. Both
 * constructors build the designer controls with InitializeComponent, publish the form through the
 * static _FrmMainInstance, and hide the horizontal scroll bars of the two user-program panels. The
 * search windows and the splash form are kept in static fields, so every FrmMain instance shares
 * one reference to each. StartThread creates the splash form into the static fs and runs its
 * message loop on the calling thread, so CloseSplash has to be called later from a different
 * thread; it closes the splash through Invoke. Editing, printing, Ethernet, undo/redo and memo
 * state sits in instance fields, with the start values given here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Printing;
using System.Threading;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Resources;

namespace RalleRia
{
    /// <summary>
    /// プログラマメイン画面
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Starts as IntPtr.Zero until it is assigned.
        /// </summary>
        private IntPtr deviceNotificationHandle;
        /// <summary>フラグメモ枠分割開始位置番号</summary>
        private int nStartNum;
        /// <summary>表示中の検索WindowObject</summary>
        public FormSearch Search { get => formSearchReplace; set => formSearchReplace = value; }

        /// <summary>新規プロジェクトか判断するフラグ</summary>
        bool FirstPaint = false;
        /// <summary>プロジェクト登録・編集部の枠分け処理用のフラグ</summary>
        bool bEnd = false;
        /// <summary>
        /// Companion flags to bEnd, each starting false when the form is built.
        /// </summary>
        bool bEndEther = false;
        bool bEndFLAG = false;
        bool bEndFLAG2 = false;
        bool bEndc = false;
        bool bEndnc = false;
        /// <summary>印刷 INメモ　OUTメモ　条件枠分け処理用フラグ</summary>
        private int bPrintHukusuNum = 0;
        /// <summary>印刷 フラグメモ　条件枠分け処理用フラグ2</summary>
        private int bPrintHukusuNum2 = 0;
        /// <summary>印刷 パラメータ枠分け処理用フラグ2</summary>
        private bool bPrintParaNum = false;

        /// <summary>印刷ページ数</summary>
        public int nOut = 0,
                   nPrintNum = 0;
        /// <summary>モードスイッチの状態がどちらになっているかのフラグ</summary>
        public int m_Mode = 1;
        /// <summary>
        /// autoDHCP is an int starting at 1, while DHCP_PWOFF below is a string starting at "0", so
        /// code that compares them has to use the matching type.
        /// </summary>
        public int autoDHCP = 1;
        public string DHCP_PWOFF = "0";
        /// <summary>IP割り振り方式のなっているかのフラグ</summary>
        public int IPskip = 0;
        /// <summary>プログレスバーの画像用</summary>
        public int m_ProgressPer = 0;
        /// <summary>演算子選択remenuのundo_redoかを判断するフラグ</summary>
        public int TimeOut_undo = 0,
            dhcp_undo = 0,
            File_undo = 0,  //ファイルからプロジェクトを呼んだフラグ
            Prj_undo = 0;  //プロジェクトを編集したフラグ
        /// <summary>
        /// Both start as empty strings rather than null, so they can be compared or concatenated
        /// before they are first assigned.
        /// </summary>
        public string TCPIP_RJO = "",
            TimeOutSec = "";
        /// <summary>
        /// This on/off flag is a string starting at "0", not a bool.
        /// </summary>
        public string TimeOut_OnOff = "0";
        /// <summary>
        /// Eternetで通信の際の前半2byteの数字
        /// </summary>
        string txtRJO = "1";
        /// <summary>
        /// Eternetで通信の際の4個目のbyteの数字
        /// </summary>
        string txt23 = "0";
        /// <summary>
        /// Eternetで通信の際の6個目のbyteの数字
        /// </summary>
        string txt25 = "0";
        /// <summary>
        /// Eternetで通信の際の7個目のbyteの数字
        /// </summary>
        string txt26 = "0";
        /// <summary>
        /// Start values for the fade: fadein is true and currentAlphaPercent is 0. currentImage
        /// stays null until a bitmap is assigned, so any drawing from it has to wait until then.
        /// </summary>
        bool  fadein = true;
        int currentAlphaPercent = 0;
        Bitmap currentImage;
        /// <summary>
        /// 画面のサイズ拡大したフラグなのかどうか
        /// </summary>
        bool bFlgOver = false;
        /// <summary>
        /// 読み込みの処理終了時のフラグ
        /// </summary>
        public bool Update { get; private set; } = true;

        /// <summary>
        /// 検索文字のバッファ
        /// </summary>
        public string searchTxtIn { get; set; } = "";


        /// <summary>
        /// Static, so the thread running StartThread and the thread calling CloseSplash see the
        /// same splash form; it is null until StartThread runs.
        /// </summary>
        static FrmSplash fs;
        /// <summary>
        /// One lock object, static and so shared by all instances.
        /// </summary>
        static object lockobj = new object();

        /// <summary>
        /// A ToolStripControlHost wraps an ordinary control so it can sit in a tool strip. Both
        /// hosts are null until they are created.
        /// </summary>
        private ToolStripControlHost toolStripCheckBox;
        private ToolStripControlHost toolStripPictureBox;
        private bool NeedFLAGDisplayForDoubleClick;
        /// <summary>
        /// Static, so all FrmMain instances share one search/replace window reference; the instance
        /// property Search reads and writes this field.
        /// </summary>
        private static FormSearch formSearchReplace;
        /// <summary>
        /// The two multi-select search windows are shared the same way and exposed through
        /// multiSearch and newmultiSearch.
        /// </summary>
        private static FormMultiSelsectSearch formMultiSelsectSearch;
        private static FormNewMultiSelsectSearch formNewMultiSelsectSearch;

        /// <summary>
        /// Private multicast event; in this class, handlers are added to it only through the
        /// write-only RegGetEvt property.
        /// </summary>
        private event EventHandler m_GetEvt;

        /// <summary>
        /// Write-only properties: each setter passes its value to the member of the same name in
        /// PascalCase, so callers cannot read the state back through them.
        /// </summary>
        public bool formSearchShow { set { FormSearchShow = value; } }
        public bool formMultiSelectShow { set { FormMultiSelectShow = value; } }
        public bool formNewMultiSelectShow { set { FormNewMultiSelectShow = value; } }
        /// <summary>
        /// Both the getters and the setters use the static fields, so assigning through one form
        /// instance changes what every instance sees.
        /// </summary>
        public FormMultiSelsectSearch multiSearch { get => formMultiSelsectSearch; set => formMultiSelsectSearch = value; }
        public FormNewMultiSelsectSearch newmultiSearch { get => formNewMultiSelsectSearch; set => formNewMultiSelsectSearch = value; }
        /// <summary>
        /// Reads txtCtName.Text on each access, so it returns the text box's current contents
        /// rather than a stored copy.
        /// </summary>
        public string CtNameGet { get { return txtCtName.Text; } }
        /// <summary>
        /// Static and overwritten by each constructor, so it refers to the FrmMain constructed most
        /// recently.
        /// </summary>
        public static FrmMain _FrmMainInstance { get; set; }

        /// <summary>
        /// Field initializers like this one run before any constructor body, so these objects exist
        /// before InitializeComponent is called.
        /// </summary>
        private DeviceManagement myDeviceManagement = new DeviceManagement();
        /// <summary>
        /// Start values: no device path, OverKaizoSize set to true, and an empty sReWord.
        /// </summary>
        private string myDevicePathName = "";
        private bool OverKaizoSize = true;
        private string sReWord = "";
        private ToolTip MenuToolTip = new ToolTip();
        private ToolTip MenuToolTip_ONOFF = new ToolTip();
        private Common.PrintInfo m_PrintInfo = new Common.PrintInfo();
        public WinUsbDevice myWinUsbDevice = new WinUsbDevice();
        /// <summary>
        /// The undo/redo history starts empty. undo_Redo_Data_Check is a separate instance, not an
        /// entry of this list.
        /// </summary>
        private List<Undo_Redo_Data> undo_redo_Data = new List<Undo_Redo_Data>();
        private Undo_Redo_Data undo_Redo_Data_Check = new Undo_Redo_Data();
        /// <summary>
        /// These arrays get their lengths from Common constants, but their elements stay null until
        /// they are filled. The Point arrays below hold value types, so their entries start at
        /// (0,0).
        /// </summary>
        public InputBoxEx[] inputBoxIces = new InputBoxEx[Common.D_IO_NUM];
        public MemoText[] INmemoTexts = new MemoText[Common.D_IN_NUM];
        public MemoText[] OUTmemoTexts = new MemoText[Common.D_OUT_NUM];
        public MemoText[] FLAGmemoTexts = new MemoText[Common.D_NAIBU_O_NUM];
        public MemoText[] EthermemoTexts = new MemoText[Common.D_Ether_NUM];
        public BitSelect[] BitmemoTexts = new BitSelect[Common.D_BIT_NUM];
        public OldBitSelect[] OldBitmemoTexts = new OldBitSelect[Common.D_BIT_NUM];
        /// <summary>
        /// Each point array has the same length as the memo or bit array with the matching name,
        /// because both use the same Common constant.
        /// </summary>
        private Point[] FLAGmemoPoints = new Point[Common.D_NAIBU_O_NUM];
        private Point[] BitmemoPoints = new Point[Common.D_BIT_NUM];
        private Point[] OldBitmemoPoints = new Point[Common.D_BIT_NUM];
        /// <summary>
        /// A separate field from the designer's toolTip1 declared below; the two names differ only
        /// in case.
        /// </summary>
        private ToolTip ToolTip1 = new ToolTip();

        public FrmMain()
        {
             
            // Must come first: the controls used in the rest of the constructor are created here
            // and are null before this call.
            InitializeComponent();
            // Set after InitializeComponent, so code that reads _FrmMainInstance finds the
            // controls already created.
            _FrmMainInstance = this;
            // Only the horizontal scroll bars of the two program panels are hidden; the vertical
            // ones stay as the designer set them.
            pnlUserProgram1.HorizontalScroll.Visible = false;
            pnlUserProgram2.HorizontalScroll.Visible = false;
            // Copies the shared Common.memoRW setting into memoCheck1 at start-up. Setting Checked
            // to a new value raises the box's CheckedChanged event, so any attached handler runs
            // here.
            if(Common.memoRW == true)
            {
                memoCheck1.Checked = true;
            }
            else
            {
                memoCheck1.Checked = false;
            }
        }


        /// <summary>
        /// Does the same setup as the parameterless constructor and also stores the given path in
        /// sioFilePass. It does not copy Common.memoRW into memoCheck1, so the box keeps its
        /// designer state.
        /// </summary>
        public FrmMain( string sioPass)
        {
            
            InitializeComponent();
            _FrmMainInstance = this;
            sioFilePass = sioPass;
            pnlUserProgram1.HorizontalScroll.Visible = false;
            pnlUserProgram2.HorizontalScroll.Visible = false;
        }

        /// <summary>
        /// Write-only. Each assignment adds the handler with +=, so assigning the same delegate
        /// twice subscribes it twice, and this property offers no way to remove one.
        /// </summary>
        public EventHandler RegGetEvt
        {
            set { m_GetEvt += value; }
        }

        /// <summary>
        /// loadする前にスプラッシュ画面を表示する
        /// </summary>
        private static void StartThread()
        {
            // Assigns the static fs before the message loop starts, so another thread can reach
            // the form through CloseSplash once this line has run.
            fs = new FrmSplash();
            fs.StartPosition = FormStartPosition.CenterScreen;
            // Application.Run blocks until the splash form closes, so StartThread only returns
            // after that, and the thread that calls it runs the splash's message loop.
            Application.Run(fs);
        }

        /// <summary>
        /// プロジェクトファイルの読み込みが終わったら
        /// 非表示にする
        /// </summary>
        private static void CloseSplash()
        {
            // If fs is still null or its window handle does not exist yet, the call throws; the
            // catch only writes the message to the console, so in that case the splash may stay
            // open.
            try
            {
                // The method group fs.Close is bound to the dop delegate type so it can be passed
                // to Invoke.
                dop d = fs.Close;
                // Invoke runs Close on the thread that owns the splash form and waits until it
                // finishes, because a form has to be closed from the thread that created it.
                fs.Invoke(d);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }

        /// <summary>
        /// The designer control fields from here to the end are null until InitializeComponent
        /// assigns them.
        /// </summary>
        private IContainer components;
        private PictureBox picLogo;
        private Label lblIn;
        private PictureBox picIn;
        private Label lblMemoIn;
        private PictureBox picMemoIn;
        private PictureBox pic_PanelMemoIn;
        private PictureBox picMemoOut;
        private Label lblMemoOut;
        private PictureBox picOut;
        private Panel pnlOutMemo;
        private Label lblOut;
        private Label lblHardTimer;
        private TextBoxEx txtHardTimerT1;
        private TextBoxEx txtHardTimerT2;
        private PictureBox picSUS;
        private Label lblPoweredBy;
        private Label lblProgram;
        private PictureBox picLine02;
        private Label lbl_INMEMO;
        private PictureBox picLine03;
        private Label lbl_OUTMEMO;
        private Label lblOthers;
        private PictureBox picNewProject;
        private PictureBox picSaveBtn;
        private PictureBox picMonitor;
        private PictureBox picLoadBtn;
        /// <summary>
        /// The designer's tooltip, separate from the ToolTip1, MenuToolTip and MenuToolTip_ONOFF
        /// instances created above.
        /// </summary>
        private ToolTip toolTip1;
        private PictureBox picLine07;
        private PictureBox picLine05;
        private Label lblT1;
        private Label lblT2;
        private ContextMenuStrip RightClickMenu;
        private ToolStripMenuItem ToolStripItem_New;
        private PictureBox picPrint;
        /// <summary>
        /// Printing components; they pair with the page counters and the print layout flags
        /// declared above.
        /// </summary>
        private PrintDocument printDocument;
        private PrintDialog printDialog;
        private Label lblFlash;
        private Label lblInit;
        private Label lblInitsec;
        private TextBoxEx txtRunInitialTime;
        private Panel pnlInMemo;
        private Panel panel_Param;
        private PictureBox pic_PanelMemoOut;
        private ExBox ExMessageBox01;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and declares its own Timer. A
        /// Forms timer raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private PictureBox picMesBox;
        private Label lblMesDel;
        /// <summary>
        /// A second Forms timer, independent of timer1.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private PictureBox picComp;
        private PictureBox icoRead;
        private PictureBox icoWrite;
        private Label lblFlashNo;
        private Label lblFlashNo03;
        private Label lblFlashNo02;
        private Label lblFlashNo01;
        private Label lblFlashInt03;
        private Label lblFlashInt02;
        private Label lblFlashOnTime01;
        private Label lblFlashOnTime03;
        private Label lblFlashOnTime02;
        private TextBoxEx txtFlashInt03;
        private TextBoxEx txtFlashOnTime03;
        private TextBoxEx txtFlashInt02;
        private TextBoxEx txtFlashOnTime02;
        private Label lblFlashOff;
        private Label lblFlashOn;
        private Label lblFlashInt01;
        private TextBoxEx txtFlashInt01;
        private TextBoxEx txtFlashOnTime01;
        private PictureBox picHelp;
        private TextBox txtCtName;
        private Label lblProjectName;
        private Label lblContVer;
        private PictureBox picOutstatus;
        private PictureBox picDuration;
        private PictureBox picStatus;
        private PictureBox picCondition1;
        private Label lblProjectMax;
        private Label lblOutNo;
        private Label lblOutstatus;
        private Label lblDuration;
        private Label lblStatus;
        private Label lblCondition1;
        private PictureBox picOutNo;
        private Panel pnlCondtion;
        private Panel pnlAll;
        private Panel pnlUnder;
        private ToolStripMenuItem ToolStripItem_Copy;
        private ToolStripMenuItem ToolStripItem_Cut;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_Copy;
        private ToolStripMenuItem ToolStripMenuItem_Paste;
        private ToolStripMenuItem ToolStripMenuItem_File;
        private ToolStripMenuItem ToolStripMenuItem_New;
        private ToolStripMenuItem ToolStripMenuItem_Open;
        private ToolStripMenuItem ToolStripMenuItem_Save;
        private ToolStripMenuItem ToolStripMenuItem_Print;
        private ToolStripMenuItem ToolStripItem_Paste;
        private ToolStripMenuItem ToolStripMenuItem_Cut;
        /// <summary>
        /// A custom scrolling panel; both constructors hide its horizontal bar, as they do for
        /// pnlUserProgram2.
        /// </summary>
        private ScrollPanel pnlUserProgram1;
        private Label lblInitTime;
        private Label lblFlashMaxTime;
        private Label lblHardTime;
        private PictureBox picHardTimer;
        private PictureBox picFlash;
        private PictureBox picInit;
        private SplitContainer splitContainer1;
        private ScrollPanel pnlUserProgram2;
        private Label lbl_FLGMEMO;
        private Label lblMemoFlg;
        private Label lblFlg;
        private PictureBox picMemoFlg;
        private PictureBox picFlg;
        private PictureBox pic_PanelMemoFlg;
        private SplitContainer splitContainer2;
        private Label lblCond1_2;
        private PictureBox picCond1_2;
        private Label lblCond1_1;
        private PictureBox picCond1_1;
        private Label lblDur2_2;
        private PictureBox picCond2_2;
        private Label lblDur2_1;
        private PictureBox picCond2_1;
        private RoundGroupBox GrpExample;
        private Label lblEx_Out;
        private Label lblEx_Dur2_6;
        private Label lblEx_Cond1_1;
        private Label lblEx_OutStatus;
        private Label lblEx_Cond1_2;
        private Label lblEx_Dur2_5;
        private Label lblEx_Cond1_3;
        private Label lblEx_Dur2_4;
        private Label lblEx_Cond1_4;
        private Label lblEx_Dur2_3;
        private Label lblEx_Cond1_5;
        private Label lblEx_Dur2_2;
        private Label lblEx_Status1;
        private Label lblEx_Dur2_1;
        private Label lblEx_Status2;
        private Label lblEx_Status4;
        private Label lblEx_Status3;
        private ComboBox cmbLanguage;
        private ContextMenuStrip contextMenuStrip04_04;
        private ContextMenuStrip contextMenuStrip02_01;
        private ContextMenuStrip contextMenuStrip01_05;
        private ContextMenuStrip contextMenuStrip01_04;
        private ContextMenuStrip contextMenuStrip01_03;
        private ContextMenuStrip contextMenuStrip01_02;
        private ContextMenuStrip contextMenuStrip05_01;
        private ContextMenuStrip contextMenuStrip04_03;
        private ContextMenuStrip contextMenuStrip03_01;
        private ContextMenuStrip contextMenuStrip04_01;
        private ContextMenuStrip contextMenuStrip04_02;
        private ContextMenuStrip contextMenuStrip01_01;
        private ContextMenuStrip contextMenuStrip04_05;
        private RoundButton btnWrite;
        private RoundButton btnRead;
        private RoundButtonCenter btnRnow;
        private RoundButtonCenter btnWnow;
        private RoundGroupBox picTopRound;
        private Button btnDelProgram;
        private Button btnDelIn;
        private Button btnDelOut;
        private Button btnDelFlg;
        private Button btnDelParam;
        private Label lblT1Time;
        private Label lblT2Time;
        private PictureBox picT2;
        private PictureBox picT1;
        private PictureBox picInitNo3;
        private PictureBox picInitNo2;
        private PictureBox picInitNo1;
        private PictureBox picInitOff;
        private PictureBox picInitOn;
        private PictureBox picInitNo;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private PictureBox picTry;
        private PictureBox picSearchReplace;
        private ToolStripMenuItem ToolStripItem_Insert;
        private ToolStripMenuItem ToolStripMenuItem_Delete;
        private ToolStripMenuItem ToolStripMenuItem_SearchItems;
        private ToolStripMenuItem ToolStripMenuItem_Debug;
        private ToolStripMenuItem ToolStripMenuItem_Monitor;
        private ToolStripMenuItem ToolStripMenuItem_Simulation;
        private ToolStripMenuItem ToolStripMenuItem_HelpItems;
        private ToolStripMenuItem ToolStripMenuItem_Search;
        private ToolStripMenuItem ToolStripMenuItem_Replace;
        private ToolStripMenuItem ToolStripMenuItem_Comp;
        private ToolStripMenuItem ToolStripMenuItem_Help;
        private ToolStripMenuItem toolStripMenuItem_Controller;
        private ToolStripMenuItem toolStripMenuItem_Read_Memo;
        private ToolStripMenuItem toolStripMenuItem_Read;
        private ToolStripMenuItem toolStripMenuItem_Undo;
        private ToolStripMenuItem toolStripMenuItem_Redo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem_FlagInsert;
        private ToolStripMenuItem toolStripMenuItem_FlagDelete;
        private ToolStripMenuItem toolStripMenuItem_Display;
        private ToolStripMenuItem toolStripMenuItem_Language;
        private ToolStripMenuItem toolStripMenuItem_Japanese;
        private ToolStripMenuItem toolStripMenuItem_English;
        private ToolStripMenuItem toolStripMenuItem_Reset;
        private PictureBox picUndo;
        private PictureBox picRedo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ToolStripMenuItem_onlyProgram_New;
        private ToolStripMenuItem toolStripMenuItem_INmemo_New;
        private ToolStripMenuItem toolStripMenuItem_OUTmemo_New;
        private ToolStripMenuItem toolStripMenuItem_FLAGmemo_New;
        private ToolStripMenuItem toolStripMenuItem_Parameter_New;
        private ToolStripMenuItem toolStripMenuItem_multiselect_New;
        /// <summary>
        /// The IP address, subnet mask, default gateway and MAC address are each split into one
        /// TextBoxEx per part: four boxes for each address and six for the MAC.
        /// </summary>
        private TextBoxEx txtMyIP4;
        private Label lblMyIP3;
        private TextBoxEx txtMyIP3;
        private Label lblMyIP2;
        private TextBoxEx txtMyIP2;
        private Label lblMyIP1;
        private TextBoxEx txtMyIP1;
        private Label lblIPAddress;
        private PictureBox picIPAddress;
        private Label lblAddress_Port;
        private PictureBox picAddress_Port;
        private TextBoxEx txtSubnet4;
        private Label lblsubnet3;
        private TextBoxEx txtSubnet3;
        private Label lblsubnet2;
        private TextBoxEx txtSubnet2;
        private Label lblsubnet1;
        private TextBoxEx txtSubnet1;
        private Label lblsubnetmask;
        private PictureBox picsubnetmask;
        private TextBoxEx txtMacAddress4;
        private TextBoxEx txtMacAddress3;
        private TextBoxEx txtMacAddress2;
        private TextBoxEx txtMacAddress1;
        private TextBoxEx txtMacAddress5;
        private TextBoxEx txtMacAddress6;
        private Label lblMacAddress;
        private PictureBox picMacAddress;
        private TextBoxEx txtPortNo;
        private Label lblPortNo;
        private PictureBox picPortNo;
        private TextBoxEx txtDefaultGateway4;
        private Label label17;
        private TextBoxEx txtDefaultGateway3;
        private Label label18;
        private TextBoxEx txtDefaultGateway2;
        private Label label19;
        private TextBoxEx txtDefaultGateway1;
        private Label lblDefaultGateway;
        private PictureBox picDefaultGateway;
        private Label lblMacAddress1;
        private Label lblMacAddress2;
        private Label lblMacAddress3;
        private Label lblMacAddress4;
        private Label lblMacAddress5;
        private TabControl FLAGEtherMemo;
        private TabPage FLAGMemo;
        private TabPage ETHERMemo;
        private Panel pnlEtherMemo;
        private ToolStripMenuItem toolStripMenuItem_Ethermemo_New;
        private StatusStrip FLAGAddMenu;
        private Panel pnlFlgMemo;
        private RoundButtonCenter btnFlagOn;
        private ContextMenuStrip SearchPageSearchMenu;
        private ContextMenuStrip ReplacePageSearchMenu;
        private ContextMenuStrip ReplacePageReplaceMenu;
        private ToolStripMenuItem toolStripMenuItem_Chinese;
        private ToolStripMenuItem toolStripMenuItem_Itary;
        private TabPage EtherPara;
        private RadioButton jidou;
        private RadioButton shudou;
        private GroupBox gBox_DHCP;
        private CheckBox memoCheck1;
        private RadioButton TimeOutON;
        private RadioButton TimeOutOFF;
        private TextBoxEx txtTimeOut;
        private Label lblTimeOutUnit;
        private Label lblTimeOut;
        private PictureBox pictureBox1;
        private PictureBox FLAGmemo_read;
        private PictureBox FLAGmemo_write;
        private PictureBox Bitmemo_write;
        private PictureBox Bitmemo_read;
        private PictureBox OUTmemo_write;
        private PictureBox OUTmemo_read;
        private PictureBox INmemo_read;
        private PictureBox INmemo_write;
        private Label lblCTname;
        private PictureBox pictureBox2;
        /// <summary>
        /// txtCT, txtTimeSec and txtTimeMini are plain TextBox controls, unlike the TextBoxEx
        /// fields used for the timers and addresses.
        /// </summary>
        private TextBox txtCT;
        private Label lblCTnameUnit;
        private Label lblseconds;
        private Label lblminutes;
        private TextBox txtTimeSec;
        private TextBox txtTimeMini;
        /// <summary>
        /// Memo and write menu items, alongside the read items toolStripMenuItem_Read_Memo and
        /// toolStripMenuItem_Read.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_Write_Memo;
        private ToolStripMenuItem toolStripMenuItem_Write;
        private TabPage tabPage3;
        private ToolStripMenuItem toolStripMenuItem_new_multiselect_New;
        /// <summary>
        /// Together with the Japanese, English, Chinese and Itary items, these complete the
        /// language menu entries, each in its own field.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_Vetnam;
        private ToolStripMenuItem toolStripMenuItem_Thai;
    }
}
