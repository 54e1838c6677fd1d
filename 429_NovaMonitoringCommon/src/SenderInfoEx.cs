using System;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 发送卡信息：所在串口、发送卡序号、名称、模组ID及首个序列号
    /// </summary>
    [Serializable]
    public class SenderInfoEx
    {
        /// <summary>
        /// 串口名
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 发送卡序号
        /// </summary>
        public int Senderindex { get; set; }

        /// <summary>
        /// 发送卡名称
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// 发送卡模组ID（即控制系统类型编码）
        /// </summary>
        public ushort ModelID { get; set; }

        /// <summary>
        /// 该串口的首个序列号
        /// </summary>
        public string FristSN { get; set; }
    }
}
