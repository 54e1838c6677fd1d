namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 设备连接方式
    /// </summary>
    public enum DeviceConnectionType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 同步设备
        /// </summary>
        ChronousModle,

        /// <summary>
        /// 异步设备
        /// </summary>
        AsyncModle
    }
}
