/*
 * Control whose template must hold a CheckBox named "Check". Each click on that box calls
 * MainWindow.undo_redo_setting.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalleRia
{
    public class MultiSelect_CheckBox : Control
    {
        static MultiSelect_CheckBox() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MultiSelect_CheckBox), new FrameworkPropertyMetadata(typeof(MultiSelect_CheckBox)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            (GetTemplateChild("Check") as CheckBox).Click += new RoutedEventHandler(check_Click);
        }

        public void check_Click(object sender, RoutedEventArgs e)
        {
            // Runs on every click, whether the box was checked or cleared.
            MainWindow.undo_redo_setting();
        }
    }
}
