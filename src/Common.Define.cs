/*
 * Holds the program-wide definitions of the static Common class: signal and multi-condition
 * counts, input limits, default values, project-file section headers, controller type numbers,
 * error codes, small enums and data classes, and the mutable global state that windows and the USB
 * class read and write directly. Every count and global is public and writable, so a change made
 * anywhere is seen everywhere at once. Several sizes and arrays are computed from other fields
 * when the type initializes, for example D_IO_NUM = 16 + 256 = 272 and g_NotSettingList length 272
 * + 64 + 64 = 400. Because these are int copies taken at that moment, later changes to FLAG_NUM or
 * OLDMULTI_NUM do not resize them.
 */
using System.Collections;
using System.Collections.Generic;

namespace RalleRia
{
    //----------------------------------------------------------
    //■共通で定義するもの (Common.cs の残り)
    //----------------------------------------------------------
    public static partial class Common
    {
        /// <summary>バージョン情報 (m_VersionData の型)</summary>
        public class VersionData
        {
        }

        #region 数量
        /// <summary>FLAG最大数 (拡張時)</summary>
        public static int FLAG_NUM = 256;
        /// <summary>FLAG数 (拡張なし)</summary>
        public static int FLAG_NUM_MIN = 48;
        /// <summary>現在使えるFLAG数 (CommonData.addFLAG で切り替わる)</summary>
        public static int FLAG_NUM_NOW = 48;

        /// <summary>旧マルチ命令最大数 (0RH: 8193～8256)</summary>
        public static int OLDMULTI_NUM = 64;
        /// <summary>旧マルチ命令数 (拡張なし)</summary>
        public static int OLDMULTI_NUM_MIN = 16;
        /// <summary>現在使える旧マルチ命令数</summary>
        public static int OLDMULTI_NUM_NOW = 16;
        /// <summary>新マルチ命令最大数 (0Rl/0Re: 8449～8512)</summary>
        public static int NEWMULTI_NUM = 64;

        /// <summary>IN数</summary>
        public static int D_IN_NUM = 16;
        /// <summary>OUT数</summary>
        public static int D_OUT_NUM = 16;
        /// <summary>内部FLAG数</summary>
        public static int D_NAIBU_O_NUM = FLAG_NUM;
        /// <summary>内部FLAG最大数 (64バイト)</summary>
        public static int D_NAIBU_O_NUM_MAX = 512;
        /// <summary>内部FLAG数 (拡張なし)</summary>
        public static int D_NAIBU_O_NUM_DEFAULT = 48;
        /// <summary>内部FLAG数 (U300: コマンド体系1の機種)</summary>
        public static int D_NAIBU_O_NUM_U300 = 32;
        /// <summary>Ether数</summary>
        public static int D_Ether_NUM = 64;
        /// <summary>プログラム行数 (OUT + FLAG)</summary>
        public static int D_IO_NUM = D_OUT_NUM + D_NAIBU_O_NUM;
        /// <summary>プログラム行数 (拡張なし)</summary>
        public static int D_IO_NUM_DEFAULT = 64;
        /// <summary>プログラム行数 (U300: コマンド体系1の機種)</summary>
        public static int D_IO_NUM_U300 = 48;
        /// <summary>プログラム行最大数 (OUT + 内部FLAG最大数)</summary>
        public static int D_IO_NUM_MAX = 528;
        /// <summary>マルチ命令数</summary>
        public static int D_BIT_NUM = OLDMULTI_NUM;
        /// <summary>マルチ命令数 (拡張なし)</summary>
        public static int D_BIT_NUM_DEFAULT = 16;

