namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 画质开关状态：the image-quality switches of the selected card as last read or set (22-bit
    /// XBit gamma, gray coefficients, 18-bit output) and the index of the selected colour gamut.
    /// One shared instance.
    /// </summary>
    public class ON_OFF_State
    {
        public static ON_OFF_State Instance { get; } = new ON_OFF_State();

        /// <summary>
        /// XBit（22bit）Gamma 使能
        /// </summary>
        public bool IsXbitEN { get; set; }

        /// <summary>
        /// 灰度系数使能
        /// </summary>
        public bool IsGrayCoefficientEN { get; set; }

        /// <summary>
        /// 18bit 开关
        /// </summary>
        public bool Bit18Switch { get; set; }

        /// <summary>
        /// 色域序号
        /// </summary>
        public int ColorIndex { get; set; }
    }
}
