/*
 * Draws and edits one row of a programming screen: a button-style checkbox for the output or flag,
 * a row of 22 text slots painted as a bitmap onto a picture box, and four numeric spinners laid
 * over that row for a count, a wait time and two OFF times. The row's settings live as hexadecimal
 * strings in InputBoxDataAlls. A menu position can be turned into a command by MenuToCom, stored
 * by IndividualDataIn and turned into slot text by TextPlusMemo_LAbelIn, while SelectedMovePlace
 * proposes a follow-up slot and records layout modes. UpdateDisplay rebuilds the layout from
 * showData and repaints, and the spinner events write their values back into the hex fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace RalleRia
{
    /// <summary>
    /// プログラミング画面 入力ボックス
    /// </summary>
    public class InputBoxEx : UserControl
    {
        /// <summary>
        /// Holds one row's settings as text. Most fields are 2- or 4-digit hexadecimal strings that
        /// the rest of the class parses with Convert.ToInt32(..., 16) and compares against literals
        /// such as "FE00" or "FF01". strEnable is a single character: "0" to "3" while the row is
        /// unchecked and "A" to "D" while it is checked, as chkEnable_CheckedChanged maps them.
        /// strStatusCount is the only decimal field, a spinner count written as plain digits. Data2
        /// hands out copies of this type, and each box keeps two instances.
        /// </summary>
        public class TransferData
        {
            public enum Item {Con1No = 1, Con1State, ConLogic, Con2No, Con2State, State
                          , WaitTimeType, PeriodNo, PeriodState, PeriodLogic
                          , PeriodNo2, PeriodState2, OnState, Num };
            /// <summary>
            /// The Data2 getter fills strOutNo from the box's own m_sOutNo rather than from
            /// InputBoxDataAlls, so setting this field on InputBoxDataAlls does not change what
            /// Data2 returns.
            /// </summary>
            public string strOutNo = "00";
            public string strEnable = "0";
            public string strCondition1_1 = "0000";
            public string strCondition1_2 = "00";
            public string strJoin = "00";
            public string strCondition2_1 = "0000";
            public string strCondition2_2 = "00";
            /// <summary>
            /// strStatus values of 0x000B and above encode a count: numCount_ValueChanged writes
            /// count + 10 in hex, so a count of 1 gives "000B" and a count of 3 gives "000D".
            /// Values below 0x000B are the non-count states that select the other layouts in
            /// SelectedMovePlace and UpdateDisplay.
            /// </summary>
            public string strStatus = "0001";
            public string strStatusCount = "0000";
            /// <summary>
            /// strWaitTime is either a time in tenths of a second written by numWaitTime (value ×
            /// 10 in hex, so 2.5 becomes 25 and "0019") or one of the codes "FE00"/"FE01", for
            /// which UpdateDisplay hides the spinner.
            /// </summary>
            public string strWaitTime = "0000";
            /// <summary>
            /// strPeriod1 and strPeriod3 hold the codes of the first and second OFF condition;
            /// strPeriod2 and strPeriod4 hold their second part, which is a tenths-of-a-second time
            /// from numOFF1/numOFF2, a code in the 0xFE00–0xFEFF range, or a value of 0xFF00 and
            /// above such as strPeriod2's default "FF01".
            /// </summary>
            public string strPeriod1 = "00C9";
            public string strPeriod2 = "FF01";
            /// <summary>
            /// "00" means the second OFF condition is not joined: TooltipGetter describes OFF
            /// condition 2 only when strPerJoin is not "00", and OFFVisible1_4 hides three menu
            /// entries while it is "01".
            /// </summary>
            public string strPerJoin = "00";
            public string strPeriod3 = "0000";
            public string strPeriod4 = "0000";
        }

        public class InputBoxData
        {
            public enum Item_Old {
                Checked = 0, Con1No, Con1State, ConLogic, Con2No, Con2State,
                State, WaitTimeType, WaitTime, PeriodNo, PeriodState, PeriodTime, OnState,
                Num
            };
            public enum Item { Checked=0, Con1No, Con1State, ConLogic, Con2No, Con2State,
                State, WaitTimeType, WaitTime, PeriodNo, PeriodState, PeriodTime, PeriodLogic,
                PeriodNo2, PeriodState2, PeriodTime2, OnState,
                Num
            };
            public int m_nOutNo;
            public bool m_bChecked;
            public int m_nCon1No;
            public int m_nCon1State;
            public int m_nConLogic;
            public int m_nCon2No;
            public int m_nCon2State;
            public double m_dWaitTime;
            public int m_nPeriodLogic;
            public int m_nPeriodNo2;
            public int m_nPeriodState2;
            public string m_sAftersec;
            public string m_sMade;
            public string m_sWaitTime;
            public System.Windows.Forms.CheckState m_bCheckeState;

            public int m_nOnState = 10;
            public int m_nCount = 1;
            public int m_nState = 1;
            public int m_nWaitTimeType = 1;
            public int m_nPeriodNo = 201;
            public int m_nPeriodState = 5197;
            public double m_dPeriodTime = 1.0;
            public double m_dPeriodTime2 = 1.0;

            public string m_sOutNo = "";
            public string m_sOnState = "";
            public string m_sCon1No = "";
            public string m_sCon1State = "";
            public string m_sConLogic = "";
            public string m_sCon2No = "";
            public string m_sCon2State = "";
            public string m_sCount = "";
            public string m_sState = "";
            public string m_sWaitTimeType = "";
            public string m_sPeriodNo = "";
            public string m_sPeriodState = "";
            public string m_sPeriodTime = "";
            public string m_sPeriodLogic = "";
            public string m_sPeriodNo2 = "";
            public string m_sPeriodState2 = "";
            public string m_sPeriodTime2 = "";
        }
        /// <summary>
        /// Snapshot passed to EnterBox subscribers when the pointer enters the picture box, and
        /// handed back by GetEnterBox. It carries this box, the codes of both ON conditions and
        /// both OFF conditions (strCondition1_1, strCondition2_1, strPeriod1, strPeriod3) and the
        /// box's Tag as text; the SelIdx fields hold those code strings.
        /// </summary>
        public class InputBoxToolTip
        {
            public InputBoxEx Box;
            public string nCon1SelIdx = "";
            public string nCon2SelIdx = "";
            public string nPeriodSelIdx = "";
            public string nPeriodSelIdx2 = "";
            public string sCommentOut = "";
        }
        /// <summary>
        /// Comments that SetToolTip and TooltipGetter splice into the tooltip sentence:
        /// strOutComment for the output, strCon1Comment and strCon2Comment for the two ON
        /// conditions, strPeriodComment and strPeriodComment2 for the two OFF conditions. An empty
        /// string means the looked-up command text is used alone.
        /// </summary>
        public class ToolTipComment
        {
            public string strOutComment = "";
            public string strCon1Comment = "";
            public string strCon2Comment = "";
            public string strPeriodComment = "";
            public string strPeriodComment2 = "";
        }

        /// <summary>
        /// 表示データ
        /// </summary>
        public class ShowData
        {
            /// <summary>
            /// Names the 22 slots of the painted row. Each value indexes CtrlWidth, FontList,
            /// m_nMargin, m_strText, m_BoxColor, m_BoxBorderColor and the rectangles in m_rtCtrls,
            /// and it uses the same numbers as the private Place enum. Adding a slot means
            /// extending every one of those arrays by one, because Get_m_rtCtrls and UpdateDisplay
            /// loop over CtrlWidth.Length and index the other arrays with the same counter.
            /// </summary>
            public enum CtrlWidth_Length
            {
                ボタン = 0,
                On条件1_Condition = 1,
                On条件1_ONOFF = 2,
                On条件_接続 = 3,
                On条件2_Condition = 4,
                On条件2_ONOFF = 5,
                状態_カウント = 6,
                回 = 7,
                状態_すると = 8,
                時間_直接値 = 9,
                時間 = 10,
                時間_Text = 11,
                Off条件1_Condition = 12,
                Off条件1_ONOFF = 13,
                Off条件1_秒経過 = 14,
                Off条件_接続 = 15,
                Off条件2_Condition = 16,
                Off条件2_ONOFF = 17,
                Off条件2_秒経過 = 18,
                On状態前ラベル = 19,
                On状態前ラベル_が = 20,
                On状態 = 21,
                Num = 22,
            }
            /// <summary>
            /// Indexes m_TimeBox: element 0 holds the status layout mode (1, 2 or 3, set by
            /// SelectedMovePlace case 6), element 1 the wait-time mode (case 7), and elements 2 and
            /// 3 the modes of OFF conditions 1 and 2, where 0 is a plain code, 1 shows the time
            /// spinner and 2 is an FE code without spinner. ボタン and Num reuse the values 0 and 1.
            /// </summary>
            public enum TimeBoxNum
            {
                CountNum = 0,
                Waittime = 1,
                Period1 = 2,
                Period2 = 3,
                ボタン = 0,
                Num = 1,
            }
            /// <summary>
            /// Starting widths in pixels per slot; UpdateDisplay rewrites entries 8 to 18 to switch
            /// layouts. A width of 0 makes a slot take no space and skips its border and text, but
            /// its margin in m_nMargin still shifts the next slot. Example from Get_m_rtCtrls: slot
            /// 0 sits at x 10 with width 58, so slot 1 starts at 10 + 58 + 5 = 73.
            /// </summary>
            public int[] CtrlWidth = new int[] { 58, 70, 40, 43, 70, 40, 50, 10, 70, 50, 50, 30, 68, 40, 0, 50, 80, 40, 30, 0, 0, 120 };
            /// <summary>
            /// Widths that UpdateDisplay assigns to the OFF condition slots 12–14 and 16–18:
            /// Period_Default and Period_ONOFF for the plain and FE-code layouts, Period_Condition,
            /// Period_Time1 and Period_Time2 when a time spinner sits in slot 13 or 17.
            /// </summary>
            public int Period_Condition = 40;
            public int Period_Default = 74;
            public int Period_ONOFF = 70;
            public int Period_Time1 = 45;
            public int Period_Time2 = 59;
            /// <summary>
            /// One font per slot; entry 0 is also applied to chkEnable's text by UpdateDisplay.
            /// UpdateDisplay replaces entries 1, 4, 12 and 16 with size 8 when the slot text
            /// carries a "(memo)" part and with size 9 otherwise, and the layout rotations exchange
            /// entries 10 and 11.
            /// </summary>
            public Font[] FontList = new Font[] {
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9),
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9),
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 8), new Font("MS UI Gothic", 9),
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 8),
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 8),
                new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 9),
                new Font("MS UI Gothic", 8), new Font("MS UI Gothic", 9), new Font("MS UI Gothic", 8),
                new Font("MS UI Gothic", 9) };
            public int[] CtrlHeight = new int[] { 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20 };
            /// <summary>
            /// Gap in pixels after each slot, added to the next slot's x position. Entries 14, 18
            /// and 20 are 0, so slot 14 at its default width of 0 adds nothing to the row.
            /// </summary>
            public int[] m_nMargin = new int[] { 5, 5, 5, 5, 5, 5, 3, 3, 5, 5, 5, 5, 5, 5, 0, 5, 5, 5, 0, 2, 0, 5 };
            /// <summary>
            /// Border color per slot. Gray outlines an input box; Transparent draws no visible
            /// border and also keeps the click handler from opening menus on slots 9, 13 and 17;
            /// LightBlue is set while that slot's menu is open and turned back to Gray by
            /// ContextMenuClosed. When the row is unchecked, UpdateDisplay draws every
            /// non-transparent border in the dimmed text color instead.
            /// </summary>
            public Color[] m_BoxBorderColor = new Color[] {
                Color.Transparent, Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray,
                Color.Transparent, Color.Transparent, Color.Gray, Color.Gray, Color.Transparent,
                Color.Transparent, Color.Gray, Color.Gray, Color.Transparent, Color.Gray,
                Color.Gray, Color.Gray, Color.Transparent, Color.Transparent, Color.Transparent,
                Color.Gray };
            /// <summary>
            /// Text per slot. A value of the form "text\r\n(memo)" is drawn in two lines with the
            /// memo shortened to the slot width; slots 1, 2, 12 and 13 may also hold "－" or "※",
            /// which UpdateDisplay exchanges to follow the checkbox state.
            /// </summary>
            public string[] m_strText = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            /// <summary>
            /// Fill color per slot: White for input boxes, Transparent for labels (painted with the
            /// control's BackColor), Pink for an error mark from InputComHex and Yellow for a
            /// search hit. InputWhite clears Pink and ColorDefault clears Yellow; UpdateDisplay
            /// keeps a Pink fill and a LightBlue border when it resets slots 13 and 17 in plain
            /// mode.
            /// </summary>
            public Color[] m_BoxColor = new Color[] {
                Color.Transparent, Color.White, Color.White, Color.White, Color.White, Color.White,
                Color.Transparent, Color.Transparent, Color.White, Color.White, Color.Transparent,
                Color.Transparent, Color.White, Color.White, Color.Transparent, Color.White,
                Color.White, Color.White, Color.Transparent, Color.Transparent, Color.Transparent,
                Color.White };
            public Color[] m_FontColor = new Color[] {
                Color.Transparent, Color.Black, Color.Black, Color.Black, Color.Black, Color.Black,
                Color.Black, Color.Black, Color.Black, Color.Black, Color.Black,
                Color.Black, Color.Black, Color.Black, Color.Black, Color.Black,
                Color.Black, Color.Black, Color.Black, Color.Black, Color.Black,
                Color.Black };
            /// <summary>
            /// Layout modes indexed by TimeBoxNum; the defaults give wait-time mode 1 and plain OFF
            /// conditions. UpdateDisplay reads elements 2 and 3 directly as m_TimeBox[2] and
            /// m_TimeBox[3].
            /// </summary>
            public int[] m_TimeBox = new int[] { 0, 1, 0, 0 };
            public string[] m_StringBox = new string[] { "", "1", "0", "1", "1" };
            public int[] BlueBox = new int[4];
        }

        /// <summary>
        /// 表示位置
        /// </summary>
        private enum Place
        {
            /// <summary>
            /// Same slot numbers as ShowData.CtrlWidth_Length, used for click hit-testing and for
            /// naming text slots. The numbers follow the rectangle order of m_rtCtrls, so
            /// reordering either enum alone breaks the link between painted boxes and their menus.
            /// </summary>
            ボタン = 0,
            On条件1_Condition = 1,
            On条件1_ONOFF = 2,
            On条件_接続 = 3,
            On条件2_Condition = 4,
            On条件2_ONOFF = 5,
            状態_カウント = 6,
            状態_回 = 7,
            状態_すると = 8,
            直接値 = 9,
            時間 = 10,
            時間_秒後 = 11,
            Off条件1_Condition = 12,
            Off条件1_ONOFF = 13,
            Off条件1_時間_秒後 = 14,
            Off条件_接続 = 15,
            Off条件2_Condition = 16,
            Off条件2_ONOFF = 17,
            Off条件2_時間_秒後 = 18,
            On状態前ラベル = 19,
            On状態前ラベルが = 20,
            On状態 = 21,
        }

        private bool m_bGrayLine;
        public bool bMouseOn;
        /// <summary>
        /// Rectangles of the 22 slots in picture-box coordinates, rebuilt from CtrlWidth and
        /// m_nMargin by Get_m_rtCtrls and again inside UpdateDisplay. The click handler hit-tests
        /// against them, so they must have been built (Load does it) before a click arrives.
        /// </summary>
        private Rectangle[] m_rtCtrls;
        private string m_sOutNo = "00";
        private string m_sAftersec = "";
        /// <summary>
        /// All slot rectangles share this height of 26 pixels and start at (m_nCtrlStartX,
        /// m_nCtrlStartY) = (10, 1).
        /// </summary>
        private int m_nCtrlHeight = 26;
        private int m_nCtrlStartX = 10;
        private int m_nCtrlStartY = 1;
        private Color m_clrBack = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// InputBoxDataAlls is the live data of the row: IndividualDataIn, the spinner handlers,
        /// the checkbox handler and the Data2 setter write it, and the drawing, tooltip and search
        /// code read it. InputBoxDataAll_PeriodSave only receives side copies: the last FF00/FF01
        /// seen for strPeriod2 and strPeriod4 and, from the Data2 setter, the decoded count.
        /// </summary>
        public InputBoxEx.TransferData InputBoxDataAlls = new TransferData();
        public InputBoxEx.TransferData InputBoxDataAll_PeriodSave = new TransferData();

        public string strOutNo
        {
            get
            {
                return m_sOutNo;
            }
            set
            {
                m_sOutNo = value;
            }
        }
        public string Movetxt
        {
            get
            {
                return m_sAftersec;
            }
            set
            {
                m_sAftersec = value;
            }
        }

        /// <summary>
        /// Output number of the row. Load labels the button "OUT n" while n is at most
        /// Common.D_OUT_NUM and "FLAG (n − D_OUT_NUM)" above it, and both click handlers copy it
        /// into the host form's nOut.
        /// </summary>
        private int m_nOutNo = 0;

        public int OutNo
        {
            get
            {
                return m_nOutNo;
            }
            set
            {
                m_nOutNo = value;
            }
        }

        public bool IsGrayBack
        {
            get
            {
                return m_bGrayLine;
            }
            set
            {
                m_bGrayLine = value;
            }
        }

        /// <summary>
        /// SaveEnable gates the outward events: the spinners' Leave handlers raise
        /// NumberChangeEvent and a click on the button raises OutPutChangeEvent only while it is
        /// true. Both calls use Invoke without a null check, so a subscriber must be attached
        /// whenever SaveEnable is set.
        /// </summary>
        public bool SaveEnable { get; set; }
        /// <summary>
        /// When true, hiding numOFF1 or numOFF2 while its field holds anything other than "0000",
        /// "FE00" or "FE01" replaces that field with "FF01".
        /// </summary>
        public bool strPeriod_Substitute_OFF { get; set; }

        /// <summary>
        /// Default, empty menus that the ContextmenustripIn1–13 setters replace. SelectedMovePlace
        /// and the OFFVisible methods index Items[1] and Items[7] to Items[9] of some of them, so
        /// the supplied strips must have at least that many items.
        /// </summary>
        ContextMenuStrip contextMenuStrip01_01 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip01_02 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip01_03 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip01_04 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip01_05 = new ContextMenuStrip();

        ContextMenuStrip contextMenuStrip02_01 = new ContextMenuStrip();

        ContextMenuStrip contextMenuStrip03_01 = new ContextMenuStrip();

        ContextMenuStrip contextMenuStrip04_01 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip04_02 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip04_03 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip04_04 = new ContextMenuStrip();
        ContextMenuStrip contextMenuStrip04_05 = new ContextMenuStrip();

        ContextMenuStrip contextMenuStrip05_01 = new ContextMenuStrip();

        /// <summary>
        /// Setter-only injection points: In1–In5 go to the ON condition menus 01_01–01_05, In6 to
        /// 02_01 and In7 to 03_01 (both opened from slots 8, 9 and 11), In8–In12 to the OFF
        /// condition menus 04_01–04_05, and In13 to 05_01 for slot 21. EventSet subscribes to
        /// whichever strips are stored when it runs, so these must be set first.
        /// </summary>
        public ContextMenuStrip ContextmenustripIn1
        {
            set
            {
                this.contextMenuStrip01_01 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn2
        {
            set
            {
                this.contextMenuStrip01_02 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn3
        {
            set
            {
                this.contextMenuStrip01_03 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn4
        {
            set
            {
                this.contextMenuStrip01_04 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn5
        {
            set
            {
                this.contextMenuStrip01_05 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn6
        {
            set
            {
                this.contextMenuStrip02_01 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn7
        {
            set
            {
                this.contextMenuStrip03_01 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn8
        {
            set
            {
                this.contextMenuStrip04_01 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn9
        {
            set
            {
                this.contextMenuStrip04_02 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn10
        {
            set
            {
                this.contextMenuStrip04_03 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn11
        {
            set
            {
                this.contextMenuStrip04_04 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn12
        {
            set
            {
                this.contextMenuStrip04_05 = value;
            }
        }
        public ContextMenuStrip ContextmenustripIn13
        {
            set
            {
                this.contextMenuStrip05_01 = value;
            }
        }
        /// <summary>
        /// showData is public and showDataIn can replace it. Every layout and drawing method reads
        /// the current instance and UpdateDisplay mutates its arrays in place, so a ShowData shared
        /// between boxes shares those changes.
        /// </summary>
        public ShowData showData = new ShowData();
        public ShowData showDataIn
        {
            get
            {
                return showData;
            }
            set
            {
                showData = value;
            }
        }

        /// <summary>
        /// Builds the child controls, then turns on double buffering; the row itself is painted
        /// off-screen in UpdateDisplay and shown through inputPictureBox1.Image.
        /// </summary>
        public InputBoxEx()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        #region "出力ボックスメモ取得"
        /// <summary>
        /// 出力ボックスメモ取得
        /// </summary>
        /// <param name="KinfOfMemo"></param>
        /// <param name="nSelectedMemoIndex"></param>
        /// <param name="sName"></param>
        /// <param name="m_sTag"></param>
        public void InputBox_MemoToLabel(int KinfOfMemo, int  nSelectedMemoIndex, string sName, string m_sTag)
        {
            // Acts only when m_sTag matches one of the four condition codes or the box's Tag text;
            // Tag must be set, since its ToString() is called here. Every matching slot receives
            // the memo, so one code used in both ON condition 1 and OFF condition 1 labels both
            // boxes. KinfOfMemo and nSelectedMemoIndex do not affect the result.
            if (InputBoxDataAlls.strCondition1_1 == m_sTag ||
                InputBoxDataAlls.strCondition2_1 == m_sTag ||
                InputBoxDataAlls.strPeriod1 == m_sTag ||
                InputBoxDataAlls.strPeriod3 == m_sTag ||
                this.Tag.ToString() == m_sTag )
            {
                string b_sTest;
				// The display text comes from Common.g_Con11Gengo for every slot and is cut before
				// the first comma; SeparateCan is checked first because ExtraTextExcept throws
				// when there is no comma (IndexOf returns −1).
				b_sTest = Common.g_Con11Gengo[m_sTag].ToString();
                string b_sTest2 = "";
				if (SeparateCan(b_sTest, ',') == true)
                {
					b_sTest = ExtraTextExcept(b_sTest, ',');
                }
				b_sTest2 = b_sTest;

                #region 条件1
                if (InputBoxDataAlls.strCondition1_1 == m_sTag)
                {
                    // Slot numbers 1, 4, 12 and 16 are the ON condition 1, ON condition 2, OFF
                    // condition 1 and OFF condition 2 text boxes in ShowData.
                    MemoDisplay(1, b_sTest2, sName);
                }
                #endregion
                #region 条件2
                if (InputBoxDataAlls.strCondition2_1 == m_sTag)
                {
                    MemoDisplay(4, b_sTest2,sName);
                }
                #endregion
                #region OFF条件1
                if (InputBoxDataAlls.strPeriod1 == m_sTag)
                {
                    MemoDisplay(12, b_sTest2, sName);
                }
                #endregion
                #region OFF条件2
                if (InputBoxDataAlls.strPeriod3 == m_sTag)
                {
                    MemoDisplay(16, b_sTest2, sName);
                }
                #endregion

                #region OUTNo(checkBox)
                if (this.Tag.ToString() == m_sTag)
                {
                    // A match on the Tag means the memo belongs to the output itself, so it goes
                    // to the button text instead of a painted slot.
                    checkDisplay(b_sTest2, sName);
                }
                #endregion

                //描画更新
                UpdateDisplay(Color.Black,Color.Transparent);
            }
        }
        #endregion

        /// <summary>
        /// 出力ボックスメモ表示メソッド
        /// </summary>
        /// <param name="Place">格納要素番号(inputbox)</param>
        /// <param name="defaultStr">デフォルト文字列</param>
        /// <param name="memo">格納データ(Memo)</param>
        private void MemoDisplay(int Place, string defaultStr, string memo)
        {
            // Stores "default\r\n(memo)" for a non-empty memo, which UpdateDisplay later draws as
            // two lines, or the bare text otherwise. Both branches set size 9; for slots 1, 4, 12
            // and 16 UpdateDisplay switches to size 8 on the next paint when the text contains
            // "(". Nothing becomes visible until UpdateDisplay runs.
            if (memo != "")
            {
                showData.m_strText[(int)Place] = defaultStr + "\r\n(" + memo + ")";
                showData.FontList[(int)Place] = new System.Drawing.Font("MS UI Gothic", 9);
            }
            else
            {
                showData.m_strText[(int)Place] = defaultStr;
                showData.FontList[(int)Place] = new System.Drawing.Font("MS UI Gothic", 9);
            }

            return;
        }

        /// <summary>
        /// 出力ボックスメモ表示メソッド(チェックボックス用)
        /// </summary>
        /// <param name="defaultStr">デフォルト文字列</param>
        /// <param name="memo">格納データ(Memo)</param>
        private void checkDisplay(string defaultStr, string memo)
        {
            // With a memo the button shows it on a second line in size 8; without one it returns
            // to size 9 and the plain label.
            if (memo != "")
            {
                chkEnable.Text = defaultStr + "\r\n(" + memo + ")";
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 8);
            }
            else
            {
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 9);
                chkEnable.Text = defaultStr;
            }
        }

        /// <summary>
        /// 区切り文字がはいっているか
        /// </summary>
        /// <param name="Word">入力文字列</param>
        /// <param name="SeparatePlace">区切り文字</param>
        /// <returns></returns>
        private bool SeparateCan(string Word, char SeparatePlace)
        {
            bool blnCheck = false;

            if (Word.Contains(SeparatePlace.ToString()))
            {
                blnCheck = true;
            }
            else
            {
                blnCheck = false;
            }

            return blnCheck;
        }

        /// <summary>
        /// 区切り文字より前の文字列を取り出す
        /// </summary>
        /// <param name="Text">文字列</param>
        /// <param name="Except">区切り文字</param>
        /// <returns>切り取った文字列を戻す</returns>
        private string ExtraTextExcept(string Text, char Except)
        {
            // Returns the text before the first Except; callers must make sure the character is
            // present, since IndexOf would return −1 and Substring(0, −1) throws. Example:
            // "abc,def" gives "abc".
            return Text.Substring(0, Text.IndexOf(Except));
        }


        /// <summary>
        /// 出力ボックスメモ表示設定
        /// </summary>
        /// <param name="OUTMemo"></param>
        public void OUT_InputBox_MemoToLabel(string OUTMemo)
        {
            // Removes an earlier memo by cutting the text at its first "\r", then appends the new
            // one; with OUTMemo "" the label is left without a memo. Example: "OUT3\r\n(old)" with
            // "new" becomes "OUT3\r\n(new)".
            if (chkEnable.Text.Contains("\r"))
            {
                chkEnable.Text = chkEnable.Text.Substring(0, chkEnable.Text.IndexOf("\r"));
            }

            if (OUTMemo != "")
            {
                chkEnable.Text += "\r\n(" + OUTMemo + ")";
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 8);
            }
            else
            {
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 9);
            }
        }

        /// <summary>
        /// フラグボックスメモ表示設定
        /// </summary>
        /// <param name="FlagMemo"></param>
        public void Flag_InputBox_MemoToLabel(string FlagMemo)
        {
            // Same steps as OUT_InputBox_MemoToLabel: the first "\r" is taken as the boundary
            // between label and memo, so anything after it is replaced.
            if (chkEnable.Text.Contains("\r"))
            {
                chkEnable.Text = chkEnable.Text.Substring(0, chkEnable.Text.IndexOf("\r"));
            }

            if (FlagMemo != "")
            {
                chkEnable.Text += "\r\n(" + FlagMemo + ")";
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 8);
            }
            else
            {
                chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 9);
            }
        }


        /// <summary>
        /// カーソル移動処理
        /// </summary>
        /// <param name="m_nNum">選択されたコマンド</param>
        /// <param name="m_nNum2">予備コマンド</param>
        /// <param name="b_sPlace">どの場所のボックスなのか</param>
        /// <param name="ReturnCommand">返還コマンド</param>
        /// <param name="nMethod"></param>
        /// <returns>次に設定する場所</returns>
        public int SelectedMovePlace(string m_nNum, string m_nNum2, int b_sPlace, out string ReturnCommand,int nMethod)
        {
            // Returns the next slot number to fill automatically and, in ReturnCommand, the
            // command to put there; 0 and "" mean no follow-up. Slot numbers follow the MenuToCom
            // and IndividualDataIn numbering (1–13). Several cases instead record layout modes in
            // showData.m_TimeBox or toggle menu items. Cases that parse m_nNum or stored fields
            // with Convert.ToInt32(..., 16) throw on text that is not hexadecimal, and nothing
            // here catches it.
            int nReturn = 0;
            ReturnCommand = "";
            switch (b_sPlace)
            {
                case 1://条件１
                    // After ON condition 1 is chosen, an ON/OFF part still at "00" gets a default:
                    // the caller is told to fill slot 2 with "01". Case 4 does the same for
                    // condition 2 and slot 5.
                    if (Convert.ToInt32(InputBoxDataAlls.strCondition1_2, 16) == 0)
                    {
                        nReturn = 2;
                        ReturnCommand = "01";
                    }
                    break;
                case 4://条件２
                    if (Convert.ToInt32(InputBoxDataAlls.strCondition2_2, 16) == 0)
                    {
                        nReturn = 5;
                        ReturnCommand = "01";
                    }
                    break;
                case 6://状態
                    // Status code to layout mode: 1 gives mode 1, 2 gives mode 2, 0x000B and above
                    // (a count) gives mode 3, and anything else (0 or 3–10) gives mode 1.
                    // UpdateDisplay reads this mode to rearrange slots 8–11 and to show or hide
                    // numCount.
                    if (Convert.ToInt32(m_nNum, 16) == 1)
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] = 1;
                    }
                    else if (Convert.ToInt32(m_nNum, 16) == 2)
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] = 2;
                    }
                    else if (Convert.ToInt32(m_nNum, 16) >= 11) //カウント
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] = 3;
                    }
                    else
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] = 1;
                    }
                    break;
                case 7://状態->
                    // Wait-time choice: any value below 0xFE00 (65024) is a numeric time and gives
                    // mode 1; 0xFE00 and above gives mode 2.
                    if (Convert.ToInt32(m_nNum, 16) < 65024)
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.Waittime] = 1;
                    }
                    else
                    {
                        showData.m_TimeBox[(int)ShowData.TimeBoxNum.Waittime] = 2;
                    }
                    break;
                #region 時間
                case 8://時間
                    // The mode starts at 0 (plain code). Command 211 (0x00D3) switches OFF
                    // condition 1 to a time layout: mode 2 when the secondary code m_nNum2 is FE00
                    // or FE01 (65024/65025), otherwise mode 1 with the spinner. If the OFF
                    // conditions are joined with 01, the join slot 10 is proposed with "00".
                    showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] = 0;
                    if (Convert.ToInt32(m_nNum, 16) == 211)
                    {
                        if (Convert.ToInt32(InputBoxDataAlls.strPerJoin, 16) == 1)
                        {
                            nReturn = 10;
                            ReturnCommand = "00";
                        }

                        if (m_nNum2 != "")
                        {
                            if (Convert.ToInt32(m_nNum2, 16) == 65024 || Convert.ToInt32(m_nNum2, 16) == 65025)
                            {
                                showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] = 2;
                            }
                            else
                            {
                                showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] = 1;
                            }
                        }
                        else
                        {
                            showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] = 1;
                        }
                    }
                    else
                    {
                        // For other commands the time part in slot 9 gets a default: command 0
                        // always gets "0000"; any other command gets "FF01" unless strPeriod2
                        // already holds FF00 or FF01 (65280/65281), so an existing ON/OFF choice
                        // is kept.
                        if (Convert.ToInt32(m_nNum, 16) == 201 || Convert.ToInt32(m_nNum, 16) == 4097)
                        {
                            if (Convert.ToInt32(InputBoxDataAlls.strPeriod2, 16) != 65280 && Convert.ToInt32(InputBoxDataAlls.strPeriod2, 16) != 65281)
                            {
                                nReturn = 9;
                                ReturnCommand = "FF01";
                            }
                        }
                        if (Convert.ToInt32(m_nNum, 16) == 0)
                        {
                            nReturn = 9;
                            ReturnCommand = "0000";
                        }
                        else if (Convert.ToInt32(InputBoxDataAlls.strPeriod2, 16) != 65280 && Convert.ToInt32(InputBoxDataAlls.strPeriod2, 16) != 65281)
                        {
                            nReturn = 9;
                            ReturnCommand = "FF01";
                        }
                    }
                    break;
                #endregion
                #region OFFは？、状態が？までの時間
                case 9://OFF時の時間1
                    if (m_nNum == "FF00" || m_nNum == "FF01")
                    {
                        // Remembers an explicit FF00/FF01 choice for OFF condition 1 in
                        // InputBoxDataAll_PeriodSave; this case does not touch InputBoxDataAlls.
                        InputBoxDataAll_PeriodSave.strPeriod2 = m_nNum;
                    }
                    break;
                case 10://常フォロー
                    // A join value of 1 hides items 7–9 of menu 04_04 (opened from OFF condition
                    // 2, slot 16) and any other value shows them again, the same rule
                    // OFFVisible1_4 applies to the stored strPerJoin.
                    if (Convert.ToInt32(m_nNum, 16) == 1)
                    {
                        contextMenuStrip04_04.Items[7].Visible = false;
                        contextMenuStrip04_04.Items[8].Visible = false;
                        contextMenuStrip04_04.Items[9].Visible = false;
                    }
                    else
                    {
                        contextMenuStrip04_04.Items[7].Visible = true;
                        contextMenuStrip04_04.Items[8].Visible = true;
                        contextMenuStrip04_04.Items[9].Visible = true;
                    }
                    break;
                #endregion
                #region OFF条件を？
                case 11://OFFは？

                    // Mirror of case 8 for OFF condition 2, writing m_TimeBox[Period2] and
                    // proposing slot 12. One difference: command 0 proposes "0000" only while
                    // strPeriod4 is below 0xFE00, so an FE or FF code already stored is kept.
                    showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period2] = 0;
                    if (Convert.ToInt32(m_nNum, 16) == 211)
                    {
                        if (Convert.ToInt32(InputBoxDataAlls.strPerJoin, 16) == 1)
                        {
                            nReturn = 10;
                            ReturnCommand = "00";
                        }

                        if (m_nNum2 != "")
                        {
                            if (Convert.ToInt32(m_nNum2, 16) == 65024 || Convert.ToInt32(m_nNum2, 16) == 65025)
                            {
                                showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period2] = 2;
                            }
                            else
                            {
                                showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period2] = 1;
                            }
                        }
                        else
                        {
                            showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period2] = 1;
                        }
                    }
                    else if (Convert.ToInt32(m_nNum, 16) == 201 || Convert.ToInt32(m_nNum, 16) == 4097)
                    {
                        if (Convert.ToInt32(InputBoxDataAlls.strPeriod4, 16) != 65280 && Convert.ToInt32(InputBoxDataAlls.strPeriod4, 16) != 65281)
                        {
                            nReturn = 12;
                            ReturnCommand = "FF01";
                        }
                    }
                    else if (Convert.ToInt32(m_nNum, 16) == 0)
                    {
                        if (Convert.ToInt32(InputBoxDataAlls.strPeriod4, 16) < 65024)
                        {
                            nReturn = 12;
                            ReturnCommand = "0000";
                        }
                    }
                    else if (Convert.ToInt32(InputBoxDataAlls.strPeriod4, 16) != 65280 && Convert.ToInt32(InputBoxDataAlls.strPeriod4, 16) != 65281)
                    {
                        nReturn = 12;
                        ReturnCommand = "FF01";
                    }
                    break;
                #endregion
                #region OFFは？、状態が？までの時間
                case 12://OFF時の時間2
                    if (m_nNum == "FF00" || m_nNum == "FF01")
                    {
                        InputBoxDataAll_PeriodSave.strPeriod4 = m_nNum;
                    }
                    break;
                #endregion
                #region OFFの時？
                case 13://OFF時の?
                    // Output-state code to checkbox: values 10–13 (0xA–0xD, the range strEnable
                    // uses for a checked row) check the box and anything else clears it. A change
                    // of Checked runs chkEnable_CheckedChanged, which rewrites strEnable and
                    // repaints.
                    if (Convert.ToInt32(m_nNum, 16) < 10 || Convert.ToInt32(m_nNum, 16) > 13)
                    {
                        chkEnable.Checked = false;
                    }
                    else
                    {
                        chkEnable.Checked = true;
                    }
                    break;
                #endregion
                default:
                    break;
            }
            return nReturn;
        }

        /// <summary>
        /// 構造体型表示
        /// </summary>
        public TransferData Data2
        {
            get
            {
                // Returns a fresh copy, so callers can edit it, as inputbox_checkSetting_replace
                // does, without touching the box. strOutNo comes from m_sOutNo, and strStatusCount
                // is not copied and keeps its default "0000".
                TransferData Data = new TransferData();
                Data.strOutNo = m_sOutNo;
                Data.strCondition1_1 = InputBoxDataAlls.strCondition1_1;
                Data.strCondition1_2 = InputBoxDataAlls.strCondition1_2;
                Data.strJoin = InputBoxDataAlls.strJoin;
                Data.strCondition2_1 = InputBoxDataAlls.strCondition2_1;
                Data.strCondition2_2 = InputBoxDataAlls.strCondition2_2;
                Data.strStatus = InputBoxDataAlls.strStatus;
                Data.strWaitTime = InputBoxDataAlls.strWaitTime;
                Data.strPeriod1 = InputBoxDataAlls.strPeriod1;
                Data.strPeriod2 = InputBoxDataAlls.strPeriod2;
                Data.strPeriod3 = InputBoxDataAlls.strPeriod3;
                Data.strPeriod4 = InputBoxDataAlls.strPeriod4;
                Data.strPerJoin = InputBoxDataAlls.strPerJoin;
                Data.strEnable = InputBoxDataAlls.strEnable;
                return Data;
            }
            set
            {
                if (chkEnable.Checked)
                {
                    switch (InputBoxDataAlls.strEnable)
                    {
                        case "0":
                            InputBoxDataAlls.strEnable = "A"; break;
                        case "1":
                            InputBoxDataAlls.strEnable = "B"; break;
                        case "2":
                            InputBoxDataAlls.strEnable = "C"; break;
                        case "3":
                            InputBoxDataAlls.strEnable = "D"; break;
                        case "A":
                            InputBoxDataAlls.strEnable = "A"; break;
                        case "B":
                            InputBoxDataAlls.strEnable = "B"; break;
                        case "C":
                            InputBoxDataAlls.strEnable = "C"; break;
                        case "D":
                            InputBoxDataAlls.strEnable = "D"; break;
                        default:
                            InputBoxDataAlls.strEnable = "0"; break;
                    }
                }
                else
                {
                    switch (InputBoxDataAlls.strEnable) {
                        case  "A":
                            InputBoxDataAlls.strEnable = "0"; break;
                        case "B":
                            InputBoxDataAlls.strEnable = "1"; break;
                        case "C":
                            InputBoxDataAlls.strEnable = "2"; break;
                        case "D":
                            InputBoxDataAlls.strEnable = "3"; break;
                        case "0":
                            InputBoxDataAlls.strEnable = "A"; break;
                        case "1":
                            InputBoxDataAlls.strEnable = "B"; break;
                        case "2":
                            InputBoxDataAlls.strEnable = "C"; break;
                        case "3":
                            InputBoxDataAlls.strEnable = "D"; break;
                        default:
                            InputBoxDataAlls.strEnable = "0"; break;
                    }
                }

                // A count status (0x000B or above) is decoded into
                // InputBoxDataAll_PeriodSave.strStatusCount as decimal text: "000D" gives 13 − 10
                // = 3 and "3". This is the inverse of numCount_ValueChanged.
                if (Convert.ToInt32(value.strStatus, 16) >= 11)
                {
                    InputBoxDataAll_PeriodSave.strStatusCount = (Convert.ToInt32(value.strStatus, 16) - 10).ToString();
                }

                // FF00/FF01 time parts are also remembered in InputBoxDataAll_PeriodSave before
                // the live fields are overwritten below.
                if (value.strPeriod2 == "FF00" || value.strPeriod2 == "FF01")
                {
                    InputBoxDataAll_PeriodSave.strPeriod2 = value.strPeriod2;
                }
                if (value.strPeriod4 == "FF00" || value.strPeriod4 == "FF01")
                {
                    InputBoxDataAll_PeriodSave.strPeriod4 = value.strPeriod4;
                }
                // Copies every field except strOutNo and strStatusCount into InputBoxDataAlls.
                // Neither the spinners nor the slot texts are updated here; the display reflects
                // the new data only after TextPlusMemo_LAbelIn and UpdateDisplay have been run for
                // it.
                InputBoxDataAlls.strCondition1_1 = value.strCondition1_1;
                InputBoxDataAlls.strCondition1_2 = value.strCondition1_2;
                InputBoxDataAlls.strJoin= value.strJoin;
                InputBoxDataAlls.strCondition2_1= value.strCondition2_1;
                InputBoxDataAlls.strCondition2_2= value.strCondition2_2;
                InputBoxDataAlls.strStatus= value.strStatus;
                InputBoxDataAlls.strWaitTime = value.strWaitTime;
                InputBoxDataAlls.strPeriod1 = value.strPeriod1;
                InputBoxDataAlls.strPeriod2 = value.strPeriod2;
                InputBoxDataAlls.strPeriod3 = value.strPeriod3;
                InputBoxDataAlls.strPeriod4 = value.strPeriod4;
                InputBoxDataAlls.strPerJoin = value.strPerJoin;
                InputBoxDataAlls.strEnable = value.strEnable;
            }
        }

        /// <summary>
        /// オブジェクトをリスト内容に変換
        /// </summary>
        /// <param name="b_nOne"></param>
        /// <param name="b_nSecond"></param>
        /// <param name="nPlaceNum"></param>
        /// <param name="sYobiCom"></param>
        /// <returns></returns>
        public static string LabelToCmb(int b_nOne, int b_nSecond, int nPlaceNum, out string sYobiCom)
        {
            // Uses the shared Common.m_nSelectedIndex as the third menu level, so that value must
            // belong to the same menu selection as b_nOne and b_nSecond when this runs.
            string sYobi = "";
            string sCom = MenuToCom(b_nOne, b_nSecond, Common.m_nSelectedIndex, nPlaceNum, out sYobi);
            sYobiCom = sYobi;
            return sCom;
        }

        /// <summary>
        /// メニュー選択位置からコマンドに変換
        /// </summary>
        /// <param name="m_One"></param>
        /// <param name="m_SeCond"></param>
        /// <param name="m_Third"></param>
        /// <param name="b_nPlace"></param>
        /// <param name="nYobiCom"></param>
        /// <returns></returns>
        public static string MenuToCom(int m_One, int m_SeCond, int m_Third, int b_nPlace, out string nYobiCom)
        {
            // Looks the menu position up in the conversion table of the slot. Slots 4 and 5 share
            // the tables of 1 and 2, and slots 11 and 12 those of 8 and 9, so the two ON
            // conditions and the two OFF conditions offer the same commands. An unknown slot
            // returns "". A table entry "X:Y" is split into the command "X" and the secondary
            // command "Y"; only the first two parts are kept.
            string sCom = "";
            nYobiCom = "";
            switch (b_nPlace)
            {
                case 1:
                    sCom = Common.g_Con11Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 2:
                    sCom = Common.g_Con12Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 3:
                    sCom = Common.g_Con13Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 4:
                    sCom = Common.g_Con11Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 5:
                    sCom = Common.g_Con12Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 6:
                    sCom = Common.g_Con21Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 7:
                    sCom = Common.g_Con31Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 8:
                    sCom = Common.g_Con41Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 9:
                    sCom = Common.g_Con42Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 10:
                    sCom = Common.g_Con43Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 11:
                    sCom = Common.g_Con41Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 12:
                    sCom = Common.g_Con42Henkan[m_One, m_SeCond, m_Third];
                    break;
                case 13:
                    sCom = Common.g_Con51Henkan[m_One, m_SeCond, m_Third];
                    break;
                default:
                    break;
            }
            if (sCom.Contains(":"))
            {
                string[] split = sCom.Split(':');
                sCom = split[0];
                nYobiCom = split[1];
            }
            return sCom;
        }

        /// <summary>
        /// データ展開
        /// </summary>
        /// <param name="b_sCommand"></param>
        /// <param name="b_sYobiCommand"></param>
        /// <param name="b_nPlace"></param>
        public void IndividualDataIn(string b_sCommand, string b_sYobiCommand, int b_nPlace)
        {
            // Writes the command into the TransferData field of the slot (1–13, same numbering as
            // MenuToCom). Slots 8 and 11 also take a non-empty secondary command into strPeriod2
            // or strPeriod4; otherwise the existing time part stays. Unknown slot numbers change
            // nothing, and no repaint happens here.
            switch (b_nPlace)
            {
                case 1:
                    InputBoxDataAlls.strCondition1_1 = b_sCommand;
                    break;
                case 2:
                    InputBoxDataAlls.strCondition1_2 = b_sCommand;
                    break;
                case 3:
                    InputBoxDataAlls.strJoin = b_sCommand;
                    break;
                case 4:
                    InputBoxDataAlls.strCondition2_1 = b_sCommand;
                    break;
                case 5:
                    InputBoxDataAlls.strCondition2_2 = b_sCommand;
                    break;
                case 6:
                    InputBoxDataAlls.strStatus = b_sCommand;
                    break;
                case 7:
                    InputBoxDataAlls.strWaitTime = b_sCommand;
                    break;
                case 8:
                    InputBoxDataAlls.strPeriod1 = b_sCommand;
                    if (b_sYobiCommand != "")
                    {
                        InputBoxDataAlls.strPeriod2 = b_sYobiCommand;
                    }
                    break;
                case 9:
                    InputBoxDataAlls.strPeriod2 = b_sCommand;
                    break;
                case 10:
                    InputBoxDataAlls.strPerJoin = b_sCommand;
                    break;
                case 11:
                    InputBoxDataAlls.strPeriod3 = b_sCommand;
                    if (b_sYobiCommand != "")
                    {
                        InputBoxDataAlls.strPeriod4 = b_sYobiCommand;
                    }
                    break;
                case 12:
                    InputBoxDataAlls.strPeriod4 = b_sCommand;
                    break;
                case 13:
                    InputBoxDataAlls.strEnable = b_sCommand;
                    break;
            }
        }

        private void InputGray_Load(object sender, EventArgs e)
        {
            // Load resets the saved OFF condition 2 time part to "FF01", builds the slot
            // rectangles so clicks can be hit-tested before the first UpdateDisplay, and labels
            // the row. Example: with OutNo 3 and D_OUT_NUM of at least 3, the button and slot 19
            // read "OUT3".
            InputBoxDataAll_PeriodSave.strPeriod4 = "FF01";
            Get_m_rtCtrls();
            if (m_nOutNo <= Common.D_OUT_NUM)
            {
                chkEnable.Text = "OUT" + m_nOutNo;
                showData.m_strText[(int)Place.On状態前ラベル] = "OUT" + m_nOutNo;
            }
            else
            {
                chkEnable.Text = "FLAG" + (m_nOutNo - Common.D_OUT_NUM);
                showData.m_strText[(int)Place.On状態前ラベル] = "FLAG" + (m_nOutNo - Common.D_OUT_NUM);
            }
        }

        public void Get_m_rtCtrls()
        {
            // Lays the slots out left to right in one row: slot 0 starts at (m_nCtrlStartX,
            // m_nCtrlStartY) and each later slot starts at the previous right edge plus the
            // previous slot's margin. With the defaults, slot 0 spans x 10–68, slot 1 starts at 73
            // and slot 2 at 73 + 70 + 5 = 148. UpdateDisplay repeats this loop after changing
            // widths, so both copies must stay identical.
            this.m_rtCtrls = new Rectangle[showData.CtrlWidth.Length];

            for (int i = 0; i < showData.CtrlWidth.Length; i++)
            {
                if (i == 0)
                {
                    m_rtCtrls[i] = new Rectangle(m_nCtrlStartX, m_nCtrlStartY, showData.CtrlWidth[i], m_nCtrlHeight);
                }
                else
                {
                    m_rtCtrls[i] = new Rectangle(m_rtCtrls[i - 1].Left + m_rtCtrls[i - 1].Width + showData.m_nMargin[i - 1], m_nCtrlStartY, showData.CtrlWidth[i], m_nCtrlHeight);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole row into a new bitmap and assigns it to inputPictureBox1: it adjusts
        /// colors to the checkbox state, fixes the button text, rearranges slots for the current
        /// layout modes, resizes the OFF condition slots, recomputes the rectangles, draws each
        /// slot and moves the spinners onto their slots. Brushes is the text color and the border
        /// color of an unchecked row; ButtonColor is the button text color, and Transparent leaves
        /// it alone. Any exception is written to the console and stops the pass, leaving the
        /// previous image and whatever state was already changed.
        /// </summary>
        public void UpdateDisplay(Color Brushes,Color ButtonColor)
        {
            try
            {
                int a4width = inputPictureBox1.Width;
                int a4height = inputPictureBox1.Height;

                Bitmap bmp1 = new Bitmap(a4width, a4height);

                if (!DesignMode)
                {
                    // Black means "use the state color": an unchecked row turns it into DarkGray,
                    // so callers can pass Black regardless of state. Any other color is used as
                    // given.
                    if (Brushes == Color.Black)
                    {
                        if (!chkEnable.Checked)
                        {
                            Brushes = Color.DarkGray;
                        }
                    }
                    if (ButtonColor == Color.Black)
                    {
                        if (!chkEnable.Checked)
                        {
                            ButtonColor = Color.DarkGray;
                        }
                    }
                    Graphics g = Graphics.FromImage(bmp1);
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    // strFormat centers single-line slot text; strFormat2 and strFormat3 place the
                    // main text at the top and the memo line at the bottom of a slot, without
                    // wrapping, for texts that carry "(memo)".
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;

                    StringFormat strFormat2 = new StringFormat();
                    strFormat2.Alignment = StringAlignment.Center;
                    strFormat2.FormatFlags = StringFormatFlags.NoWrap;
                    strFormat2.LineAlignment = StringAlignment.Near;

                    StringFormat strFormat3 = new StringFormat();
                    strFormat3.Alignment = StringAlignment.Center;
                    strFormat3.FormatFlags = StringFormatFlags.NoWrap;
                    strFormat3.LineAlignment = StringAlignment.Far;

                    StringFormat strFormat4 = new StringFormat();
                    strFormat4.LineAlignment = StringAlignment.Center;

                    Color cl = Color.Gray;

                    StringFormat strFormat6 = new StringFormat();
                    strFormat6.LineAlignment = StringAlignment.Center;
                    strFormat6.Alignment = StringAlignment.Far;
                    // bs paints all slot text in the possibly dimmed Brushes color.
                    Brush bs = new SolidBrush(Brushes);
                    // Slot 20 always gets the text of Common.g_SelectGengoData[1004], and the same
                    // text is removed from the button label just below.
                    showData.m_strText[(int)Place.On状態前ラベルが] = Common.g_SelectGengoData[1004].ToString();
                    if (ButtonColor != Color.Transparent)
                    {
                        chkEnable.ForeColor = ButtonColor;
                    }

                    string enableText = chkEnable.Text.Replace(Common.g_SelectGengoData[1004].ToString(), "");
                    // A button label with a memo is normalised: line breaks are removed, the text
                    // is split at the first "(", the memo is shortened by Memolength to the button
                    // width, and the label is rebuilt as "label\r\n(memo)". Example:
                    // "OUT3\r\n(pump room)" gives firstWord "OUT3" and memo "pump room". The memo
                    // is taken as everything after "(" except the last character, so the label is
                    // expected to end with ")".
                    if (enableText.IndexOf("(") > 0)
                    {
                        enableText = enableText.Replace("\r", "").Replace("\n", "");
                        string firstWord = enableText.Substring(0, enableText.IndexOf("("));
                        string t_word = enableText.Substring(enableText.IndexOf("("), enableText.Length - enableText.IndexOf("("));
                        string affterWord = t_word.Substring(1, t_word.Length - 2);
                        Label t_label = new Label();
                        t_label.Width = chkEnable.Width;
                        t_label.Text = affterWord;
                        Memolength(t_label);
                        chkEnable.Text = firstWord + "\r\n(" + t_label.Text + ")";
                    }
                    else
                    {
                        // Without a memo the button text gets FontList[0] and the label with the
                        // slot 20 text removed.
                        if (chkEnable.PreferredSize.Width < enableText.Length * chkEnable.Font.Size)
                            chkEnable.Font = showData.FontList[0];
                        else
                            chkEnable.Font = showData.FontList[0];
                        chkEnable.Text = enableText;
                    }

                    // Slots 1, 2, 12 and 13 may carry a placeholder mark: "－" becomes "※" while
                    // the row is checked and "※" becomes "－" while it is unchecked, so the mark
                    // follows the enable state on every repaint.
                    if (showData.m_strText[1] == "－")
                    {
                        if (chkEnable.Checked)
                        {
                            showData.m_strText[1] = "※";
                        }
                    }
                    else if (showData.m_strText[1] == "※")
                    {
                        if (!chkEnable.Checked)
                        {
                            showData.m_strText[1] = "－";
                        }
                    }
                    if (showData.m_strText[2] == "－")
                    {
                        if (chkEnable.Checked)
                        {
                            showData.m_strText[2] = "※";
                        }
                    }
                    else if (showData.m_strText[2] == "※")
                    {
                        if (!chkEnable.Checked)
                        {
                            showData.m_strText[2] = "－";
                        }
                    }
                    if (showData.m_strText[12] == "－")
                    {
                        if (chkEnable.Checked)
                        {
                            showData.m_strText[12] = "※";
                        }
                    }
                    else if (showData.m_strText[12] == "※")
                    {
                        if (!chkEnable.Checked)
                        {
                            showData.m_strText[12] = "－";
                        }
                    }
                    if (showData.m_strText[13] == "－")
                    {
                        if (chkEnable.Checked)
                        {
                            showData.m_strText[13] = "※";
                        }
                    }
                    else if (showData.m_strText[13] == "※")
                    {
                        if (!chkEnable.Checked)
                        {
                            showData.m_strText[13] = "－";
                        }
                    }
                    // a records that the slot 8–11 rotation below ran; the rectangles are rebuilt
                    // later, so numWaitTime is moved again at the end only when a is set.
                    bool a = false;
                    // A memo in the slot text switches slots 1, 4, 12 and 16 to the smaller size 8
                    // for the two-line drawing; without one they use size 9.
                    if (showData.m_strText[1].Contains("("))
                    {
                        showData.FontList[1] = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    else
                    {
                        showData.FontList[1] = new System.Drawing.Font("MS UI Gothic", 9);
                    }
                    if (showData.m_strText[4].Contains("("))
                    {
                        showData.FontList[4] = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    else
                    {
                        showData.FontList[4] = new System.Drawing.Font("MS UI Gothic", 9);
                    }
                    if (showData.m_strText[12].Contains("("))
                    {
                        showData.FontList[12] = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    else
                    {
                        showData.FontList[12] = new System.Drawing.Font("MS UI Gothic", 9);
                    }
                    if (showData.m_strText[16].Contains("("))
                    {
                        showData.FontList[16] = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    else
                    {
                        showData.FontList[16] = new System.Drawing.Font("MS UI Gothic", 9);
                    }
                    #region 状態位置変換
                    // Mode 1 (and mode 3 below) wants the status text in slot 8 and the wait time
                    // in slots 9–11. Which arrangement is active is read from the widths
                    // themselves: width[8] < width[11] means the mode-2 rotation is in place. With
                    // the defaults, width 8 is 70 and width 11 is 30, so nothing moves; after mode
                    // 2 (50, 50, 30, 70) this branch rotates the widths back to 70, 50, 50, 30 and
                    // moves texts, fonts and colors with them.
                    if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] == 1)
                    {
                        if (showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] < showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text])
                        {
                            int nWidth = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            int nWidth2 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間];
                            int nWidth3 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text];
                            int nWidth4 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると];
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値] = nWidth;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間] = nWidth4;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text] = nWidth2;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] = nWidth3;
                            string strText = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            string strText2 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間];
                            string strText3 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text];
                            string strText4 = showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると];
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値] = strText4;
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間] = "";
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text] = Common.g_SelectGengoData[2001].ToString();
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると] = strText;
                            Font font1 = showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text] = showData.FontList[(int)ShowData.CtrlWidth_Length.時間];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間] = font1;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.Gray;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.Transparent;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.Transparent;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.White;
                            a = true;
                        }
                        else
                        {
                            // Without a rotation the wait-time spinner is placed on slot 10 using
                            // the current rectangles.
                            numWaitTime.Left = m_rtCtrls[(int)ShowData.CtrlWidth_Length.時間].X;
                        }
                        // Mode 1 has no count: slot 11 gets the g_SelectGengoData[2001] text, the
                        // count spinner is hidden and slot 7 is emptied.
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text] = Common.g_SelectGengoData[2001].ToString();
                        numCount.Visible = false;
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.回] = "";
                    }
                    else if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] == 2)
                    {
                        // Mode 2 rotates the other way while width[8] > width[11]: widths 70, 50,
                        // 50, 30 become 50, 50, 30, 70, slot 9's text moves to 8, slot 10's to 9
                        // and slot 8's to 11, and slot 10 receives g_SelectGengoData[2010]. Slot
                        // 11 becomes the white bordered box and slot 9 a plain label. InputComHex
                        // and inputbox_checkSetting_Search depend on this move when they pick slot
                        // 8 or 11 in mode 2.
                        if (showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] > showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text])
                        {
                            int nWidth = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると];
                            int nWidth2 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            int nWidth3 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間];
                            int nWidth4 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text];
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] = nWidth2;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値] = nWidth3;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間] = nWidth4;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text] = nWidth;
                            string strText = showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると];
                            string strText2 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            string strText3 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間];
                            string strText4 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text];
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると] = strText2;
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値] = strText3;
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間] = Common.g_SelectGengoData[2010].ToString();
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text] = strText;
                            Font font1 = showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text] = showData.FontList[(int)ShowData.CtrlWidth_Length.時間];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間] = font1;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.Gray;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.Transparent;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.White;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.Transparent;
                            numWaitTime.Left = m_rtCtrls[(int)ShowData.CtrlWidth_Length.時間_直接値].X - 20;
                        }
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.時間] = Common.g_SelectGengoData[2010].ToString();
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.回] = "";
                        numCount.Visible = false;
                    }
                    else
                    {
                        // Mode 3 (count) performs the same rotation back as mode 1, then shows
                        // numCount on slot 6, puts the g_SelectGengoData[2013] text in slot 7 and
                        // places numWaitTime on slot 10.
                        if (showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] < showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text])
                        {
                            int nWidth = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            int nWidth2 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間];
                            int nWidth3 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text];
                            int nWidth4 = showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると];
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_直接値] = nWidth;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間] = nWidth4;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text] = nWidth2;
                            showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] = nWidth3;
                            string strText = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値];
                            string strText2 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間];
                            string strText3 = showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text];
                            string strText4 = showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると];
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_直接値] = strText4;
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間] = "";
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text] = Common.g_SelectGengoData[2001].ToString();
                            showData.m_strText[(int)ShowData.CtrlWidth_Length.状態_すると] = strText;
                            Font font1 = showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間_Text] = showData.FontList[(int)ShowData.CtrlWidth_Length.時間];
                            showData.FontList[(int)ShowData.CtrlWidth_Length.時間] = font1;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.Gray;
                            showData.m_BoxBorderColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.Transparent;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_Text] = Color.Transparent;
                            showData.m_BoxColor[(int)ShowData.CtrlWidth_Length.時間_直接値] = Color.White;
                            a = true;
                        }
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.時間_Text] = Common.g_SelectGengoData[2001].ToString();
                        showData.m_strText[(int)ShowData.CtrlWidth_Length.回] = Common.g_SelectGengoData[2013].ToString();
                        numWaitTime.Left = m_rtCtrls[(int)ShowData.CtrlWidth_Length.時間].X;
                        numCount.Left = m_rtCtrls[(int)ShowData.CtrlWidth_Length.状態_カウント].X;
                        numCount.Visible = true;
                    }

                    // The wait-time spinner is hidden for the codes FE00/FE01 and shown otherwise;
                    // showing it fires numWaitTime_VisibleChanged, which overwrites strWaitTime
                    // from the spinner's value.
                    if (InputBoxDataAlls.strWaitTime == "FE00" ||
                        InputBoxDataAlls.strWaitTime == "FE01")
                    {
                        if (numWaitTime.Visible == true)
                        {
                            numWaitTime.Visible = false;
                        }
                    }
                    else
                    {
                        if (numWaitTime.Visible == false)
                        {
                            numWaitTime.Visible = true;
                        }
                    }
                    #endregion
                    #region OFF条件1
                    // OFF condition 1 in a time mode: slot 13 becomes empty transparent space for
                    // the spinner, slot 14 gets the g_SelectGengoData[2004] text and slots 12–14
                    // get widths 40, 45 and 59. Mode 2 (FE code) hides the spinner and uses 74, 0
                    // and 70 instead. Mode 0 returns slot 13 to a white bordered box of width 70,
                    // keeping a LightBlue border or Pink fill, and hides numOFF1.
                    if (showData.m_TimeBox[2] > 0)
                    {
                        if (Convert.ToInt32(InputBoxDataAlls.strPerJoin, 16) > 0)
                        {
                            showData.m_strText[14] = Common.g_SelectGengoData[2004].ToString();
                        }
                        else
                        {
                            showData.m_strText[14] = Common.g_SelectGengoData[2004].ToString();
                        }
                        showData.m_strText[13] = "";
                        showData.CtrlWidth[12] = showData.Period_Condition;
                        showData.CtrlWidth[13] = showData.Period_Time1;
                        showData.CtrlWidth[14] = showData.Period_Time2;
                        showData.m_BoxBorderColor[13] = Color.Transparent;
                        showData.m_BoxColor[13] = Color.Transparent;
                        if (showData.m_TimeBox[2] == 2)
                        {
                            if (numOFF1.Visible == true)
                            {
                                numOFF1.Visible = false;
                            }
                            showData.CtrlWidth[12] = showData.Period_Default;
                            showData.CtrlWidth[13] = 0;
                            showData.CtrlWidth[14] = showData.Period_ONOFF;
                        }
                        else
                        {
                            // The spinner is placed at slot 13's x from the rectangles of before
                            // this pass; it is placed again on the rebuilt rectangles at the end
                            // of drawing.
                            numOFF1.Left = m_rtCtrls[13].X;
                            if (numOFF1.Visible == false)
                            {
                                numOFF1.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        if (showData.m_BoxBorderColor[13] != Color.LightBlue)
                        {
                            showData.m_BoxBorderColor[13] = Color.Gray;
                        }
                        if (showData.m_BoxColor[13] != Color.Pink)
                        {
                            showData.m_BoxColor[13] = Color.White;
                        }
                        showData.m_strText[(int)Place.Off条件1_時間_秒後] = Common.g_SelectGengoData[2002].ToString();
                        showData.CtrlWidth[13] = showData.Period_ONOFF;
                        showData.CtrlWidth[14] = 0;
                        showData.CtrlWidth[12] = showData.Period_Default;
                        // Hiding numOFF1 runs numOFF1_VisibleChanged, which replaces a stored time
                        // in strPeriod2 with "FF01" when strPeriod_Substitute_OFF is set.
                        if (numOFF1.Visible == true)
                        {
                            numOFF1.Visible = false;
                        }
                    }

                    // Same rules for OFF condition 2 on slots 16–18, except that slot 18 is 22
                    // pixels wider in every mode: 59 + 22 = 81 with the spinner, 70 + 22 = 92 for
                    // an FE code, and 22 in plain mode.
                    if (showData.m_TimeBox[3] > 0)
                    {
                        showData.m_strText[(int)Place.Off条件2_ONOFF] = "";
                        showData.CtrlWidth[16] = showData.Period_Condition;
                        showData.m_strText[(int)Place.Off条件2_時間_秒後] = Common.g_SelectGengoData[2003].ToString();
                        showData.CtrlWidth[17] = showData.Period_Time1;
                        showData.CtrlWidth[18] = showData.Period_Time2+22;
                        showData.m_BoxBorderColor[17] = Color.Transparent;
                        showData.m_BoxColor[17] = Color.Transparent;
                        if (showData.m_TimeBox[3] == 2)
                        {
                            numOFF2.Visible = false;
                            showData.CtrlWidth[16] = showData.Period_Default;
                            showData.CtrlWidth[17] = 0;
                            showData.CtrlWidth[18] = showData.Period_ONOFF+22;
                        }
                        else
                        {
                            numOFF2.Left = m_rtCtrls[17].X;
                            if (numOFF2.Visible == false)
                                numOFF2.Visible = true;
                        }
                    }
                    else
                    {
                        if (showData.m_BoxBorderColor[17] != Color.LightBlue)
                        {
                        showData.m_BoxBorderColor[17] = Color.Gray;
                        }
                        if (showData.m_BoxColor[17] != Color.Pink)
                        {
                        showData.m_BoxColor[17] = Color.White;
                        }
                        showData.m_strText[(int)Place.Off条件2_時間_秒後] = Common.g_SelectGengoData[2002].ToString();
                        showData.CtrlWidth[17] = showData.Period_ONOFF;
                        showData.CtrlWidth[18] = 22;
                        showData.CtrlWidth[16] = showData.Period_Default;
                        if (numOFF2.Visible == true)
                        {
                            numOFF2.Visible = false;
                        }
                    }

                    //Enable/Disableで変更されるコントロール位置、サイズ定義 -->
                    this.m_rtCtrls = new Rectangle[showData.CtrlWidth.Length];

                    // Same layout loop as Get_m_rtCtrls, repeated here so the widths changed above
                    // take effect for drawing and for later hit-testing.
                    for (int i = 0; i < showData.CtrlWidth.Length; i++)
                    {
                        if (i == 0)
                        {
                            m_rtCtrls[i] = new Rectangle(m_nCtrlStartX, m_nCtrlStartY, showData.CtrlWidth[i], m_nCtrlHeight);
                        }
                        else
                        {
                            m_rtCtrls[i] = new Rectangle(m_rtCtrls[i - 1].Left + m_rtCtrls[i - 1].Width + showData.m_nMargin[i - 1], m_nCtrlStartY, showData.CtrlWidth[i], m_nCtrlHeight);
                        }
                    }
                    //Enable/Disableで変更されるコントロール位置、サイズ定義 <--
                    #endregion

                    #region 要素毎描画
                    var items = m_rtCtrls.Select((value, index) => new { value, index });
                    // Each slot is filled with its box color, or with the control's BackColor when
                    // that is Transparent; only slots with a positive width get a border and text.
                    // When the row is unchecked, visible borders use the dimmed Brushes color
                    // instead of their own.
                    foreach (var item in items)
                    {
                        Color clBGInner = showData.m_BoxColor[item.index];//背景色

                        if (showData.m_BoxColor[item.index] == Color.Transparent)
                        {
                            clBGInner = this.BackColor;
                        }
                        g.FillRectangle(new SolidBrush(clBGInner), item.value);
                        if (item.value.Width > 0)
                        {
                            System.Drawing.Pen pen4 = new System.Drawing.Pen(showData.m_BoxBorderColor[item.index], 1);
                            if (!chkEnable.Checked)
                            {
                                if (showData.m_BoxBorderColor[item.index] != Color.Transparent)
                                {
                                    pen4 = new System.Drawing.Pen(Brushes, 1);
                                }
                            }
                            // The border is drawn one pixel outside the rectangle on the left and
                            // top, with 3-pixel rounded corners.
                            DrawRoundRectangle(g, item.value.X - 1, item.value.Y - 1, item.value.Width + 1, item.value.Height + 1, 3f, pen4);

                            if (showData.m_strText[item.index] != null)
                            {
                                // Text with a "(" after its first character is drawn in two parts:
                                // at the top, the text with its first "(…)" removed; at the
                                // bottom, the content of those parentheses shortened by Memolength
                                // to the slot width and put back in parentheses. The regex group
                                // takes the shortest non-empty text between the first "(" and the
                                // next ")".
                                if (showData.m_strText[item.index].IndexOf("(") > 0)
                                {
                                    var MatchWord = @"(\()(?<carName>.+?)(\))";
                                    string str = System.Text.RegularExpressions.Regex.Match(showData.m_strText[item.index], MatchWord).Groups["carName"].Value;
                                    string affterWord = "";
                                    Label t_label = new Label();
                                    t_label.Width = item.value.Width;
                                    t_label.Text = str;
                                    Memolength(t_label);
                                    affterWord = "(" + t_label.Text + ")";
                                    g.DrawString(showData.m_strText[item.index].Substring(0, showData.m_strText[item.index].IndexOf("(")) + showData.m_strText[item.index].Substring(showData.m_strText[item.index].IndexOf(")") + 1, showData.m_strText[item.index].Length - showData.m_strText[item.index].IndexOf(")") - 1), showData.FontList[item.index], bs, m_rtCtrls[item.index], strFormat2);
                                    g.DrawString("\r\n" + affterWord, showData.FontList[item.index], bs, item.value, strFormat3);
                                }
                                else
                                {
                                    // Slot 0 lies under the checkbox button and its text is drawn
                                    // with a transparent brush, so nothing shows. Slots 19 and 20
                                    // are never drawn here; all other slots use the Brushes color.
                                    if (item.index == (int)Place.ボタン)
                                    {
                                        g.DrawString(showData.m_strText[item.index], showData.FontList[item.index], new SolidBrush(Color.Transparent), item.value, strFormat);
                                    }
                                    else if ((item.index <= (int)Place.Off条件2_時間_秒後) || (item.index > (int)Place.On状態前ラベルが))
                                    {
                                        g.DrawString(showData.m_strText[item.index], showData.FontList[item.index], bs, item.value, strFormat);
                                    }
                                }
                            }
                            pen4.Dispose();
                        }
                    }
                    // Final spinner placement uses the rectangles just rebuilt: numOFF1 and
                    // numOFF2 always go to slots 13 and 17, numWaitTime to slot 10 only when a
                    // rotation ran in this call.
                    if (a)
                    {
                        numWaitTime.Left = m_rtCtrls[(int)ShowData.CtrlWidth_Length.時間].X;
                    }
                    numOFF1.Left = m_rtCtrls[13].X;
                    numOFF2.Left = m_rtCtrls[17].X;
                    g.Dispose();
                    inputPictureBox1.Image = bmp1;
                    #endregion
                }
            }
            catch (Exception er)
            {
                Console.WriteLine("UpdateDisplay:"+er.Message);
            }

        }
        private void DrawRoundRectangle(Graphics g, float x, float y, float w, float h, float r, System.Drawing.Pen pen)
        {
            // Draws a rounded rectangle from four cubic Béziers, one per corner; 0.5522847… × r is
            // the usual control-point distance that makes a Bézier approximate a quarter circle of
            // radius r. GraphicsPath joins the end of each corner to the start of the next with a
            // straight line, forming the top, right and bottom edges, and CloseFigure adds the
            // left edge. With r = 3 the control points sit about 1.66 pixels from the corner ends.
            float c = (float)(0.5522847466666668 * r);   // bezierCoefficient

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddBezier(x, y + r, x, y + r - c, x + r - c, y, x + r, y);    //左上：1/4円弧
            path.AddBezier(x + w - r, y, x + w - r + c, y, x + w, y + r - c, x + w, y + r);    //右上：1/4円弧
            path.AddBezier(x + w, y + h - r, x + w, y + h - r + c, x + w - r + c, y + h, x + w - r, y + h);    //右下：1/4円弧
            path.AddBezier(x + r, y + h, x + r - c, y + h, x, y + h - r + c, x, y + h - r);    //左下：1/4円弧
            path.CloseFigure();
            g.DrawPath(pen, path);

        }

        /// <summary>
        /// Shortens Moji.Text in place so it fits the label width minus 15 pixels: when the
        /// preferred width is too large, it tries the text one character shorter plus "..", then
        /// one more, until the result fits. Example: at width 70 the limit is 55 pixels. If not
        /// even ".." fits, the index drops below zero, Substring throws and the error appears in a
        /// message box, leaving the text unchanged.
        /// </summary>
        private void Memolength(Label Moji)
        {
            try
            {
                if (Moji.PreferredWidth > Moji.Width - 15)
                {
                    Label MojiWork = new Label();
                    for (int i = Moji.Text.Length - 1; ; i--)
                    {
                        MojiWork.Text = Moji.Text.Substring(0, i) + "..";
                        if (MojiWork.PreferredWidth <= Moji.Width - 15)
                        {
                            break;
                        }
                    }
                    Moji.Text = MojiWork.Text;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// 0 removes the border and any other value gives a single line; the Opaque style is
        /// cleared in both cases so the background is painted.
        /// </summary>
        public void BorderStyleChange(int nType)
        {
            if (nType == 0)
            {
                this.BorderStyle = BorderStyle.None;
            }
            else
            {
                this.BorderStyle = BorderStyle.FixedSingle;
            }
            SetStyle(ControlStyles.Opaque, false);
        }

        public BorderStyle BorderStyleCheck()
        {
            return this.BorderStyle;
        }

        #region  "ラベル文字列入力"

        /// <summary>
        /// ラベル文字列入力
        /// </summary>
        /// <param name="b_sCommand"></param>
        /// <param name="b_sMemo"></param>
        /// <param name="b_nPlace"></param>
        /// <param name="b_YobiCom"></param>
        public void TextPlusMemo_LAbelIn(string b_sCommand, string b_sMemo, int b_nPlace,string b_YobiCom)
        {
            // Sets the text of the slot that shows command b_sCommand for place b_nPlace (1–13),
            // looked up in that place's Common.g_Con…Gengo table; a non-empty memo is appended as
            // "\r\n(memo)". Lookups returning null leave the slot unchanged. For some places a
            // numeric command goes into a spinner instead. Errors, including spinner values
            // outside Minimum/Maximum, are only written to the console. The new texts appear after
            // the next UpdateDisplay.
            string SpaceTabTest = "", HeadTabTest = "", AfterTabTest = "";
            try
            {
                if (b_sMemo != "")
                {
                    SpaceTabTest = ((char)(13)).ToString() + ((char)(10)).ToString(); //\r\n 改行
                    HeadTabTest = "(";
                    AfterTabTest = ")";
                }
                switch (b_nPlace)
                {
                    #region 条件１
                    case 1:
                        // Condition texts keep only the part before the first comma
                        // (DisplayPartGet); ON/OFF and join texts are used whole.
                        if (Common.g_Con11Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On条件1_Condition] = DisplayPartGet(Common.g_Con11Gengo[b_sCommand].ToString()) + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region 条件１ ON/OFF
                    case 2:
                        if (Common.g_Con12Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On条件1_ONOFF] = Common.g_Con12Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region 条件と
                    case 3:
                        if (Common.g_Con13Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On条件_接続] = Common.g_Con13Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region 条件２
                    case 4:
                        if (Common.g_Con11Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On条件2_Condition] = DisplayPartGet(Common.g_Con11Gengo[b_sCommand].ToString()) + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region 条件２ ON/OFF
                    case 5:
                        if (Common.g_Con12Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On条件2_ONOFF] = Common.g_Con12Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region 状態
                    case 6:
                        // Where the status text goes depends on the current rotation of slots
                        // 8–11: in the mode-2 arrangement (width[8] < width[11]) a count goes to
                        // slot 9, status 2 to slot 11, and other codes to slot 9 only while it is
                        // empty; otherwise all go to slot 8. Counts (0x000B and up) set numCount
                        // to status − 10, for example "000D" gives 3, and show the "000B" text.
                        if (showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] < showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text])
                        {
                            if (Convert.ToInt32(b_sCommand, 16) >= 11)//11以上であればカウント
                            {
                                numCount.Value = Convert.ToDecimal((Convert.ToInt32(b_sCommand, 16) - 11 + 1).ToString());
                                showData.m_strText[(int)Place.直接値] = Common.g_Con21Gengo["000B"].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                            else if (Convert.ToInt32(b_sCommand, 16) == 2)
                            {
                                showData.m_strText[(int)Place.時間_秒後] = Common.g_Con21Gengo["0002"].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                            else if (Common.g_Con21Gengo[b_sCommand] != null && showData.m_strText[(int)Place.直接値] == "")
                            {
                                showData.m_strText[(int)Place.直接値] = Common.g_Con21Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else if (Convert.ToInt32(b_sCommand, 16) >= 11)
                        {
                            numCount.Value = Convert.ToDecimal((Convert.ToInt32(b_sCommand, 16) - 11 + 1).ToString());
                            showData.m_strText[(int)Place.状態_すると] = Common.g_Con21Gengo["000B"].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        else if (Convert.ToInt32(b_sCommand, 16) == 2)
                        {
                            showData.m_strText[(int)Place.状態_すると] = Common.g_Con21Gengo["0002"].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        else if (Common.g_Con21Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.状態_すると] = Common.g_Con21Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region ->
                    case 7:
                        if (showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.状態_すると] < showData.CtrlWidth[(int)ShowData.CtrlWidth_Length.時間_Text])
                        {
                            // A wait time below 0xFE00 is in tenths of a second: the spinner gets
                            // value × 10 / 100, so "0019" (25) becomes 2.5, and the command
                            // becomes "0000" to fetch the generic text. Setting the spinner fires
                            // numWaitTime_ValueChanged, which writes "0019" back. The memo is
                            // attached only when strStatus is 2. The text goes to slot 8 in the
                            // mode-2 arrangement and to slot 9 otherwise. Raw values above 60000
                            // exceed the spinner's maximum of 6000 and end in the catch.
                            if (Convert.ToInt32(b_sCommand, 16) < 65024)
                            {
                                numWaitTime.Value = Convert.ToDecimal((double.Parse((Convert.ToInt32(b_sCommand, 16) * 10).ToString()) / 100).ToString("F1"));
                                b_sCommand = "0000";
                            }
                            if (Common.g_Con31Gengo[b_sCommand] != null)
                            {
                                if (Convert.ToInt32(InputBoxDataAlls.strStatus, 16) == 2)
                                {
                                    showData.m_strText[(int)Place.状態_すると] = Common.g_Con31Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                                }
                                else
                                {
                                    showData.m_strText[(int)Place.状態_すると] = Common.g_Con31Gengo[b_sCommand].ToString();
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(b_sCommand, 16) < 65024)
                            {
                                numWaitTime.Value = Convert.ToDecimal((double.Parse((Convert.ToInt32(b_sCommand, 16) * 10).ToString()) / 100).ToString("F1"));
                                b_sCommand = "0000";
                            }
                            if (Common.g_Con31Gengo[b_sCommand] != null)
                            {
                                if (Convert.ToInt32(InputBoxDataAlls.strStatus, 16) == 2)
                                {
                                    showData.m_strText[(int)Place.直接値] = Common.g_Con31Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                                }
                                else
                                {
                                    showData.m_strText[(int)Place.直接値] = Common.g_Con31Gengo[b_sCommand].ToString();
                                }
                            }
                        }
                        break;
                    #endregion
                    #region OFF条件１
                    case 8:
                        // OFF condition 1: a secondary code FE00 or FE01 supplies the text of slot
                        // 12 and is used whole; otherwise the command's text before the first
                        // comma is shown.
                        if (b_YobiCom == "FE00")
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] != null)
                            {
                                showData.m_strText[(int)Place.Off条件1_Condition] = Common.g_Con41Gengo[b_YobiCom].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else if (b_YobiCom == "FE01")
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] != null)
                            {
                                showData.m_strText[(int)Place.Off条件1_Condition] = Common.g_Con41Gengo[b_YobiCom].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else
                        {
                            if (Common.g_Con41Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件1_Condition] = DisplayPartGet(Common.g_Con41Gengo[b_sCommand].ToString()) + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        break;
                    case 9:
                        // Time part of OFF condition 1, chosen by value: 0 shows its g_Con42Gengo
                        // text in slot 13; a value below 0xFE00 while strPeriod1 is not 0 is a
                        // time in tenths loaded into numOFF1 (value / 10); 0xFE00–0xFEFF replaces
                        // the condition text in slot 12; anything else, including 0xFF00 and up,
                        // goes to slot 13.
                        if (Convert.ToInt32(b_sCommand, 16) == 0)
                        {
                            showData.m_strText[(int)Place.Off条件1_ONOFF] = Common.g_Con42Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        else if ((Convert.ToInt32(b_sCommand, 16) < 65024 && Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) != 0))
                        {
                            numOFF1.Value = Convert.ToDecimal((double.Parse((Convert.ToInt32(b_sCommand, 16) * 10).ToString()) / 100).ToString("F1"));
                        }
                        else if (Convert.ToInt32(b_sCommand, 16) < 65280 && Convert.ToInt32(b_sCommand, 16) >= 65024)
                        {
                            if (Common.g_Con41Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件1_Condition] = Common.g_Con41Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else
                        {
                            if (Common.g_Con42Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件1_ONOFF] = Common.g_Con42Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        break;
                    #endregion
                    #region OFF条件と
                    case 10:
                        if (Common.g_Con43Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.Off条件_接続] = Common.g_Con43Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                    #endregion
                    #region OFF条件２
                    case 11:
                        // Same rules as place 8 for OFF condition 2, writing slot 16.
                        if (b_YobiCom == "FE00")
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] != null)
                            {
                                showData.m_strText[(int)Place.Off条件2_Condition] = Common.g_Con41Gengo[b_YobiCom].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else if (b_YobiCom == "FE01")
                        {
                            if (Common.g_Con41Gengo[b_YobiCom] != null)
                            {
                                showData.m_strText[(int)Place.Off条件2_Condition] = Common.g_Con41Gengo[b_YobiCom].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else
                        {
                            if (Common.g_Con41Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件2_Condition] = DisplayPartGet(Common.g_Con41Gengo[b_sCommand].ToString()) + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        break;
                    case 12:
                        // Same rules as place 9 for OFF condition 2: slot 17, numOFF2 and slot 16,
                        // with strPeriod3 deciding whether a small value is loaded as a time.
                        if (Convert.ToInt32(b_sCommand, 16) == 0)
                        {
                            showData.m_strText[(int)Place.Off条件2_ONOFF] = Common.g_Con42Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        else if (Convert.ToInt32(b_sCommand, 16) < 65024 && Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) != 0)
                        {
                            numOFF2.Value = Convert.ToDecimal((double.Parse((Convert.ToInt32(b_sCommand, 16) * 10).ToString()) / 100).ToString("F1"));
                        }
                        else if (Convert.ToInt32(b_sCommand, 16) < 65280 && Convert.ToInt32(b_sCommand, 16) >= 65024)
                        {
                            if (Common.g_Con41Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件2_Condition] = Common.g_Con41Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        else
                        {
                            if (Common.g_Con42Gengo[b_sCommand] != null)
                            {
                                showData.m_strText[(int)Place.Off条件2_ONOFF] = Common.g_Con42Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                            }
                        }
                        break;
                    #endregion
                    #region 出力状態
                    case 13:
                        // Output-state text goes to slot 21, the last box of the row.
                        if (Common.g_Con51Gengo[b_sCommand] != null)
                        {
                            showData.m_strText[(int)Place.On状態] = Common.g_Con51Gengo[b_sCommand].ToString() + SpaceTabTest + HeadTabTest + b_sMemo + AfterTabTest;
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }
        #endregion
        /// <summary>
        ///余計な追加文字を削除
        /// </summary>
        /// <param name="str">文字列全体</param>
        /// <returns>　表示用文字</returns>
        private string DisplayPartGet(string str)
        {
            // Returns the part of a table text before its first comma, or the whole text when
            // there is none: "abc,def" gives "abc". The same trimming is applied to condition
            // texts in the slots, the tooltip and GetInputText.
            string dispStr = "";
            if (str.Contains(","))
            {
                dispStr = str.Substring(0, str.IndexOf(","));
            }
            else
            {
                dispStr = str;
            }
            return dispStr;
        }


        /// <summary>
        /// 選択状態に応じた色で表示を更新する
        /// </summary>
        public void InputData_SelectDisplay()
        {
            // Recomputes the rectangles from the current widths first, then repaints in Black or
            // DarkGray according to the checkbox; UpdateDisplay would dim Black for an unchecked
            // row anyway.
            Get_m_rtCtrls();

            Color ct;
            ct = Color.Empty;
            if (chkEnable.Checked)
            {
                ct = Color.Black;
            }
            else
            {
                ct = Color.DarkGray;
            }
            UpdateDisplay(ct, Color.Transparent);
            return;
        }

        /// <summary>
        /// チェックボックス。クリック時の挙動記載
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベント</param>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            #region 有効無効切り替え
            // Keeps the enable code in step with the checkbox: checking maps "0"–"3" to "A"–"D",
            // unchecking maps "A"–"D" back to "0"–"3"; a code already in the target range is kept
            // and anything else becomes "0". Example: "2" checked gives "C", unchecked again gives
            // "2". insertAble, deleteAble and SelectedMovePlace case 13 treat A–D (0xA–0xD) as
            // checked.
            if (chkEnable.Checked)
            {
                switch (InputBoxDataAlls.strEnable)
                {
                    case "0":
                        InputBoxDataAlls.strEnable = "A"; break;
                    case "1":
                        InputBoxDataAlls.strEnable = "B"; break;
                    case "2":
                        InputBoxDataAlls.strEnable = "C"; break;
                    case "3":
                        InputBoxDataAlls.strEnable = "D"; break;
                    case "A":
                        InputBoxDataAlls.strEnable = "A"; break;
                    case "B":
                        InputBoxDataAlls.strEnable = "B"; break;
                    case "C":
                        InputBoxDataAlls.strEnable = "C"; break;
                    case "D":
                        InputBoxDataAlls.strEnable = "D"; break;
                    default:
                        InputBoxDataAlls.strEnable = "0"; break;
                }
            }
            else
            {
                switch (InputBoxDataAlls.strEnable)
                {
                    case "A":
                        InputBoxDataAlls.strEnable = "0"; break;
                    case "B":
                        InputBoxDataAlls.strEnable = "1"; break;
                    case "C":
                        InputBoxDataAlls.strEnable = "2"; break;
                    case "D":
                        InputBoxDataAlls.strEnable = "3"; break;
                    case "0":
                        InputBoxDataAlls.strEnable = "0"; break;
                    case "1":
                        InputBoxDataAlls.strEnable = "1"; break;
                    case "2":
                        InputBoxDataAlls.strEnable = "2"; break;
                    case "3":
                        InputBoxDataAlls.strEnable = "3"; break;
                    default:
                        InputBoxDataAlls.strEnable = "0"; break;
                }
            }
            #endregion
            // The spinners can only be edited while the row is enabled. The button gets black text
            // and a translucent blue background when checked, gray text and no background when
            // not, and the row is repainted in the matching color.
            inputPictureBox1.Focus();
            inputPictureBox1.Invalidate();
            numCount.Enabled = ((CheckBox)sender).Checked;
            numWaitTime.Enabled = ((CheckBox)sender).Checked;
            numOFF1.Enabled = ((CheckBox)sender).Checked;
            numOFF2.Enabled = ((CheckBox)sender).Checked;
            Color cl;
            cl = Color.Empty;
            if (chkEnable.Checked)
            {
                chkEnable.ForeColor = Color.Black;
                cl = Color.Black;
            }
            else
            {
                chkEnable.ForeColor = Color.Gray;
                cl = Color.DarkGray;
            }
            chkEnable.BackColor = (chkEnable.Checked == true) ? Color.FromArgb(220, 176, 226, 255) : Color.Transparent;

            UpdateDisplay(cl,Color.Transparent);
            return;
        }

        private void ToolStripItem_Cut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This MouseDown is the control's own event with plain EventArgs and hides the MouseDown
        /// inherited from Control; OnClick raises it on a right click from
        /// inputPictureBox1_MouseClick.
        /// </summary>
        public delegate void MouseEventHandler(object sender, EventArgs e);
        public event MouseEventHandler MouseDown;
        /// <summary>
        /// Raises MouseDown when a handler is attached, passing the sender and arguments through
        /// unchanged.
        /// </summary>
        protected void OnClick(object sender, EventArgs e)
        {
            if (MouseDown != null)
            {
                this.MouseDown(sender, e);
            }
        }
        /// <summary>
        /// NumberChangeEvent is raised from the spinners' Leave handlers and OutPutChangeEvent from
        /// a button click, both only while SaveEnable is true; EnterBox is raised on mouse entry
        /// with an InputBoxToolTip as sender.
        /// </summary>
        public delegate void NumberChangeEventHandler(object sender, EventArgs e);
        public event NumberChangeEventHandler NumberChangeEvent;
        public delegate void InputBoxEnter(object sender, EventArgs e);
        public event InputBoxEnter EnterBox;
        public event OutPutChangeEventHandler OutPutChangeEvent;
        public delegate void OutPutChangeEventHandler(object sender, EventArgs e);
        public delegate void InputBoxMark(object sender, EventArgs e);
        public delegate void InputBoxDown(object sender, EventArgs e);

        /// <summary>
        /// A click on the control's own surface tells the host form which row is current by setting
        /// its nOut through dynamic binding, so the form must expose a writable nOut; then the
        /// control takes focus.
        /// </summary>
        private void InputBoxEx_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((dynamic)this.FindForm()).nOut = m_nOutNo;
            this.Focus();
        }

        private void InputBoxEx_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void inputPictureBox1_MouseEnter(object sender, EventArgs e)
        {

            // The snapshot is built only when a handler is attached; the InputBoxToolTip object is
            // passed as the sender and the event arguments are null. Tag must be set for its
            // ToString() call.
            if (EnterBox != null)
            {
                InputBoxToolTip setmessage = new InputBoxToolTip();
                setmessage.Box = this;
                setmessage.nCon1SelIdx = InputBoxDataAlls.strCondition1_1;
                setmessage.nCon2SelIdx = InputBoxDataAlls.strCondition2_1;
                setmessage.nPeriodSelIdx = InputBoxDataAlls.strPeriod1;
                setmessage.nPeriodSelIdx2 = InputBoxDataAlls.strPeriod3;
                setmessage.sCommentOut = Tag.ToString();

                EnterBox(setmessage, null);
            }
        }

        /// <summary>
        /// コンテキストメニューを閉じた時、選択枠の色を戻す
        /// </summary>
        private void ContextMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Returns the highlighted slot to Gray after a menu closes, then repaints. Only the
            // first LightBlue border in slot order is reset; the click handler outlines one slot
            // for each menu it opens.
            if (showData.m_BoxBorderColor[1] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[1] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[2] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[2] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[3] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[3] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[4] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[4] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[5] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[5] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[8] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[8] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[9] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[9] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[10] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[10] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[11] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[11] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[12] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[12] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[13] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[13] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[14] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[14] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[15] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[15] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[16] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[16] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[17] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[17] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[18] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[18] = Color.Gray;
            }
            else if (showData.m_BoxBorderColor[21] == Color.LightBlue)
            {
                showData.m_BoxBorderColor[21] = Color.Gray;
            }
            UpdateDisplay(Color.Black, Color.Transparent);
        }

        public void EventSet()
        {
            // Subscribes ContextMenuClosed to the Closed event of the thirteen strips currently
            // stored; strips injected later are not covered, and calling this twice subscribes
            // twice. EventReset removes one subscription from each, since delegates built from the
            // same method and target compare equal.
            contextMenuStrip01_01.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_02.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_03.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_04.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_05.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip02_01.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip03_01.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_01.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_02.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_03.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_04.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_05.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip05_01.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
        }
        public void EventReset()
        {
            contextMenuStrip01_01.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_02.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_03.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_04.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip01_05.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip02_01.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip03_01.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_01.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_02.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_03.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_04.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip04_05.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
            contextMenuStrip05_01.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuClosed);
        }
        /// <summary>
        /// ToolTip設定
        /// </summary>
        /// <param name="p_Data">対象データ</param>
        /// <param name="b_nMode">判断ステイタス</param>
        public string SetToolTip(ToolTipComment p_Data,int b_nMode)
        {
            // Shows the tooltip sentence on the button only while the row is checked; an unchecked
            // row gets an empty tooltip and the method returns "".
            string t_Label = "";
            if (chkEnable.Checked)
            {
                t_Label = TooltipGetter(p_Data, b_nMode);
                toolTip.SetToolTip(chkEnable, t_Label);
            }
            else
            {
                toolTip.SetToolTip(chkEnable, "");
            }
            return t_Label;
        }

        /// <summary>
        /// Tooltip文字の配置
        /// </summary>
        /// <param name="p_Data"></param>
        /// <param name="b_nMode"></param>
        /// <returns></returns>
        public string TooltipGetter(ToolTipComment p_Data, int b_nMode)
        {
            // Builds a readable sentence of the row from the stored codes, the table texts in
            // Common and the spinner texts. Mode 1 starts with the output label, its memo replaced
            // by strOutComment, and shows each comment in parentheses after the command text; mode
            // 0 shows a comment instead of the command text and names the output near the end. A
            // code missing from a table makes ToString fail on null, and the catch returns the
            // sentence built so far.
            string t_Label = "";
            try
            {
                #region 出力
                if (b_nMode == 1)
                {
                    if (p_Data.strOutComment != "")
                    {
                        // Only the label before the memo line is used, so "OUT3\r\n(memo)" with
                        // the comment "pump" contributes "OUT3(pump). ".
                        int IndexOF = chkEnable.Text.IndexOf("\r\n");
                        if (IndexOF < 0)
                        {
                            IndexOF = chkEnable.Text.Length;
                        }
                        t_Label = t_Label + chkEnable.Text.Substring(0, IndexOF) + "(" + p_Data.strOutComment + "). ";
                    }
                    else
                    {
                        t_Label = t_Label + chkEnable.Text + ". ";
                    }
                }
                t_Label = t_Label + "「";
                #endregion
                #region 条件１
                if (0 < p_Data.strCon1Comment.Length)
                {
                    if (b_nMode == 1)
                    {
                        t_Label = t_Label + DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition1_1].ToString());
                        t_Label = t_Label + "(" + p_Data.strCon1Comment + ")";
                    }
                    else
                    {
                        t_Label = t_Label + p_Data.strCon1Comment;
                    }
                }
                else
                {
                    t_Label = t_Label + DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition1_1].ToString());
                }
                // Each condition is wrapped in 「」 and joined to its ON/OFF text, also in 「」, by
                // the g_SelectGengoData[1004] text.
                t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + "「";
                t_Label = t_Label + Common.g_Con12Gengo[InputBoxDataAlls.strCondition1_2].ToString();
                t_Label = t_Label + "」";
                #endregion
                #region 条件と
                // The second ON condition is described only when the join code is not "00".
                if (InputBoxDataAlls.strJoin != "00")
                {
                    t_Label = t_Label + Common.g_Con13Gengo[InputBoxDataAlls.strJoin].ToString();
                    t_Label = t_Label + "「";
                    #endregion
                    #region 条件２
                    if (0 < p_Data.strCon2Comment.Length)
                    {
                        if (b_nMode == 1)
                        {
                            t_Label = t_Label + DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition2_1].ToString());
                            t_Label = t_Label + "(" + p_Data.strCon2Comment + ")";
                        }
                        else
                        {
                            t_Label = t_Label + p_Data.strCon2Comment;
                        }
                    }
                    else
                    {
                        t_Label = t_Label + DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition2_1].ToString());
                    }
                    t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + "「";
                    t_Label = t_Label + Common.g_Con12Gengo[InputBoxDataAlls.strCondition2_2].ToString();
                    t_Label = t_Label + "」";
                    #endregion
                }
                #region 状態
                // Three status shapes: "0002" puts the wait time first and then the status text;
                // "0001" and "0000" put the status text first and the time after it; any other
                // status is a count, shown as numCount's text followed by the "000B" text. The
                // wait time is the spinner's text unless strWaitTime is FE00/FE01, whose table
                // text is used instead.
                if (InputBoxDataAlls.strStatus == "0002")
                {
                    t_Label = t_Label + "「";
                    if (InputBoxDataAlls.strWaitTime != "FE00" &&
                        InputBoxDataAlls.strWaitTime != "FE01")
                    {
                        t_Label = t_Label + numWaitTime.Text + Common.g_SelectGengoData[2010].ToString();
                    }
                    else
                    {
                        t_Label = t_Label + Common.g_Con31Gengo[InputBoxDataAlls.strWaitTime].ToString() + Common.g_SelectGengoData[2010].ToString();
                    }
                    t_Label = t_Label + "」「";
                    t_Label = t_Label + Common.g_Con21Gengo[InputBoxDataAlls.strStatus].ToString();

                }
                else if (InputBoxDataAlls.strStatus == "0001" ||
                    InputBoxDataAlls.strStatus == "0000")
                {
                    t_Label = t_Label + Common.g_Con21Gengo[InputBoxDataAlls.strStatus].ToString();
                    t_Label = t_Label + "「";
                    if (InputBoxDataAlls.strWaitTime != "FE00" &&
                        InputBoxDataAlls.strWaitTime != "FE01")
                    {
                        t_Label = t_Label + numWaitTime.Text + Common.g_SelectGengoData[1003].ToString();
                    }
                    else
                    {
                        t_Label = t_Label + Common.g_Con31Gengo[InputBoxDataAlls.strWaitTime].ToString() + Common.g_SelectGengoData[1003].ToString();
                    }
                }
                else
                {
                    t_Label = t_Label + " 「";
                    t_Label = t_Label + numCount.Text;
                    t_Label = t_Label + Common.g_Con21Gengo["000B"].ToString() + " ";

                    if (InputBoxDataAlls.strWaitTime != "FE00" &&
                        InputBoxDataAlls.strWaitTime != "FE01")
                    {
                        t_Label = t_Label + numWaitTime.Text + Common.g_SelectGengoData[2001].ToString();
                    }
                    else
                    {
                        t_Label = t_Label + Common.g_Con31Gengo[InputBoxDataAlls.strWaitTime].ToString() + Common.g_SelectGengoData[2001].ToString();
                    }
                }
                #endregion
                t_Label = t_Label + "」";
                #region 状態によって
                // Checked adds the g_SelectGengoData[2005] text, Indeterminate the [2006] text and
                // Unchecked nothing, before the fixed [2007] text.
                if (chkEnable.CheckState == CheckState.Checked)
                {
                    t_Label = t_Label + Common.g_SelectGengoData[2005].ToString() + " ";
                }
                else if (chkEnable.CheckState == CheckState.Indeterminate)
                {
                    t_Label = t_Label + Common.g_SelectGengoData[2006].ToString() + " ";
                }
                t_Label = t_Label + Common.g_SelectGengoData[2007].ToString();
                #endregion
                #region OFF条件1
                // An OFF condition 1 code in 0x0001–0x0074, 0x0101–0x1000, 0x1100–0x113F or
                // 0x2101–0x2140 is described with its optional comment and the ON/OFF text of
                // strPeriod2. Codes "00C9" and "1001" get the same shape without a comment.
                // Otherwise the time part decides: FE00/FE01 show its table text, any other value
                // shows numOFF1's text, each followed by the g_SelectGengoData[2004] text.
                if (Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) >= 1 && Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) <= 116 ||
                    (Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) >= 257 && Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) < 4097) ||
                    (Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) >= 4352 && Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) <= 4415) ||
                    (Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) >= 8449 && Convert.ToInt32(InputBoxDataAlls.strPeriod1, 16) <= 8512))
                {
                    t_Label = t_Label + "「";
                    if (b_nMode == 1)
                    {
                        if (p_Data.strPeriodComment != "")
                        {
                            t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString()) + "(" + p_Data.strPeriodComment + ")";
                        }
                        else
                        {
                            t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString());
                        }
                    }
                    else
                    {
                        if (p_Data.strPeriodComment != "")
                        {
                            t_Label = t_Label + p_Data.strPeriodComment;
                        }
                        else
                        {
                            t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString());
                        }
                    }
                    t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + " 「";
                    t_Label = t_Label + Common.g_Con42Gengo[InputBoxDataAlls.strPeriod2].ToString() + "」";
                }
                else if (InputBoxDataAlls.strPeriod1 == "00C9" ||
                    InputBoxDataAlls.strPeriod1 == "1001")
                {
                    t_Label = t_Label + "「";
                    t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString());
                    t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + " 「";
                    t_Label = t_Label + Common.g_Con42Gengo[InputBoxDataAlls.strPeriod2].ToString() + "」";
                }
                else if (InputBoxDataAlls.strPeriod2 == "FE00" ||
                    InputBoxDataAlls.strPeriod2 == "FE01")
                {
                    t_Label = t_Label + "「";
                    t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod2].ToString()) +
                        Common.g_SelectGengoData[2004].ToString() + "」";

                }
                else if (InputBoxDataAlls.strPeriod2 != "FE00" &&
                    InputBoxDataAlls.strPeriod2 != "FE01")
                {
                    t_Label = t_Label + "「";
                    t_Label = t_Label + numOFF1.Text +
                        Common.g_SelectGengoData[2004].ToString() + "」";
                }
                else
                {
                    t_Label = t_Label + "「";
                    t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString()) + "」" +
                        Common.g_SelectGengoData[1004].ToString() + "「" +
                        Common.g_Con42Gengo[InputBoxDataAlls.strPeriod2].ToString() + "」";
                }
                #endregion
                #region OFF条件と
                // OFF condition 2 is described only when the OFF join is not "00" and follows a
                // similar pattern with strPeriod3, strPeriod4 and strPeriodComment2; here the
                // spinner text of numOFF2 is used only for code "00D3", and any other code falls
                // back to its text plus its ON/OFF text.
                if (InputBoxDataAlls.strPerJoin != "00")
                {
                    t_Label = t_Label + Common.g_Con43Gengo[InputBoxDataAlls.strPerJoin].ToString();

                    #region OFF条件2
                    if (Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) >= 1 && Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) <= 116 ||
                        (Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) >= 257 && Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) < 4097) ||
                        (Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) >= 4352 && Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) < 4415) ||
                        (Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) >= 8449 && Convert.ToInt32(InputBoxDataAlls.strPeriod3, 16) <= 8512))
                    {
                        t_Label = t_Label + "「";
                        if (b_nMode == 1)
                        {
                            if (p_Data.strPeriodComment2 != "")
                            {
                                t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString()) + "(" + p_Data.strPeriodComment2 + ")";
                            }
                            else
                            {
                                t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString());
                            }
                        }
                        else
                        {
                            if (p_Data.strPeriodComment2 != "")
                            {
                                t_Label = t_Label + p_Data.strPeriodComment2;
                            }
                            else
                            {
                                t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString());
                            }
                        }
                        t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + " 「";
                        t_Label = t_Label + Common.g_Con42Gengo[InputBoxDataAlls.strPeriod4].ToString() + "」";
                    }
                    else if (InputBoxDataAlls.strPeriod3 == "00C9" ||
                        InputBoxDataAlls.strPeriod3 == "1001")
                    {
                        t_Label = t_Label + "「";
                        t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString());
                        t_Label = t_Label + "」" + Common.g_SelectGengoData[1004].ToString() + " 「";
                        t_Label = t_Label + Common.g_Con42Gengo[InputBoxDataAlls.strPeriod4].ToString() + "」";
                    }
                    else if (InputBoxDataAlls.strPeriod4 == "FE00" ||
                        InputBoxDataAlls.strPeriod4 == "FE01")
                    {
                        t_Label = t_Label + "「";
                        t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod4].ToString()) +
                            Common.g_SelectGengoData[2004].ToString() + "」";
                    }
                    else if (InputBoxDataAlls.strPeriod3 == "00D3")
                    {
                        t_Label = t_Label + "「";
                        t_Label = t_Label + numOFF2.Text +
                            Common.g_SelectGengoData[2004].ToString() + "」";
                    }
                    else
                    {
                        t_Label = t_Label + "「";
                        t_Label = t_Label + DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString()) + "」" +
                            Common.g_SelectGengoData[1004].ToString() + "「" +
                            Common.g_Con42Gengo[InputBoxDataAlls.strPeriod4].ToString() + "」";
                    }
                    #endregion
                }
                #endregion
                #region 状態が？
                t_Label = t_Label + Common.g_SelectGengoData[2008].ToString();
                #endregion
                #region 出力状態
                // Mode 0 names the output at this point, using strOutComment or the button text;
                // both modes end with the output-state text looked up from strEnable.
                if (b_nMode == 0)
                {
                    if (p_Data.strOutComment != "")
                    {
                        t_Label = t_Label + "「" + p_Data.strOutComment + "」" + Common.g_SelectGengoData[1004].ToString();
                    }
                    else
                    {
                        t_Label = t_Label + "「" + chkEnable.Text + "」" + Common.g_SelectGengoData[1004].ToString();
                    }
                }
                t_Label = t_Label + "「" + Common.g_Con51Gengo[InputBoxDataAlls.strEnable].ToString() + "」" + Common.g_SelectGengoData[2009].ToString();
                #endregion

                return t_Label;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return t_Label;
            }

        }

        /// <summary>
        /// 出力ボックス背景色白色設定
        /// </summary>
        public void InputWhite()
        {
            // Removes error marks set by InputComHex: the button text goes back to black or gray
            // by state, Pink slot fills from slot 1 on go back to White and all four spinners to
            // White. Yellow search marks stay for ColorDefault, and nothing is repainted here.
            if (chkEnable.Checked)
            {
                chkEnable.ForeColor = Color.Black;
            }
            else
            {
                chkEnable.ForeColor = Color.Gray;
            }
            for (int i = 1; i < showData.m_BoxColor.Length; i++)
            {
                if (showData.m_BoxColor[i] == Color.Pink) showData.m_BoxColor[i] = Color.White;
            }
            numCount.BackColor = Color.White;
            numWaitTime.BackColor = Color.White;
            numOFF1.BackColor = Color.White;
            numOFF2.BackColor = Color.White;
        }

        /// <summary>
        /// 時間・カウント入力欄の背景色を白に戻す
        /// </summary>
        public void WhiteTimeCountSet()
        {
            numCount.BackColor = Color.White;
            numWaitTime.BackColor = Color.White;
            numOFF1.BackColor = Color.White;
            numOFF2.BackColor = Color.White;
        }

        public void OFFVisible3()
        {
            // Item 1 of menu 04_03 (opened from the OFF join, slot 15) is hidden while either OFF
            // condition uses code "00D3" and shown otherwise; the strip must have at least two
            // items.
            if (InputBoxDataAlls.strPeriod1 == "00D3" ||
                InputBoxDataAlls.strPeriod3 == "00D3")
            {
                contextMenuStrip04_03.Items[1].Visible = false;
            }
            else
            {
                contextMenuStrip04_03.Items[1].Visible = true;
            }
        }
        public void OFFVisible1_4()
        {
            // Items 7–9 of menu 04_04 (opened from OFF condition 2) are hidden while the OFF
            // conditions are joined with "01", the same rule as SelectedMovePlace case 10.
            if (InputBoxDataAlls.strPerJoin == "01")
            {
                contextMenuStrip04_04.Items[7].Visible = false;
                contextMenuStrip04_04.Items[8].Visible = false;
                contextMenuStrip04_04.Items[9].Visible = false;
            }
            else
            {
                contextMenuStrip04_04.Items[7].Visible = true;
                contextMenuStrip04_04.Items[8].Visible = true;
                contextMenuStrip04_04.Items[9].Visible = true;
            }
        }

        public void OFFVisible04_01()
        {
            // Item 1 of menu 04_01 (opened from OFF condition 1) is hidden only for status "000B",
            // the count value 1; other counts leave it visible.
            if (InputBoxDataAlls.strStatus == "000B")
            {
                contextMenuStrip04_01.Items[1].Visible = false;
            }
            else
            {
                contextMenuStrip04_01.Items[1].Visible = true;
            }
        }

        /// <summary>
        /// OFF条件1を時間指定に切り替える
        /// </summary>
        public void OFF1_condition_Change_Time()
        {
            // Switches OFF condition 1 from plain mode 0 to time mode 1 and puts the "00D3" text
            // in slot 12; in other modes it does nothing. Showing numOFF1 fires its VisibleChanged
            // handler, which writes the spinner's current value to strPeriod2, and setting Value
            // to 1 then writes "000A" (1.0 × 10) through ValueChanged if the value changes. The
            // layout follows on the next UpdateDisplay.
            if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] == 0)
            {
                showData.m_TimeBox[(int)ShowData.TimeBoxNum.Period1] = 1;
                showData.m_strText[12] = Common.g_Con41Gengo["00D3"].ToString();
                numOFF1.Visible = true;
                numOFF1.Value = 1;
            }
        }

        /// <summary>
        /// 入力出力・条件・状態データ受け取り
        /// </summary>
        /// <param name="TipData"></param>
        public void GetEnterBox(out InputBoxToolTip TipData)
        {
            // Same snapshot that the EnterBox event builds, handed back through an out parameter;
            // Tag must be set.
            TipData = new InputBoxToolTip();
            TipData.Box = this;
            TipData.nCon1SelIdx = InputBoxDataAlls.strCondition1_1;
            TipData.nCon2SelIdx = InputBoxDataAlls.strCondition2_1;
            TipData.nPeriodSelIdx = InputBoxDataAlls.strPeriod1;
            TipData.nPeriodSelIdx2 = InputBoxDataAlls.strPeriod3;
            TipData.sCommentOut = Tag.ToString();

        }

        /// <summary>
        /// 選択した要素に応じて、表示文字列を戻す
        /// </summary>
        /// <param name="KindCon">命令の種類</param>
        /// <param name="RetText">表示文章</param>
        public void GetInputText(int KindCon, out string RetText)
        {
            // Returns the display text of one of 19 parts (0–18) of the row, mostly by looking the
            // stored code up in its Common table; parts 5, 8, 10 and 15 return the spinner texts.
            // Count statuses (0x000B and up) use the "000B" text and numeric wait times (below
            // 0xFE00) the "0000" text. Any failure, such as a code missing from its table, returns
            // "-"; an unknown KindCon returns "".
            RetText = "";
            try
            {
                switch (KindCon)
                {
                    case 0://条件１
                        RetText = DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition1_1].ToString());
                        break;
                    case 1://条件１ ON/OFF
                        RetText = Common.g_Con12Gengo[InputBoxDataAlls.strCondition1_2].ToString();
                        break;
                    case 2://条件と
                        RetText = Common.g_Con13Gengo[InputBoxDataAlls.strJoin].ToString();
                        break;
                    case 3://条件２
                        RetText = DisplayPartGet(Common.g_Con11Gengo[InputBoxDataAlls.strCondition2_1].ToString());
                        break;
                    case 4://条件２ ON/OFF
                        RetText = Common.g_Con12Gengo[InputBoxDataAlls.strCondition2_2].ToString();
                        break;
                    case 5:
                        RetText = numCount.Text;
                        break;
                    case 6://状態
                        if (Convert.ToInt32(InputBoxDataAlls.strStatus, 16) >= 11)
                        {
                            RetText = Common.g_Con21Gengo["000B"].ToString();
                        }
                        else
                        {
                            RetText = Common.g_Con21Gengo[InputBoxDataAlls.strStatus].ToString();
                        }
                        break;
                    #region ->
                    case 7://状態
                        if (Convert.ToInt32(InputBoxDataAlls.strWaitTime, 16) < 65024)
                        {
                            RetText = Common.g_Con31Gengo["0000"].ToString();
                        }
                        else
                        {
                            RetText = Common.g_Con31Gengo[InputBoxDataAlls.strWaitTime].ToString();
                        }
                        break;
                    case 8://状態
                        RetText = numWaitTime.Text;
                        break;
                    #endregion
                    #region 時間
                    case 9://時間
                        RetText = DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod1].ToString());
                        break;
                    case 10:
                        RetText = numOFF1.Text;
                        break;
                    case 11://直接値
                        RetText = DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod2].ToString());
                        break;
                    case 12://OFF
                        RetText = Common.g_Con42Gengo[InputBoxDataAlls.strPeriod2].ToString();
                        break;
                    #endregion
                    #region OFF条件と
                    case 13:
                        RetText = Common.g_Con43Gengo[InputBoxDataAlls.strPerJoin].ToString();
                        break;
                    #endregion
                    #region OFF条件2
                    case 14://OFF条件2
                        RetText = DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod3].ToString());
                        break;
                    case 15:
                        RetText = numOFF2.Text;
                        break;
                    case 16:
                        RetText = DisplayPartGet(Common.g_Con41Gengo[InputBoxDataAlls.strPeriod4].ToString());
                        break;
                    case 17:
                        RetText = Common.g_Con42Gengo[InputBoxDataAlls.strPeriod4].ToString();
                        break;
                    #endregion
                    #region 出力状態
                    case 18:
                        RetText = Common.g_Con51Gengo[InputBoxDataAlls.strEnable].ToString();
                        break;
                        #endregion
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                RetText = "-";
            }
        }

        public bool InputComHex(int ErrorNum)
        {
            // Marks the part named by ErrorNum (0–17): 0 colors the button text red and is the
            // only case returning true; 6, 9, 11 and 15 turn a spinner pink; the others fill a
            // slot pink. Parts 7 and 8 pick their slot from the layout mode, because mode 2 moves
            // slot 8's text to 11 and slot 9's to 8. Nothing is repainted here.
            bool blnColorChange = false;
            switch (ErrorNum)
            {
                case 0:
                    blnColorChange = true;
                    chkEnable.ForeColor = Color.Red;
                    break;
                case 1:
                    showData.m_BoxColor[1] = Color.Pink;
                    break;
                case 2:
                    showData.m_BoxColor[2] = Color.Pink;
                    break;
                case 3:
                    showData.m_BoxColor[3] = Color.Pink;
                    break;
                case 4:
                    showData.m_BoxColor[4] = Color.Pink;
                    break;
                case 5:
                    showData.m_BoxColor[5] = Color.Pink;
                    break;
                case 6:
                    numCount.BackColor = Color.Pink;
                    break;
                case 7:
                    if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] == 2)
                        showData.m_BoxColor[11] = Color.Pink;
                    else
                        showData.m_BoxColor[8] = Color.Pink;
                    break;
                case 8:
                    if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] == 2)
                        showData.m_BoxColor[8] = Color.Pink;
                    else
                        showData.m_BoxColor[9] = Color.Pink;
                    break;
                case 9:
                    numWaitTime.BackColor = Color.Pink;
                    break;
                case 10:
                    showData.m_BoxColor[12] = Color.Pink;
                    break;
                case 11:
                    numOFF1.BackColor = Color.Pink;
                    break;
                case 12:
                    showData.m_BoxColor[13] = Color.Pink;
                    break;
                case 13:
                    showData.m_BoxColor[15] = Color.Pink;
                    break;
                case 14:
                    showData.m_BoxColor[16] = Color.Pink;
                    break;
                case 15:
                    numOFF2.BackColor = Color.Pink;
                    break;
                case 16:
                    showData.m_BoxColor[17] = Color.Pink;
                    break;
                case 17:
                    showData.m_BoxColor[21] = Color.Pink;
                    break;
            }
            return blnColorChange;
        }
        #region クリック
        private void inputPictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void picMain_MouseClick(object sender, EventArgs e)
        {
        }

        private void inputPictureBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared handler for clicks on the picture box and for MouseClick and MouseDown of the
            // button. It focuses the picture box and invalidates so OnPaint draws the focus
            // rectangle, and sets the host form's nOut as InputBoxEx_MouseClick does. A right
            // click only records this box in Common.contextMenuSourceControl and raises MouseDown.
            inputPictureBox1.Focus();
            this.Invalidate();
            ((dynamic)this.FindForm()).nOut = m_nOutNo;

            if (e.Button == MouseButtons.Right)
            {
                Common.contextMenuSourceControl = this;
                OnClick(sender, e);
            }
            else if (sender.GetType().Name != "CheckBox")
            {
                // Left clicks on the painted row open menus only while the row is checked. The
                // first of the 22 rectangles containing the point decides the slot, so m_rtCtrls
                // must already exist. Each menu slot is outlined in LightBlue and repainted before
                // its strip opens at the cursor, and Common.contextMenuSourceint receives that
                // slot's name string; ContextMenuClosed removes the outline later. Label slots and
                // the button area do nothing.
                if (chkEnable.Checked)
                {
                    if (sender.GetType().Name != "Label")
                    {
                        for (int i = 0; i < 22; i++)
                        {
                            if (m_rtCtrls[i].Contains(new Point(e.X, e.Y)))
                            {
                                Common.contextMenuSourceControl = this;
                                Point z = Cursor.Position;
                                switch (i)
                                {
                                    case (int)Place.ボタン:
                                    case (int)Place.状態_カウント:
                                    case (int)Place.状態_回:
                                    case (int)Place.時間:
                                    case (int)Place.Off条件1_時間_秒後:
                                    case (int)Place.Off条件2_時間_秒後:
                                    case (int)Place.On状態前ラベル:
                                    case (int)Place.On状態前ラベルが:
                                        break;
                                    case (int)Place.On条件1_Condition:
                                        showData.m_BoxBorderColor[(int)Place.On条件1_Condition] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond01_01_G";
                                        contextMenuStrip01_01.Show(z);
                                        break;
                                    case (int)Place.On条件1_ONOFF:
                                        showData.m_BoxBorderColor[(int)Place.On条件1_ONOFF] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond01_02_G";
                                        contextMenuStrip01_02.Show(z);
                                        break;
                                    case (int)Place.On条件_接続:
                                        showData.m_BoxBorderColor[(int)Place.On条件_接続] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond01_03_G";
                                        contextMenuStrip01_03.Show(z);
                                        break;
                                    case (int)Place.On条件2_Condition:
                                        showData.m_BoxBorderColor[(int)Place.On条件2_Condition] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond01_04_G";
                                        contextMenuStrip01_04.Show(z);
                                        break;
                                    case (int)Place.On条件2_ONOFF:
                                        showData.m_BoxBorderColor[(int)Place.On条件2_ONOFF] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond01_05_G";
                                        contextMenuStrip01_05.Show(z);
                                        break;
                                    case (int)Place.状態_すると://状態:(大項目)
                                        // Slot 8 holds different content by layout: with status
                                        // "0002" it opens the 03_01 menu, otherwise 02_01. Slot 11
                                        // opens 02_01 only with status "0002", matching the mode-2
                                        // rotation in UpdateDisplay.
                                        if (InputBoxDataAlls.strStatus == "0002")
                                        {
                                            showData.m_BoxBorderColor[(int)Place.状態_すると] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond03_01_G";
                                            contextMenuStrip03_01.Show(z);
                                        }
                                        else
                                        {
                                            showData.m_BoxBorderColor[(int)Place.状態_すると] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond02_01_G";
                                            contextMenuStrip02_01.Show(z);
                                        }
                                        break;
                                    case (int)Place.直接値:
                                        // Slots 9, 13 and 17 respond only while their border is
                                        // not Transparent, that is while they are drawn as input
                                        // boxes rather than as labels or spinner space.
                                        if (showData.m_BoxBorderColor[(int)Place.直接値] != Color.Transparent)
                                        {
                                            showData.m_BoxBorderColor[(int)Place.直接値] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond03_01_G";
                                            contextMenuStrip03_01.Show(z);
                                        }
                                        break;
                                    case (int)Place.時間_秒後:
                                        if (InputBoxDataAlls.strStatus == "0002")
                                        {
                                            showData.m_BoxBorderColor[(int)Place.時間_秒後] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond02_01_G";
                                            contextMenuStrip02_01.Show(z);
                                        }
                                        break;
                                    case (int)Place.Off条件1_Condition:
                                        showData.m_BoxBorderColor[(int)Place.Off条件1_Condition] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond04_01_G";
                                        contextMenuStrip04_01.Show(z);
                                        break;
                                    case (int)Place.Off条件1_ONOFF:
                                        if (showData.m_BoxBorderColor[(int)Place.Off条件1_ONOFF] != Color.Transparent)
                                        {
                                            showData.m_BoxBorderColor[(int)Place.Off条件1_ONOFF] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond04_02_G";
                                            contextMenuStrip04_02.Show(z);
                                        }
                                        break;
                                    case (int)Place.Off条件_接続:
                                        showData.m_BoxBorderColor[(int)Place.Off条件_接続] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond04_03_G";
                                        contextMenuStrip04_03.Show(z);
                                        break;
                                    case (int)Place.Off条件2_Condition:
                                        showData.m_BoxBorderColor[(int)Place.Off条件2_Condition] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond04_04_G";
                                        contextMenuStrip04_04.Show(z);
                                        break;
                                    case (int)Place.Off条件2_ONOFF:
                                        if (showData.m_BoxBorderColor[(int)Place.Off条件2_ONOFF] != Color.Transparent)
                                        {
                                            showData.m_BoxBorderColor[(int)Place.Off条件2_ONOFF] = Color.LightBlue;
                                            UpdateDisplay(Color.Black, Color.Transparent);
                                            Common.contextMenuSourceint = "lblCond04_05_G";
                                            contextMenuStrip04_05.Show(z);
                                        }
                                        break;
                                    case (int)Place.On状態:
                                        showData.m_BoxBorderColor[(int)Place.On状態] = Color.LightBlue;
                                        UpdateDisplay(Color.Black, Color.Transparent);
                                        Common.contextMenuSourceint = "lblCond05_01_G";
                                        contextMenuStrip05_01.Show(z);
                                        break;
                                }
                                break;
                            }
                        }

                    }
                }
            }
            else
            {
                // A click arriving from the button toggles Checked in code, which runs
                // chkEnable_CheckedChanged; with SaveEnable set, OutPutChangeEvent follows.
                if (((CheckBox)sender).Checked == true)
                {
                    ((CheckBox)sender).Checked = false;
                }
                else
                {
                    ((CheckBox)sender).Checked = true;
                }
                if (SaveEnable)
                {
                    OutPutChangeEvent.Invoke(sender, e);
                }
            }
        }


        #endregion
        #region フォーカス
        /// <summary>
        /// Draws the standard focus rectangle around the whole control while it or the picture box
        /// has focus.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Focused || inputPictureBox1.Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }

        #endregion

        /// <summary>
        /// Stores numOFF1 as tenths of a second in four hex digits: the value is rounded to one
        /// decimal, multiplied by 10 and formatted with X4, so 2.5 becomes 25 and "0019", and the
        /// maximum 6000.0 becomes 60000 and "EA60". Conversion errors are written to the console
        /// and leave strPeriod2 as it was.
        /// </summary>
        private void numOFF1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strPeriod2 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }

        /// <summary>
        /// Same tenths encoding for numOFF2 into strPeriod4.
        /// </summary>
        private void numOFF2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strPeriod4 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }

        /// <summary>
        /// Becoming visible writes the spinner's value into strPeriod2 in the tenths format.
        /// Becoming hidden keeps "0000", "FE00" and "FE01"; any other value, a time or an FF code,
        /// is replaced with "FF01" only when strPeriod_Substitute_OFF is true. Exceptions here are
        /// not caught.
        /// </summary>
        private void numOFF1_VisibleChanged(object sender, EventArgs e)
        {
            bool a = false;
            if (((NumericUpDown)sender).Visible)
            {
                InputBoxDataAlls.strPeriod2 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
            }
            else
            {
                if (InputBoxDataAlls.strPeriod2 != "0000" &&
                    InputBoxDataAlls.strPeriod2 != "FE00" &&
                    InputBoxDataAlls.strPeriod2 != "FE01")
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
                if (a)
                {
                    if (strPeriod_Substitute_OFF)
                    {
                        InputBoxDataAlls.strPeriod2 = "FF01";
                    }
                }
            }
        }
        /// <summary>
        /// Same rules for numOFF2 and strPeriod4.
        /// </summary>
        private void numOFF2_VisibleChanged(object sender, EventArgs e)
        {
            bool a = false;
            if (((NumericUpDown)sender).Visible)
            {
                InputBoxDataAlls.strPeriod4 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
            }
            else
            {
                if (InputBoxDataAlls.strPeriod4 != "0000" &&
                    InputBoxDataAlls.strPeriod4 != "FE00" &&
                    InputBoxDataAlls.strPeriod4 != "FE01")
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
                if (a)
                {
                    if (strPeriod_Substitute_OFF)
                    {
                        InputBoxDataAlls.strPeriod4 = "FF01";
                    }
                }
            }
        }

        /// <summary>
        /// Same tenths encoding for the wait time: 0.5 s gives 5 and "0005".
        /// </summary>
        private void numWaitTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strWaitTime = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }

        /// <summary>
        /// Count spinner to status code: strStatusCount gets the count as decimal text and
        /// strStatus the count + 10 in hex, so 1 gives "000B" and the maximum 50000 gives 50010 and
        /// "C35A".
        /// </summary>
        private void numCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strStatusCount = ((NumericUpDown)sender).Value.ToString();
                        InputBoxDataAlls.strStatus = (int.Parse(InputBoxDataAlls.strStatusCount) + 11 - 1).ToString("X4");
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }

        /// <summary>
        /// Only showing the spinner writes strWaitTime; hiding it leaves the field as it was, for
        /// example an FE code.
        /// </summary>
        private void numWaitTime_VisibleChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Visible)
            {
                InputBoxDataAlls.strWaitTime = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
            }
        }

        /// <summary>
        /// Showing the count spinner encodes its value into strStatus, so switching to the count
        /// layout gives the row a count status immediately.
        /// </summary>
        private void numCount_VisibleChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Visible)
            {
                InputBoxDataAlls.strStatusCount = ((NumericUpDown)sender).Value.ToString();
                InputBoxDataAlls.strStatus = (int.Parse(InputBoxDataAlls.strStatusCount) + 11 - 1).ToString("X4");
            }
        }

        private void chkEnable_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MessageBox.Show("d");
        }

        private void InputBoxEx_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Leaving a spinner with SaveEnable set applies its value to the field again and then
        /// raises NumberChangeEvent; without SaveEnable nothing happens. The other three Leave
        /// handlers do the same for their fields.
        /// </summary>
        private void numCount_Leave(object sender, EventArgs e)
        {
            if (SaveEnable)
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strStatusCount = ((NumericUpDown)sender).Value.ToString();
                        InputBoxDataAlls.strStatus = (int.Parse(InputBoxDataAlls.strStatusCount) + 11 - 1).ToString("X4");
                    }
                }
                NumberChangeEvent.Invoke(sender, e);
            }
        }

        private void numWaitTime_Leave(object sender, EventArgs e)
        {
            if (SaveEnable)
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strWaitTime = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
                NumberChangeEvent.Invoke(sender, e);
            }
        }

        private void numOFF1_Leave(object sender, EventArgs e)
        {
            if (SaveEnable)
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strPeriod2 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
                NumberChangeEvent.Invoke(sender, e);
            }
        }

        private void numOFF2_Leave(object sender, EventArgs e)
        {
            if (SaveEnable)
            {
                if (((NumericUpDown)sender).Value.ToString() != "")
                {
                    if (((NumericUpDown)sender).Value.ToString() != "\r\n")
                    {
                        InputBoxDataAlls.strPeriod4 = int.Parse((double.Parse(double.Parse(((NumericUpDown)sender).Value.ToString()).ToString("F1")) * 10).ToString()).ToString("X4");
                    }
                }
                NumberChangeEvent.Invoke(sender, e);
            }
        }


        /// <summary>
        /// Clears search highlighting: every Yellow slot fill goes back to White, while other
        /// colors, including Pink error marks, stay.
        /// </summary>
        public void ColorDefault()
        {
            System.Drawing.Color cs;
            System.Drawing.Color cs2;
            cs = Color.White;
            cs2 = Color.Yellow;
            for (int i = 0; i < showData.m_BoxColor.Length; i++)
            {
                if (showData.m_BoxColor[i] == cs2)
                {
                    showData.m_BoxColor[i] = cs;
                }
            }
        }

        public bool inputbox_checkSetting_Search(string searchCommand)
        {
            // Marks each slot whose stored code equals searchCommand in Yellow and returns whether
            // a mark was set: ON conditions in slots 1 and 4, an FE wait-time code in slot 8 (mode
            // 2) or 9, and OFF conditions in slots 12 and 16, matched by their code or their time
            // part. A time part counts only when its OFF condition is not "00D3" or the part is an
            // FE code. The caller repaints.
            bool a = false;
            System.Drawing.Color cs2 = Color.Yellow;
            if (InputBoxDataAlls.strCondition1_1 == searchCommand)
            {
                showData.m_BoxColor[1] = cs2;
                a = true;
            }
            if (InputBoxDataAlls.strCondition2_1 == searchCommand)
            {
                showData.m_BoxColor[4] = cs2;
                a = true;
            }
            if (searchCommand == "FE00" ||
            searchCommand == "FE01")
            {
                if (InputBoxDataAlls.strWaitTime == searchCommand)
                {
                    if (showData.m_TimeBox[(int)ShowData.TimeBoxNum.CountNum] == 2)
                    {
                        showData.m_BoxColor[8] = cs2;
                    }
                    else
                    {
                        showData.m_BoxColor[9] = cs2;
                    }
                    a = true;
                }
            }
            if (InputBoxDataAlls.strPeriod1 == searchCommand)
            {
                showData.m_BoxColor[12] = cs2;
                a = true;
                // An OFF condition whose time part is FE00/FE01 gets slot 13 set back to White and
                // the result set to false at this step; a later match can set it true again.
                if (InputBoxDataAlls.strPeriod2 == "FE00" ||
                       InputBoxDataAlls.strPeriod2 == "FE01")
                {
                    showData.m_BoxColor[13] = Color.White;
                    a = false;
                }
            }
            if (InputBoxDataAlls.strPeriod2 == searchCommand)
            {
                if (InputBoxDataAlls.strPeriod1 != "00D3" ||
                    InputBoxDataAlls.strPeriod2 == "FE00" ||
                    InputBoxDataAlls.strPeriod2 == "FE01")
                {
                    showData.m_BoxColor[12] = cs2;
                    a = true;
                }
            }
            if (InputBoxDataAlls.strPeriod3 == searchCommand)
            {
                showData.m_BoxColor[16] = cs2;
                a = true;
                if (InputBoxDataAlls.strPeriod4 == "FE00" ||
                    InputBoxDataAlls.strPeriod4 == "FE01")
                {
                    showData.m_BoxColor[17] = Color.White;
                    a = false;
                }
            }
            if (InputBoxDataAlls.strPeriod4 == searchCommand)
            {
                if (InputBoxDataAlls.strPeriod3 != "00D3" ||
                    InputBoxDataAlls.strPeriod4 == "FE00" ||
                    InputBoxDataAlls.strPeriod4 == "FE01")
                {
                    showData.m_BoxColor[16] = cs2;
                    a = true;
                }
            }
            return a;
        }

        public bool inputbox_checkSetting_replace(string searchCommand, string replaceCommand, out TransferData transferData, out bool replaceFail)
        {
            // Works on a Data2 copy, so the box's data stays unchanged until the copy is assigned
            // back, for example through Data2. Matching ON conditions are replaced freely; for the
            // OFF conditions the replacement "1002" is refused and reported through replaceFail.
            // The result is true when any field was changed.
            bool isReplace = false;
            replaceFail = false;
            transferData = Data2;
            if (transferData.strCondition1_1 == searchCommand)
            {
                transferData.strCondition1_1 = replaceCommand;
                isReplace = true;
            }
            if (transferData.strCondition2_1 == searchCommand)
            {
                transferData.strCondition2_1 = replaceCommand;
                isReplace = true;
            }
            if (transferData.strPeriod1 == searchCommand)
            {
                if (replaceCommand == "1002")//fail
                {
                    replaceFail = true;
                }
                else
                {
                    transferData.strPeriod1 = replaceCommand;
                    isReplace = true;
                }
            }
            if (transferData.strPeriod3 == searchCommand)
            {
                if (replaceCommand == "1002")//fail
                {
                    replaceFail = true;
                }
                else
                {
                    transferData.strPeriod3 = replaceCommand;
                    isReplace = true;
                }
            }
            return isReplace;
        }

        public void offConditionColorChange(string searchCommand)
        {
            // Yellow search marks for the OFF condition slots 12 and 16 only; no repaint happens
            // here.
            if (InputBoxDataAlls.strPeriod1 == searchCommand)
            {
                showData.m_BoxColor[12] = Color.Yellow;
            }
            if (InputBoxDataAlls.strPeriod3 == searchCommand)
            {
                showData.m_BoxColor[16] = Color.Yellow;
            }
        }


        /// <summary>
        /// 挿入の判断要素
        /// </summary>
        /// <returns>判断の結果</returns>
        public int insertAble()
        {
            // Classifies the row for insertion from strEnable (parsed as hex) and ON condition 1:
            // for a checked row ("A"–"D", 10–13) a non-zero condition gives プログラムが入力 (1) and a
            // zero one 有効 (2); for "0" a non-zero condition gives 1 and a zero one 挿入可 (3);
            // "1"–"3" give Null (0). Example: strEnable "B" with strCondition1_1 "0000" returns 2.
            int errorNum;
            挿入判断 errorValue = new 挿入判断();
            errorValue = 挿入判断.Null;
            errorNum = (int)errorValue;
            if (Convert.ToInt32(InputBoxDataAlls.strEnable, 16) >= 10)
            {
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) != 0)
                {
                    errorValue = 挿入判断.プログラムが入力;
                    errorNum = (int)errorValue;
                }
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) == 0)
                {
                    errorValue = 挿入判断.有効;
                    errorNum = (int)errorValue;
                }
            }
            if (Convert.ToInt32(InputBoxDataAlls.strEnable, 16) == 0)
            {
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) != 0)
                {
                    errorValue = 挿入判断.プログラムが入力;
                    errorNum = (int)errorValue;
                }
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1,16)== 0)
                {
                    errorValue = 挿入判断.挿入可;
                    errorNum = (int)errorValue;
                }
            }
            return errorNum;
        }
        /// <summary>
        /// 削除の判断要素
        /// </summary>
        /// <returns>判断の結果</returns>
        public int deleteAble()
        {
            // Same classification for deletion, returning 削除可 (3) for an unchecked "0" row whose
            // ON condition 1 is zero.
            int errorNum;
            削除判断 errorValue = new 削除判断();
            errorValue = 削除判断.Null;
            errorNum = (int)errorValue;
            if (Convert.ToInt32(InputBoxDataAlls.strEnable, 16) >= 10)
            {
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) != 0)
                {
                    errorValue = 削除判断.プログラムが入力;
                    errorNum = (int)errorValue;
                }
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) == 0)
                {
                    errorValue = 削除判断.有効;
                    errorNum = (int)errorValue;
                }
            }
            if (Convert.ToInt32(InputBoxDataAlls.strEnable, 16) == 0)
            {
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) != 0)
                {
                    errorValue = 削除判断.プログラムが入力;
                    errorNum = (int)errorValue;
                }
                if (Convert.ToInt32(InputBoxDataAlls.strCondition1_1, 16) == 0)
                {
                    errorValue = 削除判断.削除可;
                    errorNum = (int)errorValue;
                }
            }
            return errorNum;
        }
        /// <summary>
        /// 挿入の判断結果
        /// </summary>
        private enum 挿入判断{
            /// <summary>
            /// insertAble returns these members as ints, so reordering them changes the returned
            /// numbers; 削除判断 below works the same way for deleteAble.
            /// </summary>
            Null,
            プログラムが入力,
            有効,
            挿入可
        }
        /// <summary>
        /// 削除の判断結果
        /// </summary>
        private enum 削除判断
        {
            Null,
            プログラムが入力,
            有効,
            削除可
        }

        /// <summary>
        /// 条件・OFF条件に指定コマンドが使われているか
        /// </summary>
        /// <param name="searchCommand"></param>
        /// <returns></returns>
        public bool inputbox_checkSetting(string searchCommand)
        {
            // True when searchCommand is the code of either ON condition or either OFF condition;
            // time parts, wait time and status are not compared.
            if (InputBoxDataAlls.strCondition1_1 == searchCommand)
            {
                return true;
            }
            if (InputBoxDataAlls.strCondition2_1 == searchCommand)
            {
                return true;
            }
            if (InputBoxDataAlls.strPeriod1 == searchCommand)
            {
                return true;
            }
            if (InputBoxDataAlls.strPeriod3 == searchCommand)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disposes the designer container, which holds the tooltip and RightClickMenu, before the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// chkEnable is the button-style checkbox at the left of the row; its Checked state enables
        /// the row and its text is the output label with an optional memo line.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnable;
        private InputPictureBox inputPictureBox1;
        private System.Windows.Forms.ContextMenuStrip RightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripItem_Paste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripItem_New;
        /// <summary>
        /// Spinners placed over slots 6, 10, 13 and 17; they start hidden and disabled, and
        /// UpdateDisplay and chkEnable_CheckedChanged decide their visibility, position and enabled
        /// state.
        /// </summary>
        private updownBoxNotMouseWheel numCount;
        private updownBoxNotMouseWheel numWaitTime;
        private updownBoxNotMouseWheel numOFF1;
        private updownBoxNotMouseWheel numOFF2;

        /// <summary>
        /// Designer setup: the three time spinners use one decimal place, steps of 0.1 and a
        /// maximum of 6000, and numCount runs from 1 to 50000; numWaitTime and numCount start at
        /// their maximum values. MouseClick and MouseDown of chkEnable and the picture box's
        /// MouseClick all go to inputPictureBox1_MouseClick, and Load runs InputGray_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.numOFF2 = new updownBoxNotMouseWheel();
            this.numOFF1 = new updownBoxNotMouseWheel();
            this.numWaitTime = new updownBoxNotMouseWheel();
            this.numCount = new updownBoxNotMouseWheel();
            this.inputPictureBox1 = new RalleRia.InputPictureBox();
            this.RightClickMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOFF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOFF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;

            // 
            // chkEnable
            // 
            this.chkEnable.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkEnable.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkEnable.ForeColor = System.Drawing.Color.Gray;
            this.chkEnable.Location = new System.Drawing.Point(3, 1);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(69, 30);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "OUT 1";
            this.chkEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEnable.UseCompatibleTextRendering = true;
            this.chkEnable.UseVisualStyleBackColor = false;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            this.chkEnable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputPictureBox1_MouseClick);
            this.chkEnable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputPictureBox1_MouseClick);
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripItem_Cut,
            this.ToolStripItem_Copy,
            this.ToolStripItem_Paste,
            this.ToolStripItem_New});
            this.RightClickMenu.Name = "contextMenuStrip1";
            this.RightClickMenu.Size = new System.Drawing.Size(152, 92);
            // 
            // ToolStripItem_Cut
            // 
            this.ToolStripItem_Cut.Name = "ToolStripItem_Cut";
            this.ToolStripItem_Cut.ShowShortcutKeys = false;
            this.ToolStripItem_Cut.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Cut.Text = "出力を切り取り";
            this.ToolStripItem_Cut.Click += new System.EventHandler(this.ToolStripItem_Cut_Click);
            // 
            // ToolStripItem_Copy
            // 
            this.ToolStripItem_Copy.Name = "ToolStripItem_Copy";
            this.ToolStripItem_Copy.ShowShortcutKeys = false;
            this.ToolStripItem_Copy.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Copy.Text = "出力をコピー";
            // 
            // ToolStripItem_Paste
            // 
            this.ToolStripItem_Paste.Name = "ToolStripItem_Paste";
            this.ToolStripItem_Paste.ShowShortcutKeys = false;
            this.ToolStripItem_Paste.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_Paste.Text = "出力を貼り付け";
            // 
            // ToolStripItem_New
            // 
            this.ToolStripItem_New.Name = "ToolStripItem_New";
            this.ToolStripItem_New.ShowShortcutKeys = false;
            this.ToolStripItem_New.Size = new System.Drawing.Size(151, 22);
            this.ToolStripItem_New.Text = "選択出力初期化";
            //
            // numOFF2
            //
            this.numOFF2.DecimalPlaces = 1;
            this.numOFF2.Enabled = false;
            this.numOFF2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numOFF2.Location = new System.Drawing.Point(715, 7);
            this.numOFF2.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numOFF2.Name = "numOFF2";
            this.numOFF2.Size = new System.Drawing.Size(53, 19);
            this.numOFF2.TabIndex = 6;
            this.numOFF2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOFF2.Visible = false;
            this.numOFF2.ValueChanged += new System.EventHandler(this.numOFF2_ValueChanged);
            this.numOFF2.VisibleChanged += new System.EventHandler(this.numOFF2_VisibleChanged);
            this.numOFF2.Leave += new System.EventHandler(this.numOFF2_Leave);
            //
            // numOFF1
            //
            this.numOFF1.DecimalPlaces = 1;
            this.numOFF1.Enabled = false;
            this.numOFF1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numOFF1.Location = new System.Drawing.Point(656, 7);
            this.numOFF1.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numOFF1.Name = "numOFF1";
            this.numOFF1.Size = new System.Drawing.Size(53, 19);
            this.numOFF1.TabIndex = 6;
            this.numOFF1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOFF1.Visible = false;
            this.numOFF1.ValueChanged += new System.EventHandler(this.numOFF1_ValueChanged);
            this.numOFF1.VisibleChanged += new System.EventHandler(this.numOFF1_VisibleChanged);
            this.numOFF1.Leave += new System.EventHandler(this.numOFF1_Leave);
            // 
            // numWaitTime
            // 
            this.numWaitTime.DecimalPlaces = 1;
            this.numWaitTime.Enabled = false;
            this.numWaitTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWaitTime.Location = new System.Drawing.Point(587, 7);
            this.numWaitTime.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numWaitTime.Name = "numWaitTime";
            this.numWaitTime.Size = new System.Drawing.Size(53, 19);
            this.numWaitTime.TabIndex = 6;
            this.numWaitTime.Value = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numWaitTime.Visible = false;
            this.numWaitTime.ValueChanged += new System.EventHandler(this.numWaitTime_ValueChanged);
            this.numWaitTime.VisibleChanged += new System.EventHandler(this.numWaitTime_VisibleChanged);
            this.numWaitTime.Leave += new System.EventHandler(this.numWaitTime_Leave);
            //
            // numCount
            //
            this.numCount.Enabled = false;
            this.numCount.Location = new System.Drawing.Point(372, 7);
            this.numCount.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(51, 19);
            this.numCount.TabIndex = 6;
            this.numCount.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numCount.Visible = false;
            this.numCount.ValueChanged += new System.EventHandler(this.numCount_ValueChanged);
            this.numCount.VisibleChanged += new System.EventHandler(this.numCount_VisibleChanged);
            this.numCount.Leave += new System.EventHandler(this.numCount_Leave);
            // 
            // inputPictureBox1
            // 
            this.inputPictureBox1.Location = new System.Drawing.Point(2, 2);
            this.inputPictureBox1.Name = "inputPictureBox1";
            this.inputPictureBox1.Size = new System.Drawing.Size(1165, 28);
            this.inputPictureBox1.TabIndex = 1;
            this.inputPictureBox1.TabStop = false;
            this.inputPictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputPictureBox1_MouseClick);
            this.inputPictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.InputBoxEx_MouseDoubleClick);
            this.inputPictureBox1.MouseEnter += new System.EventHandler(this.inputPictureBox1_MouseEnter);
            // 
            // InputBoxEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.numOFF2);
            this.Controls.Add(this.numOFF1);
            this.Controls.Add(this.numWaitTime);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.inputPictureBox1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "InputBoxEx";
            this.Size = new System.Drawing.Size(1170, 32);
            this.Load += new System.EventHandler(this.InputGray_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBoxEx_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.InputBoxEx_MouseClick);
            this.RightClickMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numOFF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOFF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
