/*
 * Custom button that asks for confirmation on click and, once the user confirms, sets the shared
 * addFLAG and has the owning MainWindow run OnputBoxAdd; while addFLAG stays true, further clicks
 * do nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// ﾌﾗｸﾞ追加ﾎﾞﾀﾝのｶｽﾀﾑｺﾝﾄﾛｰﾙ
    /// </summary>
    public class ButtonFlgAdd : Button
    {

        static ButtonFlgAdd()
        {
            // Points the default style key at this class, so its look comes from a style keyed by
            // ButtonFlgAdd rather than from the plain Button style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonFlgAdd), new FrameworkPropertyMetadata(typeof(ButtonFlgAdd)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Content = "▼";
            this.Click += new RoutedEventHandler(ButtonFlgAdd_Click);
        }

        //2015.10.28  ﾌﾗｸﾞ追加(+更新)ﾎﾞﾀﾝ用(OUT ﾌﾗｸﾞ)
        private void ButtonFlgAdd_Click(object sender, RoutedEventArgs e)
        {
            // addFLAG is set only after the user confirms, so cancelling the dialog leaves it
            // false and the button still responds to the next click.
            if (MainWindow.m_CommonData.addFLAG == false)
            {
                MessageBoxEX.Message_class msg_class = new MessageBoxEX.Message_class();
                msg_class.OKCancel_Type = 1;
                msg_class.Err_Type = 0;
                msg_class.Message =
                    FindResource("03027").ToString() +
                    "\r\n\r\n" +
					FindResource("03028").ToString() +
				    "\r\n" +
					FindResource("03029").ToString() +
				    "\r\n\r\n" +
					FindResource("03030").ToString();
                
                MessageBoxEX msg = new MessageBoxEX(msg_class);
                msg.Resources = Resources;
                msg.Owner = Window.GetWindow(this);
                msg.ShowDialog();

                if (msg.takeout == false)
                    return;

                MainWindow.m_CommonData.addFLAG = true;
                // The cast assumes the button sits inside a MainWindow; in any other window it
                // throws.
                MainWindow FrmMain = ((MainWindow)Window.GetWindow(this));

                FrmMain.OnputBoxAdd();

            }
        }
        

    
    }
}
