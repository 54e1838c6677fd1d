namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 监控读取结果
    /// </summary>
    public enum MonitorReadResult
    {
        NotRead,
        OK,
        /// <summary>
        /// 应答失败
        /// </summary>
        ACKFail,
        Timeout,
        /// <summary>
        /// 请求未能发出
        /// </summary>
        Abort,
    }
}
