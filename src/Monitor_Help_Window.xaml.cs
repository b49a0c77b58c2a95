/*
 * Code-behind for a window whose constructor only loads its XAML-defined content.
 */
using System.Windows;


namespace RalleRia
{
    /// <summary>
    /// Monitor_Help_Window.xaml の相互作用ロジック
    /// </summary>
    public partial class Monitor_Help_Window :Window
    {
        public Monitor_Help_Window()
        {
            InitializeComponent();
        }
    }
}
