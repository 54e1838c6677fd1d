/*
 * Convert takes a bool-like value and returns Visible for true or Collapsed for false, the same
 * mapping as Bool2VisibilityConverter. ConvertBack yields true only for Visible.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    public class Converter_Visibility2Bool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Parsing is case-insensitive, so "true" and "True" both give Visible. A null or
                // non-boolean input is returned unchanged.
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
                // Hidden converts back to false, the same as Collapsed. A value of another type is
                // passed through.
                return visibility == Visibility.Visible ? true : false;
            }
            catch (Exception)
            {
                return value;
            }
        }
    }
}
