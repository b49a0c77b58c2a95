namespace RalleRia
{
    partial class FormNewMultiSelsectSearch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewMultiSelsectSearch));
            this.cancel = new RoundButtonCenter();
            this.btnOK = new RoundButtonCenter();
            this.BitTabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancel.BackColor = System.Drawing.Color.Transparent;
            this.cancel.BorderColor = System.Drawing.Color.Orange;
            this.cancel.ButtonText = "キャンセル";
            this.cancel.CornerR = 5;
            this.cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancel.FocusColor = System.Drawing.Color.CornflowerBlue;
            this.cancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cancel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.cancel.HighLightColor = System.Drawing.Color.CornflowerBlue;
            this.cancel.Location = new System.Drawing.Point(724, 691);
            this.cancel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.cancel.Name = "cancel";
            this.cancel.Padding = new System.Windows.Forms.Padding(2);
            this.cancel.ShadowSize = 0;
            this.cancel.Size = new System.Drawing.Size(84, 28);
            this.cancel.SurfaceColor = System.Drawing.Color.CornflowerBlue;
            this.cancel.TabIndex = 14;
            this.cancel.Tag = "00911";
            this.cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cancel_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BorderColor = System.Drawing.Color.Orange;
            this.btnOK.ButtonText = "OK";
            this.btnOK.CornerR = 5;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FocusColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOK.HighLightColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.Location = new System.Drawing.Point(328, 667);
            this.btnOK.Margin = new System.Windows.Forms.Padding(11, 8, 11, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new System.Windows.Forms.Padding(2);
            this.btnOK.ShadowSize = 0;
            this.btnOK.Size = new System.Drawing.Size(134, 52);
            this.btnOK.SurfaceColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.TabIndex = 16;
            this.btnOK.Tag = "00910";
            this.btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseDown);
            // 
            // BitTabControl
            // 
            this.BitTabControl.Location = new System.Drawing.Point(0, 0);
            this.BitTabControl.Name = "BitTabControl";
            this.BitTabControl.SelectedIndex = 0;
            this.BitTabControl.Size = new System.Drawing.Size(825, 647);
            this.BitTabControl.TabIndex = 17;
            // 
            // FormNewMultiSelsectSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 736);
            this.Controls.Add(this.BitTabControl);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewMultiSelsectSearch";
            this.Text = "複数選択検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMultiSelsectSearch_FormClosing);
            this.Load += new System.EventHandler(this.FormMultiSelsectSearch_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private RoundButtonCenter btnOK;
        private RoundButtonCenter cancel;
        private System.Windows.Forms.TabControl BitTabControl;
    }
}
