using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    partial class OldBitSelect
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
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(219, 1);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 25);
            this.button1.TabIndex = 0;
            this.button1.Tag = "00903";
            this.button1.Text = "開く";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(23, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(190, 19);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "１";
            // 
            // OldBitSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "BitSelect";
            this.Size = new Size(304, 29);
            this.Load += new EventHandler(this.BitSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button button1;
        private TextBox textBox1;
        private Label label1;
    }
}
