/*
 * A one-row editor for a numbered entry: a label shows NumIn, a text box holds its memo text and a
 * button opens a modal FrmOldBit for it. Every event is forwarded to the main form set through
 * frmMain, so that property must be assigned before the control is shown or used. Typing is
 * filtered key by key through the main form's MemoCheck. TextChamged_minus and TextChamged_plus
 * let callers write the text without running the change handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class OldBitSelect : UserControl
    {
        private FrmMain m_frmMain;
        /// <summary>
        /// A one-based number. It is shown on the label at load and used as NumIn - 1 to index
        /// Common.g_0RH_List.
        /// </summary>
        public int NumIn { get; set; }
        public FrmMain frmMain
        {
            set { m_frmMain = value; }
        }
        public string TagIn
        {
            get { return textBox1.Tag.ToString(); }
            set { textBox1.Tag = value; }
        }

        public string TagButtonIn
        {
            get { return button1.Tag.ToString(); }
            set { button1.Tag = value; }
        }

        public Color ButtonColorChange
        {
            get { return button1.BackColor; }
            set { button1.BackColor = value; }
        }

        public Color TextColorChange
        {
            get { return textBox1.BackColor; }
            set { textBox1.BackColor = value; }
        }
        public string TextButtonIn
        {
            get { return button1.Text.ToString(); }
            set { button1.Text = value; }
        }
        public string TextIn
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        public int MemoKindSet { get; set; }

        public OldBitSelect()
        {
            InitializeComponent();
        }
        private void BitSelect_Load(object sender, EventArgs e)
        {
            label1.Text = NumIn.ToString();
        }

        /// <summary>
        /// Takes this entry's data from Common.g_0RH_List, so NumIn 1 reads element 0. OldMemoGet
        /// may hand back a different form than the one passed in, and the returned one is the one
        /// shown. It is disposed explicitly because a form shown with ShowDialog is not disposed
        /// when it closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_frmMain.FrameSet(5);
            FrmOldBit frmOldBit = new FrmOldBit();
            frmOldBit = m_frmMain.OldMemoGet(frmOldBit);
            frmOldBit.BitNumber = NumIn;
            frmOldBit.NameIn = textBox1.Text;
            frmOldBit.StartPosition = FormStartPosition.CenterScreen;
            frmOldBit.frmMain = m_frmMain;
            frmOldBit.Data = Common.g_0RH_List[NumIn - 1];
            frmOldBit.Datain();
            frmOldBit.ShowDialog();

            frmOldBit.Dispose();
        }

        /// <summary>
        /// Runs for user typing and for programmatic writes alike, unless detached with
        /// TextChamged_minus.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            m_frmMain.MemoToLabel(sender, m_frmMain.Update);

            m_frmMain.MemoTextChanged_Before_BIT(sender, e);
        }

        /// <summary>
        /// Pair with TextChamged_plus. Each plus call adds another subscription, so calls must stay
        /// balanced for the handler to run once per change.
        /// </summary>
        public void TextChamged_minus()
        {
            textBox1.TextChanged -= textBox1_TextChanged;
        }

        public void TextChamged_plus()
        {
            textBox1.TextChanged += textBox1_TextChanged;
        }
        private void textBox1_Leave(object sender, EventArgs e)
        {
            m_frmMain.undo_redo_setting();
        }

        /// <summary>
        /// Enter moves focus by sending Tab and returns early, skipping memo_redoEnable. Any other
        /// key is swallowed unless MemoCheck accepts it, given the current text and the selected
        /// text.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                SendKeys.Send("{TAB}");
                return;
            }
            else
            {
                e.Handled = true;
                string str = ((TextBox)sender).Text;
                string strKind = ((TextBox)sender).SelectedText;

                if (m_frmMain.MemoCheck(e.KeyChar, str, strKind))
                {
                    e.Handled = false;
                }
            }

            m_frmMain.memo_redoEnable();
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            m_frmMain.FrameSet(5);
        }

        /// <summary>
        /// openEnable disables the open button and openable enables it again.
        /// </summary>
        public void openEnable()
        {
            this.button1.Enabled = false;
        }
        public void openable()
        {
            this.button1.Enabled = true;
        }
    }
}
