namespace Monitor.BLL.Common
{
    /// <summary>
    /// 设备工作状态
    /// </summary>
    public enum DeviceWorkStateType
    {
        /// <summary>
        /// Unknown is 0, so a state that is never assigned reads as Unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// 正常
        /// </summary>
        OK,
        /// <summary>
        /// 告警
        /// </summary>
        Alarm,
        /// <summary>
        /// 错误
        /// </summary>
        Error
    }
}
