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
        Both,
        // No device (the correction UI, 275, reports it when the link is gone); no code in the tree (numbered apart).
        Null = 0x432C,
    }
}
