namespace RalleRia
{
    public partial class EtherForMonitor : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pic_Ether;
        private System.Windows.Forms.Panel pnlLabelCheck;

        public System.Drawing.Rectangle[] RectanglesSet { set { Rectangles = value; } }
        public int NoSet { set { No = value; } }
        public int ColumSet { set { Column = value; } }
        public System.Windows.Forms.PictureBox pic_EtherGet { get { return this.pic_Ether; } }
        public System.Collections.Generic.List<string> EthermemoSet { set { Ethermemo = value; } }
        public System.Drawing.Color[,] colorsSet { set { colors = value; } }
        public FrmMonitor FrmMonitorSet { set { this.FrmMonitor = value; } }

        private System.Drawing.Rectangle[] Rectangles;
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> checkBoxes = new System.Collections.Generic.List<System.Windows.Forms.CheckBox>();
        private System.Collections.Generic.List<System.Windows.Forms.Label> labels = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private int No;
        private int Column;
        private System.Collections.Generic.List<string> Ethermemo = new System.Collections.Generic.List<string>();
        private System.Drawing.Bitmap canvas;
        private ColorDraw ColorDraw = new ColorDraw();
        private System.Drawing.Color[,] colors;
        private FrmMonitor FrmMonitor;

        private void EtherForMonitor_Load(object sender, System.EventArgs e)
        {
            //ウィンドウ生成時に共通化するコードを集約

            this.pic_Ether.Name = "picMain_Ether" + No.ToString("D2");

            if (Rectangles == null) return;

            //add Virsibility Check_Label
            int i = 1;//No
            for (int j = 0; j < this.Rectangles.Length; j++)
            {
                //chkbox
                System.Windows.Forms.CheckBox chkBox = new System.Windows.Forms.CheckBox();
                chkBox.Name = "chkEther" + (i + Column * 16).ToString("D2");
                chkBox.AutoEllipsis = true;
                chkBox.BackColor = System.Drawing.Color.Transparent;
                chkBox.Checked = true;
                chkBox.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                chkBox.Size = new System.Drawing.Size(68, 26);
                if (this.Ethermemo[j + Column * 16] != "")
                {
                    chkBox.Text = this.Ethermemo[j + Column * 16];
                }
                else
                {
                    chkBox.Text = Common.g_SelectGengoData[4803] + (i + Column * 16).ToString();
                }
                chkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                chkBox.AutoEllipsis = true;
                chkBox.Visible = false;
                chkBox.CheckedChanged += (object sender2, System.EventArgs e2) =>
                {
                    bool ischecked = true;
                    foreach (System.Windows.Forms.CheckBox box in checkBoxes)
                    {
                        if (!box.Checked) ischecked = false;
                    }

                    this.FrmMonitor.ChangeCheckEtherAll(ischecked);
                };
                chkBox.Location = new System.Drawing.Point(Rectangles[j].Location.X, 0);
                this.pnlLabelCheck.Controls.Add(chkBox);
                checkBoxes.Add(chkBox);

                //label
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.Name = "lblEther" + (i + Column * 16).ToString();
                lbl.AutoEllipsis = true;
                lbl.BackColor = System.Drawing.Color.Transparent;
                lbl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                lbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                lbl.Size = new System.Drawing.Size(68, 26);
                if (this.Ethermemo[j + Column * 16] != "")
                {
                    lbl.Text = this.Ethermemo[j + Column * 16];
                }
                else
                {
                    lbl.Text = Common.g_SelectGengoData[4803] + (i + Column * 16).ToString();
                }
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.AutoEllipsis = true;
                lbl.Location = new System.Drawing.Point(Rectangles[j].Location.X, 0);
                this.pnlLabelCheck.Controls.Add(lbl);
                labels.Add(lbl);
                i++;
            }
        }

        public void ColorUpdata()
        {
            if (this.Rectangles.Length == 0) return;
            if (this.colors.Length == 0) return;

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
            this.pic_Ether.Image = this.canvas;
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

        public void pic_EtherAbleChange(bool UseOrNot)
        {
            pic_Ether.Enabled = UseOrNot;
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
            this.pic_Ether = new System.Windows.Forms.PictureBox();
            this.pnlLabelCheck = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Ether)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Ether
            // 
            this.pic_Ether.BackColor = System.Drawing.Color.White;
            this.pic_Ether.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic_Ether.Location = new System.Drawing.Point(0, 24);
            this.pic_Ether.Name = "pic_Ether";
            this.pic_Ether.Size = new System.Drawing.Size(1227, 18);
            this.pic_Ether.TabIndex = 7;
            this.pic_Ether.TabStop = false;
            // 
            // pnlLabelCheck
            // 
            this.pnlLabelCheck.BackColor = System.Drawing.Color.White;
            this.pnlLabelCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabelCheck.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelCheck.Name = "pnlLabelCheck";
            this.pnlLabelCheck.Size = new System.Drawing.Size(1227, 24);
            this.pnlLabelCheck.TabIndex = 6;
            // 
            // EtherForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pic_Ether);
            this.Controls.Add(this.pnlLabelCheck);
            this.Name = "EtherForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.EtherForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Ether)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
