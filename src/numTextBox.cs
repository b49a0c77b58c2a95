/*
 * A TextBox for a number between MinValue and MaxValue. KeyDown lets through only digit keys and,
 * when PeriodPossibility is true, a single numpad decimal point. On focus the current text is
 * saved; on losing focus the text is parsed, range-checked, stored in Value and reformatted with
 * one decimal or none. Otherwise the saved text is restored.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace RalleRia
{
	public class numTextBox : TextBox
	{
		/// <summary>
		/// Holds the text as it was when focus arrived, and is restored by LostFocus when the new
		/// text is rejected.
		/// </summary>
		string m_spare = "";

		static numTextBox()
		{
			PeriodPossibilityProperty = DependencyProperty.Register("PeriodPossibility", typeof(bool), typeof(numTextBox));
			ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(numTextBox));
			MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(numTextBox));
			MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(numTextBox));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(numTextBox),
				new FrameworkPropertyMetadata(typeof(numTextBox)));
		}

		public static readonly DependencyProperty PeriodPossibilityProperty;
		public static readonly DependencyProperty ValueProperty, MaxValueProperty, MinValueProperty;

		public bool PeriodPossibility
		{
			get { return (bool)GetValue(PeriodPossibilityProperty); }
			set { SetValue(PeriodPossibilityProperty, value); }
		}
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set
			{
				// A value outside the range is ignored, leaving Value and Text unchanged. Because
				// both bounds default to 0, only 0 is accepted until a range is set. For example,
				// with range 0 to 100 and PeriodPossibility true, 12.34 stores 12.34 but shows
				// "12.3".
				if (MinValue <= value && value <= MaxValue)
				{
					SetValue(ValueProperty, value);
					if (PeriodPossibility == true)
					{
						this.Text = value.ToString("F1");
					}
					else
					{
						this.Text = value.ToString("F0");
					}
				}
			}
		}
		public double MaxValue
		{
			get { return (double)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}
		public double MinValue
		{
			get { return (double)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Value = 0 fills the text with "0" or "0.0" only when 0 lies inside the range.
			this.Value = 0;
			this.KeyDown += numTextBox_KeyDown;
			this.GotFocus += numTextBox_GotFocus;
			this.LostFocus += numTextBox_LostFocus;
		}
		private void numTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			string haveToChange_Text = "";
			if (this.ValueCheck(this.Text, out haveToChange_Text)==true)
			{
				this.Text = haveToChange_Text;
			}
			else
			{
				this.Text = m_spare;
			}
		}
		private void numTextBox_GotFocus(object sender, RoutedEventArgs e)
		{
			m_spare = this.Text;
		}
		private void numTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			var virtualKey = KeyInterop.VirtualKeyFromKey(e.Key);
			// The masked key code is used for the checks below, while virtualKey is not used.
			var keyCode = 0xFFFF & KeyInterop.VirtualKeyFromKey(e.Key);

			// Num 0 ～ Num 9 : 0x60 (96.) ～ 0x69 (105.)
			// 0 ～ 9         : 0x30 (48.) ～ 0x39 (57.)
			if ((48 <= (keyCode) && (keyCode) <= 57) || ((0x60 <= (keyCode) && (keyCode) <= 105)))
			{
				//実際に 0 ～ 9 を押してるときに単体で使える
				e.Handled = false;
				return;
			}
			// Only the numpad decimal key is considered here, so the period key on the main
			// keyboard falls through to the final else and is blocked.
			if (110 == (keyCode))
			{
				// Num .     : 0x6E (110.)
				// 計器の少数点使えるかどうか
				if (this.PeriodPossibility == true)
				{
					TextBox tX = (TextBox)sender;
					string txb = tX.Text;
					// The whole text is searched, so a second point is refused even when the
					// existing one is selected and would be replaced.
					if (txb.Contains(".") == true)
					{
						e.Handled = true;
					}
				}
				else
				{
					e.Handled = true;
				}
			}
			else
			{
				e.Handled = true;
			}
			return;
		}
		private bool ValueCheck(string txt, out string Text)
		{
			bool flag = false;
			double value = 0;
			Text = "";
			// A failed parse or an out-of-range number returns false with an empty Text, and the
			// caller then restores m_spare.
			if (Ex_France.TryParseFloat(txt, out value))
			{
				if (value >= MinValue && value <= MaxValue)
				{
					flag = true;
					// Setting Value already reformats Text, and the caller then writes the same
					// formatted string again. For example, with range 0 to 10 and no decimals,
					// "7.6" stores 7.6 and shows "8".
					Value = value;
					if (PeriodPossibility)
					{
						Text = value.ToString("F1");
					}
					else
					{
						Text = value.ToString("F0");
					}
				}
			}
			return flag;
		}
	}
}
