namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// gamma模式
    /// </summary>
    public enum GammaMode : byte
    {
        /// <summary>
        /// 原本数据
        /// </summary>
        Original = 0x00,

        /// <summary>
        /// 前启动后
        /// </summary>
        GammaGrayFirst = 0x01,

        /// <summary>
        ///  后启动前
        /// </summary>
        GammaLowlevelFirst = 0x02
    }
}
