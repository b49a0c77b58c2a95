using System;
using System.Drawing;
using System.Windows.Forms;




namespace RalleRia
{
	partial class FrmMain
	{
		
        void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.txtRunInitialTime.Leave += new System.EventHandler(this.txtRunInitialTime_Leave);
			this.lblFlashNo03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashNo03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashNo03.Location = new System.Drawing.Point(12, 171);
			this.lblFlashNo03.Name = "lblFlashNo03";
			this.lblFlashNo03.Size = new System.Drawing.Size(35, 18);
			this.lblFlashNo03.TabIndex = 112;
			this.lblFlashNo03.Tag = "No3";
			this.lblFlashNo03.Text = "3";
			this.lblFlashNo03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFlashMaxTime
			// 
			this.lblFlashMaxTime.AutoSize = true;
			this.lblFlashMaxTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashMaxTime.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFlashMaxTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashMaxTime.Location = new System.Drawing.Point(181, 69);
			this.lblFlashMaxTime.Name = "lblFlashMaxTime";
			this.lblFlashMaxTime.Size = new System.Drawing.Size(84, 11);
			this.lblFlashMaxTime.TabIndex = 133;
			this.lblFlashMaxTime.Tag = "00207";
			this.lblFlashMaxTime.Text = "(0.1秒～100.0秒)";
			this.lblFlashMaxTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picT1
			// 
			this.picT1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picT1.BackgroundImage")));
			this.picT1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picT1.Location = new System.Drawing.Point(8, 34);
			this.picT1.Name = "picT1";
			this.picT1.Size = new System.Drawing.Size(47, 23);
			this.picT1.TabIndex = 135;
			this.picT1.TabStop = false;
			// 
			// lblT1Time
			// 
			this.lblT1Time.AutoSize = true;
			this.lblT1Time.BackColor = System.Drawing.Color.White;
			this.lblT1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblT1Time.Location = new System.Drawing.Point(104, 38);
			this.lblT1Time.Name = "lblT1Time";
			this.lblT1Time.Size = new System.Drawing.Size(17, 12);
			this.lblT1Time.TabIndex = 47;
			this.lblT1Time.Tag = "00101";
			this.lblT1Time.Text = "秒";
			// 
			// lblHardTime
			// 
			this.lblHardTime.AutoSize = true;
			this.lblHardTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblHardTime.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHardTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblHardTime.Location = new System.Drawing.Point(177, 11);
			this.lblHardTime.Name = "lblHardTime";
			this.lblHardTime.Size = new System.Drawing.Size(84, 11);
			this.lblHardTime.TabIndex = 132;
			this.lblHardTime.Tag = "00206";
			this.lblHardTime.Text = "(5.0秒～300.0秒)";
			this.lblHardTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInitsec
			// 
			this.lblInitsec.AutoSize = true;
			this.lblInitsec.BackColor = System.Drawing.Color.White;
			this.lblInitsec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblInitsec.Location = new System.Drawing.Point(66, 228);
			this.lblInitsec.Name = "lblInitsec";
			this.lblInitsec.Size = new System.Drawing.Size(17, 12);
			this.lblInitsec.TabIndex = 76;
			this.lblInitsec.Tag = "00902";
			this.lblInitsec.Text = "秒";
			// 
			// lblT2
			// 
			this.lblT2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblT2.Location = new System.Drawing.Point(130, 35);
			this.lblT2.Name = "lblT2";
			this.lblT2.Size = new System.Drawing.Size(43, 20);
			this.lblT2.TabIndex = 58;
			this.lblT2.Text = "T2";
			this.lblT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFlashNo01
			// 
			this.lblFlashNo01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashNo01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashNo01.Location = new System.Drawing.Point(12, 119);
			this.lblFlashNo01.Name = "lblFlashNo01";
			this.lblFlashNo01.Size = new System.Drawing.Size(35, 18);
			this.lblFlashNo01.TabIndex = 110;
			this.lblFlashNo01.Tag = "No1";
			this.lblFlashNo01.Text = "1";
			this.lblFlashNo01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInit
			// 
			this.lblInit.AutoSize = true;
			this.lblInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblInit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblInit.Location = new System.Drawing.Point(11, 201);
			this.lblInit.Name = "lblInit";
			this.lblInit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblInit.Size = new System.Drawing.Size(92, 12);
			this.lblInit.TabIndex = 77;
			this.lblInit.Tag = "00901";
			this.lblInit.Text = "RUN後有効時間";
			this.lblInit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFlash
			// 
			this.lblFlash.AutoSize = true;
			this.lblFlash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlash.Location = new System.Drawing.Point(11, 68);
			this.lblFlash.Name = "lblFlash";
			this.lblFlash.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblFlash.Size = new System.Drawing.Size(111, 12);
			this.lblFlash.TabIndex = 67;
			this.lblFlash.Tag = "00200";
			this.lblFlash.Text = "ONOFF繰り返し設定";
			this.lblFlash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblT2Time
			// 
			this.lblT2Time.AutoSize = true;
			this.lblT2Time.BackColor = System.Drawing.Color.White;
			this.lblT2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblT2Time.Location = new System.Drawing.Point(225, 38);
			this.lblT2Time.Name = "lblT2Time";
			this.lblT2Time.Size = new System.Drawing.Size(17, 12);
			this.lblT2Time.TabIndex = 47;
			this.lblT2Time.Tag = "00102";
			this.lblT2Time.Text = "秒";
			// 
			// lblFlashInt01
			// 
			this.lblFlashInt01.AutoSize = true;
			this.lblFlashInt01.BackColor = System.Drawing.Color.White;
			this.lblFlashInt01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashInt01.Location = new System.Drawing.Point(105, 122);
			this.lblFlashInt01.Name = "lblFlashInt01";
			this.lblFlashInt01.Size = new System.Drawing.Size(17, 12);
			this.lblFlashInt01.TabIndex = 98;
			this.lblFlashInt01.Tag = "00205";
			this.lblFlashInt01.Text = "秒";
			// 
			// txtHardTimerT2
			// 
			this.txtHardTimerT2.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtHardTimerT2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtHardTimerT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtHardTimerT2.Location = new System.Drawing.Point(180, 34);
			this.txtHardTimerT2.Name = "txtHardTimerT2";
			this.txtHardTimerT2.Size = new System.Drawing.Size(43, 19);
			this.txtHardTimerT2.TabIndex = 101;
			this.txtHardTimerT2.Text = "5.0";
			this.txtHardTimerT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtHardTimerT2.Enter += new System.EventHandler(this.txtHardTimerT2_Enter);
			this.txtHardTimerT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHardTimerT2_KeyPress);
			this.txtHardTimerT2.Leave += new System.EventHandler(this.txtHardTimerT2_Leave);
			// 
			// lblFlashOnTime01
			// 
			this.lblFlashOnTime01.AutoSize = true;
			this.lblFlashOnTime01.BackColor = System.Drawing.Color.White;
			this.lblFlashOnTime01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashOnTime01.Location = new System.Drawing.Point(181, 122);
			this.lblFlashOnTime01.Name = "lblFlashOnTime01";
			this.lblFlashOnTime01.Size = new System.Drawing.Size(17, 12);
			this.lblFlashOnTime01.TabIndex = 107;
			this.lblFlashOnTime01.Tag = "00204";
			this.lblFlashOnTime01.Text = "秒";
			// 
			// picInitNo3
			// 
			this.picInitNo3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitNo3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitNo3.BackgroundImage")));
			this.picInitNo3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitNo3.Location = new System.Drawing.Point(8, 169);
			this.picInitNo3.Name = "picInitNo3";
			this.picInitNo3.Size = new System.Drawing.Size(43, 21);
			this.picInitNo3.TabIndex = 142;
			this.picInitNo3.TabStop = false;
			// 
			// txtFlashInt01
			// 
			this.txtFlashInt01.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashInt01.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashInt01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashInt01.Location = new System.Drawing.Point(56, 118);
			this.txtFlashInt01.Name = "txtFlashInt01";
			this.txtFlashInt01.Size = new System.Drawing.Size(48, 19);
			this.txtFlashInt01.TabIndex = 102;
			this.txtFlashInt01.Text = "1.0";
			this.txtFlashInt01.Enter += new System.EventHandler(this.txtFlashInt01_Enter);
			this.txtFlashInt01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashInt01_KeyPress);
			this.txtFlashInt01.Leave += new System.EventHandler(this.txtFlashInt01_Leave);
			// 
			// txtFlashOnTime01
			// 
			this.txtFlashOnTime01.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashOnTime01.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashOnTime01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashOnTime01.Location = new System.Drawing.Point(133, 118);
			this.txtFlashOnTime01.Name = "txtFlashOnTime01";
			this.txtFlashOnTime01.Size = new System.Drawing.Size(47, 19);
			this.txtFlashOnTime01.TabIndex = 103;
			this.txtFlashOnTime01.Text = "0.5";
			this.txtFlashOnTime01.Enter += new System.EventHandler(this.txtFlashOnTime01_Enter);
			this.txtFlashOnTime01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashOnTime01_KeyPress);
			this.txtFlashOnTime01.Leave += new System.EventHandler(this.txtFlashOnTime01_Leave);
			// 
			// txtHardTimerT1
			// 
			this.txtHardTimerT1.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtHardTimerT1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtHardTimerT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtHardTimerT1.Location = new System.Drawing.Point(61, 34);
			this.txtHardTimerT1.Name = "txtHardTimerT1";
			this.txtHardTimerT1.Size = new System.Drawing.Size(43, 19);
			this.txtHardTimerT1.TabIndex = 100;
			this.txtHardTimerT1.Text = "5.0";
			this.txtHardTimerT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtHardTimerT1.Enter += new System.EventHandler(this.txtHardTimerT1_Enter);
			this.txtHardTimerT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHardTimerT1_KeyPress);
			this.txtHardTimerT1.Leave += new System.EventHandler(this.txtHardTimerT1_Leave);
			// 
			// lblFlashInt03
			// 
			this.lblFlashInt03.AutoSize = true;
			this.lblFlashInt03.BackColor = System.Drawing.Color.White;
			this.lblFlashInt03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashInt03.Location = new System.Drawing.Point(105, 173);
			this.lblFlashInt03.Name = "lblFlashInt03";
			this.lblFlashInt03.Size = new System.Drawing.Size(17, 12);
			this.lblFlashInt03.TabIndex = 109;
			this.lblFlashInt03.Tag = "00205";
			this.lblFlashInt03.Text = "秒";
			// 
			// picInitNo2
			// 
			this.picInitNo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitNo2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitNo2.BackgroundImage")));
			this.picInitNo2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitNo2.Location = new System.Drawing.Point(8, 145);
			this.picInitNo2.Name = "picInitNo2";
			this.picInitNo2.Size = new System.Drawing.Size(43, 21);
			this.picInitNo2.TabIndex = 141;
			this.picInitNo2.TabStop = false;
			// 
			// lblFlashOnTime03
			// 
			this.lblFlashOnTime03.AutoSize = true;
			this.lblFlashOnTime03.BackColor = System.Drawing.Color.White;
			this.lblFlashOnTime03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashOnTime03.Location = new System.Drawing.Point(181, 173);
			this.lblFlashOnTime03.Name = "lblFlashOnTime03";
			this.lblFlashOnTime03.Size = new System.Drawing.Size(17, 12);
			this.lblFlashOnTime03.TabIndex = 106;
			this.lblFlashOnTime03.Tag = "00204";
			this.lblFlashOnTime03.Text = "秒";
			// 
			// lblFlashOff
			// 
			this.lblFlashOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashOff.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFlashOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashOff.Location = new System.Drawing.Point(133, 93);
			this.lblFlashOff.Name = "lblFlashOff";
			this.lblFlashOff.Size = new System.Drawing.Size(71, 19);
			this.lblFlashOff.TabIndex = 100;
			this.lblFlashOff.Tag = "00203";
			this.lblFlashOff.Text = "OFF時間";
			this.lblFlashOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtFlashOnTime02
			// 
			this.txtFlashOnTime02.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashOnTime02.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashOnTime02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashOnTime02.Location = new System.Drawing.Point(133, 143);
			this.txtFlashOnTime02.Name = "txtFlashOnTime02";
			this.txtFlashOnTime02.Size = new System.Drawing.Size(47, 19);
			this.txtFlashOnTime02.TabIndex = 105;
			this.txtFlashOnTime02.Text = "0.5";
			this.txtFlashOnTime02.Enter += new System.EventHandler(this.txtFlashOnTime02_Enter);
			this.txtFlashOnTime02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashOnTime02_KeyPress);
			this.txtFlashOnTime02.Leave += new System.EventHandler(this.txtFlashOnTime02_Leave);
			// 
			// txtFlashInt03
			// 
			this.txtFlashInt03.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashInt03.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashInt03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashInt03.Location = new System.Drawing.Point(56, 168);
			this.txtFlashInt03.Name = "txtFlashInt03";
			this.txtFlashInt03.Size = new System.Drawing.Size(48, 19);
			this.txtFlashInt03.TabIndex = 106;
			this.txtFlashInt03.Text = "1.0";
			this.txtFlashInt03.Enter += new System.EventHandler(this.txtFlashInt03_Enter);
			this.txtFlashInt03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashInt03_KeyPress);
			this.txtFlashInt03.Leave += new System.EventHandler(this.txtFlashInt03_Leave);
			// 
			// txtFlashOnTime03
			// 
			this.txtFlashOnTime03.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashOnTime03.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashOnTime03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashOnTime03.Location = new System.Drawing.Point(133, 168);
			this.txtFlashOnTime03.Name = "txtFlashOnTime03";
			this.txtFlashOnTime03.Size = new System.Drawing.Size(47, 19);
			this.txtFlashOnTime03.TabIndex = 107;
			this.txtFlashOnTime03.Text = "0.5";
			this.txtFlashOnTime03.Enter += new System.EventHandler(this.txtFlashOnTime03_Enter);
			this.txtFlashOnTime03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashOnTime03_KeyPress);
			this.txtFlashOnTime03.Leave += new System.EventHandler(this.txtFlashOnTime03_Leave);
			// 
			// picInitNo1
			// 
			this.picInitNo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitNo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitNo1.BackgroundImage")));
			this.picInitNo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitNo1.Location = new System.Drawing.Point(8, 118);
			this.picInitNo1.Name = "picInitNo1";
			this.picInitNo1.Size = new System.Drawing.Size(43, 21);
			this.picInitNo1.TabIndex = 140;
			this.picInitNo1.TabStop = false;
			// 
			// lblFlashOn
			// 
			this.lblFlashOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashOn.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFlashOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashOn.Location = new System.Drawing.Point(56, 93);
			this.lblFlashOn.Name = "lblFlashOn";
			this.lblFlashOn.Size = new System.Drawing.Size(71, 19);
			this.lblFlashOn.TabIndex = 99;
			this.lblFlashOn.Tag = "00202";
			this.lblFlashOn.Text = "ON時間";
			this.lblFlashOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFlashInt02
			// 
			this.lblFlashInt02.AutoSize = true;
			this.lblFlashInt02.BackColor = System.Drawing.Color.White;
			this.lblFlashInt02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashInt02.Location = new System.Drawing.Point(105, 146);
			this.lblFlashInt02.Name = "lblFlashInt02";
			this.lblFlashInt02.Size = new System.Drawing.Size(17, 12);
			this.lblFlashInt02.TabIndex = 108;
			this.lblFlashInt02.Tag = "00205";
			this.lblFlashInt02.Text = "秒";
			// 
			// txtFlashInt02
			// 
			this.txtFlashInt02.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtFlashInt02.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtFlashInt02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtFlashInt02.Location = new System.Drawing.Point(56, 143);
			this.txtFlashInt02.Name = "txtFlashInt02";
			this.txtFlashInt02.Size = new System.Drawing.Size(48, 19);
			this.txtFlashInt02.TabIndex = 104;
			this.txtFlashInt02.Text = "1.0";
			this.txtFlashInt02.Enter += new System.EventHandler(this.txtFlashInt02_Enter);
			this.txtFlashInt02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlashInt02_KeyPress);
			this.txtFlashInt02.Leave += new System.EventHandler(this.txtFlashInt02_Leave);
			// 
			// lblFlashOnTime02
			// 
			this.lblFlashOnTime02.AutoSize = true;
			this.lblFlashOnTime02.BackColor = System.Drawing.Color.White;
			this.lblFlashOnTime02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashOnTime02.Location = new System.Drawing.Point(181, 146);
			this.lblFlashOnTime02.Name = "lblFlashOnTime02";
			this.lblFlashOnTime02.Size = new System.Drawing.Size(17, 12);
			this.lblFlashOnTime02.TabIndex = 105;
			this.lblFlashOnTime02.Tag = "00204";
			this.lblFlashOnTime02.Text = "秒";
			// 
			// lblFlashNo
			// 
			this.lblFlashNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblFlashNo.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFlashNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblFlashNo.Location = new System.Drawing.Point(9, 93);
			this.lblFlashNo.Name = "lblFlashNo";
			this.lblFlashNo.Size = new System.Drawing.Size(41, 19);
			this.lblFlashNo.TabIndex = 113;
			this.lblFlashNo.Tag = "00201";
			this.lblFlashNo.Text = "No.";
			this.lblFlashNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picHardTimer
			// 
			this.picHardTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picHardTimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picHardTimer.BackgroundImage")));
			this.picHardTimer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picHardTimer.Location = new System.Drawing.Point(5, 4);
			this.picHardTimer.Name = "picHardTimer";
			this.picHardTimer.Size = new System.Drawing.Size(286, 23);
			this.picHardTimer.TabIndex = 129;
			this.picHardTimer.TabStop = false;
			// 
			// picFlash
			// 
			this.picFlash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picFlash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picFlash.BackgroundImage")));
			this.picFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFlash.Location = new System.Drawing.Point(8, 62);
			this.picFlash.Name = "picFlash";
			this.picFlash.Size = new System.Drawing.Size(286, 23);
			this.picFlash.TabIndex = 130;
			this.picFlash.TabStop = false;
			// 
			// picInit
			// 
			this.picInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInit.BackgroundImage")));
			this.picInit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInit.Location = new System.Drawing.Point(8, 195);
			this.picInit.Name = "picInit";
			this.picInit.Size = new System.Drawing.Size(286, 23);
			this.picInit.TabIndex = 131;
			this.picInit.TabStop = false;
			// 
			// picInitNo
			// 
			this.picInitNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitNo.BackgroundImage")));
			this.picInitNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitNo.Location = new System.Drawing.Point(8, 92);
			this.picInitNo.Name = "picInitNo";
			this.picInitNo.Size = new System.Drawing.Size(43, 23);
			this.picInitNo.TabIndex = 137;
			this.picInitNo.TabStop = false;
			// 
			// picInitOn
			// 
			this.picInitOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitOn.BackgroundImage")));
			this.picInitOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitOn.Location = new System.Drawing.Point(55, 92);
			this.picInitOn.Name = "picInitOn";
			this.picInitOn.Size = new System.Drawing.Size(73, 23);
			this.picInitOn.TabIndex = 138;
			this.picInitOn.TabStop = false;
			// 
			// picInitOff
			// 
			this.picInitOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picInitOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInitOff.BackgroundImage")));
			this.picInitOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picInitOff.Location = new System.Drawing.Point(132, 92);
			this.picInitOff.Name = "picInitOff";
			this.picInitOff.Size = new System.Drawing.Size(73, 23);
			this.picInitOff.TabIndex = 139;
			this.picInitOff.TabStop = false;
			// 
			// picT2
			// 
			this.picT2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picT2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picT2.BackgroundImage")));
			this.picT2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picT2.Location = new System.Drawing.Point(127, 34);
			this.picT2.Name = "picT2";
			this.picT2.Size = new System.Drawing.Size(47, 23);
			this.picT2.TabIndex = 136;
			this.picT2.TabStop = false;
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(324, 122);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "00930";
			this.tabPage2.Text = "新複数選択";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
			// 
			// EtherPara
			// 
			this.EtherPara.AutoScroll = true;
			this.EtherPara.Controls.Add(this.txtDefaultGateway4);
			this.EtherPara.Controls.Add(this.txtDefaultGateway3);
			this.EtherPara.Controls.Add(this.txtDefaultGateway2);
			this.EtherPara.Controls.Add(this.txtDefaultGateway1);
			this.EtherPara.Controls.Add(this.txtSubnet4);
			this.EtherPara.Controls.Add(this.txtSubnet3);
			this.EtherPara.Controls.Add(this.txtSubnet2);
			this.EtherPara.Controls.Add(this.txtSubnet1);
			this.EtherPara.Controls.Add(this.txtPortNo);
			this.EtherPara.Controls.Add(this.txtMyIP4);
			this.EtherPara.Controls.Add(this.txtMyIP3);
			this.EtherPara.Controls.Add(this.txtMyIP2);
			this.EtherPara.Controls.Add(this.txtMyIP1);
			this.EtherPara.Controls.Add(this.txtMacAddress4);
			this.EtherPara.Controls.Add(this.txtMacAddress3);
			this.EtherPara.Controls.Add(this.txtMacAddress2);
			this.EtherPara.Controls.Add(this.txtMacAddress1);
			this.EtherPara.Controls.Add(this.txtMacAddress5);
			this.EtherPara.Controls.Add(this.txtMacAddress6);
			this.EtherPara.Controls.Add(this.txtTimeSec);
			this.EtherPara.Controls.Add(this.txtTimeMini);
			this.EtherPara.Controls.Add(this.lblseconds);
			this.EtherPara.Controls.Add(this.lblminutes);
			this.EtherPara.Controls.Add(this.lblCTnameUnit);
			this.EtherPara.Controls.Add(this.lblCTname);
			this.EtherPara.Controls.Add(this.pictureBox2);
			this.EtherPara.Controls.Add(this.txtCT);
			this.EtherPara.Controls.Add(this.TimeOutON);
			this.EtherPara.Controls.Add(this.TimeOutOFF);
			this.EtherPara.Controls.Add(this.lblTimeOutUnit);
			this.EtherPara.Controls.Add(this.lblTimeOut);
			this.EtherPara.Controls.Add(this.pictureBox1);
			this.EtherPara.Controls.Add(this.lblMacAddress);
			this.EtherPara.Controls.Add(this.picMacAddress);
			this.EtherPara.Controls.Add(this.lblPortNo);
			this.EtherPara.Controls.Add(this.picPortNo);
			this.EtherPara.Controls.Add(this.lblDefaultGateway);
			this.EtherPara.Controls.Add(this.picDefaultGateway);
			this.EtherPara.Controls.Add(this.lblsubnet3);
			this.EtherPara.Controls.Add(this.lblsubnet2);
			this.EtherPara.Controls.Add(this.lblsubnet1);
			this.EtherPara.Controls.Add(this.lblsubnetmask);
			this.EtherPara.Controls.Add(this.picsubnetmask);
			this.EtherPara.Controls.Add(this.lblMyIP3);
			this.EtherPara.Controls.Add(this.lblMyIP2);
			this.EtherPara.Controls.Add(this.lblMyIP1);
			this.EtherPara.Controls.Add(this.lblIPAddress);
			this.EtherPara.Controls.Add(this.picIPAddress);
			this.EtherPara.Controls.Add(this.lblAddress_Port);
			this.EtherPara.Controls.Add(this.picAddress_Port);
			this.EtherPara.Controls.Add(this.label17);
			this.EtherPara.Controls.Add(this.label18);
			this.EtherPara.Controls.Add(this.label19);
			this.EtherPara.Controls.Add(this.gBox_DHCP);
			this.EtherPara.Controls.Add(this.lblMacAddress5);
			this.EtherPara.Controls.Add(this.lblMacAddress4);
			this.EtherPara.Controls.Add(this.lblMacAddress3);
			this.EtherPara.Controls.Add(this.lblMacAddress2);
			this.EtherPara.Controls.Add(this.lblMacAddress1);
			this.EtherPara.Controls.Add(this.txtTimeOut);
			this.EtherPara.Location = new System.Drawing.Point(4, 22);
			this.EtherPara.Name = "EtherPara";
			this.EtherPara.Size = new System.Drawing.Size(324, 122);
			this.EtherPara.TabIndex = 2;
			this.EtherPara.Tag = "00918";
			this.EtherPara.Text = "SiOtシリーズのみ";
			this.EtherPara.UseVisualStyleBackColor = true;
			// 
			// txtDefaultGateway4
			// 
			this.txtDefaultGateway4.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtDefaultGateway4.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtDefaultGateway4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtDefaultGateway4.Location = new System.Drawing.Point(263, 122);
			this.txtDefaultGateway4.Name = "txtDefaultGateway4";
			this.txtDefaultGateway4.Size = new System.Drawing.Size(31, 19);
			this.txtDefaultGateway4.TabIndex = 173;
			this.txtDefaultGateway4.Text = "0";
			this.txtDefaultGateway4.Enter += new System.EventHandler(this.txtDefaultGateway4_Enter);
			this.txtDefaultGateway4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultGateway4_KeyPress);
			this.txtDefaultGateway4.Leave += new System.EventHandler(this.txtDefaultGateway4_Leave);
			// 
			// txtDefaultGateway3
			// 
			this.txtDefaultGateway3.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtDefaultGateway3.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtDefaultGateway3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtDefaultGateway3.Location = new System.Drawing.Point(220, 122);
			this.txtDefaultGateway3.Name = "txtDefaultGateway3";
			this.txtDefaultGateway3.Size = new System.Drawing.Size(31, 19);
			this.txtDefaultGateway3.TabIndex = 171;
			this.txtDefaultGateway3.Text = "255";
			this.txtDefaultGateway3.Enter += new System.EventHandler(this.txtDefaultGateway3_Enter);
			this.txtDefaultGateway3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultGateway3_KeyPress);
			this.txtDefaultGateway3.Leave += new System.EventHandler(this.txtDefaultGateway3_Leave);
			// 
			// txtDefaultGateway2
			// 
			this.txtDefaultGateway2.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtDefaultGateway2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtDefaultGateway2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtDefaultGateway2.Location = new System.Drawing.Point(177, 122);
			this.txtDefaultGateway2.Name = "txtDefaultGateway2";
			this.txtDefaultGateway2.Size = new System.Drawing.Size(31, 19);
			this.txtDefaultGateway2.TabIndex = 169;
			this.txtDefaultGateway2.Text = "255";
			this.txtDefaultGateway2.Enter += new System.EventHandler(this.txtDefaultGateway2_Enter);
			this.txtDefaultGateway2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultGateway2_KeyPress);
			this.txtDefaultGateway2.Leave += new System.EventHandler(this.txtDefaultGateway2_Leave);
			// 
			// txtDefaultGateway1
			// 
			this.txtDefaultGateway1.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtDefaultGateway1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtDefaultGateway1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtDefaultGateway1.Location = new System.Drawing.Point(134, 122);
			this.txtDefaultGateway1.Name = "txtDefaultGateway1";
			this.txtDefaultGateway1.Size = new System.Drawing.Size(31, 19);
			this.txtDefaultGateway1.TabIndex = 167;
			this.txtDefaultGateway1.Text = "255";
			this.txtDefaultGateway1.Enter += new System.EventHandler(this.txtDefaultGateway1_Enter);
			this.txtDefaultGateway1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultGateway1_KeyPress);
			this.txtDefaultGateway1.Leave += new System.EventHandler(this.txtDefaultGateway1_Leave);
			// 
			// txtSubnet4
			// 
			this.txtSubnet4.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtSubnet4.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtSubnet4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtSubnet4.Location = new System.Drawing.Point(263, 98);
			this.txtSubnet4.Name = "txtSubnet4";
			this.txtSubnet4.Size = new System.Drawing.Size(31, 19);
			this.txtSubnet4.TabIndex = 164;
			this.txtSubnet4.Text = "0";
			this.txtSubnet4.Enter += new System.EventHandler(this.txtSubnet4_Enter);
			this.txtSubnet4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnet4_KeyPress);
			this.txtSubnet4.Leave += new System.EventHandler(this.txtSubnet4_Leave);
			// 
			// txtSubnet3
			// 
			this.txtSubnet3.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtSubnet3.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtSubnet3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtSubnet3.Location = new System.Drawing.Point(220, 98);
			this.txtSubnet3.Name = "txtSubnet3";
			this.txtSubnet3.Size = new System.Drawing.Size(31, 19);
			this.txtSubnet3.TabIndex = 162;
			this.txtSubnet3.Text = "255";
			this.txtSubnet3.Enter += new System.EventHandler(this.txtSubnet3_Enter);
			this.txtSubnet3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnet3_KeyPress);
			this.txtSubnet3.Leave += new System.EventHandler(this.txtSubnet3_Leave);
			// 
			// txtSubnet2
			// 
			this.txtSubnet2.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtSubnet2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtSubnet2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtSubnet2.Location = new System.Drawing.Point(177, 98);
			this.txtSubnet2.Name = "txtSubnet2";
			this.txtSubnet2.Size = new System.Drawing.Size(31, 19);
			this.txtSubnet2.TabIndex = 160;
			this.txtSubnet2.Text = "255";
			this.txtSubnet2.Enter += new System.EventHandler(this.txtSubnet2_Enter);
			this.txtSubnet2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnet2_KeyPress);
			this.txtSubnet2.Leave += new System.EventHandler(this.txtSubnet2_Leave);
			// 
			// txtSubnet1
			// 
			this.txtSubnet1.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtSubnet1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtSubnet1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtSubnet1.Location = new System.Drawing.Point(134, 98);
			this.txtSubnet1.Name = "txtSubnet1";
			this.txtSubnet1.Size = new System.Drawing.Size(31, 19);
			this.txtSubnet1.TabIndex = 158;
			this.txtSubnet1.Text = "255";
			this.txtSubnet1.Enter += new System.EventHandler(this.txtSubnet1_Enter);
			this.txtSubnet1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnet1_KeyPress);
			this.txtSubnet1.Leave += new System.EventHandler(this.txtSubnet1_Leave);
			// 
			// txtPortNo
			// 
			this.txtPortNo.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtPortNo.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtPortNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtPortNo.Location = new System.Drawing.Point(135, 150);
			this.txtPortNo.Name = "txtPortNo";
			this.txtPortNo.Size = new System.Drawing.Size(86, 19);
			this.txtPortNo.TabIndex = 176;
			this.txtPortNo.Text = "40001";
			this.txtPortNo.Enter += new System.EventHandler(this.txtPortNo_Enter);
			this.txtPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPortNo_KeyPress);
			this.txtPortNo.Leave += new System.EventHandler(this.txtPortNo_Leave);
			// 
			// txtMyIP4
			// 
			this.txtMyIP4.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMyIP4.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMyIP4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMyIP4.Location = new System.Drawing.Point(263, 74);
			this.txtMyIP4.Name = "txtMyIP4";
			this.txtMyIP4.Size = new System.Drawing.Size(31, 19);
			this.txtMyIP4.TabIndex = 155;
			this.txtMyIP4.Text = "100";
			this.txtMyIP4.Enter += new System.EventHandler(this.txtMyIP4_Enter);
			this.txtMyIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyIP4_KeyPress);
			this.txtMyIP4.Leave += new System.EventHandler(this.txtMyIP4_Leave);
			// 
			// txtMyIP3
			// 
			this.txtMyIP3.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMyIP3.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMyIP3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMyIP3.Location = new System.Drawing.Point(220, 74);
			this.txtMyIP3.Name = "txtMyIP3";
			this.txtMyIP3.Size = new System.Drawing.Size(31, 19);
			this.txtMyIP3.TabIndex = 153;
			this.txtMyIP3.Text = "100";
			this.txtMyIP3.Enter += new System.EventHandler(this.txtMyIP3_Enter);
			this.txtMyIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyIP3_KeyPress);
			this.txtMyIP3.Leave += new System.EventHandler(this.txtMyIP3_Leave);
			// 
			// txtMyIP2
			// 
			this.txtMyIP2.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMyIP2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMyIP2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMyIP2.Location = new System.Drawing.Point(177, 74);
			this.txtMyIP2.Name = "txtMyIP2";
			this.txtMyIP2.Size = new System.Drawing.Size(31, 19);
			this.txtMyIP2.TabIndex = 151;
			this.txtMyIP2.Text = "168";
			this.txtMyIP2.Enter += new System.EventHandler(this.txtMyIP2_Enter);
			this.txtMyIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyIP2_KeyPress);
			this.txtMyIP2.Leave += new System.EventHandler(this.txtMyIP2_Leave);
			// 
			// txtMyIP1
			// 
			this.txtMyIP1.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMyIP1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMyIP1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMyIP1.Location = new System.Drawing.Point(134, 74);
			this.txtMyIP1.Name = "txtMyIP1";
			this.txtMyIP1.Size = new System.Drawing.Size(31, 19);
			this.txtMyIP1.TabIndex = 147;
			this.txtMyIP1.Text = "192";
			this.txtMyIP1.Enter += new System.EventHandler(this.txtMyIP1_Enter);
			this.txtMyIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyIP1_KeyPress);
			this.txtMyIP1.Leave += new System.EventHandler(this.txtMyIP1_Leave);
			// 
			// txtMacAddress4
			// 
			this.txtMacAddress4.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress4.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress4.Enabled = false;
			this.txtMacAddress4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress4.Location = new System.Drawing.Point(221, 173);
			this.txtMacAddress4.Name = "txtMacAddress4";
			this.txtMacAddress4.ReadOnly = true;
			this.txtMacAddress4.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress4.TabIndex = 184;
			// 
			// txtMacAddress3
			// 
			this.txtMacAddress3.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress3.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress3.Enabled = false;
			this.txtMacAddress3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress3.Location = new System.Drawing.Point(192, 173);
			this.txtMacAddress3.Name = "txtMacAddress3";
			this.txtMacAddress3.ReadOnly = true;
			this.txtMacAddress3.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress3.TabIndex = 183;
			// 
			// txtMacAddress2
			// 
			this.txtMacAddress2.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress2.Enabled = false;
			this.txtMacAddress2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress2.Location = new System.Drawing.Point(163, 173);
			this.txtMacAddress2.Name = "txtMacAddress2";
			this.txtMacAddress2.ReadOnly = true;
			this.txtMacAddress2.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress2.TabIndex = 182;
			// 
			// txtMacAddress1
			// 
			this.txtMacAddress1.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress1.Enabled = false;
			this.txtMacAddress1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress1.Location = new System.Drawing.Point(134, 173);
			this.txtMacAddress1.Name = "txtMacAddress1";
			this.txtMacAddress1.ReadOnly = true;
			this.txtMacAddress1.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress1.TabIndex = 181;
			// 
			// txtMacAddress5
			// 
			this.txtMacAddress5.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress5.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress5.Enabled = false;
			this.txtMacAddress5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress5.Location = new System.Drawing.Point(250, 173);
			this.txtMacAddress5.Name = "txtMacAddress5";
			this.txtMacAddress5.ReadOnly = true;
			this.txtMacAddress5.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress5.TabIndex = 180;
			// 
			// txtMacAddress6
			// 
			this.txtMacAddress6.BorderColor = System.Drawing.Color.Gainsboro;
			this.txtMacAddress6.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.txtMacAddress6.Enabled = false;
			this.txtMacAddress6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.txtMacAddress6.Location = new System.Drawing.Point(279, 173);
			this.txtMacAddress6.Name = "txtMacAddress6";
			this.txtMacAddress6.ReadOnly = true;
			this.txtMacAddress6.Size = new System.Drawing.Size(23, 19);
			this.txtMacAddress6.TabIndex = 179;
			// 
			// txtTimeSec
			// 
			this.txtTimeSec.Location = new System.Drawing.Point(242, 277);
			this.txtTimeSec.Name = "txtTimeSec";
			this.txtTimeSec.Size = new System.Drawing.Size(32, 19);
			this.txtTimeSec.TabIndex = 205;
			this.txtTimeSec.Enter += new System.EventHandler(this.txtTimeSec_Enter);
			this.txtTimeSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeSec_KeyPress);
			this.txtTimeSec.Leave += new System.EventHandler(this.txtTimeSec_Leave);
			// 
			// txtTimeMini
			// 
			this.txtTimeMini.Location = new System.Drawing.Point(181, 277);
			this.txtTimeMini.Name = "txtTimeMini";
			this.txtTimeMini.Size = new System.Drawing.Size(32, 19);
			this.txtTimeMini.TabIndex = 204;
			this.txtTimeMini.Enter += new System.EventHandler(this.txtTimeMini_Enter);
			this.txtTimeMini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeMini_KeyPress);
			this.txtTimeMini.Leave += new System.EventHandler(this.txtTimeMini_Leave);
			// 
			// lblseconds
			// 
			this.lblseconds.AutoSize = true;
			this.lblseconds.Location = new System.Drawing.Point(277, 283);
			this.lblseconds.Name = "lblseconds";
			this.lblseconds.Size = new System.Drawing.Size(17, 12);
			this.lblseconds.TabIndex = 203;
			this.lblseconds.Tag = "00928";
			this.lblseconds.Text = "秒";
			// 
			// lblminutes
			// 
			this.lblminutes.AutoSize = true;
			this.lblminutes.Location = new System.Drawing.Point(216, 283);
			this.lblminutes.Name = "lblminutes";
			this.lblminutes.Size = new System.Drawing.Size(17, 12);
			this.lblminutes.TabIndex = 202;
			this.lblminutes.Tag = "00927";
			this.lblminutes.Text = "分";
			// 
			// lblCTnameUnit
			// 
			this.lblCTnameUnit.AutoSize = true;
			this.lblCTnameUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblCTnameUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblCTnameUnit.Location = new System.Drawing.Point(124, 202);
			this.lblCTnameUnit.Name = "lblCTnameUnit";
			this.lblCTnameUnit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblCTnameUnit.Size = new System.Drawing.Size(71, 12);
			this.lblCTnameUnit.TabIndex = 195;
			this.lblCTnameUnit.Tag = "00926";
			this.lblCTnameUnit.Text = "[20文字まで]";
			this.lblCTnameUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCTname
			// 
			this.lblCTname.AutoSize = true;
			this.lblCTname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblCTname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblCTname.Location = new System.Drawing.Point(9, 202);
			this.lblCTname.Name = "lblCTname";
			this.lblCTname.Size = new System.Drawing.Size(69, 12);
			this.lblCTname.TabIndex = 200;
			this.lblCTname.Tag = "00925";
			this.lblCTname.Text = "コントローラ名";
			this.lblCTname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox2.Location = new System.Drawing.Point(8, 198);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(286, 20);
			this.pictureBox2.TabIndex = 201;
			this.pictureBox2.TabStop = false;
			// 
			// txtCT
			// 
			this.txtCT.BackColor = System.Drawing.Color.White;
			this.txtCT.Location = new System.Drawing.Point(8, 223);
			this.txtCT.Name = "txtCT";
			this.txtCT.Size = new System.Drawing.Size(286, 19);
			this.txtCT.TabIndex = 199;
			this.txtCT.Enter += new System.EventHandler(this.txtCT_Enter_1);
			this.txtCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCT_KeyPress);
			this.txtCT.Leave += new System.EventHandler(this.txtCT_Leave);
			// 
			// TimeOutON
			// 
			this.TimeOutON.AutoSize = true;
			this.TimeOutON.Location = new System.Drawing.Point(11, 278);
			this.TimeOutON.Name = "TimeOutON";
			this.TimeOutON.Size = new System.Drawing.Size(47, 16);
			this.TimeOutON.TabIndex = 198;
			this.TimeOutON.TabStop = true;
			this.TimeOutON.Tag = "00924";
			this.TimeOutON.Text = "有効";
			this.TimeOutON.UseVisualStyleBackColor = true;
			this.TimeOutON.CheckedChanged += new System.EventHandler(this.TimeOutON_CheckedChanged);
			this.TimeOutON.Click += new System.EventHandler(this.TimeOutON_Click);
			// 
			// TimeOutOFF
			// 
			this.TimeOutOFF.AutoSize = true;
			this.TimeOutOFF.Location = new System.Drawing.Point(79, 278);
			this.TimeOutOFF.Name = "TimeOutOFF";
			this.TimeOutOFF.Size = new System.Drawing.Size(47, 16);
			this.TimeOutOFF.TabIndex = 197;
			this.TimeOutOFF.TabStop = true;
			this.TimeOutOFF.Tag = "00923";
			this.TimeOutOFF.Text = "無効";
			this.TimeOutOFF.UseVisualStyleBackColor = true;
			this.TimeOutOFF.CheckedChanged += new System.EventHandler(this.TimeOutOFF_CheckedChanged);
			// 
			// lblTimeOutUnit
			// 
			this.lblTimeOutUnit.AutoSize = true;
			this.lblTimeOutUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblTimeOutUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblTimeOutUnit.Location = new System.Drawing.Point(124, 254);
			this.lblTimeOutUnit.Name = "lblTimeOutUnit";
			this.lblTimeOutUnit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblTimeOutUnit.Size = new System.Drawing.Size(82, 12);
			this.lblTimeOutUnit.TabIndex = 195;
			this.lblTimeOutUnit.Tag = "00922";
			this.lblTimeOutUnit.Text = "[1～100000秒]";
			this.lblTimeOutUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTimeOut
			// 
			this.lblTimeOut.AutoSize = true;
			this.lblTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblTimeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblTimeOut.Location = new System.Drawing.Point(9, 254);
			this.lblTimeOut.Name = "lblTimeOut";
			this.lblTimeOut.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblTimeOut.Size = new System.Drawing.Size(85, 12);
			this.lblTimeOut.TabIndex = 194;
			this.lblTimeOut.Tag = "00921";
			this.lblTimeOut.Text = "タイムアウト設定";
			this.lblTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(8, 248);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(286, 23);
			this.pictureBox1.TabIndex = 193;
			this.pictureBox1.TabStop = false;
			// 
			// lblMacAddress
			// 
			this.lblMacAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblMacAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblMacAddress.Location = new System.Drawing.Point(9, 174);
			this.lblMacAddress.Name = "lblMacAddress";
			this.lblMacAddress.Size = new System.Drawing.Size(119, 18);
			this.lblMacAddress.TabIndex = 178;
			this.lblMacAddress.Tag = "00917";
			this.lblMacAddress.Text = "MACアドレス";
			this.lblMacAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picMacAddress
			// 
			this.picMacAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picMacAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMacAddress.BackgroundImage")));
			this.picMacAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picMacAddress.Location = new System.Drawing.Point(8, 173);
			this.picMacAddress.Name = "picMacAddress";
			this.picMacAddress.Size = new System.Drawing.Size(121, 20);
			this.picMacAddress.TabIndex = 177;
			this.picMacAddress.TabStop = false;
			// 
			// lblPortNo
			// 
			this.lblPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblPortNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblPortNo.Location = new System.Drawing.Point(9, 150);
			this.lblPortNo.Name = "lblPortNo";
			this.lblPortNo.Size = new System.Drawing.Size(119, 18);
			this.lblPortNo.TabIndex = 175;
			this.lblPortNo.Tag = "00916";
			this.lblPortNo.Text = "ポートNo";
			this.lblPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picPortNo
			// 
			this.picPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picPortNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picPortNo.BackgroundImage")));
			this.picPortNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picPortNo.Location = new System.Drawing.Point(8, 149);
			this.picPortNo.Name = "picPortNo";
			this.picPortNo.Size = new System.Drawing.Size(121, 20);
			this.picPortNo.TabIndex = 174;
			this.picPortNo.TabStop = false;
			// 
			// lblDefaultGateway
			// 
			this.lblDefaultGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblDefaultGateway.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblDefaultGateway.Location = new System.Drawing.Point(9, 123);
			this.lblDefaultGateway.Name = "lblDefaultGateway";
			this.lblDefaultGateway.Size = new System.Drawing.Size(119, 18);
			this.lblDefaultGateway.TabIndex = 166;
			this.lblDefaultGateway.Tag = "00915";
			this.lblDefaultGateway.Text = "デフォルトゲートウェイ";
			this.lblDefaultGateway.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picDefaultGateway
			// 
			this.picDefaultGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picDefaultGateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picDefaultGateway.BackgroundImage")));
			this.picDefaultGateway.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picDefaultGateway.Location = new System.Drawing.Point(8, 122);
			this.picDefaultGateway.Name = "picDefaultGateway";
			this.picDefaultGateway.Size = new System.Drawing.Size(121, 20);
			this.picDefaultGateway.TabIndex = 165;
			this.picDefaultGateway.TabStop = false;
			// 
			// lblsubnet3
			// 
			this.lblsubnet3.AutoSize = true;
			this.lblsubnet3.BackColor = System.Drawing.Color.White;
			this.lblsubnet3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblsubnet3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblsubnet3.Location = new System.Drawing.Point(252, 102);
			this.lblsubnet3.Name = "lblsubnet3";
			this.lblsubnet3.Size = new System.Drawing.Size(11, 15);
			this.lblsubnet3.TabIndex = 163;
			this.lblsubnet3.Tag = "";
			this.lblsubnet3.Text = ".";
			// 
			// lblsubnet2
			// 
			this.lblsubnet2.AutoSize = true;
			this.lblsubnet2.BackColor = System.Drawing.Color.White;
			this.lblsubnet2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblsubnet2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblsubnet2.Location = new System.Drawing.Point(209, 102);
			this.lblsubnet2.Name = "lblsubnet2";
			this.lblsubnet2.Size = new System.Drawing.Size(11, 15);
			this.lblsubnet2.TabIndex = 161;
			this.lblsubnet2.Tag = "";
			this.lblsubnet2.Text = ".";
			// 
			// lblsubnet1
			// 
			this.lblsubnet1.AutoSize = true;
			this.lblsubnet1.BackColor = System.Drawing.Color.White;
			this.lblsubnet1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblsubnet1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblsubnet1.Location = new System.Drawing.Point(166, 102);
			this.lblsubnet1.Name = "lblsubnet1";
			this.lblsubnet1.Size = new System.Drawing.Size(11, 15);
			this.lblsubnet1.TabIndex = 159;
			this.lblsubnet1.Tag = "";
			this.lblsubnet1.Text = ".";
			// 
			// lblsubnetmask
			// 
			this.lblsubnetmask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblsubnetmask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblsubnetmask.Location = new System.Drawing.Point(9, 99);
			this.lblsubnetmask.Name = "lblsubnetmask";
			this.lblsubnetmask.Size = new System.Drawing.Size(119, 18);
			this.lblsubnetmask.TabIndex = 157;
			this.lblsubnetmask.Tag = "00914";
			this.lblsubnetmask.Text = "サブネットマスク";
			this.lblsubnetmask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picsubnetmask
			// 
			this.picsubnetmask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picsubnetmask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picsubnetmask.BackgroundImage")));
			this.picsubnetmask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picsubnetmask.Location = new System.Drawing.Point(8, 98);
			this.picsubnetmask.Name = "picsubnetmask";
			this.picsubnetmask.Size = new System.Drawing.Size(121, 20);
			this.picsubnetmask.TabIndex = 156;
			this.picsubnetmask.TabStop = false;
			// 
			// lblMyIP3
			// 
			this.lblMyIP3.AutoSize = true;
			this.lblMyIP3.BackColor = System.Drawing.Color.White;
			this.lblMyIP3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMyIP3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblMyIP3.Location = new System.Drawing.Point(252, 78);
			this.lblMyIP3.Name = "lblMyIP3";
			this.lblMyIP3.Size = new System.Drawing.Size(11, 15);
			this.lblMyIP3.TabIndex = 154;
			this.lblMyIP3.Tag = "";
			this.lblMyIP3.Text = ".";
			// 
			// lblMyIP2
			// 
			this.lblMyIP2.AutoSize = true;
			this.lblMyIP2.BackColor = System.Drawing.Color.White;
			this.lblMyIP2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMyIP2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblMyIP2.Location = new System.Drawing.Point(209, 78);
			this.lblMyIP2.Name = "lblMyIP2";
			this.lblMyIP2.Size = new System.Drawing.Size(11, 15);
			this.lblMyIP2.TabIndex = 152;
			this.lblMyIP2.Tag = "";
			this.lblMyIP2.Text = ".";
			// 
			// lblMyIP1
			// 
			this.lblMyIP1.AutoSize = true;
			this.lblMyIP1.BackColor = System.Drawing.Color.White;
			this.lblMyIP1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMyIP1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblMyIP1.Location = new System.Drawing.Point(166, 78);
			this.lblMyIP1.Name = "lblMyIP1";
			this.lblMyIP1.Size = new System.Drawing.Size(11, 15);
			this.lblMyIP1.TabIndex = 150;
			this.lblMyIP1.Tag = "";
			this.lblMyIP1.Text = ".";
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblIPAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblIPAddress.Location = new System.Drawing.Point(9, 75);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(119, 18);
			this.lblIPAddress.TabIndex = 145;
			this.lblIPAddress.Tag = "00913";
			this.lblIPAddress.Text = "IPアドレス";
			this.lblIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picIPAddress
			// 
			this.picIPAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picIPAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picIPAddress.BackgroundImage")));
			this.picIPAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picIPAddress.Location = new System.Drawing.Point(8, 74);
			this.picIPAddress.Name = "picIPAddress";
			this.picIPAddress.Size = new System.Drawing.Size(121, 20);
			this.picIPAddress.TabIndex = 146;
			this.picIPAddress.TabStop = false;
			// 
			// lblAddress_Port
			// 
			this.lblAddress_Port.AutoSize = true;
			this.lblAddress_Port.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.lblAddress_Port.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblAddress_Port.Location = new System.Drawing.Point(11, 10);
			this.lblAddress_Port.Name = "lblAddress_Port";
			this.lblAddress_Port.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblAddress_Port.Size = new System.Drawing.Size(78, 12);
			this.lblAddress_Port.TabIndex = 144;
			this.lblAddress_Port.Tag = "00912";
			this.lblAddress_Port.Text = "アドレス/ポート";
			this.lblAddress_Port.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picAddress_Port
			// 
			this.picAddress_Port.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
			this.picAddress_Port.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAddress_Port.BackgroundImage")));
			this.picAddress_Port.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picAddress_Port.Location = new System.Drawing.Point(8, 4);
			this.picAddress_Port.Name = "picAddress_Port";
			this.picAddress_Port.Size = new System.Drawing.Size(286, 23);
			this.picAddress_Port.TabIndex = 143;
			this.picAddress_Port.TabStop = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.White;
			this.label17.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label17.Location = new System.Drawing.Point(252, 126);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(11, 15);
			this.label17.TabIndex = 172;
			this.label17.Tag = "";
			this.label17.Text = ".";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.White;
			this.label18.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label18.Location = new System.Drawing.Point(209, 126);
			this.label18.Name = "label18";
		}
	}
}
