namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 发送包的目标地址：串口、发送卡、网口、扫描板
    /// </summary>
    public class SendPackAddr
    {
        /// <summary>
        /// 串口名称
        /// </summary>
        public string CommPort { get; set; }
        /// <summary>
        /// 发送卡序号
        /// </summary>
        public byte SenderIndex { get; set; }
        /// <summary>
        /// 网口序号
        /// </summary>
        public byte PortIndex { get; set; }
        /// <summary>
        /// 扫描板序号
        /// </summary>
        public ushort ScanBoardIndex { get; set; }
    }
}
