/*
 * Data holders for scan board register commands. A write pairs a payload with a high/low register
 * address and a delay in milliseconds, a read pairs a byte length with an address and a register
 * group type, and the decode holder carries a count. None of them validate or convert their
 * values.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using ChipCommonData = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 写扫描板参数配置寄存器命令相关数据类（新增Nova，静态表使用）
    /// </summary>
    public class ScanParamRegisterSendCmd
    {
        /// <summary>
        /// Both the payload and Address start as null until a caller assigns them.
        /// </summary>
        public byte[] ScanParamDataBytes
        { get; set; }
        public RegisterAddress Address
        { get; set; }
        /// <summary>
        /// 延时时间毫秒级
        /// </summary>
        public int DelayTimeMilllSecond
        { get; set; }
    }

    /// <summary>
    /// 读扫描板参数配置寄存器命令相关数据类（新增Nova，静态表使用）
    /// </summary>
    public class ScanParamRegisterReadCmd
    {
        public int ReadParamDataLength
        { get; set; }
        public RegisterAddress Address
        { get; set; }
        public ChipCommonData.RegisterGroupType RegisterType
        { get; set; }
    }

    /// <summary>
    /// 寄存器高低地址数据类
    /// </summary>
    public class RegisterAddress
    {
        public ushort HightAddress
        { get; set; }
        public ushort LowAddress
        { get; set; }
    }

    /// <summary>
    /// 参数回读命令数据类
    /// </summary>
    public class DecodeParamFromScanBoard
    {
        /// <summary>
        /// 读取次数以及需要读取多少组数据
        /// </summary>
        public int ScanCount
        { get; set; }
    }
}
