namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 灰阶实现模式
    /// </summary>
    public enum GrayRealizeType : byte
    {
        /// <summary>
        /// 亮度优先
        /// </summary>
        BrightnessFirst = 0x00,
        /// <summary>
        /// 刷新率优先
        /// </summary>
        RefreshRateFirst = 0x01,
        /// <summary>
        /// 灰阶优先
        /// </summary>
        GrayFirst = 0x02,
        /// <summary>
        /// 平衡模式
        /// </summary>
        BalanceMode=0x03
    }
}
