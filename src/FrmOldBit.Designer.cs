namespace RalleRia
{
    partial class FrmOldBit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private RoundButtonCenter btnOK;
        private RoundButtonCenter button2;
        private OldBitSetting oldbitSetting;
        private BitSettingAndOr AndOr;
        private System.Windows.Forms.Button btnList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOldBit));
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new RoundButtonCenter();
            this.btnOK = new RoundButtonCenter();
            this.oldbitSetting = new OldBitSetting();
            this.AndOr = new BitSettingAndOr();
            this.btnList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(605, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "BitSelect1";
            this.label1.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BorderColor = System.Drawing.Color.Orange;
            this.button2.ButtonText = "キャンセル";
            this.button2.CornerR = 5;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FocusColor = System.Drawing.Color.CornflowerBlue;
            this.button2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.HighLightColor = System.Drawing.Color.CornflowerBlue;
            this.button2.Location = new System.Drawing.Point(579, 611);
            this.button2.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.button2.Name = "button2";
            this.button2.Padding = new System.Windows.Forms.Padding(2);
            this.button2.ShadowSize = 0;
            this.button2.Size = new System.Drawing.Size(84, 28);
            this.button2.SurfaceColor = System.Drawing.Color.CornflowerBlue;
            this.button2.TabIndex = 13;
            this.button2.Tag = "00911";
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button2_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BorderColor = System.Drawing.Color.Orange;
            this.btnOK.ButtonText = "OK";
            this.btnOK.CornerR = 5;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FocusColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOK.HighLightColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.Location = new System.Drawing.Point(255, 581);
            this.btnOK.Margin = new System.Windows.Forms.Padding(11, 8, 11, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new System.Windows.Forms.Padding(2);
            this.btnOK.ShadowSize = 0;
            this.btnOK.Size = new System.Drawing.Size(134, 54);
            this.btnOK.SurfaceColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "00910";
            this.btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseDown);
            // 
            // oldbitSetting
            // 
            this.oldbitSetting.BackColor = System.Drawing.Color.White;
            this.oldbitSetting.BitNumberEdit = 0;
            this.oldbitSetting.DisplayDataEdit = "10000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            this.oldbitSetting.Location = new System.Drawing.Point(1, -6);
            this.oldbitSetting.Name = "oldbitSetting";
            this.oldbitSetting.Size = new System.Drawing.Size(681, 559);
            this.oldbitSetting.TabIndex = 15;
            // 
            // AndOr
            // 
            this.AndOr.AndCheck = true;
            this.AndOr.BackColor = System.Drawing.Color.Transparent;
            this.AndOr.Location = new System.Drawing.Point(21, 568);
            this.AndOr.Name = "AndOr";
            this.AndOr.OrCheck = false;
            this.AndOr.Size = new System.Drawing.Size(101, 71);
            this.AndOr.TabIndex = 16;
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(438, 586);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(100, 45);
            this.btnList.TabIndex = 18;
            this.btnList.Tag = "00931";
            this.btnList.Text = "設定一覧";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // FrmOldBit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 664);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.AndOr);
            this.Controls.Add(this.oldbitSetting);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOldBit";
            this.Text = "FrmOldBit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOldBit_FormClosing);
            this.Load += new System.EventHandler(this.FrmBit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
