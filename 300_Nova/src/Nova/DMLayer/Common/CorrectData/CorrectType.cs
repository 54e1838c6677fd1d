namespace Nova.DMLayer.Common.CorrectData
{
    /// <summary>
    /// 矫正类型
    /// </summary>
    public enum CorrectType
    {
        /// <summary>
        /// 低灰矫正
        /// </summary>
        LowGrayCorrection = 0,

        /// <summary>
        /// 全灰阶矫正
        /// </summary>
        FullGrayCorrection,

        /// <summary>
        /// 亮色度矫正
        /// </summary>
        BrightnessCorrection,

        /// <summary>
        /// 高精度矫正
        /// </summary>
        HighPrecisionCorrectio
    }
}
