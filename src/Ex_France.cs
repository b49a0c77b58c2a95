/*
 * String-to-double extensions that parse with the invariant culture and return 0 when parsing
 * fails.
 */
using System;
using System.Linq;
using System.Globalization;

namespace RalleRia
{
    public static class Ex_France
    {
        public static Double ToFloat(this string s)
        {
            Double d;
            if (Double.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }
        /// <summary>
        /// Accepts a comma as the decimal mark by first turning every comma into a dot, so "1,5"
        /// gives 1.5. Null input returns false with result 0.
        /// </summary>
        public static bool TryParseFloat(this string s, out Double result)
        {
            Double d;
            if (s != null && Double.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                result = d;
                return true;
            }
            
            result = 0;
            return false;
        }
    }
}
