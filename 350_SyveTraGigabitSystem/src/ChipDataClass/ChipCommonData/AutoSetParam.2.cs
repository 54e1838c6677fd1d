using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 自动设置中所需参数
    /// </summary>
    public class AutoSetParam
    {
        /// <summary>
        /// 点阵屏驱动IC默认工作方式 
        /// 0x00 通用驱动IC   0x01 恒流驱动IC   0x02 灰度驱动IC 0x03--0xFF保留
        /// </summary>
        public ScreenDriveType ScrDriveType { get; set; }


        /// <summary>
        /// 某一个颜色分几次发送，结合DotsNumPerSerial使用
        /// </summary>
        public byte SerialColorNum { get; set; }

        /// <summary>
        /// 一次发送几个点，结合SerialColorNum使用
        /// </summary>
        public byte SerialDotsNumPerColor { get; set; }

        /// <summary>
        /// 物理模组 x 方向大小，
        /// </summary>
        public byte PixColsInMod { get; set; }

        /// <summary>
        /// 物理模组 y 方向大小，
        /// </summary>
        public byte PixRowsInMod { get; set; }

        /// <summary>
        /// 点扫类型
        /// </summary>
        public ScanType ScanType { set; get; }

        /// <summary>
        /// OE输出极性
        /// </summary>
        public OEPolarityType OEPolarityType { get; set; }

        /// <summary>
        /// 解码方式
        /// 0x00 直接输出
        /// 0x01 138译码
        /// 0x02 595译码 
        /// 0x03-0xFF保留
        /// </summary>
        public DecodeType DecodeType { get; set; }

        /// <summary>
        /// 屏体广义像素输出数据组数
        /// 0x00 1组  0x01 2组  0x02 4组  0x03 8组  0x04 16组  0x05-0x1F保留
        /// </summary>
        public byte DataGroup { get; set; }

        /// <summary>
        /// 当扫描方式为跨二行/跨四行/跨八行的课室屏，需设置输出方式3~7种进入状态下控制时序输出次数的寄存器值
        /// </summary>
        public byte EnterRepeatTimes { get; set; }

        /// <summary>
        /// 屏体逻辑结构 1行 3列
        /// </summary>
        public int ScannerLoadColumn { set; get; }

        /// <summary>
        /// 屏体逻辑结构 1行 3列
        /// </summary>
        public int ScannerLoadRow { set; get; }

        /// <summary>
        /// 级联方式
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType { get; set; }
        /// <summary>
        /// 数据组输出方式
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType { get; set; }

        /// <summary>
        /// Copied unchanged into ScanBoardProperty.IsGhostSignalNegation by FillScanBdPropBase.
        /// </summary>
        public bool IsGhostSignalNegation { get; set; }

        /// <summary>
        /// 控制和动态码的信号模式设定
        /// </summary>
        public SmartSetRunMode SmartSetRunMode { get; set; }

        /// <summary>
        /// Selects the TotalPointInTable formula in CalculateAfterScanCount: true derives it from
        /// module size, false from driver chip count.
        /// </summary>
        public bool IsNornalModule { get; set; }

        /// <summary>
        /// Narrowed to a byte when stored as ChipNumber, so values above 255 wrap; also multiplies
        /// the channel count in the custom point calculation.
        /// </summary>
        public int DriverNumPerColor { get; set; }

        public SmartSetMode SmartSetMode { get; set; }

        public byte AddrExtend { get; set; }

        /// <summary>
        /// Not read by FillScanBdPropBase, which rebuilds the ABCD codes from the decode type
        /// instead.
        /// </summary>
        public byte[] ScanABCDCode { get; set; }

        public byte[] SubFieldList { get; set; }

        public float FieldRate { get; set; }

        /// <summary>
        /// 点扫描点数 
        /// </summary>
        public int TotalPointInTable { get; set; }

        /// <summary>
        /// 是否是首次打开工程
        /// </summary>
        public bool IsSimplyMode { get; set; }
        /// <summary>
        /// 青云和蝶变使用 拓蓝3不需要送P
        /// </summary>
        public bool IsNewPcbVersion { get; set; }

        /// <summary>
        /// Can be left null; none of the shown code reads it.
        /// </summary>
        public ChipInfoBase ChipInfo { get; set; }
        /// <summary>
        /// 获取接收卡IP
        /// </summary>
        public int ChipIP { get; set; }

        /// <summary>
        /// 实际发送的点数
        /// </summary>
        public byte LogicalPixColsInMod { set; get; }

        /// <summary>
        /// 过驱动 默认3 级联收发可能在到6
        /// </summary>
        public byte LogicalPixRowsInMod { set; get; }

        /// <summary>
        /// 4026 4338控制和动态码时序用到
        /// </summary>
        public byte OneScanLightNum { set; get; }
    }
}
