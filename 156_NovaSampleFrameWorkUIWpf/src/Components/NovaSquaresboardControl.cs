using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// A board of square tiles: GridWidth by GridHeight tiles, each TileSize pixels wide.
    /// </summary>
    public class NovaSquaresboardControl : Control
    {
        public static readonly DependencyProperty TileSizeProperty =
            DependencyProperty.Register("TileSize", typeof(double), typeof(NovaSquaresboardControl), new PropertyMetadata(20d));

        public static readonly DependencyProperty GridWidthProperty =
            DependencyProperty.Register("GridWidth", typeof(int), typeof(NovaSquaresboardControl), new PropertyMetadata(0));

        public static readonly DependencyProperty GridHeightProperty =
            DependencyProperty.Register("GridHeight", typeof(int), typeof(NovaSquaresboardControl), new PropertyMetadata(0));

        public double TileSize
        {
            get { return (double)GetValue(TileSizeProperty); }
            set { SetValue(TileSizeProperty, value); }
        }

        /// <summary>
        /// Number of tile columns.
        /// </summary>
        public int GridWidth
        {
            get { return (int)GetValue(GridWidthProperty); }
            set { SetValue(GridWidthProperty, value); }
        }

        /// <summary>
        /// Number of tile rows.
        /// </summary>
        public int GridHeight
        {
            get { return (int)GetValue(GridHeightProperty); }
            set { SetValue(GridHeightProperty, value); }
        }
    }
}
