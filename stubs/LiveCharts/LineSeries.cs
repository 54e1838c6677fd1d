// Stand-in for the LiveCharts chart library (not served by the package registry): a series
// drawn as a line through its points.
using System.Windows;

namespace LiveCharts.Wpf
{
    /// <summary>A line series; its values are ObservablePoint items (or plain numbers, X = index).</summary>
    public class LineSeries : FrameworkElement
    {
        public IChartValues Values { get; set; }
    }
}