        /// <summary>USB送受信バッファ長</summary>
        public static int D_SEND_LENGTH = 64;
        /// <summary>USBタイムアウト (ms)</summary>
        public static int D_USB_TIME_OUT = 3000;
        /// <summary>小数点以下の桁数チェック用 (小数点を含む文字数)</summary>
        public static int D_POINT = 2;
        /// <summary>コントローラ名の桁数 (0WN/0RN)</summary>
        public static int D_WORD_LENGTH = 8;
        /// <summary>カウント最大値</summary>
        public static int COUNT_MAX = 9999;
        /// <summary>タイマ最大値 (秒)</summary>
        public static double TIMER_MAX = 6500.0;
        #endregion

        #region 範囲
        /// <summary>
        /// Flash interval and flash on-time both accept 0.1 to 100.0. The 6500.0 upper limits here
        /// match TIMER_MAX. Timers read from the controller are tenths (SetSlot divides by 10), so
        /// 6500.0 corresponds to a raw 65000, which still fits the four hex digits (at most 65535)
        /// used for timer fields.
        /// </summary>
        public static double D_MIN_FLASH_INT_TIM = 0.1;
        public static double D_MAX_FLASH_INT_TIM = 100.0;
        public static double D_MIN_FLASH_ON_TIM = 0.1;
        public static double D_MAX_FLASH_ON_TIM = 100.0;
        /// <summary>
        /// The hard timer's lower bound of 5.0 is well above the 0.1 minimum of the flash timers.
        /// Models in D_COMMAND_TYPE1 use D_MAX_HARDTIM_U260 instead of D_MAX_HARDTIM as the upper
        /// bound.
        /// </summary>
        public static double D_MIN_HARDTIM = 5.0;
        public static double D_MAX_HARDTIM = 6500.0;
        /// <summary>ハード割込タイマ最大値 (D_COMMAND_TYPE1 の機種)</summary>
        public static double D_MAX_HARDTIM_U260 = 300.0;
        /// <summary>
        /// The initial timer and the wait time may be zero, while an on-time must be at least 0.1.
        /// Wait and on-time share D_MAX_TIME as their upper bound.
        /// </summary>
        public static double D_MIN_INITTIM = 0.0;
        public static double D_MAX_INITTIM = 100.0;
        public static double D_MIN_TIME_WAIT = 0.0;
        public static double D_MIN_TIME_ON = 0.1;
        public static double D_MAX_TIME = 6500.0;

        /// <summary>
        /// Address octets and MAC bytes take 0 to 255 and ports 1 to 65535, so port 0 is rejected.
        /// The controller name may be 0 to 8 characters, the same as D_WORD_LENGTH.
        /// </summary>
        public static int D_MIN_MyIP = 0;
        public static int D_MAX_MyIP = 255;
        public static int D_MIN_MyPortNo = 1;
        public static int D_MAX_MyPortNo = 65535;
        public static int D_MIN_CTname = 0;
        public static int D_MAX_CTname = 8;
        public static int D_MIN_MyMacAddress = 0;
        public static int D_MAX_MyMacAddress = 255;
        /// <summary>
        /// Of the three Ether timeout ranges, only TimeOutMini_Ether accepts 0. TimeOut_Ether
        /// reaches 100000 while the other two stop at 60.
        /// </summary>
        public static int D_MIN_TimeOut_Ether = 1;
        public static int D_MAX_TimeOut_Ether = 100000;
        public static int D_MIN_TimeOutMini_Ether = 0;
        public static int D_MAX_TimeOutMini_Ether = 60;
        public static int D_MIN_TimeOutSec_Ether = 1;
        public static int D_MAX_TimeOutSec_Ether = 60;
        #endregion

        #region 初期値
        /// <summary>旧マルチ (0RH) の初期値: AND/OR 1桁 (1 = AND) + IN 4桁 + OUT 4桁 + FLAG 128桁</summary>
        public static string D_OLDBIT_Default = "1" + new string('0', 136);
        /// <summary>新マルチ (0Rl) の初期値: AND/OR 1桁 (1 = AND) + IN 4桁 + OUT 4桁 + FLAG 64桁</summary>
        public static string D_BIT_Default = "1" + new string('0', 72);
        /// <summary>新マルチ ON/OFF (0Re) の初期値: IN 4桁 + OUT 4桁 + FLAG 64桁 (ビット 1 = ON、すべて ON)</summary>
        public static string D_BIT_ONOFF_Default = new string('F', 72);

