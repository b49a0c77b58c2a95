/*
 * Five WPF value converters turn a stored int or string code into a bool for binding and back
 * again. Each Convert maps exactly one code to false and every other value to true. Each
 * ConvertBack writes only its two known codes, so a stray code such as 3 reads as true and is
 * saved back as the true code.
 */
using System;
using System.Windows.Data;

namespace RalleRia.UserControls
{
    public class InverseBoolConverter : IValueConverter
    {
        /// <summary>
        /// The cast needs a boxed int. A null value throws NullReferenceException, and any other
        /// type throws InvalidCastException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 2)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Round trip: 2 reads as false and is written back as 2. 1 reads as true and is written
        /// back as 1. 5 also reads as true but is written back as 1.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return 1;
            }

            return 2;
        }
    }

    /// <summary>
    /// Uses the same codes as InverseBoolConverter with the meanings swapped: 1 reads as false, and
    /// true is saved as 2.
    /// </summary>
    public class InverseBoolConverter_Reverce : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 1)
            {
                return false;
            }

            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return 2;
            }

            return 1;
        }
    }

    public class InverseBoolConverter2 : IValueConverter
    {
        /// <summary>
        /// A string cast lets null through, and since null is not "0" it reads as true. Only the
        /// exact text "0" gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((string)value == "0")
            {
                return false;
            }

            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return "1";
            }

            return "0";
        }
    }

    public class InverseBoolConverter_para : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 0)
            {
                return false;
            }
            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Here 1 reads as false and true is written as 0, the opposite of InverseBoolConverter_para.
    /// </summary>
    public class InverseBoolConverter_para_Reverce : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 1)
            {
                return false;
            }
            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return 0;
            }
            return 1;
        }
    }

}
