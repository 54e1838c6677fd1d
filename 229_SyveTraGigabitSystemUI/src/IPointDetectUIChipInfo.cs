/*
 * Describes a chip that the point-detection UI works with: its type, its current-gain support and
 * its point-detection settings. PointDetectUIChipGainDecorator implements it by choosing
 * PointDetectUIChipInfoNew or PointDetectUIChipInfoOld and passing every member through to that
 * choice.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal interface IPointDetectUIChipInfo
    {
        #region 属性
        /// <summary>
        /// This is the only settable member. The new implementation writes the value into the
        /// chip's point-detect parameters, while the old one keeps it in its own field.
        /// </summary>
        DetectPointType ChipDetectPointType { get; set; }

        ChipType ChipType { get; }

        CurrentGainStepInfo CurrentGainStepInfo { get; }

        bool IsSupportCurrentGain { get; }

        bool IsSupportPointDetect { get; }

        bool IsSupportRegistorConfig { get; }

        bool IsSystemSupport { get; }

        bool IsUseThreshold { get; }

        bool IsUseThresholdRange { get; }

        int ThresholdGradeCount { get; }

        /// <summary>
        /// 可以获取芯片支持的点类型
        /// </summary>
        System.Collections.Generic.List<DetectPointType> SupportDetectPointTypes { get; }
        #endregion

        #region 方法
        /// <summary>
        /// The gain methods hand back their results through return values or out parameters, so one
        /// call can yield a step, a register value and a gain together.
        /// </summary>
        float GetCurrentFromGain(float resitanceValue, float currentGain);
        void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain);
        float GetGainFromCurrent(float resitanceValue, float current);
        void GetGainRange(out float maxGain, out float minGain);
        void GetStepCurrentGain(int registorValue, out int step, out float currentGain);
        #endregion
    }
}
