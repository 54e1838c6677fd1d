// Stand-in for the LiveCharts chart library (not served by the package registry): a point
// given by its X and Y.
namespace LiveCharts.Defaults
{
    /// <summary>A chart point (X, Y).</summary>
    public class ObservablePoint
    {
        public ObservablePoint()
        {
        }

        public ObservablePoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
