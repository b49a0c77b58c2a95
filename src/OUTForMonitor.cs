/*
 * A user control for the monitor's OUT row. The top panel holds one checkbox and one label per
 * output column, and the picture box below shows colored rounded cells with small toggle buttons
 * for forcing outputs. The owner must set Rectangles, RectanglesCheck, Column, OUTmemo, colors and
 * FrmMonitor before the Load event, because OUTForMonitor_Load builds every control from them.
 * ColorUpdata repaints the cells. A mouse press on a cell sends a force-output command to
 * FrmMonitor, and the release repaints and, for a press that began with the button off, calls
 * ForceOutputMomentary. The colors array is static, so the last array set is shared by every
 * instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing;

namespace RalleRia
{
    /// <summary>
    /// 監視プログラムの出力部分
    /// </summary>
    public partial class OUTForMonitor : UserControl
    {
        /// <summary>
        /// PictureBoxの大きさ
        /// </summary>
        private Rectangle[] Rectangles;

        /// <summary>
        /// PictureBoxの大きさ
        /// </summary>
        public Rectangle[] RectanglesSet
        {
            // The cell rectangles inside picMain_Out. Index i is the same output as colors[i] and
            // ForceOutputCheckes[i], and Load places column i's checkbox and label at
            // Rectangles[i].X.
            set { Rectangles = value; }
        }
        /// <summary>
        /// チェックしているもの
        /// </summary>
        private Rectangle[] RectanglesCheck;

        /// <summary>
        /// チェックしているもの
        /// </summary>
        public Rectangle[] RectanglesCheckSet
        {
            // Positions of the force-output toggle buttons; Load creates one button per entry, in
            // order.
            set { RectanglesCheck = value; }
        }

        /// <summary>
        /// 大きい配列の分割数
        /// </summary>
        private int Column;

        /// <summary>
        /// 大きい配列の分割数
        /// </summary>
        public int ColumSet
        {
            // The number of checkbox and label pairs Load builds. Rectangles and OUTmemo need at
            // least this many entries.
            set { Column = value; }
        }

        /// <summary>
        /// 出力用のbitmap
        /// </summary>
        private Bitmap canvas;

        /// <summary>
        /// チェックボックスの保持
        /// </summary>
        List<CheckBox> checkBoxes = new List<CheckBox>();

        /// <summary>
        /// ラベルの保持
        /// </summary>
        List<Label> labels = new List<Label>();

        /// <summary>
        /// 出力丸の大きさ
        /// </summary>
        int ForcrOutPut_CheckWidth = 18;

        /// <summary>
        /// 出力丸の大きさ
        /// </summary>
        int ForcrOutPut_CheckHeight = 18;

        /// <summary>
        /// OUT出力のメモ
        /// </summary>
        List<string> OUTmemo = new List<string>();

        /// <summary>
        /// OUTmemo
        /// </summary>
        public List<string> OUTmemoSet
        {
            // One memo per column; an empty string makes Load use the language text plus the
            // column number instead.
            set { OUTmemo = value; }
        }

        /// <summary>
        /// Static, so setting it on any instance replaces the colors that ForceOutput_On and every
        /// instance's ColorUpdata read.
        /// </summary>
        static Color[] colors;

        public Color[] colorsSet
        {
            set { colors = value; }
        }

        /// <summary>
        /// Set in MouseDown when the press began with the toggle unchecked; MouseUp reads it to
        /// fire the momentary output once and then clears it.
        /// </summary>
        private bool Momentary = false;
        private bool MomentaryInON = false;

        /// <summary>
        /// Filled by Load in RectanglesCheck order; MouseDown reads entry i for cell i, so both
        /// arrays must list outputs in the same order.
        /// </summary>
        List<CheckBox> ForceOutputCheckes = new List<CheckBox>();

        /// <summary>
        ///　Monitorのフォーム
        /// </summary>
        FrmMonitor FrmMonitor;

        /// <summary>
        ///　Monitorのフォーム
        /// </summary>
        public FrmMonitor FrmMonitorSet
        {
            // Must be set before any checkbox change or mouse press, since those handlers call
            // into it without a null check.
            set { this.FrmMonitor = value; }
        }

        /// <summary>
        /// One drawing helper reused on every repaint, given a new Graphics and cell each time.
        /// </summary>
        ColorDraw ColorDraw = new ColorDraw();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OUTForMonitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void OUTForMonitor_Load(object sender, EventArgs e)
        {
            // Clears the checkbox and button lists so a second Load does not keep references to
            // earlier controls in them.
            checkBoxes.Clear();
            ForceOutputCheckes.Clear();
            // Without Rectangles nothing is built, and the lists stay empty.
            if (Rectangles == null)
            { return; }

            //チェックボックスの数分
            for (int i = 0; i < Column; i++)
            {
                #region Check

                //チェック
                CheckBox chkCheck_OUT_Memo = new CheckBox();
                // Names are padded to two digits: the first column is "chkOUT01".
                chkCheck_OUT_Memo.Name = "chkOUT" + Convert.ToString(i + 1).PadLeft(2, '0');
                chkCheck_OUT_Memo.AutoEllipsis = true;
                chkCheck_OUT_Memo.BackColor = Color.Transparent;
                chkCheck_OUT_Memo.Checked = true;
                chkCheck_OUT_Memo.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
                chkCheck_OUT_Memo.Size = new Size(68, 26);
                // A memo "" falls back to language text entry 4800 plus the 1-based column number,
                // so column index 0 gets the suffix "1".
                if (OUTmemo[i] != "")
                {
                    chkCheck_OUT_Memo.Text = OUTmemo[i];
                }
                else
                {
                    chkCheck_OUT_Memo.Text = Common.g_SelectGengoData[4800]?.ToString() + (i + 1);
                }
                chkCheck_OUT_Memo.TextAlign = ContentAlignment.MiddleCenter;
                chkCheck_OUT_Memo.AutoEllipsis = true;
                // Checkboxes start hidden; CheckBoxDisplay and LabelDisplay switch which of each
                // pair is shown.
                chkCheck_OUT_Memo.Visible = false;
                // Any change recomputes whether every checkbox is checked and reports the result
                // to FrmMonitor, so CheckAll and NotCheckAll report once per box they change.
                chkCheck_OUT_Memo.CheckedChanged += (sender2, e2) =>
                {
                    bool allCheck = true;
                    foreach (var n in checkBoxes)
                    {
                        if (!n.Checked)
                        { allCheck = false; }
                    }

                    FrmMonitor.ChangeCheckOUTAll(allCheck);
                }
                ;
                // Aligning to Rectangles[i].X keeps each checkbox above its cell.
                chkCheck_OUT_Memo.Location = new Point(Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(chkCheck_OUT_Memo);

                //毎回加える
                checkBoxes.Add(chkCheck_OUT_Memo);

                #endregion Check

                #region Label

                //ラベル
                Label lblOut_Memo = new Label();
                lblOut_Memo.Name = "lblOut" + Convert.ToString(i + 1);
                lblOut_Memo.AutoEllipsis = true;

                ///No.2(2014.11.17)一部テキストの色を変更した。現状出力の黒は(64,64,64)としている。
                lblOut_Memo.BackColor = Color.Transparent;
                lblOut_Memo.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
                lblOut_Memo.ForeColor = Color.FromArgb(64, 64, 64);

                lblOut_Memo.Size = new Size(68, 26);
                // Same fallback as the checkbox, so a checkbox and its label always show the same
                // text.
                if (OUTmemo[i] != "")
                {
                    lblOut_Memo.Text = OUTmemo[i];
                }
                else
                {
                    lblOut_Memo.Text = Common.g_SelectGengoData[4800]?.ToString() + (i + 1);
                }
                lblOut_Memo.TextAlign = ContentAlignment.MiddleCenter;
                lblOut_Memo.AutoEllipsis = true;


                // Labels share the checkbox position, so only one of each pair should be visible
                // at a time.
                lblOut_Memo.Location = new Point(Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(lblOut_Memo);

                //毎回加える
                labels.Add(lblOut_Memo);

                #endregion Label
            }

            // 頑張りボタン
            if (RectanglesCheck == null)
            { return; }
            // The toggle buttons are built only when RectanglesCheck is set; the early return
            // above skips them otherwise.
            for (int i = 0; i < RectanglesCheck.Length; i++)
            {
                Point LocationOfControl = new Point(RectanglesCheck[i].X, RectanglesCheck[i].Y);

                //作成とサイズ設定
                CheckBox chkForceOutPut = new CheckBox();
                chkForceOutPut.Appearance = Appearance.Button;
                chkForceOutPut.Name = "chk" + i;

                //背景
                chkForceOutPut.BackColor = Color.Transparent;
                // The unchecked image; the handler below swaps between the two images when Checked
                // changes.
                chkForceOutPut.Image = global::RalleRia.Properties.Resources.CheckWhite5;

                //動作を入れる
                chkForceOutPut.CheckedChanged += (sender3, e3) =>
                {
                    if (chkForceOutPut.Checked == true)
                    { ((CheckBox)sender3).Image = global::RalleRia.Properties.Resources.CheckWhite6; }
                    else
                    { ((CheckBox)sender3).Image = global::RalleRia.Properties.Resources.CheckWhite5; }
                };

                // 18 by 18, the same size as the check slots laid out in PositionDataForMonitor.
                chkForceOutPut.Size = new Size(ForcrOutPut_CheckWidth, ForcrOutPut_CheckHeight);

                //表示位置
                chkForceOutPut.Location = LocationOfControl;

                //貼り付け
                picMain_Out.Controls.Add(chkForceOutPut);

                //でかいAreaをトップにする
                chkForceOutPut.BringToFront();

                //保管
                ForceOutputCheckes.Add(chkForceOutPut);
            }
        }

        /// <summary>
        /// 枠とチェックの色づけ
        /// </summary>
        public void ColorUpdata()
        {
            // Returns before drawing when there are no cells or no colors; colors still needs at
            // least as many entries as Rectangles.
            if (Rectangles.Length == 0)
            { return; }

            if (colors.Length == 0)
            { return; }

            // The old bitmap is kept and disposed only after picMain_Out shows the new one, so the
            // picture box never refers to a disposed image.
            Bitmap oldCanvas = canvas;
            canvas = new Bitmap(this.Width, this.Height);

            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // ColorDraw draws on this Graphics; it is valid only inside the using block.
                this.ColorDraw.GraphicsEdit = g;

                //現在押せるキーの描画
                for (int i = 0; i < Rectangles.Length; i++)
                {
                    this.ColorDraw.CircleEdit = Rectangles[i];
                    // Color i fills cell i; a color named LightGreen is what ForceOutput_On treats
                    // as forced on.
                    this.ColorDraw.colorEdit = colors[i];
                    this.ColorDraw.DrawRoundFillRectangle();
                }

            }

            //透明にする
            canvas.MakeTransparent();

            //反映する
            picMain_Out.Image = canvas;
            // No old bitmap exists on the first paint, so the null-conditional skips disposal
            // then.
            oldCanvas?.Dispose();
        }

        /// <summary>
        /// 全モードのチェック
        /// </summary>
        public void CheckAll()
        {
            //チェックの値を運ぶ
            foreach (CheckBox ctrl in checkBoxes)
            {
                // Each change raises the CheckedChanged handler built in Load.
                ctrl.Checked = true;
            }
        }

        /// <summary>
        /// 全モードのチェック外す
        /// </summary>
        public void NotCheckAll()
        {
            //チェックの値を運ぶ
            foreach (CheckBox ctrl in checkBoxes)
            {
                ctrl.Checked = false;
            }
        }

        /// <summary>
        /// 全モード表示
        /// </summary>
        public void CheckBoxDisplay()
        {
            //チェックの値を運ぶ
            foreach (Label ctrl in labels)
            {
                // Hides every label and shows every checkbox, so the user can choose outputs.
                ctrl.Visible = false;
            }
            //チェックの値を運ぶ
            foreach (CheckBox ctrl in checkBoxes)
            {
                ctrl.Visible = true;
            }
        }

        /// <summary>
        /// 全モード非表示
        /// </summary>
        public void LabelDisplay()
        {
            //チェックの値を運ぶ
            foreach (Label ctrl in labels)
            {
                // The reverse of CheckBoxDisplay: shows labels and hides checkboxes.
                ctrl.Visible = true;
            }
            //チェックの値を運ぶ
            foreach (CheckBox ctrl in checkBoxes)
            {
                ctrl.Visible = false;
            }
        }

        /// <summary>
        /// チェックボックスそれぞれを設定
        /// </summary>
        public void CheckBoxAutoCheckSet(bool which)
        {
            foreach (CheckBox ctrl in checkBoxes)
            {
                // With AutoCheck false, clicks no longer toggle the boxes, but code can still set
                // Checked.
                ctrl.AutoCheck = which;
            }
        }

        /// <summary>
        /// チェックボックスの検査
        /// </summary>
        public bool CheckBoxCondition(int No)
        {
            // No is a 0-based column index into the checkboxes Load built.
            return checkBoxes[No].Checked;
        }

        private void picMain_Out_MouseDown(object sender, MouseEventArgs e)
        {
            ///クリック位置と範囲が同じならば点滅指令をon

            for (int i = 0; i < Rectangles.Length; i++)
            {
                // The first cell containing the point wins, and the break stops after it; a press
                // outside every cell does nothing here.
                if (Rectangles[i].Contains(new Point(e.X, e.Y)))
                {
                    // Requests the opposite of the toggle's current state for output i.
                    FrmMonitor.ForceOutputNoSet(i, "OUT", !ForceOutputCheckes[i].Checked);

                    //最初から表示している物にチェックが付いているか否か
                    MomentaryInON = FrmMonitor.OutputON(i, "OUT");

                    //操作前がOffかOnか（On時のオンはチェックが付いているので注意）
                    if (ForceOutputCheckes[i].Checked)
                    {
                        Momentary = false;
                    }
                    else
                    {
                        // A press from off is handled as momentary: it sets the global
                        // Common.OnOff to 1 and leaves MouseUp to call ForceOutputMomentary.
                        Momentary = true;

                        //オン指令
                        Common.OnOff = 1;
                    }
                    break;
                }
            }
        }
        
        private void picMain_Out_MouseUp(object sender, MouseEventArgs e)
        {
            // Repaints on every release, even when the press hit no cell.
            ColorUpdata();

            if (Momentary)
            {
                FrmMonitor.ForceOutputMomentary();

                Momentary = false;
            }
        }

        public void picMain_OutAbleChange(bool UseOrNot)
        {
            picMain_Out.Enabled = UseOrNot;
        }

        public void LblAbleChange(bool UseOrNot)
        {
            // Load builds labels and checkboxes in pairs, so the same index reaches both.
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                //チェックボックス
                labels[i].Enabled = UseOrNot;
            }
        }

        public void ChkAbleChange(bool UseOrNot)
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                //チェックボックス
                checkBoxes[i].Enabled = UseOrNot;
            }
        }

        /// <summary>
        /// ForceOutputの色が付いているならば
        /// </summary>
        public static bool ForceOutput_On(int num)
        {
            // Color.Name gives the known-color name only for named colors; a color built with
            // FromArgb has a hex name here, so it does not match "LightGreen" even with the same
            // values.
            if (colors[num].Name == "LightGreen")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
