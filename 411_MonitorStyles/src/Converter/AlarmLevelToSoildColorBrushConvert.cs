/*
 * Converts between alarm levels and brushes for WPF bindings. Convert maps each level to a
 * resource key and returns the brush stored under that key in the application's resources.
 * ConvertBack maps four stock brushes back to a level.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Monitor.BLL.Common;

namespace Monitor.Styles.Converter
{
    /// <summary>
    /// 其它模块调用该函数后，返回的为表示状态的好坏的颜色
    /// </summary>
    public class AlarmLevelToSoildColorBrushConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed AlarmLevel. Unboxing null or any other type throws.
            AlarmConfig.AlarmLevel alarmLevel = (AlarmConfig.AlarmLevel)value;

            string skey;
            // Each key must exist in Application.Current.Resources as a SolidColorBrush. A missing
            // key gives null from the indexer, and a brush of another type fails the cast.
            switch (alarmLevel)
            {
                case AlarmConfig.AlarmLevel.Default:
                    skey = "DefaultBackground";
                    break;
                case AlarmConfig.AlarmLevel.Normal:
                    skey = "NormalBackground";
                    break;
                case AlarmConfig.AlarmLevel.Warning:
                    skey = "WarningBackground";
                    break;
                case AlarmConfig.AlarmLevel.Error:
                    skey = "ErrorBackground";
                    break;
                // Any value outside the four named levels falls back to the default background.
                default:
                    skey = "DefaultBackground";
                    break;
            }
            // 此处要返回的应是固态颜色的值
            return (SolidColorBrush)Application.Current.Resources[skey];
        }

        /// <summary>
        /// Compares by reference against the stock Brushes, so only those exact instances map back;
        /// any other brush, including the themed ones Convert returns, yields Default.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a SolidColorBrush becomes null here. It matches none of the
            // comparisons and so maps to Default.
            SolidColorBrush color = value as SolidColorBrush;
            AlarmConfig.AlarmLevel alarmLevel = AlarmConfig.AlarmLevel.Default;

            if (color == Brushes.Gray)
            {
                alarmLevel = AlarmConfig.AlarmLevel.Default;
            }
            else if (color == Brushes.Green)
            {
                alarmLevel = AlarmConfig.AlarmLevel.Normal;
            }
            else if (color == Brushes.YellowGreen)
            {
                alarmLevel = AlarmConfig.AlarmLevel.Warning;
            }
            else if (color == Brushes.Red)
            {
                alarmLevel = AlarmConfig.AlarmLevel.Error;
            }
            return alarmLevel;
        }
    }
}
