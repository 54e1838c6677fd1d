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
        // Names the monitor services (398) use: a read that succeeded, one whose request could not be sent (the
        // engine aborts it), and an item the card does not have (no code in the tree: numbered apart, 0x3E00 block).
        Success = OK,
        ReadrequestFailed = Abort,
        ItemNotExist = 0x3E24,
    }
}