        public static int D_DEF_IPAdress1 = 192;
        public static int D_DEF_IPAdress2 = 168;
        public static int D_DEF_IPAdress3 = 0;
        public static int D_DEF_IPAdress4 = 100;
        public static int D_DEF_Subnet1 = 255;
        public static int D_DEF_Subnet2 = 255;
        public static int D_DEF_Subnet3 = 255;
        public static int D_DEF_Subnet4 = 0;
        public static int D_DEF_DefaultGatewey1 = 192;
        public static int D_DEF_DefaultGatewey2 = 168;
        public static int D_DEF_DefaultGatewey3 = 0;
        public static int D_DEF_DefaultGatewey4 = 1;
        public static int D_DEF_PortNo = 40001;
        #endregion

        #region プロジェクトファイル
        /// <summary>プロジェクトファイルの拡張子</summary>
        public static string D_DEFAULT_EXT = ".sioprj";

        /// <summary>
        /// Each header is a bracketed section-name line in the project file. There are twelve
        /// headers here, and twelve PrjFileItem members besides Non whose names line up with them.
        /// </summary>
        public static string D_HEADER_SETTING = "[SETTING]";
        public static string D_HEADER_INPUTBOX = "[INPUTBOX]";
        public static string D_HEADER_EX = "[EX]";
        public static string D_HEADER_INPUT_COMMENT = "[INPUT_COMMENT]";
        public static string D_HEADER_OUTPUT_COMMENT = "[OUTPUT_COMMENT]";
        public static string D_HEADER_FLG_COMMENT = "[FLG_COMMENT]";
        public static string D_HEADER_Ether_COMMENT = "[ETHER_COMMENT]";
        public static string D_HEADER_BIT_COMMENT = "[BIT_COMMENT]";
        public static string D_HEADER_OLDBIT_COMMENT = "[OLDBIT_COMMENT]";
        public static string D_HEADER_BIT = "[BIT]";
        public static string D_HEADER_ONOFFBIT = "[ONOFFBIT]";
        public static string D_HEADER_OLDBIT = "[OLDBIT]";

        /// <summary>ファイルの項目</summary>
        public enum PrjFileItem
        {
            /// <summary>
            /// Non is value 0, so a field of this type that was never assigned reads as Non.
            /// </summary>
            Non,
            Setting,
            InputBoxData,
            InputComment,
            OutputComment,
            FlgComment,
            EtherComment,
            Bit,
            OnOffBit,
            OldBit,
            BitComment,
            OldBitComment,
            Ex
        }

        /// <summary>ドロップされたファイルの種類</summary>
        public enum DropFileType
        {
            /// <summary>
            /// Non is 0 here as well, so an unassigned drop type means no recognised file.
            /// </summary>
            Non,
            Setting
        }
        #endregion

        #region コントローラ
        /// <summary>コントローラの機種番号 (g_ControllerType)</summary>
        public static class ControllerType
        {
            /// <summary>
            /// The numbers run 1 to 10 with no gaps, and 0 means not connected. Send_ForcedOutput
            /// compares g_ControllerType numerically: types 5 to 10, and type 4 from firmware 370
            /// upward, use the 0Wf command. Renumbering these constants would therefore change
            /// which command is sent.
            /// </summary>
            public const int SiO2 = 1;
            public const int SiO2_R2 = 2;
            public const int SiO_N1 = 3;
            public const int SiOt = 4;
            public const int SiO_N3_DC = 5;
            public const int SiO_N3_DO = 6;
            public const int SiO_N3_Color = 7;
            public const int SiO_N3_Mono = 8;
            public const int SiO_N3_Color_Ether = 9;
            public const int SiO_N3_Mono_Ether = 10;
        }

