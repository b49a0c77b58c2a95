/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia.UserControls
{
    /// <summary>
    /// Debug_Count.xaml の相互作用ロジック
    /// </summary>
    public partial class Debug_Count : UserControl
    {
        public Debug_Count()
        {
            InitializeComponent();
        }


    }
}
