namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 系统地址静态类
    /// </summary>
    public static class SystemAddress
    {
        /// <summary>
        /// ACE发送卡广播地址
        /// </summary>
        public static readonly byte SENDER_BROADCAST_ADDRESS = (byte)0xFF;

        /// <summary>
        ///ACE HUB55端口号广播地址
        /// </summary>
        public static readonly byte PORT_BROADCAST_ADDRESS = (byte)0xFF;

        /// <summary>
        /// 扫描板广播地址
        /// </summary>
        public static readonly ushort SCANBOARD_BROADCAST_ADDRESS = (ushort)0xFFFF;
    }
}
