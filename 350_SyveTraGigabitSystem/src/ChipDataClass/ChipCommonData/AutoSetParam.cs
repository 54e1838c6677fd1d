using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 智能设置参数类
    /// </summary>
    public class AutoSetParam
    {
        /// <summary>
        /// 屏驱动芯片型号
        /// </summary>
        public ScreenDriveType ScrDriveType { get; set; }

        /// <summary>
        /// 行列数
        /// </summary>
        public byte SerialColorNum { get; set; }

        /// <summary>
        /// 每个灯使用的位数
        /// </summary>
        public byte SerialDotsNumPerColor { get; set; }

        /// <summary>
        /// 数据板上摆放的屏体箱体端口列数
        /// </summary>
        public byte PixColsInMod { get; set; }

        /// <summary>
        /// 数据板上摆放的屏体箱体端口行数
        /// </summary>
        public byte PixRowsInMod { get; set; }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType { get; set; }

        /// <summary>
        /// OE信号类型
        /// </summary>
        public OEPolarityType OEPolarityType { get; set; }

        /// <summary>
        /// 解码类型
        /// </summary>
        public DecodeType DecodeType { get; set; }

        /// <summary>
        /// 数据组
        /// </summary>
        public byte DataGroup { get; set; }

        /// <summary>
        /// 重复入数
        /// </summary>
        public byte EnterRepeatTimes { get; set; }

        /// <summary>
        /// 点数上板情况-浪涌列数，客户多投部分，则修改，若没有多投或少投，则是7*驱动颗数
        /// </summary>
        public int ScannerLoadColumn { get; set; }

        /// <summary>
        /// 点数上板情况-浪涌行数，客户多投部分，则修改，若没有多投或少投，则是7*驱动颗数
        /// </summary>
        public int ScannerLoadRow { get; set; }

        /// <summary>
        /// 模组级联方向
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType { get; set; }

        /// <summary>
        /// 数据组输出模式
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType { get; set; }

        /// <summary>
        /// 是否设置鬼影信号
        /// </summary>
        public bool IsGhostSignalNegation { get; set; }

        /// <summary>
        /// 智能设置运行模式
        /// </summary>
        public SmartSetRunMode SmartSetRunMode { get; set; }

        /// <summary>
        /// 是否常规模组（用于==>===寄存器设置）
        /// </summary>
        public bool IsNornalModule { get; set; }

        /// <summary>
        ///  单驱驱动颗数
        /// </summary>
        public int DriverNumPerColor { get; set; }

        /// <summary>
        /// 智能设置模式
        /// </summary>
        public SmartSetMode SmartSetMode { get; set; }

        /// <summary>
        /// 时钟扩展
        /// </summary>
        public byte AddrExtend { get; set; }

        /// <summary>
        /// 边际校正下发的4个寄存器的值（按设计发下的顺序）
        /// </summary>
        public byte[] ScanABCDCode { get; set; }

        /// <summary>
        /// 每个灯的子场信息
        /// </summary>
        public byte[] SubFieldList { get; set; }

        /// <summary>
        /// 显示刷新率
        /// </summary>
        public float FieldRate { get; set; }

        /// <summary>
        /// 芯片信息，获取芯片型号、PWMWidth、IC支持的Deadtime
        /// </summary>
        public ChipInfoBase ChipInfo { get; set; }

        /// <summary>
        /// 一次性优化表中一个桢率刷新率等级的总点数
        /// </summary>
        public int TotalPointInTable { get; set; }

        /// <summary>
        /// 是否盒式软件
        /// </summary>
        public bool IsSimplyMode { get; set; }

        /// <summary>
        /// 是否新pcb板
        /// </summary>
        public bool IsNewPcbVersion { get; set; }

        /// <summary>
        /// 芯片IP设置
        /// </summary>
        public int ChipIP { get; set; }

        /// <summary>
        /// 逻辑列数
        /// </summary>
        public byte LogicalPixColsInMod { get; set; }

        /// <summary>
        /// 逻辑行数
        /// </summary>
        public byte LogicalPixRowsInMod { get; set; }

        /// <summary>
        /// 一扫道数
        /// </summary>
        public byte OneScanLightNum { get; set; }

        /// <summary>
        /// 内部驱动芯片
        /// </summary>
        public bool IntegratedRCChip { get; set; }

        /// <summary>
        /// 64组时，新协议2201(5.4)及以后改为部分时钟微调
        /// </summary>
        public byte Reg0xSixteenToCalGrayClock { get; set; }

        /// <summary>
        /// 灯是行/列
        /// </summary>
        public byte LightRowsOrColum { get; set; }
    }
}
