using System.Windows.Controls;

namespace RalleRia.UserControls
{
    /// <summary>
    /// Debug_Timer.xaml の相互作用ロジック (状態 OFF時: 経過時間 NowTime と待機時間 SecLater)
    /// </summary>
    public partial class Debug_Timer : UserControl
    {
        public Debug_Timer()
        {
            InitializeComponent();
        }
    }
}
