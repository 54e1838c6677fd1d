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
        Error,
        /// <summary>
        /// Hub未配置: the state the expansion card's error rule leaves out; no code for it was
        /// found, so it is numbered apart.
        /// </summary>
        HubNoConfig = 0x2700,
    }
}