        /// <summary>コントローラの機種番号 (g_ControllerType) の機能別の名前</summary>
        public static class enumControllerType
        {
            /// <summary>
            /// These constants use the same values 1 to 10 as ControllerType, in the same order, so
            /// each name here equals the ControllerType constant at the same position.
            /// </summary>
            public const int SC5 = 1;
            public const int SA11 = 2;
            public const int SC7 = 3;
            public const int SC09 = 4;
            public const int SC1_Limited = 5;
            public const int SA11_Limited = 6;
            public const int SC3 = 7;
            public const int SC4 = 8;
            public const int SC09_Limited = 9;
            public const int SC1 = 10;
        }

        /// <summary>機種の区分 (g_ControllerType と比較)</summary>
        public static class CtrlType
        {
            /// <summary>標準機 (機種番号4)</summary>
            public const int D_STANDARD = ControllerType.SiOt;
        }

        /// <summary>機種番号 (0RV で設定、0 = 未接続)</summary>
        public static int g_ControllerType = 0;
        /// <summary>機種の記号 (0RV で設定)</summary>
        public static string g_ControllerTypeABC = "";
        /// <summary>ファームウェアのバージョン (例 370 = Ver3.70)</summary>
        public static int g_Version = 0;
        /// <summary>コマンド体系1 (プロトコルタイプ1) の機種の記号</summary>
        public static List<string> D_COMMAND_TYPE1 = new List<string> { "U300" };
        /// <summary>旧タイプのモニタ (0RZ/0Rz の選択)</summary>
        public static int OLDT = 0;
        /// <summary>通信エラー番号</summary>
        public static int g_ErrorNo = 0;

        /// <summary>通信の排他とタイムアウト</summary>
        public static CommProc g_Comm = new CommProc();
        /// <summary>USBコントローラ</summary>
        public static CtrlUsbDevice ctrlUsbDevice = new CtrlUsbDevice();
        /// <summary>MINI転送中</summary>
        public static bool handole_moniter = false;
        /// <summary>モニタ開始の取り消し</summary>
        public static bool MonitorCancel = false;
        #endregion

        #region 状態
        /// <summary>書込み・比較・印刷・リセットの対象 (WinComu_Select で選ぶ)</summary>
        public static Comu_select_class _class = new Comu_select_class();
        /// <summary>マルチ設定ウインドウが開いているか</summary>
        public static MultiSettingWindowOpen MultiSettingWindowData = new MultiSettingWindowOpen();
        /// <summary>メモの対象 0:全て 1:IN 2:OUT 3:FLAG 4:新マルチ 5:Ether 6:マルチ</summary>
        public static int memoOnly = 0;
        public static bool g_SafetyMode = false;
        public static string g_ProgramerVersion = "4.20";
        public static double FontSize_amount = 1.0;

        public static bool Message_dis_time = false;
        public static bool Message_dis_count = false;
        public static bool Message_NotSetting = false;

        public static string g_FileName = "";
        public static string g_FileVersion = "";
        public static string g_Title = "";

        /// <summary>
        /// These lists are untyped ArrayLists, so elements are cast when read and a wrong element
        /// type only fails at that cast.
        /// </summary>
        public static List<CommonData.ProgramData> g_arrInputData = new List<CommonData.ProgramData>();
        public static CommonData.ParamateData g_SettingData = new CommonData.ParamateData();
        public static ArrayList g_SettingData_0RH = new ArrayList();
        public static ArrayList g_SettingData_0Rl = new ArrayList();
        public static ArrayList g_SettingData_0Re = new ArrayList();
        public static ArrayList g_OtherData = new ArrayList();
        public static ArrayList g_arrInComment = new ArrayList();
        public static ArrayList g_arrOutComment = new ArrayList();
        public static ArrayList g_arrFlgComment = new ArrayList();
        public static ArrayList g_arrEtherComment = new ArrayList();
        public static ArrayList g_arrBitComment = new ArrayList();
        public static ArrayList g_arrOldBitComment = new ArrayList();

