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

        // Members the point-detect page and its gain dialog (229) read and write.
        /// <summary>
        /// 配置所属的串口、屏索引与驱动芯片
        /// </summary>
        public string ComPort { get; set; }

        public int ScreenIndex { get; set; }

        public ChipType ScreenChipType { get; set; }

        /// <summary>
        /// 是否按外接电阻（欧姆）换算电流；红、绿、蓝的电阻值
        /// </summary>
        public bool IsUsedResistor { get; set; }

        public int RedResistor { get; set; }

        public int GreenResistor { get; set; }

        public int BlueResistor { get; set; }

        /// <summary>
        /// 红、绿、蓝增益是否同步调节
        /// </summary>
        public bool IsSynchronousGain { get; set; }

        /// <summary>
        /// Copies every setting into target (the gain dialog edits a copy of the stored config).
        /// </summary>
        public void CopyTo(PointDetectConfig target)
        {
            target.DetectType = DetectType;
            target.DetectThreshold = DetectThreshold;
            target.IsUseGain = IsUseGain;
            target.DetectRedGainStep = DetectRedGainStep;
            target.DetectGreenGainStep = DetectGreenGainStep;
            target.DetectBlueGainStep = DetectBlueGainStep;
            target.ComPort = ComPort;
            target.ScreenIndex = ScreenIndex;
            target.ScreenChipType = ScreenChipType;
            target.IsUsedResistor = IsUsedResistor;
            target.RedResistor = RedResistor;
            target.GreenResistor = GreenResistor;
            target.BlueResistor = BlueResistor;
            target.IsSynchronousGain = IsSynchronousGain;
        }
    }
}
