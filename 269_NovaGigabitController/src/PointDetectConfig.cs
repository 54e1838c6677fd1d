using System;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 点检配置: the point-detect settings of one screen and driver chip, kept in ProgramConfig's
    /// PointDetectConfigDict under GetKey(port, screen index, chip type).
    /// </summary>
    [Serializable]
    public class PointDetectConfig
    {
        /// <summary>
        /// 点检类型
        /// </summary>
        public DetectPointType DetectType { get; set; }

        /// <summary>
        /// 点检阈值
        /// </summary>
        public ThresholdType DetectThreshold { get; set; }

        /// <summary>
        /// 是否使用电流增益
        /// </summary>
        public bool IsUseGain { get; set; }

        /// <summary>
        /// 红、绿、蓝的点检增益步进
        /// </summary>
        public int DetectRedGainStep { get; set; }

        public int DetectGreenGainStep { get; set; }

        public int DetectBlueGainStep { get; set; }

        /// <summary>
        /// The dictionary key of one screen's config for one chip: port, screen index and chip code.
        /// </summary>
        public static string GetKey(string comPort, int screenIndex, ChipType chipType)
        {
            return comPort + "_" + screenIndex + "_" + (chipType == null ? 0 : chipType.ChipCode);
        }
    }
}
