/*
 * Hosts a point grid inside a scroll viewer and, on each scroll, converts the visible pixel area
 * into cell coordinates so the grid draws only that region. InitRealScreenData records the grid
 * size that the scroll handler later uses for this scaling.
 */
using Monitor.View.DataConvert;
using System.Windows.Controls;

namespace Monitor.View.RealtimeMonitor
{
    /// <summary>
    /// UC_PointGridScreen.xaml 的交互逻辑
    /// </summary>
    public partial class UC_PointGridScreen : UserControl
    {
        private int _rows;
        private int _cols;

        public UC_PointGridScreen()
        {
            InitializeComponent();
        }

        public void InitRealScreenData(onePointInfo[,] realPointInfos)
        {
            if (realPointInfos != null)
            {
                // Dimension 0 is rows and dimension 1 is columns; on null input the previous size
                // is kept, while null is still passed on to the grid.
                _rows = realPointInfos.GetLength(0);
                _cols = realPointInfos.GetLength(1);
            }
            PointGridScreen_Main.InitRealScreenData(realPointInfos);
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if ( e == null )
            {
                return;
            }
            // K1 and K2 are cells per pixel: 200 columns over an extent width of 1000 gives K1 =
            // 0.2, so a horizontal offset of 500 starts at column 100.
            double K1 = _cols / e.ExtentWidth;
            double K2 = _rows / e.ExtentHeight;
            // The +5 adds five cells to the width and height so edge cells that are only partly
            // visible are still drawn; before InitRealScreenData runs, the rectangle is just 5 by
            // 5 at the origin.
            System.Windows.Rect rect = new System.Windows.Rect(e.HorizontalOffset * K1, e.VerticalOffset * K2,
                e.ViewportWidth * K1 + 5, e.ViewportHeight * K2 + 5);

            PointGridScreen_Main.ShowScreen(rect);
        }

    }
}
