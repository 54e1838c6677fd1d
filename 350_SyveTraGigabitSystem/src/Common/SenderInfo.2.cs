using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡信息
    /// </summary>
    public class SenderInfo
    {
        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName;
        /// <summary>
        /// 发送卡端口索引值
        /// </summary>
        public byte Senderindex;
    }
}
