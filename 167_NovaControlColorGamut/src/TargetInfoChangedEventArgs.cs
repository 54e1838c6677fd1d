using System;
using Nova.Correct.ComputeCommon;

namespace Nova.Control.ColorGamut
{
    /// <summary>
    /// 目标色域改变事件参数：目标三角形、白点色温、数据是否合理
    /// </summary>
    public class TargetInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 目标色域三角形
        /// </summary>
        public ColorTriangleObject ColorTriangleObjectValue { get; set; }

        /// <summary>
        /// 目标白点的色温（K）
        /// </summary>
        public double ColourTemperature { get; set; }

        /// <summary>
        /// 数据是否合理
        /// </summary>
        public bool IsReasonableData { get; set; }

        /// <summary>
        /// 超出原始色域的基色（None表示都在范围内）
        /// </summary>
        public LEDColorType BeyondColorType { get; set; }
    }
}
