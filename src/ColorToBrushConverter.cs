/*
 * Maps an integer flag to an opaque gray brush for a one-way binding: 0 gives light gray
 * (166,166,166), and every other value, 1 included, gives dark gray (64,64,64).
 */
using System;
using System.Windows.Data;

namespace RalleRia
{
	/// <summary>
	///  スワップ部品配置ボタンの色分けの判定
	/// </summary>
	[ValueConversion(typeof(int), typeof(System.Windows.Media.Color))]
	public class ColorToBrushConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			//色の変化
			int iVanish = 0;

			// The bound value must be a boxed int, because a null or any other type makes this
			// unboxing cast throw.
			iVanish = (int)value;

			if (iVanish == 1)
			{
				return
					new System.Windows.Media.SolidColorBrush(
					System.Windows.Media.Color.FromArgb((byte)255, 64, 64, 64));
			}
			else if (iVanish == 0)
			{
				return
					new System.Windows.Media.SolidColorBrush(
					System.Windows.Media.Color.FromArgb((byte)255, 166, 166, 166));
			}
			else
			{
				return
					new System.Windows.Media.SolidColorBrush(
					System.Windows.Media.Color.FromArgb((byte)255, 64, 64, 64));
			}
		}

	    public object ConvertBack(object value, Type targetType, object parameter,
	        System.Globalization.CultureInfo culture)
	    {
	        // Converting a brush back to a number is not possible, so a two-way binding through
	        // this converter throws when the target changes.
	        throw new NotSupportedException();
	    }
	}
}
