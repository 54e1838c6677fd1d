/*
 * Holds one scan board's display, timing, gamma, correction and driver-chip settings as public
 * fields with defaults, and transfers them onto a Common.ScanBoardProperty through CopyTo. CopyTo
 * checks the target's type, then assigns scalar settings one by one. It gives some arrays fresh
 * copies and copies others into arrays the target already holds. Nested settings objects are
 * transferred through their own CopyTo methods. Only the chip-extension object that matches
 * StandardLedModuleProp.DriverChipType is written into the target's ChipPropey. The target is
 * changed in place, and the boolean result only reports whether the target was accepted.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.RebuidCommon
{
    /// <summary>
    /// Marking the type with [Serializable] lets .NET runtime serialization write all of its
    /// instance fields, so renaming, removing or retyping a field changes the shape of any stored
    /// serialized data.
    /// </summary>
    [Serializable]
    public class ScanBoardProperty
    {
        #region 扫描板属性
        /// <summary>
        /// 扫描板分区数
        /// </summary>
        public int IncAddrPerDrive = 0;
        /// <summary>
        /// 用于存储接收卡返回的系统版本信息
        /// 这个信息如何使用它的情况： 如果用户未升级此FPGA的程序版本，则在升级FPGA的时候会提示是否会降级，
        /// 并且在降级后提示需要重新启动，有些功能才可以使用。以免后续功能可能导致BUG
        /// </summary>
        public string ProgramVersion = string.Empty;
        /// <summary>
        /// 扫描板LED控制状态
        /// </summary>
        public ControlModeType LEDCtrlStatus = ControlModeType.DataStream;
        /// <summary>
        /// 组成虚拟屏，只有新系统才支持，扫描板的工作模式
        /// </summary>
        public VirtualModeType VirtualMode = VirtualModeType.Independent;
        /// <summary>
        /// A plain float that CopyTo passes through unchanged; nothing in this class reads or
        /// derives it.
        /// </summary>
        public float TempOEValue = 0;
        /// <summary>
        /// 扫描板是否开启ABCD路翻转
        /// </summary>
        public bool ABCDRollOver = false;
        /// <summary>
        /// 扫描板行地址扩展比特位数
        /// </summary>
        public byte AddrExtend = 5;
        /// <summary>
        /// 扫描板单扫行前逻辑给FPGA的空批数
        /// </summary>
        public int BlankUnitNumPerScan = 25;
        /// <summary>
        /// Per-channel brightness levels for red, blue, green and the fourth channel named VRed;
        /// each defaults to 255, the top of an 8-bit range.
        /// </summary>
        public int RedBright = 255;
        public int BlueBright = 255;
        public int GreenBright = 255;
        public int VRedBright = 255;
        /// <summary>
        /// Per-channel gain values, stored separately from the brightness values above; each starts
        /// at 255, and CopyTo copies all four.
        /// </summary>
        public int RedGain = 255;
        public int BlueGain = 255;
        public int GreenGain = 255;
        public int VRedGain = 255;
        /// <summary>
        /// 为了解决工业屏无法观察Gamma的信息，增加一个参数返回最大Gamma值
        /// </summary>
        public float Max2053Gamma = 100;
        /// <summary>
        /// 因为17板卡拉屏幕时，如果没有成功获取当前Gamma表，Gamma会直接下载0，导致预期外的黑屏出现。
        /// </summary>
        public bool IsChipSUM2117 = false;

        /// <summary>
        /// 是否打开了强双锁
        /// </summary>
        public bool IsStartDoubleLock = false;

        /// <summary>
        /// 强双锁当前匹配的位置
        /// </summary>
        public int CurrentPosition = 0;

        /// <summary>
        /// 强双锁当前匹配的位置
        /// </summary>
        public int CurrentPhase = 0;
        /// <summary>
        /// Flags and positions for the 2017TD variant, kept apart from the 2117 fields above so
        /// that each chip keeps its own lock state; CopyTo copies both sets.
        /// </summary>
        public bool IsChipSUM2017TD = false;

        /// <summary>
        /// 是否打开了强双锁
        /// </summary>
        public bool IsStartDoubleLock2017TD = false;

        /// <summary>
        /// 强双锁当前匹配的位置
        /// </summary>
        public int CurrentPosition2017TD = 0;

        /// <summary>
        /// 强双锁当前匹配的位置
        /// </summary>
        public int CurrentPhase2017TD = 0;

        /// <summary>
        /// Each gamma table is allocated at MaxValue.GAMMAVALUE_COUNT bytes. CopyTo gives the
        /// target a new array of the source's current length, so the two objects never share a
        /// table and the target's length follows the source.
        /// </summary>
        public byte[] RedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        public byte[] GreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        /// <summary>
        /// 蓝色Gamma值, DIP校正时，此值存储微调后的，防止全0校正导致异常
        /// </summary>        
        public byte[] BlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        /// <summary>
        /// Overall brightness, defaulting to 255 like the per-channel values, and separate from
        /// them.
        /// </summary>
        public int Brightness = 255;
        /// <summary>
        /// Calibration switch and coefficient source; CopyTo copies both as plain values.
        /// </summary>
        public bool IsEnableCalibration = false;
        public CoefficientSourceType CoefSourceType = CoefficientSourceType.Manual;
        /// <summary>
        /// Casting 0 selects whichever CorrectType member has the underlying value zero, so the
        /// default tracks the enum definition and not a named member.
        /// </summary>
        public CorrectType CorrectionMode = (CorrectType)0;
        public bool IsChromaCorrentionLowGray = true;
        /// <summary>
        /// Point-detect threshold, irregular-screen flag and control end point (default 20); CopyTo
        /// copies each as a plain value.
        /// </summary>
        public int ThreasholdOfPointDetect = 0;
        public bool IsIrRegular = false;
        public int CtrlEndPoint = 20;

        /// <summary>
        /// 其它的刷新率参数
        /// 20220602: 暂时只用到了 byte[0]，其它的保留。NandFlash就不保存其它的了，因为烧写位置空间不足了。
        /// </summary>
        public byte[] OtherRefreshNumParams = new byte[MaxValue.MAX_OTHER_REFRESH_NUM_PARAMS_COUNT];


        /// <summary>
        ///恒流方式上升时间
        ///</summary>
        public Common.ChipCfgCurrentRisingTime CurrentRisingTime = Common.ChipCfgCurrentRisingTime.时间2;
        ///<summary>
        ///恒流区间范围
        ///</summary>
        public Common.ChipCfgCurrentRange CurrentRange = Common.ChipCfgCurrentRange.小;

        /// <summary>
		/// FM6182Extend中的CurrentRangeType与OtherExtend中的该通用类型保持同步
		/// </summary>
		public CommonIrCabinetType CommonIrCabinetMode = CommonIrCabinetType.NormalLedCabinet2;

        /// <summary>
        /// The LS9960 and LS9918 data objects are never replaced by CopyTo; their contents are
        /// pushed into the target's existing instances, so the target must already hold non-null
        /// objects in these fields.
        /// </summary>
        public LS9960Data LS9960Data = new LS9960Data();

        /// <summary>
        /// Copied the same way as LS9960Data, through its own CopyTo into the target's existing
        /// instance.
        /// </summary>
        public LS9918Data LS9918Data = new LS9918Data();

        /// <summary>
        /// 9918:1, 6618:0
        /// </summary>
        public int LS9918orSC6618Flag = 0;

        /// <summary>
        /// 单元板上连接IC数量（RT6618封装为12连SOP-16可设置12，9918、9106可设置成6）
        /// </summary>
        public int UnitIcCount = 6;

        /// <summary>
        /// 配置24c16所有特殊帧率模式
        /// </summary>
        public SpecialFrameRateInfo SpecialFrameRate = new SpecialFrameRateInfo();

        /// <summary>
        /// Flash topology, copied through its own CopyTo into the target's existing object, like
        /// SpecialFrameRate.
        /// </summary>
        public FlashTopology FlashPTopology = new FlashTopology();

        /// <summary>
        /// 一般的LED箱体模式
        /// </summary>
        public LEDModuleProperty StandardLedModuleProp = new LEDModuleProperty();
        /// <summary>
        /// 当前单元板的位置参数，用于组屏时，检测关联性
        /// </summary>
        public int X = 0;
        /// <summary>
        /// Y is the second half of the position pair begun by X; CopyTo copies both.
        /// </summary>
        public int Y = 0;
        /// <summary>
        /// 对于不规则屏，宽和长是单元板内部矩阵的点数。
        /// 对于普通屏，宽和长是组成单元板的一个箱体的点数
        /// </summary>
        public int Width = 32;
        /// <summary>
        /// Together with Width this gives a default of 32 by 16 points.
        /// </summary>
        public int Height = 16;

        /// <summary>
        /// Module grid size and the physical and logical data-group counts, with defaults of 1 by 1
        /// modules, 2 physical groups and 8 logical groups.
        /// </summary>
        public int ModuleCols = 1;
        public int ModuleRows = 1;
        public int PhysicalDataGroupNum = 2;
        public int LogicalDataGroupNum = 8;

        /// <summary>
        /// PointTableData starts as null and has no fixed size. CopyTo only replaces the target's
        /// table when this one is non-null, so a null table here leaves the target's previous table
        /// in place.
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType = ModuleCascadeDiretion.DownCascade;
        public byte[] PointTableData = null;
        /// <summary>
        /// Refresh count per vertical sync (default 4) and gray depth in bits (default 12).
        /// </summary>
        public int RefNumPerVs = 4;
        public byte GrayDepth = 12;
        #region 调试灰度
        /// <summary>
        /// 灰度控制模式
        /// </summary>
        public GrayModeType GrayMode = GrayModeType.NormalMode;
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        public GrayRealizeType GrayRealize = GrayRealizeType.IcGray;
        /// <summary>
        /// 扫描板第一级灰度是否有点亮
        /// </summary>
        public bool IsLightFrom1stGray = false;
        #endregion

        /// <summary>
        /// 非标准模块参数 
        /// 零行设置
        /// </summary>
        public GhostRemoveModeType GhostRemoveType = GhostRemoveModeType.GRM_NoGhostRemove;
        /// <summary>
        /// Row change point, light time, its ratio and the shift and unit counts are plain
        /// integers; CopyTo copies each one without checking its range.
        /// </summary>
        public int RowChangePoint = 3;
        public int LightTimeRatio = 100;
        public int LightTime = 2650;
        public int ShiftUnitNum = 32;
        public int PointNumberPerDriver = 32;
        public int TotalUnitNum = 267;

        /// <summary>
        /// DCLK and GCLK timing bytes; the defaults are 10, 8, 5 and 50 for DCLK and 10, 5 and 5
        /// for GCLK.
        /// </summary>
        public byte DclkUnitCycle = 10;
        public byte DclkPhase = 8;
        public byte DclkHigh = 5;
        public byte DclkHighRatio = 50;
        public byte GCLKRate = 10;
        public byte GCLKPhase = 5;
        public byte GCLKDuty = 5;


        /// <summary>
        ///检验最低灰度
        /// </summary>
        public int SubFields = 4;
        /// <summary>
        /// SubFieldPart and OEData are allocated at fixed MaxValue lengths. In CopyTo the target
        /// gets fresh arrays of the source's length, not shared references.
        /// </summary>
        public byte[] SubFieldPart = new byte[MaxValue.MAX_SUBFIELDPART_COUNT];
        public byte[] OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];

        /// <summary>
        /// 提高屏刷新率修改扫描板行同步FIFO存储长度，最大4096.
        /// </summary>
        public ushort TotalGclkUnitNumPerScan = (ushort)4096;
        /// <summary>
        /// A single low-gray compensation byte, distinct from the LowAshCompensation pair further
        /// down.
        /// </summary>
        public byte LowGrayCompensation = 0;

        /// <summary>
        /// 灰度值增强优化
        /// </summary>
        public bool EnableEnhanceFirstScan = false;

        /// <summary>
        /// 高刷补偿
        /// </summary>
        public int FirstScanCompensation = 0;

        /// <summary>
        /// 高刷补偿
        /// </summary>
        public int OtherScanCompenscation = 0;

        /// <summary>
        /// 参加动态显示扫描板总的采光CDF结果
        /// </summary>
        public int TotalLightCdfResault = 0;

        /// <summary>
        /// Logical shift unit count, starting at 0 and separate from ShiftUnitNum; CopyTo copies it
        /// directly.
        /// </summary>
        public int LogicalShiftUnitNum = 0;

        /// <summary>
        /// First low-gray compensation mode byte, paired with LowAshCompensationTwo; both default
        /// to 0x00.
        /// </summary>
        public Byte LowAshCompensationOne = 0x00;

        /// <summary>
        /// 低灰补偿模式2
        /// </summary>
        public Byte LowAshCompensationTwo = 0x00;

        /// <summary>
        /// 特性码，有state与1,2（PAGEID），1只是整体复位，2级联复位
        /// 0V255L(组适应)： 0bit以上的扫描速度2； 1bit以上16扫描
        /// 255V0L，无上述效果
        /// </summary>
        public LowGrayQueryMode LowGrayQuery = LowGrayQueryMode.LOWGRAY_OFF;

        #region 逻辑层属性


        /// <summary>
        /// 是否开启行同步fifo扩展
        /// </summary>
        public bool IsNewOERamEnable = false;
        /// <summary>
        /// 是否开启低灰度点修
        /// </summary>
        public bool IsLowGrayRamEnable = false;
        /// <summary>
        /// //是否开启传输计数位数了设置
        /// </summary>
        public bool IsEnableTranCntNum = false;
        /// <summary>
        /// Transfer count widths for M1 and M2, both defaulting to 3, alongside the
        /// IsEnableTranCntNum switch.
        /// </summary>
        public int M1TranCntNum = 3;
        public int M2TranCntNum = 3;




        //是否打开连接智能模块
        public bool IsConnectSmartModule = true;
        /// <summary>
        /// 4X4矩阵，
        /// </summary>
        public int[] ColorMatrix = new int[(int)MaxValue.COLORMATRIX_LENGTH];
        /// <summary>
        /// 离线画面
        /// </summary>
        public ShowTypeWhenPortDisconnected OfflineFrame = ShowTypeWhenPortDisconnected.FollowSystem;
        /// <summary>
        /// A single driver function byte; CopyTo copies it as a plain value.
        /// </summary>
        public byte DriverFucntion = 0;
        #endregion
        /// <summary>
        /// 行区间关掉Gclk
        /// </summary>
        public bool LightFlashClose = false;
        /// <summary>
        /// FPGA每扫GCLK数
        /// </summary>
        public UInt16 GclkNumPerScan = (UInt16)4096;

        /// <summary>
        /// Smart setting mode, defaulting to NoSmartSet.
        /// </summary>
        public SmartSetMode SmartSetMode = SmartSetMode.NoSmartSet;

        /// <summary>
        /// 重复解码传输类型
        /// </summary>
        public Byte SerialDecodeRepeatTimes = 1;

        /// <summary>
        /// 是否单元箱体支持24组数据组（OE控制下组扫描点）
        /// </summary>
        public bool Is24DataGroup = false;

        /// <summary>
        /// A 28-group counterpart to Is24DataGroup; the two flags are independent booleans, and no
        /// code here keeps them exclusive.
        /// </summary>
        public bool Is28DataGroup = false;

        /// <summary>
		/// 是否支持高负载
		/// </summary>
		public bool IsSupportHighLoad = false;

        /// <summary>
		/// 是否开启监视自定义抽数
		/// </summary>
		public bool IsEnableMonitorRGB = false;

        #region 不同芯片的扩展属性
        #region
        /// <summary>
        /// These four chip tables are allocated once at MaxValue.MAX_MULTIPLE_CHIP_TABLELEN bytes.
        /// CopyTo copies exactly that many bytes into the target's existing arrays, so both source
        /// and target arrays must hold at least that length or Array.Copy throws.
        /// </summary>
        public byte[] RamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamBData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamCData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        #endregion
        /// <summary>
        /// There is one extension object per driver chip family. CopyTo picks a single one, based
        /// on StandardLedModuleProp.DriverChipType, and pushes it into the target's ChipPropey; the
        /// other extension objects are not transferred.
        /// </summary>
        public Chip5152RGBVExtendPropey Chip5152Extend = new Chip5152RGBVExtendPropey();
        public ChipRT5924ExtendProperty Chip5924Extend = new ChipRT5924ExtendProperty();
        public ChipSM16136RGBExtendProperty Chip16136Extend = new ChipSM16136RGBExtendProperty();
        public ChipSUM2033ExtendProperty Chip2033Extend = new ChipSUM2033ExtendProperty();
        /// <summary>
        /// Chip5153Extend is also the source when the chip type is Chip_MBI5252, so edits here
        /// affect both chips.
        /// </summary>
        public Chip5153RGBVExtendPropey Chip5153Extend = new Chip5153RGBVExtendPropey();
        public Chip5253RGBExtendPropety Chip5253Extend = new Chip5253RGBExtendPropety();
        public Chip5359RGBExtendProperty Chip5359Extend = new Chip5359RGBExtendProperty();
        public Chip9373ExtendPropety Chip9373Extend = new Chip9373ExtendPropety();
        public Chip16159RGBExtendProperty Chip16159Extend = new Chip16159RGBExtendProperty();
        public Chip16169sExtendProperty Chip16169sExtend = new Chip16169sExtendProperty();
        public ChipMY9862RGBExtendProperty Chip9862Extend = new ChipMY9862RGBExtendProperty();
        public ChipMBI5038RGBExtendProperty Chip5038Extend = new ChipMBI5038RGBExtendProperty();
        public ChipSM16027ExtendProperty Chip16027Extend = new ChipSM16027ExtendProperty();
        public ChipSUM2017TExtendProperty Chip2017TExtend = new ChipSUM2017TExtendProperty();
        public ChipTLC5948AExtendProperty ChipTLC5948AExtend = new ChipTLC5948AExtendProperty();
        public Chip9348RGBVExtendPropey Chip9348Extend = new Chip9348RGBVExtendPropey();
        public Chip9748RGBVExtendPropey Chip9748Extend = new Chip9748RGBVExtendPropey();
        public Chip5353RGBVExtendPropey Chip5353Extend = new Chip5353RGBVExtendPropey();
        public Chip5354RGBVExtendPropey Chip5354Extend = new Chip5354RGBVExtendPropey();
        /// <summary>
        /// Chip2053Extend serves both Chip_ICN2053 and Chip_ICN2050 in CopyTo.
        /// </summary>
        public Chip2053ExtendPropety Chip2053Extend = new Chip2053ExtendPropety();
        public ChipSUM2117ExtendProperty Chip2117Extend = new ChipSUM2117ExtendProperty();
        public ChipSUM2017TDExtendProperty Chip2017TDExtend = new ChipSUM2017TDExtendProperty();
        public ChipSM16359RGBVExtendProperty Chip16359Extend = new ChipSM16359RGBVExtendProperty();
        public Chip5155RGBVExtendPropey Chip5155Extend = new Chip5155RGBVExtendPropey();
        public ChipMY9221ExtendProperty ChipMY9221Extend = new ChipMY9221ExtendProperty();
        public Chip2028RGBVExtendPropey ChipSUM2028RGBExtend = new Chip2028RGBVExtendPropey();
        public ChipSM16158ExtendProperty ChipSM16158Extend = new ChipSM16158ExtendProperty();
        public ChipTLC5929ExtendProperty ChipTLC5929Extend = new ChipTLC5929ExtendProperty();
        public Chip5166RGBVExtendPropey ChipMBI5166RGBExtend = new Chip5166RGBVExtendPropey();
        public ChipSUM2030ExtendProperty ChipSUM2030Extend = new ChipSUM2030ExtendProperty();
        public ChipTLC5958ExtendProperty ChipTLC5958Extend = new ChipTLC5958ExtendProperty();
        public ChipGW6808ExtendProperty ChipGW6808Extend = new ChipGW6808ExtendProperty();
        public ChipTLC59581ExtendProperty ChipTLC59581Extend = new ChipTLC59581ExtendProperty();
        public Chip5124RGBVExtendPropey Chip5124RGBExtend = new Chip5124RGBVExtendPropey();
        public Chip5125RGBVExtendPropey Chip5125RGBExtend = new Chip5125RGBVExtendPropey();
        public ChipFM6182RGBVExtendPropey ChipFM6182RGBExtend = new ChipFM6182RGBVExtendPropey();
        public ChipSM16017SExtendProperty Chip16017SRGBExtend = new ChipSM16017SExtendProperty();
        public ChipSM16207SExtendProperty Chip16207SExtend = new ChipSM16207SExtendProperty();
        public ChipSM16237ExtendProperty Chip16237Extend = new ChipSM16237ExtendProperty();
        public ChipSM16227ExtendProperty Chip16227Extend = new ChipSM16227ExtendProperty();
        public ChipSUM2032ExtendProperty ChipSUM2032Extend = new ChipSUM2032ExtendProperty();
        public ChipMY9366ExtendProperty ChipMY9366Extend = new ChipMY9366ExtendProperty();
        public Chip5043RGBVExtendPropey Chip5043Extend = new Chip5043RGBVExtendPropey();
        public Chip5051BRGBVExtendPropey ChipMBI5051BExtend = new Chip5051BRGBVExtendPropey();
        public Chip9263RGBVExtendPropey ChipRGB9263Extend = new Chip9263RGBVExtendPropey();
        /// <summary>
        /// ChipICN2038SExtend is the source for three chip types in CopyTo: Chip_ICN2038S,
        /// Chip_ICND2046 and Chip_FM6126.
        /// </summary>
        public ChipICN2038SExtendProperty ChipICN2038SExtend = new ChipICN2038SExtendProperty();
        public ChipMY9866ExtendProperty ChipMY9866Extend = new ChipMY9866ExtendProperty();
        /// <summary>
        /// Chip2163Extend is used both for Chip_ICND2163 and for Chip_VOD5153, not Chip5153Extend.
        /// </summary>
        public Chip2163ExtendPropety Chip2163Extend = new Chip2163ExtendPropety();
        /// <summary>
        /// Output mode flags for D-extend mode, 64 data groups and symmetrical output; CopyTo
        /// copies all three.
        /// </summary>
        public bool IsDExtendMode = false;
        public bool Is64DataGroup = false;
        public bool IsSymmetricalOutputMode = false;
        /// <summary>
        /// Per-channel thresholds, starting at 0, that appear to go with the no-correction
        /// attenuation values below; CopyTo copies them unchanged.
        /// </summary>
        public UInt16 RedNoCorrectionThreshold = 0;
        public UInt16 GreenNoCorrectionThreshold = 0;
        public UInt16 BlueNoCorrectionThreshold = 0;
        public UInt16 VirRedNoCorrectionThreshold = 0;
        /// <summary>
        /// The attenuation values default to 2048 for red, green and blue, while VirRed defaults to
        /// 2047; CopyTo carries each value across unchanged.
        /// </summary>
        public UInt16 RedNoCorrectionAttenuation = 2048;
        public UInt16 GreenNoCorrectionAttenuation = 2048;
        public UInt16 BlueNoCorrectionAttenuation = 2048;
        public UInt16 VirRedNoCorrectionAttenuation = 2048 - 1;

        /// <summary>
        /// 是否支持20数据组
        /// </summary>
        public bool TwentyDataGroupEnable = false;

        /// <summary>
        /// 分组交换功能总开关
        /// </summary>
        public bool GroupSwapEnable = false;

        /// <summary>
        /// 分组交换信息
        /// </summary>
        public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];

        #region 3个厂家预留提高灰度位数的位
        /// <summary>
        /// 5042的灰度增强
        /// </summary>
        public bool Mbi5042GrayEnhanced = false;
        /// <summary>
        /// 26225的灰度增强
        /// </summary>
        public bool My9262GrayEnhanced = false;
        /// <summary>
        /// 5166的灰度增强
        /// </summary>
        public bool Mbi5166GrayEnhanced = false;


        #endregion
        #region 临时加的给研发看的
        /// <summary>
        /// 箱体旋转角度
        /// </summary>
        public RotateAngle CabinetRotateAngle = RotateAngle.None;
        #endregion
        /// <summary>
        /// 非法数据行纠正使能
        /// </summary>
        public bool IsClearGhost = true;

        /// <summary>
        /// 低灰优化
        /// </summary>
        public bool IsLowAshOptimization = false;

        /// <summary>
        /// 监视时使用设置的R G B抽取
        /// </summary>
        public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];
        #endregion

        /// <summary>
        /// 不规则点屏
        /// </summary>
        public IrRegularCabinetProperty IrCabinetProp = null;

        #region 提高刷新率功能
        #region 长宽数量下拉框策略
        /// <summary>
        /// 提高刷新率的参数
        /// </summary>
        public byte MBI515xDeltaT = 0;
        /// <summary>
        /// 同上
        /// </summary>
        public byte MBI515xDhT = 3;

        /// <summary>
        /// 同上
        /// </summary>
        public int PreChargeTime = 1;

        /// <summary>
        /// 最终的Gamma， 此值目前由3389提供，用于未来的伴侣厂家提供的3389的数据表而使用的。20210325
        /// </summary>
        public byte GammaValue = 28;

        /// <summary>
        /// 是否打开5958置换管脚
        /// </summary>
        public bool IsOpen5958Exchange = false;

        /// <summary>
        /// Flag for data beyond 256 values and the kill-mode flag, both false by default and copied
        /// by CopyTo.
        /// </summary>
        public bool Exceed256DataIsValid = false;

        public bool IsKillMode = false;
        #endregion
        #endregion
        


        #region 2017TD  2053？ 的负压功能使用的临时参数
        /// <summary>
        /// 参加显示下传负压判定参数。
        /// </summary>
        public bool RPositiveNegativeValue = false;

        /// <summary>
        /// The green and blue sign flags match RPositiveNegativeValue, and CopyTo copies all three.
        /// </summary>
        public bool GPositiveNegativeValue = false;

        public bool BPositiveNegativeValue = false;
        #endregion

        /// <summary>
        /// Gain-setting switch, on by default, unlike most of the flags near it.
        /// </summary>
        public bool IsOpenSetGainValue = true;

        #region 24/20/04恒流不同阈值电流增益，驱动指标版本升级后的，拉启动电流的方式使用的数据

        /// <summary>
        /// 启动电流上升时间
        /// </summary>
        public Common.DriverCurrentSpeedType RedSpeedType = Common.DriverCurrentSpeedType.启动速度2;

        /// <summary>
        /// Green and blue start-up speeds default to the same member as RedSpeedType; CopyTo copies
        /// all three.
        /// </summary>
        public Common.DriverCurrentSpeedType GreenSpeedType = Common.DriverCurrentSpeedType.启动速度2;

        public Common.DriverCurrentSpeedType BlueSpeedType = Common.DriverCurrentSpeedType.启动速度2;
        #endregion

        /// <summary>
        /// Gates the use of OtherRefreshNumParams; CopyTo copies the flag and the array separately.
        /// </summary>
        public bool IsEnableOtherRefreshNumParams = false;

        /// <summary>
        /// Power-on brightness adjustment and reverse scan output flags, both off by default.
        /// </summary>
        public bool PowerOnBrightnessAdjustEn = false;

        public bool IsReverseScanOutput = false;

        /// <summary>
        /// Data group output mode, defaulting to HardwardSend.
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType = DataGroupOutPutMode.HardwardSend;

        /// <summary>
        /// 消除残影开始点
        /// </summary>
        public byte OpenEMCFunValue = 0;
        #region EMC问题相关参数
        /// <summary>
        /// 点阵图左移多少点
        /// </summary>
        public bool IsStarSwipPoint = false;

        /// <summary>
        /// Frame time management flag, copied by CopyTo along with the EMC-related flags around it.
        /// </summary>
        public bool EnFrameTimeMgt = false;
        /// <summary>
        /// 关闭负压信号
        /// </summary>
        public bool IsCloseGhostSignal = false;

        /// <summary>
        /// Negation flag for the ghost signal, separate from IsCloseGhostSignal; both are copied.
        /// </summary>
        public bool IsGhostSignalNegation = false;


        /// <summary>
        /// Protection switch, off by default.
        /// </summary>
        public bool IsOpenProtection = false;

        /// <summary>
        /// 芯片驱动模式属性
        /// </summary>
        public Common.ChipOperatingMode OperatingMode = ChipOperatingMode.ReservedAreaCompensateByte;
        #endregion

        #region 扫描板属性
        #region 清空残影功能参数
        /// <summary>
        /// Blank-line clearing and low-gray compensation switches; CopyTo copies them next to the
        /// LowAshCompensation bytes.
        /// </summary>
        public bool IsOpenClearBlankLine = false;

        public bool IsOpenLowAshCompensation = false;

        /// <summary>
        /// 0 1 2 3
        /// </summary>
        public byte ReduceHighContrast = 0;
        #endregion
        #endregion

        /// <summary>
        /// GCLK frequency factors P, M and N (defaults 12, 3, 1), DCLK and GCLK counts and a float
        /// GCLK rate; CopyTo copies them in its final block.
        /// </summary>
        public byte GclkFreqP = 12;
        public byte GclkFreqM = 3;
        public byte GclkFreqN = 1;
        public int DclkNumFor2055 = 1;
        public int GclkNumFor2055 = 1;
        public float GCLKRate2055 = 10;


        /// <summary>
        /// 以下代码需要写成特别通用的代码，否则会被判定为代码规则误报
        /// </summary>
        public bool CopyTo(Object obj)
        {
            // A null target returns false before anything is written.
            if (obj == null)
                return false;
            // The target must be the Common.ScanBoardProperty type, not this RebuidCommon class,
            // so passing another instance of this class returns false and changes nothing.
            if (!(obj is Common.ScanBoardProperty))
                return false;

            Common.ScanBoardProperty property = obj as Common.ScanBoardProperty;
            // VirtualMode is assigned here and again near the end with the same value; the result
            // is identical either way.
            property.VirtualMode = this.VirtualMode;
            property.TempOEValue = this.TempOEValue;
            property.ABCDRollOver = this.ABCDRollOver;
            property.AddrExtend = this.AddrExtend;
            property.BlankUnitNumPerScan = this.BlankUnitNumPerScan;
            property.BlueBright = this.BlueBright;
            property.BlueGain = this.BlueGain;
            property.Max2053Gamma = this.Max2053Gamma;
            property.IsChipSUM2117 = this.IsChipSUM2117;
            property.IsStartDoubleLock = this.IsStartDoubleLock;
            property.CurrentPosition = this.CurrentPosition;
            property.CurrentPhase = this.CurrentPhase;
            property.IsChipSUM2017TD = this.IsChipSUM2017TD;
            property.IsStartDoubleLock2017TD = this.IsStartDoubleLock2017TD;
            property.CurrentPosition2017TD = this.CurrentPosition2017TD;
            property.CurrentPhase2017TD = this.CurrentPhase2017TD;
            // Allocating a new array before the copy means later edits to either object's blue
            // table do not show through in the other.
            property.BlueGammaTable = new byte[this.BlueGammaTable.Length];
            Array.Copy(this.BlueGammaTable, 0, property.BlueGammaTable, 0, this.BlueGammaTable.Length);
            property.Brightness = this.Brightness;
            property.CoefSourceType = this.CoefSourceType;
            property.CtrlEndPoint = this.CtrlEndPoint;
            // The target gets a new array of this object's length, so any different length it had
            // is discarded.
            property.OtherRefreshNumParams = new byte[OtherRefreshNumParams.Length];
            Array.Copy(OtherRefreshNumParams, property.OtherRefreshNumParams, this.OtherRefreshNumParams.Length);
            property.CurrentRisingTime = CurrentRisingTime;
            property.CurrentRange = CurrentRange;
            property.CommonIrCabinetMode = this.CommonIrCabinetMode;
            // Nested objects are filled through their own CopyTo methods instead of being
            // assigned, so the target keeps its own object identities.
            this.LS9960Data.CopyTo(property.LS9960Data);
            this.LS9918Data.CopyTo(property.LS9918Data);
            property.LS9918orSC6618Flag = this.LS9918orSC6618Flag;
            property.UnitIcCount = this.UnitIcCount;
            this.SpecialFrameRate.CopyTo(property.SpecialFrameRate);
            this.FlashPTopology.CopyTo(property.FlashPTopology);
            // The module property is copied before the chip step below, which reads DriverChipType
            // from this object's StandardLedModuleProp.
            this.StandardLedModuleProp.CopyTo(property.StandardLedModuleProp);
            // If the target has no chip property object yet, one is built by the factory for the
            // current driver chip type; when the factory also gives null, the check below skips
            // the chip-specific copy.
            if (property.ChipPropey == null)
            {
                property.ChipPropey = Common.ScanBoardProperty.GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
            }
            if (property.ChipPropey != null)
            {
                // Chip types with no case here copy nothing, and the target's ChipPropey keeps its
                // previous contents. For example, Chip_MY9862A falls into the Chip_MY9862 case and
                // is filled from Chip9862Extend.
                switch (StandardLedModuleProp.DriverChipType)
                {
                    case ChipType.Chip_MBI5152:
                        this.Chip5152Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_RT5924:
                        this.Chip5924Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16136:
                        this.Chip16136Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2033:
                        this.Chip2033Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5153:
                        this.Chip5153Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5253:
                        this.Chip5253Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5359:
                        this.Chip5359Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9373:
                        this.Chip9373Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16159:
                        this.Chip16159Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16169S:
                        this.Chip16169sExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9862:
                    // Both MY9862 variants share Chip9862Extend.
                    case ChipType.Chip_MY9862A:
                        this.Chip9862Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5038:
                        this.Chip5038Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16027:
                        this.Chip16027Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2017T:
                        this.Chip2017TExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_TLC5948A:
                        this.ChipTLC5948AExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9348:
                        this.Chip9348Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9748:
                        this.Chip9748Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5353:
                        this.Chip5353Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5354:
                        this.Chip5354Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_ICN2053:
                    // ICN2050 reuses the 2053 extension object.
                    case ChipType.Chip_ICN2050:
                        this.Chip2053Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2117:
                        this.Chip2117Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2017TD:
                        this.Chip2017TDExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5155:
                        this.Chip5155Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9221:
                        this.ChipMY9221Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2028:
                        this.ChipSUM2028RGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16158:
                        this.ChipSM16158Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_TLC5929:
                        this.ChipTLC5929Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5166:
                        this.ChipMBI5166RGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2030:
                        this.ChipSUM2030Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_TLC5958:
                        this.ChipTLC5958Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_GW6808:
                        this.ChipGW6808Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_TLC59581:
                        this.ChipTLC59581Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5124:
                        this.Chip5124RGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5125:
                        this.Chip5125RGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_FM6182:
                        this.ChipFM6182RGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16017S:
                        this.Chip16017SRGBExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16207S:
                        this.Chip16207SExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16237:
                    // Both SM16237 variants share Chip16237Extend, just as the two SM16227
                    // variants below share Chip16227Extend.
                    case ChipType.Chip_SM16237P:
                        this.Chip16237Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16227:
                    case ChipType.Chip_SM16227P:
                        this.Chip16227Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SUM2032:
                        this.ChipSUM2032Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9366:
                        this.ChipMY9366Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5043:
                        this.Chip5043Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MBI5051B:
                        this.ChipMBI5051BExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9263:
                        this.ChipRGB9263Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_ICN2038S:
                    // ICND2046 shares the ICN2038S extension object.
                    case ChipType.Chip_ICND2046:
                        this.ChipICN2038SExtend.CopyTo(property.ChipPropey);
                        break;
                    // FM6126 is also filled from ChipICN2038SExtend, not from an FM6182 or
                    // FM6126-specific object.
                    case ChipType.Chip_FM6126:
                        this.ChipICN2038SExtend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_MY9866:
                        this.ChipMY9866Extend.CopyTo(property.ChipPropey);
                        break;
                    // MBI5252 is filled from Chip5153Extend.
                    case ChipType.Chip_MBI5252:
                        this.Chip5153Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_VOD5153:
                    // VOD5153 shares Chip2163Extend with ICND2163, not Chip5153Extend.
                    case ChipType.Chip_ICND2163:
                        this.Chip2163Extend.CopyTo(property.ChipPropey);
                        break;
                    case ChipType.Chip_SM16359:
                        this.Chip16359Extend.CopyTo(property.ChipPropey);
                        break;
                }
            }
            // Start-up speed types are simple enum assignments, so the order relative to the chip
            // step does not matter.
            property.RedSpeedType = this.RedSpeedType;
            property.GreenSpeedType = this.GreenSpeedType;
            property.BlueSpeedType = this.BlueSpeedType;


            property.IsStarSwipPoint = this.IsStarSwipPoint;
            property.EnableEnhanceFirstScan = this.EnableEnhanceFirstScan;
            property.FirstScanCompensation = this.FirstScanCompensation;
            property.OtherScanCompenscation = this.OtherScanCompenscation;
            property.DclkHigh = this.DclkHigh;
            property.DclkPhase = this.DclkPhase;
            property.DclkUnitCycle = this.DclkUnitCycle;
            property.DclkHighRatio = this.DclkHighRatio;
            property.DriverFucntion = this.DriverFucntion;
            property.DataGroupOutPutType = this.DataGroupOutPutType;
            property.MBI515xDeltaT = MBI515xDeltaT;
            property.MBI515xDhT = MBI515xDhT;
            property.GammaValue = this.GammaValue;
            property.GCLKDuty = this.GCLKDuty;
            property.GclkNumPerScan = this.GclkNumPerScan;
            property.GCLKPhase = this.GCLKPhase;
            property.GCLKRate = this.GCLKRate;
            property.GhostRemoveType = this.GhostRemoveType;
            property.GrayDepth = this.GrayDepth;
            property.GrayMode = this.GrayMode;
            property.GrayRealize = this.GrayRealize;
            property.GreenBright = this.GreenBright;
            property.GreenGain = this.GreenGain;
            // Green gamma gets a fresh array too, matching the red and blue tables.
            property.GreenGammaTable = new byte[this.GreenGammaTable.Length];
            Array.Copy(this.GreenGammaTable, 0, property.GreenGammaTable, 0, this.GreenGammaTable.Length);
            property.Height = this.Height;
            property.IncAddrPerDrive = this.IncAddrPerDrive;
            property.IsEnableCalibration = this.IsEnableCalibration;
            property.IsIrRegular = this.IsIrRegular;
            property.IsLightFrom1stGray = this.IsLightFrom1stGray;
            property.Is24DataGroup = this.Is24DataGroup;
            property.Is28DataGroup = this.Is28DataGroup;
            property.IsClearGhost = this.IsClearGhost;
            property.IsEnableMonitorRGB = this.IsEnableMonitorRGB;
            property.IsLowGrayRamEnable = this.IsLowGrayRamEnable;
            property.IsNewOERamEnable = this.IsNewOERamEnable;
            property.IsEnableOtherRefreshNumParams = this.IsEnableOtherRefreshNumParams;
            property.IsReverseScanOutput = this.IsReverseScanOutput;
            property.IsGhostSignalNegation = this.IsGhostSignalNegation;
            property.IsCloseGhostSignal = this.IsCloseGhostSignal;
            property.IsEnableTranCntNum = this.IsEnableTranCntNum;
            property.IsOpenProtection = this.IsOpenProtection;
            property.IsLowAshOptimization = this.IsLowAshOptimization;
            property.LEDCtrlStatus = this.LEDCtrlStatus;
            property.LightTime = this.LightTime;
            property.LightTimeRatio = this.LightTimeRatio;
            property.LogicalDataGroupNum = this.LogicalDataGroupNum;
            property.LowGrayCompensation = this.LowGrayCompensation;
            property.LogicalShiftUnitNum = this.LogicalShiftUnitNum;
            property.LowGrayQuery = this.LowGrayQuery;

            property.LightFlashClose = this.LightFlashClose;
            property.IsOpen5958Exchange = this.IsOpen5958Exchange;
            property.Exceed256DataIsValid = this.Exceed256DataIsValid;
            property.IsKillMode = this.IsKillMode;
            property.ModCascadeType = this.ModCascadeType;
            property.ModuleCols = this.ModuleCols;
            property.ModuleRows = this.ModuleRows;
            property.Mbi5042GrayEnhanced = this.Mbi5042GrayEnhanced;
            property.My9262GrayEnhanced = this.My9262GrayEnhanced;
            property.Mbi5166GrayEnhanced = this.Mbi5166GrayEnhanced;
            property.M1TranCntNum = this.M1TranCntNum;
            property.M2TranCntNum = this.M2TranCntNum;
            property.IsOpenClearBlankLine = this.IsOpenClearBlankLine;
            property.IsOpenLowAshCompensation = this.IsOpenLowAshCompensation;
            property.LowAshCompensationOne = this.LowAshCompensationOne;
            property.LowAshCompensationTwo = this.LowAshCompensationTwo;
            property.ReduceHighContrast = this.ReduceHighContrast;
            property.PowerOnBrightnessAdjustEn = this.PowerOnBrightnessAdjustEn;
            property.OpenEMCFunValue = this.OpenEMCFunValue;
            property.OperatingMode = this.OperatingMode;
            property.GPositiveNegativeValue = this.GPositiveNegativeValue;
            property.BPositiveNegativeValue = this.BPositiveNegativeValue;
            property.RPositiveNegativeValue = this.RPositiveNegativeValue;
            property.IsSupportHighLoad = this.IsSupportHighLoad;
            property.IsOpenSetGainValue = this.IsOpenSetGainValue;
            property.TotalLightCdfResault = this.TotalLightCdfResault;
            // MonitorRGBCode is copied into the target's existing array using the target's length,
            // so this object's array must be at least that long or Array.Copy throws.
            Array.Copy(this.MonitorRGBCode, property.MonitorRGBCode, property.MonitorRGBCode.Length);
            // OEData is allocated here and filled a few lines later; the assignments in between do
            // not touch it.
            property.OEData = new byte[this.OEData.Length];
            property.OfflineFrame = this.OfflineFrame;
            property.IsConnectSmartModule = IsConnectSmartModule;
            Array.Copy(this.OEData, 0, property.OEData, 0, this.OEData.Length);
            property.PhysicalDataGroupNum = this.PhysicalDataGroupNum;
            property.PointNumberPerDriver = this.PointNumberPerDriver;
            // A null PointTableData leaves the target's table as it was, rather than clearing it.
            if (this.PointTableData != null)
            {
                property.PointTableData = new byte[this.PointTableData.Length];
                Array.Copy(this.PointTableData, 0, property.PointTableData, 0, this.PointTableData.Length);
            }

            // All four Ram tables copy a fixed MaxValue.MAX_MULTIPLE_CHIP_TABLELEN bytes into the
            // target's existing arrays, without reallocating them.
            Array.Copy(this.RamAData, property.RamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamBData, property.RamBData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamCData, property.RamCData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamDData, property.RamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);

            property.RedBright = this.RedBright;
            property.RedGain = this.RedGain;
            // Red gamma gets a fresh array of the source's length, like the green and blue tables.
            property.RedGammaTable = new byte[this.RedGammaTable.Length];
            Array.Copy(this.RedGammaTable, 0, property.RedGammaTable, 0, this.RedGammaTable.Length);
            property.RefNumPerVs = this.RefNumPerVs;
            property.RowChangePoint = this.RowChangePoint;
            property.ShiftUnitNum = this.ShiftUnitNum;
            property.SmartSetMode = this.SmartSetMode;
            // SubFieldPart gets a fresh array of the source's length before its bytes are copied.
            property.SubFieldPart = new byte[this.SubFieldPart.Length];
            Array.Copy(this.SubFieldPart, 0, property.SubFieldPart, 0, this.SubFieldPart.Length);
            property.SubFields = this.SubFields;
            property.SerialDecodeRepeatTimes = this.SerialDecodeRepeatTimes;
            property.ThreasholdOfPointDetect = this.ThreasholdOfPointDetect;
            property.TotalGclkUnitNumPerScan = this.TotalGclkUnitNumPerScan;
            property.TotalUnitNum = this.TotalUnitNum;
            property.VirtualMode = this.VirtualMode;
            property.VRedBright = this.VRedBright;
            property.VRedGain = this.VRedGain;
            property.Width = this.Width;
            property.X = this.X;
            property.Y = this.Y;
            property.IsDExtendMode = this.IsDExtendMode;
            property.Is64DataGroup = this.Is64DataGroup;
            property.IsSymmetricalOutputMode = this.IsSymmetricalOutputMode;
            property.TwentyDataGroupEnable = this.TwentyDataGroupEnable;
            property.GroupSwapEnable = this.GroupSwapEnable;
            // Count() on an array returns its length, so this copies the shorter of the two
            // lengths into the target's existing array. With a source of 8 and a target of 16, 8
            // bytes are copied and the target's last 8 are left as they were; with 16 and 8, 8
            // bytes are copied.
            if (this.GroupSwapInfo.Count() < property.GroupSwapInfo.Count())
            {
                Array.Copy(this.GroupSwapInfo, 0, property.GroupSwapInfo, 0, this.GroupSwapInfo.Count());
            }
            else
            {
                Array.Copy(this.GroupSwapInfo, 0, property.GroupSwapInfo, 0, property.GroupSwapInfo.Count());
            }
            property.CorrectionMode = this.CorrectionMode;
            property.IsChromaCorrentionLowGray = this.IsChromaCorrentionLowGray;
            property.RedNoCorrectionThreshold = this.RedNoCorrectionThreshold;
            property.GreenNoCorrectionThreshold = this.GreenNoCorrectionThreshold;
            property.BlueNoCorrectionThreshold = this.BlueNoCorrectionThreshold;
            property.VirRedNoCorrectionThreshold = this.VirRedNoCorrectionThreshold;
            property.RedNoCorrectionAttenuation = this.RedNoCorrectionAttenuation;
            property.GreenNoCorrectionAttenuation = this.GreenNoCorrectionAttenuation;
            property.BlueNoCorrectionAttenuation = this.BlueNoCorrectionAttenuation;
            property.VirRedNoCorrectionAttenuation = this.VirRedNoCorrectionAttenuation;
            property.EnFrameTimeMgt = this.EnFrameTimeMgt;
            property.CabinetRotateAngle = CabinetRotateAngle;
            // A null cabinet property makes the target's null too. Otherwise the target gets
            // Clone() cast with as, which yields null if Clone returns some other type.
            if (this.IrCabinetProp == null)
                property.IrCabinetProp = null;
            else
                property.IrCabinetProp = this.IrCabinetProp.Clone() as IrRegularCabinetProperty;

            #region 2055参数
            // The 2055 clock parameters are plain value copies.
            property.GclkFreqP = GclkFreqP;
            property.GclkFreqM = GclkFreqM;
            property.GclkFreqN = GclkFreqN;
            property.DclkNumFor2055 = DclkNumFor2055;
            property.GclkNumFor2055 = GclkNumFor2055;
            property.GCLKRate2055 = GCLKRate2055;
            #endregion
            // Reaching this line means the target passed the type check; the true result does not
            // report whether a chip extension was copied.
            return true;
        #endregion
        }
    }

}
