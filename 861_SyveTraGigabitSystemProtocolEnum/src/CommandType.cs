namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 协议包的命令类型（设备类型字节）
    /// </summary>
    public enum CommandType : byte
    {
        /// <summary>
        /// 写接收卡：设备类型1（the value the tree's scan-board writes pass as DevType）
        /// </summary>
        REQUEST_ARM_WRITE = 0x01,
    }
}
