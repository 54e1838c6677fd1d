namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 校正模式开关作用的设备
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender = 0,

        /// <summary>
        /// 接收卡
        /// </summary>
        Scan,

        /// <summary>
        /// 发送卡和接收卡
        /// </summary>
        Both
    }
}
