using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace RalleRia
{
	//ﾋﾞｯﾄﾌﾟﾚﾋﾞｭｰ用ｺﾝﾄﾛｰﾙ
	public partial class BitForMonitor
	{
		private System.ComponentModel.IContainer components = null;
		private Panel pnlLabelCheck;
		private PictureBox pic_Bit;

		//1文字ずつﾘﾝｸﾞｺﾝﾄﾛｰﾙで貼り付けるRectangle配列
		private Rectangle[] Rectangles;

		//ｺﾝﾄﾛｰﾙ縦に並んだとき用
		private int No;

		//ｺﾝﾄﾛｰﾙ横に並んだとき用
		private int Column;

		//描画用
		private Bitmap canvas;
		private Color[,] colors;//D100/D102用

		public Rectangle[] RectanglesSet
		{
			set { this.Rectangles = value; }
		}

		public int ColumSet
		{
			set { this.Column = value; }
		}

		public int NoSet
		{
			set { this.No = value; }
		}

		private List<string> Bitmemo = new List<string>();
		public List<string> BitmemoSet
		{
			set { this.Bitmemo = value; }
		}

		public Color[,] colorsSet
		{
			set { this.colors = value; }
		}

		//ｺﾝﾄﾛｰﾙに入れるものを格納した変数
		private ColorDraw ColorDraw = new ColorDraw();
		private List<CheckBox> checkBoxes = new List<CheckBox>();
		private List<Label> labels = new List<Label>();

		private FrmMonitor FrmMonitor;
		public FrmMonitor FrmMonitorSet
		{
			set { this.FrmMonitor = value; }
		}

		#region IDisposable 実装

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion IDisposable 実装

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlLabelCheck = new System.Windows.Forms.Panel();
            this.pic_Bit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Bit)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLabelCheck
            // 
            this.pnlLabelCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabelCheck.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelCheck.Name = "pnlLabelCheck";
            this.pnlLabelCheck.Size = new System.Drawing.Size(1227, 24);
            this.pnlLabelCheck.TabIndex = 3;
            // 
            // pic_Bit
            // 
            this.pic_Bit.BackColor = System.Drawing.Color.White;
            this.pic_Bit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic_Bit.Location = new System.Drawing.Point(0, 24);
            this.pic_Bit.Name = "pic_Bit";
            this.pic_Bit.Size = new System.Drawing.Size(1227, 18);
            this.pic_Bit.TabIndex = 2;
            this.pic_Bit.TabStop = false;
            this.pic_Bit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_Bit_MouseClick);
            // 
            // BitForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLabelCheck);
            this.Controls.Add(this.pic_Bit);
            this.Name = "BitForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.BitForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Bit)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion Component Designer generated code
    }
}
