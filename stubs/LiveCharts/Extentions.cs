// Stand-in for the LiveCharts chart library (not served by the package registry): its helper
// that turns a sequence into chart values.
using System.Collections.Generic;

namespace LiveCharts.Helpers
{
    /// <summary>Helpers of the chart library.</summary>
    public static class Extentions
    {
        /// <summary>The items as chart values, in order.</summary>
        public static ChartValues<T> AsChartValues<T>(this IEnumerable<T> values)
        {
            var result = new ChartValues<T>();
            foreach (T value in values)
            {
                result.Add(value);
            }
            return result;
        }
    }
}
