/*
 * A templated control whose two labels, cmb_ON_lbl and cmb_OFF_lbl, both call
 * MainWindow.undo_redo_setting when pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia
{
	public class MultiSelect_CommboBox : System.Windows.Controls.Control
	{
		static MultiSelect_CommboBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MultiSelect_CommboBox),
				new FrameworkPropertyMetadata(typeof(MultiSelect_CommboBox)));
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// The template must name both labels exactly, because the handlers are attached
			// without a null check.
			Label cmb_ON_lbl = (Label)GetTemplateChild("cmb_ON_lbl");
			Label cmb_OFF_lbl = (Label)GetTemplateChild("cmb_OFF_lbl");
			cmb_ON_lbl.MouseDown += Commbo_MouseDown;
			cmb_OFF_lbl.MouseDown += Commbo_MouseDown;
		}

		private void Commbo_MouseDown(object sender, MouseButtonEventArgs e)
		{
			MainWindow.undo_redo_setting();
		}
	}
}
