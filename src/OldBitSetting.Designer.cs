using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    partial class OldBitSetting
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
            this.GrpFlg = new RoundGroupBox();
            this.chkFlgAll = new CheckBox();
            this.GrpOut = new RoundGroupBox();
            this.chkOutAll = new CheckBox();
            this.GrpIn = new RoundGroupBox();
            this.chkInAll = new CheckBox();
            this.GrpFlg.SuspendLayout();
            this.GrpOut.SuspendLayout();
            this.GrpIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpFlg
            // 
            this.GrpFlg.AutoScroll = true;
            this.GrpFlg.BackColor = Color.Transparent;
            this.GrpFlg.ConerColor = Color.Gainsboro;
            this.GrpFlg.Controls.Add(this.chkFlgAll);
            this.GrpFlg.CornerR = 3;
            this.GrpFlg.InnerColor = SystemColors.Window;
            this.GrpFlg.Location = new Point(300, 15);
            this.GrpFlg.Name = "GrpFlg";
            this.GrpFlg.Padding = new Padding(5);
            this.GrpFlg.PenWidth = 2;
            this.GrpFlg.Size = new Size(360, 517);
            this.GrpFlg.TabIndex = 3;
            this.GrpFlg.Scroll += new ScrollEventHandler(this.GrpFlg_Scroll);
            // 
            // chkFlgAll
            // 
            this.chkFlgAll.AutoSize = true;
            this.chkFlgAll.Location = new Point(8, 7);
            this.chkFlgAll.Name = "chkFlgAll";
            this.chkFlgAll.Size = new Size(53, 16);
            this.chkFlgAll.TabIndex = 0;
            this.chkFlgAll.Tag = "CheckBoxFlg";
            this.chkFlgAll.Text = "FLAG";
            this.chkFlgAll.UseVisualStyleBackColor = true;
            this.chkFlgAll.CheckedChanged += new EventHandler(this.chkFlgAll_CheckedChanged);
            // 
            // GrpOut
            // 
            this.GrpOut.BackColor = Color.Transparent;
            this.GrpOut.ConerColor = Color.Gainsboro;
            this.GrpOut.Controls.Add(this.chkOutAll);
            this.GrpOut.CornerR = 3;
            this.GrpOut.InnerColor = SystemColors.Window;
            this.GrpOut.Location = new Point(160, 15);
            this.GrpOut.Name = "GrpOut";
            this.GrpOut.Padding = new Padding(5);
            this.GrpOut.PenWidth = 2;
            this.GrpOut.Size = new Size(130, 517);
            this.GrpOut.TabIndex = 2;
            // 
            // chkOutAll
            // 
            this.chkOutAll.AutoSize = true;
            this.chkOutAll.Location = new Point(8, 7);
            this.chkOutAll.Name = "chkOutAll";
            this.chkOutAll.Size = new Size(47, 16);
            this.chkOutAll.TabIndex = 3;
            this.chkOutAll.Tag = "CheckBoxOut";
            this.chkOutAll.Text = "OUT";
            this.chkOutAll.UseVisualStyleBackColor = true;
            this.chkOutAll.CheckedChanged += new EventHandler(this.chkOutAll_CheckedChanged);
            // 
            // GrpIn
            // 
            this.GrpIn.BackColor = Color.Transparent;
            this.GrpIn.ConerColor = Color.Gainsboro;
            this.GrpIn.Controls.Add(this.chkInAll);
            this.GrpIn.CornerR = 3;
            this.GrpIn.InnerColor = SystemColors.Window;
            this.GrpIn.Location = new Point(20, 15);
            this.GrpIn.Name = "GrpIn";
            this.GrpIn.Padding = new Padding(5);
            this.GrpIn.PenWidth = 2;
            this.GrpIn.Size = new Size(130, 517);
            this.GrpIn.TabIndex = 1;
            // 
            // chkInAll
            // 
            this.chkInAll.AutoSize = true;
            this.chkInAll.Location = new Point(8, 6);
            this.chkInAll.Name = "chkInAll";
            this.chkInAll.Size = new Size(35, 16);
            this.chkInAll.TabIndex = 0;
            this.chkInAll.Tag = "CheckBoxIn";
            this.chkInAll.Text = "IN";
            this.chkInAll.UseVisualStyleBackColor = true;
            this.chkInAll.CheckedChanged += new EventHandler(this.chkInAll_CheckedChanged);
            // 
            // OldBitSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.GrpFlg);
            this.Controls.Add(this.GrpOut);
            this.Controls.Add(this.GrpIn);
            this.Name = "OldBitSetting";
            this.Size = new Size(681, 594);
            this.Load += new EventHandler(this.BitSetting_Load);
            this.GrpFlg.ResumeLayout(false);
            this.GrpFlg.PerformLayout();
            this.GrpOut.ResumeLayout(false);
            this.GrpOut.PerformLayout();
            this.GrpIn.ResumeLayout(false);
            this.GrpIn.PerformLayout();
            this.ResumeLayout(false);
        }

        private CheckBox chkInAll;
        private RoundGroupBox GrpIn;
        private RoundGroupBox GrpOut;
        private CheckBox chkOutAll;
        private RoundGroupBox GrpFlg;
        private CheckBox chkFlgAll;
    }
}
