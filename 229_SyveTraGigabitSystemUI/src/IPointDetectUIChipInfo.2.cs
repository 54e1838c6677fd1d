/*
 * Common contract for point-detect chip information: current-gain conversion, the detect point
 * type and threshold settings, and flags that tell which of these a chip supports. It is
 * implemented by a new-library adapter, an old-library adapter and a decorator that picks one of
 * the two.
 */
using SyveTra.GigabitSystem.Common;

using ChipType = SyveTra.GigabitSystem.Common.ChipType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 点检芯片接口，用于Adapter模式
    /// </summary>
    internal interface IPointDetectUIChipInfo
    {
        #region 芯片增益

        float GetCurrentFromGain(float resitanceValue, float currentGain);

        void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain);

        float GetGainFromCurrent(float resitanceValue, float current);

        void GetGainRange(out float maxGain, out float minGain);

        void GetStepCurrentGain(int registorValue, out int step, out float currentGain);

        ChipType ChipType { get;}

        #endregion

        #region 点检接口

        /// <summary>
        /// This is the only writable member of the interface. The two adapters treat a write
        /// differently when the chip has no point detection.
        /// </summary>
        DetectPointType ChipDetectPointType
        {
            get;
            set;
        }

        #endregion
        CurrentGainStepInfo CurrentGainStepInfo { get; }

        bool IsSupportCurrentGain { get; }

        bool IsSupportPointDetect { get; }

        bool IsSupportRegistorConfig { get; }

        /// <summary>
        /// 系统本身是否支持此种芯片
        /// </summary>
        bool IsSystemSupport { get; }

        bool IsUseThreshold { get; }

        int ThresholdGradeCount { get; }
    }
}
