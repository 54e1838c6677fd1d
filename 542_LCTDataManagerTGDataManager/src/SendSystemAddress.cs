namespace LCT.DataManager.TGDataManager
{
    /// <summary>
    /// 系统地址：发往接收卡的广播地址（MarsDataSend 的发送以此地址广播到网口上的所有接收卡）。
    /// </summary>
    public static class SendSystemAddress
    {
        /// <summary>接收卡广播地址</summary>
        public const ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;
    }
}
