/*
 * A user control that draws one row of rounded rectangles for a group of new-bit signals, with a
 * label and a checkbox above each rectangle. The host sets Rectangles, Column, Bitmemo, colors and
 * FrmMonitor before the control loads. The Load handler then creates one label and one hidden
 * checkbox per rectangle, numbered from Column*16 + 1. ColorUpdata repaints the rectangles from
 * row Column of colors, and a click on a rectangle asks FrmMonitor to open the view for that
 * signal. The other methods switch between label and checkbox display or set checked and enabled
 * states.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class NewBitForMonitor : UserControl
    {
        //必要な集合
        Rectangle[] Rectangles;
        int No;
        /// <summary>
        /// Row index into colors and the base of signal numbering: signal index = Column*16 +
        /// position in the row.
        /// </summary>
        int Column;
        private Bitmap canvas;
        /// <summary>
        /// Filled in the Load handler with one entry per rectangle, in rectangle order. So
        /// checkBoxes and labels always have the same count, and equal indices refer to the same
        /// rectangle.
        /// </summary>
        List<CheckBox> checkBoxes = new List<CheckBox>();
        List<Label> labels = new List<Label>();
        /// <summary>
        /// Captions indexed by signal index. An empty string falls back to a numbered default
        /// caption.
        /// </summary>
        List<string> Bitmemo = new List<string>();
        ColorDraw ColorDraw = new ColorDraw();
        Color[,] colors;
        FrmMonitor FrmMonitor;

        /// <summary>
        /// ゲッタセッタ用
        /// </summary>
        public Rectangle[] RectanglesSet
        {
            set
            {
                this.Rectangles = value;
            }
        }

        public int ColumSet
        {
            set
            {
                this.Column = value;
            }
        }

        public int NoSet
        {
            set
            {
                this.No = value;
            }
        }

        public List<string> BitmemoSet
        {
            set
            {
                this.Bitmemo = value;
            }
        }

        public Color[,] colorsSet
        {
            set
            {
                this.colors = value;
            }
        }

        public FrmMonitor FrmMonitorSet
        {
            set
            {
                this.FrmMonitor = value;
            }
        }

        public NewBitForMonitor()
        {
            InitializeComponent();
        }

        private void BitForMonitor_Load(object sender, EventArgs e)
        {
            //矩形の位置に合わせてラベル・チェックボックスを生成する
            if (this.Rectangles == null)
            {
                // Without rectangles nothing is created, and every later method works on empty
                // lists.
                return;
            }

            int count = 1;

            for (int i = 0; i < this.Rectangles.Length; i++)
            {
                //矩形ごとにチェックボックスを初期化して追加していく
                CheckBox chk = new CheckBox();
                // Names and captions use the 1-based number count + Column*16. For Column 1, the
                // third box is named chkCheck19.
                chk.Name = "chkCheck" + (count + (this.Column * 16)).ToString("D2");
                chk.AutoEllipsis = true;
                chk.BackColor = Color.Transparent;
                // Boxes start checked and hidden, so the control opens in label display until
                // CheckBoxDisplay is called.
                chk.Checked = true;
                chk.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                chk.Size = new Size(68, 26);
                // Bitmemo is read at the 0-based index i + Column*16, so it must hold at least
                // Column*16 + Rectangles.Length entries.
                if (this.Bitmemo[i + (Column * 16)] != "")
                {
                    chk.Text = this.Bitmemo[i + (Column * 16)];
                }
                else
                {
                    // The default caption is language entry 930 followed by the number. If that
                    // entry is null, ?. makes the caption just the number.
                    chk.Text = Common.g_SelectGengoData[930]?.ToString() + (count + (this.Column * 16)).ToString();
                }
                chk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                chk.AutoEllipsis = true;
                chk.Visible = false;
                chk.CheckedChanged += (sender2, e2) =>
                {
                    // Tells FrmMonitor whether every box in this control is checked.
                    // CheckedChanged fires once per box whose value actually changes, so CheckAll
                    // and NotCheckAll can call ChangeCheckCheckAll several times in a row.
                    bool ischeck = true;
                    foreach (CheckBox ch in this.checkBoxes)
                    {
                        if (ch.Checked == false)
                        {
                            ischeck = false;
                        }
                    }
                    this.FrmMonitor.ChangeCheckCheckAll(ischeck);
                };
                // Placed at the rectangle's left edge. The panel is docked above the picture, so y
                // = 0 is the top of the panel.
                chk.Location = new Point(this.Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(chk);
                this.checkBoxes.Add(chk);

                Label lbl = new Label();
                lbl.Name = "lblNewCheck" + (count + (this.Column * 16));
                lbl.AutoEllipsis = true;
                lbl.BackColor = Color.Transparent;
                lbl.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                lbl.ForeColor = Color.FromArgb(64, 64, 64);
                lbl.Size = new Size(68, 26);
                if (this.Bitmemo[i + (Column * 16)] != "")
                {
                    lbl.Text = this.Bitmemo[i + (Column * 16)];
                }
                else
                {
                    lbl.Text = Common.g_SelectGengoData[930]?.ToString() + (count + (this.Column * 16)).ToString();
                }
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.AutoEllipsis = true;

                lbl.Location = new Point(this.Rectangles[i].Location.X, 0);
                pnlLabelCheck.Controls.Add(lbl);
                this.labels.Add(lbl);

                count++;
            }
        }

        /// <summary>
        /// 色を更新する
        /// </summary>
        public void ColorUpdata()
        {
            // Rectangles and colors must have been set. colors needs at least Column + 1 rows and
            // one column per rectangle.
            if (this.Rectangles.Length == 0)
            {
                return;
            }

            if (this.colors.Length == 0)
            {
                return;
            }

            Bitmap oldCanvas = canvas;
            // A new bitmap is made on each call. The old one is disposed only after pic_Bit shows
            // the new one, so the picture box never holds a disposed image.
            canvas = new Bitmap(this.Width, this.Height);

            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                this.ColorDraw.GraphicsEdit = g;

                for (int i = 0; i < this.Rectangles.Length; i++)
                {
                    this.ColorDraw.CircleEdit = this.Rectangles[i];
                    // The shared ColorDraw is reconfigured in place: the graphics once, then the
                    // bounds and color before each rectangle is drawn.
                    this.ColorDraw.colorEdit = this.colors[this.Column, i];

                    this.ColorDraw.DrawRoundFillRectangle();
                }
            }

            canvas.MakeTransparent();//canvasの背景色を透明にする

            pic_Bit.Image = canvas;//pic_Bitに、canvasを表示する
            oldCanvas?.Dispose();
        }

        private void pic_Bit_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.Rectangles.Length == 0)
            {
                return;
            }

            int No = 0;
            for (int i = 0; i < this.Rectangles.Length; i++)
            {
                // The first rectangle containing the click wins, and a click between rectangles
                // does nothing. Rectangle 3 in Column 2 opens signal index 35.
                if (this.Rectangles[i].Contains(new Point(e.X, e.Y)) == true)
                {
                    //ここにOpenフォーム処理
                    this.FrmMonitor.m_OpenFlg = true;
                    No = i + Column * 16;
                    this.FrmMonitor.FrmNewCheckMonitorDisplay(No);
                    return;
                }
            }
        }

        /// <summary>
        /// 全チェック
        /// </summary>
        public void CheckAll()
        {
            foreach(CheckBox ch in this.checkBoxes)
            {
                ch.Checked = true;
            }
        }

        /// <summary>
        /// 全アンチェック
        /// </summary>
        public void NotCheckAll()
        {
            foreach (CheckBox ch in this.checkBoxes)
            {
                ch.Checked = false;
            }
        }

        /// <summary>
        /// チェックボックス表示
        /// </summary>
        public void CheckBoxDisplay()
        {
            foreach (Label lbl in this.labels)
            {
                lbl.Visible = false;
            }
            foreach (CheckBox chk in this.checkBoxes)
            {
                chk.Visible = true;
            }
        }

        /// <summary>
        /// ラベル表示
        /// </summary>
        public void LabelDisplay()
        {
            foreach (Label lbl in this.labels)
            {
                lbl.Visible = true;
            }
            foreach (CheckBox chk in this.checkBoxes)
            {
                chk.Visible = false;
            }
        }

        /// <summary>
        /// 自動チェック切り替え
        /// </summary>
        /// <param name="which">AutoCheckの値</param>
        public void CheckBoxAutoCheckSet(bool which)
        {
            foreach (CheckBox chk in this.checkBoxes)
            {
                chk.AutoCheck = which;
            }
        }

        /// <summary>
        /// チェックボックスの状態を参照する
        /// </summary>
        /// <param name="No">チェックボックスの番号</param>
        /// <returns>チェック状態</returns>
        public bool CheckBoxCondition(int No)
        {
            // No is the position within this control's row, 0 to Rectangles.Length - 1, not the
            // Column-offset signal index.
            return this.checkBoxes[No].Checked;
        }

        /// <summary>
        /// pic_Bitの有効無効
        /// </summary>
        /// <param name="UseOrNot">有効ならtrue</param>
        public void pic_BitAbleChange(bool UseOrNot)
        {
            this.pic_Bit.Enabled = UseOrNot;
        }

        /// <summary>
        /// ラベルの有効無効
        /// </summary>
        /// <param name="UseOrNot">有効ならtrue</param>
        public void LblAbleChange(bool UseOrNot)
        {
            // Indexes labels using the checkbox count, which relies on both lists being built
            // together in the Load handler.
            for (int i = 0; i < this.checkBoxes.Count; i++)
            {
                this.labels[i].Enabled = UseOrNot;
            }
        }

        /// <summary>
        /// チェックボックスの有効無効
        /// </summary>
        /// <param name="UseOrNot">有効ならtrue</param>
        public void ChkAbleChange(bool UseOrNot)
        {
            for (int i = 0; i < this.checkBoxes.Count; i++)
            {
                this.checkBoxes[i].Enabled = UseOrNot;
            }
        }
    }
}
