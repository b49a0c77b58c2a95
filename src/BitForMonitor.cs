/*
 * Shows one row of bit cells as coloured rounded rectangles in a picture box, with a checkbox and
 * a label above each cell. The owner must set Rectangles, Column, Bitmemo, colors and FrmMonitor
 * through the write-only setters before the Load event. Load then builds one checkbox and one
 * label per rectangle, placed at that rectangle's X. ColorUpdata repaints the cells from row
 * Column of colors through a shared ColorDraw. A click inside a cell opens the check monitor for
 * bit i + Column*16, and the other public methods switch visibility, check state, AutoCheck or
 * Enabled across the created controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;


namespace RalleRia
{
    //ﾋﾞｯﾄﾌﾟﾚﾋﾞｭｰ用ｺﾝﾄﾛｰﾙ
    public partial class BitForMonitor : UserControl
    {
        public BitForMonitor()
        {
            InitializeComponent();
        }

        //FrmBitLoad
        private void BitForMonitor_Load(object sender, EventArgs e)
        {
            //検索ﾃﾞｰﾀが無かった場合
            if (Rectangles == null)
            {
                // With no rectangles no controls are created, so checkBoxes and labels stay empty
                // and every list-based method below does nothing.
                return;
            }

            // num1 is the 1-based cell number within the row, and adding Column*16 gives the
            // overall bit number; e.g. Column 2 and i 0 give 1 + 32 = 33.
            int num1 = 1; //For文回す数(は1から始まる)
            for (int i = 0; i < Rectangles.Length; i++)
            {
                CheckBox chk = new CheckBox();//新しいﾁｪｯｸﾎﾞｯｸｽの設定
                // "D2" pads the number to two digits (Column 0, i 0 gives "chkCheck01"), while the
                // label names further down are not padded.
                chk.Name = "chkCheck" + (num1 + this.Column * 16).ToString("D2");
                chk.AutoEllipsis = true;
                chk.BackColor = Color.Transparent;
                chk.Checked = true;
                chk.Font = new Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 128);
                chk.Size = new Size(68, 26);
                // Bitmemo is indexed by the overall bit number, so it needs at least Column*16 +
                // Rectangles.Length entries; an empty memo falls back to language entry 905
                // followed by the bit number.
                if (Bitmemo[i + this.Column * 16] != "")
                {
                    chk.Text = Bitmemo[i + this.Column * 16];
                }
                else
                {
                    chk.Text = Common.g_SelectGengoData[905]?.ToString() + (num1 + this.Column * 16).ToString();
                }

                chk.TextAlign = ContentAlignment.MiddleCenter;
                chk.AutoEllipsis = true;
                // Checkboxes start hidden and labels start visible; CheckBoxDisplay and
                // LabelDisplay swap the two.
                chk.Visible = false;
                // Checked was set to true before this handler is attached, so creating the box
                // raises no notification. Each later change scans every box in this row and tells
                // FrmMonitor whether all are checked, so FrmMonitor must already be set.
                chk.CheckedChanged += (sender2, e2) =>
                {
                    bool CheckCondition = true;
                    foreach (CheckBox check in checkBoxes)
                    {
                        if (check.Checked == false)
                        {
                            CheckCondition = false;
                        }
                    }
                    FrmMonitor.ChangeCheckCheckAll(CheckCondition);
                };

                // The checkbox and the label share the same position at the top of the panel, so
                // only one of each pair is meant to be visible.
                chk.Location = new Point(Rectangles[i].Location.X, 0);//位置

                //ﾊﾟﾈﾙにﾃﾞｰﾀを追加
                pnlLabelCheck.Controls.Add(chk);
                checkBoxes.Add(chk);

                Label lb = new Label();
                lb.Name = "lblCheck" + (num1 + this.Column * 16).ToString();
                lb.AutoEllipsis = true;
                lb.BackColor = Color.Transparent;
                lb.Font = new Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 128);
                lb.ForeColor = Color.FromArgb(64, 64, 64);
                lb.Size = new Size(68, 26);
                if (Bitmemo[i + this.Column * 16] != "")
                {
                    lb.Text = Bitmemo[i + this.Column * 16];
                }
                else
                {
                    lb.Text = Common.g_SelectGengoData[905]?.ToString() + (num1 + this.Column * 16).ToString();
                }

                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.AutoEllipsis = true;
                lb.Location = new Point(Rectangles[i].Location.X, 0);

                //ﾊﾟﾈﾙにﾃﾞｰﾀを追加
                pnlLabelCheck.Controls.Add(lb);
                labels.Add(lb);

                num1++;
            }
        }


        /// <summary>
        /// Expects Rectangles and colors to be set already; only empty arrays are skipped.
        /// </summary>
        public void ColorUpdata()
        {
            //各bitのｴﾘｱが０なら処理しない
            if (Rectangles.Length == 0)
            {
                return;
            }

            if (colors.Length == 0)
            {
                return;
            }

            //描画先とするImageﾌｧｲﾙを作成
            Bitmap oldCanvas = canvas;
            // A fresh bitmap is built on each call, and the previous one is disposed only after
            // pic_Bit holds the new one, so the picture box never points at a disposed image.
            canvas = new Bitmap(Width, Height);
            //ImageオブジェクトのGraphicsオブジェクトを作成
            using (Graphics g = Graphics.FromImage(canvas))
            {
                //四角を描くときにアンチエイリアスを行った滑らかなものになる
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The Graphics is valid only inside this using block, so ColorDraw must not draw
                // with it after the loop.
                ColorDraw.GraphicsEdit = g;
                for (int i = 0; i < Rectangles.Length; i++)
                {
                    ColorDraw.CircleEdit = Rectangles[i];
                    // colors is indexed [row, bit], so its second dimension must cover
                    // Rectangles.Length.
                    ColorDraw.colorEdit = colors[Column, i];
                    //角丸四角を描く
                    ColorDraw.DrawRoundFillRectangle();
                }
            }
            canvas.MakeTransparent(); //透過
            pic_Bit.Image = canvas;
            oldCanvas?.Dispose();
        }//End of public void ColorUpdata

        /// <summary>
        /// 1文字データ描画されているエリアでのｸﾘｯｸにより発生
        /// </summary>
        private void pic_Bit_MouseClick(object sender, MouseEventArgs e)
        {
            //描画ｴﾘｱが無ければ終了
            if (Rectangles == null || Rectangles.Length == 0)
            {
                return;
            }

            int n_CheckPoint = 0;
            for (int i = 0; i < Rectangles.Length; i++)
            {
                // The first rectangle that contains the click wins. n_CheckPoint is 0-based, e.g.
                // Column 1 and i 3 give 19, unlike the 1-based numbers in the control names.
                if (Rectangles[i].Contains(new Point(e.X, e.Y)))
                {
                    FrmMonitor.m_OpenFlg = true;
                    n_CheckPoint = i + (this.Column * 16);
                    FrmMonitor.FrmCheckMonitorDisplay(n_CheckPoint);
                    return;
                }
            }
        }//End of private void pic_Bit_MouseClick

        public void CheckAll()
        {
            // Each box whose state actually changes raises CheckedChanged, so
            // FrmMonitor.ChangeCheckCheckAll runs once per changed box.
            foreach (CheckBox check in checkBoxes)
            {
                check.Checked = true;
            }
        }

        public void NotCheckAll()
        {
            foreach (CheckBox check in checkBoxes)
            {
                check.Checked = false;
            }
        }

        public void CheckBoxDisplay()
        {
            foreach (Label label in labels)
            {
                label.Visible = false;
            }
            foreach (CheckBox check in checkBoxes)
            {
                check.Visible = true;
            }
        }

        public void LabelDisplay()
        {
            foreach (Label label in labels)
            {
                label.Visible = true;
            }
            foreach (CheckBox check in checkBoxes)
            {
                check.Visible = false;
            }
        }

        /// <summary>
        /// With AutoCheck false, user clicks no longer toggle the boxes, but code can still set
        /// Checked.
        /// </summary>
        public void CheckBoxAutoCheckSet(bool which)
        {
            foreach (CheckBox check in checkBoxes)
            {
                check.AutoCheck = which;
            }
        }

        /// <summary>
        /// No is a 0-based index into this row's checkboxes, not the overall bit number, and it
        /// hides the field of the same name.
        /// </summary>
        public bool CheckBoxCondition(int No)
        {
            return checkBoxes[No].Checked;
        }

        public void pic_BitAbleChange(bool UseOrNot)
        {
            this.pic_Bit.Enabled = UseOrNot;
        }

        public void LblAbleChange(bool UseOrNot)
        {
            // The checkBoxes count is used to index labels because Load adds to both lists in
            // step.
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                labels[i].Enabled = UseOrNot;
            }
        }

        public void ChkAbleChange(bool UseOrNot)
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                checkBoxes[i].Enabled = UseOrNot;
            }
        }
    }
}
