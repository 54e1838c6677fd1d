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

        /// <summary>
        /// 全局广播地址 (the name the correction helpers of 025 use; the broadcast byte the other
        /// addresses use)
        /// </summary>
        public static readonly byte GLOBAL_BROADCAST_ADDRESS = (byte)0xFF;
    }
}
