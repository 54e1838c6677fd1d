namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 系统保留地址
    /// </summary>
    public static class SystemAddress
    {
        /// <summary>
        /// 发送卡广播地址
        /// </summary>
        public static readonly byte SENDER_BROADCAST_ADDRESS = 0xFF;
        /// <summary>
        /// 发送卡端口广播地址
        /// </summary>
        public static readonly byte PORT_BROADCAST_ADDRESS = 0xFF;
        /// <summary>
        /// 扫描板广播命令
        /// </summary>
        public static readonly ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;
    }
}
