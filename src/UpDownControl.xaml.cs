/*
 * Numeric spinner: a templated text box with up and down repeat buttons that edits one time, count
 * or blink value of an output or flag program entry in MainWindow.m_CommonData. ItemType, read
 * when the template is applied, sets the allowed range, whether a decimal point may be typed and
 * which field is written. ALL_Index, a 1-based hexadecimal string, selects the entry. The buttons
 * step the value and write it straight to the shared data, while typed text is filtered key by key
 * and stored when the box loses focus. Values are stored as four hex digits: tenths for times and
 * blink periods, and the count plus 10 for counts.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.ComponentModel;

namespace RalleRia
{
    /// <summary>
    /// The template must supply RepeatButtons named "upbtn" and "downbtn" and a TextBox named
    /// "MyTextBox". OnApplyTemplate looks each one up by name and wires its handlers.
    /// </summary>
    public class UpDownControl : Control
    {
        /// <summary>
        /// DependencyProperty の登録
        /// </summary>
        public static readonly DependencyProperty ContentLabelProperty;
        /// <summary>
        /// Selects the field that Change_Valu writes: 0 time, 1 count, 2 blink on, 3 blink off.
        /// </summary>
        public static readonly DependencyProperty ItemTypeProperty;
        /// <summary>
        /// Hexadecimal and 1-based. "0" gives index -1, which makes Change_Valu and the LostFocus
        /// handler return without writing.
        /// </summary>
        public static readonly DependencyProperty ALL_IndexProperty;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static UpDownControl()
        {
            //UpDownControlのContentLabelプロパティ依存関係プロパティの作成
            ContentLabelProperty = DependencyProperty.Register(
                "ContentLabel",
                typeof(string),
                typeof(UpDownControl));

            //ItemTypeプロパティ依存関係プロパティの作成
            ItemTypeProperty = DependencyProperty.Register(
                "ItemType",
                typeof(Int32),
                typeof(UpDownControl));

            //ALL_Indexプロパティ依存関係プロパティの作成
            ALL_IndexProperty = DependencyProperty.Register(
                "ALL_Index",
                typeof(string),
                typeof(UpDownControl));

            //UpDownControlのContentLabelプロパティメタデータを作成
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(UpDownControl),
                new FrameworkPropertyMetadata(typeof(UpDownControl)));
        }

        /// <summary>
        /// テキストボックスの値
        /// </summary>
        public string ContentLabel
        {
            get {
                return (string)GetValue(ContentLabelProperty);
            }
            // Validation runs only through this wrapper; a binding or direct SetValue skips it.
            // Text that doesn't parse is treated as 0. MinValue and MaxValue are both 0 until
            // OnApplyTemplate runs, so before then only values that read as 0 are accepted.
            set {
                double num1 = 0;
                double val;
                if (Ex_France.TryParseFloat(value.ToString(), out val))
                {
                    num1 = val;
                    System.Console.WriteLine("TryParseFloat : " + val.ToString());
                }

                // An out-of-range value is dropped without notice, and the previous value stays.
                if (MinValue <= num1 && num1 <= MaxValue)
                {
                    SetValue(ContentLabelProperty, value);
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        //プロパティが変更されたときに発生するイベント
        //XAMLでのバインドとコード内で参照される値が問題なく更新されるように実装されている
        //したがって通常はこの関数を使う必要はない
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// ItemType
        /// </summary>
        public Int32 ItemType
        {
            get
            {
                return (Int32)GetValue(ItemTypeProperty);
            }
            set
            {
                SetValue(ItemTypeProperty, value);
            }
        }

        /// <summary>
        /// ALL_Index
        /// </summary>
        public string ALL_Index
        {
            get
            {
                return (string)GetValue(ALL_IndexProperty);
            }
            set
            {
                SetValue(ALL_IndexProperty, value);
            }
        }

        /// <summary>
        /// テンプレート適用時
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Because RepeatButton keeps raising Click while held down, holding a button steps the
            // value repeatedly.
            var upbtn = this.GetTemplateChild("upbtn") as RepeatButton;
            upbtn.Click += UpButton_Click;

            var downbtn = this.GetTemplateChild("downbtn") as RepeatButton;
            downbtn.Click += DownButton_Click;

            TextBox SiO_TextBox = this.GetTemplateChild("MyTextBox") as TextBox;
            SiO_TextBox.TextChanged += new TextChangedEventHandler(Txt_TextChanged);

            SiO_TextBox.KeyDown += numTextBox_KeyDown;
            SiO_TextBox.GotFocus += numTextBox_GotFocus;
            SiO_TextBox.LostFocus += numTextBox_LostFocus;

            // ItemType must already be set when the template is applied, since the limits are
            // fixed here. Count (1) allows whole numbers from 1 to Common.COUNT_MAX with no
            // decimal point. Time (0) allows 0 to Common.TIMER_MAX. Blink and any other type allow
            // 0.1 to Common.TIMER_MAX.
            if (this.ItemType == 1)
            {
                this.PeriodPossibility = false;
                this.MaxValue = Common.COUNT_MAX;
                this.MinValue = 1;
            }
            else if(this.ItemType == 0)
            {
                this.PeriodPossibility = true;
                this.MaxValue = Common.TIMER_MAX;
                this.MinValue = 0;
            }
            else
            {
                this.PeriodPossibility = true;
                this.MaxValue = Common.TIMER_MAX;
                this.MinValue = 0.1;
            }
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            //入力欄を空にすることを許容
            if (txt.Text == "")
            {
                // An empty box is allowed while typing; the LostFocus handler decides what gets
                // stored.
                return;
            }

            double val;
            if (Ex_France.TryParseFloat(txt.Text, out val))
            {
                if (!(MinValue <= val && val <= MaxValue))
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Set in OnApplyTemplate; it lets the key handler accept or refuse a decimal point.
        /// </summary>
        private bool PeriodPossibility;
        /// <summary>
        /// These limits stay 0 until OnApplyTemplate assigns them from ItemType.
        /// </summary>
        private double MaxValue = 0;
        private double MinValue = 0;

        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            var SiO_TextBox = this.GetTemplateChild("MyTextBox") as TextBox;


            double num1 = 0;
            double val;
            // Stepping starts from ContentLabel rather than the text box, so typing that hasn't
            // been stored is ignored. Unparseable content counts as 0.
            if (Ex_France.TryParseFloat(this.ContentLabel, out val))
            {
                num1 = val;
                System.Console.WriteLine("TryParseFloat : " + val.ToString());

            }

            // Steps only while the value is below MaxValue. Counts move by 1 and every other type
            // by 0.1.
            if (num1 < MaxValue)
            {
                if (ItemType == 1)
                {
                    num1 += 1;
                }
                else
                {
                    // Adding 0.1 to a double can leave a long fraction, e.g. 0.2 + 0.1 =
                    // 0.30000000000000004. Change_Valu rounds that to 3 tenths.
                    num1 += 0.1;
                }

                //タイマの場合、数字が大きすぎてフィールドが拡大する現象抑止テキストに直接書かれる為
                Change_Valu(num1.ToString());
            }
        }
        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            var SiO_TextBox = this.GetTemplateChild("MyTextBox") as TextBox;
            double num1 = 0;
            double val;
            if (Ex_France.TryParseFloat(this.ContentLabel, out val))
            {
                num1 = val;
                System.Console.WriteLine("TryParseFloat : " + val.ToString());

            }

            // Steps down only while the value is above MinValue, using the same step sizes as the
            // up button.
            if (num1 > MinValue)
            {
                if (ItemType == 1)
                {
                    num1 -= 1;
                }
                else
                {
                    num1 -= 0.1;
                }


                // As with the up button, the new value goes to the shared data and ContentLabel
                // isn't set here.
                Change_Valu(num1.ToString());
            }
        }

        /// <summary>
        /// 数値データの変更
        /// </summary>
        /// <param name="valu">設定する値</param>
        private void Change_Valu(string valu)
        {
            // ALL_Index is parsed as hexadecimal, so "1A" is 26 and gives index 25. Indexes below
            // Common.OUT_NUM are output entries; the rest map to flag entries at index minus
            // OUT_NUM.
            int index = System.Convert.ToInt32(this.ALL_Index, 16) - 1;
            //デバッグ用
            if (index < 0)
            {
                return;
            }
            switch (ItemType)
            {
                case 0://時間
                    double num1 = 0;
                    double val;
                    if (Ex_France.TryParseFloat(valu, out val))
                    {
                        num1 = val;
                        System.Console.WriteLine("TryParseFloat : " + val.ToString());

                    }
                    // Times are stored in tenths, e.g. "2.5" becomes 25 and is written as "0019".
                    int date_spare = (int)Math.Round(num1 * 10);
                    if (index < Common.OUT_NUM)
                    {
                        MainWindow.m_CommonData.programData_OUT[index].strWaitTime = date_spare.ToString("X4");
                    }
                    else
                    {
                        MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strWaitTime = date_spare.ToString("X4");
                    }
                    break;

                case 1://回数
                    // valu must be a whole-number string here, because Convert.ToInt32 takes no
                    // decimal point. Counts are stored plus 10, e.g. "3" becomes 13, written as
                    // "000D" to both strStatusCount and strStatus.
                    int int_date_spare = System.Convert.ToInt32(valu) + 10;
                    string str_date_spare = int_date_spare.ToString("X4");

                    if (index < Common.OUT_NUM)
                    {
                        MainWindow.m_CommonData.programData_OUT[index].strStatusCount = str_date_spare;
                        MainWindow.m_CommonData.programData_OUT[index].strStatus = str_date_spare;
                    }
                    else
                    {
                        MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strStatusCount = str_date_spare;
                        MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strStatus = str_date_spare;
                    }
                    break;

                case 2://点滅ON
                    double num2 = 0;
                    double val2;
                    if (Ex_France.TryParseFloat(valu, out val2))
                    {
                        num2 = val2;
                        System.Console.WriteLine("TryParseFloat : " + val2.ToString());

                    }
                    // The blink-on period is stored in tenths in strPeriod2, e.g. "0.5" is written
                    // as "0005".
                    int date_spare1 = (int)Math.Round(num2 * 10);
                    if (index < Common.OUT_NUM)
                    {
                        MainWindow.m_CommonData.programData_OUT[index].strPeriod2 = date_spare1.ToString("X4");
                    }
                    else
                    {
                        MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strPeriod2 = date_spare1.ToString("X4");
                    }
                    break;

                case 3://点滅OFF
                    double num4 = 0;
                    double val4;
                    if (Ex_France.TryParseFloat(valu, out val4))
                    {
                        num4 = val4;
                        System.Console.WriteLine("TryParseFloat : " + val4.ToString());

                    }
                    // The blink-off period is stored in tenths in strPeriod4, using the same
                    // rounding as the other timed values.
                    int date_spare2 = (int)Math.Round(num4 * 10);
                    if (index < Common.OUT_NUM)
                    {
                        MainWindow.m_CommonData.programData_OUT[index].strPeriod4 = date_spare2.ToString("X4");
                    }
                    else
                    {
                        MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strPeriod4 = date_spare2.ToString("X4");
                    }
                    break;
            }
        }

        /// <summary>
        /// Holds ContentLabel as it was when the box gained focus, so invalid input can be replaced
        /// with it on LostFocus.
        /// </summary>
        string m_spare = "";

        private void numTextBox_LostFocus(object sender, RoutedEventArgs e) {
            string Text="";
            var SiO_TextBox = this.GetTemplateChild("MyTextBox") as TextBox;



            // Uses the same 1-based hexadecimal index as Change_Valu.
            int index = System.Convert.ToInt32(this.ALL_Index, 16) - 1;
            if (index < 0)
            {
                return;
            }

            //パルスとレベル出力はデータが固定なのでは書き換えなし
            if ((ItemType == 2 || ItemType == 3) && IsFixedBlink(index))
            {
                // Blink fields that IsFixedBlink reports as fixed are left as they are, whatever
                // was typed.
                return;
            }

            // Valid text is rewritten by ValueCheck to one decimal place, or none for counts,
            // before it is stored.
            if (ValueCheck(SiO_TextBox.Text, out Text))
            {
                Change_Valu(Text);
            }
            else
            {
                //前回はIf文で判定するが何らかの原因でIf文が初回これない場合があるので冗長だが変更してか書き込む
                //集合DI/DO用の出力がらみの点滅データが一桁目しかないデータが書き込まれる現象が発生している為、桁数がおかしい場合は０.１か１０に設定するように変更
                switch (ItemType)
                {
                    case 2://点滅ON
                    case 3://点滅OFF
                    case 0://時間
                        Change_Valu("0.1");
                        Change_Valu("10.0");
                        break;
                    case 1://回数
                        Change_Valu("0");
                        Change_Valu("10");
                        break;
                }
                // After the two writes above, this final write stores the value ContentLabel had
                // when the box gained focus.
                Change_Valu(m_spare);
            }
        }

        private void numTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Saved from ContentLabel rather than the text box, so it is the stored value, not
            // partial typing.
            m_spare = ContentLabel;
        }

        private bool IsFixedBlink(int index)
        {
            string data;
            if (index < Common.OUT_NUM)
            {
                data = ItemType == 2 ? MainWindow.m_CommonData.programData_OUT[index].strPeriod2 : MainWindow.m_CommonData.programData_OUT[index].strPeriod4;
            }
            else
            {
                data = ItemType == 2 ? MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strPeriod2 : MainWindow.m_CommonData.programData_FLAG[index - Common.OUT_NUM].strPeriod4;
            }
            // Only these two exact stored strings count as fixed. Any other content, including
            // ordinary hex periods, stays editable.
            return data == "FE00" || data == "FE01";
        }


        private void numTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are compared as Win32 virtual-key codes. 0x6E is the numeric keypad decimal
            // key, so the main keyboard's period falls to the final branch.
            var key1 = (ushort)KeyInterop.VirtualKeyFromKey(e.Key);

            //0x30から数字の0 / 0x60からtenkeyの0。
            if ((0x30 <= key1 && key1 <= 0x39) || (0x60 <= key1 && key1 <= 0x69))
            {
                e.Handled = false;
            }
            else if (0x6E == key1)
            {
                //点数の桁で.の入力が不可能である場合はキーを受け付けない
                if (this.PeriodPossibility)
                {
                    // Only one decimal point may be typed, and only for types that allow
                    // fractions.
                    if (((TextBox)sender).Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            //数値としてどちらでもない場合はキーを受け付けない
            else
            {
               // Any other key is marked handled.
               e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true with formatted text only when the input parses and lies within MinValue to
        /// MaxValue. For example, "2.46" for a time gives "2.5", because F1 rounds to one decimal.
        /// </summary>
        private bool ValueCheck(string txt, out string Text)
        {
            Text = "";
            bool Result = false;

            double ResultVal = 0;
            double val;
            if (Ex_France.TryParseFloat(txt, out val))
            {
                ResultVal = val;
                if (ResultVal >= MinValue && ResultVal <= MaxValue)
                {
                    Result = true;
                    if (this.PeriodPossibility)
                    {
                        Text = ResultVal.ToString("F1");
                    }
                    else
                    {
                        Text = ResultVal.ToString("F0");
                    }
                }
            }
            return Result;
        }

    }
}
