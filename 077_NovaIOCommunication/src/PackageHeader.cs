using System.Runtime.InteropServices;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 三代协议包头
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct PackageHeader
    {
        //
        // 摘要:
        //     标识数据：固定为0x55AA
        public ushort Mark;

        //
        // 摘要:
        //     应答：0-成功，1-子板超时未应答，2-REQUEST包校验和错误
        public byte ACK;

        //
        // 摘要:
        //     标签号：需原样返回
        public byte Labels;

        //
        // 摘要:
        //     源地址：128-HUID1，129-HUID2，130-HUID3，131-HUID4
        public byte SourceAddress;

        //
        // 摘要:
        //     目的地址：0-网口板地址， 非0-接收卡地址
        public byte DestinationAddress;

        //
        // 摘要:
        //     设备种类：0-发送器，1-扫描卡，2-系列卡，3-接收卡，4-3D发送卡
        public byte DeviceType;

        //
        // 摘要:
        //     网口号：0xFF-广播
        public byte PortAddress;

        //
        // 摘要:
        //     板卡地址（箱体地址）：0xFFFF-广播
        public ushort BoardAddress;

        //
        // 摘要:
        //     传输码：0-读，1-写
        public byte Code;

        //
        // 摘要:
        //     包类型：0-默认数据包，88-硬件数据包
        public byte PacketType;

        //
        // 摘要:
        //     寄存器单元的’n’号地址
        public uint RegisterUnitAddress;

        //
        // 摘要:
        //     附加数据长度：写操作有效，包括主机看门狗状态信息（2byte）
        public ushort ValidDataLength;
    }
}
