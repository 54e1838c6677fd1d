/*
 * Turns any bound value into a decimal by parsing its text form, and turns a value back into its
 * string form.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Converter_D2S : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            decimal d = 0;
            // Text that does not parse leaves d at zero, so "abc" converts to 0m instead of
            // failing.
            decimal.TryParse(value.ToString(), out d);
            return d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString();
        }
    }
}
