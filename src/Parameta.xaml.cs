/*
 * Validates and normalizes the numeric entries of a parameter settings panel, whose text boxes are
 * told apart by their Tag number. The constructor binds the panel's regions to
 * MainWindow.m_CommonData and its paramateData. Each box's text is saved when the box gets focus.
 * When it loses focus, the box is checked by tag against integer and decimal ranges and paired
 * sums, and any rejected entry is put back to the saved text. Keystrokes are filtered to digits,
 * with a period also allowed for tags 3 to 11, and paste is blocked. Edits that reach the end of
 * the check, and RadioButton_Click, both end with MainWindow.undo_redo_setting.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;


using Microsoft.Win32;



using Forms = System.Windows.Forms;

using System.Xml.Serialization;








namespace RalleRia
{
    /// <summary>
    /// Parameta.xaml の相互作用ロジック
    /// </summary>
    public partial class Parameta : System.Windows.Controls.UserControl 
    {
        public Parameta()
        {
            InitializeComponent();

            // InitializeComponent must run first because Left and Ether_GroupBox are elements it
            // creates from the markup. Left binds to the whole shared data, while Ether_GroupBox
            // binds only to its paramateData part.
            Left.DataContext = MainWindow.m_CommonData;
            Ether_GroupBox.DataContext = MainWindow.m_CommonData.paramateData;
        }

        /// <summary>
        /// Text the box held when it got focus, saved by TextBox_GotFocus. Every rejection in
        /// TextBox_LostFocus writes it back. One field serves all boxes, so it only holds the right
        /// value for the box that last got focus.
        /// </summary>
        private String str = "";

        private void RadioButton_Click( object sender, RoutedEventArgs e)
        {
            // Records the current state for undo on each click, with no check of any value.
            MainWindow.undo_redo_setting();
        }

        /// <summary>
        /// Reports whether Ex_France.TryParseFloat accepts txt. The parsed value is only written to
        /// the console and then dropped, so the callers parse the text again to get the number.
        /// </summary>
        private bool DoubleChenge( string txt )
        {
            double      double_kekka;

            if ( Ex_France.TryParseFloat(txt, out double_kekka))
            {
                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
            }
            else
            {
                return false;   // 異常値
            }

            return true;
        }

        // フォーカスが外れたとき
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Shared LostFocus handler in which the Tag string picks the rule. A box without a Tag
            // skips every check and goes straight to the binding write and the undo record at the
            // end.
            TextBox obj = (TextBox)sender;

            // Set by the cases for tags 3 to 11, so the decimal padding after the switch runs only
            // for those boxes. It is set even when the value has been put back.
            bool double_koma = false;

            // 値が空欄の場合は、入力前の値を入れる
            if (obj.Text == "")
            {
                obj.Text = str;
                // Returning here skips both the binding write and the undo record, so clearing a
                // box leaves the data and the undo history as they were.
                return;
            }

            // Tags 3 to 11 each appear inside the string "34567891011", so they skip the integer
            // test and are parsed as decimals in the switch. Tags 12 to 26 do not appear in it, so
            // their text must pass int.TryParse, and the Convert.ToInt32 calls in those cases then
            // parse text already known to be a valid int.
            if (obj.Tag != null)
            {
                // 整数の欄で数値にならない値(空白・ドロップ・桁あふれ)は、入力前の値を入れる
                if (!"34567891011".Contains(obj.Tag.ToString()) && !int.TryParse(obj.Text, out int int_val))
                {
                    obj.Text = str;
                    return;
                }

                switch (obj.Tag.ToString())
                {
                    // タイマー１：ハードT
                    case "3":

                        double_koma = true;

                        // Text the decimal parser rejects is put back, and the handler returns
                        // before the binding write and the undo record.
                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                // Writing the parsed number back replaces the typed form with the
                                // number's default string in the current culture. For example, a
                                // parsed 7.5 is shown as "7.5" under a culture that uses a period.
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp < Common.D_MIN_HARDTIM) || (Common.D_MAX_HARDTIM < tmp))
                            {
                                // An out-of-range value puts the saved text back but does not
                                // return, so the padding after the switch, the binding write and
                                // the undo record still run.
                                obj.Text = str;
                            }
                        }

                        break;

                    // タイマー２：ハードT
                    case "4":

                        // Same steps as tag 3, with the same D_MIN_HARDTIM to D_MAX_HARDTIM
                        // limits, for the second timer box.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp < Common.D_MIN_HARDTIM) || (Common.D_MAX_HARDTIM < tmp))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅１：ON時間
                    case "5":

                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            // The on time is checked together with its paired time,
                            // txtONOFFroop1_2, read from the bound data. If that stored text does
                            // not parse, the pair counts as 0 and only the typed value is tested.
                            double ONOFFroop1_2 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop1_2  ***/
                            double double_kekka2;
                            // The paired value comes from paramateData, which holds what the other
                            // box last wrote through its binding, not that box's current text.
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop1_2.ToString(), out double_kekka2))
                            {
                                ONOFFroop1_2 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }
                            
                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop1_2 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop1_2))
                            {
                                // The sum of both times must lie within D_MIN_FLASH_ON_TIM to
                                // D_MAX_FLASH_ON_TIM. For example, 1.5 typed with 2.0 stored gives
                                // 3.5, and 3.5 is the value tested against those limits.
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅１：Off時間
                    case "6":

                        // Mirror of tag 5: this time is added to txtONOFFroop1_1, and the sum must
                        // meet the same FLASH_ON limits, so either box of the pair can reject a
                        // change that breaks the total.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double ONOFFroop1_1 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop1_1  ***/
                            double double_kekka2;
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop1_1.ToString(), out double_kekka2))
                            {
                                ONOFFroop1_1 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop1_1 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop1_1))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅２：ON時間
                    case "7":

                        // Tags 7 and 8 repeat the pairing of tags 5 and 6 for the second set,
                        // using txtONOFFroop2_2 and txtONOFFroop2_1 and the same limits.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double ONOFFroop2_2 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop2_2  ***/
                            double double_kekka2;
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop2_2.ToString(), out double_kekka2))
                            {
                                ONOFFroop2_2 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop2_2 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop2_2))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅２：Off時間
                    case "8":

                        // Off time of the second set, summed with txtONOFFroop2_1 from the stored
                        // data.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double ONOFFroop2_1 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop2_1  ***/
                            double double_kekka2;
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop2_1.ToString(), out double_kekka2))
                            {
                                ONOFFroop2_1 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop2_1 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop2_1))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅３：ON時間
                    case "9":

                        // Tags 9 and 10 repeat the pairing for the third set with txtONOFFroop3_2
                        // and txtONOFFroop3_1. The limits are still the same D_MIN_FLASH_ON_TIM
                        // and D_MAX_FLASH_ON_TIM.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double ONOFFroop3_2 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop3_2  ***/
                            double double_kekka2;
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop3_2.ToString(), out double_kekka2))
                            {
                                ONOFFroop3_2 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop3_2 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop3_2))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 点滅３：Off時間
                    case "10":

                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double ONOFFroop3_1 = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            /*** パラメータ設定 Loop3_1  ***/
                            double double_kekka2;
                            if (Ex_France.TryParseFloat(MainWindow.m_CommonData.paramateData.txtONOFFroop3_1.ToString(), out double_kekka2))
                            {
                                ONOFFroop3_1 = double_kekka2;

                                Console.WriteLine("TryParseFloat : " + double_kekka2.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp + ONOFFroop3_1 < Common.D_MIN_FLASH_ON_TIM) || (Common.D_MAX_FLASH_ON_TIM < tmp + ONOFFroop3_1))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // 照射開始時間
                    case "11":

                        // A single decimal value tested against D_MIN_INITTIM to D_MAX_INITTIM,
                        // with no paired field.
                        double_koma = true;

                        if (!DoubleChenge(obj.Text))
                        {
                            obj.Text = str;
                            return;
                        }

                        {
                            double tmp = 0;
                            double double_kekka;

                            if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                            {
                                tmp = double_kekka;
                                //必ず小町が一つになるように処理する
                                obj.Text = tmp.ToString();

                                Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                            }

                            // 取りうる範囲外であれば、入力前の値を入れる
                            if ((tmp < Common.D_MIN_INITTIM) || (Common.D_MAX_INITTIM < tmp))
                            {
                                obj.Text = str;
                            }
                        }

                        break;

                    // IPアドレス１
                    case "12":

                        // Text that is not a number was put back above. The same octet range D_MIN_MyIP
                        // to D_MAX_MyIP is used for address, mask and gateway.
                        if ( (Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // IPアドレス２
                    case "13":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // IPアドレス３
                    case "14":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // IPアドレス４
                    case "15":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // サブネットマスク１
                    case "16":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // サブネットマスク２
                    case "17":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // サブネットマスク３
                    case "18":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // サブネットマスク４
                    case "19":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // デフォルトゲートウェイ１
                    case "20":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // デフォルトゲートウェイ２
                    case "21":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // デフォルトゲートウェイ３
                    case "22":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // デフォルトゲートウェイ４
                    case "23":

                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyIP) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyIP))
                        {
                            obj.Text = str;
                        }
                        break;

                    // ポート番号１
                    case "24":

                        // The port box is tested against the port limits rather than the octet
                        // limits used by tags 12 to 23.
                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_MyPortNo) || (Convert.ToInt32(obj.Text) > Common.D_MAX_MyPortNo))
                        {
                            obj.Text = str;
                        }
                        break;

                    // タイムアウト（分）
                    case "25":

                        // 分
                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_TimeOutMini_Ether) || (Convert.ToInt32(obj.Text) > Common.D_MAX_TimeOutMini_Ether))
                        {
                            // A minutes value outside D_MIN_TimeOutMini_Ether to
                            // D_MAX_TimeOutMini_Ether is put back, but the handler carries on to
                            // the total test below.
                            obj.Text = str;
                        }

                        // 分
                        if ((Convert.ToInt32(obj.Text) * 60 + Convert.ToInt32(MainWindow.m_CommonData.paramateData.TimeOut_sec) > 3600) || (Convert.ToInt32(obj.Text) * 60 + Convert.ToInt32(MainWindow.m_CommonData.paramateData.TimeOut_sec) <= 0))
                        {
                            // The minutes and the stored seconds together must give a total above
                            // 0 and at most 3600 seconds. For example, 59 min with 60 s totals
                            // 3600 and is kept, 60 min with 1 s totals 3601 and is put back, and 0
                            // min with 0 s is put back. This test reads obj.Text after the range
                            // test, so it may be testing text that was already put back.
                            obj.Text = str;
                        }
                        break;

                    // タイムアウト(秒)
                    case "26":

                        // 秒
                        if ((Convert.ToInt32(obj.Text) < Common.D_MIN_TimeOutSec_Ether) || (Convert.ToInt32(obj.Text) > Common.D_MAX_TimeOutSec_Ether))
                        {
                            // タイムアウト(分)に生きた場合は0～60となるため
                            if ((Convert.ToInt32(obj.Text) < Common.D_MIN_TimeOutSec_Ether) && (Convert.ToInt32(MainWindow.m_CommonData.paramateData.TimeOut_min) > 0))
                            {
                            }
                            else
                            {
                                // A seconds value below D_MIN_TimeOutSec_Ether is kept when the
                                // stored minutes are above 0, because the empty branch above lets
                                // it through. A value above D_MAX_TimeOutSec_Ether is put back in
                                // every case.
                                obj.Text = str;
                            }
                        }

                        // 秒
                        if ((Convert.ToInt32(obj.Text) + Convert.ToInt32(MainWindow.m_CommonData.paramateData.TimeOut_min) * 60 > 3600) || (Convert.ToInt32(obj.Text) + Convert.ToInt32(MainWindow.m_CommonData.paramateData.TimeOut_min) * 60 <= 0))
                        {
                            // Same total rule as tag 25, using the stored minutes. For example, 60
                            // s with 59 min totals 3600 and is kept, while 0 s with 0 min is put
                            // back.
                            obj.Text = str;
                        }
                        break;

                }

                /***  あまりの値で 小数点が入るケースへの狛犬。***/
                /***    最終的に 小数点第一位まで */

                if (double_koma)
                {
                    // Pads decimal text that already has a separator: "5." becomes "5.0" and ".5"
                    // becomes "0.5". The test on LastIndexOf is true only when the last period is
                    // the final character. Digits after the separator are not rounded, so "1.25"
                    // stays as it is.
                    if ( obj.Text.Contains("."))
                    {
                        if(obj.Text.Substring(obj.Text.LastIndexOf(".")) == ".")
                        {
                            obj.Text = obj.Text + "0";
                        }

                        if (obj.Text.Substring(0, 1) == ".")
                        {
                            obj.Text = obj.Text.Insert(0, "0");
                        }
                    }
                    else if( obj.Text.Contains(","))
                    {
                        // Same padding as the period branch for text whose separator is a comma.
                        // For example, "5," becomes "5,0" and ",5" becomes "0,5".
                        if (obj.Text.Substring(obj.Text.LastIndexOf(",")) == ",")
                        {
                            obj.Text = obj.Text + "0";
                        }

                        if (obj.Text.Substring(0, 1) == ",")
                        {
                            obj.Text = obj.Text.Insert(0, "0");
                        }
                    }
                    else
                    {
                        // 小数点入力なし

                        /***  小数点第一位にしてしまう ***/
                        double tmp = 0;
                        double double_kekka;

                        if (Ex_France.TryParseFloat(obj.Text.ToString(), out double_kekka))
                        {
                            tmp = double_kekka;
                            //必ず小町が一つになるように処理する
                            Console.WriteLine("TryParseFloat : " + double_kekka.ToString());
                        }

                        // Text with no separator is parsed and shown with one decimal in the
                        // current culture, so "5" becomes "5.0" under a period culture. Text that
                        // does not parse leaves tmp at 0 and becomes "0.0" under that culture.
                        obj.Text = tmp.ToString("F1");
                    }
                }

                // 値が空欄の場合は、入力前の値を入れる
                if (obj.Text == "")
                {
                    // Last guard so the binding write below does not receive an empty text. If the
                    // saved text was itself empty, the box stays empty.
                    obj.Text = str;
                }

            }

            // Records the state for undo after every validation that reaches the end, including
            // when the value was put back unchanged. The box's LostFocus binding has not yet written
            // the value, so it is written first for the record to hold it.
            obj.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            MainWindow.undo_redo_setting();
        }

        // マウスでフォーカスを受け取ったとき
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox obj = (TextBox)sender;
            // Saves the text on entering a box so that LostFocus can put it back. It runs for
            // every GotFocus routed to this handler, whatever the input device.
            str = obj.Text;
        }

        // 押されたキー
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 点滅を確認
            string tag = "34567891011";

            TextBox obj = (TextBox)sender;

            // Same containment test as in LostFocus, so tags 3 to 11 accept digits and periods and
            // every other tag accepts digits only. e.Text is only the newly typed text, and
            // setting e.Handled drops it before it reaches the box. A comma cannot be typed here.
            if (tag.Contains(obj.Tag.ToString()))
            {
                // 0-9まで、.まで
                Regex regex = new Regex("^[0-9.]+$");
                e.Handled = !regex.IsMatch(e.Text);

            }
            else
            {
                // 0-9まで
                Regex regex = new Regex("^[0-9]+$");
                e.Handled = !regex.IsMatch(e.Text);
            }
        }

        // 貼り付け禁止
        private void TextBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Cancels the paste command so clipboard text cannot get past the character filter in
            // TextBox_PreviewTextInput. All other commands pass through unchanged.
            if (e.Command == ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }
    }
}
