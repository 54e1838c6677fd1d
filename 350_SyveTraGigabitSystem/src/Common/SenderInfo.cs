namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Pairs a sender card's serial port name with its byte index.
    /// </summary>
    public class SenderInfo
    {
        /// <summary>
        /// 发送卡串口
        /// </summary>
        public string PortName;
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte Senderindex;
    }
}
