/*
 * A small borderless progress window: callers set ProgressValue to move the bar and show its
 * percentage, and set txtTextIn to show a status message.
 */
using System;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class Frmbar : Form
    {
        #region 変数定義
        private Form m_pParent;  //親フォーム

        public Form frmMain
        {
            get { return this.m_pParent; }
            set { this.m_pParent = value; }

        }


        #endregion



        public Frmbar()
        {
            InitializeComponent();
        }

        private void Frmbar_Load(object sender, EventArgs e)
        {

        }

        #region プログレスバーに進捗度合いを表示する------------------------------------------------------
        public int ProgressValue
        {

            set
            {

                // ProgressBar rejects values outside its Minimum..Maximum range, 0–100 unless
                // changed. The label then reads back the bar, so 42 shows "42%".
                progressBar1.Value = value;
                label1.Text = progressBar1.Value.ToString() + "%";
            }
        }
        #endregion
        public string txtTextIn
        {
            set
            {
                // The message is always shown with "..." appended.
                this.label2.Text = value + "...";
            }
        }
    }
}
