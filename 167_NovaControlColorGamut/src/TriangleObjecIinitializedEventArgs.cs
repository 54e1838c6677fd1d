using System;
using System.Collections.Generic;
using Nova.Correct.ComputeCommon;

namespace Nova.Control.ColorGamut
{
    /// <summary>
    /// 色域三角形初始化事件参数：0号为原始，1号为目标；目标是否有效
    /// </summary>
    public class TriangleObjecIinitializedEventArgs : EventArgs
    {
        /// <summary>
        /// 三角形集合（0号原始，1号目标）
        /// </summary>
        public List<ColorTriangleObject> ColorTriangleObjectList { get; set; }

        /// <summary>
        /// 目标色域是否有效
        /// </summary>
        public bool IsEffectiveValue { get; set; }
    }
}
