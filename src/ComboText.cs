/*
 * Editable combo box for a display scale in percent. Typed text is parsed as an integer and passed
 * to the owning MainWindow's FontSize_Chenge, and on leaving the box the text is normalized to the
 * form "N %". Handlers are attached to the template's PART_EditableTextBox at render time.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// 表示倍率(%)を入力する為のｶｽﾀﾑｺﾝﾄﾛｰﾙ
    /// </summary>
    public class ComboText : ComboBox
    {

        static ComboText()
        {
            // Uses ComboBox as the default style key, so the standard ComboBox template, which
            // supplies PART_EditableTextBox, is applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboText), new FrameworkPropertyMetadata(typeof(ComboBox)));
        }


        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            // TextBoxの編集テキストが変更されたとき、発生するイベント。
            TextBox t =  this.GetTemplateChild("PART_EditableTextBox") as TextBox;
            // Removing before adding keeps exactly one subscription, even though OnRender can run
            // many times.
            t.TextChanged -= new TextChangedEventHandler(TextBox_TextChanged);
            t.TextChanged += new TextChangedEventHandler(TextBox_TextChanged);

            t.LostFocus -= new RoutedEventHandler(TextBox_LostFocus);
            t.LostFocus += new RoutedEventHandler(TextBox_LostFocus);
        }


        // TextBoxのフォーカス離脱のイベント
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox c = this.GetTemplateChild("PART_EditableTextBox") as TextBox;
            // nullにならなかったらキャストも成功している
            if (c != null)
            {
                // テキストが空白でない時
               if ( c.Text != "")
               {
                   // Strips spaces and any percent signs, then appends one " %", so "150%" or "1
                   // 50" becomes "150 %". Each Text assignment also raises TextChanged.
                   c.Text = c.Text.Replace(" ", "");
                    c.Text = c.Text.Replace("%", "");
                    c.Text += " %";
               }
               else
               {
                   if (this.SelectedItem != null)
                   {
                       c.Text = ((ComboBoxItem)this.SelectedItem).Content.ToString();
                   }
               }
                    
            }

        }


        // TextBoxの編集テキストが変更されたときのイベントエリア
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox c = this.GetTemplateChild("PART_EditableTextBox") as TextBox;


            if (c.Text != "")
            {
                int num = 0;
                // int.TryParse accepts the trailing space left when "%" is removed from "150 %",
                // giving 150. Text that does not parse resets the selection to index 3.
                if(int.TryParse(c.Text.Replace("%",""),out num) == true)
                {
                    ((MainWindow)Window.GetWindow(this)).FontSize_Chenge(num);
                }
                else
                {
                    this.SelectedIndex = 3;
                }
            }
        }

    }
}
