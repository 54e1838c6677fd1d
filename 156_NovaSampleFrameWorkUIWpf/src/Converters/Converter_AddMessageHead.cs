/*
 * Formats a bound value for display by putting "Msg", the converter parameter and an underscore in
 * front of it. Converting back returns the incoming value unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Nova.SampleFrameWork.UI.Wpf.Converters
{
    // 可定制一些信息处理的转换器，影响顶栏数据栈显示的内容
    public class Converter_AddMessageHead : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // For example, parameter 3 and value "Ready" give "Msg3_Ready". A null parameter
                // or value adds nothing to the text.
                return $"Msg{parameter}_{value}";
            }
            catch
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return value;
            }
            catch (Exception)
            {
                return value;
            }

        }

        #endregion
    }

}
