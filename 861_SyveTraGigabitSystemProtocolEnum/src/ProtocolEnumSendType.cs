namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 协议包的发送方式（源地址字节）
    /// </summary>
    public enum ProtocolEnumSendType : byte
    {
        /// <summary>
        /// 直接发往目标地址：0xFE, the source address every other write request in the tree passes
        /// </summary>
        DirectTargetAddr = 0xFE,
    }
}
