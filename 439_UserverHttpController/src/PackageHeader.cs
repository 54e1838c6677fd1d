using System.Runtime.InteropServices;

namespace UserverHttpController
{
    /// <summary>
    /// 网口收发包头格式体定义(大端数据显示)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)] // 大端显示
    public struct PackageHeader
    {
        /// <summary>
        /// 数据包标志位
        /// </summary>
        public ushort Mark;

        /// <summary>
        /// 回令数据接收标识 0:正常数据回传；1：异常回包（接收前序操作未成功）
        /// </summary>
        public byte ACK;

        /// <summary>
        /// 包校验号
        /// </summary>
        public byte Labels;

        /// <summary>
        /// 发送者地址
        /// </summary>
        public byte SourceAddress;

        /// <summary>
        /// 接收者地址
        /// </summary>
        public byte DestinationAddress;

        /// <summary>
        /// 设备类型（0x55：屏，0x02：扫描卡，0x08：多功能卡，0x88：驱动器；0xF2：3D收发卡）
        /// </summary>
        public byte DeviceType;

        /// <summary>
        /// 端口地址(0～254用于选择不同的网口，0xFF用于PC上的通讯终端设备)
        /// </summary>
        public byte PortAddress;

        /// <summary>
        /// 板卡地址(Destination Address不是255时，Board address为各板卡的地址0－253用于选择不同的板卡)
        /// </summary>
        public ushort BoardAddress;

        /// <summary>
        /// 交易代码(0:读寄存器，1:写寄存器,2:写单元（该单元为存储区，一块内存），3：写寄存器采用地址量传输,4:写单元采用地址量传输)
        /// </summary>
        public byte Code;

        /// <summary>
        /// 包类型
        /// </summary>
        public byte PacketType;

        /// <summary>
        /// 寄存器单元起始地址，通常寄存器为16bit整数，但也有其它的长度的寄存器，如32bit
        /// </summary>
        public uint RegisterUnitAddress;

        /// <summary>
        /// 读写寄存器（单元)字节数
        /// </summary>
        public ushort ValidDataLength;
    }
}
