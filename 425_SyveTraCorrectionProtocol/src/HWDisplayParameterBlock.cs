using System;
using System.Drawing;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏显块图案参数: the lit colour and brightness, the display rectangle, the block size and
    /// the pixel intervals between blocks.
    /// </summary>
    [Serializable]
    public class HWDisplayParameterBlock
    {
        public DisplayPatternType PatternType { get; set; } = DisplayPatternType.Block;

        /// <summary>
        /// 亮度百分比
        /// </summary>
        public int BrightValue { get; set; }

        public int RedBrightValue { get; set; }

        public int GreenBrightValue { get; set; }

        public int BlueBrightValue { get; set; }

        /// <summary>
        /// 显示区域
        /// </summary>
        public Rectangle DisplayRectInfo { get; set; }

        /// <summary>
        /// 块大小
        /// </summary>
        public Size BlackSize { get; set; }

        public int IntervalPixelsX { get; set; }

        public int IntervalPixelsY { get; set; }
    }
}
