/*
 * A dialog for editing one PC10 bit condition. The caller sets frmMain, BitNumber, Data, the memo
 * lists and NameIn, then calls Datain to pass them into the OldBitSetting and BitSettingAndOr
 * controls. Datain must run before the form is shown, because Load builds the title from
 * BitNumberEdit. The OK button and the list button both build a command string and save it through
 * FrmMain with an undo point. The list button also opens a FrmCheckMonitor in slot BitNumber - 1,
 * and closing this dialog closes that monitor. BitNumber is 1-based.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalleRia
{
    //PC10ｺﾏﾝﾄﾞ用ﾋﾞｯﾄ設定ﾌｫｰﾑ
    public partial class FrmOldBit : Form
    {
        private FrmMain FrmMain;

        //ﾋﾞｯﾄ番号
        public int BitNumber;

        public FrmMain frmMain
        {
            set { this.FrmMain = value; }
        }

        public List<string> INmemo = new List<string>();
        public List<string> OUTmemo = new List<string>();
        public List<string> FLAGmemo = new List<string>();

        public string Data = "";
        public string ONOFFData = "";

        public string NameIn { get; set; } = "";//ラベル名

        public FrmOldBit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞ時処理
        /// </summary>
        private void FrmBit_Load(object sender, EventArgs e)
        {
            int n_Tag = 0;
            // The button Tags hold language-table indices as digit strings, so "00910" parses to
            // 910; if parsing fails, the designer caption stays.
            if (int.TryParse(btnOK.Tag.ToString(), out n_Tag))
            {
                btnOK.ButtonText = Common.g_SelectGengoData[n_Tag].ToString();
            }
            if (int.TryParse(button2.Tag.ToString(), out n_Tag))
            {
                button2.ButtonText = Common.g_SelectGengoData[n_Tag].ToString();
            }
            if (NameIn != "")
            {
                Text = Common.g_SelectGengoData[905].ToString() + oldbitSetting.BitNumberEdit.ToString()
                    + "(" + NameIn + ")";
            }
            else
            {
                Text = Common.g_SelectGengoData[905].ToString() + oldbitSetting.BitNumberEdit.ToString();
            }
            btnList.Text = Common.g_SelectGengoData[931].ToString();//設定一覧
        }

        /// <summary>
        /// ﾃﾞｰﾀ入力
        /// </summary>
        public void Datain()
        {
            oldbitSetting.IN_NumEdit = Common.D_IN_NUM;
            oldbitSetting.OUT_NumEdit = Common.D_OUT_NUM;
            // The number of flags offered depends on FrmMain's flag-add checkbox: the full
            // internal-output count when it is checked, otherwise the default count.
            if (FrmMain.FLAGAddCheckGet().Checked)
            {
                oldbitSetting.FLAG_NumEdit = Common.D_NAIBU_O_NUM;
            }
            else
            {
                oldbitSetting.FLAG_NumEdit = Common.D_NAIBU_O_NUM_DEFAULT;
            }
            oldbitSetting.DisplayDataEdit = Data;
            oldbitSetting.BitNumberEdit = BitNumber;
            oldbitSetting.INMemoEdit  = INmemo;
            oldbitSetting.OUTMemoEdit = OUTmemo;
            oldbitSetting.FLAGMemoEdit = FLAGmemo;

            //ANDｺﾝﾄﾛｰﾙ
            AndOr.BitDataEdit = Data;
            // int.Parse throws if an AndOr tag is not numeric, unlike the TryParse used in Load.
            AndOr.AndTextEdit = (Common.g_SelectGengoData[int.Parse(AndOr.AndTagGet)].ToString());
            AndOr.OrTextEdit = (Common.g_SelectGengoData[int.Parse(AndOr.OrTagGet)].ToString());
            AndOr.ConditionLblTextEdit = (Common.g_SelectGengoData[int.Parse(AndOr.ConditionLblTagGet)].ToString());
        }

        /// <summary>
        /// OKﾎﾞﾀﾝ
        /// </summary>
        //OKFill
        private void btnOK_MouseDown(object sender, MouseEventArgs e)
        {
            string aryData = "";
            int n_BitNumber = 0;
            //AND/ORｺﾝﾄﾛｰﾙ取得
            if (AndOr.AndCheck)
                aryData += "1";
            if (AndOr.OrCheck)
                aryData += "2";

            //PC10ﾋﾞｯﾄ設定取得
            aryData += oldbitSetting.CheckToCommand();

            //ﾋﾞｯﾄﾃﾞｰﾀ組み上げ
            for (int i = aryData.Length; i < Common.D_OLDBIT_Default.Length; i++)
            {
                aryData += "0";
            }
            // BitNumberEdit holds the 1-based BitNumber given in Datain, so subtracting 1 gives
            // the 0-based save index, matching the frmCheckMonitor slot BitNumber - 1.
            n_BitNumber = oldbitSetting.BitNumberEdit -1;

            /*-----D100-------------*/
            FrmMain.old_multiselectSave(aryData, n_BitNumber);
            FrmMain.undo_redo_setting();
            // Close raises FrmOldBit_FormClosing, which also closes this bit's monitor.
            Close();
            if (Common.frmCheckMonitor[BitNumber - 1] != null)
            {
                Common.frmCheckMonitor[BitNumber - 1].Close();
            }
        }//End of private void btnOK_MouseDown

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝ
        /// </summary>
        //CancelFill
        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
            if (Common.frmCheckMonitor[BitNumber - 1] != null)
            {
                Common.frmCheckMonitor[BitNumber - 1].Close();
            }
        }//End of private void button2_MouseDown

        /// <summary>
        /// 設定一覧
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            string aryData = "";
            int n_BitNumber = 0;
            List<string> ListUpName = new List<string>();
            // Empty strings pad the list so that NameIn lands at index BitNumber - 1; BitNumber 3
            // gives ["", "", NameIn].
            for (int i = 0; i < BitNumber - 1; i++)
            {
                ListUpName.Add("");
            }
            ListUpName.Add(NameIn);

            //AND/ORｺﾝﾄﾛｰﾙ取得
            if (AndOr.AndCheck) { aryData += "1"; }
            if (AndOr.OrCheck) { aryData += "2"; }

            //PC10ﾋﾞｯﾄ設定取得
            aryData += oldbitSetting.CheckToCommand();

            //ﾋﾞｯﾄﾃﾞｰﾀ組み上げ
            for (int i = aryData.Length; i < Common.D_OLDBIT_Default.Length; i++)
            {
                aryData += "0";
            }

            n_BitNumber = oldbitSetting.BitNumberEdit - 1;

            /*-----D100-------------*/
            FrmMain.old_multiselectSave(aryData, n_BitNumber);
            FrmMain.undo_redo_setting();

            // The setting is saved before the monitor opens, so the monitor reflects the current
            // edits. Each click puts a new FrmCheckMonitor into the slot, replacing the previous
            // reference, and does so while holding the Common.g_Comm lock.
            lock (Common.g_Comm)
            {
                Common.frmCheckMonitor[BitNumber - 1] = new FrmCheckMonitor();
                Common.frmCheckMonitor[BitNumber - 1].OutNo = BitNumber;
                Common.frmCheckMonitor[BitNumber - 1].InName = INmemo;
                Common.frmCheckMonitor[BitNumber - 1].OutName = OUTmemo;
                Common.frmCheckMonitor[BitNumber - 1].FlgName = FLAGmemo;

                Common.frmCheckMonitor[BitNumber - 1].CheckName = ListUpName;
                Common.frmCheckMonitor[BitNumber - 1].CheckOn = 2;
                Common.frmCheckMonitor[BitNumber - 1].ListUp = true;
                // When nShowFlgIn is 0, the monitor is first shown with this dialog as owner and
                // the flag is set to 1; Show() is then called in every case.
                if (Common.frmCheckMonitor[BitNumber - 1].nShowFlgIn == 0)
                {
                    Common.frmCheckMonitor[BitNumber - 1].nShowFlgIn = 1;
                    Common.frmCheckMonitor[BitNumber - 1].Show(this);
                }
                Common.frmCheckMonitor[BitNumber - 1].Show();
            }
        }

        private void FrmOldBit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty slot is skipped, so closing without ever opening the list is fine.
            if (Common.frmCheckMonitor[BitNumber - 1] != null)
            {
                Common.frmCheckMonitor[BitNumber - 1].Close();
            }
        }
    }
}
