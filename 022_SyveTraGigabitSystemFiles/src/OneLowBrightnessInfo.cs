using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 低亮度表中的一项：一种灰度模式下的亮度效率、最小OE、最大载入宽高及对应的接收卡和发送卡参数
    /// </summary>
    [Serializable]
    public class OneLowBrightnessInfo : ICloneable
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightnessEfficiency { get; set; }

        /// <summary>
        /// 最小OE
        /// </summary>
        public float MinOE { get; set; }

        /// <summary>
        /// 最大载入宽度
        /// </summary>
        public int MaxLoadedWidth { get; set; }

        /// <summary>
        /// 最大载入高度
        /// </summary>
        public int MaxLoadedHeight { get; set; }

        /// <summary>
        /// 该模式下的接收卡参数
        /// </summary>
        public ScanBoardProperty ScanBoardProp { get; set; }

        /// <summary>
        /// 发送卡参数
        /// </summary>
        public SenderProperty SenderProp { get; set; }

        public object Clone()
        {
            OneLowBrightnessInfo info = (OneLowBrightnessInfo)MemberwiseClone();
            info.ScanBoardProp = ScanBoardProp == null ? null : (ScanBoardProperty)ScanBoardProp.Clone();
            info.SenderProp = SenderProp == null ? null : (SenderProperty)SenderProp.Clone();
            return info;
        }
    }
}
