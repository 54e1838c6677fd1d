namespace Monitor.BLL.Common
{
    /// <summary>
    /// 通讯方向
    /// </summary>
    public enum CommunicateDirection
    {
        /// <summary>
        /// 发送到监控系统
        /// </summary>
        ToMonitor,
        /// <summary>
        /// 发送到Lct系统
        /// </summary>
        ToLCT,
        /// <summary>
        /// From the LCT down to the monitoring program (400's heartbeat params): = ToMonitor.
        /// </summary>
        UpToDown = ToMonitor,
    }
}
