namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 系统地址：发往接收卡的广播地址（MarsDataSend 的发送以此地址广播到网口上的所有接收卡）。
    /// </summary>
    public static class SendSystemAddress
    {
        // The sender and port broadcast addresses (0xFF, as Common.SystemAddress), for the broadcasts of 276 and 061.
        public const byte SENDER_BROADCAST_ADDRESS = 0xFF;

        public const byte PORT_BROADCAST_ADDRESS = 0xFF;

        /// <summary>接收卡广播地址</summary>
        public const ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;
    }
}
