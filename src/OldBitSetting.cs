/*
 * Builds a grid of IN, OUT and FLAG checkboxes and converts between their ticked states and a hex
 * string. The counts and memo lists are set through the Edit properties before the control loads.
 * The Load handler then creates one named checkbox per entry and decodes DisplayDataEdit to tick
 * them. Every later lookup goes through checkGet, which finds a box by its generated name. That
 * naming scheme ties together loading, decoding, the all-boxes, relabelling in MemoChange and
 * encoding in CheckToCommand. Each byte holds eight entries, lowest bit first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace RalleRia
{
    public partial class OldBitSetting : UserControl
    {
        /// <summary>
        /// Field layout of the first 49-character chunk: AndOr is one character and each later
        /// member is a two-character hex byte. A FLAGDataN member covers flags N to N+7. Num (25)
        /// sizes the split array.
        /// </summary>
        private enum ReadData1
        {
            AndOr = 0,
            INData1,
            INData2,
            OUTData1,
            OUTData2,
            FLAGData1,
            FLAGData9,
            FLAGData17,
            FLAGData25,
            FLAGData33,
            FLAGData41,
            FLAGData49,
            FLAGData57,
            FLAGData65,
            FLAGData73,
            FLAGData81,
            FLAGData89,
            FLAGData97,
            FLAGData105,
            FLAGData113,
            FLAGData121,
            FLAGData129,
            FLAGData137,
            FLAGData145,
            FLAGData153,
            Num,
        }
        /// <summary>
        /// The 24 two-character bytes of the second 48-character chunk, continuing the flags from
        /// 161 in steps of eight.
        /// </summary>
        private enum ReadData2
        {
            FLAGData161 = 0,
            FLAGData169,
            FLAGData177,
            FLAGData185,
            FLAGData193,
            FLAGData201,
            FLAGData209,
            FLAGData217,
            FLAGData225,
            FLAGData233,
            FLAGData241,
            FLAGData249,
            FLAGData257,
            FLAGData265,
            FLAGData273,
            FLAGData281,
            FLAGData289,
            FLAGData297,
            FLAGData305,
            FLAGData313,
            FLAGData321,
            FLAGData329,
            FLAGData337,
            FLAGData345,
            Num,
        }
        /// <summary>
        /// The same pattern for the third chunk: 20 two-character fields, matching the 40
        /// characters DataGet cuts for it.
        /// </summary>
        private enum ReadData3
        {
            FLAGData353 = 0,
            FLAGData361,
            FLAGData369,
            FLAGData377,
            FLAGData385,
            FLAGData393,
            FLAGData401,
            FLAGData409,
            FLAGData417,
            FLAGData425,
            FLAGData433,
            FLAGData441,
            FLAGData449,
            FLAGData457,
            FLAGData465,
            FLAGData473,
            FLAGData481,
            FLAGData489,
            FLAGData497,
            FLAGData505,
            Num,
        }

        /// <summary>
        /// Memo text per entry, indexed from 0. Each list needs at least as many items as its
        /// count, because Load and MemoChange index it up to that count.
        /// </summary>
        private List<string> INMemo;
        private List<string> OUTMemo;
        private List<string> FLAGMemo;
        private int IN_Num;
        private int OUT_Num;
        private int FLAG_Num;
        /// <summary>
        /// Rows per flag column. Flags are built and toggled in whole columns only, so FLAG_Num 256
        /// gives 16 columns of 16.
        /// </summary>
        private int FLAG_Num_colum;
        /// <summary>
        /// 137 characters: a leading 1 in the AndOr position and zero in every byte, so no box
        /// starts ticked.
        /// </summary>
        private string DisplayDataDefault = "10000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";

        /// <summary>
        /// These setters must be assigned before Load, which reads them once to build the boxes.
        /// MemoChange reads the memo lists again to relabel.
        /// </summary>
        public List<string> INMemoEdit
        {
            set { INMemo = value; }
        }
        public List<string> OUTMemoEdit
        {
            set { OUTMemo = value; }
        }
        public List<string> FLAGMemoEdit
        {
            set { FLAGMemo = value; }
        }
        public int IN_NumEdit
        {
            set { IN_Num = value; }
        }
        public int OUT_NumEdit
        {
            set { OUT_Num = value; }
        }
        public int FLAG_NumEdit
        {
            set { FLAG_Num = value; }
        }
        /// <summary>
        /// The encoded check states decoded at load. DataGet pads it in place with trailing zeros.
        /// </summary>
        public string DisplayDataEdit { get; set; } = "";
        public int BitNumberEdit { get; set; }

        /// <summary>
        /// Starts with empty lists and zero counts, so a control loaded without setup creates no
        /// entry boxes.
        /// </summary>
        public OldBitSetting()
        {
            InitializeComponent();
            INMemo = new List<string>();
            OUTMemo = new List<string>();
            FLAGMemo = new List<string>();
            IN_Num = 0;
            OUT_Num = 0;
            FLAG_Num = 0;
            FLAG_Num_colum = 16;
            DisplayDataEdit = DisplayDataDefault;
            BitNumberEdit = 0;
        }
        /// <summary>
        /// Each box is named as a prefix plus a zero-padded number, such as CheckBoxIn01 or
        /// CheckBoxFlg001, so checkGet can find it later. Its text uses the unpadded number, plus
        /// the memo in brackets when one exists, e.g. IN3(memo).
        /// </summary>
        private void BitSetting_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < IN_Num; i++)
            {
                CheckBox mychk = new CheckBox();

                mychk.AutoSize = false;
                mychk.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);

                mychk.AutoEllipsis = true;
                mychk.Height = 28;
                mychk.Width = 100;
                mychk.TextAlign = ContentAlignment.MiddleLeft;
                mychk.Name = "CheckBoxIn" + (i + 1).ToString("D2");
                if (INMemo[i] != "")
                {
                    mychk.Text = "IN" + (i + 1).ToString() + "(" + INMemo[i] + ")";
                }
                else
                {
                    mychk.Text = "IN" + (i + 1).ToString();
                }
                // Rows are 28 pixels tall with a growing one-pixel gap and start below the
                // all-box: i = 0 lands at y 28, i = 1 at y 57.
                mychk.Location = new Point(20, (i + 1) * (mychk.Height) + i);
                GrpIn.Controls.Add(mychk);
            }
            for (int i = 0; i < OUT_Num; i++)
            {
                CheckBox mychk = new CheckBox();
                mychk.AutoSize = false;
                mychk.AutoEllipsis = true;
                mychk.Height = 28;
                mychk.Width = 100;
                mychk.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                mychk.Name = "CheckBoxOut" + (i + 1).ToString("D2");
                mychk.TextAlign = ContentAlignment.MiddleLeft;
                if (OUTMemo[i] != "")
                {
                    mychk.Text = "OUT" + (i + 1).ToString() + "(" + OUTMemo[i] + ")";
                }
                else
                {
                    mychk.Text = "OUT" + (i + 1).ToString();
                }
                mychk.Location = new Point(20, (i + 1) * (mychk.Height) + i);
                GrpOut.Controls.Add(mychk);
            }
            // Flags fill columns of FLAG_Num_colum rows: flag n sits in column j = (n - 1) / 16
            // and row i = (n - 1) % 16.
            for (int j = 0; j < FLAG_Num / FLAG_Num_colum; j++)
            {
                for (int i = 0; i < FLAG_Num_colum; i++)
                {
                    CheckBox mychk = new CheckBox();
                    mychk.AutoSize = false;
                    mychk.AutoEllipsis = true;
                    mychk.Height = 28;
                    mychk.Width = 100;
                    mychk.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                    mychk.TextAlign = ContentAlignment.MiddleLeft;
                    if (FLAGMemo[i + j * FLAG_Num_colum] != "")
                    {
                        mychk.Text = "FLAG" + (i + 1 + j * FLAG_Num_colum).ToString() + "(" + FLAGMemo[i + j * FLAG_Num_colum] + ")";
                    }
                    else
                    {
                        mychk.Text = "FLAG" + (i + 1 + j * FLAG_Num_colum).ToString();
                    }
                    mychk.Name = "CheckBoxFlg" + (i + 1 + j * FLAG_Num_colum).ToString("D3");
                    if (j > 0)
                    {
                        // Columns are 120 pixels apart (box width plus 20), so FLAG17 (j = 1, i =
                        // 0) lands at (140, 28).
                        mychk.Location = new Point(20 + (20 + mychk.Width) * j, (i + 1) * (mychk.Height) + i);
                    }
                    else
                    {
                        mychk.Location = new Point(20, (i + 1) * (mychk.Height) + i);

                    }
                    GrpFlg.Controls.Add(mychk);
                    
                }
               
            }
            // Decoding comes last because it looks up the boxes just created. Ticking them here
            // also fires CheckBox_CheckedChanged, which makes their text bold.
            CheckDataDisplay();
            
        }

        /// <summary>
        /// Bold marks a ticked entry. A new 9-point font is created on every change.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                ((CheckBox)sender).Font = new Font("MS UI Gothic", 9, FontStyle.Bold);
            }
            else
            {
                ((CheckBox)sender).Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Splits the padded string into hex bytes and ticks each box whose bit is set, unticking
        /// the rest. Bits with no matching box, such as those beyond IN_Num, are skipped because
        /// checkGet returns null for them.
        /// </summary>
        private void CheckDataDisplay()
        {
            string[] C_Data = new string[3];
            string[] ReadDataStrSplit1 = new string[(int)ReadData1.Num];
            string[] ReadDataStrSplit2 = new string[(int)ReadData2.Num];
            int normalON = 0;
            int outON = 0;
            int flgON = 0;
            string kind = "";

            C_Data = DataGet();
            // Runs i = 0..24. Field 0 is the single AndOr character, and field i starts at
            // position 2i - 1, so field 1 is characters 1-2 and field 24 is characters 47-48.
            for (int i = 0; i <= C_Data[0].Length / 2; i++)
            {
                if (i == 0)
                {
                    ReadDataStrSplit1[i] = C_Data[0].Substring(i, 1);
                }
                else
                {
                    ReadDataStrSplit1[i] = C_Data[0].Substring(i * 2 - 1, 2);
                }
            }
            // The second chunk has no leading single character, so field i starts at 2i.
            for (int i = 0; i < C_Data[1].Length / 2; i++)
            {
                ReadDataStrSplit2[i] = C_Data[1].Substring(i * 2, 2);
            }
            string SpitData = "";
            int x = 0;
            kind = "CheckBoxIn";
            for (int i = (int)ReadData1.INData1; i <= (int)ReadData1.INData2; i++)
            {
                SpitData = ReadDataStrSplit1[i];
                for (int j = 0; j < 8; j++)
                {
                    CheckBox check = checkGet(kind, (j + 1 + x * 8).ToString("D2"));
                    if (check != null)
                    {
                        // Bit j of byte x maps to box j + 1 + 8x. Byte 05 in INData1 ticks IN01
                        // and IN03; byte 01 in INData2 ticks IN09.
                        if ((Convert.ToInt64(SpitData, 16) & Convert.ToInt64(Math.Pow(2, j))) > 0)
                        {
                            check.Checked = true;
                            normalON++;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                    }
                }
                x++;
            }
            // The all-box is only ticked here, when the number of ticked boxes equals the count.
            // Ticking it runs chkInAll_CheckedChanged, which sets the same boxes again.
            if (normalON == IN_Num)
            {
                chkInAll.Checked = true;
            }
            x = 0;
            kind = "CheckBoxOut";
            for (int i = (int)ReadData1.OUTData1; i <= (int)ReadData1.OUTData2; i++)
            {
                SpitData = ReadDataStrSplit1[i];
                for (int j = 0; j < 8; j++)
                {
                    CheckBox check = checkGet(kind, (j + 1 + x * 8).ToString("D2"));
                    if (check != null)
                    {
                        if ((Convert.ToInt64(SpitData, 16) & Convert.ToInt64(Math.Pow(2, j))) > 0)
                        {
                            check.Checked = true;
                            outON++;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                    }
                }
                x++;
            }
            if (outON == OUT_Num)
            {
                chkOutAll.Checked = true;
            }

            // x keeps counting across both flag loops. The 20 bytes in the first chunk give flags
            // 1-160, and the next loop carries on from flag 161.
            x = 0;
            kind = "CheckBoxFlg";
            for (int i = (int)ReadData1.FLAGData1; i <= (int)ReadData1.FLAGData153; i++)
            {
                SpitData = ReadDataStrSplit1[i];
                for (int j = 0; j < 8; j++)
                {
                    CheckBox check = checkGet(kind, (j + 1 + x * 8).ToString("D3"));
                    if (check != null)
                    {
                        if ((Convert.ToInt64(SpitData, 16) & Convert.ToInt64(Math.Pow(2, j))) > 0)
                        {
                            check.Checked = true;
                            flgON++;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                    }
                }
                x++;
            }
            // Only FLAGData161 to FLAGData249 of the second chunk are read, so decoding ends at
            // flag 256.
            for (int i = (int)ReadData2.FLAGData161; i <= (int)ReadData2.FLAGData249; i++)
            {
                SpitData = ReadDataStrSplit2[i];
                for (int j = 0; j < 8; j++)
                {
                    CheckBox check = checkGet(kind, (j + 1 + x * 8).ToString("D3"));
                    if (check != null)
                    {
                        if ((Convert.ToInt64(SpitData, 16) & Convert.ToInt64(Math.Pow(2, j))) > 0)
                        {
                            check.Checked = true;
                            flgON++;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                    }
                }
                x++;
            }
            if (flgON == FLAG_Num)
            {
                chkFlgAll.Checked = true;
            }

        }
        /// <summary>
        /// Appends zeros one at a time until the length is 137, writing the result back to
        /// DisplayDataEdit. It then cuts the string into chunks of 49, 48 and 40 characters.
        /// </summary>
        private string[] DataGet()
        {
            string[] C_Data = new string[3];

            while (DisplayDataEdit.Length != 137)
            {
                DisplayDataEdit += "0";
            }
            C_Data[0] = DisplayDataEdit.Substring(0, 49);
            C_Data[1] = DisplayDataEdit.Substring(49, 48);
            C_Data[2] = DisplayDataEdit.Substring(97, 40);
            return C_Data;
        }

        /// <summary>
        /// Searches all nested controls for the name CheckKind followed by No, returning the first
        /// match or null. The all-boxes carry their prefix only in Tag, not in Name, so they never
        /// match.
        /// </summary>
        public CheckBox checkGet(string CheckKind, string No)
        {

            Control[] _check;
            CheckBox _Return = null;
            _check = this.Controls.Find(CheckKind + No, true);
            if (_check.Length != 0)
            {
                _Return = (CheckBox)_check[0];
            }
            return _Return;
        }

        /// <summary>
        /// Copies the all-box state to IN01 onward. It expects Load to have created all IN_Num
        /// boxes before it fires.
        /// </summary>
        private void chkInAll_CheckedChanged(object sender, EventArgs e)
        {
            string kind = "CheckBoxIn";
            CheckBox check = new CheckBox();
            for (int i = 0; i < IN_Num; i++)
            {
                check = checkGet(kind, (i + 1).ToString("D2"));
                if (chkInAll.Checked)
                {
                    check.Checked = true;
                }
                else
                {
                    check.Checked = false;
                }
            }
        }

        private void chkOutAll_CheckedChanged(object sender, EventArgs e)
        {
            string kind = "CheckBoxOut";
            CheckBox check = new CheckBox();
            for (int i = 0; i < OUT_Num; i++)
            {
                check = checkGet(kind, (i + 1).ToString("D2"));
                if (chkOutAll.Checked)
                {
                    check.Checked = true;
                }
                else
                {
                    check.Checked = false;
                }
            }
        }

        /// <summary>
        /// Walks the same whole columns that Load created, numbering flags 1 upward with
        /// three-digit padding.
        /// </summary>
        private void chkFlgAll_CheckedChanged(object sender, EventArgs e)
        {
            string kind = "CheckBoxFlg";
            CheckBox check = new CheckBox();
            for (int j = 0; j < FLAG_Num / FLAG_Num_colum; j++)
            {
                for (int i = 0; i < FLAG_Num_colum; i++)
                {
                    check = checkGet(kind, (i + 1 + j * FLAG_Num_colum).ToString("D3"));
                    if (chkFlgAll.Checked)
                    {
                        check.Checked = true;
                    }
                    else
                    {
                        check.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Relabels existing boxes after the memo lists change, using the same text rules as Load.
        /// It expects Load to have created the boxes first.
        /// </summary>
        public void MemoChange()
        {
            string kind = "CheckBoxIn";
            CheckBox check = new CheckBox();
            for (int i = 0; i < IN_Num; i++)
            {
                check = checkGet(kind, (i + 1).ToString("D2"));
                if (INMemo[i] != "")
                {
                    check.Text = "IN" + (i + 1).ToString() + "(" + INMemo[i] + ")";
                }
                else
                {
                    check.Text = "IN" + (i + 1).ToString();
                }
            }

            kind = "CheckBoxOut";
            check = new CheckBox();
            for (int i = 0; i < OUT_Num; i++)
            {
                check = checkGet(kind, (i + 1).ToString("D2"));
                if (OUTMemo[i] != "")
                {
                    check.Text = "OUT" + (i + 1).ToString() + "(" + OUTMemo[i] + ")";
                }
                else
                {
                    check.Text = "OUT" + (i + 1).ToString();
                }
            }

            kind = "CheckBoxFlg";
            check = new CheckBox();
            for (int j = 0; j < FLAG_Num / FLAG_Num_colum; j++)
            {
                for (int i = 0; i < FLAG_Num_colum; i++)
                {
                    check = checkGet(kind, (i + 1 + j * FLAG_Num_colum).ToString("D3"));
                    if (FLAGMemo[i + j * FLAG_Num_colum] != "")
                    {
                        check.Text = "FLAG" + (i + 1 + j * FLAG_Num_colum).ToString() + "(" + FLAGMemo[i + j * FLAG_Num_colum] + ")";
                    }
                    else
                    {
                        check.Text = "FLAG" + (i + 1 + j * FLAG_Num_colum).ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Packs the boxes into bytes, setting bit j of byte i when box j + 1 + 8i is ticked. It
        /// then writes 2 IN, 2 OUT and 32 FLAG bytes as uppercase hex, always 72 characters. This
        /// byte order matches what CheckDataDisplay reads after the AndOr character. Example: IN01
        /// and IN03 ticked give 05 as the first byte.
        /// </summary>
        public string CheckToCommand()
        {
            // The array sizes cap the counts: IN_Num and OUT_Num at 16 and FLAG_Num at 256. Only
            // whole groups of eight boxes are read.
            int[] normalON = new int[2];
            int[] outON = new int[2];
            int[] flgON = new int[32];
            string returnData = "";
            string kind = "";

            CheckBox check = new CheckBox();
            kind = "CheckBoxIn";
            for (int i = 0; i < IN_Num / 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    check = checkGet(kind, (j + 1 + i * 8).ToString("D2"));
                    if (check.Checked)
                    {
                        normalON[i] += (int)(Math.Pow(2, j));
                    }
                }
            }

            kind = "CheckBoxOut";
            for (int i = 0; i < OUT_Num / 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    check = checkGet(kind, (j + 1 + i * 8).ToString("D2"));
                    if (check.Checked)
                    {
                        outON[i] += (int)(Math.Pow(2, j));
                    }
                }
            }
            kind = "CheckBoxFlg";
            for (int i = 0; i < FLAG_Num / 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    check = checkGet(kind, (j + 1 + i * 8).ToString("D3"));
                    if (check.Checked)
                    {
                        flgON[i] += (int)(Math.Pow(2, j));
                    }
                }
            }

            // Unfilled slots stay zero and still emit 00, which keeps the output length fixed
            // whatever the counts.
            for (int i = 0; i < normalON.Length; i++)
            {
                returnData += normalON[i].ToString("X2");
            }
            for (int i = 0; i < outON.Length; i++)
            {
                returnData += outON[i].ToString("X2");
            }
            for (int i = 0; i < flgON.Length; i++)
            {
                returnData += flgON[i].ToString("X2");
            }

            return returnData;
        }

        /// <summary>
        /// Repaints the flag group on every scroll so its drawing follows the new scroll position.
        /// </summary>
        private void GrpFlg_Scroll(object sender, ScrollEventArgs e)
        {
            GrpFlg.Refresh();
        }


    }
}
