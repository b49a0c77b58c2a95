namespace RalleRia
{
    public partial class FlagForMonitor : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pic_IO;
        private System.Windows.Forms.Panel pnlLabelCheck;

        public System.Drawing.Rectangle[] RectanglesSet { set { Rectangles = value; } }
        public System.Drawing.Rectangle[] RectanglesCheckSet { set { RectanglesCheck = value; } }
        public int NoSet { set { No = value; } }
        public int ColumSet { set { Column = value; } }
        public System.Windows.Forms.PictureBox pic_IOGet { get { return this.pic_IO; } }
        public System.Collections.Generic.List<string> FlgmemoSet { set { Flgmemo = value; } }
        public System.Drawing.Color[,] colorsSet { set { colors = value; } }
        public FrmMonitor FrmMonitorSet { set { this.FrmMonitor = value; } }

        private int ForcrOutPut_CheckWidth = 18;
        private int ForcrOutPut_CheckHeight = 18;
        private System.Drawing.Rectangle[] Rectangles;
        private System.Drawing.Rectangle[] RectanglesCheck;
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> checkBoxes = new System.Collections.Generic.List<System.Windows.Forms.CheckBox>();
        private System.Collections.Generic.List<System.Windows.Forms.Label> labels = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> ForceOutputCheckes = new System.Collections.Generic.List<System.Windows.Forms.CheckBox>();
        private int No;
        private int Column;
        private System.Collections.Generic.List<string> Flgmemo = new System.Collections.Generic.List<string>();
        private System.Drawing.Bitmap canvas;
        private ColorDraw ColorDraw = new ColorDraw();
        private static System.Drawing.Color[,] colors;
        private FrmMonitor FrmMonitor;

        private bool Momentary;
        private bool MomentaryInON;

        private void FlagForMonitor_Load(object sender, System.EventArgs e)
        {
            checkBoxes.Clear();
            ForceOutputCheckes.Clear();

            //ウィンドウ生成時に共通化するコードを集約
            this.pic_IO.Name = "picMain_Flag" + No.ToString("D2");

            if (Rectangles == null) return;

            //add  Virsibility Check_Label
            int i = 1;//No
            for (int j = 0; j < this.Rectangles.Length; j++)
            {
                //chkbox
                System.Windows.Forms.CheckBox chk = new System.Windows.Forms.CheckBox();
                chk.Name = "chkFLG" + (i + Column * 16).ToString("D2");
                chk.AutoEllipsis = true;
                chk.BackColor = System.Drawing.Color.Transparent;
                chk.Checked = true;
                chk.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                chk.Size = new System.Drawing.Size(68, 26);
                if (this.Flgmemo[j + Column * 16] != "")
                {
                    chk.Text = this.Flgmemo[j + Column * 16];
                }
                else
                {
                    chk.Text = Common.g_SelectGengoData[4801] + (j + Column * 16 + 1).ToString();
                }
                chk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                chk.AutoEllipsis = true;
                chk.Visible = false;
                chk.CheckedChanged += (object sender2, System.EventArgs e2) =>
                {
                    bool ischecked = true;
                    foreach (System.Windows.Forms.CheckBox box in checkBoxes)
                    {
                        if (!box.Checked) ischecked = false;
                    }

                    this.FrmMonitor.ChangeCheckFLAGAll(ischecked);
                };
                chk.Location = new System.Drawing.Point(Rectangles[j].Location.X, 0);
                this.pnlLabelCheck.Controls.Add(chk);
                checkBoxes.Add(chk);

                //label
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.Name = "lblFlg" + (i + Column * 16).ToString();
                lbl.AutoEllipsis = true;
                lbl.BackColor = System.Drawing.Color.Transparent;
                lbl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                lbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                lbl.Size = new System.Drawing.Size(68, 26);
                if (this.Flgmemo[j + Column * 16] != "")
                {
                    lbl.Text = this.Flgmemo[j + Column * 16];
                }
                else
                {
                    lbl.Text = Common.g_SelectGengoData[4801] + (j + Column * 16 + 1).ToString();
                }
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.AutoEllipsis = true;
                lbl.Location = new System.Drawing.Point(Rectangles[j].Location.X, 0);
                this.pnlLabelCheck.Controls.Add(lbl);
                labels.Add(lbl);
                i++;
            }

            #region ForceOutputted

            //再作成
            if (RectanglesCheck == null) return;

            for (int j = 0; j < RectanglesCheck.Length; j++)
            {
                System.Drawing.Point pnt = new System.Drawing.Point(RectanglesCheck[j].X, RectanglesCheck[j].Y);

                System.Windows.Forms.CheckBox chk = new System.Windows.Forms.CheckBox();
                chk.Appearance = System.Windows.Forms.Appearance.Button;
                chk.Name = "chk" + j.ToString();
                chk.BackColor = System.Drawing.Color.Transparent;
                chk.Image = global::RalleRia.Properties.Resources.CheckWhite5;
                chk.CheckedChanged += (object sender3, System.EventArgs e3) =>
                {
                    if (chk.Checked)
                    {
                        ((System.Windows.Forms.CheckBox)sender3).Image = global::RalleRia.Properties.Resources.CheckWhite6;
                    }
                    else
                    {
                        ((System.Windows.Forms.CheckBox)sender3).Image = global::RalleRia.Properties.Resources.CheckWhite5;
                    }
                };
                chk.Size = new System.Drawing.Size(ForcrOutPut_CheckWidth, ForcrOutPut_CheckHeight);
                chk.Location = pnt;
                ForceOutputCheckes.Add(chk);
                pic_IO.Controls.Add(chk);
                chk.BringToFront();
            }

            #endregion
        }

        public void ColorUpdata()
        {
            if (this.Rectangles.Length == 0) return;
            if (colors.Length == 0) return;

            this.canvas = new System.Drawing.Bitmap(this.Width, this.Height);

            //ColorDrawクラスに渡す
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.canvas))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                this.ColorDraw.GraphicsEdit = g;
                for (int j = 0; j < this.Rectangles.Length; j++)
                {
                    this.ColorDraw.CircleEdit = Rectangles[j];
                    this.ColorDraw.colorEdit = colors[Column, j];
                    this.ColorDraw.DrawRoundFillRectangle();
                }
            }
            this.canvas.MakeTransparent();
            this.pic_IO.Image = this.canvas;
        }

        public void CheckAll()
        {
            foreach (System.Windows.Forms.CheckBox cb in checkBoxes)
            {
                cb.Checked = true;
            }
        }
        public void NotCheckAll()
        {
            foreach (System.Windows.Forms.CheckBox cb in checkBoxes)
            {
                cb.Checked = false;
            }
        }

        public void CheckBoxDisplay()
        {
            foreach (System.Windows.Forms.Label lbl in labels)
            {
                lbl.Visible = false;
            }

            foreach (System.Windows.Forms.CheckBox box in checkBoxes)
            {
                box.Visible = true;
            }
        }

        public void LabelDisplay()
        {
            foreach (System.Windows.Forms.Label lbl in labels)
            {
                lbl.Visible = true;
            }

            foreach (System.Windows.Forms.CheckBox box in checkBoxes)
            {
                box.Visible = false;
            }
        }

        public void CheckBoxAutoCheckSet(bool which)
        {
            foreach (System.Windows.Forms.CheckBox box in checkBoxes)
            {
                box.AutoCheck = which;
            }
        }

        public bool CheckBoxCondition(int No)
        {
            return checkBoxes[No].Checked;
        }

        private void pic_IO_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            for (int j = 0; j < this.Rectangles.Length; j++)
            {
                if (Rectangles[j].Contains(new System.Drawing.Point(e.X, e.Y)))
                {
                    this.FrmMonitor.ForceOutputNoSet(j + Column * 16, "FLAG", !ForceOutputCheckes[j].Checked);
                    MomentaryInON = this.FrmMonitor.OutputON(j + Column * 16, "FLAG");
                    if (ForceOutputCheckes[j].Checked)
                    {
                        Momentary = false;
                    }
                    else
                    {
                        Momentary = true;
                    }
                    return;
                }
            }
        }

        private void pic_IO_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Momentary)
            {
                this.FrmMonitor.ForceOutputMomentary();
                Momentary = false;
            }
        }

        public void pic_IOAbleChange(bool UseOrNot)
        {
            pic_IO.Enabled = UseOrNot;
        }
        public void LblAbleChange(bool UseOrNot)
        {
            for (int num = 0; num < checkBoxes.Count; num++)
            {
                labels[num].Enabled = UseOrNot;
            }
        }
        public void ChkAbleChange(bool UseOrNot)
        {
            for (int num = 0; num < checkBoxes.Count; num++)
            {
                checkBoxes[num].Enabled = UseOrNot;
            }
        }

        //強制ON中のデータの取り出す。
        public static bool ForceOutput_On(int num)
        {
            if (colors[num / 16, num % 16].Name == "LightGreen")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pic_IO = new System.Windows.Forms.PictureBox();
            this.pnlLabelCheck = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_IO)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_IO
            // 
            this.pic_IO.BackColor = System.Drawing.Color.White;
            this.pic_IO.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic_IO.Location = new System.Drawing.Point(0, 24);
            this.pic_IO.Name = "pic_IO";
            this.pic_IO.Size = new System.Drawing.Size(1227, 18);
            this.pic_IO.TabIndex = 0;
            this.pic_IO.TabStop = false;
            this.pic_IO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_IO_MouseDown);
            this.pic_IO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_IO_MouseUp);
            // 
            // pnlLabelCheck
            // 
            this.pnlLabelCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabelCheck.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelCheck.Name = "pnlLabelCheck";
            this.pnlLabelCheck.Size = new System.Drawing.Size(1227, 24);
            this.pnlLabelCheck.TabIndex = 1;
            // 
            // FlagForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLabelCheck);
            this.Controls.Add(this.pic_IO);
            this.Name = "FlagForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.FlagForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_IO)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
