namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// 方框点击类型
    /// </summary>
    public enum RectengClickType
    {
        /// <summary>
        /// 机卡类型
        /// </summary>
        ScanBDClick = 0,
        /// <summary>
        /// 智能模式
        /// </summary>
        SmartModelClick = 1,
    }
}
