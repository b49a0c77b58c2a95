/*
 * Control whose default style key is its own type; it looks up resources by key and returns them
 * as text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RalleRia
{
    public class CC_WordUseful : Control
    {
        static CC_WordUseful()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CC_WordUseful),
                    new FrameworkPropertyMetadata(typeof(CC_WordUseful)));
        }
        /// <summary>
        /// FindResource throws when the key is missing. Word_Serch2 searches from the given window
        /// instead of this control.
        /// </summary>
        public string Word_Serch(string a)
        {
            return FindResource(a).ToString();
        }
        public string Word_Serch2(string a, MainWindow main)
        {
            return main.FindResource(a).ToString();
        }
    }
}
