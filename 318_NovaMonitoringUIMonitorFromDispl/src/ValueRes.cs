namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    /// <summary>
    /// 阈值有效返回结果
    /// </summary>
    public enum ValueRes
    {
        /// <summary>
        /// 阈值有效
        /// </summary>
        ok,

        /// <summary>
        /// 最小值大于最大值
        /// </summary>
        MinBiggerThanMax,

        /// <summary>
        /// 最大值与最小值相等
        /// </summary>
        MinToMaxToSimilar,

        /// <summary>
        /// 无效值
        /// </summary>
        invalidValue,
    }
}
