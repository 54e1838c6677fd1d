namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 级联操作（设备类型字节）
    /// </summary>
    public enum ProtocolEnumCascadeOper : byte
    {
        /// <summary>
        /// 经端口广播到接收卡：1, the device type the tree's scan-board writes pass
        /// </summary>
        PortBroadcast = 0x01,
    }
}
