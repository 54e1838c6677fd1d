namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 回复包的应答码（PackageBase.AckCode）
    /// </summary>
    public enum ProtocolEnumAckCode : byte
    {
        /// <summary>
        /// 设备已执行请求：0, as AckCodes.OK
        /// </summary>
        ACK = 0x00,
    }
}
