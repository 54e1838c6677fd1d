/*
 * Describes a return-screen pattern as two rectangles, the selected area and the middle area, each
 * paired with its own RGB value.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace SyveTra.CorrectionProtocol
{
    public class HWDisplayParameterReturn
    {
        public HWDisplayParameterReturn()
        {
            // Only the pattern type is preset; both rectangles start empty and both RGB values
            // keep their defaults until assigned.
            PatternType = DisplayPatternType.ReturnScreen;
        }
        /// <summary>
        /// 图案类型
        /// </summary>
        public DisplayPatternType PatternType { get; set; }

        /// <summary>
        /// 选择区域
        /// </summary>
        public Rectangle SelectArea { get; set; }
        /// <summary>
        /// 中间区域
        /// </summary>
        public Rectangle MiddleArea { get; set; }
        /// <summary>
        /// 选择区域RGB值
        /// </summary>
        public RGBComponentValue SelectRGBValue { get; set; }
        /// <summary>
        /// 中间区域RGB值
        /// </summary>
        public RGBComponentValue MiddleRGBValue { get; set; }
    }
}
