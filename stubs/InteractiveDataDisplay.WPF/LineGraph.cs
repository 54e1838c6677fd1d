// Stand-in for the InteractiveDataDisplay.WPF chart library (not served by the package
// registry): a polyline through the points given to Plot.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace InteractiveDataDisplay.WPF
{
    /// <summary>A line through (x, y) data points.</summary>
    public class LineGraph : Shape
    {
        private PointCollection _points = new PointCollection();

        /// <summary>The points plotted last.</summary>
        public PointCollection Points { get { return _points; } }

        /// <summary>Plots the pairs of x and y (numbers); the shorter sequence sets the count.</summary>
        public void Plot(IEnumerable x, IEnumerable y)
        {
            var xs = x.Cast<object>().Select(Convert.ToDouble);
            var ys = y.Cast<object>().Select(Convert.ToDouble);
            _points = new PointCollection(xs.Zip(ys, (a, b) => new Point(a, b)));
            InvalidateVisual();
        }

        protected override Geometry DefiningGeometry
        {
            get
            {
                var geometry = new StreamGeometry();
                using (var context = geometry.Open())
                {
                    if (_points.Count > 0)
                    {
                        context.BeginFigure(_points[0], false, false);
                        context.PolyLineTo(_points.Skip(1).ToList(), true, false);
                    }
                }
                return geometry;
            }
        }
    }
}
