/*
 * Pairs a float gain with an integer register value, the same fields as RegistorGainMapping.
 */
using System;

namespace Nova.DMLayer.Object.ChipCommonData
{
    /// <summary>
    /// 光机Gain调节等级与白场的映射关系
    /// </summary>
    public class StepPercentValueMap
    {
        public float CurrentGain;
        public int RegistorValue;
    }
}
