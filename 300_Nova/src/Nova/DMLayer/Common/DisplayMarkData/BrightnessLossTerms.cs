namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 亮度损失关系枚举
    /// </summary>
    public enum BrightnessLossTerms
    {
        /// <summary>
        /// 温度补偿
        /// </summary>
        ThermalCompensation = 0,
        /// <summary>
        /// 传统校准
        /// </summary>
        ConventionalCalibration = 1,
        /// <summary>
        /// 画质引擎
        /// </summary>
        ImageQualityEngine = 2
    }
}
