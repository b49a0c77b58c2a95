/*
 * ComboBox subclass that only redirects its default style lookup to a style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    public class PulldownBox : ComboBox
    {
        static PulldownBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PulldownBox), new FrameworkPropertyMetadata(typeof(PulldownBox)));
        }
    }
}
