using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    partial class BitSearch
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
            this.bitSettingAndOr = new BitSettingAndOr();
            this.SuspendLayout();
            // 
            // bitSettingAndOr
            // 
            this.bitSettingAndOr.BackColor = Color.White;
            this.bitSettingAndOr.Location = new Point(18, 540);
            this.bitSettingAndOr.Name = "bitSettingAndOr";
            this.bitSettingAndOr.Size = new Size(104, 79);
            this.bitSettingAndOr.TabIndex = 1;
            // 
            // BitSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.bitSettingAndOr);
            this.Name = "BitSearch";
            this.Size = new Size(684, 622);
            this.Load += new EventHandler(this.BitSearch_Load);
            this.Controls.SetChildIndex(this.bitSettingAndOr, 0);
            this.ResumeLayout(false);
        }
    }
}
