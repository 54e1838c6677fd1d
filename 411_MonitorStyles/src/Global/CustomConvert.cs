/*
 * Parses numeric strings in the current culture after replacing every '.' with that culture's
 * decimal separator, so "1.5" reads as 1.5 even where the separator is a comma. Blank or null
 * input returns zero.
 */
using System;

namespace Monitor.Styles.Global
{
    public static class CustomConvert
    {
        public static double ToDouble(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0.00;
            }
            return Convert.ToDouble(value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
        }

        public static decimal ToDecimal(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0.00M;
            }

            return Convert.ToDecimal(value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
        }
    }
}
