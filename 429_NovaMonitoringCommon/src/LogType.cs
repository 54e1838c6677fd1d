namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 操作日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 用户手动操作
        /// </summary>
        Manual,

        /// <summary>
        /// 满足触发条件后自动执行的操作
        /// </summary>
        Auto
    }
}
