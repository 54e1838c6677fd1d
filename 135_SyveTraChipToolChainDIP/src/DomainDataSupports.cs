namespace SyveTra.ChipToolChainDIP
{
    /// <summary>
    /// GCLK数量计算结果
    /// </summary>
    public struct GclkNumPerScanCalcItem
    {
        /// <summary>
        /// 检测周期内的GCLK数量.
        /// </summary>
        public int GclkNumPerScan { get; set; }
        /// <summary>
        /// 检测周期内能检测到的GCLK数量.
        /// </summary>
        public int ValidGclkNumPerScan { get; set; }
        /// <summary>
        /// 检测周期内亮GCLK点数.
        /// </summary>
        public int BrightGclkNumPerScan { get; set; }
    }

    /// <summary>
    /// DIP域数据支持.
    /// </summary>
    public static class ChipDomainDIPSupports
    {
        /// <summary>
        /// 子产品域数据支持
        /// </summary>
        public static IChipDomainDataSupportsBase DIPSupports { get; set; } = new FakeChipDomainDataSupports();
    }
}
