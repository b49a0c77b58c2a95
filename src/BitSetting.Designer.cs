namespace RalleRia
{
    partial class BitSetting
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpFlg = new RalleRia.RoundGroupBox();
            this.cmbAllFlg = new RalleRia.cmbNotMouseWheel();
            this.chkFlgAll = new System.Windows.Forms.CheckBox();
            this.GrpOut = new RalleRia.RoundGroupBox();
            this.cmbAllOut = new RalleRia.cmbNotMouseWheel();
            this.chkOutAll = new System.Windows.Forms.CheckBox();
            this.GrpIn = new RalleRia.RoundGroupBox();
            this.cmbAllIn = new RalleRia.cmbNotMouseWheel();
            this.chkInAll = new System.Windows.Forms.CheckBox();
            this.GrpFlg.SuspendLayout();
            this.GrpOut.SuspendLayout();
            this.GrpIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpFlg
            // 
            this.GrpFlg.AutoScroll = true;
            this.GrpFlg.BackColor = System.Drawing.Color.Transparent;
            this.GrpFlg.ConerColor = System.Drawing.Color.Gainsboro;
            this.GrpFlg.Controls.Add(this.cmbAllFlg);
            this.GrpFlg.Controls.Add(this.chkFlgAll);
            this.GrpFlg.CornerR = 3;
            this.GrpFlg.InnerColor = System.Drawing.SystemColors.Window;
            this.GrpFlg.Location = new System.Drawing.Point(347, 15);
            this.GrpFlg.Name = "GrpFlg";
            this.GrpFlg.Padding = new System.Windows.Forms.Padding(5);
            this.GrpFlg.PenWidth = 2;
            this.GrpFlg.Size = new System.Drawing.Size(443, 517);
            this.GrpFlg.TabIndex = 3;
            this.GrpFlg.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GrpFlg_Scroll);
            // 
            // cmbAllFlg
            // 
            this.cmbAllFlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllFlg.FormattingEnabled = true;
            this.cmbAllFlg.Location = new System.Drawing.Point(60, 4);
            this.cmbAllFlg.MaxDropDownItems = 2;
            this.cmbAllFlg.Name = "cmbAllFlg";
            this.cmbAllFlg.Size = new System.Drawing.Size(55, 20);
            this.cmbAllFlg.TabIndex = 4;
            this.cmbAllFlg.SelectedIndexChanged += new System.EventHandler(this.cmbAllFlg_SelectedIndexChanged);
            // 
            // chkFlgAll
            // 
            this.chkFlgAll.AutoSize = true;
            this.chkFlgAll.Location = new System.Drawing.Point(8, 7);
            this.chkFlgAll.Name = "chkFlgAll";
            this.chkFlgAll.Size = new System.Drawing.Size(53, 16);
            this.chkFlgAll.TabIndex = 0;
            this.chkFlgAll.Tag = "CheckBoxFlg";
            this.chkFlgAll.Text = "FLAG";
            this.chkFlgAll.UseVisualStyleBackColor = true;
            this.chkFlgAll.CheckedChanged += new System.EventHandler(this.chkFlgAll_CheckedChanged);
            // 
            // GrpOut
            // 
            this.GrpOut.BackColor = System.Drawing.Color.Transparent;
            this.GrpOut.ConerColor = System.Drawing.Color.Gainsboro;
            this.GrpOut.Controls.Add(this.cmbAllOut);
            this.GrpOut.Controls.Add(this.chkOutAll);
            this.GrpOut.CornerR = 3;
            this.GrpOut.InnerColor = System.Drawing.SystemColors.Window;
            this.GrpOut.Location = new System.Drawing.Point(183, 15);
            this.GrpOut.Name = "GrpOut";
            this.GrpOut.Padding = new System.Windows.Forms.Padding(5);
            this.GrpOut.PenWidth = 2;
            this.GrpOut.Size = new System.Drawing.Size(151, 517);
            this.GrpOut.TabIndex = 2;
            // 
            // cmbAllOut
            // 
            this.cmbAllOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllOut.FormattingEnabled = true;
            this.cmbAllOut.Location = new System.Drawing.Point(54, 4);
            this.cmbAllOut.MaxDropDownItems = 2;
            this.cmbAllOut.Name = "cmbAllOut";
            this.cmbAllOut.Size = new System.Drawing.Size(55, 20);
            this.cmbAllOut.TabIndex = 2;
            this.cmbAllOut.SelectedIndexChanged += new System.EventHandler(this.cmbAllOut_SelectedIndexChanged);
            // 
            // chkOutAll
            // 
            this.chkOutAll.AutoSize = true;
            this.chkOutAll.Location = new System.Drawing.Point(8, 7);
            this.chkOutAll.Name = "chkOutAll";
            this.chkOutAll.Size = new System.Drawing.Size(47, 16);
            this.chkOutAll.TabIndex = 3;
            this.chkOutAll.Tag = "CheckBoxOut";
            this.chkOutAll.Text = "OUT";
            this.chkOutAll.UseVisualStyleBackColor = true;
            this.chkOutAll.CheckedChanged += new System.EventHandler(this.chkOutAll_CheckedChanged);
            // 
            // GrpIn
            // 
            this.GrpIn.BackColor = System.Drawing.Color.Transparent;
            this.GrpIn.ConerColor = System.Drawing.Color.Gainsboro;
            this.GrpIn.Controls.Add(this.cmbAllIn);
            this.GrpIn.Controls.Add(this.chkInAll);
            this.GrpIn.CornerR = 3;
            this.GrpIn.InnerColor = System.Drawing.SystemColors.Window;
            this.GrpIn.Location = new System.Drawing.Point(20, 15);
            this.GrpIn.Name = "GrpIn";
            this.GrpIn.Padding = new System.Windows.Forms.Padding(5);
            this.GrpIn.PenWidth = 2;
            this.GrpIn.Size = new System.Drawing.Size(151, 517);
            this.GrpIn.TabIndex = 1;
            // 
            // cmbAllIn
            // 
            this.cmbAllIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllIn.FormattingEnabled = true;
            this.cmbAllIn.Location = new System.Drawing.Point(44, 4);
            this.cmbAllIn.MaxDropDownItems = 2;
            this.cmbAllIn.Name = "cmbAllIn";
            this.cmbAllIn.Size = new System.Drawing.Size(55, 20);
            this.cmbAllIn.TabIndex = 1;
            this.cmbAllIn.SelectedIndexChanged += new System.EventHandler(this.cmbAllIn_SelectedIndexChanged);
            // 
            // chkInAll
            // 
            this.chkInAll.AutoSize = true;
            this.chkInAll.Location = new System.Drawing.Point(8, 6);
            this.chkInAll.Name = "chkInAll";
            this.chkInAll.Size = new System.Drawing.Size(35, 16);
            this.chkInAll.TabIndex = 0;
            this.chkInAll.Tag = "CheckBoxIn";
            this.chkInAll.Text = "IN";
            this.chkInAll.UseVisualStyleBackColor = true;
            this.chkInAll.CheckedChanged += new System.EventHandler(this.chkInAll_CheckedChanged);
            // 
            // BitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GrpFlg);
            this.Controls.Add(this.GrpOut);
            this.Controls.Add(this.GrpIn);
            this.Name = "BitSetting";
            this.Size = new System.Drawing.Size(810, 594);
            this.Load += new System.EventHandler(this.BitSetting_Load);
            this.GrpFlg.ResumeLayout(false);
            this.GrpFlg.PerformLayout();
            this.GrpOut.ResumeLayout(false);
            this.GrpOut.PerformLayout();
            this.GrpIn.ResumeLayout(false);
            this.GrpIn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RoundGroupBox GrpIn;
        private System.Windows.Forms.CheckBox chkInAll;
        private RoundGroupBox GrpOut;
        private System.Windows.Forms.CheckBox chkOutAll;
        private RoundGroupBox GrpFlg;
        private System.Windows.Forms.CheckBox chkFlgAll;
        private cmbNotMouseWheel cmbAllFlg;
        private cmbNotMouseWheel cmbAllOut;
        private cmbNotMouseWheel cmbAllIn;
    }
}
