/*
 * Maps a bool, or any value whose ToString parses as one, to Visible or Collapsed, and maps a
 * Visibility back to a bool.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Bool2VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Boolean.Parse ignores case and surrounding whitespace, so "TRUE" gives Visible.
                // Input such as "yes", or a null value, throws, and the catch returns the input
                // unchanged.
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
                // Hidden and Collapsed both convert back to false. A non-Visibility value fails
                // the cast and is returned as it came.
                return visibility == Visibility.Visible ? true : false;
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
