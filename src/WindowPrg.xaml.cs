using System.Windows;

namespace RalleRia
{
    /// <summary>
    /// WindowPrg.xaml の相互作用ロジック
    /// 書き込み・比較の実行中に表示する進行状況ウィンドウ (モードレス)。
    /// </summary>
    public partial class WindowPrg : Window
    {
        public WindowPrg(string title)
        {
            InitializeComponent();
            Title = title;
        }
    }
}
