using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// A sub-box drawn inside a cell, using float coordinates for its area.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>
        /// 绘图区域
        /// </summary>
        public RectangleF ModulsePos { get; set; }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Text { get; set; } = string.Empty;
    }
}
