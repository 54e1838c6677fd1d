using System;
using System.Windows;
using System.Windows.Media;
using Monitor.View.DataConvert;

namespace Monitor.View.RealtimeMonitor
{
    /// <summary>
    /// Draws a grid of points (a scan board's or module's spot-check result), one square per point
    /// in its colour. Only the cells of the area given to ShowScreen are drawn, so a large grid in
    /// a ScrollViewer draws what is in view.
    /// </summary>
    public class PointGrid : FrameworkElement
    {
        /// <summary>
        /// PLACEHOLDER: the size in pixels of one point; nothing in the tree gives it.
        /// </summary>
        private const double PointSize = 10d;

        private static readonly Pen GridPen = new Pen(Brushes.Gray, 0.5);

        private onePointInfo[,] _points;

        /// <summary>
        /// The cells to draw: X/Y the first column/row, Width/Height the number of columns/rows.
        /// </summary>
        private Rect _showArea = Rect.Empty;

        public void InitRealScreenData(onePointInfo[,] realPointInfos)
        {
            _points = realPointInfos;
            InvalidateMeasure();
            InvalidateVisual();
        }

        public void ShowScreen(Rect area)
        {
            _showArea = area;
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            if (_points == null)
                return new Size(0, 0);
            return new Size(_points.GetLength(1) * PointSize, _points.GetLength(0) * PointSize);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (_points == null || _showArea.IsEmpty)
                return;
            int firstCol = Math.Max(0, (int)_showArea.X);
            int firstRow = Math.Max(0, (int)_showArea.Y);
            int endCol = Math.Min(_points.GetLength(1), (int)Math.Ceiling(_showArea.Right));
            int endRow = Math.Min(_points.GetLength(0), (int)Math.Ceiling(_showArea.Bottom));
            for (int row = firstRow; row < endRow; row++)
            {
                for (int col = firstCol; col < endCol; col++)
                {
                    onePointInfo point = _points[row, col];
                    if (point == null)
                        continue;
                    drawingContext.DrawRectangle(new SolidColorBrush(point.PointColors), GridPen,
                        new Rect(col * PointSize, row * PointSize, PointSize, PointSize));
                }
            }
        }
    }
}
