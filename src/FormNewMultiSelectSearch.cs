/*
 * A dialog that opens one tab per selected bit number so each bit's search data can be edited in
 * its own NewBitSearch control. The caller sets the setters (FrmMain, FormSearch, searchTextValue,
 * multiSearchSelect and the memo lists) before showing the form, because Load reads them all to
 * build the tabs. ChangeLanguege and MemoChange refresh existing tabs in place. They find each
 * control by the name "NewBitDataNN" that Load gave it. OK writes every tab's data back through
 * frmMain before closing, and closing resets the multi-select state on frmMain and formSearch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class FormNewMultiSelsectSearch : Form
    {
        /// <summary>
        /// Both fields start as new instances, so unless the matching setters are called, Load and
        /// the close handlers talk to these separate objects rather than the caller's.
        /// </summary>
        FrmMain frmMain = new FrmMain();
        FormSearch formSearch = new FormSearch();

        public FormSearch FormSearch
        {
            set { this.formSearch = value; }
        }

        #region 複数検索に必要な情報の受信-----------------------------------------------------------------------------------------

        /// <summary>複数検索選択した検索内容が入ったString</summary>
        string searchText = "";

        public string searchTextValue
        {
            set { this.searchText = value; }
        }

        /// <summary>複数検索選択したBIT番号のリスト</summary>
        List<int> newmultiSelectList = new List<int>();
        /// <summary>
        /// Each entry is a zero-based bit number. It indexes Common.g_0Rl_List and
        /// Common.g_0Re_List, and it sets both the number of tabs and their order.
        /// </summary>
        public List<int> multiSearchSelect
        {
            set
            {
                this.newmultiSelectList = value;
            }
        }
        public List<string> INmemo { get; set; } = new List<string>();
        public List<string> OUTmemo { get; set; } = new List<string>();
        public List<string> FLAGmemo { get; set; } = new List<string>();



        public FrmMain FrmMain
        { set { this.frmMain = value; } }

        #endregion

        #region 複数検索に必要な情報の受信-----------------------------------------------------------------------------------------
        public FormNewMultiSelsectSearch()
        {
            InitializeComponent();
        }

        #region 起動時NewBitData元画面保存---元画面保存-------------------------------------------------

        /// <summary>
        /// 起動時NewBitData元画面保存---元画面保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMultiSelsectSearch_Load(object sender, EventArgs e)
        {


            // Returns Item if searchText contains it anywhere, otherwise an empty string.
            Func<string, string> KindGet = (Item) =>
            {

                string kindGetText = "";

                if (searchText.Contains(Item))
                {

                    kindGetText = Item;

                }

                return kindGetText;
            };

            // The checks run in the order IN, OUT, FLAG, and each match overwrites the last, so
            // when several appear the later one wins. For example, "OUT5" gives "OUT", and text
            // containing none gives "".
            Func<string> SearchKindGet = () =>
            {

                string searchKindGet = "";

                if (KindGet("IN") != "")
                {
                    searchKindGet = "IN";
                }
                if (KindGet("OUT") != "")
                {
                    searchKindGet = "OUT";
                }
                if (KindGet("FLAG") != "")
                {
                    searchKindGet = "FLAG";
                }

                return searchKindGet;
            };

            // Strips every non-digit and parses what is left: "IN12" gives 12. Digits from
            // separate parts are joined, and text with no digits makes int.Parse throw.
            Func<int> IntGet = () =>
            {

                int SearchNumber = int.Parse(Regex.Replace(searchText, "[^0-9]", ""));

                return SearchNumber;
            };




            // Registers this form with frmMain and raises its open flag; the close paths clear the
            // flag again.
            frmMain.newmultiSearch = this;
            frmMain.formNewMultiSelectShow = true;
            this.Text = Common.g_SelectGengoData[6552].ToString();

            // Tabs are added in list order, so tab index i matches newmultiSelectList[i];
            // ChangeLanguege relies on this when it retitles tabs.
            for (int i = 0; i < newmultiSelectList.Count; i++)
            {
                TabPage newPage = new TabPage();
                // The title shows the bit one-based: bit 0 appears with the suffix "1".
                newPage.Text = Common.g_SelectGengoData[6535].ToString() + (newmultiSelectList[i] + 1).ToString();
                //↓名前をbit数で表示する
                NewBitSearch Newbit = new NewBitSearch();
                // The name is built from the tab position (i = 0 gives "NewBitData01").
                // ChangeLanguege, MemoChange and the OK handler rebuild the same name to find the
                // control.
                Newbit.Name = "NewBitData" + (i + 1).ToString("D2");
                Newbit.BitNumberEdit = newmultiSelectList[i];
                Newbit.Dock = System.Windows.Forms.DockStyle.Fill;
                Newbit.IN_NumEdit = Common.D_IN_NUM;
                Newbit.OUT_NumEdit = Common.D_OUT_NUM;
                // The FLAG count depends on the checkbox state on frmMain at load time.
                if (frmMain.FLAGAddCheckGet().Checked)
                {
                    Newbit.FLAG_NumEdit = Common.D_NAIBU_O_NUM;
                }
                else
                {
                    Newbit.FLAG_NumEdit = Common.D_NAIBU_O_NUM_DEFAULT;
                }

                Newbit.DisplayDataEdit = Common.g_0Rl_List[newmultiSelectList[i]];
                Newbit.DisplayONOFFEdit = Common.g_0Re_List[newmultiSelectList[i]];
                Newbit.INMemoEdit = INmemo;
                Newbit.OUTMemoEdit = OUTmemo;
                Newbit.FLAGMemoEdit = FLAGmemo;

                Newbit.SearchKindEdit = SearchKindGet();
                Newbit.NumberEdit = IntGet();
                BitSettingAndOr OneBitAOG = new BitSettingAndOr();

                // The freshly created object is replaced at once, so the edits below go to the
                // BitSettingAndOr instance that the NewBitSearch exposes.
                OneBitAOG = Newbit.BitSettingAndOrEdit;

                OneBitAOG.BitDataEdit = Common.g_0Rl_List[newmultiSelectList[i]];

                // Each tag must hold a numeric index into the language table; int.Parse throws
                // otherwise.
                OneBitAOG.AndTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.AndTagGet)].ToString();
                OneBitAOG.OrTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.OrTagGet)].ToString();
                OneBitAOG.ConditionLblTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.ConditionLblTagGet)].ToString();


                newPage.Controls.Add(Newbit);
                BitTabControl.TabPages.Add(newPage);




            }



            #region 多言語対応

            //↓汎用言語処理

            int x = 0;

            //ボタンを言語対応させる
            if (int.TryParse(btnOK.Tag.ToString(), out x))
            {
                btnOK.ButtonText = Common.g_SelectGengoData[(int)x].ToString();

            }
            if (int.TryParse(cancel.Tag.ToString(), out x))
            {
                cancel.ButtonText = Common.g_SelectGengoData[(int)x].ToString();

            }
            #endregion

        }
        #endregion

        #region 言語の動的変更
        /// <summary>
        /// Re-applies every language-dependent text after the language table changes: the form
        /// title, tab titles, each tab's And/Or/condition labels and both buttons.
        /// </summary>
        public void ChangeLanguege()
        {
            this.Text = Common.g_SelectGengoData[6552].ToString();

            for (int i = 0; i < newmultiSelectList.Count; i++)
            {
                BitTabControl.TabPages[i].Text = Common.g_SelectGengoData[6535].ToString() + (newmultiSelectList[i] + 1).ToString();

            }




            for (int BitNum = 0; BitNum < BitTabControl.TabCount; BitNum++)
            {

                // The search is recursive, and a tab with no match is skipped.
                Control[] ctrls = BitTabControl.TabPages[BitNum].Controls.Find(("NewBitData" + (BitNum + 1).ToString("D2")), true);


                if (ctrls.Length != 0)
                {
                    NewBitSearch MadeBit = (NewBitSearch)ctrls[0];


                    BitSettingAndOr OneBitAOG = new BitSettingAndOr();

                    OneBitAOG = MadeBit.BitSettingAndOrEdit;

                    OneBitAOG.AndTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.AndTagGet)].ToString();
                    OneBitAOG.OrTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.OrTagGet)].ToString();
                    OneBitAOG.ConditionLblTextEdit = Common.g_SelectGengoData[int.Parse(OneBitAOG.ConditionLblTagGet)].ToString();



                }

            }
            int x = 0;
            //ボタンを言語対応させる
            if (int.TryParse(btnOK.Tag.ToString(), out x))
            {
                btnOK.ButtonText = Common.g_SelectGengoData[(int)x].ToString();

            }
            if (int.TryParse(cancel.Tag.ToString(), out x))
            {
                cancel.ButtonText = Common.g_SelectGengoData[(int)x].ToString();

            }



        }
        #endregion

        #region メモ更新
        /// <summary>
        /// Pushes the form's current memo lists into every tab's control, then has each control
        /// refresh its own memo display.
        /// </summary>
        public void MemoChange()
        {

            for (int BitNum = 0; BitNum < BitTabControl.TabCount; BitNum++)
            {

                Control[] ctrls = BitTabControl.TabPages[BitNum].Controls.Find(("NewBitData" + (BitNum + 1).ToString("D2")), true);


                if (ctrls.Length != 0)
                {
                    NewBitSearch MadeBit = (NewBitSearch)ctrls[0];

                    MadeBit.INMemoEdit = this.INmemo;
                    MadeBit.OUTMemoEdit = this.OUTmemo;
                    MadeBit.FLAGMemoEdit = this.FLAGmemo;

                    MadeBit.MemoChange();


                }

            }


        }
        #endregion

        #endregion

        #region 閉じる処理-----------------------------------------------------------
        /// <summary>
        /// Runs on every close, including the one the OK handler triggers. It turns off the
        /// multi-select display on formSearch, then calls frmMain's old_multiSelectable before
        /// multiSelectable and clears the open flag.
        /// </summary>
        private void FormMultiSelsectSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            //newMulti初期化
            formSearch.newmultiSelectShowChange(false);
            frmMain.old_multiSelectable();

            
            frmMain.multiSelectable();

            frmMain.formNewMultiSelectShow = false;
        }
        #endregion

        #region ボタン処理--------------------------------------------------------------------


        /// <summary>
        /// OKボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_MouseDown(object sender, MouseEventArgs e)
        {


            // For each tab, the bit data and on/off data are built and saved under the bit number
            // the control was given in Load.
            for (int i = 0; i < BitTabControl.TabCount; i++)
            {
                Control[] ctrls = BitTabControl.TabPages[i].Controls.Find(("NewBitData" + (i + 1).ToString("D2")), true);
                if (ctrls.Length != 0)
                {

                    NewBitSearch OneBit = (NewBitSearch)ctrls[0];
                    //データ作成
                    string newData = OneBit.SaveDatamake();
                    string newOnOffData = OneBit.OnOffSaveDatamake();
                    frmMain.multiselectSave(newData, OneBit.BitNumberEdit);
                    frmMain.onoff_multiselectSave(newOnOffData, OneBit.BitNumberEdit);

                }

            }


            // No reset is done here, because Close raises FormClosing, which performs it.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_MouseDown(object sender, MouseEventArgs e)
        {

            //newmulti初期化
            formSearch.newmultiSelectShowChange(false);
            // The same reset as FormClosing, and Close below raises FormClosing, so these steps
            // run again there.
            frmMain.old_multiSelectable();
            frmMain.multiSelectable();
            frmMain.formNewMultiSelectShow = false;


            this.Close();
        }
        #endregion
    }
}
