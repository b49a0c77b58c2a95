using System.Windows.Controls;

namespace RalleRia.UserControls
{
    /// <summary>
    /// Debug_OffTime.xaml の相互作用ロジック (OFF時間: 経過 NowTime は呼び出し側が OFFTimer1/2 にバインド, 設定 SecElapsed)
    /// </summary>
    public partial class Debug_OffTime : UserControl
    {
        public Debug_OffTime()
        {
            InitializeComponent();
        }
    }
}
