using System.Windows.Controls;

namespace RalleRia.UserControls
{
    /// <summary>
    /// Debug_Then.xaml の相互作用ロジック (状態 ON時: 経過時間 NowTime と待機時間 SecLater)
    /// </summary>
    public partial class Debug_Then : UserControl
    {
        public Debug_Then()
        {
            InitializeComponent();
        }
    }
}
