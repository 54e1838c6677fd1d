using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 透传包：客户端经服务端向接收卡写/读寄存器数据
    /// </summary>
    [Serializable]
    public class PassthroughPack
    {
        /// <summary>
        /// 透传请求类型(写或读)，作为通知的操作码发回
        /// </summary>
        public byte RequestType { get; set; }

        /// <summary>
        /// 包序号，回复时带回
        /// </summary>
        public string PackSN { get; set; }

        /// <summary>
        /// 通讯口
        /// </summary>
        public string ComPort { get; set; }

        /// <summary>
        /// 发送卡序号
        /// </summary>
        public byte SenderIndex { get; set; }

        /// <summary>
        /// 网口地址
        /// </summary>
        public byte PortAddr { get; set; }

        /// <summary>
        /// 接收卡地址
        /// </summary>
        public ushort ScanAddr { get; set; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        public uint RegisterAddr { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength { get; set; }

        /// <summary>
        /// 超时(毫秒)
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// 执行结果（服务端执行后填写）
        /// </summary>
        public PassthroughRequestResult PassthroughRequestResult { get; set; }
    }
}
