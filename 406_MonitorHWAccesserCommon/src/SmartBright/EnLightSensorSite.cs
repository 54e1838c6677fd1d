namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// 光敏传感器的位置类型
    /// </summary>
    public enum EnLightSensorSite
    {
        /// <summary>
        /// None uses 255 rather than the next index, so it stays apart from real sensor sites.
        /// </summary>
        FunctionCard = 0, // 功能卡
        SendCard = 1, // 接收卡
        None = 255 // 不存在
    }
}
