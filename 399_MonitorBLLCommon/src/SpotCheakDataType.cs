namespace Monitor.BLL.Common
{
    /// <summary>
    /// 点检数据类型
    /// </summary>
    public enum SpotCheakDataType
    {
        /// <summary>
        /// 智能控制器点检
        /// </summary>
        SmartModelSpotCheak = 0,
        /// <summary>
        /// 监控板卡点检
        /// </summary>
        MonitorExCardSpotCheak = 1,

        // Names the spot check (398) and the topology view (414) use: the smart-module results, and the
        // monitor-card (hub) results of a screen without smart modules.
        SmartModel = SmartModelSpotCheak,
        ClearCommic = SmartModelSpotCheak,
        PropertyModleScreen = MonitorExCardSpotCheak,
    }
}
