/*
 * Maps bool-like input to Visible or Collapsed and maps Visibility back, with the same logic and
 * results as Converter_Visibility2Bool.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Converter_Visibility2Bool2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Uses Boolean.Parse on value.ToString(), so a string "false" gives Collapsed.
                // Null or unparseable input comes back unchanged from the catch.
                return Boolean.Parse(value.ToString()) ? Visibility.Visible : Visibility.Collapsed;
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
                // Only Visible gives true; Hidden and Collapsed give false. A non-Visibility value
                // fails the cast and is returned as is.
                return visibility == Visibility.Visible ? true : false;
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
