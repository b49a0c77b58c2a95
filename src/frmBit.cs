/*
 * A Windows Forms dialog that edits the condition settings for one numbered bit and saves them to
 * FrmMain. Datain copies the public fields into the BitSetting and BitSettingAndOr controls, so
 * the caller sets those fields and frmMain first. OK and the list button both build a command
 * string and an ON/OFF string and save them at the zero-based bit index. The list button also
 * opens a check monitor stored in Common.frmNewCheckMonitor, and closing this dialog closes that
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia;

public class FrmBit : Form
{
	/// <summary>
	/// One-based bit number; every access to Common.frmNewCheckMonitor uses BitNumber - 1.
	/// </summary>
	public int BitNumber;

	public List<string> INmemo = new List<string>();

	public List<string> OUTmemo = new List<string>();

	public List<string> FLAGmemo = new List<string>();

	public string Data = "";

	public string ONOFFData = "";

	private FrmMain FrmMain;

	private IContainer components;

	private Label label1;

	private RoundButtonCenter btnOK;

	private RoundButtonCenter button2;

	private BitSetting bitSetting;

	private BitSettingAndOr AndOr;

	private Button btnList;

	public string NameIn { get; set; } = "";

	/// <summary>
	/// Write-only; it must be set before Datain, which reads a checkbox from FrmMain.
	/// </summary>
	public FrmMain frmMain
	{
		set
		{
			FrmMain = value;
		}
	}

	public FrmBit()
	{
		InitializeComponent();
	}

	private void FrmBit_Load(object sender, EventArgs e)
	{
		int index = 0;
		// Tags hold zero-padded text indexes, so "00910" parses to 910 and selects that entry of
		// Common.g_SelectGengoData.
		if (int.TryParse(btnOK.Tag.ToString(), out index))
		{
			btnOK.ButtonText = Common.g_SelectGengoData[index].ToString();
		}
		if (int.TryParse(button2.Tag.ToString(), out index))
		{
			button2.ButtonText = Common.g_SelectGengoData[index].ToString();
		}
		if (NameIn != "")
		{
			Text = Common.g_SelectGengoData[930].ToString() + bitSetting.BitNumberEdit.ToString() + "(" + NameIn + ")";
		}
		else
		{
			Text = Common.g_SelectGengoData[930].ToString() + bitSetting.BitNumberEdit.ToString();
		}
		btnList.Text = Common.g_SelectGengoData[931].ToString();
	}

	/// <summary>
	/// Pushes the caller-supplied fields into the child controls, including the FLAG count chosen
	/// by FrmMain's checkbox.
	/// </summary>
	public void Datain()
	{
		bitSetting.IN_NumEdit = Common.D_IN_NUM;
		bitSetting.OUT_NumEdit = Common.D_OUT_NUM;
		if (FrmMain.FLAGAddCheckGet().Checked)
		{
			bitSetting.FLAG_NumEdit = Common.D_NAIBU_O_NUM;
		}
		else
		{
			bitSetting.FLAG_NumEdit = Common.D_NAIBU_O_NUM_DEFAULT;
		}
		bitSetting.DisplayDataEdit = Data;
		bitSetting.DisplayONOFFEdit = ONOFFData;
		bitSetting.BitNumberEdit = BitNumber;
		bitSetting.INMemoEdit = INmemo;
		bitSetting.OUTMemoEdit = OUTmemo;
		bitSetting.FLAGMemoEdit = FLAGmemo;
		AndOr.BitDataEdit = Data;
		// int.Parse throws FormatException if a tag is not numeric text.
		AndOr.AndTextEdit = Common.g_SelectGengoData[int.Parse(AndOr.AndTagGet)].ToString();
		AndOr.OrTextEdit = Common.g_SelectGengoData[int.Parse(AndOr.OrTagGet)].ToString();
		AndOr.ConditionLblTextEdit = Common.g_SelectGengoData[int.Parse(AndOr.ConditionLblTagGet)].ToString();
	}

	private void btnOK_MouseDown(object sender, MouseEventArgs e)
	{
		string text = "";
		string text2 = "";
		int num = 0;
		// The prefix is "1" for AND and "2" for OR; if both are checked, the string starts with
		// "12".
		if (AndOr.AndCheck)
		{
			text += "1";
		}
		if (AndOr.OrCheck)
		{
			text += "2";
		}
		text += bitSetting.CheckToCommand();
		text2 += bitSetting.ComboToCommand();
		// Pads with "0" to the length of Common.D_BIT_Default. For example, a 5-character command
		// and an 8-character default gain three zeros. A longer string is left as it is.
		for (int i = text.Length; i < Common.D_BIT_Default.Length; i++)
		{
			text += "0";
		}
		// BitNumberEdit is one-based, so bit 3 is saved at index 2.
		num = bitSetting.BitNumberEdit - 1;
		// The command and ON/OFF strings are saved first, and then undo/redo is recorded.
		FrmMain.multiselectSave(text, num);
		FrmMain.onoff_multiselectSave(text2, num);
		FrmMain.undo_redo_setting();
		Close();
		if (Common.frmNewCheckMonitor[BitNumber - 1] != null)
		{
			Common.frmNewCheckMonitor[BitNumber - 1].Close();
		}
	}

	private void button2_MouseDown(object sender, MouseEventArgs e)
	{
		Close();
		if (Common.frmNewCheckMonitor[BitNumber - 1] != null)
		{
			Common.frmNewCheckMonitor[BitNumber - 1].Close();
		}
	}

	private void btnList_Click(object sender, EventArgs e)
	{
		string text = "";
		string text2 = "";
		int num = 0;
		List<string> list = new List<string>();
		// Pads with empty names so that NameIn lands at index BitNumber - 1. With BitNumber 3, the
		// list is ["", "", NameIn].
		for (int i = 0; i < BitNumber - 1; i++)
		{
			list.Add("");
		}
		list.Add(NameIn);
		if (AndOr.AndCheck)
		{
			text += "1";
		}
		if (AndOr.OrCheck)
		{
			text += "2";
		}
		text += bitSetting.CheckToCommand();
		text2 += bitSetting.ComboToCommand();
		for (int j = text.Length; j < Common.D_BIT_Default.Length; j++)
		{
			text += "0";
		}
		num = bitSetting.BitNumberEdit - 1;
		FrmMain.multiselectSave(text, num);
		FrmMain.onoff_multiselectSave(text2, num);
		FrmMain.undo_redo_setting();
		// The monitor slot is replaced and shown while holding the lock on Common.g_Comm.
		lock (Common.g_Comm)
		{
			Common.frmNewCheckMonitor[BitNumber - 1] = new FrmNewCheckMonitor();
			Common.frmNewCheckMonitor[BitNumber - 1].OutNo = BitNumber;
			Common.frmNewCheckMonitor[BitNumber - 1].InName = INmemo;
			Common.frmNewCheckMonitor[BitNumber - 1].OutName = OUTmemo;
			Common.frmNewCheckMonitor[BitNumber - 1].FlgName = FLAGmemo;
			Common.frmNewCheckMonitor[BitNumber - 1].CheckName = list;
			Common.frmNewCheckMonitor[BitNumber - 1].CheckOn = 2;
			Common.frmNewCheckMonitor[BitNumber - 1].ListUp = true;
			Common.frmNewCheckMonitor[BitNumber - 1].nShowFlgIn = 1;
			Common.frmNewCheckMonitor[BitNumber - 1].Show();
		}
	}

	private void bitSetting_Load(object sender, EventArgs e)
	{
	}

	private void FrmBit_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Closing this dialog in any way also closes this bit's monitor, if one is stored.
		if (Common.frmNewCheckMonitor[BitNumber - 1] != null)
		{
			Common.frmNewCheckMonitor[BitNumber - 1].Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RalleRia.FrmBit));
		this.label1 = new System.Windows.Forms.Label();
		this.btnList = new System.Windows.Forms.Button();
		this.AndOr = new RalleRia.BitSettingAndOr();
		this.bitSetting = new RalleRia.BitSetting();
		this.button2 = new RalleRia.RoundButtonCenter();
		this.btnOK = new RalleRia.RoundButtonCenter();
		base.SuspendLayout();
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(605, 59);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(58, 12);
		this.label1.TabIndex = 2;
		this.label1.Text = "BitSelect1";
		this.label1.Visible = false;
		this.btnList.Location = new System.Drawing.Point(490, 575);
		this.btnList.Name = "btnList";
		this.btnList.Size = new System.Drawing.Size(100, 45);
		this.btnList.TabIndex = 17;
		this.btnList.Tag = "00931";
		this.btnList.Text = "設定一覧";
		this.btnList.UseVisualStyleBackColor = true;
		this.btnList.Click += new System.EventHandler(btnList_Click);
		this.AndOr.AndCheck = true;
		this.AndOr.BackColor = System.Drawing.Color.Transparent;
		this.AndOr.Location = new System.Drawing.Point(21, 568);
		this.AndOr.Name = "AndOr";
		this.AndOr.OrCheck = false;
		this.AndOr.Size = new System.Drawing.Size(101, 71);
		this.AndOr.TabIndex = 16;
		this.bitSetting.BackColor = System.Drawing.Color.White;
		this.bitSetting.BitNumberEdit = 0;
		this.bitSetting.DisplayDataEdit = "10000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		this.bitSetting.DisplayONOFFEdit = "000000000000000000000000000000000000000000000000000000000000000000000000";
		this.bitSetting.Location = new System.Drawing.Point(0, 0);
		this.bitSetting.Name = "bitSetting";
		this.bitSetting.Size = new System.Drawing.Size(810, 559);
		this.bitSetting.TabIndex = 15;
		this.bitSetting.Load += new System.EventHandler(bitSetting_Load);
		this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.button2.BackColor = System.Drawing.Color.Transparent;
		this.button2.BorderColor = System.Drawing.Color.Orange;
		this.button2.ButtonText = "キャンセル";
		this.button2.CornerR = 5;
		this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.button2.FocusColor = System.Drawing.Color.CornflowerBlue;
		this.button2.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
		this.button2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.button2.HighLightColor = System.Drawing.Color.CornflowerBlue;
		this.button2.Location = new System.Drawing.Point(631, 582);
		this.button2.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
		this.button2.Name = "button2";
		this.button2.Padding = new System.Windows.Forms.Padding(2);
		this.button2.ShadowSize = 0;
		this.button2.Size = new System.Drawing.Size(84, 28);
		this.button2.SurfaceColor = System.Drawing.Color.CornflowerBlue;
		this.button2.TabIndex = 13;
		this.button2.Tag = "00911";
		this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(button2_MouseDown);
		this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.btnOK.BackColor = System.Drawing.Color.Transparent;
		this.btnOK.BorderColor = System.Drawing.Color.Orange;
		this.btnOK.ButtonText = "OK";
		this.btnOK.CornerR = 5;
		this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
		this.btnOK.FocusColor = System.Drawing.Color.CornflowerBlue;
		this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
		this.btnOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.btnOK.HighLightColor = System.Drawing.Color.CornflowerBlue;
		this.btnOK.Location = new System.Drawing.Point(307, 570);
		this.btnOK.Margin = new System.Windows.Forms.Padding(11, 8, 11, 8);
		this.btnOK.Name = "btnOK";
		this.btnOK.Padding = new System.Windows.Forms.Padding(2);
		this.btnOK.ShadowSize = 0;
		this.btnOK.Size = new System.Drawing.Size(134, 54);
		this.btnOK.SurfaceColor = System.Drawing.Color.CornflowerBlue;
		this.btnOK.TabIndex = 0;
		this.btnOK.Tag = "00910";
		this.btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(btnOK_MouseDown);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.BackColor = System.Drawing.Color.White;
		base.ClientSize = new System.Drawing.Size(824, 664);
		base.Controls.Add(this.btnList);
		base.Controls.Add(this.AndOr);
		base.Controls.Add(this.bitSetting);
		base.Controls.Add(this.button2);
		base.Controls.Add(this.btnOK);
		base.Controls.Add(this.label1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FrmBit";
		this.Text = "FrmBit";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmBit_FormClosing);
		base.Load += new System.EventHandler(FrmBit_Load);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
