/*
 * Negating mapping: true gives Collapsed and false gives Visible. ConvertBack returns false for
 * Visible and true for anything else, the same behaviour as Bool2VisibilityConverterReverse.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Converter_Visibility2NotBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Parsing ignores case and surrounding whitespace, so " TRUE " gives Collapsed. A
                // null or unparseable value is returned unchanged.
                return Boolean.Parse(value.ToString()) ? Visibility.Collapsed : Visibility.Visible;
            }
            catch (Exception)
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                var visibility = (Visibility)value;
                // Both Hidden and Collapsed convert back to true. A value that is not a Visibility
                // is handed back as it came.
                return visibility == Visibility.Visible ? false : true;
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
