/*
 * Header user control that docks itself to the top of its parent DockPanel when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// ProgramHedder.xaml の相互作用ロジック
    /// </summary>
    public partial class ProgramHedder : UserControl
    {
        public ProgramHedder()
        {
            InitializeComponent();
            DockPanel.SetDock(this, Dock.Top); //上部にドッキング
        }
    }
}
