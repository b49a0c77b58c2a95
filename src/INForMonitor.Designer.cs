namespace RalleRia
{
    partial class INForMonitor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.picMain_In = new System.Windows.Forms.PictureBox();
            this.pnlLabelCheck = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picMain_In)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain_In
            // 
            this.picMain_In.BackColor = System.Drawing.Color.White;
            this.picMain_In.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picMain_In.Location = new System.Drawing.Point(0, 24);
            this.picMain_In.Name = "picMain_In";
            this.picMain_In.Size = new System.Drawing.Size(1227, 18);
            this.picMain_In.TabIndex = 5;
            this.picMain_In.TabStop = false;
            // 
            // pnlLabelCheck
            // 
            this.pnlLabelCheck.BackColor = System.Drawing.Color.White;
            this.pnlLabelCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabelCheck.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelCheck.Name = "pnlLabelCheck";
            this.pnlLabelCheck.Size = new System.Drawing.Size(1227, 24);
            this.pnlLabelCheck.TabIndex = 4;
            // 
            // INForMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picMain_In);
            this.Controls.Add(this.pnlLabelCheck);
            this.Name = "INForMonitor";
            this.Size = new System.Drawing.Size(1227, 42);
            this.Load += new System.EventHandler(this.INForMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picMain_In)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picMain_In;
        private System.Windows.Forms.Panel pnlLabelCheck;
    }
}
