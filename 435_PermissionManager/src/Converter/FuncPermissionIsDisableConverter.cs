/*
 * Converts a bound value into the current role's enabled flag for that function, reading the value
 * through its string form as a FunctionItemType name. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace PermissionManager.Converter
{
    public class FuncPermissionIsDisableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value's text must name a FunctionItemType member, e.g. "CabinetDelete", or give
            // its numeric text.
            var funcType = (Enum.FunctionItemType)System.Enum.Parse(typeof(Enum.FunctionItemType), value.ToString());
            return FuncPermissionManager.Instance.GetFuncPermissionIsDisable(funcType);

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
