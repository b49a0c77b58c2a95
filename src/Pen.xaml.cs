/*
 * Shows a templated image for one signal item and opens a modal memo editor when that image is
 * pressed. The ItemNo dependency property supplies the item. Its strNo selects an array slot, and
 * its strName_origin selects which shared signal array in MainWindow.m_CommonData is edited. Once
 * the editor closes, its text is written back into that array entry and
 * MainWindow.undo_redo_setting is called. The control's look comes from a default style keyed to
 * its own type, and that style must supply an Image named "pen".
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static RalleRia.CommonData;
using RalleRia.UserControls;

namespace RalleRia
{
    /// <summary>
    /// OnApplyTemplate attaches the press handler to the template's image, so presses reach the
    /// editor only through that image.
    /// </summary>
    public class Pen : Control
    {
        /// <summary>
        /// DependencyProperty の登録
        /// </summary>
        public static readonly DependencyProperty ItemNoProperty;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static Pen()
        {
            //PenのItemNoプロパティ依存関係プロパティの作成
            ItemNoProperty = DependencyProperty.Register(
                "ItemNo",
                typeof(SignalItem),
                typeof(Pen));

            //PenのItemNoプロパティメタデータを作成
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(Pen),
                new FrameworkPropertyMetadata(typeof(Pen)));

        }

        /// <summary>
        /// 明細値
        /// </summary>
        public SignalItem ItemNo
        {
            // The wrappers only call GetValue and SetValue, because XAML bindings set the
            // dependency property directly and skip them.
            get { return (SignalItem)GetValue(ItemNoProperty); }
            set { SetValue(ItemNoProperty, value); }
        }

        /// <summary>
        /// テンプレート適用時
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The image is found by name and cast with as, so the template must contain an Image
            // named "pen" for the handler to be attached.
            var pen = this.GetTemplateChild("pen") as Image;
            pen.MouseDown += Image_MouseDown;

        }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            int i = System.Convert.ToInt32(ItemNo.strNo) -1;

            if (this.ItemNo.strName_origin.Contains("IN"))
            {
                string spare = MainWindow.m_CommonData.signalIN[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalIN[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalIN[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("OUT"))
            {
                string spare = MainWindow.m_CommonData.signalOUT[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalOUT[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalOUT[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("FLAG"))
            {
                string spare = MainWindow.m_CommonData.signalFLAG[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalFLAG[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalFLAG[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("N_MLT"))
            {
                string spare = MainWindow.m_CommonData.signalNewMulti[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalNewMulti[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalNewMulti[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("O_MLT"))
            {
                string spare = MainWindow.m_CommonData.signalOldMulti[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalOldMulti[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalOldMulti[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("ETHER"))
            {
                string spare = MainWindow.m_CommonData.signalEther[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalEther[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalEther[i].Set_strMemo(memo_ew.str_Text);
            }
            MainWindow.undo_redo_setting();
        }


        /// <summary>
        /// Any mouse button opens the editor, because the handler doesn't check which button was
        /// pressed.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // strNo is a 1-based decimal number string. For example, "5" gives index 4 into
            // whichever signal array is chosen below.
            int i = System.Convert.ToInt32(ItemNo.strNo) - 1;

            // The category is found by substring tests in this fixed order, and the first match
            // wins. A name containing "IN" anywhere is therefore routed to signalIN, even if it
            // also contains a later keyword.
            if (this.ItemNo.strName_origin.Contains("IN"))
            {
                // The current memo is read first so the editor opens already filled with it.
                string spare = MainWindow.m_CommonData.signalIN[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalIN[i].strName, spare);
                // Setting Owner to the window that hosts this control keeps the dialog tied to
                // that window.
                memo_ew.Owner = Window.GetWindow(this);

                // ShowDialog blocks until the editor closes, so the write-back below sees the
                // final text.
                memo_ew.ShowDialog();
                // The editor's text is stored however the dialog was closed. Each later branch
                // repeats this read, edit and write sequence on its own array.
                MainWindow.m_CommonData.signalIN[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("OUT"))
            {
                string spare = MainWindow.m_CommonData.signalOUT[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalOUT[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalOUT[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("FLAG"))
            {
                string spare = MainWindow.m_CommonData.signalFLAG[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalFLAG[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalFLAG[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("N_MLT"))
            {
                string spare = MainWindow.m_CommonData.signalNewMulti[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalNewMulti[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalNewMulti[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("O_MLT"))
            {
                string spare = MainWindow.m_CommonData.signalOldMulti[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalOldMulti[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalOldMulti[i].Set_strMemo(memo_ew.str_Text);
            }

            else if (this.ItemNo.strName_origin.Contains("ETHER"))
            {
                string spare = MainWindow.m_CommonData.signalEther[i].strMemo;
                Memo_Edit_Window memo_ew = new Memo_Edit_Window(MainWindow.m_CommonData.signalEther[i].strName, spare);
                memo_ew.Owner = Window.GetWindow(this);

                memo_ew.ShowDialog();
                MainWindow.m_CommonData.signalEther[i].Set_strMemo(memo_ew.str_Text);
            }
            // Runs after every press, including when no keyword matched and nothing was edited.
            MainWindow.undo_redo_setting();
        }

    }
}
