/*
 * Finds where a chosen signal command is used in the program rows and multi-select tables held by
 * MainWindow.m_CommonData, and on a second tab swaps one command for another. The picker buttons
 * open SelItemWindow through SignalSelect_Pro and store each choice in the S_C_Data object that
 * the XAML binds to. Search_Pro then scans the output and flag rows with
 * inputbox_checkSetting_Search, and scans the old and new multi-select data, filling a static
 * result list and marking tree entries. Replace_Click rewrites matching row slots through
 * inputbox_checkSetting_replace and moves relay bits inside the hex strings of Common.g_0RH_List
 * and Common.g_0Rl_List with the multiselectCheck and multiselectSave pairs, then reports counts.
 * The picker, search, replace and close paths can dereference FrmMain, so the frmMain property
 * must be set before the window is used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using static RalleRia.CommonData;
using static RalleRia.Common;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace RalleRia
{
    /// <summary>
    /// FormSearch.xaml の相互作用ロジック
    /// </summary>
    public partial class FormSearch : Window
    {


        private const int GWL_STYLE = -16;              // ウィンドウのスタイル
        private const int WS_SYSMENU = 0x80000;         // システムメニューのON/OFF

        // ウィンドウスタイル操作の為の2つのWin32-API宣言
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point GetWindowLong and
        /// SetWindowLong can act on it. Clearing the WS_SYSMENU bit removes the title-bar system
        /// menu along with its close box, so the window is closed through Close_Click, which also
        /// calls MainWindow.All_Collor_Reset.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // WindowInteropHelper.Handle is only nonzero after the source has been initialized,
            // which is why this style change happens here and not in the constructor.
            var hwnd = new WindowInteropHelper(this).Handle;

            // The current style is read first so that only the system-menu bit changes and every
            // other style bit is written back as it was.
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // x ボタン非表示
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        /// <summary>
        /// Static, so one result collection is shared by every FormSearch instance and outlives a
        /// closed window. Search_Pro clears it before each run, and the constructor binds
        /// Search_lst to whichever collection the field holds at that moment.
        /// </summary>
        public static ObservableCollection<ListClass> _viewItems_lst_Search = new ObservableCollection<ListClass>();

        /// <summary>
        /// Instance wrapper over the static field. Assigning through it replaces the collection for
        /// every instance, but a list already bound in the constructor keeps the collection it was
        /// given.
        /// </summary>
        public ObservableCollection<ListClass> viewItems_selitem_lst_Search
        {
            get { return _viewItems_lst_Search; }
            set { _viewItems_lst_Search = value; }

        }

        /// <summary>
        /// Shares its contents across instances in the same way as the search list, but serves the
        /// replace tab. Search_Pro with type 1 and Replace_Click both clear and refill it.
        /// </summary>
        public static ObservableCollection<ListClass> _viewItems_lst_Chikann = new ObservableCollection<ListClass>();

        public ObservableCollection<ListClass> viewItems_selitem_lst_Chikann
        {
            get { return _viewItems_lst_Chikann; }
            set { _viewItems_lst_Chikann = value; }

        }

        /// <summary>
        /// Becomes the DataContext in the constructor. Every selected signal and result message the
        /// window shows passes through this object, so writes must use its notifying properties for
        /// the view to follow.
        /// </summary>
        Search_Chikann_Data S_C_Data = new Search_Chikann_Data();

        // 切り替えるために使用するstringの配列
        string[] switchStrings = { "-", "RUN", "INIT", "IN", "OUT", "FLAG", "N_MLT", "O_MLT", "ETHER" };

        /// <summary>
        /// Placeholder shown in the search-target slots until the user picks a signal.
        /// SignalSelect_Pro restores it when the picker returns the '-' entry. Its strCommand of
        /// "0000" is what a search or replace compares against while nothing has been chosen.
        /// FindResource runs during field initialization, so the application resource SearchSelect
        /// must exist before the window is constructed.
        /// </summary>
        public SignalItem signalItem_Search_Shoki = new SignalItem()
        {
            strMemo = "",
            strCommand = "0000",
            strName = (string)Application.Current.FindResource("SearchSelect"),

        };

        /// <summary>
        /// Placeholder for the replacement slot, built the same way from the ChikannSelect
        /// resource. ReplaceWithSelect_Click falls back to it when the picker returns '-'.
        /// </summary>
        public SignalItem signalItem_Chikann_Shoki = new SignalItem()
        {
            strMemo = "",
            strCommand = "0000",
            strName = (string)Application.Current.FindResource("ChikannSelect"),

        };

        /// <summary>
        /// Set through frmMain. It is used for message boxes, for the list boxes selected after a
        /// search, for SignalItem_Command_Change during a replace, for the picker's resources, and
        /// for the formSearch reference cleared on close.
        /// </summary>
        MainWindow FrmMain;
        byte Disply_Shortcutkey;

        #region...プロパティ

        public MainWindow frmMain
        {
            set { FrmMain = value; }
        }

        public byte disply_shortcutkey
        {
            set { Disply_Shortcutkey = value; }
        }

        #endregion

        //**************************************************************
        //* メソッド
        //**************************************************************

        #region ...初期設定

        public FormSearch()
        {
            // InitializeComponent must run first so that Search_lst and Chikann_lst exist before
            // their ItemsSource is set below.
            InitializeComponent();

            // 起動時の時、デフォルト値を表示するを設定
            S_C_Data.S_signalitem = signalItem_Search_Shoki;
            // The search tab and the replace tab's search target both start from the search
            // placeholder, so both show the search prompt. Each one is replaced on its own once a
            // pick is made.
            S_C_Data.CS_signalitem = signalItem_Search_Shoki;
            S_C_Data.CC_signalitem = signalItem_Chikann_Shoki;

            Search_lst.ItemsSource = viewItems_selitem_lst_Search;
            Chikann_lst.ItemsSource = viewItems_selitem_lst_Chikann;

            // バインディング
            this.DataContext = S_C_Data;

        }
        #endregion


        #region ...
        enum MenuItem
        {
            ー,
            ONの条件,
            IN,
            OUT,
            FLAG,
            複数選択,
            RUN,
            時間,
            T1,
            T2,
            Ether,
        }

        enum Kind
        {
            /// <summary>
            /// Numbering starts at 1, so KindOfItem's return value of 0 means no rule matched, and
            /// txtChangeCommand's default branch then yields an empty string.
            /// </summary>
            INIT = 1,
            RUN,
            時間,
            T1,
            T2,
            IN,
            OUT,
            FLAG,
            複数選択,
            Ether,
            新複数選択,
        }

        /// <summary>
        /// Row wrapper for the result ListViews. Replacing signalitem raises PropertyChanged so a
        /// bound row refreshes. Writing _signalitem directly gives no notification.
        /// </summary>
        public class ListClass : INotifyPropertyChanged
        {

            public SignalItem _signalitem = new SignalItem();
            public SignalItem signalitem
            {
                get { return _signalitem; }
                set
                {
                    _signalitem = value;
                    OnPropertyChanged("signalitem");
                }
            }
            #region INotifyPropertyChangedの実装
            /// <summary>
            /// イベント宣言
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// 呼び出し元メンバ名を自動取得
            /// </summary>
            /// <param name="propertyName"></param>
            private void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            private void OnPropertyChanged(string name)
            {
                if (PropertyChanged == null) return;
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            #endregion
        }

        enum Shortcutkey
        {
            F,
            H,
        }

        enum 選択しているタブ
        {
            Search,
            Replace,
        }

        /// <summary>
        /// S_signalitem is the search-tab target, CS_signalitem is the replace tab's search target
        /// and CC_signalitem is its replacement. The two ResultMessage strings carry the count text
        /// for each tab. Only the property setters raise PropertyChanged, so code must assign
        /// through them, not through the public backing fields, for bound controls to update.
        /// </summary>
        public class Search_Chikann_Data : INotifyPropertyChanged
        {

            #region INotifyPropertyChangedの実装

            /// <summary>
            /// イベント宣言
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// 呼び出し元メンバ名を自動取得
            /// </summary>
            /// <param name="propertyName"></param>
            public void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            private void OnPropertyChanged(string name)
            {
                if (PropertyChanged == null) return;
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            #endregion

            /// <summary>
            /// Starts as an empty SignalItem, but the window's constructor swaps in the search
            /// placeholder before the DataContext is set.
            /// </summary>
            public SignalItem _S_signalitem = new SignalItem();
            public SignalItem S_signalitem
            {
                get { return _S_signalitem; }
                set
                {
                    _S_signalitem = value;
                    OnPropertyChanged("S_signalitem");
                }
            }

            public SignalItem _CC_signalitem = new SignalItem();
            public SignalItem CC_signalitem
            {
                get { return _CC_signalitem; }
                set
                {
                    _CC_signalitem = value;
                    OnPropertyChanged("CC_signalitem");
                }
            }

            public SignalItem _CS_signalitem = new SignalItem();
            public SignalItem CS_signalitem
            {
                get { return _CS_signalitem; }
                set
                {
                    _CS_signalitem = value;
                    OnPropertyChanged("CS_signalitem");
                }
            }

            /// <summary>
            /// Search_Pro with type 0 clears this and then writes the hit count followed by the
            /// text of resource 06510.
            /// </summary>
            public String _S_ResultMessage = "";
            public String S_ResultMessage
            {
                get { return _S_ResultMessage; }
                set
                {
                    _S_ResultMessage = value;
                    OnPropertyChanged("S_ResultMessage");
                }
            }

            /// <summary>
            /// Written by Search_Pro with type 1 and by Replace_Click, which puts the replaced
            /// count followed by resource 06530. Replace_Click clears it first, so a run that
            /// reports nothing leaves it empty.
            /// </summary>
            public String _C_ResultMessage = "";
            public String C_ResultMessage
            {
                get { return _C_ResultMessage; }
                set
                {
                    _C_ResultMessage = value;
                    OnPropertyChanged("C_ResultMessage");
                }
            }
        }

        #endregion

        #region...コマンドボタンで呼ばれるメソッド


        //*****************

        //**************( 検索 )******************

        //*****************

        private void SearchTargetSelect_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled for as long as the modal picker is open and re-enabled when
            // SignalSelect_Pro returns. Type 0 leaves rows 4 to 6 of the shared picker list
            // visible. A cancelled pick returns the current S_signalitem unchanged.
            var button = (Button)sender;

            button.IsEnabled = false;
            S_C_Data.S_signalitem = SignalSelect_Pro(S_C_Data.S_signalitem, signalItem_Search_Shoki, 0);


            button.IsEnabled = true;

            return;
        }

        // 検索ボタン押下
        private void Search_Click(object sender, RoutedEventArgs e)
        {
            // Searches with the search tab's target and fills the static search list. Type 0
            // routes the count text to S_ResultMessage.
            Search_Pro(Search_lst, S_C_Data.S_signalitem, viewItems_selitem_lst_Search, 0);
        }

        //**************( 置き換え )******************
        //*****************
        private ListClass ListClass_Make(SignalItem signalItem)
        {
            // The returned row holds the given SignalItem. The setter raises PropertyChanged, but
            // no handler is attached yet at this point, so nothing is notified.
            ListClass listClass = new ListClass
            {
                signalitem = signalItem,

            };


            return listClass;
        }

        #endregion


        private void Search_lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        // 閉じるボタン押下
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Resets the main window's colouring before closing. Window_Closed then clears the
            // main window's formSearch reference.
            MainWindow.All_Collor_Reset();
            this.Close();
        }

        //**************( 置き換え - 検索対象 )******************

        //*****************

        private void ReplaceTargetSelect_Click(object sender, RoutedEventArgs e)
        {
            // Picks the replace tab's search target with type 1, which hides rows 4 to 6 of the
            // picker list. A '-' pick falls back to the search placeholder.
            var button = (Button)sender;


            button.IsEnabled = false;
            S_C_Data.CS_signalitem = SignalSelect_Pro(S_C_Data.CS_signalitem, signalItem_Search_Shoki, 1);


            button.IsEnabled = true;

            return;
        }
        //*****************
        //**************( 置き換え - 変更後 )******************

        //*****************

        private void ReplaceWithSelect_Click(object sender, RoutedEventArgs e)
        {
            // Picks the replacement signal with type 1. A '-' pick restores the replacement
            // placeholder, whose strCommand is "0000".
            var button = (Button)sender;


            button.IsEnabled = false;
            S_C_Data.CC_signalitem = SignalSelect_Pro(S_C_Data.CC_signalitem, signalItem_Chikann_Shoki, 1);


            button.IsEnabled = true;

            return;
        }

        // 検索ボタン押下
        private void ReplaceTabSearch_Click(object sender, RoutedEventArgs e)
        {
            // Previews matches for the replace tab's search target. Results go to Chikann_lst and
            // C_ResultMessage because type is 1.
            Search_Pro(Chikann_lst, S_C_Data.CS_signalitem, viewItems_selitem_lst_Chikann, 1);
        }

        // 置き換えボタン押下
        private void Replace_Click(object sender, RoutedEventArgs e)
        {
            // Works in stages. It rewrites matching slots in enabled output and flag rows and
            // reports rows that refused the replacement. It then finds multi-select entries whose
            // bitmaps carry the search relay number, in the g_0RH_List pass and the g_0Rl_List
            // pass, and moves that bit to the replacement number. Next it reports entries that
            // already had both numbers or that were left alone, runs the write-back calls, and
            // finally lists what changed. The *_RH and *_RL variables mirror each other.
            Boolean Out_flag = false;
            List<int> list_out = new List<int>();
            string CC_serch = "";
            string CS_serch = "";
            ProgramData programData = new ProgramData();
            Boolean all_fail = false;
            Boolean all_flg = false;
            List<int> all_out = new List<int>();

            // 内部リレーのフラグ
            Boolean NAIBU_OUT_flag = false;
            // 入力リレーのフラグ
            Boolean IN_flag = false;
            // 入力リレーのフラグ
            Boolean OUT_flag = false;

            // 入力リレーのリスト
            List<int> IN_list = new List<int>();
            List<int> OUT_list = new List<int>();

            // 内部リレー共通している部分
            List<int> list_RL = new List<int>();
            List<int> list_out_RL = new List<int>();

            string CC_multi_serch_RL = "";
            string CS_multi_serch_RL = "";
            // Each bit array is sized from a Common limit plus one and reused for every entry.
            // Each multiselectCheck call overwrites the positions it decodes, so values from a
            // previous entry survive only beyond those positions.
            Boolean[] RL_check = new Boolean[Common.D_IN_NUM + 1];
            Boolean[] RL_out_check = new Boolean[Common.D_OUT_NUM + 1];
            Boolean[] RL_O_check = new Boolean[Common.D_NAIBU_O_NUM + 1];


            Boolean NAIBU_OUT_flag_RL = false;
            Boolean IN_flag_RL = false;
            Boolean OUT_flag_RL = false;

            // 入力リレーのリスト
            List<int> IN_list_RL = new List<int>();
            List<int> OUT_list_RL = new List<int>();
            // 内部リレー共通している部分
            List<int> list_RH = new List<int>();
            List<int> list_out_RH = new List<int>();

            string CC_multi_serch_RH = "";
            string CS_multi_serch_RH = "";
            Boolean[] RH_check = new Boolean[Common.D_IN_NUM + 1];
            Boolean[] RH_out_check = new Boolean[Common.D_OUT_NUM + 1];
            Boolean[] RH_O_check = new Boolean[Common.D_NAIBU_O_NUM + 1];

            // Runs before anything else in the method: before the result list is cleared and
            // before any table is scanned.
            MainWindow.Multi_CommandChange();

            // 変更後に表示するリスト初期化
            S_C_Data.C_ResultMessage = "";
            // Clearing the list and the message first means a run that stops early at the no-match
            // message leaves the replace tab empty.
            viewItems_selitem_lst_Chikann.Clear();
            MainWindow.All_Collor_Reset();

            // Slot matching compares only these command strings. The item names are used further
            // down to decide how relay bitmaps are handled.
            CS_serch = S_C_Data.CS_signalitem.strCommand;

            CC_serch = S_C_Data.CC_signalitem.strCommand;




            // 出力を置き換える
            for (int j = 0; j < OUT_NUM + FLAG_NUM; j++)
            {

                // 出力の場合
                if (OUT_NUM > j)
                {
                    // Indexes 0 to OUT_NUM-1 are output rows, and the rest are flag rows stored at
                    // j - OUT_NUM, so list_out and all_out share one index space. Rows whose
                    // strEnable is "0" are skipped without any matching.
                    if (MainWindow.m_CommonData.programData_OUT[j].strEnable == "0") continue;
                    // 置き換えを行う
                    all_flg = inputbox_checkSetting_replace(CS_serch, CC_serch, out programData, out all_fail, MainWindow.m_CommonData.programData_OUT[j]);
                }
                // フラグリレーの場合
                else
                {
                    if (MainWindow.m_CommonData.programData_FLAG[j - OUT_NUM].strEnable == "0") continue;
                    // 置き換えを行う
                    all_flg = inputbox_checkSetting_replace(CS_serch, CC_serch, out programData, out all_fail, MainWindow.m_CommonData.programData_FLAG[j - OUT_NUM]);
                }


                // 置き換えに失敗した場合
                if (all_fail)
                {
                    // A row lands in all_out when a slot 3 or 4 match refused the replacement. It
                    // can land in list_out too in the same pass if slot 1 or 2 was rewritten.
                    // Because j only increases, all_out stays in ascending order, which the
                    // message builder below relies on.
                    all_out.Add(j);
                    all_fail = false;
                }

                // 置き換えに成功した場合
                if (all_flg)
                {
                    list_out.Add(j);
                }
                all_flg = false;
            }

            if (all_out.Count > 0)
            {
                // Splits the failed indexes at the first one at or above D_OUT_NUM. Entries before
                // it print under OUT as index plus one. Entries from it onward print under FLAG as
                // index minus D_OUT_NUM plus one, so the first flag row shows as No.1.
                string all_out_message = "";
                string all_flag_message = "";

                Boolean all_in_must = false;
                int all_i = 0;
                for (int all_m = 0; all_m < all_out.Count; all_m++)
                {
                    if (all_out[all_m] >= Common.D_OUT_NUM)
                    {
                        all_i = all_m;
                        all_in_must = true;
                        break;
                    }
                }

                // 自然接点と強制接点
                if (!all_in_must)
                {
                    // Builds a comma-separated list such as No.2,No.5; the last number gets no
                    // separator.
                    for (int k = 0; k < all_out.Count; k++)
                    {
                        if (k == all_out.Count - 1)// 配列の終わり
                        {
                            all_out_message = all_out_message + "No." + (all_out[k] + 1).ToString();
                        }
                        else
                        {
                            all_out_message = all_out_message + "No." + (all_out[k] + 1).ToString() + ",";
                        }
                    }
                    
                    FrmMain.MassageBox_Ex_Window(0, 1, (string)this.FindResource("06532")
                        + "\r\n" + (string)this.FindResource("Output") 
                        + "\r\n" + "OUT " + all_out_message);
                    
                }
                // フラグ
                if (all_in_must)
                {
                    // If the very first failure is already a flag row, all_i is 0. This loop then
                    // does nothing, and the OUT line of the message carries no numbers.
                    for (int k = 0; k < all_i; k++)
                    {
                        if (k == all_i - 1)// 配列の終わり
                        {
                            all_out_message = all_out_message + "No." + (all_out[k] + 1).ToString();
                        }
                        else
                        {
                            all_out_message = all_out_message + "No." + (all_out[k] + 1).ToString() + ",";
                        }
                    }

                    for (int k = all_i; k < all_out.Count; k++)
                    {
                        if (k == all_out.Count - 1)// 配列の終わり
                        {
                            all_flag_message = all_flag_message + "No." + (all_out[k] - Common.D_OUT_NUM + 1);
                        }
                        else
                        {
                            all_flag_message = all_flag_message + "No." + (all_out[k] - Common.D_OUT_NUM + 1) + ",";
                        }
                    }

                    FrmMain.MassageBox_Ex_Window(0, 1, (string)this.FindResource("06532") 
                        + "\r\n" + (string)this.FindResource("Output") 
                        + "\r\n" + "OUT " + all_out_message + "\r\n"+ "FLAG "  + all_flag_message);
                    
                }

            }


            // 検索するコマンドが1つでもる場合は
            if (list_out.Count > 0)
            {
                // OUT_flag records whether any row slot was rewritten. It is one of the four
                // conditions checked before the no-match message.
                OUT_flag = true;
            }
            else
            {
                OUT_flag = false;
            }

            // **********検索対象が入力の場合(検索対象と変更後)**********


            if (S_C_Data.CS_signalitem.strName.Contains("IN") && S_C_Data.CS_signalitem.strName != "INIT")
            {
                // NAIBU_OUT_flag is set when the search target names an IN relay (other than the
                // exact name INIT), an OUT relay or a FLAG relay; IN_flag applies the same test to
                // the replacement. For example, a target named OUT3 sets the flag, while RUN or
                // INIT leaves it false.
                NAIBU_OUT_flag = true;
            }
            if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
            {
                NAIBU_OUT_flag = true;
            }
            if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
            {
                NAIBU_OUT_flag = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("IN") && S_C_Data.CC_signalitem.strName != "INIT")
            {
                IN_flag = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
            {
                IN_flag = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
            {
                IN_flag = true;
            }

            // 検索対象に内部リレーを選択し、変更後に使用可能がないか存在しない場合、リスト初期化
            if (NAIBU_OUT_flag && IN_flag!=false || NAIBU_OUT_flag && IN_flag==false)
            {
                // 検索対象の内部リレーを求める
                if (S_C_Data.CS_signalitem.strName.Contains("IN"))
                {
                    // This block runs whenever NAIBU_OUT_flag is set, whatever IN_flag holds.
                    // numberTake pulls the relay number out of the name, for example 12 from IN12,
                    // and bit 12-1 of each entry's IN bitmap decides whether entry j joins
                    // list_RH. A name without digits makes int.Parse throw here.
                    CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_check = multiselectCheckIN(Common.g_0RH_List[j], RH_check);
                        if (RH_check[int.Parse(CS_multi_serch_RH) - 1])
                        {
                            list_RH.Add(j);
                        }
                    }
                }

                if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
                {
                    CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_out_check = multiselectCheckOUT(Common.g_0RH_List[j], RH_out_check);
                        if (RH_out_check[int.Parse(CS_multi_serch_RH) - 1])
                        {
                            list_RH.Add(j);
                        }
                    }
                }

                if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
                {
                    CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_O_check = multiselectCheckFLAG(Common.g_0RH_List[j], RH_O_check);
                        if (RH_O_check[int.Parse(CS_multi_serch_RH) - 1])
                        {
                            list_RH.Add(j);
                        }
                    }
                }
                // 変更後に選択した入力リレーがないか
                if (S_C_Data.CC_signalitem.strName.Contains("IN") && S_C_Data.CC_signalitem.strName != "INIT")
                {
                    // Same scan for the replacement number, collecting the entries whose bitmap
                    // already holds it. At this stage they are only compared, not changed.
                    CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_check = multiselectCheckIN(Common.g_0RH_List[j], RH_check);
                        if (RH_check[int.Parse(CC_multi_serch_RH) - 1])
                        {
                            list_out_RH.Add(j);
                        }
                    }
                }


                if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
                {
                    CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_out_check = multiselectCheckOUT(Common.g_0RH_List[j], RH_out_check);
                        if (RH_out_check[int.Parse(CC_multi_serch_RH) - 1])
                        {
                            list_out_RH.Add(j);
                        }
                    }
                }

                if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
                {
                    CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RH_O_check = multiselectCheckFLAG(Common.g_0RH_List[j], RH_O_check);
                        if (RH_O_check[int.Parse(CC_multi_serch_RH) - 1])
                        {
                            list_out_RH.Add(j);
                        }
                    }
                }
                // Splits the matches. Entries that carry only the search number go to IN_list and
                // are edited later. Entries that carry both numbers go to OUT_list and are only
                // reported. Example: list_RH = {0, 3, 7} and list_out_RH = {3} give IN_list = {0,
                // 7} and OUT_list = {3}.
                for (int j = 0; j < list_RH.Count; j++)
                {
                    // 変更前のみのリストの追加
                    if (!list_out_RH.Contains(list_RH[j]))
                    {
                        IN_list.Add(list_RH[j]);
                    }

                    // 選択した複数選択が、変更前と変更後の番号が共通している番号の場合
                    if (list_out_RH.Contains(list_RH[j]))
                    {
                        OUT_list.Add(list_RH[j]);
                    }
                }
            }
            // Out_flag shows whether any g_0RH_List entry held the search number, whether or not
            // it can be moved.
            if (list_RH.Count > 0)
            {
                Out_flag = true;
            }
            if (list_RH.Count == 0)
            {
                Out_flag = false;
            }



            // **********新入力リレー(検索対象と変更後)**********
            // 検索対象に入力を選択し、変更後に使用可能がないか存在しない場合、リスト初期化
            if (S_C_Data.CS_signalitem.strName.Contains("IN") && S_C_Data.CS_signalitem.strName != "INIT")
            {
                // Repeats the name tests for the g_0Rl_List pass. The results equal NAIBU_OUT_flag
                // and IN_flag because the same names are read.
                NAIBU_OUT_flag_RL = true;
            }
            if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
            {
                NAIBU_OUT_flag_RL = true;
            }
            if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
            {
                NAIBU_OUT_flag_RL = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("IN") && S_C_Data.CC_signalitem.strName != "INIT")
            {
                IN_flag_RL = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
            {
                IN_flag_RL = true;
            }
            if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
            {
                IN_flag_RL = true;
            }

            // 検索対象に内部リレーを選択し、変更後に使用可能がないか存在しない場合、リスト初期化
            if (NAIBU_OUT_flag_RL && IN_flag_RL != false || NAIBU_OUT_flag_RL && IN_flag_RL == false)
            {
                // 検索対象の内部リレーを求める
                if (S_C_Data.CS_signalitem.strName.Contains("IN"))
                {
                    // Same bitmap scan as the g_0RH_List pass, but over Common.g_0Rl_List, filling
                    // list_RL. Indexes found here later pick rows of signalNewMulti.
                    CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_check = multiselectCheckIN(Common.g_0Rl_List[j], RL_check);
                        if (RL_check[int.Parse(CS_multi_serch_RL) - 1])
                        {
                            list_RL.Add(j);
                        }
                    }
                }

                if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
                {
                    CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_out_check = multiselectCheckOUT(Common.g_0Rl_List[j], RL_out_check);
                        if (RL_out_check[int.Parse(CS_multi_serch_RL) - 1])
                        {
                            list_RL.Add(j);
                        }
                    }
                }

                if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
                {
                    CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_O_check = multiselectCheckFLAG(Common.g_0Rl_List[j], RL_O_check);
                        if (RL_O_check[int.Parse(CS_multi_serch_RL) - 1])
                        {
                            list_RL.Add(j);
                        }
                    }
                }
                // 変更後に選択した入力リレーがないか
                if (S_C_Data.CC_signalitem.strName.Contains("IN") && S_C_Data.CC_signalitem.strName != "INIT")
                {
                    CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_check = multiselectCheckIN(Common.g_0Rl_List[j], RL_check);
                        if (RL_check[int.Parse(CC_multi_serch_RL) - 1])
                        {
                            list_out_RL.Add(j);
                        }
                    }
                }


                if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
                {
                    CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_out_check = multiselectCheckOUT(Common.g_0Rl_List[j], RL_out_check);
                        if (RL_out_check[int.Parse(CC_multi_serch_RL) - 1])
                        {
                            list_out_RL.Add(j);
                        }
                    }
                }

                if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
                {
                    CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                    for (int j = 0; j < Common.D_BIT_NUM; j++)
                    {
                        // 複数選択を呼び出す
                        RL_O_check = multiselectCheckFLAG(Common.g_0Rl_List[j], RL_O_check);
                        if (RL_O_check[int.Parse(CC_multi_serch_RL) - 1])
                        {
                            list_out_RL.Add(j);
                        }
                    }
                }

                // Same split as before: IN_list_RL holds the entries to edit, and OUT_list_RL
                // holds the entries that already carry both numbers.
                for (int j = 0; j < list_RL.Count; j++)
                {
                    // 変更前のみのリストの追加
                    if (!list_out_RL.Contains(list_RL[j]))
                    {
                        IN_list_RL.Add(list_RL[j]);
                    }

                    // 選択した複数選択が、変更前と変更後の番号が共通している番号の場合
                    if (list_out_RL.Contains(list_RL[j]))
                    {
                        OUT_list_RL.Add(list_RL[j]);
                    }
                }
            }
            if (list_RL.Count > 0)
            {
                OUT_flag_RL = true;
            }
            if (list_RL.Count == 0)
            {
                OUT_flag_RL = false;
            }






            // There is nothing to do when no slot was rewritten, neither table held the search
            // number and no row failed. The method returns here without touching the tables and
            // without calling undo_redo_setting.
            if (!OUT_flag && !Out_flag && !OUT_flag_RL && all_out.Count == 0)
            {
                FrmMain.MassageBox_Ex_Window(0, 1, (string)this.FindResource("06529"));
                return;
            }


            // 検索変更対象が入力リレー入力の場合
            if (NAIBU_OUT_flag)
            {

                // 変更前に選択した入力接点の変更後にも番号が選択している場合
                if (IN_flag && IN_list.Count > 0)
                {
                    // 検索対象が入力リレーの場合
                    if (S_C_Data.CS_signalitem.strName.Contains("IN"))
                    {
                        // For each entry that has only the search number, the search bit is
                        // cleared and the string saved back before the replacement bit is set.
                        // Each step decodes the saved string again, so the second step sees the
                        // first. Example: searching IN2 and replacing with IN5 on an entry whose
                        // IN bytes are 02 00: clearing bit 1 gives 00 00, then setting bit 4 gives
                        // 10 00.
                        CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_check = multiselectCheckIN(Common.g_0RH_List[IN_list[i]], RH_check);
                            if (RH_check[int.Parse(CS_multi_serch_RH) - 1])
                            {
                                RH_check[int.Parse(CS_multi_serch_RH) - 1] = false;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveIN(Common.g_0RH_List[IN_list[i]], RH_check);
                        }
                    }

                    if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
                    {
                        CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_out_check = multiselectCheckOUT(Common.g_0RH_List[IN_list[i]], RH_out_check);
                            if (RH_out_check[int.Parse(CS_multi_serch_RH) - 1])
                            {
                                RH_out_check[int.Parse(CS_multi_serch_RH) - 1] = false;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveOUT(Common.g_0RH_List[IN_list[i]], RH_out_check);
                        }
                    }

                    if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
                    {
                        CS_multi_serch_RH = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_O_check = multiselectCheckFLAG(Common.g_0RH_List[IN_list[i]], RH_O_check);
                            if (RH_O_check[int.Parse(CS_multi_serch_RH) - 1])
                            {
                                RH_O_check[int.Parse(CS_multi_serch_RH) - 1] = false;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveFLAG(Common.g_0RH_List[IN_list[i]], RH_O_check);
                        }
                    }



                    // The replacement bit is written whether or not it was already set. Entries
                    // that reach here were not in list_out_RH, so their bitmap lacked the
                    // replacement number when it was scanned.
                    if (S_C_Data.CC_signalitem.strName.Contains("IN"))
                    {
                        CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_check = multiselectCheckIN(Common.g_0RH_List[IN_list[i]], RH_check);
                            if (!RH_check[int.Parse(CC_multi_serch_RH) - 1])
                            {
                                RH_check[int.Parse(CC_multi_serch_RH) - 1] = true;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveIN(Common.g_0RH_List[IN_list[i]], RH_check);
                        }
                    }

                    if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
                    {
                        CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_out_check = multiselectCheckOUT(Common.g_0RH_List[IN_list[i]], RH_out_check);
                            if (!RH_out_check[int.Parse(CC_multi_serch_RH) - 1])
                            {
                                RH_out_check[int.Parse(CC_multi_serch_RH) - 1] = true;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveOUT(Common.g_0RH_List[IN_list[i]], RH_out_check);
                        }
                    }

                    if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
                    {
                        CC_multi_serch_RH = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RH_O_check = multiselectCheckFLAG(Common.g_0RH_List[IN_list[i]], RH_O_check);
                            if (!RH_O_check[int.Parse(CC_multi_serch_RH) - 1])
                            {
                                RH_O_check[int.Parse(CC_multi_serch_RH) - 1] = true;
                            }
                            Common.g_0RH_List[IN_list[i]] = multiselectSaveFLAG(Common.g_0RH_List[IN_list[i]], RH_O_check);
                        }
                    }






                    // Entries that already carried both numbers are listed under resource 06531 as
                    // index plus one; they were not edited.
                    if (OUT_list.Count > 0)
                    {
                        string In = "";

                        for (int i = 0; i < OUT_list.Count; i++)
                        {
                            if (i == OUT_list.Count - 1) // 配列の終わり
                            {
                                In = In + "No." + (OUT_list[i] + 1).ToString();
                            }
                            else
                            {
                                In = In + "No." + (OUT_list[i] + 1).ToString() + ",";
                            }

                        }
                        FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06531") + "\r\n" + In);
                    }


                }
            }


            if (NAIBU_OUT_flag_RL)
            {

                // 変更前に選択した入力接点の変更後にも番号が選択している場合
                if (IN_flag_RL && IN_list_RL.Count > 0)
                {
                    // 検索対象が入力リレーの場合
                    if (S_C_Data.CS_signalitem.strName.Contains("IN"))
                    {
                        // Applies the same clear-then-set edit to Common.g_0Rl_List for the
                        // entries in IN_list_RL, using the RL bit arrays.
                        CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_check = multiselectCheckIN(Common.g_0Rl_List[IN_list_RL[i]], RL_check);
                            if (RL_check[int.Parse(CS_multi_serch_RL) - 1])
                            {
                                RL_check[int.Parse(CS_multi_serch_RL) - 1] = false;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveIN(Common.g_0Rl_List[IN_list_RL[i]], RL_check);
                        }
                    }

                    if (S_C_Data.CS_signalitem.strName.Contains("OUT"))
                    {
                        CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_out_check = multiselectCheckOUT(Common.g_0Rl_List[IN_list_RL[i]], RL_out_check);
                            if (RL_out_check[int.Parse(CS_multi_serch_RL) - 1])
                            {
                                RL_out_check[int.Parse(CS_multi_serch_RL) - 1] = false;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveOUT(Common.g_0Rl_List[IN_list_RL[i]], RL_out_check);
                        }
                    }

                    if (S_C_Data.CS_signalitem.strName.Contains("FLAG"))
                    {
                        CS_multi_serch_RL = numberTake(S_C_Data.CS_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_O_check = multiselectCheckFLAG(Common.g_0Rl_List[IN_list_RL[i]], RL_O_check);
                            if (RL_O_check[int.Parse(CS_multi_serch_RL) - 1])
                            {
                                RL_O_check[int.Parse(CS_multi_serch_RL) - 1] = false;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveFLAG(Common.g_0Rl_List[IN_list_RL[i]], RL_O_check);
                        }
                    }

                    if (S_C_Data.CC_signalitem.strName.Contains("IN"))
                    {
                        CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_check = multiselectCheckIN(Common.g_0Rl_List[IN_list_RL[i]], RL_check);
                            if (!RL_check[int.Parse(CC_multi_serch_RL) - 1])
                            {
                                RL_check[int.Parse(CC_multi_serch_RL) - 1] = true;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveIN(Common.g_0Rl_List[IN_list_RL[i]], RL_check);
                        }
                    }

                    if (S_C_Data.CC_signalitem.strName.Contains("OUT"))
                    {
                        CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_out_check = multiselectCheckOUT(Common.g_0Rl_List[IN_list_RL[i]], RL_out_check);
                            if (!RL_out_check[int.Parse(CC_multi_serch_RL) - 1])
                            {
                                RL_out_check[int.Parse(CC_multi_serch_RL) - 1] = true;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveOUT(Common.g_0Rl_List[IN_list_RL[i]], RL_out_check);
                        }
                    }

                    if (S_C_Data.CC_signalitem.strName.Contains("FLAG"))
                    {
                        CC_multi_serch_RL = numberTake(S_C_Data.CC_signalitem.strName);
                        for (int i = 0; i < IN_list_RL.Count; i++)
                        {
                            // 複数選択を呼び出す
                            RL_O_check = multiselectCheckFLAG(Common.g_0Rl_List[IN_list_RL[i]], RL_O_check);
                            if (!RL_O_check[int.Parse(CC_multi_serch_RL) - 1])
                            {
                                RL_O_check[int.Parse(CC_multi_serch_RL) - 1] = true;
                            }
                            Common.g_0Rl_List[IN_list_RL[i]] = multiselectSaveFLAG(Common.g_0Rl_List[IN_list_RL[i]], RL_O_check);
                        }
                    }

                    // Reports g_0Rl_List entries that already carried both numbers, under resource
                    // 06553 in place of 06531.
                    if (OUT_list_RL.Count > 0)
                    {
                        string IN_RL = "";

                        for (int i = 0; i < OUT_list_RL.Count; i++)
                        {
                            if (i == OUT_list_RL.Count - 1) // 配列の終わり
                            {
                                IN_RL = IN_RL + "No." + (OUT_list_RL[i] + 1).ToString();
                            }
                            else
                            {
                                IN_RL = IN_RL + "No." + (OUT_list_RL[i] + 1).ToString() + ",";
                            }

                        }

                        FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06553") + "\r\n" + IN_RL);
                    }
                }
            }



            // 検索変更対象が入力リレー入力の場合
            if (NAIBU_OUT_flag)
            {

                // 変更前のみ(選択している入力接点は)
                if (IN_flag && IN_list.Count == 0 && OUT_list.Count > 0)
                {
                    // Covers the case the block above skips: no entry needed editing, but some
                    // already carried both numbers. Because the two conditions on IN_list.Count
                    // exclude each other, this list is shown at most once per table.
                    string In = "";
                    for (int i = 0; i < OUT_list.Count; i++)
                    {
                        if (i == OUT_list.Count - 1) // 配列の終わり
                        {
                            In = In + "No." + (OUT_list[i] + 1).ToString();
                        }
                        else
                        {
                            In = In + "No." + (OUT_list[i] + 1).ToString() + ",";
                        }
                    }
                    FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06531") + "\r\n" + In);
                }
            }


            if (NAIBU_OUT_flag_RL)
            {

                // 変更前のみ(選択している入力接点は)
                if (IN_flag_RL && IN_list_RL.Count == 0 && OUT_list_RL.Count > 0)
                {
                    // Counterpart of the block above for g_0Rl_List, shown under resource 06553
                    // when nothing was edited but some entries already carried both numbers.
                    string IN_RL = "";
                    for (int i = 0; i < OUT_list_RL.Count; i++)
                    {
                        if (i == OUT_list_RL.Count - 1) // 配列の終わり
                        {
                            IN_RL = IN_RL + "No." + (OUT_list_RL[i] + 1).ToString() ;
                        }
                        else
                        {
                            IN_RL = IN_RL + "No." + (OUT_list_RL[i] + 1).ToString() + ",";
                        }
                    }

                    FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06553") + "\r\n" + IN_RL);
                }
            }



            // 主ロジック
            // 変更前のみ(選択しているコマンドと変更前・変更後が同じでない)
            if (NAIBU_OUT_flag && IN_flag == false && list_RH.Count > 0)
            {
                // When the replacement is not an IN, OUT or FLAG relay, IN_flag is false and no
                // entry was edited. Every entry holding the search number is then listed under
                // 06531.
                string Out = "";
                for (int i = 0; i < list_RH.Count; i++)
                {
                    if (i == list_RH.Count - 1) // 配列の終わり
                    {
                        Out = Out + "No." + (list_RH[i] + 1).ToString();
                    }
                    else
                    {
                        Out = Out + "No." + (list_RH[i] + 1).ToString() + ",";
                    }
                }
                FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06531") + "\r\n" + Out);

            }

            // 新主ロジック
            // 変更前のみ(選択しているコマンドと変更前・変更後が同じでない)
            if (NAIBU_OUT_flag_RL && IN_flag_RL == false && list_RL.Count > 0)
            {
                string Out_RL = "";
                for (int i = 0; i < list_RL.Count; i++)
                {
                    if (i == list_RL.Count - 1) // 配列の終わり
                    {
                        Out_RL = Out_RL + "No." + (list_RL[i] + 1).ToString();
                    }
                    else
                    {
                        Out_RL = Out_RL + "No." + (list_RL[i] + 1).ToString() + ",";
                    }
                }
                // For g_0Rl_List this case shows the list twice: once through the main window's
                // message helper and once through a standard MessageBox.
                FrmMain.MassageBox_Ex_Window(0, 2, (string)this.FindResource("06553") + "\r\n" + Out_RL);
                MessageBox.Show((string)this.FindResource("06553") + "\r\n" + Out_RL);

            }

            // 書き込み処理
            for (int i = 0; i < Common.OLDMULTI_NUM; i++)
            {
                // These calls come after every edit to g_0RH_List and g_0Rl_List. They run for
                // each index whether or not any entry changed.
                MainWindow.CheckToCommand_0RH_Reverse(i);
            }

            for (int i = 0; i < Common.NEWMULTI_NUM; i++)
            {
                MainWindow.CheckToCommand_0Rl_Reverse(i);
            }

            int id2 = 0;

            // Counts rewritten rows plus the edited entries of both tables. IN_list and IN_list_RL
            // count only when their IN flag is true, because only then were bits moved. Example: 3
            // rewritten rows, 2 g_0RH_List entries and 1 g_0Rl_List entry, with both flags true,
            // give 6.
            id2 = list_out.Count + IN_list.Count + IN_list_RL.Count;


            if (all_fail)
            {
                id2 = id2 - list_out.Count;
            }

            if (!IN_flag)
            {
                id2 = id2 - IN_list.Count;
            }
            if (!IN_flag_RL)
            {
                id2 = id2 - IN_list_RL.Count;
            }
            int id = 0;

            // With a zero count the message stays empty and the replace list stays cleared.
            // Otherwise rows are added in this order: rewritten program rows, then edited
            // g_0RH_List entries, then edited g_0Rl_List entries.
            if (id2 != 0)
            {
                S_C_Data.C_ResultMessage = id2.ToString() + (string)this.FindResource("06530");
                for (int j = 0; j < list_out.Count; j++)
                {
                    // Indexes below D_OUT_NUM read programData_OUT. The rest read programData_FLAG
                    // at index minus OUT_NUM, undoing the j - OUT_NUM mapping from the replace
                    // loop. Each row shows the program row's signalitem_out, not the replaced
                    // slot.
                    if (list_out[j] < Common.D_OUT_NUM)
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.programData_OUT[list_out[j]].signalitem_out);
                        // 共通リストに追加

                        viewItems_selitem_lst_Chikann.Add(listClass);
                    }
                    else
                    if (list_out[j] >= Common.D_OUT_NUM)
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.programData_FLAG[list_out[j] - Common.OUT_NUM].signalitem_out);
                        // 共通リストに追加

                        viewItems_selitem_lst_Chikann.Add(listClass);
                    }



                }
                id = 0;
                if (list_out.Count != 0)
                {
                    id = 1;
                }
                // 変更前に選択した入力接点の変更後にも番号が選択している場合
                if (NAIBU_OUT_flag)
                {
                    if (IN_flag && IN_list.Count > 0)
                    {
                        for (int j = 0; j < IN_list.Count; j++)
                        {

                            if (id == 0)
                            {
                                // Edited g_0RH_List entries are shown through signalOldMulti at
                                // the same index.
                                ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalOldMulti[IN_list[j]]);
                                // 共通リストに追加

                                viewItems_selitem_lst_Chikann.Add(listClass);
                            }
                            if (id == 1)
                            {
                                ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalOldMulti[IN_list[j]]);
                                // 共通リストに追加

                                viewItems_selitem_lst_Chikann.Add(listClass);
                            }
                        }
                    }
                }

                if (list_out.Count != 0 || IN_list.Count != 0)
                {
                    id = 1;
                }
                // 変更前に選択した入力接点の変更後にも番号が選択している場合
                if (NAIBU_OUT_flag_RL)
                {
                    if (IN_flag_RL && IN_list_RL.Count > 0)
                    {
                        for (int j = 0; j < IN_list_RL.Count; j++)
                        {

                            if (id == 0)
                            {
                                // Edited g_0Rl_List entries are shown through signalNewMulti at
                                // the same index.
                                ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalNewMulti[IN_list_RL[j]]);
                                // 共通リストに追加

                                viewItems_selitem_lst_Chikann.Add(listClass);
                            }
                            if (id == 1)
                            {
                                ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalNewMulti[IN_list_RL[j]]);
                                // 共通リストに追加

                                viewItems_selitem_lst_Chikann.Add(listClass);
                            }
                        }
                    }
                }
            }
            // Reached on every path except the early no-match return, so it also runs when only
            // failures were reported.
            MainWindow.undo_redo_setting();
        }



        // 入力系
        public bool inputbox_checkSetting_Search(SignalItem signalItem, ProgramData programData,
        ObservableCollection<ListClass> viewItems)
        {
            // Returns true when the row counts as a hit and then appends one row for it to
            // viewItems, however many slots matched. The row is built beforehand from
            // signalitem_out. Slots 1 and 2 count on a plain command match and set ON1 or ON2.
            // Slots 3 and 4 set OFF1 or OFF2 and are also checked against their period fields,
            // strPeriod2 and strPeriod4, with FE00 going with a T1 search and FE01 with a T2
            // search.
            bool flg = false;
            string searchItem = signalItem.strCommand;


            // 検索時、ボックスに表示する
            ListClass listClass = ListClass_Make(programData.signalitem_out);


            if (programData.signalitem_1.strCommand == searchItem)
            {
                programData.ON1 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                flg = true;
            }

            if (programData.signalitem_2.strCommand == searchItem)
            {
                programData.ON2 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                flg = true;
            }

            if (programData.signalitem_3.strCommand == searchItem)
            {
                programData.OFF1 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                flg = true;

                // A T1 or T2 search counts slot 3 only if strPeriod2 holds the matching code, FE00
                // for T1 or FE01 for T2. Otherwise OFF1 returns to Disply_OFF and flg is set to
                // false.
                if (signalItem.strName_origin == "T1" || signalItem.strName_origin == "T2")
                {
                    if (programData.strPeriod2 == "FE00" && signalItem.strName_origin == "T1")
                    {
                        programData.OFF1 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                        flg = true;
                    }
                    else if (programData.strPeriod2 == "FE01" && signalItem.strName_origin == "T2")
                    {
                        programData.OFF1 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                        flg = true;
                    }
                    else
                    {
                        programData.OFF1 = (int)CommonData.ShortCutKeySetting.Disply_OFF;
                        flg = false;
                    }
                }
                else
                {
                    // A non-timer search does not count slot 3 while its period field holds a
                    // timer command. flg stays true if slot 1 or 2 matched.
                    if (programData.strPeriod2 == "FE00" || programData.strPeriod2 == "FE01")
                    {
                        programData.OFF1 = (int)CommonData.ShortCutKeySetting.Disply_OFF;
                        flg = programData.signalitem_1.strCommand == searchItem || programData.signalitem_2.strCommand == searchItem;
                    }
                }

            }

            if (programData.signalitem_4.strCommand == searchItem)
            {
                programData.OFF2 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                flg = true;

                // Applies the same timer test to slot 4 against strPeriod4. When it fails, flg is
                // rebuilt from slots 1 and 2 and from OFF1, so a hit already recorded on slot 3
                // still counts. Example: a T2 search with slot 3 matched and strPeriod2 at FE01,
                // and slot 4 matched with strPeriod4 at FE00, ends with OFF1 on, OFF2 off and flg
                // true.
                if (signalItem.strName_origin == "T1" || signalItem.strName_origin == "T2")
                {
                    if (programData.strPeriod4 == "FE00" && signalItem.strName_origin == "T1")
                    {
                        programData.OFF2 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                        flg = true;
                    }
                    else if (programData.strPeriod4 == "FE01" && signalItem.strName_origin == "T2")
                    {
                        programData.OFF2 = (int)CommonData.ShortCutKeySetting.Disply_ON;
                        flg = true;
                    }
                    else
                    {
                        programData.OFF2 = (int)CommonData.ShortCutKeySetting.Disply_OFF;
                        flg = programData.signalitem_1.strCommand == searchItem || programData.signalitem_2.strCommand == searchItem || programData.OFF1 == (int)CommonData.ShortCutKeySetting.Disply_ON;
                    }
                }
                else
                {
                    // A non-timer search ignores slot 4 while strPeriod4 holds FE00 or FE01,
                    // keeping any hit from slots 1 to 3.
                    if (programData.strPeriod4 == "FE00" || programData.strPeriod4 == "FE01")
                    {
                        programData.OFF2 = (int)CommonData.ShortCutKeySetting.Disply_OFF;
                        flg = programData.signalitem_1.strCommand == searchItem || programData.signalitem_2.strCommand == searchItem || programData.OFF1 == (int)CommonData.ShortCutKeySetting.Disply_ON;
                    }
                }
            }
            if (flg)
            {
                // 共通リストに追加
                viewItems.Add(listClass);
            }
            return flg;

        }

        // 置き換えを行う
        public bool inputbox_checkSetting_replace(string searchCommand, string replaceCommand, out ProgramData transferData, out Boolean replaceFail, ProgramData programData)
        {
            // Each slot whose command equals searchCommand is overwritten with the SignalItem that
            // FrmMain.SignalItem_Command_Change builds from replaceCommand. The method returns
            // true if at least one slot was rewritten. Slots 3 and 4 refuse the replacement
            // command "1002": the slot keeps its signal and replaceFail is set, so a single call
            // can both return true and report a failure.
            bool flg = false;
            replaceFail = false;

            // transferData starts as the row passed in, and every slot assignment below goes
            // through it. Replace_Click passes rows taken directly from programData_OUT or
            // programData_FLAG.
            transferData = programData;


            if (transferData.signalitem_1.strCommand == searchCommand)
            {
                transferData.signalitem_1 = FrmMain.SignalItem_Command_Change(replaceCommand);
                flg = true;
            }

            if (transferData.signalitem_2.strCommand == searchCommand)
            {
                transferData.signalitem_2 = FrmMain.SignalItem_Command_Change(replaceCommand);
                flg = true;
            }

            if (transferData.signalitem_3.strCommand == searchCommand)
            {
                // EtherならNG
                if (replaceCommand == "1002")
                {
                    replaceFail = true;
                }
                else
                {
                    transferData.signalitem_3 = FrmMain.SignalItem_Command_Change(replaceCommand);
                    flg = true;
                }
            }

            if (transferData.signalitem_4.strCommand == searchCommand)
            {
                // EtherならNG
                if (replaceCommand == "1002")
                {
                    replaceFail = true;
                }
                else
                {
                    transferData.signalitem_4 = FrmMain.SignalItem_Command_Change(replaceCommand);
                    flg = true;
                }
            }

            return flg;

        }


        // **********************複数選択にしたｂｉｔ対応の項目をtrueにする**********************
        // IN番号→入力付け
        private bool[] multiselectCheckIN(string multiselect, bool[] checkList)
        {
            // Decodes characters 1 to 4 of the entry string as two hex bytes into
            // checkList[0..15], least significant bit first; character 0 is not read. Example: for
            // "x0380", 0x03 sets positions 0 and 1 and 0x80 sets position 15, and every other
            // position in that range becomes false. checkList needs at least 16 elements.
            string add = "";
            for (int k3 = 0; k3 < 2; k3++)
            {
                add = multiselect.Substring(1 + k3 * 2, 2);
                for (int l3 = 0; l3 < 8; l3++)
                {
                    if ((Convert.ToInt64(add, 16) & (1 << l3)) > 0)
                    {
                        checkList[l3 + k3 * 8] = true;
                    }
                    else
                    {
                        checkList[l3 + k3 * 8] = false;
                    }
                }
            }
            return checkList;
        }

        // OUT番号→出力付け
        private bool[] multiselectCheckOUT(string multiselect, bool[] checkList)
        {
            // Same decoding as multiselectCheckIN, but from characters 5 to 8, the two bytes after
            // the IN field, again into checkList[0..15].
            string add = "";
            for (int k3 = 0; k3 < 2; k3++)
            {
                add = multiselect.Substring(5 + k3 * 2, 2);
                for (int l3 = 0; l3 < 8; l3++)
                {
                    if ((Convert.ToInt64(add, 16) & (1 << l3)) > 0)
                    {
                        checkList[l3 + k3 * 8] = true;
                    }
                    else
                    {
                        checkList[l3 + k3 * 8] = false;
                    }
                }
            }
            return checkList;
        }

        // FLAG番号
        private bool[] multiselectCheckFLAG(string multiselect, bool[] checkList)
        {
            // Reads as many whole hex bytes as follow character 9; for example, 64 characters give
            // 32 bytes and 256 positions. Any bit whose position is past the end of checkList is
            // skipped, so a shorter array just keeps the low positions. An odd trailing character
            // is dropped by the integer division.
            string add = "";
            for (int k3 = 0; k3 < (multiselect.Length - 9) / 2; k3++)
            {
                add = multiselect.Substring(9 + k3 * 2, 2);
                for (int l3 = 0; l3 < 8; l3++)
                {
                    if (l3 + k3 * 8 < checkList.Length)
                    {
                        if ((Convert.ToInt64(add, 16) & (1 << l3)) > 0)
                        {
                            checkList[l3 + k3 * 8] = true;
                        }
                        else
                        {
                            checkList[l3 + k3 * 8] = false;
                        }
                    }
                }
            }
            return checkList;
        }

        // **********************変更後のリレーにしたいリレーの番号だけ複数選択に保存してく**********************

        // IN接点
        private string multiselectSaveIN(string multiselect, bool[] checkList)
        {
            // Inverse of multiselectCheckIN. It packs checkList[0..15] into two bytes and writes
            // them as uppercase two-digit hex between character 0 and the untouched tail from
            // character 5. Example: true at 0, 1 and 15 gives result {3, 128} and the text 0380.
            // The string must be at least 5 characters long.
            string checkData = "";
            int[] result = new int[2];
            // 2バイトずつ処理
            for (int n = 0; n < 2; n++)
            {
                // 1ビットずつ処理
                for (int m = 0; m < 8; m++)
                {
                    if (checkList[m + n * 8])
                    {
                        result[n] += (1 << m);
                    }
                }
            }
            checkData = multiselect.Substring(0, 1);
            for (int m = 0; m < result.Length; m++)
            {
                checkData += result[m].ToString("X2");
            }


            checkData += multiselect.Substring(5, multiselect.Length - 5);
            return checkData;
        }

        // OUT接点
        private string multiselectSaveOUT(string multiselect, bool[] checkList)
        {
            // Same packing for the OUT field. It keeps characters 0 to 4 and the tail from
            // character 9, so the IN bytes are preserved.
            string checkData = "";
            int[] result = new int[2];
            // 2バイトずつ処理
            for (int n = 0; n < 2; n++)
            {
                // 1ビットずつ処理
                for (int m = 0; m < 8; m++)
                {
                    if (checkList[m + n * 8])
                    {
                        result[n] += (1 << m);
                    }
                }
            }
            checkData = multiselect.Substring(0, 5);
            for (int m = 0; m < result.Length; m++)
            {
                checkData += result[m].ToString("X2");
            }


            checkData += multiselect.Substring(9, multiselect.Length - 9);
            return checkData;
        }

        // FLAG接点
        private string multiselectSaveFLAG(string multiselect, bool[] checkList)
        {
            // Packs a fixed 32 bytes from checkList[0..255], so checkList must hold at least 256
            // elements and the string at least 73 characters (a 9-character prefix plus 64 hex
            // digits). Characters from index 73 on are copied back unchanged.
            string checkData = "";
            int[] result = new int[32]; // 32バイト = 256ビット
                                        // 32バイトずつ処理
            for (int n = 0; n < 32; n++)
            {
                // 1ビットずつ処理
                for (int m = 0; m < 8; m++)
                {
                    if (checkList[m + n * 8])
                    {
                        result[n] += (1 << m);
                    }
                }
            }
            checkData = multiselect.Substring(0, 9);
            for (int m = 0; m < result.Length; m++)
            {
                checkData += result[m].ToString("X2");
            }


            checkData += multiselect.Substring(9 + result.Length * 2, multiselect.Length - (9 + result.Length * 2));
            return checkData;
        }

        //文字から数値のみ取得
        private string numberTake(string txt)
        {
            // Keeps only the digits that appear before the first '(' if there is one, otherwise
            // every digit in the text. Example: "IN12 (x3)" gives "12" and "OUT7" gives "7". With
            // no digit the result is empty, and the callers' int.Parse then throws, so names
            // passed here must carry a number.
            string outNum = "";
            if (txt.Contains("(") == false)
            {
                outNum = System.Text.RegularExpressions.Regex.Replace(txt, @"[^0-9]", "");
            }
            if (txt.Contains("("))
            {
                outNum = txt.Substring(0, txt.IndexOf("("));
                outNum = System.Text.RegularExpressions.Regex.Replace(outNum, @"[^0-9]", "");
            }

            return outNum;
        }

        //文字列からコマンドに変換
        private string txtChangeCommand(string txt)
        {
            // Maps a display name to a four-digit uppercase hex command. INIT, RUN, the time item,
            // T1 and T2 get fixed codes; numbered items get their number plus a per-kind offset.
            // Examples: IN 5 gives 0005, OUT 3 gives 103 which is 0067, and FLAG 2 gives 258 which
            // is 0102. An unrecognized name leaves an empty string.
            string outStr = "";
            int itemKind = 0;

            itemKind = KindOfItem(txt);

            switch (itemKind)
            {
                case (int)Kind.INIT:
                    outStr = "1002";
                    break;
                case (int)Kind.RUN:
                    outStr = "1001";
                    break;
                case (int)Kind.時間:
                    outStr = "00D3";
                    break;
                case (int)Kind.T1:
                    outStr = "FE00";
                    break;
                case (int)Kind.T2:
                    outStr = "FE01";
                    break;
                case (int)Kind.IN:
                    outStr = int.Parse(numberTake(txt)).ToString("X4");
                    break;
                case (int)Kind.OUT:
                    outStr = (int.Parse(numberTake(txt)) + 100).ToString("X4");
                    break;
                case (int)Kind.FLAG:
                    outStr = (int.Parse(numberTake(txt)) + 256).ToString("X4");
                    break;
                case (int)Kind.複数選択:
                    outStr = (int.Parse(numberTake(txt)) + 8192).ToString("X4");
                    break;
                case (int)Kind.Ether:
                    outStr = (int.Parse(numberTake(txt)) + 4351).ToString("X4");
                    break;
                case (int)Kind.新複数選択:
                    outStr = (int.Parse(numberTake(txt)) + 8448).ToString("X4");
                    break;
                default:
                    break;
            }

            return outStr;
        }

        //項目判定
        private int KindOfItem(string txt)
        {
            // The order of tests matters. Exact names come before substring tests, so INIT is not
            // taken as IN. The 新複数選択 family is checked before 複数選択 because each older label is a
            // substring of the newer one, as Multi Sel is inside New Multi Sel. A name containing
            // IN is classed as IN before OUT or FLAG are tried. If nothing matches, the result is
            // 0.
            int outKind = 0;

            if (txt == "INIT")
            {
                outKind = (int)Kind.INIT;
                return outKind;
            }

            if (txt == "RUN")
            {
                outKind = (int)Kind.RUN;
                return outKind;
            }

            // Three spellings of the time item are accepted, and all map to the same kind.
            if (txt == "時間" || txt == "D-TIME" || txt == "时间")
            {
                outKind = (int)Kind.時間;
                return outKind;
            }

            if (txt == "T1")
            {
                outKind = (int)Kind.T1;
                return outKind;
            }

            if (txt == "T2")
            {
                outKind = (int)Kind.T2;
                return outKind;
            }

            if (txt.Contains("IN"))
            {
                outKind = (int)Kind.IN;
                return outKind;
            }

            if (txt.Contains("OUT"))
            {
                outKind = (int)Kind.OUT;
                return outKind;
            }

            if (txt.Contains("FLAG"))
            {
                outKind = (int)Kind.FLAG;
                return outKind;
            }

            if (txt.Contains("新複数選択") || txt.Contains("New Multi Sel") || txt.Contains("新多条件选择"))
            {
                outKind = (int)Kind.新複数選択;
                return outKind;
            }


            if (txt.Contains("複数選択") || txt.Contains("Multi Sel") || txt.Contains("多条件选择"))
            {
                outKind = (int)Kind.複数選択;
                return outKind;
            }

            if (txt.Contains("Ether"))
            {
                outKind = (int)Kind.Ether;
                return outKind;
            }

            return outKind;
        }

        #region ...ウインドウ表示関連

        /// <summary>
        /// 信号入力ウインドウ
        /// </summary>
        /// <param name="signalItem">信号アイテム</param>
        /// <param name="signalItem_shoki">初期値の信号アイテム</param>
        /// <param name="type">0:検索 1:置き換え</param>
        private SignalItem SignalSelect_Pro(SignalItem signalItem, SignalItem signalItem_shoki, int type)
        {
            // Returns the caller's current signal unless the picker yields a new one, so
            // cancelling keeps the previous choice. onoff is fixed to "00", and the on/off panel
            // is removed from the picker so that only signal selection is left.
            SignalItem outsignalItem = signalItem;

            // 信号を選択して、戻り値で返ってくる値を保持
            SelItem selItem = new SelItem() { signalitem = signalItem, onoff = "00" };
            SelItemWindow wdw = new SelItemWindow(selItem);
            // Sharing FrmMain.Resources gives the picker the same resource dictionary as the main
            // window.
            wdw.Resources = FrmMain.Resources;
            wdw.select_pnl.Children.Remove(wdw.onoff_pnl);
            wdw.select_pnl.Margin = new Thickness(0, 10, 0, 10);

            // These visibility flags live in MainWindow.m_CommonData and stay as set here after
            // the dialog closes, so any other user of viewItems_selitem_lst_RUN sees these values.
            // Rows 1 and 2 are always shown, rows 0 and 3 are always hidden, and rows 4 to 6
            // depend on type.
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[0].lst_row_visi = false;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[1].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[2].lst_row_visi = true;
            MainWindow.m_CommonData.viewItems_selitem_lst_RUN[3].lst_row_visi = false;

            // 検索対象に入力表示
            if (type == 0)
            {
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = true;
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = true;
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = true;
            }
            // 変更後は表示無し
            else
            {
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[4].lst_row_visi = false;
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[5].lst_row_visi = false;
                MainWindow.m_CommonData.viewItems_selitem_lst_RUN[6].lst_row_visi = false;
            }
            // The dialog is owned by this window, and ShowDialog blocks until it closes, so
            // wdw.signal is read only after the user has finished.
            wdw.Owner = Window.GetWindow(this);
            wdw.ShowDialog();
            // nullでなければ置き換える、ヌルだったら変えない
            if (wdw.signal != null)
            {
                // The '-' entry acts as a reset: the placeholder passed in is returned in place of
                // the picked item.
                if (wdw.signal.signalitem.strName_origin == "-")
                {
                    outsignalItem = signalItem_shoki;


                }
                else
                {
                    outsignalItem = wdw.signal.signalitem;

                }

            }
            return outsignalItem;
        }

        /// <summary>
        /// Type 0 routes the result text to S_ResultMessage and type 1 to C_ResultMessage.
        /// viewItems is the bound collection that is cleared and then filled.
        /// </summary>
        private void Search_Pro(ListView listView, SignalItem signalItem, ObservableCollection<ListClass> viewItems, int type)
        {

            // 変更前・変更後に表示しているリストを初期化
            if (type == 0)
            {
                S_C_Data.S_ResultMessage = "";
            }
            else
            {
                S_C_Data.C_ResultMessage = "";
            }

            // Clearing the bound collection first removes the previous run's rows before the scan
            // appends new ones.
            viewItems.Clear();

            // 赤くしていたボタン初期化
            MainWindow.All_Collor_Reset();

            // 出力を検索
            for (int j = 0; j < OUT_NUM + FLAG_NUM; j++)
            {
                // Each output and flag row goes to inputbox_checkSetting_Search, which appends the
                // row itself on a hit. Its return value is not kept here.
                if (j < OUT_NUM)
                {
                    inputbox_checkSetting_Search(signalItem, MainWindow.m_CommonData.programData_OUT[j], viewItems);
                }
                else
                {
                    inputbox_checkSetting_Search(signalItem, MainWindow.m_CommonData.programData_FLAG[j - OUT_NUM], viewItems);
                }

            }

            int no = 0;

            // strNo is the relay number as text. It becomes a zero-based index into the IN_Data,
            // OUT_Data and FLAG_Data arrays, and an empty strNo falls back to index 0.
            if (signalItem.strNo != "")
            {
                no = System.Convert.ToInt32(signalItem.strNo) - 1;
            }


            // FirstOrDefault returns the first switchStrings entry, in array order, that appears
            // in the upper-cased origin name. So INIT is matched before IN, and a name containing
            // '-' resolves to "-". Only IN, OUT and FLAG have cases here; any other result,
            // including null when nothing matches, scans no multi-select data.
            string result = switchStrings.FirstOrDefault(s => signalItem.strName_origin.ToUpper().Contains(s));
            switch (result)
            {
                case "IN":
                    for (int i = 0; i < Common.D_BIT_NUM; i++)  // 入力（旧2G複数選択）
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalOldMulti[i]);

                        // An old-table entry counts when the check string at the relay's index is
                        // "1", and its tree child under cTreeViewDatas[1] gets Err = 2. From entry
                        // 16 on, the tree position is one higher: entry 15 marks child 15 and
                        // entry 16 marks child 17.
                        if (MainWindow.m_CommonData.oldMultiData[i].IN_Data[no].check == "1")
                        {
                            // 共通リストに追加

                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            int b;
                            // 16以上は1つ飛び
                            if (i >= 16)
                            {
                                b = i + 1;
                            }
                            else
                            {
                                b = i;
                            }
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[1].Multi_tree_childoren)[b].Err = 2;
                        }
                    }
                    break;
                case "OUT":
                    for (int j = 0; j < Common.D_BIT_NUM; j++)  // 出力（旧2G複数選択）
                    {
                        // Same scan over OUT_Data, with the same one-step shift in the tree from
                        // entry 16 on.
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalOldMulti[j]);
                        if (MainWindow.m_CommonData.oldMultiData[j].OUT_Data[no].check == "1")
                        {
                            // 共通リストに追加

                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            int b;
                            // 16以上は1つ飛び
                            if (j >= 16)
                            {
                                b = j + 1;
                            }
                            else
                            {
                                b = j;
                            }
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[1].Multi_tree_childoren)[b].Err = 2;
                        }
                    }
                    break;
                case "FLAG":
                    for (int l = 0; l < Common.D_BIT_NUM; l++)  // フラグリレー（旧2G複数選択）
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalOldMulti[l]);

                        if (MainWindow.m_CommonData.oldMultiData[l].FLAG_Data[no].check == "1")
                        {
                            // 共通リストに追加

                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            int b;
                            // 16以上は1つ飛び
                            if (l >= 16)
                            {
                                b = l + 1;
                            }
                            else
                            {
                                b = l;
                            }
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[1].Multi_tree_childoren)[b].Err = 2;
                        }
                    }
                    break;
            }

            // The new-table pass applies the same tests to newMultiData and signalNewMulti. Its
            // tree children under cTreeViewDatas[0] are indexed directly, without the shift.
            result = switchStrings.FirstOrDefault(s => signalItem.strName_origin.ToUpper().Contains(s));
            switch (result)
            {
                case "IN":
                    for (int i = 0; i < Common.D_BIT_NUM; i++)  // 入力（新2G複数選択）
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalNewMulti[i]);
                        if (MainWindow.m_CommonData.newMultiData[i].IN_Data[no].check == "1")
                        {
                            // 共通リストに追加
                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[0].Multi_tree_childoren)[i].Err = 2;
                        }
                    }
                    break;
                case "OUT":
                    for (int j = 0; j < Common.D_BIT_NUM; j++)  // 出力（新2G複数選択）
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalNewMulti[j]);
                        if (MainWindow.m_CommonData.newMultiData[j].OUT_Data[no].check == "1")
                        {
                            // 共通リストに追加
                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[0].Multi_tree_childoren)[j].Err = 2;
                        }
                    }
                    break;
                case "FLAG":
                    for (int l = 0; l < Common.D_BIT_NUM; l++)  // フラグリレー（新2G複数選択）
                    {
                        ListClass listClass = ListClass_Make(MainWindow.m_CommonData.signalNewMulti[l]);

                        if (MainWindow.m_CommonData.newMultiData[l].FLAG_Data[no].check == "1")
                        {
                            // 共通リストに追加
                            viewItems.Add(listClass);

                            // 選択したリレーは赤にする
                            ((List<CTreeViewDataClass>)MainWindow.m_CommonData.cTreeViewDatas[0].Multi_tree_childoren)[l].Err = 2;
                        }
                    }
                    break;
            }


            // 見つからない場合、return
            if (viewItems.Count == 0)
            {
                // With no hits at all, the No_SearchResult message is shown and the result text
                // stays cleared.
                FrmMain.MassageBox_Ex_Window(0, 0, (string)this.FindResource("No_SearchResult"));
                return;
            }


            // For OUT and FLAG searches, SelectedIndex of the main window's matching list box is
            // assigned once per result in list order, using each result's strNo minus one. IN
            // searches select nothing there.
            for (int k = 0; k < viewItems.Count; k++)
            {
                int id = System.Convert.ToInt32(viewItems[k].signalitem.strNo) - 1;


                result = switchStrings.FirstOrDefault(s => signalItem.strName_origin.ToUpper().Contains(s));

                switch (result)
                {
                    case "OUT":
                        FrmMain.OUT_ListBox.SelectedIndex = id;
                        break;
                    case "FLAG":
                        FrmMain.FLG_ListBox.SelectedIndex = id;
                        break;

                }
            }

            // The count covers program rows and multi-select entries together.
            if (viewItems.Count > 0)
            {
                if (type == 0)
                {
                    S_C_Data.S_ResultMessage = viewItems.Count.ToString() + (string)this.FindResource("06510");
                }
                else
                {
                    S_C_Data.C_ResultMessage = viewItems.Count.ToString() + (string)this.FindResource("06510");

                }
            }

        }
        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // Runs on every close, including the one from Close_Click, and drops the main window's
            // formSearch reference to this window.
            FrmMain.formSearch = null;
        }
    }

}
