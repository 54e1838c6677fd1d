/*
 * Converts StrategyRuleType values to fixed integers for display: FirAlarm to 0, SecAlarm to 1,
 * ThirdAlarm to 2 and After to 3. Null, values of other types and unlisted members return null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Monitor.BLL.Common;

namespace Monitor.Styles.Converter
{
    public class EnumToIntConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // app里面 Emun文件定义的策略只能应用于策略引擎模块 UI上要显示的话需要转换为int
            if (value is StrategyRuleType)
            {
                StrategyRuleType type = (StrategyRuleType)value;
                switch (type)
                {
                    case StrategyRuleType.FirAlarm:
                        return 0;
                    case StrategyRuleType.SecAlarm:
                        return 1;
                    case StrategyRuleType.ThirdAlarm:
                        return 2;
                    case StrategyRuleType.After:
                        return 3;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The incoming value is cast straight to StrategyRuleType, without using the table
            // applied in Convert.
            StrategyRuleType linkMode = (StrategyRuleType)value;
            return linkMode;
        }
    }
}
