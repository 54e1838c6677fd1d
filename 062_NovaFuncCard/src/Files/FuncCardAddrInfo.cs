using System;

namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 多功能卡地址信息：所在串口、发送卡地址、网口地址和功能卡地址
    /// </summary>
    public class FuncCardAddrInfo
    {
        /// <summary>
        /// 串口名
        /// </summary>
        public string PortName = "";

        /// <summary>
        /// 发送卡地址
        /// </summary>
        public byte SenderAddr = 0;

        /// <summary>
        /// 网口地址
        /// </summary>
        public byte PortAddr = 0;

        /// <summary>
        /// 功能卡地址
        /// </summary>
        public UInt16 FuncCardAddr = 0;

        /// <summary>
        /// 是否直接插在串口上（不经过发送卡和网口）
        /// </summary>
        public bool IsDirectConnectPort = false;

        /// <summary>
        /// 拷贝
        /// </summary>
        public FuncCardAddrInfo Clone()
        {
            return (FuncCardAddrInfo)this.MemberwiseClone();
        }
    }
}
