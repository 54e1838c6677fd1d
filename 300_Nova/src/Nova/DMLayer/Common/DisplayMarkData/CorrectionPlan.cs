namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 模板矫正方案类型
    /// </summary> 
    public enum CorrectionPlan
    {
        /// <summary>
        /// 亮色度校正
        /// </summary>
        [EnumDescription("亮色度校正")]
        BrightnessCorrection = 1,

        /// <summary>
        /// 高精度校正
        /// </summary>
        [EnumDescription("高精度校正")]
        HighPrecisionCorrection = 2,

        /// <summary>
        /// 全灰阶校正
        /// </summary>
        [EnumDescription("全灰阶校正")]
        FullGrayscaleCorrection = 3,

        /// <summary>
        /// 低灰校正
        /// </summary>
        [EnumDescription("低灰校正")]
        LowGrayCorrection = 4,

        /// <summary>
        /// 高级亮色度校正
        /// </summary>
        [EnumDescription("高级亮色度校正")]
        AdvancedBrightnessCorrection = 8
    }
}
