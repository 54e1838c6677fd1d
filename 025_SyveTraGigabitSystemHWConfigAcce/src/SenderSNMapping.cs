namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡序号到其序列号及授权信息的映射 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class SenderSNMapping
    {
        public byte SenderIndex { get; set; }

        /// <summary>
        /// 序列号的显示文本
        /// </summary>
        public string SenderSN { get; set; }

        public byte[] SNBytes { get; set; }

        public AuthorizeInfo AuthorizedInfo { get; set; }

        public SenderSNMapping(byte senderIndex, string senderSN, byte[] snBytes, AuthorizeInfo authorizedInfo)
        {
            SenderIndex = senderIndex;
            SenderSN = senderSN;
            SNBytes = snBytes;
            AuthorizedInfo = authorizedInfo;
        }
    }
}
