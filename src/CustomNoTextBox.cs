/*
 * A TextBox that selects all of its text when it gains focus and turns the first click on an
 * unfocused box into a plain focus request, so that click places no caret and the whole text stays
 * selected for overwriting. Its background turns light blue while the mouse is over it, and goes
 * back to white when the mouse leaves or text is typed. ColorChange_Html turns an HTML color code
 * into a WPF brush through System.Drawing.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalleRia
{
	public class CustomNoTextBox : TextBox
	{
		static CustomNoTextBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(CustomNoTextBox),
				new FrameworkPropertyMetadata(typeof(CustomNoTextBox)));
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);
			var textbox = e.OriginalSource as CustomNoTextBox;
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			base.OnGotFocus(e);
			var textbox = e.OriginalSource as CustomNoTextBox;
			textbox.SelectAll();
		}

		protected override void OnPreviewMouseLeftButtonDown(
			MouseButtonEventArgs e)
		{
			base.OnPreviewMouseLeftButtonDown(e);
			// The click is consumed only while the box is unfocused, and the focus change then
			// runs OnGotFocus's SelectAll; once the box has focus, clicks place the caret as
			// usual.
			if (!this.IsFocused)
			{
				e.Handled = true;
				var textbox = e.Source as CustomNoTextBox;
				textbox.Focus();
			}
		}

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			var textbox = e.OriginalSource as CustomNoTextBox;
			textbox.Background = ColorChange_Html("#ADD8E6");
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			var textbox = e.OriginalSource as CustomNoTextBox;
			textbox.Background = ColorChange_Html("#FFFFFF");
		}

		protected override void OnPreviewTextInput(TextCompositionEventArgs e)
		{
			base.OnPreviewTextInput(e);
			var textbox = e.OriginalSource as CustomNoTextBox;
			// Typing sets the background back to white even while the mouse is still over the box.
			textbox.Background = ColorChange_Html("#FFFFFF");
		}

		public static System.Windows.Media.SolidColorBrush ColorChange_Html(string ColorCode)
		{
			// For example, "#ADD8E6" parses to A 255, R 173, G 216, B 230, and those four channels
			// are copied unchanged into the WPF color.
			System.Drawing.Color moveColor = System.Drawing.ColorTranslator.FromHtml(ColorCode);
			return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(moveColor.A, moveColor.R, moveColor.G, moveColor.B));
		}
	}
}
