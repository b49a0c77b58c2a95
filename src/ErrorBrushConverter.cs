/*
 * Paints a bound cell light pink when its value is true or a nonzero int; anything else returns
 * UnsetValue, so the binding uses its fallback value or the property's default.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace RalleRia
{
    /// <summary>
    /// 入力チェック・比較で違いのある項目の色: 値が true または 0 以外の数なら強調色、
    /// それ以外は既定値 (背景なし)。
    /// </summary>
    public class ErrorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed bool or int counts, so a long, a double, a numeric string or null never
            // counts even if nonzero.
            bool error = (value is bool && (bool)value) || (value is int && (int)value != 0);
            return error ? (object)Brushes.LightPink : DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
