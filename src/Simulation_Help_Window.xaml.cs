/*
 * Window whose constructor only loads its XAML-defined content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    /// <summary>
    /// Simulation_Help_Window.xaml の相互作用ロジック
    /// </summary>
    public partial class Simulation_Help_Window : Window
    {
        public Simulation_Help_Window()
        {
            InitializeComponent();
        }
    }
}
