/*
 * Builds display text for a WPF binding from an AddFrequencyModel: a fixed frequency shows one
 * value and any other type shows a min-max range, each after the enum's Description() text.
 * ConvertBack throws NotSupportedException, so only one-way bindings work.
 */
using ChipCommon.Model;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Windows.Data;

namespace Nova.PDLayer.Plugins.ChipCommon.Converts
{
    public class DisplayConverByAddFrequencyModel:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a value of another type throws here or on the next line.
            var model = (AddFrequencyModel)value;
            if(model.FrequencyType == DMLayer.Object.FrequencyTypeEnum.FixedFrequency)
            {
                // Example: fixed value 60 gives the description followed by （60 Hz） with
                // full-width parentheses.
                return string.Format("{0}（{1} Hz）", model.FrequencyType.Description(), model.FixedValue);
            }
            else
            {
                return string.Format("{0}（{1}-{2} Hz）", model.FrequencyType.Description(), model.RangeValueMin,model.RangeValueMax);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
