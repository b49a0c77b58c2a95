/*
 * Builds a user control with three scrollable groups, IN, OUT and FLAG, where each row is a check
 * box beside a combo box, and converts the state of those rows to and from hex strings. The host
 * sets the row counts and memo lists before the control loads. BitSetting_Load then creates the
 * rows with numbered names and fills them from DisplayDataEdit for the check boxes and
 * DisplayONOFFEdit for the combos. Every later method finds a row by rebuilding its name and
 * passing it to checkGet or comboGet, so the name prefixes and digit formats must agree
 * everywhere. CheckToCommand and ComboToCommand pack the rows back into the same byte layout the
 * fill methods read, and the header check box and combo of each group copy their state to every
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRia
{
    public partial class BitSetting : UserControl
    {
        /// <summary>
        /// Memo texts shown in parentheses after each row label, where index 0 belongs to row 1.
        /// When BitSetting_Load or MemoChange runs, each list must hold at least as many entries as
        /// the matching row count, or the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        List<string> INMemo = new List<string>();
        List<string> OUTMemo = new List<string>();
        List<string> FLAGMemo = new List<string>();  

        /// <summary>
        /// Set-only and stores the caller's list reference itself, so later edits to that list
        /// appear the next time MemoChange runs. The OUT and FLAG setters below behave the same
        /// way.
        /// </summary>
        public List<string> INMemoEdit
        {
            set { this.INMemo = value; }
        }

        public List<string> OUTMemoEdit
        {
            set { this.OUTMemo = value; }
        }

        public List<string> FLAGMemoEdit
        {
            set { this.FLAGMemo = value; }
        }

        /// <summary>
        /// Number of IN rows, read when BitSetting_Load builds the rows, so it must be set before
        /// the control loads. Changing it afterwards creates or removes no controls, but it does
        /// change how far the header handlers, MemoChange and the pack methods loop.
        /// </summary>
        int IN_Num;
        public int IN_NumEdit
        {
            set
            {
                this.IN_Num = value;
            }
        }

        /// <summary>
        /// Number of OUT rows, with the same timing rule as IN_Num.
        /// </summary>
        int OUT_Num;
        public int OUT_NumEdit
        {
            set
            {
                this.OUT_Num = value;
            }
        }

        /// <summary>
        /// Number of FLAG rows. Only whole columns of FLAG_Num_colum rows are built, so any
        /// remainder beyond a multiple of that size gets no controls.
        /// </summary>
        int FLAG_Num;
        public int FLAG_NumEdit
        {
            set
            {
                this.FLAG_Num = value;
            }
        }

        /// <summary>
        /// Rows per FLAG column. FLAG numbers run down a column first, so with 16 rows column i
        /// holds FLAG 16*i+1 to 16*i+16.
        /// </summary>
        int FLAG_Num_colum;

        public int BitNumberEdit
        {
            get;
            set;
        }

        /// <summary>
        /// Check-box state string. It holds one leading character, which is parsed into the AndOr
        /// slot but applied to no control here, followed by 36 bytes written as two hex digits
        /// each, 73 characters in all.
        /// </summary>
        public string DisplayDataEdit
        {
            get;
            set;
        } = "";

        string DisplayDataDefault = "10000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        /// <summary>
        /// Combo state string: 36 bytes as two hex digits each, 72 characters, with no leading
        /// character. A set bit selects combo index 0 and a clear bit selects index 1.
        /// </summary>
        public string DisplayONOFFEdit
        {
            get;
            set;
        } = "";

        /// <summary>
        /// DataGet の戻り値の添字: ReadData1 が先頭 49 文字、ReadData3 がその後の 24 文字
        /// </summary>
        enum ReadData
        {
            ReadData1,
            ReadData2,
            ReadData3,
        }

        /// <summary>
        /// Slots of the parsed first check-box block. Slot 0 holds the single leading character and
        /// slots 1 to 24 hold bytes: IN in 1-2, OUT in 3-4, and FLAG 1-160 in 5-24. Num is 25,
        /// which is the array size the parsers allocate.
        /// </summary>
        enum ReadData1
        {
            AndOr,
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
        /// Same byte order as ReadData1 but without the leading character, so IN sits in 0-1, OUT
        /// in 2-3 and FLAG 1-160 in 4-23. Num*2 = 48 is the length DataGet_ONOFF cuts for the first
        /// block.
        /// </summary>
        enum ReadData1_ONOFF
        {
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
        /// Num (24) sizes the second-block array in the check-box parsers, but the 24-character
        /// second block only fills its first 12 slots.
        /// </summary>
        enum ReadData2
        {
            FLAGData161,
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
        /// Twelve bytes for FLAG 161-256; Num*2 = 24 is the length DataGet_ONOFF cuts after the
        /// first 48 characters.
        /// </summary>
        enum ReadData2_ONOFF
        {
            FLAGData161,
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
            Num,
        }

        enum ReadData3
        {
            FLAGData353,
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
        /// Starts with zero rows of every kind and with the state strings from Common, so a control
        /// that is never configured builds no rows when it loads.
        /// </summary>
        public BitSetting()
        {
            InitializeComponent();

            INMemo = new List<string>();
            OUTMemo = new List<string>();
            FLAGMemo = new List<string>();
            IN_Num = 0;
            OUT_Num = 0;
            FLAG_Num = 0;
            // Sixteen rows per FLAG column. BitSetting_Load, chkFlgAll_CheckedChanged and
            // MemoChange all divide FLAG_Num by this value, so they agree on which FLAG rows
            // exist.
            FLAG_Num_colum = 16;
            DisplayDataEdit = Common.D_BIT_Default;
            DisplayONOFFEdit = Common.D_BIT_ONOFF_Default;
            BitNumberEdit = 0;
        }

        /// <summary>
        /// Builds every row once, using the counts and memo lists set before loading, then fills
        /// the rows from the two state strings. The fill has to come last because it finds each
        /// control by its generated name.
        /// </summary>
        private void BitSetting_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < IN_Num; i++)
            {
                CheckBox chk = new CheckBox();
                chk.AutoSize = false;
                chk.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
                chk.AutoEllipsis = true;
                chk.Height = 28;
                chk.Width = 60;
                chk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // The name is the lookup key for every later method: the prefix plus the row
                // number in two digits, so row 3 becomes CheckBoxIn03. Two digits cover the 16 IN
                // rows that two bytes can describe.
                chk.Name = "CheckBoxIn" + (i + 1).ToString("D2");
                // A non-empty memo is shown as IN3(memo); an empty one leaves just IN3. MemoChange
                // uses the same format.
                if (INMemo[i] != "")
                {
                    chk.Text = "IN" + ((i + 1).ToString()) + "(" + INMemo[i] + ")";
                }
                else
                {
                    chk.Text = "IN" + ((i + 1).ToString());
                }
                // Rows are 28 pixels tall with a one-pixel gap, so zero-based row i sits at y =
                // 29*i + 28: row 1 at 28 and row 2 at 57. The band above row 1 holds the header
                // check box and combo.
                chk.Location = new System.Drawing.Point(20, ((i + 1) * chk.Height) + (i));
                this.GrpIn.Controls.Add(chk);

                cmbNotMouseWheel cmb = new cmbNotMouseWheel();
                cmb.SelectedIndexChanged += new System.EventHandler(comboBox_CheckedChanged);
                // Combo names follow the same pattern as the check boxes (ComboBoxIn03), which
                // lets comboGet pair a combo with its row number.
                cmb.Name = "ComboBoxIn" + (i + 1).ToString("D2");
                cmb.Width = 55;
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Placed to the right of its 60-pixel check box and three pixels lower, to line up
                // with the label text.
                cmb.Location = new System.Drawing.Point(80, ((i + 1) * chk.Height) + (i) + 3);
                this.GrpIn.Controls.Add(cmb);
            }

            // OUT rows repeat the IN layout, with 70-pixel check boxes and the combo at x = 90.
            for (int i = 0; i < OUT_Num; i++)
            {
                CheckBox chk = new CheckBox();
                chk.AutoSize = false;
                chk.AutoEllipsis = true;
                chk.Height = 28;
                chk.Width = 70;
                chk.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
                chk.Name = "CheckBoxOut" + (i + 1).ToString("D2");
                chk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                if (OUTMemo[i] != "")
                {
                    chk.Text = "OUT" + ((i + 1).ToString()) + "(" + OUTMemo[i] + ")";
                }
                else
                {
                    chk.Text = "OUT" + ((i + 1).ToString());
                }

                chk.Location = new System.Drawing.Point(20, ((i + 1) * chk.Height) + (i));
                this.GrpOut.Controls.Add(chk);

                cmbNotMouseWheel cmb = new cmbNotMouseWheel();
                cmb.SelectedIndexChanged += new System.EventHandler(comboBox_CheckedChanged);
                cmb.Name = "ComboBoxOut" + (i + 1).ToString("D2");
                cmb.Width = 55;
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Location = new System.Drawing.Point(90, ((i + 1) * chk.Height) + (i) + 3);
                this.GrpOut.Controls.Add(cmb);
            }

            // Integer division drops a partial column: with FLAG_Num 40 there are two columns, so
            // only the 32 rows FLAG001 to FLAG032 are created.
            for (int i = 0; i < FLAG_Num / FLAG_Num_colum; i++)
            {
                for (int j = 0; j < FLAG_Num_colum; j++)
                {
                    CheckBox chk = new CheckBox();
                    chk.AutoSize = false;
                    chk.AutoEllipsis = true;
                    chk.Height = 28;
                    chk.Width = 85;
                    chk.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
                    chk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    // j + i*16 is the zero-based FLAG row number; for example, column 1, row 2 is
                    // FLAG019 and uses FLAGMemo[18].
                    if (FLAGMemo[j + (i * FLAG_Num_colum)] != "")
                    {
                        chk.Text = "FLAG" + ((j + 1 + (i * FLAG_Num_colum)).ToString()) + "(" + FLAGMemo[j + (i * FLAG_Num_colum)] + ")";
                    }
                    else
                    {
                        chk.Text = "FLAG" + ((j + 1 + (i * FLAG_Num_colum)).ToString());
                    }
                    // Three digits are used because FLAG rows can reach 256, which is the 32 FLAG
                    // bytes in the state strings.
                    chk.Name = "CheckBoxFlg" + (j + 1 + (i * FLAG_Num_colum)).ToString("D3");

                    cmbNotMouseWheel cmb = new cmbNotMouseWheel();
                    cmb.SelectedIndexChanged += new System.EventHandler(comboBox_CheckedChanged);
                    cmb.Name = "ComboBoxFlg" + (j + 1 + (i * FLAG_Num_colum)).ToString("D3");
                    cmb.Width = 55;
                    // Each column is a check box, a combo and a 5-pixel gap, 145 pixels wide, so
                    // column 1 starts at x = 155 and column 2 at x = 300. GrpFlg has AutoScroll
                    // on, so columns past its width scroll into view.
                    if (i > 0)
                    {
                        chk.Location = new System.Drawing.Point(10 + ((chk.Width + cmb.Width + 5) * i), ((j + 1) * chk.Height) + (j));
                    }
                    else
                    {
                        chk.Location = new System.Drawing.Point(10, ((j + 1) * chk.Height) + (j));
                    }
                    // The combo starts where the check box ends (its x + 85) and sits two pixels
                    // lower.
                    cmb.Location = new System.Drawing.Point(chk.Right, (chk.Top) + 2);
                    this.GrpFlg.Controls.Add(chk);
                    this.GrpFlg.Controls.Add(cmb);
                }
            }

            // Check boxes are filled first and combos second, and each reads its own state string.
            CheckDataDisplay();
            ComboDataDisplay();
        }

        /// <summary>
        /// Shows a checked row in bold and an unchecked row in regular type. It also fires when the
        /// fill methods or the header handlers set Checked, so loaded state gets bolded as well.
        /// </summary>
        void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)(sender)).Checked)
            {
                ((CheckBox)(sender)).Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Bold);
            }
            else
            {
                ((CheckBox)(sender)).Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular);
            }
        }

        void comboBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes every check box from DisplayDataEdit. Bit k (0-7) of byte b within a group
        /// drives row b*8+k+1; for example, IN byte "05" (binary 101) checks IN01 and IN03 and
        /// clears IN02 and IN04-IN08. Bits without a matching control are skipped. When the number
        /// of checked rows equals the group size, the header box is checked, and its handler then
        /// checks every row of that group. The header is never cleared here.
        /// </summary>
        public void CheckDataDisplay()
        {
            string[] DataBuf = new string[3];
            string[] DataChange = new string[(int)ReadData1.Num];
            string[] DataChange2 = new string[(int)ReadData2.Num];
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            string easyString = "";

            DataBuf = DataGet();



            // A length of 49 gives 49/2 = 24, so i runs from 0 to 24 inclusive. At i = 0 the
            // single leading character is taken; at i = 1 characters 1-2 are read, and at i = 24
            // characters 47-48.
            for (int i = 0; i <= DataBuf[(int)ReadData.ReadData1].Length / 2; i++)
            {
                if (i == 0)
                {
                    DataChange[(int)ReadData1.AndOr] = DataBuf[(int)ReadData.ReadData1].Substring(i, 1);
                }
                else
                {
                    DataChange[i] = DataBuf[(int)ReadData.ReadData1].Substring((i * 2) - 1, 2);
                }
            }

            // The 24-character second block becomes 12 bytes in DataChange2[0..11], which cover
            // FLAG 161 to 256.
            for (int i = 0; i < DataBuf[(int)ReadData.ReadData3].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[(int)ReadData.ReadData3].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //IN
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "CheckBoxIn";
                for (int k = 1; k <= 2; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            // CycleAdd counts how many bytes this group has already used, so the
                            // second IN byte starts at row 9.
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (checkBox != null)
                            {
                                // Convert.ToInt64 with base 16 reads the pair as hex in either
                                // letter case and throws FormatException on other characters. The
                                // masks 1 << i run from 1 to 128.
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                // Only existing rows that end up checked are counted. With IN_Num 0 the count of 0
                // still matches, so the header box gets checked.
                if (num == IN_Num)
                {
                    chkInAll.Checked = true;
                }
            }
            //OUT
            CycleAdd = 0;
            {
                easyString = "CheckBoxOut";
                for (int k = 3; k <= 4; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num2++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num2 == OUT_Num)
                {
                    chkOutAll.Checked = true;
                }
            }

            //FLAG
            CycleAdd = 0;
            {
                easyString = "CheckBoxFlg";
                // Bytes 5 to 24 cover FLAG001 to FLAG160. CycleAdd is not reset before the next
                // loop, so DataChange2[0] continues at FLAG161.
                for (int k = 5; k <= 24; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num3++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                for (int k = 0; k <= 11; k++)
                {
                    DataBufEasy = DataChange2[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            // CycleAdd starts this loop at 20, so the first bit here maps to row
                            // 20*8+1 = 161 and the last byte ends at row 256.
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num3++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                // num3 accumulates over both FLAG loops, so it is compared with the whole FLAG
                // count.
                if (num3 == FLAG_Num)
                {
                    chkFlgAll.Checked = true;
                }
            }
        }

        /// <summary>
        /// Refreshes only the IN check boxes, using the same parsing, bit-to-row mapping and header
        /// rule as CheckDataDisplay. This lets a caller update one group after changing
        /// DisplayDataEdit.
        /// </summary>
        public void CheckDataDisplayIn()
        {
            string[] DataBuf = new string[3];
            string[] DataChange = new string[(int)ReadData1.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet();

            for (int i = 0; i <= DataBuf[(int)ReadData.ReadData1].Length / 2; i++)
            {
                if (i == 0)
                {
                    DataChange[(int)ReadData1.AndOr] = DataBuf[(int)ReadData.ReadData1].Substring(i, 1);
                }
                else
                {
                    DataChange[i] = DataBuf[(int)ReadData.ReadData1].Substring((i * 2) - 1, 2);
                }
            }

            string DataBufEasy;
            int CycleAdd;

            //IN
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "CheckBoxIn";
                for (int k = 1; k <= 2; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == IN_Num)
                {
                    chkInAll.Checked = true;
                }
            }
        }

        /// <summary>
        /// Refreshes only the OUT check boxes from bytes 3 and 4 of the first block, with the same
        /// header rule.
        /// </summary>
        public void CheckDataDisplayOut()
        {
            string[] DataBuf = new string[3];
            string[] DataChange = new string[(int)ReadData1.Num];
            string[] DataChange2 = new string[(int)ReadData2.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet();

            for (int i = 0; i <= DataBuf[(int)ReadData.ReadData1].Length / 2; i++)
            {
                if (i == 0)
                {
                    DataChange[(int)ReadData1.AndOr] = DataBuf[(int)ReadData.ReadData1].Substring(i, 1);
                }
                else
                {
                    DataChange[i] = DataBuf[(int)ReadData.ReadData1].Substring((i * 2) - 1, 2);
                }
            }

            for (int i = 0; i < DataBuf[(int)ReadData.ReadData3].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[(int)ReadData.ReadData3].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //OUT
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "CheckBoxOut";
                for (int k = 3; k <= 4; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == OUT_Num)
                {
                    chkOutAll.Checked = true;
                }
            }

        }

        /// <summary>
        /// Refreshes only the FLAG check boxes from both blocks, using the same continuation of
        /// CycleAdd from FLAG160 to FLAG161.
        /// </summary>
        public void CheckDataDisplayFlg()
        {
            string[] DataBuf = new string[3];
            string[] DataChange = new string[(int)ReadData1.Num];
            string[] DataChange2 = new string[(int)ReadData2.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet();

            for (int i = 0; i <= DataBuf[(int)ReadData.ReadData1].Length / 2; i++)
            {
                if (i == 0)
                {
                    DataChange[(int)ReadData1.AndOr] = DataBuf[(int)ReadData.ReadData1].Substring(i, 1);
                }
                else
                {
                    DataChange[i] = DataBuf[(int)ReadData.ReadData1].Substring((i * 2) - 1, 2);
                }
            }

            for (int i = 0; i < DataBuf[(int)ReadData.ReadData3].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[(int)ReadData.ReadData3].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //FLAG
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "CheckBoxFlg";
                for (int k = 5; k <= 24; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                for (int k = 0; k <= 11; k++)
                {
                    DataBufEasy = DataChange2[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var checkBox = checkGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (checkBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    checkBox.Checked = true;
                                    num++;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == FLAG_Num)
                {
                    chkFlgAll.Checked = true;
                }
            }

        }

        /// <summary>
        /// Fills the combos from DisplayONOFFEdit. A set bit selects index 0 and a clear bit
        /// selects index 1, so every combo needs at least two items when this runs. Counting
        /// matches CheckDataDisplay, but setting a header combo to index 0 raises its
        /// SelectedIndexChanged whenever the index actually changes, and that handler copies index
        /// 0 to every row of the group.
        /// </summary>
        void ComboDataDisplay()
        {
            string[] DataBuf = new string[2];
            string[] DataChange = new string[(int)ReadData1_ONOFF.Num];
            string[] DataChange2 = new string[(int)ReadData2_ONOFF.Num];
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            string easyString = "";

            DataBuf = DataGet_ONOFF();

            // The 48-character first block splits into 24 bytes: IN in 0-1, OUT in 2-3 and FLAG
            // 1-160 in 4-23.
            for (int i = 0; i < DataBuf[0].Length / 2; i++)
            {
                DataChange[i] = DataBuf[0].Substring(i * 2, 2);
            }

            // The 24-character second block gives the 12 bytes for FLAG 161-256.
            for (int i = 0; i < DataBuf[1].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[1].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //IN
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "ComboBoxIn";
                for (int k = 0; k <= 1; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == IN_Num)
                {
                    cmbAllIn.SelectedIndex = 0;
                }
            }
            //OUT
            CycleAdd = 0;
            {
                easyString = "ComboBoxOut";
                for (int k = 2; k <= 3; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num2++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num2 == OUT_Num)
                {
                    cmbAllOut.SelectedIndex = 0;
                }
            }

            //FLAG
            CycleAdd = 0;
            {
                easyString = "ComboBoxFlg";
                // FLAG starts at byte 4 here, not 5 as in CheckDataDisplay, because this layout
                // has no leading character.
                for (int k = 4; k <= 23; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num3++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                // CycleAdd is still 20 from the loop above, so these twelve bytes continue at
                // FLAG161.
                for (int k = 0; k <= 11; k++)
                {
                    DataBufEasy = DataChange2[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num3++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                // The count covers both FLAG loops; when every existing FLAG combo is on index 0,
                // the header combo is set to 0 too.
                if (num3 == FLAG_Num)
                {
                    cmbAllFlg.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Updates only the IN combos from bytes 0 and 1, with the same index mapping and header
        /// rule as ComboDataDisplay.
        /// </summary>
        public void ComboDataDisplayIn()
        {
            string[] DataBuf = new string[2];
            string[] DataChange = new string[(int)ReadData1_ONOFF.Num];
            string[] DataChange2 = new string[(int)ReadData2_ONOFF.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet_ONOFF();

            for (int i = 0; i < DataBuf[0].Length / 2; i++)
            {
                DataChange[i] = DataBuf[0].Substring(i * 2, 2);
            }

            for (int i = 0; i < DataBuf[1].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[1].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //IN
            DataBufEasy = "";
            CycleAdd = 0;
            {
                easyString = "ComboBoxIn";
                for (int k = 0; k <= 1; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == IN_Num)
                {
                    cmbAllIn.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Updates only the OUT combos from bytes 2 and 3.
        /// </summary>
        public void ComboDataDisplayOut()
        {
            string[] DataBuf = new string[2];
            string[] DataChange = new string[(int)ReadData1_ONOFF.Num];
            string[] DataChange2 = new string[(int)ReadData2_ONOFF.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet_ONOFF();

            for (int i = 0; i < DataBuf[0].Length / 2; i++)
            {
                DataChange[i] = DataBuf[0].Substring(i * 2, 2);
            }

            for (int i = 0; i < DataBuf[1].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[1].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //OUT
            DataBufEasy = "";
            CycleAdd = 0;
            CycleAdd = 0;
            {
                easyString = "ComboBoxOut";
                for (int k = 2; k <= 3; k++)
                {
                    DataBufEasy = DataChange[k];
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D2"));
                            if (comboBox != null)
                            {
                                if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                                {
                                    comboBox.SelectedIndex = 0;
                                    num++;
                                }
                                else
                                {
                                    comboBox.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    CycleAdd++;
                }
                if (num == OUT_Num)
                {
                    cmbAllOut.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Updates only the FLAG combos from bytes 4-23 and then the twelve second-block bytes,
        /// numbering FLAG001 to FLAG256.
        /// </summary>
        public void ComboDataDisplayFlg()
        {
            string[] DataBuf = new string[2];
            string[] DataChange = new string[(int)ReadData1_ONOFF.Num];
            string[] DataChange2 = new string[(int)ReadData2_ONOFF.Num];
            int num = 0;
            string easyString = "";

            DataBuf = DataGet_ONOFF();

            for (int i = 0; i < DataBuf[0].Length / 2; i++)
            {
                DataChange[i] = DataBuf[0].Substring(i * 2, 2);
            }

            for (int i = 0; i < DataBuf[1].Length / 2; i++)
            {
                DataChange2[i] = DataBuf[1].Substring(i * 2, 2);
            }

            string DataBufEasy;
            int CycleAdd;

            //FLAG
            DataBufEasy = "";
            CycleAdd = 0;
            easyString = "ComboBoxFlg";
            // A set bit selects index 0 and a clear bit index 1, the same mapping ComboToCommand
            // reverses.
            for (int k = 4; k <= 23; k++)
            {
                DataBufEasy = DataChange[k];
                {
                    for (int i = 0; i < 8; i++)
                    {
                        var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                        if (comboBox != null)
                        {
                            if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                            {
                                comboBox.SelectedIndex = 0;
                                num++;
                            }
                            else
                            {
                                comboBox.SelectedIndex = 1;
                            }
                        }
                    }
                }
                CycleAdd++;
            }
            for (int k = 0; k <= 11; k++)
            {
                DataBufEasy = DataChange2[k];
                {
                    for (int i = 0; i < 8; i++)
                    {
                        var comboBox = comboGet(easyString, (i + 1 + CycleAdd * 8).ToString("D3"));
                        if (comboBox != null)
                        {
                            if ((Convert.ToInt64(DataBufEasy, 16) & (int)(1 << i)) > 0)
                            {
                                comboBox.SelectedIndex = 0;
                                num++;
                            }
                            else
                            {
                                comboBox.SelectedIndex = 1;
                            }
                        }
                    }
                }
                CycleAdd++;
            }
            if (num == FLAG_Num)
            {
                cmbAllFlg.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns a three-slot array in which the ReadData2 slot stays null; only the other two
        /// slots are ever read. A DisplayDataEdit shorter than 73 characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        string[] DataGet()
        {
            string[] return_value = new string[3];
            return_value[(int)ReadData.ReadData1] = DisplayDataEdit.Substring(0, 49);
            return_value[(int)ReadData.ReadData3] = DisplayDataEdit.Substring(49, 24);

            return return_value;
        }

        /// <summary>
        /// Cuts 24*2 = 48 characters and then the following 12*2 = 24. A DisplayONOFFEdit shorter
        /// than 72 characters throws ArgumentOutOfRangeException.
        /// </summary>
        string[] DataGet_ONOFF()
        {
            string[] return_value = new string[2];
            return_value[0] = DisplayONOFFEdit.Substring(0, (((int)ReadData1_ONOFF.Num * 0x2) + 0));
            return_value[1] = DisplayONOFFEdit.Substring(((int)ReadData1_ONOFF.Num * 0x2), (((int)ReadData2_ONOFF.Num * 0x2) + 0));

            return return_value;
        }

        /// <summary>
        /// Controls.Find with true searches the whole control tree, so it finds rows nested inside
        /// the group boxes. It matches Name rather than Tag, so a header box tagged CheckBoxIn
        /// never matches a row name. It returns the first match or null, and a match that is not a
        /// CheckBox would throw on the cast.
        /// </summary>
        public CheckBox checkGet(string CheckKind, string No)
        {
            Control[] retControls;
            CheckBox retCheckBox = null;

            retControls = Controls.Find(CheckKind + No, true);
            if (0 < retControls.Length)
            {
                retCheckBox = (CheckBox)retControls[0];
            }
            return retCheckBox;
        }

        /// <summary>
        /// Same lookup as checkGet for combo names. A caller that sets SelectedIndex on the result
        /// needs the row to exist, since a null return would throw.
        /// </summary>
        public ComboBox comboGet(string comboKind, string No)
        {
            Control[] retControls;
            ComboBox retcomboBox = null;

            retControls = Controls.Find(comboKind + No, true);
            if (0 < retControls.Length)
            {
                retcomboBox = (ComboBox)retControls[0];
            }
            return retcomboBox;
        }

        /// <summary>
        /// Copies the header state to rows 1 to IN_Num. This relies on those rows having been built
        /// by BitSetting_Load, because each result from checkGet is used without a null check.
        /// </summary>
        private void chkInAll_CheckedChanged(object sender, EventArgs e)
        {
            string easyString = "CheckBoxIn";
            CheckBox chkbox = new CheckBox();

            for (int i = 0; i < IN_Num; i++)
            {
                chkbox = checkGet(easyString, (i + 1).ToString("D2"));
                if (chkInAll.Checked)
                {
                    chkbox.Checked = true;
                }
                else
                {
                    chkbox.Checked = false;
                }
            }

        }

        /// <summary>
        /// Same as the IN header, for rows 1 to OUT_Num.
        /// </summary>
        private void chkOutAll_CheckedChanged(object sender, EventArgs e)
        {
            string easyString = "CheckBoxOut";
            CheckBox chkbox = new CheckBox();

            for (int i = 0; i < OUT_Num; i++)
            {
                chkbox = checkGet(easyString, (i + 1).ToString("D2"));
                if (chkOutAll.Checked)
                {
                    chkbox.Checked = true;
                }
                else
                {
                    chkbox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Walks the same whole columns that BitSetting_Load built, so every generated number
        /// matches a created row.
        /// </summary>
        private void chkFlgAll_CheckedChanged(object sender, EventArgs e)
        {
            string easyString = "CheckBoxFlg";
            CheckBox chkbox = new CheckBox();

            for (int i = 0; i < FLAG_Num / FLAG_Num_colum; i++)
            {
                for (int j = 0; j < FLAG_Num_colum; j++)
                {
                    chkbox = checkGet(easyString, (j + 1 + i * FLAG_Num_colum).ToString("D3"));
                    if (chkFlgAll.Checked)
                    {
                        chkbox.Checked = true;
                    }
                    else
                    {
                        chkbox.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the row labels from the current memo lists in the same format as
        /// BitSetting_Load; for example, memo "Door" on IN row 2 gives IN2(Door), and an empty memo
        /// gives just IN2. Call it after replacing lists through the Edit setters. The rows must
        /// already exist, and each list needs at least as many entries as rows.
        /// </summary>
        public void MemoChange()
        {
            string easyString = "CheckBoxIn";
            CheckBox chkbox = new CheckBox();

            for (int i = 0; i < IN_Num; i++)
            {
                chkbox = checkGet(easyString, (i + 1).ToString("D2"));
                if (INMemo[i] != "")
                {
                    chkbox.Text = "IN" + ((i + 1).ToString()) + "(" + INMemo[i] + ")";
                }
                else
                {
                    chkbox.Text = "IN" + ((i + 1).ToString());
                }
            }

            easyString = "CheckBoxOut";
            chkbox = new CheckBox();

            for (int i = 0; i < OUT_Num; i++)
            {
                chkbox = checkGet(easyString, (i + 1).ToString("D2"));
                if (OUTMemo[i] != "")
                {
                    chkbox.Text = "OUT" + ((i + 1).ToString()) + "(" + OUTMemo[i] + ")";
                }
                else
                {
                    chkbox.Text = "OUT" + ((i + 1).ToString());
                }
            }

            easyString = "CheckBoxFlg";
            chkbox = new CheckBox();

            for (int i = 0; i < FLAG_Num / FLAG_Num_colum; i++)
            {
                for (int j = 0; j < FLAG_Num_colum; j++)
                {
                    chkbox = checkGet(easyString, (j + 1 + i * FLAG_Num_colum).ToString("D3"));
                    if (FLAGMemo[j + (i * FLAG_Num_colum)] != "")
                    {
                        chkbox.Text = "FLAG" + ((j + 1 + (i * FLAG_Num_colum)).ToString()) + "(" + FLAGMemo[j + (i * FLAG_Num_colum)] + ")";
                    }
                    else
                    {
                        chkbox.Text = "FLAG" + ((j + 1 + (i * FLAG_Num_colum)).ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Packs the check boxes into 72 hex characters in the layout that CheckDataDisplay reads
        /// from DisplayDataEdit after its leading character: 2 IN bytes, 2 OUT bytes and 32 FLAG
        /// bytes, each as two uppercase digits. A checked row b*8+k+1 sets bit k of byte b, so IN01
        /// and IN03 checked give "05". Bytes past the configured rows stay "00".
        /// </summary>
        public string CheckToCommand()
        {
            int[] value1 = new int[2];
            int[] value2 = new int[2];
            int[] value3 = new int[32];
            string return_string = "";
            CheckBox LastCheckBox = new CheckBox();
            string easyString = "";

            easyString = "CheckBoxIn";
            // Only whole bytes are read because IN_Num / 8 rounds down; with 10 IN rows, only rows
            // 1-8 are packed.
            for (int j = 0; j < IN_Num / 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastCheckBox = checkGet(easyString, (i + 1 + j * 8).ToString("D2"));
                    if (LastCheckBox.Checked)
                    {
                        value1[j] += 1 << i;
                    }
                }
            }

            easyString = "CheckBoxOut";
            for (int j = 0; j < OUT_Num / 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastCheckBox = checkGet(easyString, (i + 1 + j * 8).ToString("D2"));
                    if (LastCheckBox.Checked)
                    {
                        value2[j] += 1 << i;
                    }
                }
            }

            easyString = "CheckBoxFlg";
            // FLAG bytes are numbered straight through the columns, so byte 2 holds FLAG017 to
            // FLAG024.
            for (int j = 0; j < (FLAG_Num / 8); j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastCheckBox = checkGet(easyString, (i + 1 + j * 8).ToString("D3"));
                    if (LastCheckBox.Checked)
                    {
                        value3[j] += 1 << i;
                    }
                }
            }

            // Each int holds at most 255, so X2 always gives exactly two characters and the total
            // length is fixed at 4 + 4 + 64 = 72.
            for (int i = 0; i < value1.Length; i++)
            {
                return_string = return_string + value1[i].ToString("X2");
            }

            for (int i = 0; i < value2.Length; i++)
            {
                return_string = return_string + value2[i].ToString("X2");
            }

            for (int i = 0; i < value3.Length; i++)
            {
                return_string = return_string + value3[i].ToString("X2");
            }

            return return_string;
        }

        /// <summary>
        /// Packs the combos the same way, where index 0 sets the bit and any other index leaves it
        /// clear, which reverses ComboDataDisplay. The 72-character result has the DisplayONOFFEdit
        /// layout, so it can be fed straight back in.
        /// </summary>
        public string ComboToCommand()
        {
            int[] value1 = new int[2];
            int[] value2 = new int[2];
            int[] value3 = new int[32];
            string return_string = "";
            ComboBox LastcomboBox = new ComboBox();
            string easyString = "";

            easyString = "ComboBoxIn";
            // As in CheckToCommand, IN_Num / 8 drops a partial byte, leaving those rows out of the
            // result.
            for (int j = 0; j < IN_Num / 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastcomboBox = comboGet(easyString, (i + 1 + j * 8).ToString("D2"));
                    if (LastcomboBox.SelectedIndex == 0)
                    {
                        value1[j] += 1 << i;
                    }
                }
            }

            easyString = "ComboBoxOut";
            for (int j = 0; j < OUT_Num / 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastcomboBox = comboGet(easyString, (i + 1 + j * 8).ToString("D2"));
                    if (LastcomboBox.SelectedIndex == 0)
                    {
                        value2[j] += 1 << i;
                    }
                }
            }

            easyString = "ComboBoxFlg";
            for (int j = 0; j < (FLAG_Num / 8); j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    LastcomboBox = comboGet(easyString, (i + 1 + j * 8).ToString("D3"));
                    if (LastcomboBox.SelectedIndex == 0)
                    {
                        value3[j] += 1 << i;
                    }
                }
            }

            // Output order is IN, then OUT, then FLAG, which matches the byte positions
            // ComboDataDisplay expects.
            for (int i = 0; i < value1.Length; i++)
            {
                return_string = return_string + value1[i].ToString("X2");
            }

            for (int i = 0; i < value2.Length; i++)
            {
                return_string = return_string + value2[i].ToString("X2");
            }

            for (int i = 0; i < value3.Length; i++)
            {
                return_string = return_string + value3[i].ToString("X2");
            }
            return return_string;
        }

        /// <summary>
        /// Forces the group box and its rows to repaint on every scroll event.
        /// </summary>
        private void GrpFlg_Scroll(object sender, ScrollEventArgs e)
        {
            GrpFlg.Refresh();
        }

        /// <summary>
        /// Copies the header combo's index to every IN row combo. It also runs when
        /// ComboDataDisplay sets the header to index 0.
        /// </summary>
        private void cmbAllIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string easyString = "ComboBoxIn";
            ComboBox chkbox = new ComboBox();

            for (int i = 0; i < IN_Num; i++)
            {
                chkbox = comboGet(easyString, (i + 1).ToString("D2"));
                chkbox.SelectedIndex = cmbAllIn.SelectedIndex;
            }
        }

        private void cmbAllOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            string easyString = "ComboBoxOut";
            ComboBox chkbox = new ComboBox();

            for (int i = 0; i < OUT_Num; i++)
            {
                chkbox = comboGet(easyString, (i + 1).ToString("D2"));
                chkbox.SelectedIndex = cmbAllOut.SelectedIndex;
            }
        }

        /// <summary>
        /// Walks FLAG rows 1 to FLAG_Num directly by number instead of by column, using the same
        /// three-digit names the rows were created with.
        /// </summary>
        private void cmbAllFlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            string easyString = "ComboBoxFlg";
            ComboBox chkbox = new ComboBox();

            for (int i = 0; i < FLAG_Num; i++)
            {
                chkbox = comboGet(easyString, (i + 1).ToString("D3"));
                chkbox.SelectedIndex = cmbAllFlg.SelectedIndex;
            }
        }
    }
}
