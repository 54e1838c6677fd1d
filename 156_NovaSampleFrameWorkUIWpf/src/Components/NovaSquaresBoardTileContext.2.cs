/*
 * Display settings for one tile. Defaults: transparent background, empty text, black foreground
 * and IsCut false.
 */
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaSquaresBoardTileContext
    {
        public Color Background { get; set; } = Colors.Transparent;

        public string Text { get; set; } = string.Empty;

        public Color Foreground { get; set; } = Colors.Black;

        public bool IsCut { get; set; } = false;
    }
}
