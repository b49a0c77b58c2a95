using System.Windows;

namespace RalleRia
{
    /// <summary>
    /// MessageBoxEX.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageBoxEX : Window
    {
        /// <summary>
        /// 表示内容。OKCancel_Type: 0 = OK, 1 = OK/Cancel (Common.eMessageButton)。
        /// Err_Type: 0 = 情報, 1 = エラー, 2 = 警告 (Common.eMessageLv)。
        /// </summary>
        public class Message_class
        {
            public int OKCancel_Type;
            public int Err_Type;
            public string Message;
        }

        /// <summary>
        /// OK が押された時だけ true。Cancel や閉じるボタンでは false のまま。
        /// </summary>
        public bool takeout = false;

        /// <summary>
        /// メッセージのレベルをタイトルに出す。呼び出し側が Title を設定すればそれが優先される。
        /// </summary>
        public MessageBoxEX(Message_class message)
        {
            InitializeComponent();
            Title = ((Common.eMessageLv)message.Err_Type).ToString();
            Message_Text.Text = message.Message;
            if (message.OKCancel_Type == (int)Common.eMessageButton.OK)
            {
                Cancel_Button.Visibility = Visibility.Collapsed;
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            takeout = true;
            Close();
        }
    }
}
