// Stand-in for the LiveCharts chart library (not served by the package registry): a chart
// axis with its limits (NaN: taken from the data) and label format.
using System;
using System.Windows;

namespace LiveCharts.Wpf
{
    /// <summary>An axis of a Cartesian chart.</summary>
    public class Axis : FrameworkElement
    {
        public double MinValue { get; set; } = double.NaN;

        public double MaxValue { get; set; } = double.NaN;

        /// <summary>Turns an axis value into its label.</summary>
        public Func<double, string> LabelFormatter { get; set; }

        /// <summary>The label of a value (the formatter's, else the number).</summary>
        public string FormatLabel(double value)
        {
            return LabelFormatter != null ? LabelFormatter(value) : value.ToString();
        }
    }
}
