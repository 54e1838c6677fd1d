namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 色域覆盖类型
    /// </summary>
    public enum ColorGamutCoverageType
    {
        /// <summary>
        /// Rec.709
        /// </summary>
        Rec709 = 0,
        /// <summary>
        /// DCI-P3D65
        /// </summary>
        DCI_P3_65 = 1,
        /// <summary>
        /// DCI-P3
        /// </summary>
        DCI_P3 = 2,
        /// <summary>
        /// Rec.2020
        /// </summary>
        Rec2020 = 3,
        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 4
    }
}
