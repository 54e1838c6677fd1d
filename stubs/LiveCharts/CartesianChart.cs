// Stand-in for the LiveCharts chart library (not served by the package registry): a chart that
// draws its line series between the limits of its first X and Y axes, with the limits'
// labels at the corners.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts.Defaults;

namespace LiveCharts.Wpf
{
    /// <summary>A Cartesian chart.</summary>
    public class CartesianChart : Control
    {
        private readonly ObservableCollection<LineSeries> _series = new ObservableCollection<LineSeries>();
        private readonly ObservableCollection<Axis> _axisX = new ObservableCollection<Axis>();
        private readonly ObservableCollection<Axis> _axisY = new ObservableCollection<Axis>();

        public ObservableCollection<LineSeries> Series { get { return _series; } }

        public ObservableCollection<Axis> AxisX { get { return _axisX; } }

        public ObservableCollection<Axis> AxisY { get { return _axisY; } }

        /// <summary>The points of a series as (X, Y): plain numbers take their index as X.</summary>
        public static List<Point> PointsOf(LineSeries series)
        {
            var points = new List<Point>();
            if (series == null || series.Values == null)
            {
                return points;
            }
            for (int i = 0; i < series.Values.Count; i++)
            {
                object value = series.Values[i];
                var point = value as ObservablePoint;
                if (point != null)
                {
                    points.Add(new Point(point.X, point.Y));
                }
                else if (value != null)
                {
                    points.Add(new Point(i, Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                }
            }
            return points;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var all = new List<List<Point>>();
            foreach (LineSeries series in Series)
            {
                all.Add(PointsOf(series));
            }
            Axis ax = AxisX.Count > 0 ? AxisX[0] : new Axis();
            Axis ay = AxisY.Count > 0 ? AxisY[0] : new Axis();
            double xMin = Limit(ax.MinValue, all, true, true), xMax = Limit(ax.MaxValue, all, true, false);
            double yMin = Limit(ay.MinValue, all, false, true), yMax = Limit(ay.MaxValue, all, false, false);
            if (ActualWidth <= 0 || ActualHeight <= 0 || xMax <= xMin || yMax <= yMin)
            {
                return;
            }
            var pen = new Pen(Brushes.SteelBlue, 1.5);
            foreach (List<Point> points in all)
            {
                for (int i = 1; i < points.Count; i++)
                {
                    drawingContext.DrawLine(pen, Map(points[i - 1], xMin, xMax, yMin, yMax), Map(points[i], xMin, xMax, yMin, yMax));
                }
            }
            DrawLabel(drawingContext, ax.FormatLabel(xMin), new Point(0, ActualHeight - 12));
            DrawLabel(drawingContext, ax.FormatLabel(xMax), new Point(ActualWidth - 60, ActualHeight - 12));
            DrawLabel(drawingContext, ay.FormatLabel(yMax), new Point(0, 0));
        }

        private Point Map(Point p, double xMin, double xMax, double yMin, double yMax)
        {
            return new Point((p.X - xMin) / (xMax - xMin) * ActualWidth,
                ActualHeight - (p.Y - yMin) / (yMax - yMin) * ActualHeight);
        }

        private static double Limit(double set, List<List<Point>> all, bool x, bool min)
        {
            if (!double.IsNaN(set))
            {
                return set;
            }
            double result = min ? double.MaxValue : double.MinValue;
            foreach (List<Point> points in all)
            {
                foreach (Point p in points)
                {
                    double v = x ? p.X : p.Y;
                    result = min ? Math.Min(result, v) : Math.Max(result, v);
                }
            }
            return result == double.MaxValue || result == double.MinValue ? 0 : result;
        }

        private void DrawLabel(DrawingContext drawingContext, string text, Point at)
        {
            var formatted = new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, new Typeface("Arial"), 10, Brushes.Gray, 1.0);
            drawingContext.DrawText(formatted, at);
        }
    }
}
