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

        /// <summary>
        /// 同一地址（串口、发送卡、网口、功能卡地址和连接方式都相同）即相等：AddrList.Contains/IndexOf 按地址查找
        /// </summary>
        public override bool Equals(object obj)
        {
            FuncCardAddrInfo other = obj as FuncCardAddrInfo;
            return other != null && other.PortName == PortName && other.SenderAddr == SenderAddr && other.PortAddr == PortAddr
                && other.FuncCardAddr == FuncCardAddr && other.IsDirectConnectPort == IsDirectConnectPort;
        }

        public override int GetHashCode()
        {
            return (PortName ?? "").GetHashCode() ^ (SenderAddr << 24) ^ (PortAddr << 16) ^ FuncCardAddr;
        }
    }
}