        /// <summary>旧マルチ (0RH) のデータ</summary>
        public static string[] g_0RH_List = NewList(OLDMULTI_NUM, D_OLDBIT_Default);
        /// <summary>新マルチ (0Rl) のデータ</summary>
        public static string[] g_0Rl_List = NewList(NEWMULTI_NUM, D_BIT_Default);
        /// <summary>新マルチ ON/OFF (0Re) のデータ</summary>
        public static string[] g_0Re_List = NewList(NEWMULTI_NUM, D_BIT_ONOFF_Default);
        /// <summary>未設定の項目 (プログラム行、旧マルチ、新マルチ)</summary>
        public static string[] g_NotSettingList = new string[D_IO_NUM + D_BIT_NUM + NEWMULTI_NUM];

        public static string mtxt1 = "";
        public static string mtxt2 = "";
        public static string mtxt3 = "";
        public static string mtxt4 = "";
        public static string mtxt5 = "";
        public static string mtxt6 = "";

        /// <summary>コマンドの言語テーブル (キー = コマンドの16進文字列)</summary>
        public static Hashtable g_Con11Gengo = new Hashtable();
        /// <summary>
        /// A Hashtable lookup with a key that is not present returns null rather than throwing, so
        /// callers see a missing command as null.
        /// </summary>
        public static Hashtable g_Con12Gengo = new Hashtable();
        public static Hashtable g_Con13Gengo = new Hashtable();
        public static Hashtable g_Con21Gengo = new Hashtable();
        public static Hashtable g_Con31Gengo = new Hashtable();
        public static Hashtable g_Con41Gengo = new Hashtable();
        public static Hashtable g_Con42Gengo = new Hashtable();
        public static Hashtable g_Con43Gengo = new Hashtable();
        public static Hashtable g_Con51Gengo = new Hashtable();
        /// <summary>バージョンアップ時のコマンド変換 (旧→新)</summary>
        public static Hashtable g_Con21Gengo_n = new Hashtable();
        public static Hashtable g_Con21Gengo_p = new Hashtable();
        public static Hashtable g_Con31Gengo_n = new Hashtable();
        public static Hashtable g_Con31Gengo_p = new Hashtable();
        public static Hashtable g_Con41Gengo_n = new Hashtable();
        public static Hashtable g_Con41Gengo_p = new Hashtable();
        public static Hashtable g_Con42Gengo_n = new Hashtable();
        public static Hashtable g_Con42Gengo_p = new Hashtable();

        /// <summary>
        /// Builds an array of count entries, each set to value; a count of 0 gives an empty array.
        /// The counts and default strings passed by the three multi-list initializers are declared
        /// earlier in this file, so they are already set when those initializers run. Each list
        /// gets OLDMULTI_NUM or NEWMULTI_NUM = 64 entries. Old-multi entries are 137 characters (1
        /// + 4 + 4 + 128), new-multi entries 73, and ON/OFF entries 72. All entries share the same
        /// string instance, which is harmless because strings are immutable.
        /// </summary>
        private static string[] NewList(int count, string value)
        {
            string[] list = new string[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = value;
            }
            return list;
        }
        #endregion

