namespace RalleRia
{
    partial class OUTForMonitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            this.picMain_Out = new System.Windows.Forms.PictureBox();
            this.pnlLabelCheck = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Out)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain_Out
            // 
            this.picMain_Out.BackColor = System.Drawing.Color.White;
            this.picMain_Out.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picMain_Out.Location = new System.Drawing.Point(0, 24);
            this.picMain_Out.Name = "picMain_Out";
            this.picMain_Out.Size = new System.Drawing.Size(1227, 18);
            this.picMain_Out.TabIndex = 7;
            this.picMain_Out.TabStop = false;
            this.picMain_Out.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_Out_MouseDown);
            this.picMain_Out.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_Out_MouseUp);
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
            // OUTForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picMain_Out);
            this.Controls.Add(this.pnlLabelCheck);
            this.Name = "OUTForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.OUTForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picMain_Out)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picMain_Out;
        private System.Windows.Forms.Panel pnlLabelCheck;
    }
}
