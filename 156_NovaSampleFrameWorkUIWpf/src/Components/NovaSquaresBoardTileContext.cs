using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// Tile defaults: transparent background, black text, empty string rather than null, and not
    /// cut.
    /// </summary>
    public class NovaSquaresBoardTileContext
    {
        /// <summary>
        /// Tile背景色。
        /// </summary>
        public Color Background { get; set; } = Colors.Transparent;

        /// <summary>
        /// Tile显示的文字字符。
        /// </summary>
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Tile文本的颜色。
        /// </summary>
        public Color Foreground { get; set; } = Colors.Black;

        /// <summary>
        /// 是否当前状态为剪切模式。 
        /// </summary>
        public bool IsCut { get; set; } = false;
    }
}
