namespace RalleRia
{
    partial class NewBitSearch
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
            this.bitSettingAndOr = new BitSettingAndOr();
            this.SuspendLayout();
            // 
            // bitSettingAndOr
            // 
            this.bitSettingAndOr.BackColor = System.Drawing.Color.White;
            this.bitSettingAndOr.Location = new System.Drawing.Point(18, 540);
            this.bitSettingAndOr.Name = "bitSettingAndOr";
            this.bitSettingAndOr.Size = new System.Drawing.Size(104, 79);
            this.bitSettingAndOr.TabIndex = 1;
            // 
            // BitSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bitSettingAndOr);
            this.Name = "BitSearch";
            this.Size = new System.Drawing.Size(684, 622);
            this.Load += new System.EventHandler(this.BitSearch_Load);
            this.Controls.SetChildIndex(this.bitSettingAndOr, 0);
            this.ResumeLayout(false);
        }

        private BitSettingAndOr bitSettingAndOr;
    }
}
