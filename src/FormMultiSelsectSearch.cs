/*
 * Shows one tab per selected bit, each holding a BitSearch control that is filled from shared
 * tables, the memo lists and a search kind and number taken from the search text. The caller sets
 * the write-only properties before the form loads, and Load builds the tabs. Later, ChangeLanguege
 * and MemoChange refresh texts and memos through the same tabs, finding each control by its name
 * "BitDataNN". OK passes each tab's saved data to the main form and closes. Closing by either
 * button clears the multi-select flags on the search and main forms.
 */
namespace RalleRia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class FormMultiSelsectSearch : Form
    {
        /// <summary>
        /// Callers replace these defaults through the setters below before showing the form,
        /// because Load writes back to whichever main form is held here.
        /// </summary>
        private FrmMain frmMain = new FrmMain();
        private FormSearch formSearch = new FormSearch();
        /// <summary>
        /// Holds zero-based bit indexes; each one becomes one tab in the same order, so tab i
        /// belongs to entry i.
        /// </summary>
        private List<int> multiSelectList = new List<int>();
        private string searchText = "";
        private IContainer components;
        private RoundButtonCenter btnOK;
        private RoundButtonCenter cancel;
        private TabControl BitTabControl;

        public List<string> INmemo { get; set; } = new List<string>();

        public List<string> OUTmemo { get; set; } = new List<string>();

        public List<string> FLAGmemo { get; set; } = new List<string>();

        public FormSearch FormSearch
        {
            set => formSearch = value;
        }

        public string searchTextValue
        {
            set => searchText = value;
        }

        public List<int> multiSearchSelect
        {
            set => multiSelectList = value;
        }

        public FrmMain FrmMain
        {
            set => frmMain = value;
        }

        public FormMultiSelsectSearch()
        {
            InitializeComponent();
        }

        private void FormMultiSelsectSearch_Load(object sender, EventArgs e)
        {
            // Returns the item itself if it occurs in the search text, else an empty string; the
            // match is case-sensitive.
            Func<string, string> KindGet = Item =>
            {
                string sKind = "";
                if (searchText.Contains(Item))
                {
                    sKind = Item;
                }
                return sKind;
            };

            // Later checks overwrite earlier ones, so FLAG wins over OUT and OUT over IN. For
            // example, text holding both "IN" and "FLAG" gives "FLAG", and text holding none of
            // the three gives "".
            Func<string> SearchKind = delegate
            {
                string sResultKind = "";
                if (KindGet("IN") != "")
                {
                    sResultKind = "IN";
                }
                if (KindGet("OUT") != "")
                {
                    sResultKind = "OUT";
                }
                if (KindGet("FLAG") != "")
                {
                    sResultKind = "FLAG";
                }
                return sResultKind;
            };

            // Keeps only the digits and parses them, so "IN12" gives 12. Text with no digits
            // throws FormatException, and too many digits overflow int.
            Func<int> SearchText = delegate
            {
                int result = int.Parse(Regex.Replace(searchText, @"[^0-9]", ""));
                return result;
            };

            // Registers this form with the main form so it can reach this instance while the flag
            // is set.
            frmMain.multiSearch = this;
            frmMain.formMultiSelectShow = true;
            Text = Common.g_SelectGengoData[6509].ToString();
            for (int i = 0; i < multiSelectList.Count; i++)
            {
                TabPage tpBitData = new TabPage();
                // Shows the bit as one-based, so index 0 is titled with the label plus "1".
                tpBitData.Text = Common.g_SelectGengoData[6511].ToString() + (multiSelectList[i] + 1).ToString();
                BitSearch bitData = new BitSearch();
                // The two-digit name ("BitData01" for i = 0) is how the other methods find this
                // control again, by tab position.
                bitData.Name = "BitData" + (i + 1).ToString("D2");
                bitData.BitNumberEdit = multiSelectList[i];
                bitData.Dock = DockStyle.Fill;
                bitData.IN_NumEdit = Common.D_IN_NUM;
                bitData.OUT_NumEdit = Common.D_OUT_NUM;
                // The FLAG count depends on the main form's checkbox state at load time only.
                if (frmMain.FLAGAddCheckGet().Checked)
                {
                    bitData.FLAG_NumEdit = Common.D_NAIBU_O_NUM;
                }
                else
                {
                    bitData.FLAG_NumEdit = Common.D_NAIBU_O_NUM_DEFAULT;
                }
                bitData.DisplayDataEdit = Common.g_0RH_List[multiSelectList[i]];
                bitData.INMemoEdit = INmemo;
                bitData.OUTMemoEdit = OUTmemo;
                bitData.FLAGMemoEdit = FLAGmemo;
                bitData.SearchKindEdit = SearchKind();
                bitData.NumberEdit = SearchText();
                BitSettingAndOr bitSettingAndOr = new BitSettingAndOr();
                // The settings edited here are the ones held by bitData, so the captions reach the
                // displayed control. Each tag must parse as an int or int.Parse throws.
                bitSettingAndOr = bitData.BitSettingAndOrEdit;
                bitSettingAndOr.BitDataEdit = Common.g_0RH_List[multiSelectList[i]];
                bitSettingAndOr.AndTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.AndTagGet)].ToString();
                bitSettingAndOr.OrTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.OrTagGet)].ToString();
                bitSettingAndOr.ConditionLblTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.ConditionLblTagGet)].ToString();
                tpBitData.Controls.Add(bitData);
                BitTabControl.TabPages.Add(tpBitData);
            }
            int key = 0;
            // A tag such as "00910" parses to 910; a tag that doesn't parse leaves the designer
            // text in place.
            if (int.TryParse(btnOK.Tag.ToString(), out key))
            {
                btnOK.ButtonText = Common.g_SelectGengoData[key].ToString();
            }
            if (int.TryParse(cancel.Tag.ToString(), out key))
            {
                cancel.ButtonText = Common.g_SelectGengoData[key].ToString();
            }
        }

        public void ChangeLanguege()
        {
            Text = Common.g_SelectGengoData[6509].ToString();
            new TabPage();
            // This assumes multiSelectList has no more entries than there are tabs, otherwise
            // TabPages[i] throws.
            for (int i = 0; i < multiSelectList.Count; i++)
            {
                BitTabControl.TabPages[i].Text = Common.g_SelectGengoData[6511].ToString() + (multiSelectList[i] + 1).ToString();
            }
            for (int i = 0; i < BitTabControl.TabCount; i++)
            {
                Control[] searchArray = BitTabControl.TabPages[i].Controls.Find("BitData" + (i + 1).ToString("D2"), true);
                if (searchArray.Length != 0)
                {
                    BitSearch bitData = (BitSearch)searchArray[0];
                    BitSettingAndOr bitSettingAndOr = new BitSettingAndOr();
                    bitSettingAndOr = bitData.BitSettingAndOrEdit;
                    bitSettingAndOr.AndTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.AndTagGet)].ToString();
                    bitSettingAndOr.OrTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.OrTagGet)].ToString();
                    bitSettingAndOr.ConditionLblTextEdit = Common.g_SelectGengoData[int.Parse(bitSettingAndOr.ConditionLblTagGet)].ToString();
                }
            }
            int key = 0;
            if (int.TryParse(btnOK.Tag.ToString(), out key))
            {
                btnOK.ButtonText = Common.g_SelectGengoData[key].ToString();
            }
            if (int.TryParse(cancel.Tag.ToString(), out key))
            {
                cancel.ButtonText = Common.g_SelectGengoData[key].ToString();
            }
        }

        /// <summary>
        /// Hands the current memo lists to every tab's control and lets each one redraw its memos.
        /// Tabs whose control isn't found are skipped.
        /// </summary>
        public void MemoChange()
        {
            for (int i = 0; i < BitTabControl.TabCount; i++)
            {
                Control[] searchArray = BitTabControl.TabPages[i].Controls.Find("BitData" + (i + 1).ToString("D2"), true);
                if (searchArray.Length != 0)
                {
                    BitSearch bitData = (BitSearch)searchArray[0];
                    bitData.INMemoEdit = INmemo;
                    bitData.OUTMemoEdit = OUTmemo;
                    bitData.FLAGMemoEdit = FLAGmemo;
                    bitData.MemoChange();
                }
            }
        }

        /// <summary>
        /// Runs on every close, including after OK, so the main form's multi-select state is reset
        /// however the form ends.
        /// </summary>
        private void FormMultiSelsectSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            formSearch.multiSelectShowChange(false);
            frmMain.old_multiSelectable();
            frmMain.multiSelectable();
            frmMain.formMultiSelectShow = false;
        }

        /// <summary>
        /// Each tab's data is saved under its own bit number before closing. Close then raises
        /// FormClosing, which clears the flags.
        /// </summary>
        private void btnOK_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < BitTabControl.TabCount; i++)
            {
                Control[] searchArray = BitTabControl.TabPages[i].Controls.Find("BitData" + (i + 1).ToString("D2"), true);
                if (searchArray.Length != 0)
                {
                    BitSearch bitData = (BitSearch)searchArray[0];
                    string contextDate = bitData.SaveDatamake();
                    frmMain.old_multiselectSave(contextDate, bitData.BitNumberEdit);
                }
            }
            Close();
        }

        /// <summary>
        /// Clears the flags without saving anything, then closes.
        /// </summary>
        private void cancel_MouseDown(object sender, MouseEventArgs e)
        {
            formSearch.multiSelectShowChange(false);
            frmMain.old_multiSelectable();
            frmMain.multiSelectable();
            frmMain.formMultiSelectShow = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings set here are looked up in the language table when the form loads, and
        /// those results replace the literal button and title texts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMultiSelsectSearch));
            cancel = new RoundButtonCenter();
            btnOK = new RoundButtonCenter();
            BitTabControl = new TabControl();
            SuspendLayout();
            cancel.Anchor = AnchorStyles.Right;
            cancel.BackColor = Color.Transparent;
            cancel.BorderColor = Color.Orange;
            cancel.ButtonText = "キャンセル";
            cancel.CornerR = 5;
            cancel.Cursor = Cursors.Hand;
            cancel.FocusColor = Color.CornflowerBlue;
            cancel.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            cancel.ForeColor = SystemColors.ButtonHighlight;
            cancel.HighLightColor = Color.CornflowerBlue;
            cancel.Location = new Point(589, 691);
            cancel.Margin = new Padding(7, 5, 7, 5);
            cancel.Name = "cancel";
            cancel.Padding = new Padding(2);
            cancel.ShadowSize = 0;
            cancel.Size = new Size(84, 28);
            cancel.SurfaceColor = Color.CornflowerBlue;
            cancel.TabIndex = 14;
            cancel.Tag = "00911";
            cancel.MouseDown += cancel_MouseDown;
            btnOK.Anchor = AnchorStyles.Top;
            btnOK.BackColor = Color.Transparent;
            btnOK.BorderColor = Color.Orange;
            btnOK.ButtonText = "OK";
            btnOK.CornerR = 5;
            btnOK.Cursor = Cursors.Hand;
            btnOK.FocusColor = Color.CornflowerBlue;
            btnOK.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            btnOK.ForeColor = SystemColors.ButtonHighlight;
            btnOK.HighLightColor = Color.CornflowerBlue;
            btnOK.Location = new Point(260, 667);
            btnOK.Margin = new Padding(11, 8, 11, 8);
            btnOK.Name = "btnOK";
            btnOK.Padding = new Padding(2);
            btnOK.ShadowSize = 0;
            btnOK.Size = new Size(134, 52);
            btnOK.SurfaceColor = Color.CornflowerBlue;
            btnOK.TabIndex = 0x10;
            btnOK.Tag = "00910";
            btnOK.MouseDown += btnOK_MouseDown;
            BitTabControl.Location = new Point(0, 0);
            BitTabControl.Name = "BitTabControl";
            BitTabControl.SelectedIndex = 0;
            BitTabControl.Size = new Size(0x2b3, 0x287);
            BitTabControl.TabIndex = 0x11;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(0x2b1, 0x2e0);
            Controls.Add(BitTabControl);
            Controls.Add(cancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMultiSelsectSearch";
            Text = "複数選択検索";
            FormClosing += FormMultiSelsectSearch_FormClosing;
            Load += FormMultiSelsectSearch_Load;
            ResumeLayout(false);
        }
    }
}
