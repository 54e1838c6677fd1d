using System;
using System.Drawing;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 屏显点阵图案参数: the lit colour and brightness, the display rectangle, the first lit
    /// point and the pixel intervals between lit points.
    /// </summary>
    [Serializable]
    public class HWDisplayParameterPattern
    {
        public DisplayPatternType PatternType { get; set; } = DisplayPatternType.Pattern;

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
        /// 起始点
        /// </summary>
        public Point Position { get; set; }

        public int IntervalPixelsX { get; set; }

        public int IntervalPixelsY { get; set; }
    }
}
