namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Locates one board in the chain: sender, port, scan offset and bus. ScanIndex is an int; the
    /// other indexes are bytes.
    /// </summary>
    public class VersionDetailInfo
    {
        
        /// <summary>
        ///发送卡索引
        /// </summary>
        public byte SenderIndex;

        /// <summary>
        /// 端口索引
        /// </summary>
        public byte PortIndex;

        /// <summary>
        /// 扫描偏移地址
        /// </summary>
        public int ScanIndex;

        /// <summary>
        /// 带载索引
        /// </summary>
        public byte BusIndex;

        public byte PerNumberIndex;
    }

  
}