        #region エラー番号
        /// <summary>
        /// The 26 codes from 1 to 26 follow the same order as the 26 Time_EditPart members. Each
        /// code is therefore numerically one more than its Time_EditPart member; for example,
        /// HardTimerT1 is 0 and Err_HardTimerT1 is 1.
        /// </summary>
        public const int Err_HardTimerT1 = 1;
        public const int Err_HardTimerT2 = 2;
        public const int Err_RunInitialTimer = 3;
        public const int Err_ONOFFroop1_1 = 4;
        public const int Err_ONOFFroop1_2 = 5;
        public const int Err_ONOFFroop2_1 = 6;
        public const int Err_ONOFFroop2_2 = 7;
        public const int Err_ONOFFroop3_1 = 8;
        public const int Err_ONOFFroop3_2 = 9;
        public const int Err_IP_AutoManual = 10;
        public const int Err_MyIP1 = 11;
        public const int Err_MyIP2 = 12;
        public const int Err_MyIP3 = 13;
        public const int Err_MyIP4 = 14;
        public const int Err_Subnet1 = 15;
        public const int Err_Subnet2 = 16;
        public const int Err_Subnet3 = 17;
        public const int Err_Subnet4 = 18;
        public const int Err_DefaultGateway1 = 19;
        public const int Err_DefaultGateway2 = 20;
        public const int Err_DefaultGateway3 = 21;
        public const int Err_DefaultGateway4 = 22;
        public const int Err_PortNo = 23;
        public const int Err_TimeOutAutoManual = 24;
        public const int Err_TimeOut_sec = 25;
        public const int Err_Title = 26;

        /// <summary>
        /// The second group starts at 31, so none of its codes equals a code from the first group.
        /// </summary>
        public const int Err_Enable = 31;
        public const int Err_Enable2 = 32;
        public const int Err_Command1 = 33;
        public const int Err_Command2 = 34;
        public const int Err_Command3 = 35;
        public const int Err_Command4 = 36;
        public const int Err_Condition1_2 = 37;
        public const int Err_Condition2_2 = 38;
        public const int Err_Join = 39;
        public const int Err_Status = 40;
        public const int Err_Status2 = 41;
        public const int Err_WaitTime = 42;
        public const int Err_WaitTime2 = 43;
        public const int Err_Period3 = 44;
        public const int Err_Period32 = 45;
        public const int Err_Period4 = 46;
        public const int Err_Period42 = 47;
        public const int Err_PerJoin = 48;
        #endregion

        #region 型
        /// <summary>信号の種類</summary>
        public enum Signal_Type
        {
            /// <summary>
            /// Send_ForcedOutput handles only Out and Flag. For In, Ether, OldMulti and NewMulti it
            /// returns false without sending anything and without setting g_ErrorNo.
            /// </summary>
            In,
            Out,
            Flag,
            Ether,
            OldMulti,
            NewMulti
        }

        /// <summary>パラメータの項目 (ファイル比較)</summary>
        public enum Time_EditPart
        {
            /// <summary>
            /// The 26 members are numbered 0 to 25 in the order written; the error codes above
            /// depend on that order.
            /// </summary>
            HardTimerT1,
            HardTimerT2,
            RunInitialTime,
            ONOFFroop1_1,
            ONOFFroop1_2,
            ONOFFroop2_1,
            ONOFFroop2_2,
            ONOFFroop3_1,
            ONOFFroop3_2,
            IP_AutoManual,
            txtMyIP1,
            txtMyIP2,
            txtMyIP3,
            txtMyIP4,
            txtSubnet1,
            txtSubnet2,
            txtSubnet3,
            txtSubnet4,
            txtDefaultGateway1,
            txtDefaultGateway2,
            txtDefaultGateway3,
            txtDefaultGateway4,
            PortNo,
            TimeOutAutoManual,
            TimeOut_min,
            txtName
        }

