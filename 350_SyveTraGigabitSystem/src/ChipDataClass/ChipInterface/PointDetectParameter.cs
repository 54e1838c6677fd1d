using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// Settings for one dead-pixel detection run. The class holds no logic and checks nothing, so
    /// callers must keep the flags and values consistent. SupportDetectPointTypes stays null, not
    /// empty, until assigned. The open-circuit ranges and ThresholdGradeRange are bytes, limited to
    /// 0 to 255, while ThresholdGradeCount is an int.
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
        /// 是否使用阈值范围
        /// </summary>
        public bool IsUseThresholdRange { get; set; }

        /// <summary>
        /// 阈值
        /// </summary>
        public ThresholdType Threshold { get; set; }

        /// <summary>
        /// 阈值范围，仅用风格灰度
        /// </summary>
        public byte ThresholdGradeRange { get; set; }

        /// <summary>
        /// R阈值范围，仅用于亮开路检测
        /// </summary>
        public byte ROpenThresholdRange { get; set; }

        /// <summary>
        /// G阈值范围，仅用于亮开路检测
        /// </summary>
        public byte GOpenThresholdRange { get; set; }

        /// <summary>
        /// B阈值范围，仅用于亮开路检测
        /// </summary>
        public byte BOpenThresholdRange { get; set; }

        /// <summary>
        /// 阈值范围，仅用风格灰度
        /// </summary>
        public int ThresholdGradeCount { get; set; }
        /// <summary>
        /// 是否需要配置芯片
        /// </summary>
        public bool IsNeedConfigRegister { get; set; }

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public RegisterGroupType ConfigGroupType { get; set; }
        /// <summary>
        /// 路数匹配和灵敏度分析验证 是否使用读亮灭模式
        /// </summary>
        public byte TheTallyMode { get; set; }

        /// <summary>
        /// 检测参数值，代表着检测界面选中的项下拉框
        /// </summary>
        public int DetectTypeValue { get; set; }

        /// <summary>
        /// 发送坏点学习命令的芯片的类型是否在工具端可以进行的坏点学习
        /// </summary>
        public bool IsChipToolICSupportDetectPoint { get; set; }
        /// <summary>
        /// 当前选择的芯片支持的检测方式
        /// </summary>
        public List<DetectPointType> SupportDetectPointTypes { get; set; }
    }
}
