using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Monitor.View.TimeControl
{
    /// <summary>
    /// The time-set list's days (RefreshOnDemandItem.Sign) as the text "1,3,5" and back; text
    /// that is not a list of numbers is refused, and the binding shows it as invalid.
    /// </summary>
    public class SignConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? "" : string.Join(",", (List<int>)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((string)value).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }
    }
}
