// Stand-in for the LiveCharts chart library (not served by the package registry): the values
// of one series, a collection that tells the chart when points come or go.
using System.Collections;
using System.Collections.ObjectModel;

namespace LiveCharts
{
    /// <summary>The points of a series.</summary>
    public interface IChartValues : IList
    {
    }

    /// <summary>The points of a series, typed.</summary>
    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
    }
}
