namespace RalleRia
{
    partial class NewBitForMonitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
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
            this.pic_Bit.Name = "pic_NewBit";
            this.pic_Bit.Size = new System.Drawing.Size(1227, 18);
            this.pic_Bit.TabIndex = 2;
            this.pic_Bit.TabStop = false;
            this.pic_Bit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_Bit_MouseClick);
            // 
            // NewBitForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLabelCheck);
            this.Controls.Add(this.pic_Bit);
            this.Name = "NewBitForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.BitForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Bit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlLabelCheck;
        private System.Windows.Forms.PictureBox pic_Bit;
    }
}
