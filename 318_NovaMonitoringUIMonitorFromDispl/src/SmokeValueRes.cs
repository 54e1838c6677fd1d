namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    /// <summary>
    /// 烟感有效阀值结果
    /// </summary>
    public enum SmokeValueRes
    {
        /// <summary>
        /// 不具备电控不排序
        /// </summary>
        NotHasPowerCtrl,

        /// <summary>
        /// 换无效
        /// </summary>
        NotEffective,

        /// <summary>
        /// 阀值有效
        /// </summary>
        Ok,
    }
}
