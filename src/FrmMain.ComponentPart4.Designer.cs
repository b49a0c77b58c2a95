namespace RalleRia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;



    public partial class FrmMain : Form
    {

        /// <summary>
        /// Resumes layout and ends initialisation for all controls, so call it last.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));

            this.label18.Size = new System.Drawing.Size(11, 15);
            this.label18.TabIndex = 170;
            this.label18.Tag = "";
            this.label18.Text = ".";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label19.Location = new System.Drawing.Point(166, 126);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 15);
            this.label19.TabIndex = 168;
            this.label19.Tag = "";
            this.label19.Text = ".";


            this.gBox_DHCP.Controls.Add(this.shudou);
            this.gBox_DHCP.Controls.Add(this.jidou);
            this.gBox_DHCP.Location = new System.Drawing.Point(3, 31);
            this.gBox_DHCP.Name = "gBox_DHCP";
            this.gBox_DHCP.Size = new System.Drawing.Size(297, 116);
            this.gBox_DHCP.TabIndex = 192;
            this.gBox_DHCP.TabStop = false;
            this.gBox_DHCP.Tag = "00913";
            this.gBox_DHCP.Text = "IPアドレス";
            // 
            // shudou
            // 
            this.shudou.AutoSize = true;
            this.shudou.BackColor = System.Drawing.Color.White;
            this.shudou.Location = new System.Drawing.Point(78, 18);
            this.shudou.Name = "shudou";
            this.shudou.Size = new System.Drawing.Size(47, 16);
            this.shudou.TabIndex = 191;
            this.shudou.TabStop = true;
            this.shudou.Tag = "00920";
            this.shudou.Text = "手動";
            this.shudou.UseVisualStyleBackColor = false;
            this.shudou.CheckedChanged += new System.EventHandler(this.shudou_CheckedChanged);
            // 
            // jidou
            // 
            this.jidou.AutoSize = true;
            this.jidou.BackColor = System.Drawing.Color.White;
            this.jidou.Location = new System.Drawing.Point(8, 18);
            this.jidou.Name = "jidou";
            this.jidou.Size = new System.Drawing.Size(47, 16);
            this.jidou.TabIndex = 190;
            this.jidou.TabStop = true;
            this.jidou.Tag = "00919";
            this.jidou.Text = "自動";
            this.jidou.UseVisualStyleBackColor = false;
            this.jidou.CheckedChanged += new System.EventHandler(this.jidou_CheckedChanged);
            // 
            // lblMacAddress5
            // 
            this.lblMacAddress5.AutoSize = true;
            this.lblMacAddress5.BackColor = System.Drawing.Color.White;
            this.lblMacAddress5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMacAddress5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMacAddress5.Location = new System.Drawing.Point(270, 176);
            this.lblMacAddress5.Name = "lblMacAddress5";
            this.lblMacAddress5.Size = new System.Drawing.Size(12, 15);
            this.lblMacAddress5.TabIndex = 189;
            this.lblMacAddress5.Tag = "";
            this.lblMacAddress5.Text = "-";
            // 
            // lblMacAddress4
            // 
            this.lblMacAddress4.AutoSize = true;
            this.lblMacAddress4.BackColor = System.Drawing.Color.White;
            this.lblMacAddress4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMacAddress4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMacAddress4.Location = new System.Drawing.Point(241, 177);
            this.lblMacAddress4.Name = "lblMacAddress4";
            this.lblMacAddress4.Size = new System.Drawing.Size(12, 15);
            this.lblMacAddress4.TabIndex = 188;
            this.lblMacAddress4.Tag = "";
            this.lblMacAddress4.Text = "-";
            // 
            // lblMacAddress3
            // 
            this.lblMacAddress3.AutoSize = true;
            this.lblMacAddress3.BackColor = System.Drawing.Color.White;
            this.lblMacAddress3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMacAddress3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMacAddress3.Location = new System.Drawing.Point(212, 177);
            this.lblMacAddress3.Name = "lblMacAddress3";
            this.lblMacAddress3.Size = new System.Drawing.Size(12, 15);
            this.lblMacAddress3.TabIndex = 187;
            this.lblMacAddress3.Tag = "";
            this.lblMacAddress3.Text = "-";
            // 
            // lblMacAddress2
            // 
            this.lblMacAddress2.AutoSize = true;
            this.lblMacAddress2.BackColor = System.Drawing.Color.White;
            this.lblMacAddress2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMacAddress2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMacAddress2.Location = new System.Drawing.Point(183, 177);
            this.lblMacAddress2.Name = "lblMacAddress2";
            this.lblMacAddress2.Size = new System.Drawing.Size(12, 15);
            this.lblMacAddress2.TabIndex = 186;
            this.lblMacAddress2.Tag = "";
            this.lblMacAddress2.Text = "-";
            // 
            // lblMacAddress1
            // 
            this.lblMacAddress1.AutoSize = true;
            this.lblMacAddress1.BackColor = System.Drawing.Color.White;
            this.lblMacAddress1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMacAddress1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMacAddress1.Location = new System.Drawing.Point(154, 177);
            this.lblMacAddress1.Name = "lblMacAddress1";
            this.lblMacAddress1.Size = new System.Drawing.Size(12, 15);
            this.lblMacAddress1.TabIndex = 185;
            this.lblMacAddress1.Tag = "";
            this.lblMacAddress1.Text = "-";

            //
            // txtTimeOut
            //
            this.txtTimeOut.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtTimeOut.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.txtTimeOut.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.txtTimeOut.Location = new System.Drawing.Point(136, 277);
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Size = new System.Drawing.Size(21, 19);
            this.txtTimeOut.TabIndex = 196;
            this.txtTimeOut.Text = "0";
            this.txtTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTimeOut.Visible = false;
            this.txtTimeOut.TextChanged += new System.EventHandler(this.txtTimeOut_TextChanged);
            this.txtTimeOut.Enter += new System.EventHandler(this.txtTimeOut_Enter);
            this.txtTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeOut_KeyPress);
            this.txtTimeOut.Leave += new System.EventHandler(this.txtTimeOut_Leave);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(324, 122);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Tag = "00929";
            this.tabPage3.Text = "旧複数選択";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);

            // 
            // btnDelFlg
            // 
            this.btnDelFlg.AutoSize = true;
            this.btnDelFlg.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.btnDelFlg.Location = new System.Drawing.Point(667, 2);
            this.btnDelFlg.Name = "btnDelFlg";
            this.btnDelFlg.Size = new System.Drawing.Size(92, 20);
            this.btnDelFlg.TabIndex = 196;
            this.btnDelFlg.TabStop = false;
            this.btnDelFlg.Tag = "00031";
            this.btnDelFlg.Text = "FLAGメモを初期化";
            this.btnDelFlg.UseVisualStyleBackColor = true;
            this.btnDelFlg.Click += new System.EventHandler(this.btnDelFlgEther_Click);
            // 
            // btnDelOut
            // 
            this.btnDelOut.AutoSize = true;
            this.btnDelOut.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.btnDelOut.Location = new System.Drawing.Point(358, 2);
            this.btnDelOut.Name = "btnDelOut";
            this.btnDelOut.Size = new System.Drawing.Size(87, 20);
            this.btnDelOut.TabIndex = 195;
            this.btnDelOut.TabStop = false;
            this.btnDelOut.Tag = "00030";
            this.btnDelOut.Text = "OUTメモを初期化";
            this.btnDelOut.UseVisualStyleBackColor = true;
            this.btnDelOut.Click += new System.EventHandler(this.btnDelOut_Click);
            // 
            // btnDelIn
            // 
            this.btnDelIn.AutoSize = true;
            this.btnDelIn.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.btnDelIn.Location = new System.Drawing.Point(90, 2);
            this.btnDelIn.Name = "btnDelIn";
            this.btnDelIn.Size = new System.Drawing.Size(76, 20);
            this.btnDelIn.TabIndex = 194;
            this.btnDelIn.TabStop = false;
            this.btnDelIn.Tag = "00029";
            this.btnDelIn.Text = "INメモを初期化";
            this.btnDelIn.UseVisualStyleBackColor = true;
            this.btnDelIn.Click += new System.EventHandler(this.btnDelIn_Click);

           
            // 
            // lbl_FLGMEMO
            // 
            this.lbl_FLGMEMO.AutoSize = true;
            this.lbl_FLGMEMO.Enabled = false;
            this.lbl_FLGMEMO.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbl_FLGMEMO.Location = new System.Drawing.Point(577, 6);
            this.lbl_FLGMEMO.Name = "lbl_FLGMEMO";
            this.lbl_FLGMEMO.Size = new System.Drawing.Size(82, 12);
            this.lbl_FLGMEMO.TabIndex = 170;
            this.lbl_FLGMEMO.Tag = "00022";
            this.lbl_FLGMEMO.Text = "<内部出力メモ>";
            // 
            // lblMemoFlg
            // 
            this.lblMemoFlg.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblMemoFlg.Enabled = false;
            this.lblMemoFlg.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMemoFlg.Location = new System.Drawing.Point(691, 28);
            this.lblMemoFlg.Name = "lblMemoFlg";
            this.lblMemoFlg.Size = new System.Drawing.Size(147, 17);
            this.lblMemoFlg.TabIndex = 166;
            this.lblMemoFlg.Tag = "00016";
            this.lblMemoFlg.Text = "メモ";
            this.lblMemoFlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelParam
            // 
            this.btnDelParam.AutoSize = true;
            this.btnDelParam.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.btnDelParam.Location = new System.Drawing.Point(992, 2);
            this.btnDelParam.Name = "btnDelParam";
            this.btnDelParam.Size = new System.Drawing.Size(98, 20);
            this.btnDelParam.TabIndex = 197;
            this.btnDelParam.TabStop = false;
            this.btnDelParam.Tag = "00032";
            this.btnDelParam.Text = "その他設定を初期化";
            this.btnDelParam.UseVisualStyleBackColor = true;
            this.btnDelParam.Click += new System.EventHandler(this.btnDelParamMulti_Click);
            // 
            // lblFlg
            // 
            this.lblFlg.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblFlg.Enabled = false;
            this.lblFlg.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblFlg.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblFlg.Location = new System.Drawing.Point(632, 27);
            this.lblFlg.Name = "lblFlg";
            this.lblFlg.Size = new System.Drawing.Size(42, 19);
            this.lblFlg.TabIndex = 168;
            this.lblFlg.Tag = "00021";
            this.lblFlg.Text = "FLG";
            this.lblFlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picMemoFlg
            // 
            this.picMemoFlg.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picMemoFlg.BackgroundImage = ( (System.Drawing.Image)(resources.GetObject("picMemoFlg.BackgroundImage")));
            this.picMemoFlg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMemoFlg.Location = new System.Drawing.Point(690, 25);
            this.picMemoFlg.Name = "picMemoFlg";
            this.picMemoFlg.Size = new System.Drawing.Size(149, 22);
            this.picMemoFlg.TabIndex = 165;
            this.picMemoFlg.TabStop = false;
            // 
            // picFlg
            // 
            this.picFlg.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picFlg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picFlg.BackgroundImage")));
            this.picFlg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picFlg.Location = new System.Drawing.Point(629, 25);
            this.picFlg.Name = "picFlg";
            this.picFlg.Size = new System.Drawing.Size(48, 22);
            this.picFlg.TabIndex = 167;
            this.picFlg.TabStop = false;
            // 
            // pic_PanelMemoFlg
            // 
            this.pic_PanelMemoFlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pic_PanelMemoFlg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_PanelMemoFlg.BackgroundImage")));
            this.pic_PanelMemoFlg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_PanelMemoFlg.Location = new System.Drawing.Point(611, 51);
            this.pic_PanelMemoFlg.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.pic_PanelMemoFlg.Name = "pic_PanelMemoFlg";
            this.pic_PanelMemoFlg.Size = new System.Drawing.Size(264, 103);
            this.pic_PanelMemoFlg.TabIndex = 169;
            this.pic_PanelMemoFlg.TabStop = false;
            // 
            // lbl_INMEMO
            // 
            this.lbl_INMEMO.AutoSize = true;
            this.lbl_INMEMO.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbl_INMEMO.Location = new System.Drawing.Point(29, 6);
            this.lbl_INMEMO.Name = "lbl_INMEMO";
            this.lbl_INMEMO.Size = new System.Drawing.Size(58, 12);
            this.lbl_INMEMO.TabIndex = 10;
            this.lbl_INMEMO.Tag = "00011";
            this.lbl_INMEMO.Text = "<入力メモ>";
            // 
            // lbl_OUTMEMO
            // 
            this.lbl_OUTMEMO.AutoSize = true;
            this.lbl_OUTMEMO.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbl_OUTMEMO.Location = new System.Drawing.Point(301, 6);
            this.lbl_OUTMEMO.Name = "lbl_OUTMEMO";
            this.lbl_OUTMEMO.Size = new System.Drawing.Size(58, 12);
            this.lbl_OUTMEMO.TabIndex = 10;
            this.lbl_OUTMEMO.Tag = "00014";
            this.lbl_OUTMEMO.Text = "<出力メモ>";
            // 
            // lblOthers
            // 
            this.lblOthers.AutoSize = true;
            this.lblOthers.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblOthers.Location = new System.Drawing.Point(908, 6);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Size = new System.Drawing.Size(85, 12);
            this.lblOthers.TabIndex = 10;
            this.lblOthers.Tag = "00017";
            this.lblOthers.Text = "<パラメータ設定>";
            // 
            // lblMemoOut
            // 
            this.lblMemoOut.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblMemoOut.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMemoOut.Location = new System.Drawing.Point(380, 28);
            this.lblMemoOut.Name = "lblMemoOut";
            this.lblMemoOut.Size = new System.Drawing.Size(147, 17);
            this.lblMemoOut.TabIndex = 10;
            this.lblMemoOut.Tag = "00016";
            this.lblMemoOut.Text = "メモ";
            this.lblMemoOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMemoIn
            // 
            this.lblMemoIn.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblMemoIn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMemoIn.Location = new System.Drawing.Point(100, 27);
            this.lblMemoIn.Name = "lblMemoIn";
            this.lblMemoIn.Size = new System.Drawing.Size(147, 18);
            this.lblMemoIn.TabIndex = 10;
            this.lblMemoIn.Tag = "00013";
            this.lblMemoIn.Text = "メモ";
            this.lblMemoIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLine03
            // 
            this.picLine03.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picLine03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLine03.Location = new System.Drawing.Point(721, -97);
            this.picLine03.Name = "picLine03";
            this.picLine03.Size = new System.Drawing.Size(4, 1);
            this.picLine03.TabIndex = 4;
            this.picLine03.TabStop = false;
            this.picLine03.Visible = false;
            // 
            // picLine05
            // 
            this.picLine05.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picLine05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLine05.Location = new System.Drawing.Point(1010, -97);
            this.picLine05.Name = "picLine05";
            this.picLine05.Size = new System.Drawing.Size(4, 1);
            this.picLine05.TabIndex = 4;
            this.picLine05.TabStop = false;
            this.picLine05.Visible = false;
            // 
            // picLine07
            // 
            this.picLine07.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picLine07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLine07.Location = new System.Drawing.Point(1304, -97);
            this.picLine07.Name = "picLine07";
            this.picLine07.Size = new System.Drawing.Size(4, 1);
            this.picLine07.TabIndex = 4;
            this.picLine07.TabStop = false;
            this.picLine07.Visible = false;
            // 
            // pnlOutMemo
            // 
            this.pnlOutMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlOutMemo.AutoScroll = true;
            this.pnlOutMemo.BackColor = System.Drawing.Color.White;
            this.pnlOutMemo.Location = new System.Drawing.Point(315, 54);
            this.pnlOutMemo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.pnlOutMemo.Name = "pnlOutMemo";
            this.pnlOutMemo.Size = new System.Drawing.Size(258, 117);
            this.pnlOutMemo.TabIndex = 2;
            // 
            // lblIn
            // 
            this.lblIn.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblIn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblIn.Location = new System.Drawing.Point(42, 27);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(44, 19);
            this.lblIn.TabIndex = 12;
            this.lblIn.Tag = "00012";
            this.lblIn.Text = "入力";
            this.lblIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOut
            // 
            this.lblOut.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblOut.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblOut.Location = new System.Drawing.Point(323, 27);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(42, 19);
            this.lblOut.TabIndex = 12;
            this.lblOut.Tag = "00015";
            this.lblOut.Text = "出力";
            this.lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picMemoIn
            // 
            this.picMemoIn.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picMemoIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMemoIn.BackgroundImage")));
            this.picMemoIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMemoIn.Location = new System.Drawing.Point(99, 25);
            this.picMemoIn.Name = "picMemoIn";
            this.picMemoIn.Size = new System.Drawing.Size(152, 22);
            this.picMemoIn.TabIndex = 9;
            this.picMemoIn.TabStop = false;
            // 
            // picIn
            // 
            this.picIn.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picIn.BackgroundImage")));
            this.picIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIn.Location = new System.Drawing.Point(41, 25);
            this.picIn.Name = "picIn";
            this.picIn.Size = new System.Drawing.Size(48, 22);
            this.picIn.TabIndex = 11;
            this.picIn.TabStop = false;
            // 
            // picMemoOut
            // 
            this.picMemoOut.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picMemoOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMemoOut.BackgroundImage")));
            this.picMemoOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMemoOut.Location = new System.Drawing.Point(379, 25);
            this.picMemoOut.Name = "picMemoOut";
            this.picMemoOut.Size = new System.Drawing.Size(149, 22);
            this.picMemoOut.TabIndex = 9;
            this.picMemoOut.TabStop = false;
            // 
            // picOut
            // 
            this.picOut.BackColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.picOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picOut.BackgroundImage")));
            this.picOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOut.Location = new System.Drawing.Point(320, 25);
            this.picOut.Name = "picOut";
            this.picOut.Size = new System.Drawing.Size(48, 22);
            this.picOut.TabIndex = 11;
            this.picOut.TabStop = false;
            // 
            // pic_PanelMemoOut
            // 
            this.pic_PanelMemoOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pic_PanelMemoOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_PanelMemoOut.BackgroundImage")));
            this.pic_PanelMemoOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_PanelMemoOut.Location = new System.Drawing.Point(311, 51);
            this.pic_PanelMemoOut.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.pic_PanelMemoOut.Name = "pic_PanelMemoOut";
            this.pic_PanelMemoOut.Size = new System.Drawing.Size(264, 124);
            this.pic_PanelMemoOut.TabIndex = 46;
            this.pic_PanelMemoOut.TabStop = false;
            // 
            // pnlInMemo
            // 
            this.pnlInMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlInMemo.AutoScroll = true;
            this.pnlInMemo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInMemo.BackColor = System.Drawing.Color.White;
            this.pnlInMemo.Location = new System.Drawing.Point(34, 54);
            this.pnlInMemo.Name = "pnlInMemo";
            this.pnlInMemo.Size = new System.Drawing.Size(258, 117);
            this.pnlInMemo.TabIndex = 1;
            // 
            // pic_PanelMemoIn
            // 
            this.pic_PanelMemoIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pic_PanelMemoIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_PanelMemoIn.BackgroundImage")));
            this.pic_PanelMemoIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_PanelMemoIn.Location = new System.Drawing.Point(30, 51);
            this.pic_PanelMemoIn.Name = "pic_PanelMemoIn";
            this.pic_PanelMemoIn.Size = new System.Drawing.Size(264, 124);
            this.pic_PanelMemoIn.TabIndex = 46;
            this.pic_PanelMemoIn.TabStop = false;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRead.BackColor = System.Drawing.Color.Transparent;
            this.btnRead.BorderColor = System.Drawing.Color.Orange;
            this.btnRead.ButtonText = "コントローラから";
            this.btnRead.ButtonText2 = "読込";
            this.btnRead.CornerR = 5;
            this.btnRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRead.FocusColor = System.Drawing.Color.Blue;
            this.btnRead.ForeColor = System.Drawing.Color.White;
            this.btnRead.HighLightColor = System.Drawing.Color.DarkSeaGreen;
            this.btnRead.Location = new System.Drawing.Point(423, 650);
            this.btnRead.Name = "btnRead";
            this.btnRead.Padding = new System.Windows.Forms.Padding(2);
            this.btnRead.ShadowSize = 0;
            this.btnRead.Size = new System.Drawing.Size(189, 50);
            this.btnRead.SurfaceColor = System.Drawing.Color.DarkSeaGreen;
            this.btnRead.TabIndex = 190;
            this.btnRead.TabStop = false;
            this.btnRead.Tag = "00024";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnWrite.BackColor = System.Drawing.Color.Transparent;
            this.btnWrite.BorderColor = System.Drawing.Color.Orange;
            this.btnWrite.ButtonText = "コントローラへ";
            this.btnWrite.ButtonText2 = "書込";
            this.btnWrite.CornerR = 5;
            this.btnWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWrite.FocusColor = System.Drawing.Color.Blue;
            this.btnWrite.ForeColor = System.Drawing.Color.White;
            this.btnWrite.HighLightColor = System.Drawing.Color.CornflowerBlue;
            this.btnWrite.Location = new System.Drawing.Point(629, 650);
            this.btnWrite.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Padding = new System.Windows.Forms.Padding(2);
            this.btnWrite.ShadowSize = 0;
            this.btnWrite.Size = new System.Drawing.Size(198, 50);
            this.btnWrite.SurfaceColor = System.Drawing.Color.CornflowerBlue;
            this.btnWrite.TabIndex = 189;
            this.btnWrite.TabStop = false;
            this.btnWrite.Tag = "00026";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // ExMessageBox01
            // 
            this.ExMessageBox01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExMessageBox01.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ExMessageBox01.Location = new System.Drawing.Point(951, 667);
            this.ExMessageBox01.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.ExMessageBox01.Name = "ExMessageBox01";
            this.ExMessageBox01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ExMessageBox01.Size = new System.Drawing.Size(313, 54);
            this.ExMessageBox01.TabIndex = 79;
            this.ExMessageBox01.TabStop = false;
            // 
            // btnWnow
            // 
            this.btnWnow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnWnow.BackColor = System.Drawing.Color.Transparent;
            this.btnWnow.BorderColor = System.Drawing.Color.Orange;
            this.btnWnow.ButtonText = " 登録中";
            this.btnWnow.CornerR = 5;
            this.btnWnow.FocusColor = System.Drawing.Color.Blue;
            this.btnWnow.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWnow.ForeColor = System.Drawing.Color.White;
            this.btnWnow.HighLightColor = System.Drawing.Color.Crimson;
            this.btnWnow.Location = new System.Drawing.Point(629, 650);
            this.btnWnow.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btnWnow.Name = "btnWnow";
            this.btnWnow.Padding = new System.Windows.Forms.Padding(2);
            this.btnWnow.ShadowSize = 0;
            this.btnWnow.Size = new System.Drawing.Size(198, 50);
            this.btnWnow.SurfaceColor = System.Drawing.Color.Crimson;
            this.btnWnow.TabIndex = 192;
            this.btnWnow.Tag = "00003";
            this.btnWnow.Visible = false;
            // 
            // btnRnow
            // 
            this.btnRnow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRnow.BackColor = System.Drawing.Color.Transparent;
            this.btnRnow.BorderColor = System.Drawing.Color.Orange;
            this.btnRnow.ButtonText = " 読込中";
            this.btnRnow.CornerR = 5;
            this.btnRnow.FocusColor = System.Drawing.Color.Blue;
            this.btnRnow.Font = new System.Drawing.Font("MS UI Gothic", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRnow.ForeColor = System.Drawing.Color.White;
            this.btnRnow.HighLightColor = System.Drawing.Color.Crimson;
            this.btnRnow.Location = new System.Drawing.Point(423, 650);
            this.btnRnow.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btnRnow.Name = "btnRnow";
            this.btnRnow.Padding = new System.Windows.Forms.Padding(2);
            this.btnRnow.ShadowSize = 0;
            this.btnRnow.Size = new System.Drawing.Size(189, 50);
            this.btnRnow.SurfaceColor = System.Drawing.Color.Crimson;
            this.btnRnow.TabIndex = 191;
            this.btnRnow.Tag = "00002";
            this.btnRnow.Visible = false;

            // 
            // FrmMain_Designer
            //

            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 730);
            this.Controls.Add(this.memoCheck1);
            this.Controls.Add(this.picRedo);
            this.Controls.Add(this.picUndo);
            this.Controls.Add(this.picSearchReplace);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.btnDelProgram);
            this.Controls.Add(this.icoRead);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.icoWrite);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.picMonitor);
            this.Controls.Add(this.picTry);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.picComp);
            this.Controls.Add(this.picPrint);
            this.Controls.Add(this.lblPoweredBy);
            this.Controls.Add(this.picSaveBtn);
            this.Controls.Add(this.picLoadBtn);
            this.Controls.Add(this.picNewProject);
            this.Controls.Add(this.picSUS);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.picLine02);
            this.Controls.Add(this.lblProjectMax);
            this.Controls.Add(this.lblContVer);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.txtCtName);
            this.Controls.Add(this.lblMesDel);
            this.Controls.Add(this.picMesBox);
            this.Controls.Add(this.ExMessageBox01);
            this.Controls.Add(this.btnWnow);
            this.Controls.Add(this.btnRnow);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimumSize = new System.Drawing.Size(798, 558);
            this.Name = "FrmMain";
            this.Text = "SIO-PC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragEnter);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);


            this.RightClickMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.picRedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchReplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMesBox)).EndInit();

            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.picTopRound.ResumeLayout(false);
            this.pnlAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlUserProgram1.ResumeLayout(false);
            this.GrpExample.ResumeLayout(false);
            this.pnlUserProgram2.ResumeLayout(false);
            this.pnlUserProgram2.PerformLayout();
            this.pnlCondtion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCond2_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond2_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCond1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCondition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutNo)).EndInit();
            this.pnlUnder.ResumeLayout(false);
            this.pnlUnder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Bitmemo_write)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bitmemo_read)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FLAGmemo_write)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTmemo_write)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FLAGmemo_read)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.INmemo_read)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUTmemo_read)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.INmemo_write)).EndInit();

            this.FLAGEtherMemo.ResumeLayout(false);
            this.FLAGMemo.ResumeLayout(false);
            this.pnlFlgMemo.ResumeLayout(false);
            this.ETHERMemo.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel_Param.ResumeLayout(false);
            this.panel_Param.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHardTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picT2)).EndInit();


            this.EtherPara.ResumeLayout(false);
            this.EtherPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.picMacAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDefaultGateway)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picsubnetmask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddress_Port)).EndInit();

            this.gBox_DHCP.ResumeLayout(false);
            this.gBox_DHCP.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.picMemoFlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoFlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMemoOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PanelMemoIn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
