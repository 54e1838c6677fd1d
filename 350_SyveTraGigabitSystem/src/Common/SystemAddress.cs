namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 系统地址静态类
    /// </summary>
    public static class SystemAddress
    {
        /// <summary>
        /// 上位机(终端)地址: the source address of every request, 254 as the builders pass it
        /// </summary>
        public static readonly byte TERMINAL_DEVICE_ADDRESS = 0xFE;

        /// <summary>
        /// The device-type byte of a request addressed through the sending card to a receiving
        /// card behind one of its ports (1, as the scanner builders pass it)
        /// </summary>
        public static readonly byte DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL = 0x01;

        /// <summary>
        /// ACE发送卡广播地址
        /// </summary>
        public static readonly byte SENDER_BROADCAST_ADDRESS = 0xFF;

        /// <summary>
        ///ACE HUB55端口号广播地址
        /// </summary>
        public static readonly byte PORT_BROADCAST_ADDRESS = 0xFF;

        /// <summary>
        /// 扫描板广播地址
        /// </summary>
        public static readonly ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;

        /// <summary>
        /// 全局广播地址 (the name the correction helpers of 025 use; the broadcast byte the other
        /// addresses use)
        /// </summary>
        public static readonly byte GLOBAL_BROADCAST_ADDRESS = 0xFF;

        /// <summary>
        /// The tag (request label) of the MY9348 virtual-chip extended register write (0x1B000000)
        /// that the MY9348 extend page sends; the tree gives no other text for it.
        /// </summary>
        public const string RECV_CARD_SPEC_TAG_4_MY9348_VIRTUAL_CHIP_EXTENDED_REGISTER = "RECV_CARD_SPEC_TAG_4_MY9348_VIRTUAL_CHIP_EXTENDED_REGISTER";
    }
}
