/*
 * Inverts Bool2VisibilityConverter: true gives Collapsed and false gives Visible. ConvertBack
 * turns Visible into false and every other Visibility into true.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Bool2VisibilityConverterReverse : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // For example, "False" gives Visible. Null or unparseable input throws, and the
                // catch returns the input unchanged.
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
                // Hidden counts as not visible here, so it converts back to true.
                return visibility == Visibility.Visible ? false : true;
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
