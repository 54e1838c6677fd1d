using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 点检参数
    /// </summary>
    public class PointDetectParameter
    {
        /// <summary>
        /// 检测类型
        /// </summary>
        public DetectPointType DetectType { get; set; }

        /// <summary>
        /// 是否使用阈值
        /// </summary>
        public bool IsUseThreshold { get; set; }

        /// <summary>
        /// 阈值类型
        /// </summary>
        public ThresholdType Threshold { get; set; }

        /// <summary>
        /// 阈值等级数量
        /// </summary>
        public int ThresholdGradeCount { get; set; }

        /// <summary>
        /// 点检前是否需要配置寄存器标记
        /// </summary>
        public bool IsNeedConfigRegister { get; set; }

        /// <summary>
        /// 配置寄存器组类型
        /// </summary>
        public RegisterGroupType ConfigGroupType { get; set; }
        /// <summary>
        /// 换屏模式的配置项
        /// </summary>
        public byte TheTallyMode{ get; set; }

        /// <summary>
        /// 配置的channel/MapChip/chip，有效范围取决于DetectType
        /// </summary>
        public int DetectTypeValue { get; set; }
    }
}