        /// <summary>パラメータの入力チェックの項目</summary>
        public enum TIME_NO
        {
            /// <summary>
            /// The 25 members match Time_EditPart only for the first nine (0 to 8). From value 9
            /// the lists diverge: here 9 is TIME_MyIP1_ERR, but in Time_EditPart it is
            /// IP_AutoManual. A value of one enum therefore cannot be cast to the other.
            /// </summary>
            TIME_HardTimerT1_ERR,
            TIME_HardTimerT2_ERR,
            TIME_RunInitialTime_ERR,
            TIME_ONOFFroop1_1_ERR,
            TIME_ONOFFroop1_2_ERR,
            TIME_ONOFFroop2_1_ERR,
            TIME_ONOFFroop2_2_ERR,
            TIME_ONOFFroop3_1_ERR,
            TIME_ONOFFroop3_2_ERR,
            TIME_MyIP1_ERR,
            TIME_MyIP2_ERR,
            TIME_MyIP3_ERR,
            TIME_MyIP4_ERR,
            TIME_Subnet1_ERR,
            TIME_Subnet2_ERR,
            TIME_Subnet3_ERR,
            TIME_Subnet4_ERR,
            TIME_DefaultGateway1_ERR,
            TIME_DefaultGateway2_ERR,
            TIME_DefaultGateway3_ERR,
            TIME_DefaultGateway4_ERR,
            TIME_PortNo_ERR,
            TIME_CtName_ERR,
            TIME_0RH_ERR,
            TIME_0Rl_ERR
        }

        /// <summary>項目の状態</summary>
        public static class enumItemCondition
        {
            public const int Normal = 0;
        }

        /// <summary>メッセージのボタン (MessageBoxEX.Message_class.OKCancel_Type)</summary>
        public enum eMessageButton
        {
            /// <summary>
            /// The explicit values must stay as they are, because they are compared with the
            /// integer button type of the message class.
            /// </summary>
            OK = 0,
            YES_NO = 1
        }

        /// <summary>メッセージのレベル (MessageBoxEX.Message_class.Err_Type)</summary>
        public enum eMessageLv
        {
            /// <summary>
            /// Error is 1 and Warning is 2, so the numbers do not run in order of severity.
            /// </summary>
            Information = 0,
            Error = 1,
            Warning = 2
        }

        /// <summary>入力チェックの結果</summary>
        public class ErrorData
        {
            public ArrayList arrRslt = new ArrayList();
            public ArrayList arrRslt_TIME = new ArrayList();
            public int nIdx = 0;
        }

        /// <summary>パラメータのチェックの結果</summary>
        public class ErrorData_TIME
        {
            public ArrayList arrRslt_TIME = new ArrayList();
            public List<int> arrRslt_No = new List<int>();
        }

        /// <summary>メモ (番号は1から)</summary>
        public class CommentData
        {
            /// <summary>
            /// CompareData.CompareResult skips entries whose nIdx is below 1 or above the signal
            /// count. An entry left at the default 0 is therefore ignored when comparing.
            /// </summary>
            public int nIdx = 0;
            public string strComment = "";
        }

        /// <summary>入力ボックスのデータ (ファイル読込み)</summary>
        public class Hulu : InputBoxData
        {
        }
        #endregion

        #region Windows Forms の画面だけが使うもの
        /// <summary>言語ファイルから読んだ文言 (キーはメッセージ番号 int)。言語ファイルがないので空</summary>
        public static Hashtable g_SelectGengoData = new Hashtable();

        /// <summary>開いている簡易モニタ (多条件番号 - 1 の位置、閉じたものは null)</summary>
        public static List<FrmCheckMonitor> frmCheckMonitor = new List<FrmCheckMonitor>();

        /// <summary>
        /// 入力ボックスの右クリックメニューの選択 [1段目, 2段目, 3段目] からコマンドへの変換表 (場所ごと)。
        /// "コマンド:予備コマンド" の形。言語ファイルから作る表なので、ここでは未設定
        /// </summary>
        public static string[,,] g_Con11Henkan, g_Con12Henkan, g_Con13Henkan, g_Con21Henkan, g_Con31Henkan,
            g_Con41Henkan, g_Con42Henkan, g_Con43Henkan, g_Con51Henkan;

        /// <summary>右クリックメニューを開いた入力ボックスと、その中の枠の名前 ("lblCond01_01_G" など)</summary>
        public static System.Windows.Forms.Control contextMenuSourceControl;
        public static string contextMenuSourceint = "";

        /// <summary>右クリックメニューで選ばれた3段目の位置</summary>
        public static int m_nSelectedIndex;
        #endregion
    }
}
