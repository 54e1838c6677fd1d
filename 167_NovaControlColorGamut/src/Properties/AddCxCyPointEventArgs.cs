using System;
using Nova.Correct.ComputeCommon;

namespace Nova.Control.ColorGamut.Properties
{
    /// <summary>
    /// 添加色坐标点事件参数：哪个基色的顶点移到了哪个色坐标
    /// </summary>
    public class AddCxCyPointEventArgs : EventArgs
    {
        public AddCxCyPointEventArgs(LEDColorType ledColorType, float cx, float cy)
        {
            LedColorType = ledColorType;
            Cx = cx;
            Cy = cy;
        }

        /// <summary>
        /// 基色类型
        /// </summary>
        public LEDColorType LedColorType { get; private set; }

        /// <summary>
        /// 色坐标x
        /// </summary>
        public float Cx { get; private set; }

        /// <summary>
        /// 色坐标y
        /// </summary>
        public float Cy { get; private set; }
    }
}
