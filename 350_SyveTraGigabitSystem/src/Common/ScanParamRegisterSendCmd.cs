namespace  SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// One register write: ScanParamDataBytes go to Address, with DelayTimeMilllSecond waited
    /// between packets.
    /// </summary>
    public class ScanParamRegisterSendCmd
    {
        /// <summary>
        /// 包行内容
        /// </summary>
        public byte[] ScanParamDataBytes { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public RegisterAddress Address { get; set; }
        /// <summary>
        /// 每个包之间延时时间
        /// </summary>
        public int DelayTimeMilllSecond { get; set; }
    }
}
