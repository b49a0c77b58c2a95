/*
 * Builds the main window: it creates the shared CommonData, fills the program rows and memo lists,
 * names every signal, and opens the startup project file if one was given. The constructor's order
 * matters. CommonData must exist before InitializeComponent. The rows and memo lists must exist
 * before OnputBoxDelete hides their extended part. Signal names are set before they are bound as
 * each row's output signal. The undo history is saved only after any file load. shokika and
 * FileName_Changed can be called again later, and OnputBoxAdd and OnputBoxDelete toggle the
 * extended FLAG and old-multi entries that FlagRowsVisible finds by position.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SiOXProgrammer.Forms;
using RalleRia.UserControls;
using RalleRia.Forms;
using static RalleRia.CommonData;

namespace RalleRia
{
    public partial class MainWindow : Window
    {
        #region フィールド
        /// <summary>検索・置換ウインドウ (閉じると FormSearch が null に戻す)</summary>
        public FormSearch formSearch;
        /// <summary>モニタウインドウ</summary>
        public MonitorWindow MonitorWin;
        /// <summary>シミュレーションウインドウ</summary>
        public SimulationWindow SimulationWin;
        /// <summary>起動時に開くプロジェクトファイル ("" = なし)</summary>
        public string sioFilePass = "";
        /// <summary>U300の拡張行の書込み確認済み</summary>
        private bool bFlgOver;

        /// <summary>RUNリストの項目 (番号なし、RUN、INIT、ON条件、時間)</summary>
        public static SignalItem item_shoki = new SignalItem();
        /// <summary>
        /// These items are static, so every MainWindow shares them; shokika gives them their names
        /// and commands.
        /// </summary>
        public static SignalItem item_RUN = new SignalItem();
        public static SignalItem item_INIT = new SignalItem();
        public static SignalItem item_ON_Condition = new SignalItem();
        public static SignalItem item_Time = new SignalItem();

        /// <summary>Undo/Redo の履歴数</summary>
        private const int D_UNDO_REDO_NUM = 20;
        #endregion

        #region 起動
        /// <summary>
        /// メイン画面
        /// </summary>
        /// <param name="sioPass">起動時に開くプロジェクトファイル ("" = 新規)</param>
        public MainWindow(string sioPass)
        {
            // 共通データ (画面の部品が作られるときに使う)
            app = (App)Application.Current;
            // CommonData is created and linked back to this window before InitializeComponent,
            // because the controls built there read it.
            m_CommonData = new CommonData();
            m_CommonData.main = this;

            InitializeComponent();
            DataContext = m_CommonData;

            // Undo/Redo
            Undo_Redo = D_UNDO_REDO_NUM;
            // The history list starts with one empty entry per slot, so it always holds Undo_Redo
            // entries.
            undo_redo_Data = new List<Undo_Redo_Data>();
            for (int i = 0; i < Undo_Redo; i++)
            {
                undo_redo_Data.Add(new Undo_Redo_Data());
            }
            undo_Redo_Data_Check = new Undo_Redo_Data();

            // プログラム行 (OUT / FLAG)
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                // OUTorFLG marks the row as an OUT row (0) or a FLAG row (1). index is the row's
                // position inside its own list.
                OUT_ListBox.Items.Add(new CCProgram() { DataContext = m_CommonData.programData_OUT[i], index = i, OUTorFLG = 0, mainwindow = this });
            }
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                FLG_ListBox.Items.Add(new CCProgram() { DataContext = m_CommonData.programData_FLAG[i], index = i, OUTorFLG = 1, mainwindow = this });
            }
            // メモの一覧
            MemoListSet(IN_Memo_ListBox, m_CommonData.signalIN, Common.Signal_Type.In, -1);
            MemoListSet(OUT_Memo_ListBox, m_CommonData.signalOUT, Common.Signal_Type.Out, -1);
            // FLAG and old-multi lists get an add button at their _MIN position; FlagRowsVisible
            // depends on that button sitting exactly there.
            MemoListSet(FLAG_Memo_ListBox, m_CommonData.signalFLAG, Common.Signal_Type.Flag, Common.FLAG_NUM_MIN);
            MemoListSet(Ether_Memo_ListBox, m_CommonData.signalEther, Common.Signal_Type.Ether, -1);
            MemoListSet(NewMulti_Memo_ListBox, m_CommonData.signalNewMulti, Common.Signal_Type.NewMulti, -1);
            MemoListSet(OldMulti_Memo_ListBox, m_CommonData.signalOldMulti, Common.Signal_Type.OldMulti, Common.OLDMULTI_NUM_MIN);

            // shokika reads its names through FindResource, so it runs after LanguageSwitch(0).
            LanguageSwitch(0);
            shokika();
            // The window starts with the extended FLAG rows, memos and old-multi tree entries
            // hidden.
            OnputBoxDelete();
            // 各行の出力信号 (行番号 strOutNo もこれで決まる)
            for (int i = 0; i < Common.OUT_NUM; i++)
            {
                m_CommonData.programData_OUT[i].signalitem_out = m_CommonData.signalOUT[i];
            }
            for (int i = 0; i < Common.FLAG_NUM; i++)
            {
                m_CommonData.programData_FLAG[i].signalitem_out = m_CommonData.signalFLAG[i];
            }

            // 起動時のファイル
            URskip = 1;
            // URskip stays 1 only while the startup file is read and goes back to 0 below.
            sioFilePass = sioPass;
            if (sioFilePass != "" && !readSioFile())
            {
                // When the file cannot be read, the file name is cleared, so the title becomes
                // just "RalleRia".
                FileName_Changed(2);
                // 読めなかった起動時のファイルは、画面が出てから知らせる
                ContentRendered += (s, e) =>
                {
                    MassageBox_Ex_Window(0, 2, (string)FindResource("03543"));
                    m_CommonData.StatusBarMsg = (string)FindResource("03543");
                };
            }
            // The path is cleared once it has been used.
            sioFilePass = "";
            URskip = 0;

            // This runs last, so the first history entry holds whatever the startup file loaded.
            undo_redo_ProgramSave(0);
        }

        /// <summary>
        /// 信号の名前・番号・コマンドを設定し、マルチボタンを作り直す (言語切り替え時も呼ぶ)
        /// </summary>
        private void shokika()
        {
            // Each command is written as four hex digits by SignalItemSet, so 0 becomes "0000".
            SignalItemSet(item_shoki, "-", "-", "", 0);
            SignalItemSet(item_RUN, FindResource("RUN").ToString(), "RUN", "", 0x1001);
            SignalItemSet(item_INIT, FindResource("INIT").ToString(), "INIT", "", 0x1002);
            SignalItemSet(item_ON_Condition, FindResource("ON_Condition").ToString(), "ON_Condition", "", 0x00C9);
            SignalItemSet(item_Time, FindResource("Time").ToString(), "Time", "", 0x00D3);

            SignalSet(m_CommonData.signalIN, "IN", "IN", 0x0001);
            // For example, OUT gets firstCommand 101, so its first signal is named with the "OUT"
            // resource plus "1", gets origin "OUT1", number "1" and command "0065", and the second
            // gets "0066".
            SignalSet(m_CommonData.signalOUT, "OUT", "OUT", 101);
            SignalSet(m_CommonData.signalFLAG, "FLAG", "FLAG", 257);
            SignalSet(m_CommonData.signalEther, "Ether", "ETHER", 0x1100);
            SignalSet(m_CommonData.signalOldMulti, "OldMulti", "O_MLT", 0x2001);
            SignalSet(m_CommonData.signalNewMulti, "NewMulti", "N_MLT", 0x2101);

            Multi_Tree_shokika();

            // The title is recomputed here from the current g_FileName.
            m_CommonData.Version = "Ver" + Common.g_ProgramerVersion;
            FileName_Changed(0);
        }

        /// <summary>
        /// 信号ごとに名前・メモ・メモの文字数を表示する MemoInput の行を作る。
        /// addAt の位置 (拡張分の前) には追加ボタンを置く (-1 = なし)。
        /// </summary>
        private static void MemoListSet(ListBox list, SignalItem[] signals, Common.Signal_Type type, int addAt)
        {
            // The ErrBrush converter comes from the list's resources and turns strMemo_Err into
            // the memo box background.
            IValueConverter errBrush = (IValueConverter)list.FindResource("ErrBrush");
            for (int i = 0; i < signals.Length; i++)
            {
                // When addAt is -1 this never matches. Otherwise the button is inserted before
                // memo addAt, so each later memo sits one position further down in the list than
                // its signal index.
                if (i == addAt)
                {
                    list.Items.Add(new ButtonFlgAdd() { HorizontalAlignment = HorizontalAlignment.Left });
                }
                MemoInput memo = new MemoInput() { index = i, memo_type = type, list = list };
                memo.Signal_Label.SetBinding(ContentControl.ContentProperty, new Binding("strName") { Source = signals[i] });
                memo.Text.MinWidth = 160;
                // コントローラのメモは 16 文字 (MemoWrite_USB)。比較で違いのあったメモは強調する
                memo.Text.MaxLength = 16;
                memo.Text.SetBinding(Control.BackgroundProperty, new Binding("strMemo_Err") { Source = signals[i], Converter = errBrush });
                // PropertyChanged pushes every keystroke straight into the signal's strMemo, not
                // only when focus leaves the box.
                memo.Text.SetBinding(TextBox.TextProperty, new Binding("strMemo") { Source = signals[i], UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                TextBlock count = new TextBlock() { VerticalAlignment = VerticalAlignment.Center };
                count.SetBinding(TextBlock.TextProperty, new Binding("MemoNum") { Source = signals[i] });
                count.SetBinding(UIElement.VisibilityProperty, new Binding("MemoNumVisible") { Source = signals[i] });
                memo.MemoNum_StackPanel.Children.Add(count);
                list.Items.Add(memo);
            }
        }

        /// <summary>一つの種類の信号に番号順の名前とコマンドを付ける</summary>
        private void SignalSet(SignalItem[] items, string nameKey, string origin, int firstCommand)
        {
            string name = FindResource(nameKey).ToString();
            for (int i = 0; i < items.Length; i++)
            {
                // Names, origins and numbers count from 1, while the command counts from
                // firstCommand.
                SignalItemSet(items[i], name + (i + 1).ToString(), origin + (i + 1).ToString(), (i + 1).ToString(), firstCommand + i);
            }
        }

        private static void SignalItemSet(SignalItem item, string name, string origin, string no, int command)
        {
            item.strName = name;
            item.strName_origin = origin;
            item.strNo = no;
            // "X4" pads with zeros to four uppercase hex digits, e.g. 0x00C9 becomes "00C9".
            item.strCommand = command.ToString("X4");
        }

        /// <summary>
        /// ウインドウタイトルを更新する
        /// </summary>
        /// <param name="kind">0: ファイルを開いた・保存した 1: コントローラへ書き込んだ 2: 新規 (ファイル名なし)</param>
        public void FileName_Changed(int kind)
        {
            if (kind == 2)
            {
                Common.g_FileName = "";
            }
            // For example, g_FileName "a.sio" gives the title "a.sio - RalleRia".
            m_CommonData.Title = (Common.g_FileName == "") ? "RalleRia" : Common.g_FileName + " - RalleRia";
        }
        #endregion

        #region FLAG・旧マルチの拡張表示
        /// <summary>
        /// 拡張FLAG (FLAG_NUM_MIN以降) と拡張旧マルチを表示する (addFLAG を true にしてから呼ぶ)
        /// </summary>
        public void OnputBoxAdd()
        {
            FlagRowsVisible(Visibility.Visible);
        }

        /// <summary>
        /// 拡張FLAG と拡張旧マルチを隠す (addFLAG を false にしてから呼ぶ)
        /// </summary>
        public void OnputBoxDelete()
        {
            FlagRowsVisible(Visibility.Collapsed);
        }

        private void FlagRowsVisible(Visibility visibility)
        {
            // FLG_ListBox has no inserted button, so position i here is FLAG row i.
            for (int i = Common.FLAG_NUM_MIN; i < FLG_ListBox.Items.Count; i++)
            {
                ((CCProgram)FLG_ListBox.Items[i]).Visibility = visibility;
            }

            // メモの一覧と旧マルチのツリー: 位置 _MIN は追加・展開用の項目、それ以降が拡張分
            Visibility expandEntry = (visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            // Position FLAG_NUM_MIN is the add button, which shows exactly when the extended memos
            // are hidden. Positions after it are the extended memos.
            for (int i = Common.FLAG_NUM_MIN; i < FLAG_Memo_ListBox.Items.Count; i++)
            {
                ((UIElement)FLAG_Memo_ListBox.Items[i]).Visibility = (i == Common.FLAG_NUM_MIN) ? expandEntry : visibility;
            }
            for (int i = Common.OLDMULTI_NUM_MIN; i < OldMulti_Memo_ListBox.Items.Count; i++)
            {
                ((UIElement)OldMulti_Memo_ListBox.Items[i]).Visibility = (i == Common.OLDMULTI_NUM_MIN) ? expandEntry : visibility;
            }
            // Tree 1 is treated as the old-multi tree. Its entry at OLDMULTI_NUM_MIN plays the
            // same expand role as the add button in the memo list.
            List<CTreeViewDataClass> Old_tree = m_CommonData.cTreeViewDatas[1].Multi_tree_childoren;
            for (int i = Common.OLDMULTI_NUM_MIN; i < Old_tree.Count; i++)
            {
                Old_tree[i].Vis = (i == Common.OLDMULTI_NUM_MIN) ? expandEntry : visibility;
            }
        }
        #endregion
    }
}
