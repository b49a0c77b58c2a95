/*
 * Renders one row of a monitoring or simulation table as a WinForms user control: output name, two
 * conditions with their results and join word, output state, wait time, two period conditions, and
 * the repeat setting. UpdataDisplay reads the TransferData held in `data`, converts its hex-string
 * codes through the Common lookup tables, and pushes the text through the property setters. Those
 * setters also pick font sizes, move labels and shorten text with Memolength.
 * MultiSelectFormDisplayEventIn then reads back the "code,code" Tag strings UpdataDisplay stored,
 * and wires label clicks to the form given through FrmMonitorSet or FrmSimulateSet. IsGrayBack has
 * to be set before the control loads, because DebugDataBox_Load reads it only then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;

namespace RalleRia
{
    /// <summary>
    /// Callers fill a row by setting DataEdit, optionally OutputmemoSet, and FrmMonitorSet or
    /// FrmSimulateSet, then calling UpdataDisplay and MultiSelectFormDisplayEventIn. The OnClick
    /// event is raised by lblCon1_Click, which the designer attaches to lblCon1, lblCon2, lblper1
    /// and lblper2.
    /// </summary>
    public class DebugDataBox : UserControl
    {
        /*----------------------------------------------------------------------------------*/
        /*  Events                                                                          */
        /*----------------------------------------------------------------------------------*/
        public event System.EventHandler OnClick;
        /// <summary>
        /// FrmMonitor画面との紐づけ変数
        /// </summary>
        private FrmMonitor FrmMonitor = null;
        /// <summary>
        /// FrmSimulate画面との紐づけ変数
        /// </summary>
        private FrmSimulate FrmSimulate = null;

        /*----------------------------------------------------------------------------------*/
        /*  Property                                                                        */
        /*----------------------------------------------------------------------------------*/

        /// <summary>編集対象の転送データ</summary>
        public InputBoxEx.TransferData DataEdit
        {
            get { return data; }
            // Only the reference is stored here; the labels do not change until UpdataDisplay
            // reads this object again.
            set { this.data = value; }
        }

        /// <summary>20210129-2 出力備考メモ設定</summary>
        public string OutputmemoSet
        {
            // The memo is read only by UpdataDisplay, which appends it in parentheses after the
            // output name, so it must be set before that call.
            set { this.Outputmemo = value; }
        }

        /// <summary>
        /// FrmMonitor画面との紐づけ変数に値を代入するプロパティ
        /// </summary>
        public FrmMonitor FrmMonitorSet
        {
            // When non-null, UpdataDisplay asks this form's frmMain for extra label text, and
            // MultiSelectFormDisplayEventIn attaches this form's UserControl1_OnClick to the four
            // clickable labels.
            set { FrmMonitor = value; }
        }

        /// <summary>
        /// FrmSimulate画面との紐づけ変数に値を代入するプロパティ
        /// </summary>
        public FrmSimulate FrmSimulateSet
        {
            // Works like FrmMonitorSet. If both forms are set, the label text lookup in
            // UpdataDisplay keeps this form's answer, because it is queried second, and both click
            // handlers get attached.
            set { FrmSimulate = value; }
        }

        /// <summary>
        /// 20211029  一行おきにカラーを表現します　　
        /// </summary>
        public bool IsGrayBack
        {
            // The flag is read by DebugDataBox_Load and by MultiSelectFormDisplayEventIn. Changing
            // it after the control has loaded only affects the output-name background on the next
            // MultiSelectFormDisplayEventIn call, not the other labels.
            set { m_bGrayLine = value; }
            get { return m_bGrayLine; }
        }


        /// <summary>
        /// 出力名を代入/取得するプロパティ
        /// </summary>
        public string OutName
        {
            get
            {
                return lblOutNo.Text;
            }
            set
            {
                this.lblOutNo.Text = value;
                // The size is chosen by Shift_JIS byte count, where a full-width Japanese
                // character counts as two bytes and an ASCII character as one. Nine full-width
                // characters (18 bytes) or 18 ASCII characters switch the label to the 7-point
                // font; anything shorter uses 9 points.
                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(lblOutNo.Text) >= 18)
                {
                    this.lblOutNo.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else
                {
                    this.lblOutNo.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
            }
        }

        /// <summary>
        /// 出力の背景色を代入/取得するプロパティ
        /// </summary>
        public Color OutBackColor
        {
            get
            {
                return lblOutNo.BackColor;
            }
            set
            {
                this.lblOutNo.BackColor = value;
            }
        }

        /// <summary>
        /// 1つ目の条件を代入/取得するプロパティ
        /// </summary>
        public string Condition1Sel_Tag
        {
            get
            {
                // The designer sets this Tag to "0000", so the getter returns that until
                // UpdataDisplay stores the "condition,result" code pair. A null Tag would throw
                // here.
                return this.lblCon1.Tag.ToString();
            }
            set
            {
                this.lblCon1.Tag = value;
            }

        }
 

        /// <summary>
        /// 1つ目の条件を代入/取得するプロパティ
        /// </summary>
        public string Condition1Sel
        {
            get
            {
                return this.lblCon1.Text;
            }
            set
            {
                this.lblCon1.Text = value;

                //20210206 ダイアログの種類が増えたことによる左側出力16バイト以上になることから文字規制　対策解除
                if (lblCon1.Text.Length > 7)
                {
                    this.lblCon1.Font = new System.Drawing.Font("MS UI Gothic", 8);
                }
                if (lblCon1.Text.Length > 9)
                {
                    this.lblCon1.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else if (lblCon1.Text.Length < 8)
                {
                    this.lblCon1.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
                // Truncation runs after the font is chosen because PreferredWidth depends on the
                // font. Memolength writes the shortened text back, so the getter then returns the
                // text with the ".." ending, not the value that was set.
                Memolength(lblCon1);
            }
        }

        /// <summary>
        /// 条件1の背景色を代入するプロパティ
        /// </summary>
        public Color Condition1BackColor
        {
            set
            {
                this.lblCon1.BackColor = value;
            }
        }

        /// <summary>
        /// 条件1の判定結果（TRUE/FALSE）を代入/取得するプロパティ
        /// </summary>
        public string Condition1Rslt
        {
            get
            {
                return this.lblRslt1.Text;
            }
            set
            {
                this.lblRslt1.Text = value;
            }
        }

        /// <summary>
        /// 2つ目の条件を代入/取得するプロパティ
        /// </summary>
        public string Condition2Sel_Tag
        {
            get
            {
                return this.lblCon2.Tag.ToString();
            }
            set
            {
                this.lblCon2.Tag = value;
            }
        }

        /// <summary>
        /// 2つ目の条件を代入/取得するプロパティ
        /// </summary>
        public string Condition2Sel
        {
            get
            {
                return this.lblCon2.Text;
            }
            set
            {
                this.lblCon2.Text = value;
                // An empty value hides lblCon2. This setter never sets Visible back to true; only
                // ExstraCondition does that.
                if (lblCon2.Text == "")
                {
                    this.lblCon2.Visible = false;
                }
                if (Encoding.GetEncoding("Shift_JIS").GetByteCount(lblCon2.Text) >= 18)
                {
                    this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else
                {
                    this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }

                this.lblCon2.Text = value;
                //20210206 ダイアログの種類が増えたことによる左側出力16バイト以上になることから文字規制　対策解除
                if (lblCon2.Text.Length > 7)
                {
                    this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 8);
                }
                if (lblCon2.Text.Length > 9)
                {
                    this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else if (lblCon2.Text.Length < 8)
                {
                    this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }

                // As with condition 1, the length rule above has the final say on the font before
                // the text is fitted to the label width.
                Memolength(lblCon2);
            }
        }

        /// <summary>
        /// 条件2の背景色を代入するプロパティ
        /// </summary>
        public Color Condition2BackColor
        {
            set
            {
                this.lblCon2.BackColor = value;
            }
        }

        /// <summary>
        /// 条件2を利用するかどうかを設定するプロパティ
        /// </summary>
        public bool ExstraCondition
        {
            set
            {
                // Hides or shows the join word, the second condition and its result together, so a
                // row with one condition shows no dangling connector.
                this.lblLogic.Visible = value;
                this.lblCon2.Visible = value;
                this.lblRslt2.Visible = value;
            }
        }

        /// <summary>
        /// 条件2の判定結果（TRUE/FALSE）を代入/取得するプロパティ
        /// </summary>
        public string Condition2Rslt
        {
            get
            {
                return this.lblRslt2.Text;
            }
            set
            {

                this.lblRslt2.Text = value;
            }
        }

        /// <summary>
        /// 条件1と条件2の結合方法を代入/取得するプロパティ
        /// </summary>
        public string ConditionConnect
        {
            get
            {
                return this.lblLogic.Text;
            }
            set
            {
                this.lblLogic.Text = value;
            }
        }

        /// <summary>
        ///  周波数１と周波数２の結合方法を代入/取得するプロパティ
        /// </summary>
        public string PeriodConnect
        {
            get
            {
                return lblPeriodLogic.Text;
            }
            set
            {
                lblPeriodLogic.Text = value;
            }
        }

        /// <summary>
        /// 周期１背景色を代入するプロパティ
        /// </summary>
        public Color PeriodBackColor
        {
            set
            {
                // Colours only lblper1, the condition part of period 1, not the ON/OFF text in
                // lblPeriod.
                this.lblper1.BackColor = value;
            }
        }

        /// <summary>
        /// 周期２背景色を代入するプロパティ
        /// </summary>
        public Color Period2BackColor
        {
            set
            {
                this.lblper2.BackColor = value;
            }
        }

        /// <summary>
        /// 周期を代入/取得するプロパティ
        /// </summary>
        public string Period
        {
            // The getter reads lblPeriod, the same label as Period_ONOFF, while the setter writes
            // lblper1.
            get
            {
                return this.lblPeriod.Text;
            }
            set
            {
                this.lblper1.Text = value;
                if (value == "")
                {
                    // When there is no condition text, lblPeriod takes over lblper1's slot and
                    // keeps its own right edge. With the designer layout, lblper1 spans 658–779
                    // and lblPeriod spans 779–825. An empty value therefore gives Width
                    // 825−658=167 and Left 658. Width is computed from the old Right before Left
                    // is moved, so the right edge ends back at 825. Doing it in the other order
                    // would compute the width from a shifted edge.
                    lblPeriod.Width = lblPeriod.Right - lblper1.Left;
                    lblPeriod.Left = lblper1.Left;
                    lblper1.Visible = false;
                }
                else
                {
                    // With condition text, lblPeriod shrinks back to start at lblper1's right
                    // edge: Width 825−779=46, Left 779. The result is the same no matter how often
                    // the setter runs, because the right edge never moves.
                    lblPeriod.Width = lblPeriod.Right - lblper1.Right;
                    lblPeriod.Left = lblper1.Right;
                    lblper1.Visible = true;
                    //20210206 ダイアログの種類が増えたことによる左側出力16バイト以上になることから文字規制　対策解除
                    if (lblper1.Text.Length > 7)
                    {
                        this.lblper1.Font = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    if (lblper1.Text.Length > 9)
                    {
                        this.lblper1.Font = new System.Drawing.Font("MS UI Gothic", 7);
                    }
                    else if (lblper1.Text.Length < 8)
                    {
                        this.lblper1.Font = new System.Drawing.Font("MS UI Gothic", 9);
                    }

                    // Fits the period condition text to lblper1's width after its font size is
                    // chosen.
                    Memolength(lblper1);

                }
            }
        }

        /// <summary>
        /// 周期を代入/取得するプロパティ
        /// </summary>
        public string Period_ONOFF
        {
            get
            {
                return this.lblPeriod.Text;
            }
            set
            {
                this.lblPeriod.Text = value;
                // Font by length: more than 8 characters gets 9 points and centred text; 4 to 8
                // characters gets 7 points; 3 or fewer gets 9 points. For example, "OFF" gets 9
                // points and "ON/OFF" gets 7 points. Only the longest case changes the alignment;
                // otherwise the alignment set by PeriodTimeView1 or the designer is kept.
                if (this.lblPeriod.Text.Length > 8)
                {
                    this.lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
                    this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
                else if (this.lblPeriod.Text.Length > 3)
                {
                    this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else if (this.lblPeriod.Text.Length <= 3)
                {
                    this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
            }
        }

        /// <summary>
        /// 周期２を代入/取得するプロパティ
        /// </summary>
        public string Period2
        {
            get
            {
                return this.lblPeriod2.Text;
            }
            set
            {
                this.lblPeriod2.Text = value;
                // Text containing "秒経過まで" skips the centred 9-point case even when it is long, so
                // it falls into the 7-point case with its alignment untouched.
                if( this.lblPeriod2.Text.Length > 8 && !lblPeriod2.Text.Contains("秒経過まで"))
                {
                    this.lblPeriod2.TextAlign = ContentAlignment.MiddleCenter;
                    this.lblPeriod2.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
                else if (this.lblPeriod2.Text.Length > 3)
                {
                    this.lblPeriod2.Font = new System.Drawing.Font("MS UI Gothic", 7);
                }
                else if (this.lblPeriod2.Text.Length <= 3)
                {
                    this.lblPeriod2.Font = new System.Drawing.Font("MS UI Gothic", 9);
                }
            }
        }

        /// <summary>
        /// 周期の条件1を代入/取得するプロパティ
        /// </summary>
        public string Period1_Tag
        {
            get
            {
                // As with the condition tags, this returns the designer's "0000" until
                // UpdataDisplay stores the "period1,period2" codes.
                return this.lblper1.Tag.ToString();
            }
            set
            {
                this.lblper1.Tag = value;
            }
        }

        /// <summary>
        /// 周期の条件2を代入/取得するプロパティ
        /// </summary>
        public string Period2_Tag
        {
            get
            {
                return this.lblper2.Tag.ToString();
            }
            set
            {
                this.lblper2.Tag = value;
            }
        }
        /// <summary>
        /// 周期を代入/取得するプロパティ
        /// </summary>
        public string Period2_ONOFF
        {
            get
            {
                return this.lblPeriod2.Text;
            }
            set
            {
                // Here the naming is the mirror of period 1: this ONOFF property writes the
                // condition label lblper2, and Period2 writes lblPeriod2.
                this.lblper2.Text = value;
                if (value == "")
                {
                    // Same layout rule as period 1. With the designer layout, lblper2 spans
                    // 876–997 and lblPeriod2 spans 997–1043. Empty text widens lblPeriod2 to Left
                    // 876, Width 167; non-empty text restores Left 997, Width 46.
                    lblPeriod2.Width = lblPeriod2.Right - lblper2.Left;
                    lblPeriod2.Left = lblper2.Left;
                    lblper2.Visible = false;
                }
                else
                {
                    lblPeriod2.Width = lblPeriod2.Right - lblper2.Right;
                    lblPeriod2.Left = lblper2.Right;
                    lblper2.Visible = true;

                    //20210206 ダイアログの種類が増えたことによる左側出力16バイト以上になることから文字規制　対策解除
                    if (lblper2.Text.Length > 7)
                    {
                        this.lblper2.Font = new System.Drawing.Font("MS UI Gothic", 8);
                    }
                    if (lblper2.Text.Length > 9)
                    {
                        this.lblper2.Font = new System.Drawing.Font("MS UI Gothic", 7);
                    }
                    else if (lblper2.Text.Length < 8)
                    {
                        this.lblper2.Font = new System.Drawing.Font("MS UI Gothic", 9);
                    }
                }
                // This runs even for an empty value. An empty label is narrower than its width, so
                // nothing is changed in that case.
                Memolength(lblper2);
            }
        }

        //20210226　周期の条件文字制限対策ロジック
        private void Memolength(Label Moji)
        {
            try
            {
                // Shortens Moji's text from the end until the shortened text plus ".." fits the
                // label width. For a 16-character text that is too wide, it tries 15 characters
                // plus "..", then 14 plus "..", and so on.
                if (Moji.PreferredWidth > Moji.Width)
                {
                    // tmpLabel is a fresh Label, so each candidate is measured with that label's
                    // own default font rather than with the font chosen for Moji.
                    var tmpLabel = new Label();
                    var strCount = Moji.Text.Length - 1;
                    do
                    {
                        tmpLabel.Text = Moji.Text.Substring(0, strCount) + "..";
                        if (tmpLabel.PreferredWidth <= Moji.Width)
                        {
                            break;
                        }
                        // If even ".." alone were wider than Moji, strCount would reach −1 and
                        // Substring would throw. The catch below then shows the message and leaves
                        // Moji's text unchanged.
                        strCount--;
                    } while (true);
                    //ラベルに返す
                    Moji.Text = tmpLabel.Text;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// OFF時間モニター値を代入/取得するプロパティ
        /// ( 周期1 )
        /// </summary>
        public string OFFTimeMonitor1
        {
            set
            {
                this.lblPeriodTim1View.ButtonText = value;
                // Centres the 44-pixel timer button over lblPeriod using the label's current
                // position; integer division drops half pixels. With lblPeriod at Left 779 and
                // Width 46, the button goes to 779+(46−44)/2=780. The result therefore depends on
                // Period having already placed lblPeriod.
                lblPeriodTim1View.Left = lblPeriod.Left + (lblPeriod.Width - lblPeriodTim1View.Width) / 2;
            }
        }

        /// <summary>
        /// OFF時間モニター値を代入/取得するプロパティ
        /// ( 周期2 )
        /// </summary>
        public string OFFTimeMonitor2
        {
            set
            {
                this.lblPeriodTim2View.ButtonText = value;
                // Centres the period 2 timer button over lblPeriod2's current position, the same
                // way as for period 1.
                lblPeriodTim2View.Left = lblPeriod2.Left + (lblPeriod2.Width - lblPeriodTim2View.Width) / 2;
            }
        }

        /// <summary>
        /// ONOFF繰り返し設定値を代入/取得するプロパティ
        /// </summary>
        public string OnState
        {
            get
            {
                return this.lblOnState.Text;
            }
            set
            {
                this.lblOnState.Text = value;
            }
        }

        /// <summary>
        /// 周期ONOFED時間モニター表示を制御するプロパティ
        /// </summary>
        public int PeriodTimeView1
        {
            set
            {
                // Only the lowest bit is tested, so 1 and 3 show the timer button while 0 and 2
                // hide it. When the button is shown, the period text is aligned to the bottom,
                // leaving the top of the row for the button, which sits at Y 2 with height 12.
                if ((value&1) > 0)
                {
                    this.lblPeriodTim1View.Visible = true;
                    this.lblPeriod.TextAlign = ContentAlignment.BottomCenter;
                }
                else
                {
                    this.lblPeriodTim1View.Visible = false;
                    this.lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        /// <summary>
        /// 周期ONOFED時間モニター表示を制御するプロパティ
        /// </summary>
        public int PeriodTimeView2
        {
            set
            {
                // Same bit test as PeriodTimeView1, applied to period 2's timer button and
                // lblPeriod2.
                if ((value & 1) > 0)
                {
                    this.lblPeriodTim2View.Visible = true;
                    this.lblPeriod2.TextAlign = ContentAlignment.BottomCenter;
                }
                else
                {
                    this.lblPeriodTim2View.Visible = false;
                    this.lblPeriod2.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        /// <summary>
        /// 周期2を利用するかどうかを設定するプロパティ
        /// </summary>
        public bool ExstraPeriod
        {
            set
            {
                // Shows or hides the period join word and lblPeriod2 as a pair.
                this.lblPeriodLogic.Visible = value;
                this.lblPeriod2.Visible = value;
            }
        }

        /// <summary>
        /// 出力の状態を代入するプロパティ
        /// </summary>
        public int nStateusCheck
        {
            set
            {
                // The count button is hidden first and only case 2 shows it again, so switching a
                // row away from the counter layout removes the button. The alignment is also reset
                // before the switch, because only case 2 changes it.
                this.lblCountView.Visible = false;// 修正20210106

                this.lblState.TextAlign = ContentAlignment.MiddleCenter;
                switch (value)
                {
                    // Any value other than 1 or 2, including 0, uses this layout: state at 495
                    // with width 60, and wait time at 570.
                    default:
                        this.lblState.Left = 495;
                        this.lblWaitTime.Left = 570;
                        this.lblState.Width = 60;
                        this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 9);
                        break;
                    case 1:
                        // Case 1 swaps the order: the wait time moves left to 485 and the state
                        // moves right to 575.
                        this.lblState.Left = 575;
                        this.lblState.Width = 70;
                        this.lblWaitTime.Left = 485;
                        this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 9);
                        break;
                    case 2:
                        // Case 2 is the counter layout: a wider 7-point state label at 485,
                        // aligned to the bottom so lblCountView fits above it, and the wait time
                        // pushed to 580.
                        this.lblState.Left = 485;
                        this.lblState.Width = 100;
                        this.lblWaitTime.Left = 580;
                        this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 7);
                        this.lblState.TextAlign = ContentAlignment.BottomCenter;
                        this.lblCountView.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 出力の状態を代入/取得するプロパティ
        /// </summary>
        public string State
        {
            get
            {
                return this.lblState.Text;
            }
            set
            {
                this.lblState.Text = value;
            }
        }

        /// <summary>
        /// 待機時間を代入/取得するプロパティ
        /// </summary>
        public string WaitTime
        {
            get
            {
                return this.lblWaitTime.Text;
            }
            set
            {
                this.lblWaitTime.Text = value;

                double dVal = 0;

                // Every non-digit character is removed, including the decimal point. So "300.0秒後に"
                // becomes "3000", which is non-zero and shows the timer button, while "0.0秒後に"
                // becomes "00", which is zero and hides it. Text with no digits fails TryParse and
                // leaves dVal at 0, which also hides the button.
                double.TryParse(new Regex("[^0-9]").Replace(value, "").ToString(), out dVal);

                if (dVal == 0)
                {
                    lblWaitTime.TextAlign = ContentAlignment.MiddleCenter;
                    this.lblWaitTimeView.Visible = false;
                }
                else
                {
                    lblWaitTime.TextAlign = ContentAlignment.BottomCenter;
                    this.lblWaitTimeView.Visible = true;
                }

                // Centres the timer button over lblWaitTime at its current Left. UpdataDisplay
                // therefore sets nStateusCheck, which moves lblWaitTime, before setting WaitTime.
                lblWaitTimeView.Left = lblWaitTime.Left + (lblWaitTime.Width - lblWaitTimeView.Width) / 2;
            }
        }

        /// <summary>
        /// カウンタモニター値を代入/取得するプロパティ
        /// </summary>
        public string CounterMonitor
        {
            get
            {
                return this.lblCountView.ButtonText;
            }
            set
            {
                this.lblCountView.ButtonText = value;
                // Keeps the count button centred over lblState, whose Left and Width depend on the
                // last nStateusCheck value.
                this.lblCountView.Left = this.lblState.Left + (this.lblState.Width - lblCountView.Width) / 2;
            }
        }

        /// <summary>
        /// 待機タイマモニター値を代入/取得するプロパティ
        /// </summary>
        public string WaitTimeMonitor
        {
            get
            {
                return this.lblWaitTimeView.ButtonText;
            }
            set
            {
                this.lblWaitTimeView.ButtonText = value;
                this.lblCountView.Left = this.lblState.Left + (this.lblState.Width - lblCountView.Width) / 2;
            }
        }

        /*----------------------------------------------------------------------------------*/
        /*  Private fields and Constructor                                                  */
        /*----------------------------------------------------------------------------------*/
        // 背景色を一行おきに表示するためのフラグ
        private bool m_bGrayLine = false;
        // 背景色
        private Color m_clrBack = Color.FromArgb(255, 255, 255);
        /// <summary>編集対象の転送データ</summary>
        private InputBoxEx.TransferData data = new InputBoxEx.TransferData();
        /// <summary>20210129-2 出力備考メモ記入</summary>
        private string Outputmemo = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblWaitTime;
        private System.Windows.Forms.Label lblRslt2;
        private System.Windows.Forms.Label lblOutNo;
        private System.Windows.Forms.Label lblRslt1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblLogic;
        private System.Windows.Forms.Label lblCon2;
        private System.Windows.Forms.Label lblCon1;
        private System.Windows.Forms.Label lblOnState;
        private System.Windows.Forms.Label lblPeriod2;
        private System.Windows.Forms.Label lblPeriodLogic;
        /// <summary>
        /// The four RoundButtonCenter fields are small overlays that the property setters centre
        /// above a label: lblCountView above lblState, lblWaitTimeView above lblWaitTime,
        /// lblPeriodTim1View above lblPeriod, and lblPeriodTim2View above lblPeriod2.
        /// </summary>
        private RoundButtonCenter lblCountView;
        private RoundButtonCenter lblPeriodTim1View;
        private RoundButtonCenter lblWaitTimeView;
        private RoundButtonCenter lblPeriodTim2View;
        /// <summary>
        /// lblper1 and lblper2 hold the condition part of each period; lblPeriod and lblPeriod2
        /// hold the ON/OFF or time part shown beside or inside them.
        /// </summary>
        private System.Windows.Forms.Label lblper1;
        private System.Windows.Forms.Label lblper2;
        /// <summary>
        /// GrpGray covers almost the whole row (1159×30 at 2,0) with a gray fill. It is added to
        /// Controls last, so it sits behind every label in z-order and shows through only where the
        /// labels are transparent or gray.
        /// </summary>
        private RoundGroupBox GrpGray;


        public DebugDataBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 待機タイマ表示設定関数
        /// </summary>
        public void MonitorView(int WaitCounter, int Peri2Timer)
        {
            // Only WaitCounter is shown. A zero count leaves the button's previous text in place.
            if (WaitCounter != 0)
            {
                this.lblWaitTimeView.ButtonText = WaitCounter.ToString();
            }
        }

        /// <summary>
        /// 画面がロードされたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender">This Control</param>
        /// <param name="e">なし</param>
        private void DebugDataBox_Load(object sender, EventArgs e)
        {
            // 背景色を一行おきに変更するか
            if (!m_bGrayLine)
            {
                // In white mode, every label that the designer painted gray is switched to
                // m_clrBack, which is white. The overlay buttons get the white background image
                // and the gray band is hidden. Load fires when the control is first shown, so a
                // later IsGrayBack change does not reach these labels.
                this.lblLogic.BackColor         = m_clrBack;
                this.lblState.BackColor         = m_clrBack;
                this.lblWaitTime.BackColor      = m_clrBack;
                this.lblPeriod.BackColor        = m_clrBack;
                this.lblPeriodLogic.BackColor   = m_clrBack;
                this.lblPeriod2.BackColor       = m_clrBack;
                this.lblOnState.BackColor       = m_clrBack;
                this.lblRslt1.BackColor         = m_clrBack;
                this.lblRslt2.BackColor         = m_clrBack;

                this.lblCountView.BackgroundImage        = RalleRia.Properties.Resources.OnlyWhite;
                this.lblWaitTimeView.BackgroundImage     = RalleRia.Properties.Resources.OnlyWhite;
                this.lblPeriodTim1View.BackgroundImage   = RalleRia.Properties.Resources.OnlyWhite;
                this.lblPeriodTim2View.BackgroundImage   = RalleRia.Properties.Resources.OnlyWhite;

                this.GrpGray.Visible = false;

            }
            else
            {
                // In gray mode, the labels keep their designer gray (238,238,238) and GrpGray is
                // shown behind them; only the overlay buttons need a gray image to match.
                this.lblCountView.BackgroundImage       =  RalleRia.Properties.Resources.OnlyGray;
                this.lblWaitTimeView.BackgroundImage    =  RalleRia.Properties.Resources.OnlyGray;
                this.lblPeriodTim1View.BackgroundImage  =  RalleRia.Properties.Resources.OnlyGray;
                this.lblPeriodTim2View.BackgroundImage  =  RalleRia.Properties.Resources.OnlyGray;
                this.GrpGray.Visible = true ;
            }
            
        }

        private void lblCountView_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Clickイベント
        /// <remarks>
        /// このコントロールの中の条件ラベルがクリックされたとき、
        /// イベントの接続先に対するイベントを起こす。
        /// </remarks>
        ///  </summary>
        private void lblCon1_Click(object sender, EventArgs e)
        {
            // The original sender is passed through, so a subscriber can tell which of the four
            // wired labels was clicked.
            if (OnClick != null)
            {
                //これをしないと、イベントの接続先へ値が取れない。
                OnClick(sender, e);
            }
        }

        /// <summary>
        /// 転送データの内容で表示を更新する
        /// </summary>
        public void UpdataDisplay()
        {
            // 出力タグ接点種類候補
           Func<string, string ,int , string> ContextMamo_SelectedUpdateData = (m_sINOUTFlgName, m_sCommand , m_sPlace) =>
            {
                // The label text starts from the display name. If a form is attached, its
                // frmMain.ContextMamo_Selected is given the place number and raw code. A non-empty
                // answer is appended in parentheses, as in "name(answer)". If neither form is set,
                // the result stays "" and the name is returned alone. The callers pass place
                // numbers 1, 4, 8, 11 and 12.
                string valu="";
                string hoge = "";
                if (FrmMonitor != null)
                {
                     valu = FrmMonitor.frmMain.ContextMamo_Selected(m_sPlace, m_sCommand );
                }
                if (FrmSimulate != null)
                {
                     valu = FrmSimulate.frmMain.ContextMamo_Selected(m_sPlace, m_sCommand );
                }
                if (valu != "")
                {
                    hoge = m_sINOUTFlgName + "(" + valu + ")";
                }
                else
                {
                    hoge = m_sINOUTFlgName;
                }
                return hoge;
            };
            /*20210201　モニタリングダイアログに出力メモ表示設定追記*/
            InputBoxEx.TransferData set = this.data;

            // Keeps only the text before the first comma, so "A,B,C" becomes "A"; text without a
            // comma is returned whole.
            Func<string, string> str2 = p => 
            {
                string kk2 = "";
                var temp = p;
                if (temp.Contains(","))
                {
                    kk2 = temp.Substring(0 ,temp.IndexOf(','));
                }
                else
                {
                    kk2 = temp;
                }
                return kk2;
            };

            string Gouki2 = "";
            Gouki2 = "";

            // strOutNo is parsed as hex, and non-hex text makes Convert.ToInt32 throw
            // FormatException. Numbers up to Common.D_OUT_NUM use name entry 4800 followed by the
            // number. Larger numbers use entry 4801 followed by the number minus 16. Going through
            // OutName also applies the byte-count font rule.
            if (System.Convert.ToInt32(set.strOutNo, 16) <= Common.D_OUT_NUM)
            {
                Gouki2 = Common.g_SelectGengoData[4800] + (System.Convert.ToInt32(set.strOutNo, 16)).ToString();
                if (this.Outputmemo != "")
                {
                    this.OutName = Gouki2 + "(" + this.Outputmemo + ")";
                }
                else
                {
                    this.OutName = Gouki2;
                }
                
            }
            else
            {
                Gouki2 = Common.g_SelectGengoData[4801] + (System.Convert.ToInt32(set.strOutNo, 16) - 16).ToString();
                if (this.Outputmemo != "")
                {
                    this.OutName = Gouki2 + "(" + this.Outputmemo + ")";
                }
                else
                {
                    this.OutName = Gouki2;
                }
                
            }

            //条件１
            this.Condition1Sel = ContextMamo_SelectedUpdateData(str2(Common.g_Con11Gengo[set.strCondition1_1].ToString()), set.strCondition1_1, 1) ;
            // The raw codes are stored as "condition,result" so MultiSelectFormDisplayEventIn can
            // split them later. The Gengo tables are indexed by the same hex strings, so keys must
            // match their exact case and width.
            this.Condition1Sel_Tag = set.strCondition1_1.ToString() + "," + set.strCondition1_2.ToString();
            this.Condition1Rslt = Common.g_Con12Gengo[set.strCondition1_2].ToString();            

            //20210226 条件１が３、条件2が１の場合、がはさらに表示なしにしないといけないlblLogic
            if (set.strJoin == 0.ToString("X2"))
            {
                // A join code of "00" (0 formatted as X2) blanks the connector. The comparison is
                // an exact string match, so "0" or "000" would instead be looked up in
                // g_Con13Gengo.
                this.ConditionConnect ="";
            }
            else
            {
                this.ConditionConnect = Common.g_Con13Gengo[set.strJoin].ToString();
            }

            
            //条件２
            if (set.strCondition2_1 == 0.ToString("X4"))
            {
                // A condition 2 code of "0000" gives empty text, which also makes the
                // Condition2Sel setter hide lblCon2. The tag below is still written, as "0000,xx".
                this.Condition2Sel = "";
            }
            else
            {
                this.Condition2Sel = ContextMamo_SelectedUpdateData(str2(Common.g_Con11Gengo[set.strCondition2_1].ToString()), set.strCondition2_1, 4);
            }
            this.Condition2Sel_Tag = set.strCondition2_1 + "," + set.strCondition2_2;
            if (set.strCondition2_2== 0.ToString("X2"))
            {
                // A result code of "00" leaves the second result label blank instead of looking it
                // up in g_Con12Gengo.
                this.Condition2Rslt = "";
            }
            else
            {
                this.Condition2Rslt = Common.g_Con12Gengo[set.strCondition2_2].ToString();
            }

            //状態
            string Gouki = "";
            // Status codes of 11 ("000B") and above use the counter layout. The shown count is
            // status − 10, followed by name entry 2013 and the text stored under "000B". For
            // example, "000D" is 13 and gives "3" plus those two texts.
            if (System.Convert.ToInt32(set.strStatus, 16) >= 11)
            {
                this.nStateusCheck = 2;
                Gouki = (System.Convert.ToInt32(set.strStatus, 16) - 11 + 1).ToString() + Common.g_SelectGengoData[2013].ToString();
                this.State = Gouki + Common.g_Con21Gengo[11.ToString("X4")].ToString();
            }
            else
            {
                if (System.Convert.ToInt32(set.strStatus, 16) == 2)
                {
                    // Status 2 selects the swapped layout; every other status below 11 uses the
                    // default layout.
                    this.nStateusCheck = 1;
                }
                else
                {
                    this.nStateusCheck = 0;
                }
                // Gouki is still empty at this point, so the state text is just the lookup for the
                // raw status code.
                this.State = Gouki + Common.g_Con21Gengo[set.strStatus].ToString();
            }

            //待機時間
            Gouki = "";
            
            // Codes below 65024 (0xFE00) are tenths of a second, shown with one decimal place:
            // "0BB8" is 3000, which gives "300.0". Codes from 0xFE00 up are looked up as text in
            // g_Con31Gengo instead.
            if (System.Convert.ToInt32(set.strWaitTime, 16) < 65024)
            {
                Gouki = (double.Parse(System.Convert.ToInt32(set.strWaitTime, 16).ToString()) / 10).ToString("F1");
            }
            else
            {
                Gouki = Common.g_Con31Gengo[set.strWaitTime].ToString();
            }
            // Status "0002" takes suffix entry 2010 and every other status takes 2001. Because
            // nStateusCheck has already run, the WaitTime setter centres its button over the final
            // lblWaitTime position.
            if (set.strStatus == 2.ToString("X4"))
            {
                this.WaitTime = Gouki + Common.g_SelectGengoData[2010].ToString();
            }
            else
            {
                this.WaitTime = Gouki + Common.g_SelectGengoData[2001].ToString();
            }
            

            //周期

            //ONOFF繰り返し
            Gouki = "";
            // Period code "00D3" (211) selects the repeat-time form. A second code of "FE00" or
            // "FE01" is looked up as text; anything else is tenths of a second with no fixed
            // decimals, so "0032" (50) gives "5" and 55 gives "5.5".
            if (set.strPeriod1 == 211.ToString("X4"))
            {
                if (set.strPeriod2 == 65024.ToString("X4") || set.strPeriod2 == 65025.ToString("X4"))
                {
                    Gouki = Common.g_Con41Gengo[set.strPeriod2].ToString();
                }
                else
                {
                    Gouki = (double.Parse((System.Convert.ToInt32(set.strPeriod2, 16)).ToString()) / 10).ToString();
                }
                // The suffix depends on whether a period join exists: "00" uses entry 1006 and any
                // other join uses 2004.
                if (set.strPerJoin == 0.ToString("X2"))
                {
                    this.Period_ONOFF = Gouki + Common.g_SelectGengoData[1006].ToString();
                }
                else
                {
                    this.Period_ONOFF = Gouki + Common.g_SelectGengoData[2004].ToString();
                }
                // An empty Period hides lblper1 and widens lblPeriod, and the timer button is then
                // shown above the widened label.
                this.Period = "";
                this.PeriodTimeView1 = 1;
            }
            else if (set.strPeriod1 == 201.ToString("X4"))
            {
                //20210226 該当条件の真の場合は出力真が表示されないといけない条件文字チェック

                this.Period = "";
                // Code "00C9" (201) puts both the condition and its result, joined by a space,
                // into lblPeriod, and hides lblper1.
                this.Period_ONOFF = ContextMamo_SelectedUpdateData( str2(Common.g_Con41Gengo[set.strPeriod1].ToString()) , set.strPeriod1 , 8) + " " + str2( Common.g_Con42Gengo[set.strPeriod2].ToString());
            }
            else
            {
                // For every other code, the condition goes into lblper1 with place 8 and the
                // result text into lblPeriod.
                this.Period = 
                    ContextMamo_SelectedUpdateData( str2(Common.g_Con41Gengo[set.strPeriod1].ToString()), set.strPeriod1, 8);
                this.Period_ONOFF = Common.g_Con42Gengo[set.strPeriod2].ToString();
            }
            if (set.strPerJoin == 0.ToString("X2"))
            {
                // A period join of "00" leaves the join word blank, as for the condition join.
                this.PeriodConnect = "";
            }
            else
            {
                this.PeriodConnect = Common.g_Con43Gengo[set.strPerJoin].ToString();
            }
            // Period 2 repeats the "00D3" rule, always with suffix entry 1006 and formatted with
            // the general format, so 50 gives "5". The empty Period2_ONOFF hides lblper2 and
            // widens lblPeriod2.
            if(set.strPeriod3 == 211.ToString("X4"))
            {
                if(set.strPeriod4 == 65024.ToString("X4") || set.strPeriod4 == 65025.ToString("X4"))
                {
                    Gouki = Common.g_Con41Gengo[set.strPeriod4].ToString();
                }
                else
                {
                    Gouki = (double.Parse((System.Convert.ToInt32(set.strPeriod4, 16)).ToString())/10).ToString("");
                }
                this.PeriodTimeView2 = 1;
                this.Period2 = Gouki + Common.g_SelectGengoData[1006].ToString();
                this.Period2_ONOFF = "";
            }
            else if (set.strPeriod3 == 201.ToString("X4"))
            {
                this.Period2_ONOFF = "";
                // For "00C9", both parts go into lblPeriod2. The result text gets its own lookup
                // with place 12, while period 1 in the same mode uses only the table text for its
                // result.
                this.Period2 = ContextMamo_SelectedUpdateData( str2(Common.g_Con41Gengo[set.strPeriod3].ToString()), set.strPeriod3, 8) + " " + ContextMamo_SelectedUpdateData( str2(Common.g_Con42Gengo[set.strPeriod4].ToString()), set.strPeriod4 , 12);
            }
            else
            {
                // A period 3 code of "0000" hides lblper2. Any other code is looked up with place
                // 11, unlike period 1's place 8.
                if (set.strPeriod3 == 0.ToString("X4"))
                {
                    this.Period2_ONOFF = "";
                }
                else
                {
                    this.Period2_ONOFF =
                        ContextMamo_SelectedUpdateData( str2(Common.g_Con41Gengo[set.strPeriod3].ToString()), set.strPeriod3, 11);
                }
                
                // A period 4 code of "0000" leaves lblPeriod2 blank.
                if (set.strPeriod4 == 0.ToString("X4"))
                {
                    this.Period2 = "";
                }
                else
                {
                    this.Period2 = Common.g_Con42Gengo[set.strPeriod4].ToString();
                }
            }
            // These "code,code" tags are the values that MultiSelectFormDisplayEventIn splits to
            // choose the cursor for lblper1 and lblper2.
            this.Period1_Tag = set.strPeriod1.ToString()+","+ set.strPeriod2.ToString();
            this.Period2_Tag = set.strPeriod3.ToString() + "," + set.strPeriod4.ToString();
            this.OnState = Common.g_Con51Gengo[set.strEnable].ToString();

            // The shift is relative to the current position, so lblPeriodLogic moves another 3
            // pixels with every call on the same control.
            lblPeriodLogic.Left = lblPeriodLogic.Left + 3;
        }

       

        /// <summary>
        /// 　タグ番号と条件対象をテーブル上に書き込む
        /// </summary>
        public void MultiSelectFormDisplayEventIn()
        {
            // Controls.Find with false searches only direct children; the designer adds lblCon1
            // there, so index 0 exists. Each call adds another Click handler with +=, so calling
            // this twice makes the form's handler run twice per click. This runs alongside the
            // designer's lblCon1_Click, which raises OnClick.
            List<Control> instanceB = new List<Control>(
                this.Controls.Find("lblCon1", false));

            if (FrmMonitor != null)
            {
                // イベント入れ替え
                instanceB[0].Click += new EventHandler(this.FrmMonitor.UserControl1_OnClick);
            }
            if (FrmSimulate != null)
            {
                instanceB[0].Click += new EventHandler(this.FrmSimulate.UserControl1_OnClick);
            }
            // Reads the code pair that UpdataDisplay wrote. Before that, the Tag is the designer's
            // "0000", which parses to 0 and gives the default cursor.
            string[] ssTag_1 = instanceB[0].Tag.ToString().Split(',');

            //20210209 　20210209fc×coil/テキスト/文字列対象は条件式の入力変更クリックしない
            if (System.Convert.ToInt32(ssTag_1[0], 16) >= 0x2101 && System.Convert.ToInt32(ssTag_1[0], 16) <= 0x2140 ||
            System.Convert.ToInt32(ssTag_1[0], 16) >= 0x2001 && System.Convert.ToInt32(ssTag_1[0], 16) <= 0x2040)
            {
                // The hand cursor is only a visual cue; the click handler above is attached
                // whatever the code is. Because && binds tighter than ||, condition 1 accepts
                // 0x2101–0x2140 or 0x2001–0x2040. For example, a tag of "2105,01" gives the hand
                // cursor and "0000,00" does not.
                instanceB[0].Cursor = Cursors.Hand;
            }
            else
            {
                instanceB[0].Cursor = Cursors.Default;
            }


            List<Control> instanceC = new List<Control>(
                this.Controls.Find("lblCon2", false));
            if (FrmMonitor != null)
            {
                // イベント入れ替え
                instanceC[0].Click += new EventHandler(this.FrmMonitor.UserControl1_OnClick);
            }
            if (FrmSimulate != null)
            {
                instanceC[0].Click += new EventHandler(this.FrmSimulate.UserControl1_OnClick);
            }
            string[] ssTag_2 = instanceC[0].Tag.ToString().Split(',');

            //20210209 　20210209fc×coil/テキスト/文字列対象は条件式の入力変更クリックしない
            if (System.Convert.ToInt32(ssTag_2[0], 16) >= 0x2101 && System.Convert.ToInt32(ssTag_2[0], 16) <= 0x2140)
            {
                instanceC[0].Cursor = Cursors.Hand;
            }
            else
            {
                instanceC[0].Cursor = Cursors.Default;
            }


            List<Control> instanceD = new List<Control>(
                this.Controls.Find("lblper1", false));
            if (FrmMonitor != null)
            {
                // イベント入れ替え
                instanceD[0].Click += new EventHandler(this.FrmMonitor.UserControl1_OnClick);
            }
            if (FrmSimulate != null)
            {
                instanceD[0].Click += new EventHandler(this.FrmSimulate.UserControl1_OnClick);
            }
            string[] ssTag_3 = instanceD[0].Tag.ToString().Split(',');

            //20210209 　20210209fc×coil/テキスト/文字列対象は条件式の入力変更クリックしない
            if (System.Convert.ToInt32(ssTag_3[0], 16) >= 0x2101 && System.Convert.ToInt32(ssTag_3[0], 16) <= 0x2140)
            {
                instanceD[0].Cursor = Cursors.Hand;
            }
            else
            {
                instanceD[0].Cursor = Cursors.Default;
            }


            List<Control> instanceE = new List<Control>(
                this.Controls.Find("lblper2", false));
            if (FrmMonitor != null)
            {
                // イベント入れ替え
                instanceE[0].Click += new EventHandler(this.FrmMonitor.UserControl1_OnClick);
            }
            if (FrmSimulate != null)
            {
                instanceE[0].Click += new EventHandler(this.FrmSimulate.UserControl1_OnClick);
            }
            string[] ssTag_4 = instanceE[0].Tag.ToString().Split(',');
            //20210209 　20210209fc×coil/テキスト/文字列対象は条件式の入力変更クリックしない
            if (System.Convert.ToInt32(ssTag_4[0], 16) >= 0x2101 && System.Convert.ToInt32(ssTag_4[0], 16) <= 0x2140)
            {
                instanceE[0].Cursor = Cursors.Hand;
            }
            else
            {
                instanceE[0].Cursor = Cursors.Default;
            }
            // The output-name label is transparent in the designer. This fills it with the row's
            // gray or white, so it matches the shading chosen in DebugDataBox_Load.
            if (IsGrayBack)
            {
                OutBackColor = Color.FromArgb(238, 238, 238);
            }
            else
            {
                OutBackColor = Color.White;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so normally only the base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.lblRslt2 = new System.Windows.Forms.Label();
            this.lblOutNo = new System.Windows.Forms.Label();
            this.lblRslt1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblLogic = new System.Windows.Forms.Label();
            this.lblCon2 = new System.Windows.Forms.Label();
            this.lblCon1 = new System.Windows.Forms.Label();
            this.lblOnState = new System.Windows.Forms.Label();
            this.lblPeriod2 = new System.Windows.Forms.Label();
            this.lblPeriodLogic = new System.Windows.Forms.Label();
            this.lblper1 = new System.Windows.Forms.Label();
            this.lblper2 = new System.Windows.Forms.Label();
            this.lblPeriodTim2View = new RoundButtonCenter();
            this.lblWaitTimeView = new RoundButtonCenter();
            this.lblCountView = new RoundButtonCenter();
            this.lblPeriodTim1View = new RoundButtonCenter();
            this.GrpGray = new RoundGroupBox();
            this.SuspendLayout();
            // 
            // lblPeriod
            // 
            this.lblPeriod.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.lblPeriod.Location = new System.Drawing.Point(779, 3);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(46, 25);
            this.lblPeriod.TabIndex = 33;
            this.lblPeriod.Text = "Turn OFF";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblWaitTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWaitTime.Location = new System.Drawing.Point(573, 6);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(81, 22);
            this.lblWaitTime.TabIndex = 32;
            this.lblWaitTime.Text = "300.0秒後に";
            this.lblWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRslt2
            // 
            this.lblRslt2.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblRslt2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRslt2.Location = new System.Drawing.Point(449, 6);
            this.lblRslt2.Name = "lblRslt2";
            this.lblRslt2.Size = new System.Drawing.Size(31, 20);
            this.lblRslt2.TabIndex = 34;
            this.lblRslt2.Text = "OFF";
            this.lblRslt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutNo
            // 
            this.lblOutNo.AutoEllipsis = true;
            this.lblOutNo.BackColor = System.Drawing.Color.Transparent;
            this.lblOutNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutNo.Location = new System.Drawing.Point(7, 3);
            this.lblOutNo.Name = "lblOutNo";
            this.lblOutNo.Size = new System.Drawing.Size(109, 23);
            this.lblOutNo.TabIndex = 36;
            this.lblOutNo.Text = "1";
            this.lblOutNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRslt1
            // 
            this.lblRslt1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblRslt1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRslt1.Location = new System.Drawing.Point(254, 6);
            this.lblRslt1.Name = "lblRslt1";
            this.lblRslt1.Size = new System.Drawing.Size(31, 20);
            this.lblRslt1.TabIndex = 35;
            this.lblRslt1.Text = "OFF";
            this.lblRslt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblState.Location = new System.Drawing.Point(489, 6);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(124, 19);
            this.lblState.TabIndex = 26;
            this.lblState.Text = "し続けると";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogic
            // 
            this.lblLogic.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblLogic.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogic.Location = new System.Drawing.Point(286, 5);
            this.lblLogic.Name = "lblLogic";
            this.lblLogic.Size = new System.Drawing.Size(40, 20);
            this.lblLogic.TabIndex = 28;
            this.lblLogic.Text = "さらに";
            this.lblLogic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCon2
            // 
            this.lblCon2.AutoEllipsis = true;
            this.lblCon2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCon2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCon2.Location = new System.Drawing.Point(324, 6);
            this.lblCon2.Name = "lblCon2";
            this.lblCon2.Size = new System.Drawing.Size(121, 18);
            this.lblCon2.TabIndex = 30;
            this.lblCon2.Tag = "0000";
            this.lblCon2.Text = "1234567890123456";
            this.lblCon2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCon2.Click += new System.EventHandler(this.lblCon1_Click);
            // 
            // lblCon1
            // 
            this.lblCon1.AutoEllipsis = true;
            this.lblCon1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCon1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCon1.Location = new System.Drawing.Point(132, 6);
            this.lblCon1.Name = "lblCon1";
            this.lblCon1.Size = new System.Drawing.Size(121, 18);
            this.lblCon1.TabIndex = 29;
            this.lblCon1.Tag = "0000";
            this.lblCon1.Text = "1234567890123456";
            this.lblCon1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCon1.Click += new System.EventHandler(this.lblCon1_Click);
            // 
            // lblOnState
            // 
            this.lblOnState.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblOnState.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOnState.Location = new System.Drawing.Point(1046, 6);
            this.lblOnState.Name = "lblOnState";
            this.lblOnState.Size = new System.Drawing.Size(111, 18);
            this.lblOnState.TabIndex = 44;
            this.lblOnState.Text = "ON/OFF繰返し1";
            this.lblOnState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPeriod2
            // 
            this.lblPeriod2.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblPeriod2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPeriod2.Location = new System.Drawing.Point(997, 3);
            this.lblPeriod2.Name = "lblPeriod2";
            this.lblPeriod2.Size = new System.Drawing.Size(46, 25);
            this.lblPeriod2.TabIndex = 45;
            this.lblPeriod2.Text = "OFF";
            this.lblPeriod2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriodLogic
            // 
            this.lblPeriodLogic.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblPeriodLogic.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPeriodLogic.Location = new System.Drawing.Point(817, 3);
            this.lblPeriodLogic.Name = "lblPeriodLogic";
            this.lblPeriodLogic.Size = new System.Drawing.Size(56, 25);
            this.lblPeriodLogic.TabIndex = 46;
            this.lblPeriodLogic.Text = "さらに";
            this.lblPeriodLogic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblper1
            // 
            this.lblper1.AutoEllipsis = true;
            this.lblper1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblper1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblper1.Location = new System.Drawing.Point(658, 6);
            this.lblper1.Name = "lblper1";
            this.lblper1.Size = new System.Drawing.Size(121, 18);
            this.lblper1.TabIndex = 60;
            this.lblper1.Tag = "0000";
            this.lblper1.Text = "1234567890123456";
            this.lblper1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblper1.Click += new System.EventHandler(this.lblCon1_Click);
            // 
            // lblper2
            // 
            this.lblper2.AutoEllipsis = true;
            this.lblper2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblper2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblper2.Location = new System.Drawing.Point(876, 6);
            this.lblper2.Name = "lblper2";
            this.lblper2.Size = new System.Drawing.Size(121, 18);
            this.lblper2.TabIndex = 61;
            this.lblper2.Tag = "0000";
            this.lblper2.Text = "1234567890123456";
            this.lblper2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblper2.Click += new System.EventHandler(this.lblCon1_Click);
            // 
            // lblPeriodTim2View
            // 
            this.lblPeriodTim2View.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodTim2View.BorderColor = System.Drawing.Color.Transparent;
            this.lblPeriodTim2View.ButtonText = "0.0";
            this.lblPeriodTim2View.CornerR = 5;
            this.lblPeriodTim2View.FocusColor = System.Drawing.Color.Blue;
            this.lblPeriodTim2View.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblPeriodTim2View.HighLightColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblPeriodTim2View.Location = new System.Drawing.Point(956, 2);
            this.lblPeriodTim2View.Name = "lblPeriodTim2View";
            this.lblPeriodTim2View.Padding = new System.Windows.Forms.Padding(2);
            this.lblPeriodTim2View.ShadowSize = 0;
            this.lblPeriodTim2View.Size = new System.Drawing.Size(44, 12);
            this.lblPeriodTim2View.SurfaceColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblPeriodTim2View.TabIndex = 56;
            this.lblPeriodTim2View.Visible = false;
            // 
            // lblWaitTimeView
            // 
            this.lblWaitTimeView.BackColor = System.Drawing.Color.Transparent;
            this.lblWaitTimeView.BorderColor = System.Drawing.Color.Transparent;
            this.lblWaitTimeView.ButtonText = "0.0";
            this.lblWaitTimeView.CornerR = 5;
            this.lblWaitTimeView.FocusColor = System.Drawing.Color.Blue;
            this.lblWaitTimeView.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblWaitTimeView.HighLightColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblWaitTimeView.Location = new System.Drawing.Point(607, 2);
            this.lblWaitTimeView.Name = "lblWaitTimeView";
            this.lblWaitTimeView.Padding = new System.Windows.Forms.Padding(2);
            this.lblWaitTimeView.ShadowSize = 0;
            this.lblWaitTimeView.Size = new System.Drawing.Size(44, 12);
            this.lblWaitTimeView.SurfaceColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblWaitTimeView.TabIndex = 57;
            this.lblWaitTimeView.Visible = false;
            // 
            // lblCountView
            // 
            this.lblCountView.BackColor = System.Drawing.Color.Transparent;
            this.lblCountView.BorderColor = System.Drawing.Color.Transparent;
            this.lblCountView.ButtonText = "0";
            this.lblCountView.CornerR = 5;
            this.lblCountView.FocusColor = System.Drawing.Color.Blue;
            this.lblCountView.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblCountView.HighLightColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblCountView.Location = new System.Drawing.Point(511, 2);
            this.lblCountView.Name = "lblCountView";
            this.lblCountView.Padding = new System.Windows.Forms.Padding(2);
            this.lblCountView.ShadowSize = 0;
            this.lblCountView.Size = new System.Drawing.Size(44, 12);
            this.lblCountView.SurfaceColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblCountView.TabIndex = 59;
            this.lblCountView.Visible = false;
            this.lblCountView.Paint += new System.Windows.Forms.PaintEventHandler(this.lblCountView_Paint);
            // 
            // lblPeriodTim1View
            // 
            this.lblPeriodTim1View.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodTim1View.BorderColor = System.Drawing.Color.Transparent;
            this.lblPeriodTim1View.ButtonText = "0.0";
            this.lblPeriodTim1View.CornerR = 5;
            this.lblPeriodTim1View.FocusColor = System.Drawing.Color.Blue;
            this.lblPeriodTim1View.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblPeriodTim1View.HighLightColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblPeriodTim1View.Location = new System.Drawing.Point(735, 2);
            this.lblPeriodTim1View.Name = "lblPeriodTim1View";
            this.lblPeriodTim1View.Padding = new System.Windows.Forms.Padding(2);
            this.lblPeriodTim1View.ShadowSize = 0;
            this.lblPeriodTim1View.Size = new System.Drawing.Size(44, 12);
            this.lblPeriodTim1View.SurfaceColor = System.Drawing.Color.FromArgb(176, 226, 255);
            this.lblPeriodTim1View.TabIndex = 58;
            this.lblPeriodTim1View.Visible = false;
            // 
            // GrpGray
            // 
            this.GrpGray.BackColor = System.Drawing.Color.Transparent;
            this.GrpGray.ConerColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.GrpGray.CornerR = 5;
            this.GrpGray.InnerColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.GrpGray.Location = new System.Drawing.Point(2, 0);
            this.GrpGray.Name = "GrpGray";
            this.GrpGray.Padding = new System.Windows.Forms.Padding(7);
            this.GrpGray.PenWidth = 3;
            this.GrpGray.Size = new System.Drawing.Size(1159, 30);
            this.GrpGray.TabIndex = 62;
            // 
            // DebugDataBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblPeriodTim2View);
            this.Controls.Add(this.lblOnState);
            this.Controls.Add(this.lblPeriod2);
            this.Controls.Add(this.lblWaitTimeView);
            this.Controls.Add(this.lblCountView);
            this.Controls.Add(this.lblPeriodTim1View);
            this.Controls.Add(this.lblper1);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblper2);
            this.Controls.Add(this.lblPeriodLogic);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblCon1);
            this.Controls.Add(this.lblCon2);
            this.Controls.Add(this.lblOutNo);
            this.Controls.Add(this.lblWaitTime);
            this.Controls.Add(this.lblRslt2);
            this.Controls.Add(this.lblRslt1);
            this.Controls.Add(this.lblLogic);
            this.Controls.Add(this.GrpGray);
            this.Name = "DebugDataBox";
            this.Size = new System.Drawing.Size(1160, 32);
            this.Load += new System.EventHandler(this.DebugDataBox_Load);
            this.ResumeLayout(false);

        }
    }


}
