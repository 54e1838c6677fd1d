/*
 * Turns a bound FunctionItemType name into a Visibility. The result is Collapsed when the current
 * role marks that function hidden, and Visible otherwise, including when there is no role or no
 * matching entry. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace PermissionManager.Converter
{
    public class FuncPermissionIsHideConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var funcType = (Enum.FunctionItemType)System.Enum.Parse(typeof(Enum.FunctionItemType), value.ToString());

            // Collapsed, not Hidden, so a hidden control also gives up its layout space.
            if (FuncPermissionManager.Instance.GetFuncPermissionIsHide(funcType))
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
