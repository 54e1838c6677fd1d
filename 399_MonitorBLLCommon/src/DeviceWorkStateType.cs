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
        // Names the monitor services (398) use: working / connected, not working / disconnected, not read; the
        // monitor card that is not connected has no code in the tree (numbered apart, 0x3E00 block).
        Normal = OK,
        Connected = OK,
        Work = OK,
        Disconnected = Error,
        Trouble = Error,
        ReadUnknow = Unknown,
        NotConnect = 0x3E25,
        // The strategy engine's (401) name of a back-power entry that is off line.
        OffLine = Error,
        // The monitoring views' (414) name.
        Unkown = Unknown,
    }
}
