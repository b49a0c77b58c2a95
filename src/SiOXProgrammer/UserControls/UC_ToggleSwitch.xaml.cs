using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SiOXProgrammer.UserControls
{
    /// <summary>
    /// UC_ToggleSwitch.xaml の相互作用ロジック
    /// ON/OFF スイッチ。DataContext は SimulationIO で、IsOn はその IO_State と双方向につながる。
    /// </summary>
    public partial class UC_ToggleSwitch : UserControl
    {
        public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register(
            "IsOn", typeof(bool), typeof(UC_ToggleSwitch),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool IsOn
        {
            get { return (bool)GetValue(IsOnProperty); }
            set { SetValue(IsOnProperty, value); }
        }

        public UC_ToggleSwitch()
        {
            InitializeComponent();
            // SimOperation / UC_Sim_IO set only the DataContext (SimulationIO)
            SetBinding(IsOnProperty, new Binding("IO_State"));
        }
    }
}
