/*
 * Holds one scan board's full hardware parameter set and converts it to and from the fixed-offset
 * parameter table sent to the hardware. ToArray starts from a table filled with 0xFF and writes
 * fields at fixed offsets, often packing flags into bits or nibbles. It then merges per-chip
 * register groups, built by ChipRegistorConfigFactory, with their masks, and near the end lets the
 * chip and decode-chip extension objects overwrite their own bytes. FromArray reads the same
 * offsets back, resolving the driver chip first because ChipPropey and many later branches depend
 * on it. The nested decorator classes look up new-style chip data through ChipDataMaker, and the
 * constructor, the DriverChipType change handler and FromArray use them to keep the extension
 * objects matched to StandardLedModuleProp; CopyTo and Clone duplicate the object, and GetGrayBit
 * reads a chip's gray bit from a spreadsheet through NPOI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.PortStatus;
using System.IO;
using Nova.CommonClass;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using SyveTra.GigabitSystem.ChipMaker;
using ChipDomainHWCore;

namespace SyveTra.GigabitSystem.Common
{
	/// <summary>
	/// 硬件设置类
	/// </summary>
	[Serializable]
	public class ScanBoardProperty : ICopy, ICloneable
	{
		#region 与协议对应的硬件属性

		/// <summary>
		/// Written to table byte 400 only when the decode type is ICND2046, and FromArray reads it
		/// back from the same byte under the same condition; for SM16136 decode, byte 400 carries
		/// StartScan4 instead.
		/// </summary>
		public byte OddEvenScan { get; set; }
		#endregion

		/// <summary>
		/// Not part of the parameter table built by ToArray; CopyTo carries it to the target
		/// unchanged.
		/// </summary>
		public int IncAddrPerDrive;

		/// <summary>
		/// Chip decorator for the current driver chip, rebuilt by the constructor, the
		/// DriverChipType change handler, FromArray and GetChipPropertyByChipTypeNew. ToArray
		/// checks its IsNewChip flag before letting ChipPropey write chip-specific bytes, so it
		/// must describe the same chip as ChipPropey.
		/// </summary>
		private ScanBoardPropertyDecorate _decorate;

		/// <summary>
		/// Decode-chip decorator; ToArray only lets DecodeChipParamExtendProp write its bytes when
		/// this reports a new decode chip. GetDecodeChipProp replaces it as a side effect, and that
		/// includes the call CopyTo makes on the source object.
		/// </summary>
		private DecodeChipParamDecorate _decodeChipDecorate;

		/// <summary>
		/// 配置文件版本
		/// </summary>
		public string NewRcfgxVersion = "2.0";
		/// <summary>
		/// 是否支持扩展属性
		/// </summary>
		public bool IsSupportExtendProperty { get; set; } = true;
		/// <summary>
		/// RCFGX 版本
		/// </summary>
		public string RCFGXVersion = "未知";
		/// <summary>
		/// 程序版本号
		/// </summary>
		public string ProgramVersion = string.Empty;
		/// <summary>
		/// 配置文件版本
		/// </summary>
		public ConfigFileVersionInfo ConfigFileVersion = new ConfigFileVersionInfo();
		/// <summary>
		/// CT8805集成拓扑返回逻辑状态
		/// </summary>
		public ControlModeType LEDCtrlStatus = ControlModeType.Normal;

		/// <summary>
		/// 硬件虚拟模式
		/// </summary>
		public VirtualModeType VirtualMode = VirtualModeType.Normal;

		/// <summary>
		/// Gamma等级
		/// </summary>
		public byte GammaValue = 28;

		/// <summary>
		/// Not written to the parameter table here; only CopyTo carries it across.
		/// </summary>
		public bool isSupportMulticolorGamma = false;

		/// <summary>
		/// 红色数据组Gamma方程序号
		/// </summary>
		public byte[] RedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 绿色数据组Gamma方程序号
		/// </summary>
		public byte[] GreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 蓝色数据组Gamma方程序号
		/// </summary>
		public byte[] BlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 延长的红色gamma表
		/// </summary>
		public byte[] ExtendRedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 延长的绿色gamma表
		/// </summary>
		public byte[] ExtendGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 延长的蓝色gamma表
		/// </summary>
		public byte[] ExtendBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

		/// <summary>
		/// 新gamma表模式
		/// </summary>
		public byte[] NewGammaTable = null;

		/// <summary>
		/// 视频处理器模式
		/// </summary>
		public byte VedioMode = 0;

		/// <summary>
		/// 亮度值
		/// </summary>
		public int Brightness = 255;

		/// <summary>
		/// 红色亮度
		/// </summary>
		public int RedBright = 255;

		/// <summary>
		/// 蓝色亮度
		/// </summary>
		public int BlueBright = 255;

		/// <summary>
		/// 绿色亮度
		/// </summary>
		public int GreenBright = 255;

		/// <summary>
		/// 虚拟红色亮度
		/// </summary>
		public int VRedBright = 255;

		/// <summary>
		/// 红色Gain
		/// </summary>
		public int RedGain = 255;

		/// <summary>
		/// 蓝色Gain
		/// </summary>
		public int BlueGain = 255;

		/// <summary>
		/// 绿色Gain
		/// </summary>
		public int GreenGain = 255;

		/// <summary>
		/// 虚拟红色Gain
		/// </summary>
		public int VRedGain = 255;

		/// <summary>
		/// 校正开关
		/// </summary>
		public bool IsEnableCalibration = false;

		/// <summary>
		/// 系数来源类型
		/// </summary>
		public CoefficientSourceType CoefSourceType
			= CoefficientSourceType.Read_From_Cabnet;

		/// <summary>
		/// 色彩还原方案
		/// </summary>
		public CorrectType CorrectionMode = CorrectType.Normal;

		/// <summary>
		/// 色朴方案下色度校正低灰度优化
		/// </summary>
		public bool IsChromaCorrentionLowGray = true;

		/// <summary>
		/// 色度校正系数类型
		/// </summary>
		public CoefType CoefTypeMode = CoefType.Monitor;

		/// <summary>
		/// 单点时，灯检测值
		/// </summary>
		public int ThreasholdOfPointDetect = 0;

		/// <summary>
		/// 不规则机箱资源共享
		/// </summary>
		public bool IsIrRegular = false;

		/// <summary>
		/// 标准单元板属性
		/// </summary>
		public LEDModuleProperty StandardLedModuleProp
			= new LEDModuleProperty();

		public int X = 0;
		public int Y = 0;

		/// <summary>
		/// 单元板宽度
		/// </summary>
		public int Width = 32;

		/// <summary>
		/// 单元板高度
		/// </summary>
		public int Height = 16;

		/// <summary>
		/// 箱体中单元板列数
		/// </summary>
		public int ModuleCols = 1;

		/// <summary>
		/// 箱体中单元板行数
		/// </summary>
		public int ModuleRows = 1;

		/// <summary>
		/// 物理数据组组数
		/// </summary>
		public int PhysicalDataGroupNum = 2;

		/// <summary>
		/// 逻辑数据组组数
		/// </summary>
		public int LogicalDataGroupNum = 8;

		/// <summary>
		/// 箱体中单元板的级联方向
		/// </summary>
		public ModuleCascadeDiretion ModCascadeType
			= ModuleCascadeDiretion.RowCascading;
		/// <summary>
		///  数据组兑换数据
		/// </summary>
		public string CoordinateForCabinetJsonStr = null;
		/// <summary>
		/// 单双点表数据
		/// </summary>
		public byte[] PointTableData = null;

		/// <summary>
		/// 单场的刷新次数
		/// </summary>
		public int RefNumPerVs = 4;

		/// <summary>
		/// 灰度深度
		/// </summary>
		public byte GrayDepth = 12;

		/// <summary>
		/// 灰度方式模式
		/// </summary>
		public GrayModeType GrayMode = GrayModeType.ByFrame;

		/// <summary>
		/// 灰阶实现类型
		/// </summary>
		public GrayRealizeType GrayRealize = GrayRealizeType.Normal;

		/// <summary>
		/// 是否使第一级灰阶可以点亮
		/// </summary>
		public bool IsLightFrom1stGray = false;

		/// <summary>
		/// Only carried across by CopyTo; ToArray and FromArray do not touch it.
		/// </summary>
		public bool IsSM5266Decode = false;
		/// <summary>
		/// 线扫时间
		/// </summary>
		public int LineScanTime = 5;

		/// <summary>
		/// 鬼影消除方式
		/// </summary>
		public GhostRemoveModeType GhostRemoveType = GhostRemoveModeType.Close;

		/// <summary>
		/// 每扫消隐移位单元数
		/// </summary>
		public int BlankUnitNumPerScan = 25;

		/// <summary>
		/// 行切换点
		/// </summary>
		public int RowChangePoint = 3;

		/// <summary>
		/// LAT延时
		/// </summary>
		public int LatDelay = 0;

		/// <summary>
		/// 微余辉
		/// </summary>
		public int TinyLineFeedMoment = 2;

		/// <summary>
		/// 亮度精确化比例系数
		/// </summary>
		public int LightTimeRatio = 100;

		/// <summary>
		/// 发光时间
		/// </summary>
		public int LightTime = 2650;

		/// <summary>
		/// 发光时间2
		/// </summary>
		public int LightTimeNum2 = 2650;

		/// <summary>
		/// 每扫移位单元数
		/// </summary>
		public int ShiftUnitNum = 32;

		/// <summary>
		/// 每驱动IC处理的点数
		/// </summary>
		public int PointNumberPerDriver = 32;

		/// <summary>
		/// 总移位单元数
		/// </summary>
		public int TotalUnitNum = 267;

		/// <summary>
		/// DCLK移位信号周期
		/// </summary>
		public byte DclkUnitCycle = 10;

		/// <summary>
		/// DCLK上升沿离2倍象素信号周期的距离
		/// </summary>
		public byte DclkPhase = 2;

		/// <summary>
		/// 移位时钟高电平数
		/// </summary>
		public byte DclkHigh = 5;

		/// <summary>
		/// GCLK象素信号周期
		/// </summary>
		public byte DclkHighRatio = 50;

		/// <summary>
		/// GCLK象素信号周期
		/// </summary>
		public byte GCLKRate = 10;

		/// <summary>
		/// GCLK上升沿离2倍象素信号周期的距离
		/// </summary>
		public byte GCLKPhase = 5;

		/// <summary>
		/// GCLK脉冲宽度
		/// </summary>
		public byte GCLKDuty = 5;

		/// <summary>
		/// 控制码预留量
		/// </summary>
		public int CtrlEndPoint = 20;

		/// <summary>
		/// 微余辉
		/// </summary>
		public int TinyAfterglowMoment = 0;

		/// <summary>
		/// 子场数目
		/// </summary>
		public int SubFields = 4;

		/// <summary>
		/// 子场分配
		/// </summary>
		public byte[] SubFieldPart = new byte[MaxValue.MAX_SUBFIELDPART_COUNT];

		/// <summary>
		/// OE控制码
		/// </summary>
		public byte[] OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];

		/// <summary>
		/// 每扫时钟周期数
		/// </summary>
		public ushort TotalGclkUnitNumPerScan = 4096;

		/// <summary>
		/// 低灰补偿
		/// </summary>
		public byte LowGrayCompensation = 0;

		/// <summary>
		/// ADDR扩展
		/// </summary>
		public byte AddrExtend = 5;

		/// <summary>
		/// 最大亮度
		/// </summary>
		public int TotalLightCdfResault = 65535;

		/// <summary>
		/// 逻辑移位单元数
		/// </summary>
		public int LogicalShiftUnitNum = 128;

		/// <summary>
		/// 低灰查询模式
		/// </summary>
		public LowGrayQueryMode LowGrayQuery = LowGrayQueryMode.BlauckPrime;

		/// <summary>
		/// 新OE RAM模式
		/// </summary>
		public bool IsNewOERamEnable = false;

		/// <summary>
		/// 低灰优化
		/// </summary>
		public bool IsLowGrayRamEnable = false;

		/// <summary>
		/// 传统前寄模式
		/// </summary>
		public bool IsEnableTranCntNum = false;

		/// <summary>
		/// MBI第一次发送数据建立时间
		/// </summary>
		public int M1TranCntNum = 3;

		/// <summary>
		/// MBI第二次发送数据建立时间
		/// </summary>
		public int M2TranCntNum = 3;

		/// <summary>
		/// OE调白
		/// </summary>
		public float TempOEValue = 0f;

		/// <summary>
		/// 是否链接智能模块
		/// </summary>
		public bool IsConnectSmartModule = true;

		/// <summary>
		/// 是否连接总线检测器
		/// </summary>
		public bool IsConnectHubMonitor = false;

		/// <summary>
		/// 矩阵系数
		/// </summary>
		public int[] ColorMatrix = new int[(int)MaxValue.COLORMATRIX_LENGTH];

		/// <summary>
		/// 带载异常时输出
		/// </summary>
		public ShowTypeWhenPortDisconnected OfflineFrame = ShowTypeWhenPortDisconnected.BlackOut;

		/// <summary>
		/// 驱动器功能设定
		/// </summary>
		public byte DriverFucntion = (byte)(0x00);
		/// <summary>
		/// ABCD是否开启镜像翻转
		/// </summary>
		public bool ABCDRollOver = false;

		/// <summary>
		/// 增加扫描顺序使能
		/// </summary>
		public bool ScanSequenceAdjustEn = false;

		/// <summary>
		/// 亮灯数据时间关闭、
		/// </summary>
		public bool LightFlashClose = false;

		/// <summary>
		/// 每扫时钟数
		/// </summary>
		public ushort GclkNumPerScan = 4096;

		/// <summary>
		/// 智能设置模式
		/// </summary>
		public SmartSetMode SmartSetMode = SmartSetMode.Normal;

		/// <summary>
		/// 特定数据
		/// </summary>
		public byte[] RamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];

		/// <summary>
		/// 特定数据
		/// </summary>
		public byte[] RamBData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];

		/// <summary>
		/// 特定数据
		/// </summary>
		public byte[] RamCData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];

		/// <summary>
		/// 特定数据
		/// </summary>
		public byte[] RamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
		/// <summary>
		/// 智能模组Ram数据
		/// </summary>
		public byte[] ICRamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
		/// <summary>
		/// 智能模组Ram数据
		/// </summary>
		public byte[] ICRamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];

		/// <summary>
		/// 逻辑数据组数大于等于32
		/// </summary>
		public bool IsDExtendMode = false;
		/// <summary>
		/// 是否是强制64数据组
		/// </summary>
		public bool Is64DataGroup = false;
		/// <summary>
		/// 对称输出模式
		/// </summary>
		public bool IsSymmetricalOutputMode = false;

		/// <summary>
		/// 门限值设置是否使能
		/// </summary>
		public bool IsNoCorrectionThresholdEable = true;

		/// <summary>
		/// 无校正红色门限值
		/// </summary>
		public ushort RedNoCorrectionThreshold = 0;

		/// <summary>
		/// 无校正绿色门限值
		/// </summary>
		public ushort GreenNoCorrectionThreshold = 0;

		/// <summary>
		/// 无校正蓝色门限值
		/// </summary>
		public ushort BlueNoCorrectionThreshold = 0;

		/// <summary>
		/// 无校正虚拟值门限值
		/// </summary>
		public ushort VirRedNoCorrectionThreshold = 0;

		/// <summary>
		/// 无校正红色系数衰减
		/// </summary>
		public ushort RedNoCorrectionAttenuation = 2048;

		/// <summary>
		/// 无校正绿色系数衰减
		/// </summary>
		public ushort GreenNoCorrectionAttenuation = 2048;

		/// <summary>
		/// 无校正蓝色系数衰减
		/// </summary>
		public ushort BlueNoCorrectionAttenuation = 2048;

		/// <summary>
		/// 无校正虚拟值系数衰减
		/// </summary>
		public ushort VirRedNoCorrectionAttenuation = 2048;

		/// <summary>
		/// 20数据组交换
		/// </summary>
		public bool TwentyDataGroupEnable = false;

		/// <summary>
		/// 数据组位置交换使能
		/// </summary>
		public bool GroupSwapEnable = false;

		/// <summary>
		/// 数据组交换信息
		/// </summary>
		public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];

		/// <summary>
		/// 监控位置交换使能
		/// </summary>
		public bool MonitorGroupSwapEnable = false;

		/// <summary>
		/// 数据组监控交换信息
		/// </summary>
		public byte[] MonitorGroupSwapInfo = new byte[MaxValue.MAX_MONITOR_DATAGROUP];

		/// <summary>
		/// 5042/9362 mbi5042灰度增强 my9262灰度增强 
		/// </summary>
		public bool Mbi5042GrayEnhanced = false;

		/// <summary>
		/// 5042/9362 My9262灰度增强
		/// </summary>
		public bool My9262GrayEnhanced = false;

		/// <summary>
		/// MBI5166,My9266灰度增强
		/// </summary>
		public bool Mbi5166GrayEnhanced = false;
		/// <summary>
		/// 箱体旋转角度
		/// </summary>
		public RotateAngle CabinetRotateAngle
			= RotateAngle.Rotate_Zero;

		/// <summary>
		/// 是否开启鬼影消除
		/// </summary>
		public bool IsClearGhost = true;

		/// <summary>
		/// 是否开启低ASH优化
		/// </summary>
		public bool IsLowAshOptimization = false;
		/// <summary>
		/// 是否使用采集板RGB参数
		/// </summary>
		public bool IsEnableMonitorRGB = false;

		/// <summary>
		/// 记录监测开机选择的RGB编码值
		/// </summary>
		public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];

		/// <summary>
		/// 数据组译码重复次数
		/// </summary>
		public byte SerialDecodeRepeatTimes = 1;
		/// <summary>
		/// 是否24点串译码模式
		/// </summary>
		public bool Is24DataGroup = false;
		/// <summary>
		/// 是否28点串译码模式
		/// </summary>
		public bool Is28DataGroup = false;
		/// <summary>
		/// 4个其它刷新次数参数
		/// </summary>
		public byte[] OtherRefreshNumParams = new byte[MaxValue.MAX_OTHER_REFRESH_NUM_PARAMS_COUNT];
		/// <summary>
		/// 其它刷新次数是否开启
		/// </summary>
		public bool IsEnableOtherRefreshNumParams = false;
		/// <summary>
		/// 通屏红外参数选择
		/// </summary>
		public CommonIrCabinetType CommonIrCabinetMode = CommonIrCabinetType.NormalType;
		/// <summary>
		/// 是否高负载数据模式
		/// </summary>
		public bool IsSupportHighLoad = false;
		/// <summary>
		/// 是否幽灵信号取反
		/// </summary>
		public bool IsGhostSignalNegation = false;
		/// <summary>
		/// 是否取消幽灵信号
		/// </summary>
		public bool IsCloseGhostSignal = false;
		/// <summary>
		/// 串译码反扫模式
		/// </summary>
		public bool IsReverseScanOutput = false;
		/// <summary>
		/// 是否开启数据组分离
		/// </summary>
		public DataGroupOutPutMode DataGroupOutPutType
			= DataGroupOutPutMode.NormalDataGroup;
		/// <summary>
		/// 是否开启星星点偏置
		/// </summary>
		public bool IsStarSwipPoint = false;

		/// <summary>
		/// 开启保护
		/// </summary>
		public bool IsOpenProtection = false;
		/// <summary>
		/// 是否开启消除多余暗线SM16017
		/// </summary>
		public bool IsOpenClearBlankLine = false;
		/// <summary>
		/// 是否开始消偏SM16017
		/// </summary>
		public bool IsOpenLowAshCompensation = false;
		/// <summary>
		/// 消偏1
		/// </summary>
		public byte LowAshCompensationOne = 0;
		/// <summary>
		/// 消偏2
		/// </summary>
		public byte LowAshCompensationTwo = 0;

		/// <summary>
		/// 5253消偏1
		/// </summary>
		public byte LowAshCompensationOne5253 = 100;
		/// <summary>
		/// 5253消偏2
		/// </summary>
		public byte LowAshCompensationTwo5253 = 100;

		/// <summary>
		/// SM16369开启开机亮度调节
		/// </summary>
		public bool PowerOnBrightnessAdjustEn = false;
		/// <summary>
		/// SM16369开启EMC
		/// </summary>
		public byte OpenEMCFunValue = 0;

		/// <summary>
		/// 打开启帧时间管理
		/// </summary>
		public bool EnFrameTimeMgt = false;

		/// <summary>
		/// 芯片操作模式(双锁存模式、高低亮模式等)
		/// </summary>
		public ChipOperatingMode OperatingMode = ChipOperatingMode.Normal;
		/// <summary>
		/// 芯片缩短小驱补偿
		/// </summary>
		public byte ReduceHighContrast = 0;
		/// <summary>
		/// 芯片2117是否开启双锁
		/// </summary>
		public bool IsChipSUM2117 = false;
		/// <summary>
		/// 芯片开启双锁，采用带载检测技术
		/// </summary>
		public bool IsStartDoubleLock = false;
		/// <summary>
		/// 位置
		/// </summary>
		public int CurrentPosition = 0;
		/// <summary>
		/// 相位
		/// </summary>
		public int CurrentPhase = 0;
		/// <summary>
		/// TD是否双锁
		/// </summary>
		public bool IsChipSUM2017TD = false;
		/// <summary>
		/// This field and the next two are carried by CopyTo only; the double-lock byte 363 in the
		/// table is built from CurrentPosition and CurrentPhase instead.
		/// </summary>
		public bool IsStartDoubleLock2017TD = false;
		public int CurrentPosition2017TD = 0;
		public int CurrentPhase2017TD = 0;
        /// <summary>
        /// 是否开启红色通道正负功能 true开启 false关闭
        /// </summary>
        public bool RPositiveNegativeValue = false;
        /// <summary>
        /// 是否开启绿色通道正负功能 true开启 false关闭
        /// </summary>
        public bool GPositiveNegativeValue = false;
        /// <summary>
        /// 是否开启蓝色通道正负功能 true开启 false关闭
        /// </summary>
        public bool BPositiveNegativeValue = false;
		/// <summary>
		/// 是否开启亮度设置功能开关
		/// </summary>
		public bool IsOpenSetGainValue = true;
		/// <summary>
		/// CopyTo copies this into the target's own CabinetInfomation instance rather than sharing
		/// the reference.
		/// </summary>
		public CabinetInfomation CabinetInfo = new CabinetInfomation();
		/// <summary>
		/// 电流上升速度配置
		/// </summary>
		public ChipCfgCurrentRisingTime CurrentRisingTime = ChipCfgCurrentRisingTime.High;
		/// <summary>
		/// 电流上升速度范围
		/// </summary>
		public ChipCfgCurrentRange CurrentRange = ChipCfgCurrentRange.Low;

		#region My9269新协议
		#region 数据项
		/// <summary>
		/// 红色电流速度
		/// </summary>
		public DriverCurrentSpeedType RedSpeedType = DriverCurrentSpeedType.Gear2;
		/// <summary>
		/// The green and blue speed gears, like RedSpeedType, are filled by FromArray from a MY9269
		/// or MY9266 register config; ToArray does not write them directly.
		/// </summary>
		public DriverCurrentSpeedType GreenSpeedType = DriverCurrentSpeedType.Gear2;
		public DriverCurrentSpeedType BlueSpeedType = DriverCurrentSpeedType.Gear2;
		#endregion
		#region 数据项
		/// <summary>
		/// Table byte 127 is 0x05 when enabled and 0x00 otherwise; FromArray treats any value other
		/// than 0x05 as off.
		/// </summary>
		public bool EnableEnhanceFirstScan = false;
		/// <summary>
		/// Stored as a single byte at table offset 128, so only the low eight bits survive a round
		/// trip through the table.
		/// </summary>
		public int FirstScanCompensation = 0;
		/// <summary>
		/// Stored in byte 129, with the same single-byte truncation.
		/// </summary>
		public int OtherScanCompenscation = 0;
		#endregion
		#endregion

		/// <summary>
		/// Per-chip extension object whose concrete type follows
		/// StandardLedModuleProp.DriverChipType. Many branches in ToArray and FromArray cast it
		/// straight to a chip-specific class, so it has to be replaced whenever the chip type
		/// changes. GetChipPropeyByChipType returns null for chips it does not list, and that null
		/// is stored here.
		/// </summary>
		public ChipBaseExtendPropey ChipPropey = null;

		public bool IsSupportChipAutoRate { get; set; }

		#region MBI5153新协议

		/// <summary>
		/// Table byte 219 for most chips; for MBI5253 and MBI5253B, ToArray writes
		/// LowAshCompensationTwo there instead.
		/// </summary>
		public byte MBI515xDeltaT = 0;
		/// <summary>
		/// Table byte 220, which LowAshCompensationOne replaces for MBI5253 and MBI5253B.
		/// </summary>
		public byte MBI515xDhT = 3;
		/// <summary>
		/// Table byte 217. ToArray forces it to 1 before writing when the decode type is RT5957, so
		/// that value also stays on the object.
		/// </summary>
		public int PreChargeTime = 1;

		/// <summary>
		/// Carried across by CopyTo only.
		/// </summary>
		public bool IsOpen5958Exchange = false;
		/// <summary>
		/// Packed into table byte 398 for A5958_5971 (mode in bits 2-3, potential in bits 0-1) and
		/// written whole for RT5957; FromArray also decodes an A5959 layout from the same byte.
		/// </summary>
		public int EliminateMode = 0;
		/// <summary>
		/// Low two bits of byte 398 for A5958_5971; FromArray reads it from bits 2-5 for A5959.
		/// </summary>
		public int EliminatePotential = 3;

		#endregion

		/// <summary>
		/// 不规则机箱
		/// </summary>
		public IrRegularCabinetProperty IrCabinetProp = null;

		/// <summary>
		/// 闪存托扑
		/// </summary>
		public FlashTopology FlashPTopology = new FlashTopology();

		/// <summary>
		/// 超过256的数据是否生效
		/// </summary>
		public bool Exceed256DataIsValid = false;

		/// <summary>
		/// 逻辑杀死
		/// </summary>
		public bool IsKillMode = false;

		/// <summary>
		/// My9226保持最大电流的百分比值
		/// </summary>
		public float Max2053Gamma = 100.0f;


		/// <summary>
		/// 最大Gamma值
		/// </summary>
		public int MaxGammaValue = 4096;

		/// <summary>
		/// 特殊刷新率扩展
		/// </summary>
		public SpecialFrameRateInfo SpecialFrameRate = new SpecialFrameRateInfo();



		/// <summary>
		/// For LS9960 drivers, its MaxGamaValue takes the place of MaxGammaValue in table bytes
		/// 93-94, and ToArray does not recompute LineBias for that chip.
		/// </summary>
		public LS9960Data LS9960Data = new LS9960Data();
		/// <summary>
		/// 单个拓扑的IC数量
		/// </summary>
		public int UnitIcCount = 255;
		/// <summary>
		/// CopyTo copies this into the target's existing instance.
		/// </summary>
		public LS9918Data LS9918Data = new LS9918Data();
		/// <summary>
		/// Carried across by CopyTo; not written to the table here.
		/// </summary>
		public int LS9918orSC6618Flag = 0;

		public LS9929Data LS9929Data = new LS9929Data();

		public LS9935Data LS9935Data = new LS9935Data();

		public LS9930Data LS9930Data = new LS9930Data();

		public LS9929CData LS9929CData = new LS9929CData();
		public LS9933Data LS9933Data = new LS9933Data();
		public LS9961Data LS9961Data = new LS9961Data();
		public LS9926Data LS9926Data = new LS9926Data();
		public LS9919Data LS9919Data = new LS9919Data();
		public LS9920Data LS9920Data = new LS9920Data();

		public LS9917Data LS9917Data = new LS9917Data();

		/// <summary>
		/// 级联单个驱动IC数量
		/// </summary>
		public byte ICNumber = 5;
		/// <summary>
		/// SCL8080与图象数据一起发送的ABC值
		/// </summary>
		public ushort ScanShiftForImageData = 0;

		/// <summary>
		/// 消隐优化
		/// </summary>
		public byte BlankOptimizationLevel = 1;

		/// <summary>
		/// 18BIT模式生效
		/// </summary>
		public bool Enable18BitModel = false;

		/// <summary>
		/// 是否支持22Bit模式
		/// </summary>
		public bool Support22BitModel = true;

		/// <summary>
		/// 22BIT模式生效
		/// </summary>
		public bool Enable22BitModel = false;

		/// <summary>
		/// 直显模式生效
		/// </summary>
		public bool EnableDirectMode = false;

		/// <summary>
		/// ABCD译码延迟信号生效
		/// </summary>
		public bool ABCSignalDelayEnable = false;
		/// <summary>
		/// DE译码延迟信号生效
		/// </summary>
		public bool DESignalDelayEnable = false;
		/// <summary>
		/// ABCD模块延迟时间
		/// </summary>
		public byte ABCDESignalDelayTime = 0;
		/// <summary>
		/// 手动/自动
		/// </summary>
		public bool AutoOrManual5252ResetSwitch = false;
		/// <summary>
		///  Mbi5252每日重置时钟点
		/// </summary>
		public DateTime Auto5252ResetTime = new DateTime(2017, 1, 1, 0, 0, 59);
		/// <summary>
		/// Mbi5252间隔时间
		/// </summary>
		public byte IntervalDate5252 = 0;

		/// <summary>
		/// GclkFreqP, M and N feed the ICND2055/ICN2065 GCLK rate formula 125 / DclkUnitCycle * P /
		/// (M * N). With the defaults 12, 3 and 2 and a DclkUnitCycle of 10, that gives 12.5 * 12 /
		/// 6 = 25. ConvertDataAndProp also writes P to byte 60 of its output table.
		/// </summary>
		public byte GclkFreqP = 12;

		/// <summary>
		/// Divisor term M in the GCLK rate formula; ConvertDataAndProp writes it to byte 61.
		/// </summary>
		public byte GclkFreqM = 3;

		/// <summary>
		/// Divisor term N, written to byte 62. M times N must be non-zero, or the double division
		/// yields infinity.
		/// </summary>
		public byte GclkFreqN = 2;
		/// <summary>
		/// Clk分频
		/// </summary>
		public byte GclkFreqDIV = 2;
		/// <summary>
		/// 外接晶振值
		/// </summary>
		public byte GclkFreqG = 2;
		/// <summary>
		/// VSYNC频率FPGA测量值
		/// </summary>
		public float vsFreq = 16.666666f;
		/// <summary>
		/// 一份子场DCLK周期数
		/// </summary>
		public int DclkNumFor2055 = 1;
		/// <summary>
		/// 一份子场GCLK周期数
		/// </summary>
		public int GclkNumFor2055 = 128;

		/// <summary>
		/// Derived and not stored in the table: ConvertDataAndProp recomputes it from DclkUnitCycle
		/// and GclkFreqP, M and N each time it runs.
		/// </summary>
		public float GCLKRate2055 = 10;

		/// <summary>
		/// 显示模式
		/// </summary>
		public byte DisplayMode = (byte)0xFF;

		/// <summary>
		/// 真实数据组数
		/// </summary>
		public int RealPhysicalGroupNum = 2;

        #region  新译码设置

        /// <summary>
        /// 消影增强是否生效
        /// </summary>
        public bool ShadowEliminationEnhancedEnable = false;

        /// <summary>
        /// 消影增强等级
        /// </summary>
        public byte ShadowEliminationPotentialLevel = 5;

        #endregion

        /// <summary>
        /// 行消隐像素
        /// </summary>
        public byte LineBlankVoltage = 0x02;

        /// <summary>
        /// 译码起始点1
        /// </summary>
        public byte StartScan1 = 15;

        /// <summary>
        /// 译码起始点2
        /// </summary>
        public byte StartScan2 = 31; 

        /// <summary>
        /// 译码起始点3
        /// </summary>
        public byte StartScan3 = 47;

        /// <summary>
        /// 译码起始点4
        /// </summary>
        public byte StartScan4 = 63;

        /// <summary>
        /// 芯片5124A/新
        /// </summary>
        public byte ChipIs5124NewFlag = 0;

        /// <summary>
        /// Written to table byte 334, and read back only when the incoming table is longer than 256
        /// bytes.
        /// </summary>
        public byte RealBrightnessOf2053 = 255;

        /// <summary>
        /// 亮度优先方式
        /// </summary>
        public PriorityMode BrightPriorityMode = PriorityMode.Normal;

        /// <summary>
        /// 5125高亮3通道
        /// </summary>
        public byte Driver24BitEn = 0;


		#region SCL8080
		/// <summary>
		/// 阻燃的组数
		/// </summary>
		public int RegGroupCnt = 0;
		/// <summary>
		/// 阻燃控制方式选择
		/// </summary>
		public byte RegCgfMode = 0;
		/// <summary>
		/// 连续驱动IC使用的时钟方式
		/// </summary>
		public byte DrivedDclkModeContinuation = 0;
		/// <summary>
		/// 普通驱动IC使用的时钟方式
		/// </summary>
		public byte DrivedDclkMode = 0;
		/// <summary>
		/// Latch时钟方式
		/// </summary>
		public byte LatchDclkMode = 0;
		/// <summary>
		/// GCLK扫描调节
		/// </summary>
		public byte FirstGclkScanAdjust = 0;
		/// <summary>
		/// 坏点使能
		/// </summary>
		public byte BadPointEn = 0;
		/// <summary>
		/// 坏点个数
		/// </summary>
		public byte BadPointNum = 0;

		#endregion
		#region SM16359
		/// <summary>
		/// Carried across by CopyTo; not written to the table in this class.
		/// </summary>
		public bool DataHighLow = false;
		#endregion

		#region 译码芯片扩展属性
		/// <summary>
		/// Decode-chip extension. When _decodeChipDecorate marks a new decode chip, ToArray lets it
		/// overwrite its own table bytes near the end, and FromArray lets it parse them when its
		/// IsNewDecodeType is set.
		/// </summary>
		public DecodeChipParamBase DecodeChipParamExtendProp = null;
		#endregion

		#region 自动最佳刷新率参数
		/// <summary>
		/// Set only when the chip decorator finds chip info that supports automatic refresh rate;
		/// CopyTo copies it only when source and target both already hold one.
		/// </summary>
		public ChipAutoAdjustRefreshRateParamBase ChipAutoAdjustRefreshRateParam = null;
		#endregion

		/// <summary>
		/// CopyTo assigns this reference to the target, so both objects share one CustomGammaInfo.
		/// </summary>
		public CustomGammaInfo CustomGammaInfo = new CustomGammaInfo();

		/// <summary>
		/// Builds the chip extensions for the default driver chip of a fresh StandardLedModuleProp,
		/// then subscribes to its PropertyChanged so that later chip changes rebuild them. The
		/// LEDModuleProperty field initializer has already run, so its chip type can be read here.
		/// </summary>
		public ScanBoardProperty()
		{
			ChipType curChipType = StandardLedModuleProp.DriverChipType;
			// Placeholder instance. Both branches below replace it, and the older-chip branch can
			// replace it with null for unlisted chip types.
			ChipPropey = new ChipBaseExtendPropey();
			// Passes ConfigFileVersion.ChipLibVersion, so a version mismatch is settled inside the
			// decorator by switching to the library version it reports.
			_decorate = new ScanBoardPropertyDecorate(curChipType, ConfigFileVersion.ChipLibVersion);
			// New-style chips get their extension and auto-refresh parameters from ChipDataMaker;
			// all other chips fall back to the hard-coded factory below.
			if(_decorate.IsNewChip)
			{
				ChipPropey = _decorate.ChipExtendPropeyNew;
				ChipAutoAdjustRefreshRateParam = _decorate.ChipAutoRefreshRateParam;
			}
			else
			{
				ChipPropey = GetChipPropeyByChipType(curChipType);
			}
			// Unlike the change handler, this assigns DecodeChipParamProp even when it is null.
			_decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
			DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;
			// The handler keeps ChipPropey in step with DriverChipType for as long as this
			// StandardLedModuleProp instance stays attached.
			StandardLedModuleProp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(StandardLedModuleProp_PropertyChanged);
		}

		/// <summary>
		/// Reacts only to DriverChipType changes. It uses the one-argument decorator, which looks
		/// up chip info without a library version, and for older chips it leaves any previous
		/// ChipAutoAdjustRefreshRateParam in place. The decode extension is replaced only when the
		/// new decode type yields one, so an unknown decode type keeps the old object.
		/// </summary>
		public void StandardLedModuleProp_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if(e.PropertyName == "DriverChipType")
			{
				ChipType curChipType = StandardLedModuleProp.DriverChipType;
				_decorate = new ScanBoardPropertyDecorate(curChipType);
				if(_decorate.IsNewChip)
				{
					ChipPropey = _decorate.ChipExtendPropeyNew;
					ChipAutoAdjustRefreshRateParam = _decorate.ChipAutoRefreshRateParam;
				}
				else
				{
					ChipPropey = GetChipPropeyByChipType(curChipType);
				}
				_decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
				if(_decodeChipDecorate.DecodeChipParamProp != null)
				{
					DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;
				}
			}
		}

		/// <summary>
		/// Builds a decorator for the given chip and library version and returns its extension, or
		/// the factory result for older chips. As a side effect it overwrites _decorate, so a later
		/// ToArray uses that decorator's IsNewChip flag.
		/// </summary>
		private ChipBaseExtendPropey GetChipPropertyByChipTypeNew(ChipType chipType, byte chipLibVer)
		{
			_decorate = new ScanBoardPropertyDecorate(chipType, chipLibVer);
			ChipBaseExtendPropey result;
			if(_decorate.IsNewChip)
			{
				result = _decorate.ChipExtendPropeyNew;
			}
			else
			{
				result = GetChipPropeyByChipType(chipType);
			}
			return result;
		}

		/// <summary>
		/// Returns the decode-chip extension for decodeType, or null when ChipDataMaker has none.
		/// In either case it replaces _decodeChipDecorate on this object.
		/// </summary>
		private DecodeChipParamBase GetDecodeChipProp(DecodeType decodeType)
		{
			DecodeChipParamBase result = null;
			_decodeChipDecorate = new DecodeChipParamDecorate(decodeType);
			if(_decodeChipDecorate.IsNewDecodeChip)
			{
				result = _decodeChipDecorate.DecodeChipParamProp;
			}
			return result;
		}

		/// <summary>
		/// 返回芯片独立扩展属性
		/// </summary>
		/// <param name="ChipPropeyType"></param>
		public static ChipBaseExtendPropey GetChipPropeyByChipType(ChipType ChipPropeyType)
		{
			// Stays null for any chip type not matched below, and callers store that null directly
			// in ChipPropey.
			ChipBaseExtendPropey ChipPropeyI = null;

			// Several chip types share one extension class here, among them MBI5152/5151, the
			// SUM2033/2131/2035/2135 family, ICN2053/2050, VOD5153/ICND2163, MY9221/9231 and the
			// MBI5124 and MBI5125 variants. ToArray and FromArray rely on this pairing when they
			// cast ChipPropey for the paired types.
			if (ChipPropeyType == ChipType.Chip_MBI5152||
				ChipPropeyType == ChipType.Chip_MBI5151)
			{
				ChipPropeyI = new Chip5152RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_RT5924)
			{
				ChipPropeyI = new ChipRT5924ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16136)
			{
				ChipPropeyI = new ChipSM16136RGBExtendProperty();
			}
            else if (ChipPropeyType == ChipType.Chip_SUM2033 ||
                    ChipPropeyType == ChipType.Chip_SUM2131 ||
                    ChipPropeyType == ChipType.Chip_SUM2035 ||
                    ChipPropeyType == ChipType.Chip_SUM2135)
			{
				ChipPropeyI = new ChipSUM2033ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5153)
			{
				ChipPropeyI = new Chip5153RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5252)
			{
				ChipPropeyI = new Chip5252RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5253)
			{
				ChipPropeyI = new Chip5253RGBExtendPropety();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5359)
			{
				ChipPropeyI = new Chip5359RGBExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5253B)
			{
				ChipPropeyI = new Chip5253BRGBExtendPropety();
			}
            else if (ChipPropeyType == ChipType.Chip_ICND2200)
            {
                ChipPropeyI = new Chip2200ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_ISA2020)
            {
                ChipPropeyI = new Chip2020ExtendProperty();
            }
			else if (ChipPropeyType == ChipType.Chip_MY9373)
			{
				ChipPropeyI = new Chip9373ExtendPropety();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16159)
			{
				ChipPropeyI = new Chip16159RGBExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16169S)
			{
				ChipPropeyI = new Chip16169sRGBExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9862 || ChipPropeyType == ChipType.Chip_MY9862A)
			{
				ChipPropeyI = new ChipMY9862RGBExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5038)
			{
				ChipPropeyI = new ChipMBI5038RGBExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16027)
			{
				ChipPropeyI = new ChipSM16027ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2017T)
			{
				ChipPropeyI = new ChipSUM2017TExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9348)
			{
				ChipPropeyI = new Chip9348RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9748)
			{
				ChipPropeyI = new Chip9748RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5353)
			{
				ChipPropeyI = new Chip5353RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5354)
			{
				ChipPropeyI = new Chip5354RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_ICN2053 || ChipPropeyType == ChipType.Chip_ICN2050)//借用12行14列的芯片程序替代
			{
				ChipPropeyI = new Chip2053ExtendPropety();
			}
			else if (ChipPropeyType == ChipType.Chip_VOD5153 || ChipPropeyType == ChipType.Chip_ICND2163)//借用13行24列芯片程序替代
			{
				ChipPropeyI = new Chip2163ExtendPropety();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2117)
			{
				ChipPropeyI = new ChipSUM2117ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2017TD)
			{
				ChipPropeyI = new ChipSUM2017TDExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5155)
			{
				ChipPropeyI = new Chip5155RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9221 || ChipPropeyType == ChipType.Chip_MY9231)
			{
				ChipPropeyI = new ChipMY9221ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2028)
			{
				ChipPropeyI = new Chip2028RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16158)
			{
				ChipPropeyI = new ChipSM16158ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_TLC5929)
			{
				ChipPropeyI = new ChipTLC5929ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5166)
			{
				ChipPropeyI = new Chip5166RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2030||ChipPropeyType ==ChipType.Chip_SUM2130)
			{
				ChipPropeyI = new ChipSUM2030ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_TLC5958)
			{
				ChipPropeyI = new ChipTLC5958ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_TLC59581)
			{
				ChipPropeyI = new ChipTLC59581ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5124 || ChipPropeyType == ChipType.Chip_MBI5124A ||
				ChipPropeyType == ChipType.Chip_MBI5124New)
			{
				ChipPropeyI = new Chip5124RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5125 || ChipPropeyType == ChipType.Chip_MBI5125A)
			{
				ChipPropeyI = new Chip5125RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_FM6182)
			{
				ChipPropeyI = new ChipFM6182RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16017S)
			{
				ChipPropeyI = new ChipSM16017SExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16207S)
			{
				ChipPropeyI = new ChipSM16207SExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SM16237 ||
				ChipPropeyType == ChipType.Chip_SM16237P)
			{
				ChipPropeyI = new ChipSM16237ExtendProperty();
			}
			else if(ChipPropeyType == ChipType.Chip_SM16227 ||
				ChipPropeyType == ChipType.Chip_SM16227P)
			{
				ChipPropeyI = new ChipSM16227ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_SUM2032)
			{
				ChipPropeyI = new ChipSUM2032ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9366)
			{
				ChipPropeyI = new ChipMY9366ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5043)
			{
				ChipPropeyI = new Chip5043RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5051B)
			{
				ChipPropeyI = new Chip5051BRGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9263)
			{
				ChipPropeyI = new Chip9263RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_ICN2038S || ChipPropeyType == ChipType.Chip_ICND2046 ||
				ChipPropeyType == ChipType.Chip_ICN2038S_Common || ChipPropeyType == ChipType.Chip_ICND2047)
			{
				ChipPropeyI = new ChipICN2038SExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_FM6126)
			{
				ChipPropeyI = new ChipFM6126ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MY9866 ||
				ChipPropeyType == ChipType.Chip_MY9866_Common)
			{
				ChipPropeyI = new ChipMY9866ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_MBI5266)
			{
				ChipPropeyI = new Chip5266RGBVExtendPropey();
			}
			else if (ChipPropeyType == ChipType.Chip_GW6808)
			{
				ChipPropeyI = new ChipGW6808ExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_TLC5948A)
			{
				ChipPropeyI = new ChipTLC5948AExtendProperty();
			}
			else if (ChipPropeyType == ChipType.Chip_IT1505)
			{
				ChipPropeyI = new ChipIT1505ExtendProperty();
			}
			else if(ChipPropeyType == ChipType.Chip_SM16359)
			{
				ChipPropeyI = new ChipSM16359RGBVExtendProperty();
			}
		

			return ChipPropeyI;
		}

		/// <summary>
		/// Carries the result of a new-style chip library lookup: whether chip info exists, the
		/// matching extension object and, when the chip supports it, the automatic refresh-rate
		/// parameters. All three are fixed at construction and exposed read-only.
		/// </summary>
		[Serializable]
		private class ScanBoardPropertyDecorate
		{
			private bool _isNewChip = false;
			private ChipBaseExtendPropey _chipExtendPropeyNew;
			private ChipAutoAdjustRefreshRateParamBase _chipAutoRefreshRateParam;
			public bool IsNewChip
			{
				get
				{
					return _isNewChip;
				}
			}
			public ChipBaseExtendPropey ChipExtendPropeyNew
			{
				get
				{
					return _chipExtendPropeyNew;
				}
			}
			public ChipAutoAdjustRefreshRateParamBase ChipAutoRefreshRateParam
			{
				get
				{
					return _chipAutoRefreshRateParam;
				}
			}
			/// <summary>
			/// Version-free lookup, used by the DriverChipType change handler. The chip counts as
			/// new only when ChipDataMaker returns chip info; otherwise all three results keep
			/// their defaults of false and null.
			/// </summary>
			public ScanBoardPropertyDecorate(ChipType chipType)
			{
				ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
				if (chipInfo != null)
				{
					_isNewChip = true;
					_chipExtendPropeyNew = ChipDataMaker.GetExtendProperty(chipType);
					if(chipInfo.IsSupportChipAutoRefreshRate)
					{
						_chipAutoRefreshRateParam = ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType);
					}
				}
			}

			/// <summary>
			/// Versioned lookup. When ChipVersionManagement reports that chipLibVer does not match
			/// this chip, the version it returns through outLibVer is used instead before any chip
			/// data is fetched.
			/// </summary>
			public ScanBoardPropertyDecorate(ChipType chipType, byte chipLibVer)
			{
				byte outLibVer = 0;
				bool result = ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVer, out outLibVer);
				if(!result)
				{
					chipLibVer = outLibVer;
				}

				ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType, chipLibVer);
				if(chipInfo != null)
				{
					_isNewChip = true;
					_chipExtendPropeyNew = ChipDataMaker.GetExtendProperty(chipType, chipLibVer);
					if(chipInfo.IsSupportChipAutoRefreshRate)
					{
						// The refresh-rate parameters are fetched by chip type alone, without the
						// resolved library version.
						_chipAutoRefreshRateParam = ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType);
					}
				}
			}
		}

		/// <summary>
		/// Wraps the decode-chip parameter lookup; IsNewDecodeChip is true exactly when
		/// ChipDataMaker returns a parameter object for the decode type.
		/// </summary>
		[Serializable]
		private class DecodeChipParamDecorate
		{
			public DecodeChipParamBase DecodeChipParamProp
			{
				get
				{
					return _decodeChipParamProp;
				}
			}

			public bool IsNewDecodeChip
			{
				get
				{
					return _isNewDecodeChip;
				}
				set
				{
					_isNewDecodeChip = value;
				}
			}

			private bool _isNewDecodeChip = false;
			private DecodeChipParamBase _decodeChipParamProp;
			public DecodeChipParamDecorate(DecodeType decodeType)
			{
				DecodeChipParamBase tmpDecodeProp = ChipDataMaker.GetDecodeChipParamBase(decodeType);

				// Both fields are set on each branch, so the flag and the object always agree.
				if (tmpDecodeProp != null)
				{
					_decodeChipParamProp = tmpDecodeProp;
					_isNewDecodeChip = true;
				}
				else
				{
					_decodeChipParamProp = null;
					_isNewDecodeChip = false;
				}
			}
		}
	

		#region 数组转换


		/// <summary>
		/// 把数组数据转化为INT值
		/// </summary>
		/// <param name="data"></param>
		/// <param name="offset"></param>
		/// <param name="converLen"></param>
		/// <returns></returns>
		private int ConvertToInt(byte[] data, int offset, int converLen)
		{
			// Little-endian assembly, the inverse of ConvertToBytes. For the bytes {0x00, 0x10} at
			// offset, i = 0 adds 0 and i = 1 adds 0x10 << 8, giving 4096. With converLen 2 the
			// result lies in 0..65535, and reading past the end of the array throws.
			int result = 0;
			for (int i = 0; i < converLen; i++)
			{
				result += (data[offset + i] << (i * 8));
			}
			return result;
		}

		/// <summary>
		/// 转化为字节数组
		/// </summary>
		/// <returns></returns>
		public byte[] ToArray()
		{
			// The table starts with every byte at 0xFF, so any offset not written below keeps
			// 0xFF. Several flags (bytes 153 and 218) are formed by clearing bits of that 0xFF.
			byte[] data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = 0xFF;
			}
			// Bytes 0-5 hold the gamma level and the brightness channels; the int brightness
			// values are truncated to their low byte.
			data[0] = GammaValue;
			data[1] = (byte)Brightness;
			data[2] =  (byte)RedBright;
			data[3] =  (byte)GreenBright;
			data[4] =  (byte)BlueBright;
			data[5] =  (byte)VRedBright;
			// The default codes 3, 3, 3, 0 pack to 3 | 12 | 48 | 0 = 0x3F, which is the value
			// FromArray treats as monitoring off. The object's own MonitorRGBCode array is
			// overwritten too.
			if (!IsEnableMonitorRGB)//采集参数关闭时，使用默认编码
			{
				MonitorRGBCode[0] = 3;
				MonitorRGBCode[1] = 3;
				MonitorRGBCode[2] = 3;
				MonitorRGBCode[3] = 0;
			}
			// Four 2-bit codes, with code i in bits 2i and 2i+1; a value above 3 would spill into
			// the next code.
			data[6] = (byte)((byte)MonitorRGBCode[0] | ((byte)MonitorRGBCode[1] << 2) | ((byte)MonitorRGBCode[2] << 4) | ((byte)MonitorRGBCode[3] << 6));


			data[7] = (byte)StandardLedModuleProp.ScreenDriveType;
			data[8] = DclkHighRatio;
			data[9] = (byte)StandardLedModuleProp.DataDirectType;
			data[10] = (byte)StandardLedModuleProp.ModulePixelCols;
			data[11] = (byte)StandardLedModuleProp.ModulePixelRows;

			// The clone receives the hardware chip and decode codes from CustomTransform, so
			// StandardLedModuleProp itself keeps the real chip type.
			LEDModuleProperty realLedModeProperty = (LEDModuleProperty)StandardLedModuleProp.Clone();
			CustomTransform.RealChipTypeToHWChipType(ref realLedModeProperty);
			// FM6126 and VOD5153 are sent under other chip codes. FromArray maps them back when
			// the driver variant in byte 103 is 1, using byte 35 to tell FM6126 apart. The VOD5153
			// branch also sets DriverTypePro on StandardLedModuleProp itself.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
			{
				data[12] = (byte)ChipType.Chip_ICN2038S;
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153)
			{
				data[12] = (byte)ChipType.Chip_ICND2163;
				StandardLedModuleProp.DriverTypePro = 0x01;
			}
			else
			{
				// Chip codes below ChipType.Unknown fit in byte 12. Larger ones leave byte 12 at
				// 0xFF and store the code minus 255, little-endian, in bytes 503-504. Example:
				// code 300 gives 45 and 0, and FromArray rebuilds 45 + 0 + 255 = 300.
				if (realLedModeProperty.DriverChipType < ChipType.Unknown)
				{
					data[12] = (byte)realLedModeProperty.DriverChipType;
				}
				else
				{
					data[503] = (byte)((int)StandardLedModuleProp.DriverChipType - 255);
					data[504] = (byte)(((int)StandardLedModuleProp.DriverChipType - 255) >> 8);
				}
			}

			// Byte 103 holds the decode-type variant in the high nibble and the driver-type
			// variant in the low nibble, both taken from the converted clone.
			data[103] = (byte)(((realLedModeProperty.DecodeTypePro & 0x0F) << 4) | (realLedModeProperty.DriverTypePro & 0x0F));

			data[13] = (byte)StandardLedModuleProp.ScanType;
			data[14] = (byte)StandardLedModuleProp.OEPolarity;

			data[15] = (byte)StandardLedModuleProp.DecType;

			data[16] = StandardLedModuleProp.DataGroup;


			// Data group order is packed two 4-bit entries per byte from offset 17, low nibble
			// first; FromArray unpacks four bytes (eight entries) from the same offset.
			int dataLen = MaxValue.MAX_MODULEDATAGROUP / 2;
			int dataStartIndex = 17;
			for (int i = 0; i < dataLen; i++)
			{
				data[i + dataStartIndex] = (byte)(StandardLedModuleProp.DataGroupSequence[i * 2] + (StandardLedModuleProp.DataGroupSequence[i * 2 + 1] << 4));
			}
			data[21] = (byte)ModuleCols;
			data[22] = (byte)ModuleRows;

			// Width and Height are two-byte little-endian values; 320, for example, becomes 0x40,
			// 0x01.
			byte[] dt = ConvertToBytes(Width, 2);
			data[23] = dt[0];
			data[24] = dt[1];
			dt = ConvertToBytes(Height, 2);
			data[25] = dt[0];
			data[26] = dt[1];


			// For irregular cabinets of the two listed common types, PhysicalDataGroupNum is
			// rewritten on the object before it is sent. It becomes 20, 24 or 28 when the matching
			// mode is on (checked in that order), and LogicalDataGroupNum otherwise.
			if (IsIrRegular && (CommonIrCabinetMode == CommonIrCabinetType.Type395X165 ||
				CommonIrCabinetMode == CommonIrCabinetType.Type53X182))
			{
				if (TwentyDataGroupEnable)
				{
					PhysicalDataGroupNum = 20;
				}
				else if (Is24DataGroup)
				{
					PhysicalDataGroupNum = 24;
				}
				else if (Is28DataGroup)
				{
					PhysicalDataGroupNum = 28;
				}
				else
				{
					PhysicalDataGroupNum = LogicalDataGroupNum;
				}
			}
			data[27] = (byte)PhysicalDataGroupNum;
			data[28] = (byte)ModCascadeType;

			// For SCL8080, TotalPointInTable on the module property is replaced with ICNumber * 40
			// (5 * 40 = 200 with the default) before bytes 29-30 are written.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
			{
				StandardLedModuleProp.TotalPointInTable = (int)(ICNumber * 40);
			}

			dt = ConvertToBytes(StandardLedModuleProp.TotalPointInTable, 2);
			data[29] = dt[0];
			data[30] = dt[1];
			// Points per driver go to bytes 31-32. Symmetrical output on a regular cabinet halves
			// the value (32 becomes 16, and odd values round down); SCL8080 then overrides it with
			// ICNumber * 40.
			int pointNum = PointNumberPerDriver;

			if(IsSymmetricalOutputMode && (!IsIrRegular))
			{
				pointNum /= 2;
			}

			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
			{
				pointNum = ICNumber * 40;
			}
			dt = ConvertToBytes(pointNum, 2);

			data[31] = dt[0];
			data[32] = dt[1];





			// In byte 33, bit 0 marks an irregular cabinet, and for non-normal common types the
			// CommonIrCabinetType value sits in the high nibble. FromArray reads the two parts
			// back separately.
			if (IsIrRegular)
			{
				data[33] = 0x01;
			}
			else
			{
				data[33] = 0x00;
			}




			if (CommonIrCabinetMode != CommonIrCabinetType.NormalType)
			{
				int data33Hi = (int)CommonIrCabinetMode << 4;
				data[33] = (byte)(data[33] | data33Hi);
			}

			data[34] = (byte)LogicalDataGroupNum;

			// ICND2055 forces DriverFucntion to 0x23 on the object before it is written to byte
			// 35.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
			{
				DriverFucntion = 0x23;
			}
			data[35] = (byte)DriverFucntion;

			// Byte 36 records a single data-group mode, checked in the priority order extended,
			// 24, 28, 64; if several flags are set, only the first survives a round trip.
			if (IsDExtendMode)
			{
				data[36] = (byte)0x01;
			}
			else if (Is24DataGroup)
			{
				data[36] = (byte)0x02;
			}
			else if (Is28DataGroup)
			{
				data[36] = (byte)0x12;
			}
			else if (Is64DataGroup)
			{
				data[36] = (byte)0x03;
			}
			else
			{
				data[36] = (byte)0x00;
			}
			// GrayDepth goes to byte 37 and a chip-specific gray bit to byte 473. At the end of
			// ToArray, byte 473 keeps only its top bit from this value and takes its low bits from
			// byte 37.
			data[37] = GrayDepth;
			byte ChipGrayBit = CustomTransform.GetChipGrayBit(StandardLedModuleProp.DriverChipType, GrayDepth);
			data[473] = ChipGrayBit;

			// Byte 38 holds GrayRealize in the high nibble plus GrayMode in the low nibble. For
			// the listed chips, a Simulation realization is sent as the whole-byte marker 0x55,
			// which FromArray recognizes for the same chip list.
			data[38] = (byte)(((byte)GrayRealize << 4) + (byte)GrayMode);
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237DS)
			{
				if ((byte)GrayRealize == (byte)GrayRealizeType.Simulation)
				{
					data[38] = (byte)0x55;
				}
			}
			// RefNumPerVs is split: the low byte goes to 39, and bits 8 and up go to byte 40
			// shifted left one place. Example: 300 gives 44 and (1 << 1) = 2, and FromArray
			// computes ((2 >> 1) << 8) + 44 = 300. Bit 0 of byte 40 is always clear here.
			data[39] = (byte)RefNumPerVs;
			data[40] = (byte)((RefNumPerVs >> 8) << 1);
			// LineBias is recomputed and stored back on the module property for every chip except
			// LS9960. It comes from NewScanABCDCode when CustomTransform accepts that code for the
			// scan type and from ScanABCDCode otherwise, and A5953_5958 decode always uses
			// ScanABCDCode.
			if (StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9960)
			{
				if (CustomTransform.CheckMouduleInfoValid(StandardLedModuleProp.NewScanABCDCode, StandardLedModuleProp.ScanType))
				{
					StandardLedModuleProp.LineBias = CustomTransform.GetLineBias(StandardLedModuleProp.NewScanABCDCode, (int)StandardLedModuleProp.ScanType, false, true);
				}
				else
				{
					StandardLedModuleProp.LineBias = CustomTransform.GetLineBias(StandardLedModuleProp.ScanABCDCode, (int)StandardLedModuleProp.ScanType, false, false);
				}

				//5253或5126原本是使用ABCDCode译码，目前还使用ABCDCode计算scan_bias和线偏值 
				if (StandardLedModuleProp.DecType == DecodeType.A5953_5958)
				{
					StandardLedModuleProp.LineBias = CustomTransform.GetLineBias(StandardLedModuleProp.ScanABCDCode, (int)StandardLedModuleProp.ScanType);
				}

			}
			data[41] = (byte)StandardLedModuleProp.LineBias;

			// Two-byte little-endian values at 42-43 and 44-45; for SM16136 decode, byte 44 is
			// rebuilt later from LineBlankVoltage and StartScan1.
			dt = ConvertToBytes(BlankUnitNumPerScan, 2);
			data[42] = dt[0];
			data[43] = dt[1];

			dt = ConvertToBytes(RowChangePoint, 2);
			data[44] = dt[0];
			data[45] = dt[1];

			// Byte 46 flags: bit 0 ABCD mirror, bit 1 descending scan order (regular cabinets
			// only, judged from ScanABCDCode), bit 2 reverse scan output.
			if (ABCDRollOver)
			{
				data[46] = (byte)0x01;
			}
			else
			{
				data[46] = (byte)0x00;
			}
			#region
			if (!IsIrRegular)
			{
				ScanSequenceType sst = CustomTransform.GetScanSequenceType(StandardLedModuleProp.ScanABCDCode);
				if (sst == ScanSequenceType.Desc)
				{
					data[46] = (byte)(data[46] | (1 << 1));
				}
			}
			#endregion
			if (IsReverseScanOutput)
			{
				data[46] = (byte)(data[46] | (1 << 2));
			}
			// Byte 242 is 0xAA when enabled; FromArray treats any other value as off.
			if (ScanSequenceAdjustEn)
			{
				data[242] = (byte)(0xAA);
			}
			else
			{
				data[242] = (byte)(0x00);
			}

			dt = ConvertToBytes(GclkNumPerScan, 2);
			data[47] = dt[0];
			data[48] = dt[1];
			data[49] = (byte)LightTimeRatio;
			// Shift units go to bytes 50-51. ICND2100 on an irregular cabinet adds one sixth, so
			// 32 becomes 32 + 32 / 6 = 37 with integer division. SCL8080 uses ICNumber * 18 and
			// also sets ScanShiftForImageData to ICNumber * 40 on the object.
			int shifUnitCount = ShiftUnitNum;
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2100 && IsIrRegular)
			{
				shifUnitCount = (int)(shifUnitCount + (shifUnitCount / (2 * 3)));//因16拓扑中每列IC是按照4/3/2/1的数量分布因，所以不上1.5拓扑带载不上
			}

			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
			{
				shifUnitCount = ICNumber * 18;
				ScanShiftForImageData = (ushort)(ICNumber * 40);
			}
			dt = ConvertToBytes(shifUnitCount, 2);
			data[50] = dt[0];
			data[51] = dt[1];

			

			dt = ConvertToBytes(TotalUnitNum, 2);
			// For ICND2100 on an irregular cabinet, the adjusted shift-unit count takes the place
			// of TotalUnitNum in bytes 52-53.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2100 && IsIrRegular)
			{
				dt = ConvertToBytes(shifUnitCount, 2);
			}
			data[52] = dt[0];
			data[53] = dt[1];

			dt = ConvertToBytes(LightTime, 2);
			data[54] = dt[0];
			data[55] = dt[1];

			
			data[56] = DclkUnitCycle;
			data[57] = DclkPhase;
			data[58] = DclkHigh;
			data[59] = GCLKRate;
			data[60] = GCLKPhase;
			data[61] = GCLKDuty;

			data[62] = (byte)SubFields;

			// SubFieldPart is copied to 63 and RowsCtrlByDataGroup to 71; FromArray reads them
			// back from the same offsets using the lengths of its own arrays.
			Array.Copy(SubFieldPart, 0, data, 63, SubFieldPart.Length);
			Array.Copy(StandardLedModuleProp.RowsCtrlByDataGroup, 0, data, 71, StandardLedModuleProp.RowsCtrlByDataGroup.Length);


			// Bytes 79-80 hold TotalGclkUnitNumPerScan minus LatDelay. FM6126 also records
			// LatDelay in byte 362, and FromArray adds it back: with 4096 and a delay of 10, 4086
			// is sent and 4086 + 10 = 4096 is restored.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
			{
				dt = ConvertToBytes(TotalGclkUnitNumPerScan - LatDelay, 2);
				data[362] = (byte)LatDelay;
			}
			else
			{
				dt = ConvertToBytes(TotalGclkUnitNumPerScan - LatDelay, 2);
			}

			data[79] = dt[0];
			data[80] = dt[1];


			// Byte 81 bits: 0 calibration on, 1 Tian correction mode, 2 set when low-gray chroma
			// correction is off. The inverted sense of bit 2 matches FromArray.
			if (IsEnableCalibration)
			{
				data[81] = 0x01;
			}
			else
			{
				data[81] = 0x00;
			}
			if (CorrectionMode == CorrectType.Tian)
			{
				int temp = 1;
				data[81] = (byte)(data[81] | (temp << 1));
			}
			if (!IsChromaCorrentionLowGray)
			{
				int temp = 1;
				data[81] = (byte)(data[81] | (temp << 2));
			}
			data[82] = (byte)CoefSourceType;
			data[83] = (byte)OfflineFrame;
			// ScanABCD codes are packed two per byte into a buffer half the length of the code
			// array, which is then copied to offset 84.
			byte[] ScanABCDBuffer = new byte[StandardLedModuleProp.ScanABCDCode.Length / 2];
			// Irregular cabinets ignore ScanABCDCode and send a generated sequence instead.
			if (IsIrRegular)
			{
				byte[] decodeflag = new byte[4] { 0x0E, 0x0D, 0x0B, 0x07 };
				// For A5953_5958, len is half of min(buffer length, ScanType) rounded up, so 5
				// gives 2 + 1 = 3 bytes. These bytes are filled alternately from the first and
				// second pairs of decodeflag, and the rest of the buffer stays zero.
				int len = Math.Min(ScanABCDBuffer.Length, (int)StandardLedModuleProp.ScanType);
				len = len / 2 + (len % 2 == 0 ? 0 : 1);
				if (StandardLedModuleProp.DecType == DecodeType.A5953_5958)
				{
					for (int i = 0; i < len; i++)
					{
						ScanABCDBuffer[i] = (byte)((decodeflag[(i % 2) * 2] & 0x0F) + ((decodeflag[(i % 2) * 2 + 1] & 0x0F) << 4));
					}
				}
				else
				{
					// Otherwise consecutive row indices are packed low nibble first, so byte 0 is
					// 0x10 and byte 1 is 0x32. Packing stops once the second index of a pair
					// reaches ScanType, and indices above 15 lose their high bits to the 0x0F
					// mask.
					int xx = 0;
					for (int i = 0; i < ScanABCDBuffer.Length; i++)
					{
						ScanABCDBuffer[i] = (byte)(((byte)(xx) & 0x0F) + (((byte)(xx + 1) & 0x0F) << 4));
						if (xx + 1 >= (int)StandardLedModuleProp.ScanType)
						{
							break;
						}
						else
						{
							xx += 2;
						}
					}
				}
			}
			else
			{

				// Regular cabinets pack the stored codes pairwise, low nibble first, matching the
				// unpacking in FromArray.
				for (int i = 0; i < ScanABCDBuffer.Length; i++)
				{
					ScanABCDBuffer[i] = (byte)((StandardLedModuleProp.ScanABCDCode[i * 2] & 0x0F) + ((StandardLedModuleProp.ScanABCDCode[i * 2 + 1] & 0x0F) << 4));
				}
			}

			Array.Copy(ScanABCDBuffer, 0, data, 84, ScanABCDBuffer.Length);


			// Byte 92 holds four 2-bit RGB codes, with code i in bits 2i and 2i+1.
			data[92] = (byte)((byte)StandardLedModuleProp.RGBCode[0] |
			   (((byte)StandardLedModuleProp.RGBCode[1]) << 2) |
			   (((byte)StandardLedModuleProp.RGBCode[2]) << 4) |
			   (((byte)StandardLedModuleProp.RGBCode[3]) << 6));
			// Byte 95 holds the enhanced mode, with bit 7 as its switch. ChipPropey is cast to the
			// paired chip's extension class, so it must be that type for these chip types.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
			{
				data[95] = (byte)((Chip2053ExtendPropety)ChipPropey).EnhancedMode;
				if (((Chip2053ExtendPropety)ChipPropey).EnhancedModeSwitch == true)
				{
				  data[95] |= 0x80;
				} 
			}
			else if(StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
            {
				data[95] = (byte)((Chip2163ExtendPropety)ChipPropey).EnhancedMode;
				if (((Chip2163ExtendPropety)ChipPropey).EnhancedModeSwitch == true)
				{
					data[95] |= 0x80;
				}
			}

			// Bytes 93-94 carry MaxGammaValue for the listed chips and LS9960's own value for
			// LS9960; for other chips they keep 0xFF unless the next check or a later extension
			// writes them.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053|| StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065||StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163 ||StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2150 || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6363 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2153)
			{
				dt = ConvertToBytes(MaxGammaValue, 2);
				data[93] = dt[0];
				data[94] = dt[1];
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
			{
				dt = ConvertToBytes(LS9960Data.MaxGamaValue, 2);
				data[93] = dt[0];
				data[94] = dt[1];
			}
			// Runs after the gamma branches, so it wins: double-latch chips in Simulation mode put
			// LightTimeNum2 in bytes 93-94.
			if (ChipInherentProperty.IsDoubleLatChip(StandardLedModuleProp.DriverChipType) && GrayRealize == GrayRealizeType.Simulation)//5124需求，亮灯时间2生效
			{
				dt = ConvertToBytes(LightTimeNum2, 2);
				data[93] = dt[0];
				data[94] = dt[1];
			}


			data[96] = (byte)LineScanTime;

			// Byte 98 is 0x01 for symmetrical output.
			if (IsSymmetricalOutputMode)
			{
				data[98] = 0x01;
			}
			else
			{
				data[98] = 0x00;
			}
			// Bytes 99-102 hold the blank-line clearing flag (0x05), the two compensation values,
			// and 0xA0 when compensation is on; MBI5253 and MBI5253B later rewrite 100-101 with
			// their own pair.
			if (IsOpenClearBlankLine)
			{
				data[99] = 0x05;
			}
			else
			{
				data[99] = 0x00;
			}
			data[100] = LowAshCompensationOne;
			data[101] = LowAshCompensationTwo;
			if (IsOpenLowAshCompensation)
			{
				data[102] = 0xA0;
			}
			else
			{
				data[102] = 0x00;
			}

			
			// Bytes 121-127 hold the power-on brightness flag, the EMC value, the four special
			// frame rate limits (each truncated to a byte) and the first-scan enhance flag.
			if (PowerOnBrightnessAdjustEn )
			{
				data[121] = 0x05;
			}
			else
			{
				data[121] = 0x00;
			}
			data[122] = OpenEMCFunValue;

			data[123] = (byte)SpecialFrameRate.StartRefNumPerVs;
			data[124] = (byte)SpecialFrameRate.StartSubFields;
			data[125] = (byte)SpecialFrameRate.EndRefNumPerVs;
			data[126] = (byte)SpecialFrameRate.EndSubFields;
			if (EnableEnhanceFirstScan)
			{
				data[127] = 0x05;
			}
			else
			{
				data[127] = 0x00;
			}
			// Byte 110 is 0xF5 when gain setting is open and 0x05 otherwise; the SM16237 and
			// SM16169S register branches below reset it to 0x00.
			if (IsOpenSetGainValue)
			{
				data[110] = 0xF5;

			}
			else
			{
				data[110] = 0x05;
			}
			data[128] = (byte)FirstScanCompensation;
			data[129] = (byte)OtherScanCompenscation;
			// Byte 130 is 0x02 only when other refresh parameters are enabled and the chip is none
			// of LD1512, MY9866, MY9866_Common, FM6182, FM6126 or SUM2017TD.
			if (IsEnableOtherRefreshNumParams)
			{
				data[130] = 0x02;
			}
			else
			{
				data[130] = 0x0000;
			}

			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LD1512)
			{
				data[130] = 0x00;
			}
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD || StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
			{
				data[130] = 0x00;
			}



			// Byte 251 is rewritten unconditionally near the end from EnFrameTimeMgt and
			// IsSupportHighLoad, so the value set here does not reach the output.
			if (IsSupportHighLoad)
			{
				data[251] = 0x01;
			}
			else
			{
				data[251] = 0x00;
			}
			// Created once and reused for the current-gain capability checks of every register
			// group below.
			ChipInherentProperty ChipInherentPropertyObj = new ChipInherentProperty();

			byte[] tmpDataArry;
			// The computed data-group start positions go both to bytes 131 onward and back into
			// StartPositionOfDataGroup on the module property.
			CustomTransform.CaculateModuleSubPartStartPos(StandardLedModuleProp.DataGroup,
				StandardLedModuleProp.DataGroupSequence, StandardLedModuleProp.RowsCtrlByDataGroup, out tmpDataArry);
			Array.Copy(tmpDataArry, 0, data, 131, tmpDataArry.Length);
			Array.Copy(tmpDataArry, 0, StandardLedModuleProp.StartPositionOfDataGroup, 0, tmpDataArry.Length);


			// First register group. It runs only for chips whose chip-inherent entry supports
			// current gain, or that are configured without current gain. The register config is
			// built from this whole object, gains are pushed into it, and its bytes are merged
			// with a mask into bytes 141-148 (234-241 for ICN2053, ICN2050, VOD5153 and ICND2163).
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				(ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain ||
				ChipInherentProperty.IsNoCurrentGainButConfig(StandardLedModuleProp.DriverChipType)))//5152/5153/5154
			{
				ChipType ct = StandardLedModuleProp.DriverChipType;
				ChipRegistorConfigBase regConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (regConfig != null)
				{
					byte[] chipMask;
					int chipOffset = regConfig.ConfigDataStartIndex;
					// GetMask fills chipMask and reports whether the chip uses one. The four
					// listed chips take their mask from the second register instead, and MBI5359
					// uses an all-zero 11-byte mask.
					bool isUseChipMask = regConfig.GetMask(out chipMask);

					//ICN2053和VOD5153使用第二组寄存器配置
					if (ct == ChipType.Chip_ICN2053 || ct ==ChipType.Chip_ICN2050 || ct == ChipType.Chip_VOD5153 || ct == ChipType.Chip_ICND2163)
					{
						isUseChipMask = regConfig.GetMaskSecondReg(out chipMask);
					}
                    else if(ct == ChipType.Chip_MBI5359)
					{
						chipMask = new byte[11];
					}

					// Each register pair from the data start is ANDed with bytes 1 and 2 of the
					// mask, so those two bytes limit which bits of every pair can be set.
					for (int i = chipOffset; i < chipMask.Length; i += 2)
					{
						chipMask[i] = (byte)(chipMask[i] & chipMask[1]);
						chipMask[i + 1] = (byte)(chipMask[i + 1] & chipMask[2]);
					}
					// Gains are truncated to ushort before the config serializes them.
					regConfig.RedGain = (ushort)RedGain;
					regConfig.GreenGain = (ushort)GreenGain;
					regConfig.BlueGain = (ushort)BlueGain;
					regConfig.VRedGain = (ushort)VRedGain;
					byte[] revertDataArray = regConfig.ToBytes();


					// The four paired chips serialize their gain data from the second register,
					// matching where their mask came from.
					if (ct == ChipType.Chip_ICN2053 || ct == ChipType.Chip_ICN2050 || ct == ChipType.Chip_VOD5153 || ct == ChipType.Chip_ICND2163)
					{
						revertDataArray = regConfig.ToBytesSecondReg();
					}

					// Bytes 106-112 hold per-channel values for chips that initialize this
					// register: red at 111-112, green at 106-107, blue at 108-109. When a
					// channel's positive/negative flag is set, mask bytes 1-2 ANDed with the
					// channel's mask bytes are sent; otherwise the serialized value ORed with them
					// is sent.
					if (ChipInherentProperty.IsSupportInitiTheReg(ct))//5152/5153/5154初始化第二组业务数据寄存器正负值
					{
						if (chipMask != null && revertDataArray != null)
						{
							if (RPositiveNegativeValue)
							{
								data[111] = (byte)(chipMask[1] & chipMask[3]);
								data[112] = (byte)(chipMask[2] & chipMask[4]);
							}
							else
							{
								data[111] = (byte)((revertDataArray[1] & 0xFF) | chipMask[3]);
								data[112] = (byte)((revertDataArray[2] & 0xFF) | chipMask[4]);
							}
							if (GPositiveNegativeValue)
							{
								data[106] = (byte)(chipMask[1] & chipMask[5]);
								data[107] = (byte)(chipMask[2] & chipMask[6]);
							}
							else
							{
								data[106] = (byte)((revertDataArray[1] & 0xFF) | chipMask[5]);
								data[107] = (byte)((revertDataArray[2] & 0xFF) | chipMask[6]);
							}
							if (BPositiveNegativeValue)
							{
								data[108] = (byte)(chipMask[1] & chipMask[7]);
								data[109] = (byte)(chipMask[2] & chipMask[8]);
							}
							else
							{
								data[108] = (byte)((revertDataArray[1] & 0xFF) | chipMask[7]);
								data[109] = (byte)((revertDataArray[2] & 0xFF) | chipMask[8]);
							}

							// SM16237 overwrites those bytes from a second config whose gains are
							// the swap error points: one shared point when DriverTypePro is 1, and
							// one per channel otherwise. Bytes 3-8 of its second-register mask are
							// copied out, and byte 110 is cleared.
							if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
							{
								byte[] maskReg = null;
								ChipRegistorConfigBase forbidRedDataConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
								if(StandardLedModuleProp.DriverTypePro == 1)
								{
									byte forbidRedPoint = ((ChipSM16237ExtendProperty)ChipPropey).SwapErrorPoint;
									forbidRedDataConfig.RedGain = forbidRedPoint;
									forbidRedDataConfig.GreenGain = forbidRedPoint;
									forbidRedDataConfig.BlueGain = forbidRedPoint;
								}
								else
								{
									forbidRedDataConfig.RedGain = ((ChipSM16237ExtendProperty)ChipPropey).RSwapErrorPoint;
									forbidRedDataConfig.GreenGain = ((ChipSM16237ExtendProperty)ChipPropey).GSwapErrorPoint;
									forbidRedDataConfig.BlueGain = ((ChipSM16237ExtendProperty)ChipPropey).BSwapErrorPoint;
								}
								forbidRedDataConfig.GetMaskSecondReg(out maskReg);

								data[106] = maskReg[5];
								data[107] = maskReg[6];
								data[108] = maskReg[7];
								data[109] = maskReg[8];
								data[110] = 0x00;
								data[111] = maskReg[3];
								data[112] = maskReg[4];
							}
							else if (ct == ChipType.Chip_SM16169S)
							{
								byte[] maskGainArray = ((ChipSM16169sRegistorConfig)regConfig).GetRGBvRegValueConfigDefault();
								data[106] = maskGainArray[5];
								data[107] = maskGainArray[6];
								data[108] = maskGainArray[7];
								data[109] = maskGainArray[8];
								data[110] = 0x00;
								data[111] = maskGainArray[3];
								data[112] = maskGainArray[4];
							}
						}
					}
					// The serialized pairs get the same AND with bytes 1 and 2 as the mask. When
					// the config returns nothing, a zero array of the mask's length is used, so
					// only mask bits are sent.
					if (revertDataArray != null)
					{
						for (int i = chipOffset; i < revertDataArray.Length; i += 2)
						{
							revertDataArray[i] = (byte)(revertDataArray[i] & revertDataArray[1]);
							revertDataArray[i + 1] = (byte)(revertDataArray[i + 1] & revertDataArray[2]);
						}
					}
					else
					{
						revertDataArray = new byte[chipMask.Length];
					}

					// Four pairs (8 bytes) from the config's data start are written as value OR
					// mask.
					dataStartIndex = 141;
					if (ct == ChipType.Chip_ICN2053 || ct == ChipType.Chip_ICN2050 || ct == ChipType.Chip_VOD5153 || ct == ChipType.Chip_ICND2163)
					{
						dataStartIndex = 234;
					}

					for (int i = 0; i < 8; i += 2)
					{
						data[dataStartIndex + i] = (byte)(revertDataArray[i + chipOffset] | chipMask[i + chipOffset]);
						data[dataStartIndex + i + 1] = (byte)(revertDataArray[i + chipOffset + 1] | chipMask[i + chipOffset + 1]);
					}

					#region  ISA2020 二期业务数据开启增益调节
					// ISA2020 then replaces byte 141 with serialized byte 3 alone.
					if (ct == ChipType.Chip_ISA2020)
					{
						data[141] = revertDataArray[3];
					}
					#endregion
				}
			}
			// In byte 149, 0x20 closes the ghost signal and 0x05 is added for negation, so both
			// together give 0x25; FromArray reads the high and low nibbles separately.
			data[149] = 0x00;
			if(IsCloseGhostSignal)
			{
				data[149] = (byte)0x20;
			}
			if(IsGhostSignalNegation)
			{
				data[149] += 0x05;
			}
			// Byte 150 gets the decode repeat count.
			data[150] = SerialDecodeRepeatTimes;

			// Byte 151 is written only in this case; otherwise it keeps the 0xFF fill unless a
			// later step sets it.
			if ((StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5042 && IsOpenClearBlankLine)||ChipInherentProperty.IsSupportMBI5041BNewTiming(StandardLedModuleProp.DriverChipType))
			{
				data[151] = 0x05;
			}
			if (ChipInherentProperty.IsSupportDriverInterDeghostEnable(StandardLedModuleProp.DriverChipType))
			{
				data[152] = 0x05;
			}
			else
			{
				data[152] = 0x00;
			}
			// Byte 153 starts at 0xFF, so closing clears bit 0 (giving 0xFE) and opening leaves
			// 0xFF; FromArray maps a set bit 0 to LightFlashClose false.
			if(LightFlashClose)
			{

				data[153] &= (byte)0xFE;
			}
			else
			{

				data[153] |= 0x01;
			}

			// Byte 155 rotation codes are 0 for zero, 1 for 180, 2 for 270 and 3 for 90 degrees;
			// any other angle falls back to 0.
			switch (CabinetRotateAngle)
			{
				case RotateAngle.Rotate_Zero:
					data[155] = (byte)(0x00);
					break;
				case RotateAngle.Rotate_180:
					data[155] = (byte)(0x01);
					break;
				case RotateAngle.Rotate_270:
					data[155] = (byte)(0x02);
					break;
				case RotateAngle.Rotate_90:
					data[155] = (byte)(0x03);
					break;
				default:
					data[155] = (byte)(0x00);
					break;
			}

			//灰度提升开关
			if (Mbi5042GrayEnhanced || My9262GrayEnhanced)
			{
				// Byte 156 is 0x05 for the MBI5042/MY9262 enhancement, 0x08 for MBI5166 and 0xFF
				// for none. Special operating mode overrides all of these with 0x50, and FromArray
				// decodes each of these values on its own.
				data[156] = 0x05;
			}
			else if (Mbi5166GrayEnhanced)
			{
				data[156] = 0x08;
			}
			else
			{
				data[156] = 0xFF;
			}

			if (OperatingMode == ChipOperatingMode.Special)
			{
				data[156] = 0x50;
			}

			//无鬼影门限值
			dt = ConvertToBytes(RedNoCorrectionThreshold, 2);
			// Thresholds and attenuations are two-byte little-endian pairs at 157-172, in red,
			// green, blue, virtual-red order.
			data[157] = dt[0];
			data[158] = dt[1];
			dt = ConvertToBytes(GreenNoCorrectionThreshold, 2);
			data[159] = dt[0];
			data[160] = dt[1];
			dt = ConvertToBytes(BlueNoCorrectionThreshold, 2);
			data[161] = dt[0];
			data[162] = dt[1];

			dt = ConvertToBytes(VirRedNoCorrectionThreshold, 2);
			data[163] = dt[0];
			data[164] = dt[1];
			//无鬼影衰减
			dt = ConvertToBytes(RedNoCorrectionAttenuation, 2);
			data[165] = dt[0];
			data[166] = dt[1];
			dt = ConvertToBytes(GreenNoCorrectionAttenuation, 2);
			data[167] = dt[0];
			data[168] = dt[1];
			dt = ConvertToBytes(BlueNoCorrectionAttenuation, 2);
			data[169] = dt[0];
			data[170] = dt[1];

			dt = ConvertToBytes(VirRedNoCorrectionAttenuation, 2);
			data[171] = dt[0];
			data[172] = dt[1];

			// The control code reserve CtrlEndPoint goes to 173-174.
			dt = ConvertToBytes(CtrlEndPoint, 2);

			data[173] = dt[0];
			data[174] = dt[1];

			// In byte 179, 0x02 marks the OE RAM mode and bits 4-5 hold the low-gray query mode
			// (0, 0x10 or 0x20). FromArray checks that the low nibble equals 0x02 and maps query
			// values 0, 1 and anything higher.
			if (IsNewOERamEnable)//OE延生RAM模式
			{
				data[179] = 0x02;
			}
			else
			{
				data[179] = 0x00;
			}
			if (LowGrayQuery == LowGrayQueryMode.BlauckSPrime)//低灰查询方式
			{
				data[179] = (byte)(data[179] | 0x10);
			}
			else if (LowGrayQuery == LowGrayQueryMode.BlauckSSPrime)
			{
				data[179] = (byte)(data[179] | 0x20);
			}

			data[180] = LowGrayCompensation;//低灰补偿
			data[181] = AddrExtend;

			if (TwentyDataGroupEnable)//20数据组交换
			{
				// Bytes 182 and 183 are 0x05 flags, and any other value reads back as off.
				data[182] = 0x05;
			}
			else
			{
				data[182] = 0x00;
			}
			if (GroupSwapEnable && (!IsIrRegular || CommonIrCabinetMode != CommonIrCabinetType.NormalType))//数据组位置交换
			{
				data[183] = 0x05;
			}
			else
			{
				data[183] = 0x00;
			}
			// Up to 32 swap entries go to 184-215, so a longer GroupSwapInfo is truncated.
			Array.Copy(GroupSwapInfo, 0, data, 184, GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

			if (IsLowGrayRamEnable)//低灰优化
			{
				data[216] = 0x05;
			}
			else
			{
				data[216] = 0x00;
			}
			// The high nibble of byte 216 encodes GrayDepth 14, 13 and 12 as 1, 2 and 3; other
			// depths leave it at 0, and FromArray only checks the low nibble.
			if (GrayDepth == 14)
			{
				data[216] = (byte)(data[216] | 0x10);
			}
			else if (GrayDepth == 13)
			{
				data[216] = (byte)(data[216] | 0x20);
			}
			else if (GrayDepth == 12)
			{
				data[216] = (byte)(data[216] | 0x30);
			}

			// RT5957 forces PreChargeTime to 1 on the object before byte 217 is written.
			if (StandardLedModuleProp.DecType == DecodeType.RT5957)
			{
				PreChargeTime = 1;
			}
			data[217] = (byte)PreChargeTime;

			// Byte 218 starts at 0xFF and clears bit 0, 1 or 2 for one, two or four data group
			// output; FromArray picks the first cleared bit.
			data[218] = 0xFF;
			if (DataGroupOutPutType == DataGroupOutPutMode.OneDataGroup)
			{
				data[218] = (byte)(data[218] & 0xFE);
			}
			else if (DataGroupOutPutType == DataGroupOutPutMode.TwoDataGroup)
			{
				data[218] = (byte)(data[218] & 0xFD);
			}
			else if (DataGroupOutPutType == DataGroupOutPutMode.FourDataGroup)
			{
				data[218] = (byte)(data[218] & 0xFB);
			}

			// Byte 252 is 0x05 for star point offset, and FromArray tests (byte & 0x05) == 0x05.
			// Byte 253 carries UnitIcCount truncated to a byte.
			if (IsStarSwipPoint)
			{
				data[252] = 0x05;
			}
			else
			{
				data[252] = 0x00;
			}
			data[253] = (byte)UnitIcCount;

			data[219] = MBI515xDeltaT;
			data[220] = MBI515xDhT;

			// Bytes 221-223 hold the serial color count, the dots per color and four 2-bit serial
			// RGB codes.
			data[221] = StandardLedModuleProp.SerialColorNum;
			data[222] = StandardLedModuleProp.SerialDotsNumPerColor;
			data[223] = (byte)(StandardLedModuleProp.SerialRGBCode[0] |
				(StandardLedModuleProp.SerialRGBCode[1] << 2) |
				(StandardLedModuleProp.SerialRGBCode[2] << 4) |
				(StandardLedModuleProp.SerialRGBCode[3] << 6));

			// Logical shift units go to 232-233.
			dt = ConvertToBytes(LogicalShiftUnitNum, 2);
			data[232] = dt[0];
			data[233] = dt[1];

			#region 第二组寄存器
			// Second register group. It is normally written to 234-241, but the four paired chips
			// send it to 141-148, swapping places with the first group. A config is requested
			// again from this object and used only when it reports a second register.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipType secondChipType = StandardLedModuleProp.DriverChipType;
				ChipRegistorConfigBase secondConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (secondConfig != null && secondConfig.IsUseSecondRegistor)
				{
					byte[] secondMask;
					int secondOffset = secondConfig.ConfigSecondDataStartIndex;
					secondConfig.GetMaskSecondReg(out secondMask);
					if (secondChipType == ChipType.Chip_ICN2053 || secondChipType == ChipType.Chip_ICN2050 ||
						secondChipType == ChipType.Chip_VOD5153 || secondChipType == ChipType.Chip_ICND2163)
					{
						secondConfig.GetMask(out secondMask);
					}
					for (int i = secondOffset; i < secondMask.Length; i += 2)
					{
						secondMask[i] = (byte)(secondMask[i] & secondMask[1]);
						secondMask[i + 1] = (byte)(secondMask[i + 1] & secondMask[2]);
					}
					// For ICND2046/2047, mask bytes 4, 6, 8 and 10 have bits 3-4 cleared by 0xE7,
					// and then set to 0x18 when star point offset is on.
					if (secondChipType == ChipType.Chip_ICND2046 || secondChipType == ChipType.Chip_ICND2047)
					{
						if (IsStarSwipPoint)
						{
							secondMask[4] = (byte)((secondMask[4] & 0xE7) + 0x18);
							secondMask[6] = (byte)((secondMask[6] & 0xE7) + 0x18);
							secondMask[8] = (byte)((secondMask[8] & 0xE7) + 0x18);
							secondMask[10] = (byte)((secondMask[10] & 0xE7) + 0x18);
						}
						else
						{
							secondMask[4] = (byte)(secondMask[4] & 0xE7);
							secondMask[6] = (byte)(secondMask[6] & 0xE7);
							secondMask[8] = (byte)(secondMask[8] & 0xE7);
							secondMask[10] = (byte)(secondMask[10] & 0xE7);
						}
					}
					// Gains are pushed into this config too, so the second-register bytes carry
					// them.
					secondConfig.RedGain = (ushort)RedGain;
					secondConfig.GreenGain = (ushort)GreenGain;
					secondConfig.BlueGain = (ushort)BlueGain;
					secondConfig.VRedGain = (ushort)VRedGain;
					byte[] secondData = secondConfig.ToBytesSecondReg();
					// The four paired chips serialize from the first register here, the mirror
					// image of the first block.
					if (secondChipType == ChipType.Chip_ICN2053 || secondChipType == ChipType.Chip_ICN2050 ||
						secondChipType == ChipType.Chip_VOD5153 || secondChipType == ChipType.Chip_ICND2163)
					{
						secondData = secondConfig.ToBytes();
					}
					if (secondData != null)
					{
						for (int i = secondOffset; i < secondData.Length; i += 2)
						{
							secondData[i] = (byte)(secondData[i] & secondData[1]);
							secondData[i + 1] = (byte)(secondData[i + 1] & secondData[2]);
						}
					}
					else
					{
						secondData = new byte[secondMask.Length];
					}
					dataStartIndex = 234;
					if (secondChipType == ChipType.Chip_ICN2053 || secondChipType == ChipType.Chip_ICN2050 ||
						secondChipType == ChipType.Chip_VOD5153 || secondChipType == ChipType.Chip_ICND2163)
					{
						dataStartIndex = 141;
					}
					for (int i = 0; i < 8; i += 2)
					{
						data[dataStartIndex + i] = (byte)(secondData[i + secondOffset] | secondMask[i + secondOffset]);
						data[dataStartIndex + i + 1] = (byte)(secondData[i + secondOffset + 1] | secondMask[i + secondOffset + 1]);
					}
				}
			}
			#endregion

			#region 第三组寄存器
			// Third register group. When the config uses it, four pairs go to 113-120 with the
			// same mask and AND handling; no gains are set on this config before it serializes.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipRegistorConfigBase thirdConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (thirdConfig != null && thirdConfig.IsUseThirdRegistor)
				{
					byte[] thirdMask;
					int thirdOffset = thirdConfig.ConfigThirdDataStartIndex;
					thirdConfig.GetMaskThirdReg(out thirdMask);
					for (int i = thirdOffset; i < thirdMask.Length; i += 2)
					{
						thirdMask[i] = (byte)(thirdMask[i] & thirdMask[1]);
						thirdMask[i + 1] = (byte)(thirdMask[i + 1] & thirdMask[2]);
					}
					byte[] thirdData = thirdConfig.ToBytesThirdReg();
					if (thirdData != null)
					{
						for (int i = thirdOffset; i < thirdData.Length; i += 2)
						{
							thirdData[i] = (byte)(thirdData[i] & thirdData[1]);
							thirdData[i + 1] = (byte)(thirdData[i + 1] & thirdData[2]);
						}
					}
					else
					{
						thirdData = new byte[thirdMask.Length];
					}
					dataStartIndex = 113;
					for (int i = 0; i < 8; i += 2)
					{
						data[dataStartIndex + i] = (byte)(thirdData[i + thirdOffset] | thirdMask[i + thirdOffset]);
						data[dataStartIndex + i + 1] = (byte)(thirdData[i + thirdOffset + 1] | thirdMask[i + thirdOffset + 1]);
					}
				}
			}
			#endregion

			#region 特殊寄存器
			// Special register group: three pairs (6 bytes) at 245-250.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipRegistorConfigBase specialConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (specialConfig != null && specialConfig.IsUseSpecialRegistor)
				{
					byte[] specialMask;
					int specialOffset = specialConfig.ConfigSpecialDataStartIndex;
					specialConfig.GetMaskSpecialReg(out specialMask);
					for (int i = specialOffset; i < specialMask.Length; i += 2)
					{
						specialMask[i] = (byte)(specialMask[i] & specialMask[1]);
						specialMask[i + 1] = (byte)(specialMask[i + 1] & specialMask[2]);
					}
					byte[] specialData = specialConfig.ToBytesSpecialReg();
					if (specialData != null)
					{
						for (int i = specialOffset; i < specialData.Length; i += 2)
						{
							specialData[i] = (byte)(specialData[i] & specialData[1]);
							specialData[i + 1] = (byte)(specialData[i + 1] & specialData[2]);
						}
					}
					else
					{
						specialData = new byte[specialMask.Length];
					}
					dataStartIndex = 245;
					for (int i = 0; i < 6; i += 2)
					{
						data[dataStartIndex + i] = (byte)(specialData[i + specialOffset] | specialMask[i + specialOffset]);
						data[dataStartIndex + i + 1] = (byte)(specialData[i + specialOffset + 1] | specialMask[i + specialOffset + 1]);
					}
				}
			}
			#endregion

			#region 第四组寄存器
			// Fourth register group: three pairs at 338-343, or at 245-250 for the listed chips,
			// where it overwrites any special-register bytes written just before.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipRegistorConfigBase fourConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (fourConfig != null && fourConfig.IsUseFourRegistor)
				{
					byte[] fourMask;
					int fourOffset = fourConfig.ConfigFourDataStartIndex;
					fourConfig.GetMaskFourReg(out fourMask);
					for (int i = fourOffset; i < fourMask.Length; i += 2)
					{
						fourMask[i] = (byte)(fourMask[i] & fourMask[1]);
						fourMask[i + 1] = (byte)(fourMask[i + 1] & fourMask[2]);
					}
					byte[] fourData = fourConfig.ToBytesFourReg();
					if (fourData != null)
					{
						for (int i = fourOffset; i < fourData.Length; i += 2)
						{
							fourData[i] = (byte)(fourData[i] & fourData[1]);
							fourData[i + 1] = (byte)(fourData[i + 1] & fourData[2]);
						}
					}
					else
					{
						fourData = new byte[fourMask.Length];
					}
					dataStartIndex = 338;
					if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
					{
						dataStartIndex = 245;
					}
					for (int i = 0; i < 6; i += 2)
					{
						data[dataStartIndex + i] = (byte)(fourData[i + fourOffset] | fourMask[i + fourOffset]);
						data[dataStartIndex + i + 1] = (byte)(fourData[i + fourOffset + 1] | fourMask[i + fourOffset + 1]);
					}
				}
			}
			#endregion

			// MBI5153 copies the first six third-register bytes (113-118) over 245-250 after the
			// register blocks have run.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153)
			{
				int targetIndex = 245;
				int sourceIndex = 113;
				for (int i = 0; i < 6; i += 2)
				{
					data[targetIndex + i] = data[sourceIndex + i];
					data[targetIndex + i + 1] = data[sourceIndex + i + 1];
				}
			}

			#region 第五组寄存器
			// Fifth register group: three pairs at 344-349.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipRegistorConfigBase fiveConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (fiveConfig != null && fiveConfig.IsUseFiveRegistor)
				{
					byte[] fiveMask;
					int fiveOffset = fiveConfig.ConfigFiveDataStartIndex;
					fiveConfig.GetMaskFiveReg(out fiveMask);
					for (int i = fiveOffset; i < fiveMask.Length; i += 2)
					{
						fiveMask[i] = (byte)(fiveMask[i] & fiveMask[1]);
						fiveMask[i + 1] = (byte)(fiveMask[i + 1] & fiveMask[2]);
					}
					byte[] fiveData = fiveConfig.ToBytesFiveReg();
					if (fiveData != null)
					{
						for (int i = fiveOffset; i < fiveData.Length; i += 2)
						{
							fiveData[i] = (byte)(fiveData[i] & fiveData[1]);
							fiveData[i + 1] = (byte)(fiveData[i + 1] & fiveData[2]);
						}
					}
					else
					{
						fiveData = new byte[fiveMask.Length];
					}
					dataStartIndex = 344;
					for (int i = 0; i < 6; i += 2)
					{
						data[dataStartIndex + i] = (byte)(fiveData[i + fiveOffset] | fiveMask[i + fiveOffset]);
						data[dataStartIndex + i + 1] = (byte)(fiveData[i + fiveOffset + 1] | fiveMask[i + fiveOffset + 1]);
					}
				}
			}
			#endregion

			#region 第六组寄存器
			// Sixth register group: three pairs at 350-355.
			if (ChipInherentPropertyObj.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
				ChipInherentPropertyObj.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
			{
				ChipRegistorConfigBase sixConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this);
				if (sixConfig != null && sixConfig.IsUseSixRegistor)
				{
					byte[] sixMask;
					int sixOffset = sixConfig.ConfigSixDataStartIndex;
					sixConfig.GetMaskSixReg(out sixMask);
					for (int i = sixOffset; i < sixMask.Length; i += 2)
					{
						sixMask[i] = (byte)(sixMask[i] & sixMask[1]);
						sixMask[i + 1] = (byte)(sixMask[i + 1] & sixMask[2]);
					}
					byte[] sixData = sixConfig.ToBytesSixReg();
					if (sixData != null)
					{
						for (int i = sixOffset; i < sixData.Length; i += 2)
						{
							sixData[i] = (byte)(sixData[i] & sixData[1]);
							sixData[i + 1] = (byte)(sixData[i + 1] & sixData[2]);
						}
					}
					else
					{
						sixData = new byte[sixMask.Length];
					}
					dataStartIndex = 350;
					for (int i = 0; i < 6; i += 2)
					{
						data[dataStartIndex + i] = (byte)(sixData[i + sixOffset] | sixMask[i + sixOffset]);
						data[dataStartIndex + i + 1] = (byte)(sixData[i + sixOffset + 1] | sixMask[i + sixOffset + 1]);
					}
				}
			}
			#endregion

			// Byte 334 takes the brightness value, and 336-337 the little-endian maximum
			// brightness total.
			data[334] = RealBrightnessOf2053;
			dt = ConvertToBytes(TotalLightCdfResault, 2);
			data[336] = dt[0];
			data[337] = dt[1];

			// MBI5253 lets a register config built from scan type, gray depth, subfields and ghost
			// clearing update the table directly, then stores ReduceHighContrast at 356.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
			{
				ChipMBI5253RegistorConfig tmpConfig = new ChipMBI5253RegistorConfig(StandardLedModuleProp.ScanType, GrayDepth, SubFields, IsClearGhost, ChipPropey as Chip5253RGBExtendPropety);
				tmpConfig.UpdateScanBoardSendData(ref data);
				data[356] = ReduceHighContrast;
			}

			// The two channel-enable bytes go to 340-341.
			data[340] = StandardLedModuleProp.ChannelEnableData[0];
			data[341] = StandardLedModuleProp.ChannelEnableData[1];

			//SUM2033设置扩展属性
			data[359] = 0x00;
			// Byte 359 starts at 0. For the SUM2033 family it gets bit 6 when UsingBright is off
			// and bit 7 when the chip's own gamma is used; the as-cast relies on
			// GetChipPropeyByChipType mapping all four types to ChipSUM2033ExtendProperty.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
			{
				ChipSUM2033ExtendProperty SUM2033 = ChipPropey as ChipSUM2033ExtendProperty;
				if (!SUM2033.UsingBright)
				{
					data[359] |= 0x40;
				}
				else
				{
					data[359] &= 0xBF;
				}
				if (SUM2033.UsingSUM2033Gamma)
				{
					data[359] |= 0x80;
				}
				else
				{
					data[359] &= 0x7F;
				}
			}

			// Byte 363 has 0x50 in the high nibble, CurrentPosition in bits 2-3 and CurrentPhase
			// in bits 0-1. Position 2 and phase 1 give 0x59, from which FromArray sees high nibble
			// 5 and recovers 2 and 1. Values above 3 spill into neighbouring bits.
			data[363] = (byte)(0x50 | (CurrentPosition << 2) | CurrentPhase);

			// Bytes 357-358 hold the two afterglow moments, and byte 369 the brightness priority
			// mode.
			data[357] = (byte)TinyAfterglowMoment;
			data[358] = (byte)TinyLineFeedMoment;

			data[369] = (byte)BrightPriorityMode;

			// Byte 401 holds the ABC delay flag in bit 4, otherwise the DE flag in bit 5, plus the
			// delay time in the low bits.
			data[401] = ConvertABCDESignalDelayToByte(ABCSignalDelayEnable, DESignalDelayEnable, ABCDESignalDelayTime);

			// For SM16136 decode, byte 44 (normally the low byte of RowChangePoint) and bytes
			// 398-400 carry the line blank voltage and four decode start points. A voltage up to 7
			// sits in bits 0-2 of byte 44; above that, bits 0-2 hold 7 and bits 6-7 of byte 399
			// hold the excess. Example: 9 gives 7 and 0x80, and FromArray rebuilds 2 + 7 = 9.
			if (StandardLedModuleProp.DecType == DecodeType.SM16136)
			{
				data[44] = 0x00;
				data[399] = 0x00;
				if(LineBlankVoltage > 7)
				{
					data[44] = (byte)((data[44] & 0xF8) | 0x07);
					data[399] = (byte)(((LineBlankVoltage - 7) << 6) & 0xC0);
				}
				else
				{
					data[44] = (byte)((data[44] & 0xF8) | (LineBlankVoltage & 0x07));
				}
				
				
				data[398] = StartScan2;
				data[399] = (byte)((data[399] & 0xC0) | StartScan3);
				data[400] = StartScan4;
				// StartScan1 fills bits 3-7 of byte 44, so 15 becomes 0x78, giving 0x7F with a
				// voltage of 7. StartScan3 shares byte 399 with the voltage excess.
				data[44] = (byte)((data[44] & 0x07) | ((StartScan1 & 0x1F) << 3));
			}

			// ICND2046 decode writes OddEvenScan to byte 400.
			if (StandardLedModuleProp.DecType == DecodeType.ICND2046)
			{
				data[400] = OddEvenScan;
			}

			// Without 22-bit support, byte 412 is 5 or 0 for 18-bit mode; with support, it is 101
			// or 100 for 22-bit mode. FromArray changes Enable22BitModel only on 101 or 100.
			if (!Support22BitModel)
			{
				if (Enable18BitModel)
				{
					data[412] = 5;
				}
				else
				{
					data[412] = 0;
				}
			}
			else
			{
				if (Enable22BitModel)
				{
					data[412] = 101;
				}
				else
				{
					data[412] = 100;
				}
			}

			// Byte 470 holds the real physical group count.
			data[470] = (byte)RealPhysicalGroupNum;

			// ICND2055 replaces three pairs at each of 141, 234 and 245 with fixed patterns,
			// overriding whatever the register groups wrote there.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
			{
				dataStartIndex = 141;
				for (int i = 0; i < 6; i += 2)
				{
					data[dataStartIndex + i] = 0xAA;
					data[dataStartIndex + i + 1] = 0x00;
				}
				dataStartIndex = 234;
				for (int i = 0; i < 6; i += 2)
				{
					data[dataStartIndex + i] = 0xAA;
					data[dataStartIndex + i + 1] = 0x01;
				}
				dataStartIndex = 245;
				for (int i = 0; i < 6; i += 2)
				{
					data[dataStartIndex + i] = 0x55;
					data[dataStartIndex + i + 1] = 0x00;
				}
			}

			// MBI5253 and MBI5253B put the general compensation pair into 219-220 in swapped order
			// and their own pair into 100-101. MBI5253 also sets or clears bit 0 of bytes 234, 236
			// and 238, and FromArray reads this same layout back.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253 || StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
			{
				data[219] = LowAshCompensationTwo;
				data[220] = LowAshCompensationOne;
				data[100] = LowAshCompensationOne5253;
				data[101] = LowAshCompensationTwo5253;
				if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
				{
					if (IsOpenLowAshCompensation)
					{
						data[234] |= 0x01;
						data[236] |= 0x01;
						data[238] |= 0x01;
					}
					else
					{
						data[234] &= 0xFE;
						data[236] &= 0xFE;
						data[238] &= 0xFE;
					}
				}
			}

			//手动/自动
			data[422] = 0x00;
			// Byte 422 holds the auto flag in bit 7 and the hour in the low bits, as two decimal
			// digits read as hex. Hour 23 becomes 0x23 = 35, and minute 59 becomes 0x59 = 89 in
			// byte 423; FromArray caps these at 35 and 89 and decodes them with HxToDx. Byte 424
			// uses the same encoding for the interval, so 12 becomes 0x12.
			if (AutoOrManual5252ResetSwitch)
			{
				data[422] |= 0x80;
			}
			else
			{
				data[422] &= 0x7F;
			}
			data[422] |= (byte)int.Parse(Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
			data[423] = (byte)int.Parse(Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
			data[424] = (byte)int.Parse(IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);

			// Byte 367 is 0x05 for direct mode.
			if (EnableDirectMode)
			{
				data[367] = 0x05;
			}
			else
			{
				data[367] = 0x00;
			}

			// Byte 398 depends on the decode type. A5958_5971 packs mode into bits 2-3 and
			// potential into bits 0-1, so mode 1 with potential 3 gives 0x07, and RT5957 takes the
			// mode whole. For ICN2013, enhanced shadow elimination sends level + 8 and the normal
			// case sends 0x10 | level, so level 5 becomes 13 or 0x15.
			if (StandardLedModuleProp.DecType == DecodeType.A5958_5971)
			{
				data[398] = (byte)((EliminateMode << 2) | EliminatePotential);
			}
			else if (StandardLedModuleProp.DecType == DecodeType.RT5957)
			{
				data[398] = (byte)EliminateMode;
			}
			else if (StandardLedModuleProp.DecType == DecodeType.ICN2013)
			{
				data[398] = 0x00;
				if (ShadowEliminationEnhancedEnable)
				{
					data[398] = (byte)(data[398] | (ShadowEliminationPotentialLevel + 0x08));
				}
				else
				{
					data[398] |= 0x10;
					data[398] = (byte)(data[398] | ShadowEliminationPotentialLevel);
				}
			}

			// Byte 360 takes the display mode and 368 the chip count; with 22-bit support, bytes
			// 304 and 370 are cleared.
			data[360] = DisplayMode;
			data[368] = StandardLedModuleProp.ChipNumber;

			if (Support22BitModel)
			{
				data[304] = 0x00;
				data[370] = 0x00;
			}

			#region 独立芯片部分
			// The chip and decode extensions write their own bytes last among the chip-specific
			// steps, so they can override anything above. Only byte 251, the SCL8080 group and
			// byte 473 are written after them.
			if (_decorate.IsNewChip && ChipPropey != null)
			{
				ChipPropey.ToArray(this, ref data);
			}
			if (_decodeChipDecorate.IsNewDecodeChip && DecodeChipParamExtendProp != null)
			{
				DecodeChipParamExtendProp.ToArray(this, ref data);
			}
			#endregion

			// The low nibble of byte 251 is 0x01 with frame time management and 0x02 without, and
			// bit 4 marks high load.
			if (EnFrameTimeMgt)
			{
				data[251] = 0x01;
			}
			else
			{
				data[251] = 0x02;
			}
			if (IsSupportHighLoad)
			{
				data[251] |= 0x10;
			}
			else
			{
				data[251] &= 0x0F;
			}

			#region SCL8080
			// SCL8080 bytes: the register group count at 491, 0x05 at 490 when RegCgfMode is 1,
			// and three 2-bit clock modes packed into 493 at bits 0, 2 and 4, followed by the scan
			// adjust, bad point settings and the 24-bit flag.
			data[491] = (byte)RegGroupCnt;
			if (RegCgfMode == 1)
			{
				data[490] = 0x05;
			}
			else
			{
				data[490] = 0x00;
			}
			data[493] = (byte)(DrivedDclkModeContinuation + (DrivedDclkMode << 2) + (LatchDclkMode << 4));
			data[458] = FirstGclkScanAdjust;
			data[425] = BadPointEn;
			data[402] = BadPointNum;
			data[492] = Driver24BitEn;
			#endregion

			// Byte 473 keeps the top bit set earlier and takes its low seven bits from byte 37 as
			// it stands now, so 0x80 with gray depth 14 gives 0x8E. FromArray reads GrayDepth from
			// this byte only when byte 37 is above 16.
			data[473] = (byte)((byte)(data[473] & 0x80) + data[37]);
			return data;
		}

		/// <summary>
		/// 从字节数组解析
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool FromArray(byte[] data)
		{
			// Rejects null tables and any length outside 256..MAX_PARAMETER_TABLE_LEN by returning
			// false, without changing anything. Every later read assumes the table follows the
			// layout ToArray builds.
			if (data == null || data.Length < 256 || data.Length > MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
			{
				return false;
			}
			GammaValue = data[0];
			Brightness = data[1];
			RedBright = data[2];
			GreenBright = data[3];
			BlueBright = data[4];
			VRedBright = data[5];
			// 0x3F is exactly the packed default code 3, 3, 3, 0 that ToArray sends when
			// monitoring is off; any other value marks monitoring on.
			if (data[6] == 0x3F)
			{
				IsEnableMonitorRGB = false;
			}
			else
			{
				IsEnableMonitorRGB = true;
			}
			for (int i = 0; i < MonitorRGBCode.Length; i++)
			{
				MonitorRGBCode[i] = (byte)((data[6] >> (i * 2)) & 0x03);
			}

			// Enum values are applied only when defined, so an unknown code leaves the current
			// setting in place.
			int value = data[7];
			if (Enum.IsDefined(typeof(ScreenDriveType), value))
			{
				StandardLedModuleProp.ScreenDriveType = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), value.ToString());
			}
			DclkHighRatio = data[8];
			value = data[9];
			if (Enum.IsDefined(typeof(DataDirectionType), value))
			{
				StandardLedModuleProp.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), value.ToString());
			}
			StandardLedModuleProp.ModulePixelCols = data[10];
			StandardLedModuleProp.ModulePixelRows = data[11];

			// The chip type is read first, since ChipPropey and many later branches depend on it.
			// A byte 12 below 0xFF is a hardware code: DriverTypePro is set from byte 103 before
			// CustomTransform converts it to the real chip type. A value of 0xFF means an extended
			// code, stored as the value minus 255 in bytes 503-504.
			if (data[12] < 0xFF)
			{
				value = data[12];
				if (ChipTypeHelper.IsDefined(value))
				{
					StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(value.ToString());
					StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0F);
					CustomTransform.HWChipTypeToRealChipType(ref StandardLedModuleProp);
				}
			}
			else
			{
				value = data[503] + (data[504] << 8) + 255;
				if (ChipTypeHelper.IsDefined(value))
				{
					StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(value.ToString());
				}
			}

			// ChipPropey is rebuilt for the new chip type, from DataSP or from the factory, before
			// any chip-specific cast below.
			if (DataSP.IsChipDomainChipType((int)StandardLedModuleProp.DriverChipType))
			{
				ChipPropey = DataSP.GetExtendProperty((int)StandardLedModuleProp.DriverChipType);
			}
			else
			{
				ChipPropey = GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
			}

			value = data[13];
			if (Enum.IsDefined(typeof(ScanType), value))
			{
				StandardLedModuleProp.ScanType = (ScanType)Enum.Parse(typeof(ScanType), value.ToString());
			}
			value = data[14];
			if (Enum.IsDefined(typeof(OEPolarityType), value))
			{
				StandardLedModuleProp.OEPolarity = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), value.ToString());
			}
			// DecodeTypePro is set and converted before DecType is assigned from byte 15.
			value = data[15];
			if (Enum.IsDefined(typeof(DecodeType), value))
			{
				StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xF0) >> 4);
				CustomTransform.HWDecodeTypeToRealDecodeType(ref StandardLedModuleProp);
				StandardLedModuleProp.DecType = (DecodeType)Enum.Parse(typeof(DecodeType), value.ToString());
			}
			StandardLedModuleProp.DataGroup = data[16];

			// Four bytes hold eight data-group entries, low nibble first.
			int dataStartIndex = 17;
			for (int i = 0; i < 4; i++)
			{
				StandardLedModuleProp.DataGroupSequence[i * 2] = (byte)(data[dataStartIndex + i] & 0x0F);
				StandardLedModuleProp.DataGroupSequence[i * 2 + 1] = (byte)((data[dataStartIndex + i] >> 4) & 0x0F);
			}
			ModuleCols = data[21];
			ModuleRows = data[22];
			Width = ConvertToInt(data, 23, 2);
			Height = ConvertToInt(data, 25, 2);
			PhysicalDataGroupNum = data[27];
			value = data[28];
			if (Enum.IsDefined(typeof(ModuleCascadeDiretion), value))
			{
				ModCascadeType = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), value.ToString());
			}
			StandardLedModuleProp.TotalPointInTable = ConvertToInt(data, 29, 2);
			PointNumberPerDriver = ConvertToInt(data, 31, 2);
			// In byte 33, bit 0 marks an irregular cabinet and the high nibble holds the common
			// irregular type.
			if ((data[33] & 0x01) == 0x01)
			{
				IsIrRegular = true;
			}
			else
			{
				IsIrRegular = false;
			}
			int irCabinetType = data[33] >> 4;
			if (Enum.IsDefined(typeof(CommonIrCabinetType), irCabinetType))
			{
				CommonIrCabinetMode = (CommonIrCabinetType)Enum.Parse(typeof(CommonIrCabinetType), irCabinetType.ToString());
			}
			LogicalDataGroupNum = data[34];
			DriverFucntion = data[35];

			// All four mode flags are cleared first, so byte 36 selects at most one of them.
			IsDExtendMode = false;
			Is24DataGroup = false;
			Is28DataGroup = false;
			Is64DataGroup = false;
			if (data[36] == 0x01)
			{
				IsDExtendMode = true;
			}
			else if (data[36] == 0x02)
			{
				Is24DataGroup = true;
			}
			else if (data[36] == 0x12)
			{
				Is28DataGroup = true;
			}
			else if (data[36] == 0x03)
			{
				Is64DataGroup = true;
			}

			// Gray depths up to 16 are read directly; otherwise the low seven bits of byte 473 are
			// used.
			if (data[37] <= 16)
			{
				GrayDepth = data[37];
			}
			else
			{
				GrayDepth = (byte)(data[473] & 0x7F);
			}

			// The 0x55 marker is honored only for the listed chips. For other chips, byte 38
			// splits into GrayRealize (high nibble) and GrayMode (low nibble), each applied only
			// if defined.
			value = data[38];
			if ((StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237DS) && data[38] == 0x55)
			{
				GrayRealize = GrayRealizeType.Simulation;
			}
			else
			{
				int grayRealizeValue = value >> 4;
				int grayModeValue = value & 0x0F;
				if (Enum.IsDefined(typeof(GrayModeType), grayModeValue))
				{
					GrayMode = (GrayModeType)Enum.Parse(typeof(GrayModeType), grayModeValue.ToString());
				}
				if (Enum.IsDefined(typeof(GrayRealizeType), grayRealizeValue))
				{
					GrayRealize = (GrayRealizeType)Enum.Parse(typeof(GrayRealizeType), grayRealizeValue.ToString());
				}
			}

			// Inverse of the split in ToArray; IsLightFrom1stGray is true only when byte 40 is
			// exactly 0x01.
			RefNumPerVs = ((data[40] >> 1) << 8) + data[39];
			if (data[40] == 0x01)
			{
				IsLightFrom1stGray = true;
			}
			else
			{
				IsLightFrom1stGray = false;
			}
			value = data[41];
			StandardLedModuleProp.LineBias = value;
			BlankUnitNumPerScan = ConvertToInt(data, 42, 2);

			// SM16136 decode reads the voltage and start points from bytes 44 and 398-400, and
			// RowChangePoint keeps its current value. Other decode types read RowChangePoint from
			// 44-45.
			if (StandardLedModuleProp.DecType == DecodeType.SM16136)
			{
				if (((data[399] & 0xC0) >> 6) > 0)
				{
					LineBlankVoltage = (byte)(((data[399] & 0xC0) >> 6) + 7);
				}
				else
				{
					LineBlankVoltage = (byte)(data[44] & 0x07);
				}
				StartScan1 = (byte)((data[44] & 0xF8) >> 3);
				StartScan2 = (byte)(data[398] & 0x1F);
				StartScan3 = (byte)(data[399] & 0x3F);
				StartScan4 = (byte)(data[400] & 0x3F);
			}
			else
			{
				RowChangePoint = ConvertToInt(data, 44, 2);
			}

			if (StandardLedModuleProp.DecType == DecodeType.ICND2046)
			{
				OddEvenScan = data[400];
			}

			// Only bits 0 and 2 of byte 46 are read here, because ToArray recomputes the
			// descending-order bit from the scan codes.
			if ((data[46] & 0x01) == 0x01)
			{
				ABCDRollOver = true;
			}
			else
			{
				ABCDRollOver = false;
			}
			if ((data[46] & 0x04) == 0x04)
			{
				IsReverseScanOutput = true;
			}
			else
			{
				IsReverseScanOutput = false;
			}
			if (data[242] == 0xAA)
			{
				ScanSequenceAdjustEn = true;
			}
			else
			{
				ScanSequenceAdjustEn = false;
			}

			GclkNumPerScan = (ushort)ConvertToInt(data, 47, 2);
			LightTimeRatio = data[49];
			ShiftUnitNum = ConvertToInt(data, 50, 2);
			// MBI6023 reduces the stored shift-unit count by 3 after reading it.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI6023)
			{
				ShiftUnitNum -= 3;
			}
			TotalUnitNum = ConvertToInt(data, 52, 2);
			LightTime = ConvertToInt(data, 54, 2);
			DclkUnitCycle = data[56];
			DclkPhase = data[57];
			DclkHigh = data[58];
			GCLKRate = data[59];
			GCLKPhase = data[60];
			GCLKDuty = data[61];
			SubFields = data[62];
			// ICND2055 takes SubFields from byte 59, which is where ConvertDataAndProp stores it.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
			{
				SubFields = data[59];
			}

			dataStartIndex = 63;
			for (int i = 0; i < SubFieldPart.Length; i++)
			{
				SubFieldPart[i] = data[dataStartIndex + i];
			}
			dataStartIndex = 71;
			for (int i = 0; i < StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
			{
				StandardLedModuleProp.RowsCtrlByDataGroup[i] = data[dataStartIndex + i];
			}
			TotalGclkUnitNumPerScan = (ushort)ConvertToInt(data, 79, 2);

			// The bits of byte 81 mirror ToArray; a set bit 2 means low-gray chroma correction is
			// off.
			if ((data[81] & 0x01) == 0x01)
			{
				IsEnableCalibration = true;
			}
			else
			{
				IsEnableCalibration = false;
			}
			if ((data[81] & 0x02) == 0x02)
			{
				CorrectionMode = CorrectType.Tian;
			}
			else
			{
				CorrectionMode = CorrectType.Normal;
			}
			if ((data[81] & 0x04) == 0x04)
			{
				IsChromaCorrentionLowGray = false;
			}
			else
			{
				IsChromaCorrentionLowGray = true;
			}
			value = data[82];
			if (Enum.IsDefined(typeof(CoefficientSourceType), value))
			{
				CoefSourceType = (CoefficientSourceType)Enum.Parse(typeof(CoefficientSourceType), value.ToString());
			}
			value = data[83];
			if (Enum.IsDefined(typeof(ShowTypeWhenPortDisconnected), value))
			{
				OfflineFrame = (ShowTypeWhenPortDisconnected)Enum.Parse(typeof(ShowTypeWhenPortDisconnected), value.ToString());
			}

			// ScanABCDCode is unpacked two nibbles per byte from 84, so a table from an irregular
			// cabinet restores the generated sequence rather than the original codes.
			dataStartIndex = 84;
			int abcdLen = StandardLedModuleProp.ScanABCDCode.Length / 2;
			for (int i = 0; i < abcdLen; i++)
			{
				StandardLedModuleProp.ScanABCDCode[i * 2] = (byte)(data[dataStartIndex + i] & 0x0F);
				StandardLedModuleProp.ScanABCDCode[i * 2 + 1] = (byte)((data[dataStartIndex + i] >> 4) & 0x0F);
			}
			for (int i = 0; i < StandardLedModuleProp.RGBCode.Length; i++)
			{
				StandardLedModuleProp.RGBCode[i] = (byte)((data[92] >> (i * 2)) & 0x03);
			}

			// The enhanced mode keeps only bits 0-1 of byte 95, and bit 7 is the switch.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
			{
				((Chip2053ExtendPropety)ChipPropey).EnhancedMode = (byte)(data[95] & 0x03);
				if ((data[95] & 0x80) == 0x80)
				{
					((Chip2053ExtendPropety)ChipPropey).EnhancedModeSwitch = true;
				}
				else
				{
					((Chip2053ExtendPropety)ChipPropey).EnhancedModeSwitch = false;
				}
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
			{
				((Chip2163ExtendPropety)ChipPropey).EnhancedMode = (byte)(data[95] & 0x03);
				if ((data[95] & 0x80) == 0x80)
				{
					((Chip2163ExtendPropety)ChipPropey).EnhancedModeSwitch = true;
				}
				else
				{
					((Chip2163ExtendPropety)ChipPropey).EnhancedModeSwitch = false;
				}
			}

			// Every chip except LS9960 reads bytes 93-94 into MaxGammaValue, and double-latch
			// chips in Simulation mode also take LightTimeNum2 from the same bytes.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 || StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2150 || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6363 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2153)
			{
				MaxGammaValue = ConvertToInt(data, 93, 2);
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
			{
				LS9960Data.MaxGamaValue = ConvertToInt(data, 93, 2);
			}
			else
			{
				MaxGammaValue = ConvertToInt(data, 93, 2);
			}
			if (ChipInherentProperty.IsDoubleLatChip(StandardLedModuleProp.DriverChipType) && GrayRealize == GrayRealizeType.Simulation)
			{
				LightTimeNum2 = ConvertToInt(data, 93, 2);
			}

			// Byte 97 holds the point-detect threshold.
			LineScanTime = data[96];
			ThreasholdOfPointDetect = data[97];
			if (data[98] == 0x01)
			{
				IsSymmetricalOutputMode = true;
			}
			else
			{
				IsSymmetricalOutputMode = false;
			}
			if (data[99] == 0x05)
			{
				IsOpenClearBlankLine = true;
			}
			else
			{
				IsOpenClearBlankLine = false;
			}
			LowAshCompensationOne = data[100];
			LowAshCompensationTwo = data[101];
			if (data[102] == 0xA0)
			{
				IsOpenLowAshCompensation = true;
			}
			else
			{
				IsOpenLowAshCompensation = false;
			}
			if (data[110] == 0xF5)
			{
				IsOpenSetGainValue = true;
			}
			else
			{
				IsOpenSetGainValue = false;
			}

			// The driver and decode variants are reread from byte 103 for every chip. Variant 1
			// marks the chips that ToArray sent under another code. ICN2038S becomes ICND2046 when
			// byte 35 is 0x40 and FM6126 otherwise; for FM6126, the LatDelay in byte 362 is added
			// back to the GCLK count. ICND2163 becomes VOD5153 without rebuilding ChipPropey,
			// because the factory maps both types to Chip2163ExtendPropety.
			StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0F);
			StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xF0) >> 4);
			if (StandardLedModuleProp.DriverTypePro == 1)
			{
				if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S)
				{
					if (data[35] == 0x40)
					{
						StandardLedModuleProp.DriverChipType = ChipType.Chip_ICND2046;
						ChipPropey = GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
					}
					else
					{
						StandardLedModuleProp.DriverChipType = ChipType.Chip_FM6126;
						ChipPropey = GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
						LatDelay = data[362];
						TotalGclkUnitNumPerScan += (ushort)LatDelay;
					}
				}
				else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
				{
					StandardLedModuleProp.DriverChipType = ChipType.Chip_VOD5153;
				}
			}

			if (data[121] == 0x05)
			{
				PowerOnBrightnessAdjustEn = true;
			}
			else
			{
				PowerOnBrightnessAdjustEn = false;
			}
			OpenEMCFunValue = data[122];
			// The special frame rate limits, the first-scan enhance flag and its compensations
			// mirror bytes 121-129.
			SpecialFrameRate.StartRefNumPerVs = data[123];
			SpecialFrameRate.StartSubFields = data[124];
			SpecialFrameRate.EndRefNumPerVs = data[125];
			SpecialFrameRate.EndSubFields = data[126];
			if (data[127] == 0x05)
			{
				EnableEnhanceFirstScan = true;
			}
			else
			{
				EnableEnhanceFirstScan = false;
			}
			FirstScanCompensation = data[128];
			OtherScanCompenscation = data[129];
			if (data[130] == 0x02)
			{
				IsEnableOtherRefreshNumParams = true;
			}
			else
			{
				IsEnableOtherRefreshNumParams = false;
			}
			// A low nibble of 0x05 in byte 243 means a smart module is connected, and a high
			// nibble of 0x50 means a hub monitor.
			if ((data[243] & 0x0F) == 0x05)
			{
				IsConnectSmartModule = true;
			}
			else
			{
				IsConnectSmartModule = false;
			}
			if ((data[243] & 0xF0) == 0x50)
			{
				IsConnectHubMonitor = true;
			}
			else
			{
				IsConnectHubMonitor = false;
			}
			// Byte 251 mirrors the end of ToArray: low nibble 1 for frame time management, bit 4
			// for high load.
			if ((data[251] & 0x0F) == 0x01)
			{
				EnFrameTimeMgt = true;
			}
			else
			{
				EnFrameTimeMgt = false;
			}
			if ((data[251] & 0x10) == 0x10)
			{
				IsSupportHighLoad = true;
			}
			else
			{
				IsSupportHighLoad = false;
			}

			// Data-group start positions are copied from 131, as many as the module property's
			// array holds.
			Array.Copy(data, 131, StandardLedModuleProp.StartPositionOfDataGroup, 0, StandardLedModuleProp.StartPositionOfDataGroup.Length);

			#region 寄存器配置
			// Register parsing runs only for chips that ChipInherentProperty supports and that
			// have current gain or a gain-less configuration. The config is built from the chip
			// type alone, and its default bytes serve as the reference for the channel flags.
			if (ChipInherentProperty.IsSupport(StandardLedModuleProp.DriverChipType))
			{
				ChipInherentProperty inherentProperty = new ChipInherentProperty();
				if ((inherentProperty.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) &&
					inherentProperty.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain) ||
					ChipInherentProperty.IsNoCurrentGainButConfig(StandardLedModuleProp.DriverChipType))
				{
					ChipRegistorConfigBase regConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(StandardLedModuleProp.DriverChipType);
					byte[] defaultRegBytes = regConfig.ToBytes();
					// These six chips keep their gains in the second register, so the second
					// register's default bytes are the reference.
					if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 ||
						StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
					{
						defaultRegBytes = regConfig.ToBytesSecondReg();
					}
					// A channel's positive/negative flag is false when the table bytes contain
					// every bit set in default bytes 1 and 2, and true otherwise.
					if (ChipInherentProperty.IsSupportInitiTheReg(StandardLedModuleProp.DriverChipType) && defaultRegBytes != null)
					{
						if ((data[111] & defaultRegBytes[1]) == (defaultRegBytes[1] & 0xFF) && (data[112] & defaultRegBytes[2]) == (defaultRegBytes[2] & 0xFF))
						{
							RPositiveNegativeValue = false;
						}
						else
						{
							RPositiveNegativeValue = true;
						}
						if ((data[106] & defaultRegBytes[1]) == (defaultRegBytes[1] & 0xFF) && (data[107] & defaultRegBytes[2]) == (defaultRegBytes[2] & 0xFF))
						{
							GPositiveNegativeValue = false;
						}
						else
						{
							GPositiveNegativeValue = true;
						}
						if ((data[108] & defaultRegBytes[1]) == (defaultRegBytes[1] & 0xFF) && (data[109] & defaultRegBytes[2]) == (defaultRegBytes[2] & 0xFF))
						{
							BPositiveNegativeValue = false;
						}
						else
						{
							BPositiveNegativeValue = true;
						}
					}

					// Each register group gets a buffer whose byte 0 is the chip type and whose
					// data region is copied from the table offsets ToArray used: 141, 234, 113,
					// 245, 344 and 350. The fourth group is filled from 245 only for MBI5253B, the
					// SUM2033 family and SM16359; for other chips it holds just the chip type.
					byte[] firstRegData = new byte[regConfig.ConfigDataLen];
					byte[] secondRegData = new byte[regConfig.ConfigSecondDataLen];
					byte[] thirdRegData = new byte[regConfig.ConfigThirdDataLen];
					byte[] fourRegData = new byte[regConfig.ConfigFourDataLen];
					byte[] fiveRegData = new byte[regConfig.ConfigFiveDataLen];
					byte[] sixRegData = new byte[regConfig.ConfigSixDataLen];
					byte[] specialRegData = new byte[regConfig.ConfigSpecialDataLen];

					firstRegData[0] = (byte)StandardLedModuleProp.DriverChipType;
					for (int i = 0; i < 8; i++)
					{
						firstRegData[regConfig.ConfigDataStartIndex + i] = data[141 + i];
					}
					secondRegData[0] = firstRegData[0];
					for (int i = 0; i < 8; i++)
					{
						secondRegData[regConfig.ConfigSecondDataStartIndex + i] = data[234 + i];
					}
					thirdRegData[0] = firstRegData[0];
					for (int i = 0; i < 8; i++)
					{
						thirdRegData[regConfig.ConfigThirdDataStartIndex + i] = data[113 + i];
					}
					specialRegData[0] = firstRegData[0];
					fourRegData[0] = firstRegData[0];
					for (int i = 0; i < 6; i++)
					{
						specialRegData[regConfig.ConfigSpecialDataStartIndex + i] = data[245 + i];
						if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B ||
							StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
							StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
							StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
							StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135 ||
							StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
						{
							fourRegData[regConfig.ConfigFourDataStartIndex + i] = data[245 + i];
						}
					}
					fiveRegData[0] = firstRegData[0];
					for (int i = 0; i < 6; i++)
					{
						fiveRegData[regConfig.ConfigFiveDataStartIndex + i] = data[344 + i];
					}
					sixRegData[0] = firstRegData[0];
					for (int i = 0; i < 6; i++)
					{
						sixRegData[regConfig.ConfigSixDataStartIndex + i] = data[350 + i];
					}

					// Gain chips that use the second register parse the first group first,
					// ignoring its result, and then take their gains from the second group.
					bool isSecondRegGainChip = regConfig.ConfigChipType == ChipType.Chip_ICN2053 ||
						regConfig.ConfigChipType == ChipType.Chip_ICN2050 ||
						regConfig.ConfigChipType == ChipType.Chip_SM16237 ||
						regConfig.ConfigChipType == ChipType.Chip_SM16237P ||
						regConfig.ConfigChipType == ChipType.Chip_VOD5153 ||
						regConfig.ConfigChipType == ChipType.Chip_ICND2163;
					if (isSecondRegGainChip)
					{
						regConfig.FromBytes(firstRegData);
					}
					if (regConfig.IsUseThirdRegistor)
					{
						regConfig.FromBytesThirdReg(thirdRegData);
					}
					if (regConfig.IsUseFourRegistor)
					{
						regConfig.FromBytesFourReg(fourRegData);
					}
					if (regConfig.IsUseFiveRegistor)
					{
						regConfig.FromBytesFiveReg(fiveRegData);
					}
					if (regConfig.IsUseSixRegistor)
					{
						regConfig.FromBytesSixReg(sixRegData);
					}
					if (regConfig.IsUseSpecialRegistor)
					{
						regConfig.FromBytesSpecialReg(specialRegData);
					}

					// Single-parse configs take gains from whichever group holds them, then also
					// parse the second group if it is used; multi-parse configs read both groups
					// at once. Gains change only when the parse reports success.
					if (!regConfig.IsMultiParseData)
					{
						if (isSecondRegGainChip)
						{
							if (regConfig.FromBytesSecondReg(secondRegData))
							{
								RedGain = regConfig.RedGain;
								GreenGain = regConfig.GreenGain;
								BlueGain = regConfig.BlueGain;
								VRedGain = regConfig.VRedGain;
							}
						}
						else if (regConfig.FromBytes(firstRegData))
						{
							RedGain = regConfig.RedGain;
							GreenGain = regConfig.GreenGain;
							BlueGain = regConfig.BlueGain;
							VRedGain = regConfig.VRedGain;
						}
						if (regConfig.IsUseSecondRegistor)
						{
							regConfig.FromBytesSecondReg(secondRegData);
						}
					}
					else
					{
						if (regConfig.FormMultiParseData(firstRegData, secondRegData))
						{
							RedGain = regConfig.RedGain;
							GreenGain = regConfig.GreenGain;
							BlueGain = regConfig.BlueGain;
							VRedGain = regConfig.VRedGain;
						}
					}
					// Ghost clearing and low-ash optimization are always taken from the config,
					// whether it was parsed or left at its defaults.
					IsClearGhost = regConfig.IsClearGhost;
					IsLowAshOptimization = regConfig.LowAshOptimization;

					// Copies the parsed chip-specific settings into ChipPropey. Because `is` also
					// matches base classes, wherever one config class derives from another, the
					// derived test must come first, as with ChipMY9862ARegistorConfig ahead of
					// ChipMY9862RegistorConfig.
					if (regConfig is ChipSCL8060RegistorConfig)
					{
						ChipSCL8060RegistorConfig scl8060Config = (ChipSCL8060RegistorConfig)regConfig;
						CurrentRange = scl8060Config.CurrentRange;
						CurrentRisingTime = scl8060Config.CurrentRisingTime;
					}
					else if (regConfig is ChipMY9269RegistorConfig)
					{
						ChipMY9269RegistorConfig my9269Config = (ChipMY9269RegistorConfig)regConfig;
						RedSpeedType = my9269Config.RedType;
						GreenSpeedType = my9269Config.GreenType;
						BlueSpeedType = my9269Config.BlueType;
					}
					else if (regConfig is ChipMY9266RegistorConfig)
					{
						ChipMY9266RegistorConfig my9266Config = (ChipMY9266RegistorConfig)regConfig;
						RedSpeedType = my9266Config.RedType;
						GreenSpeedType = my9266Config.GreenType;
						BlueSpeedType = my9266Config.BlueType;
					}
					else if (regConfig is ChipMY9366RegistorConfig)
					{
						((ChipMY9366RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipMY9366ExtendProperty);
					}
					else if (regConfig is ChipMY9373RegistorConfig)
					{
						((ChipMY9373RegistorConfig)regConfig).Chip9373Extend.CopyTo(ChipPropey as Chip9373ExtendPropety);
					}
					else if (regConfig is ChipMBI5152RegistorConfig)
					{
						ChipMBI5152RegistorConfig mbi5152Config = (ChipMBI5152RegistorConfig)regConfig;
						mbi5152Config.RedChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).RedProperty);
						mbi5152Config.BlueChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).BlueProperty);
						mbi5152Config.GreenChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).GreenProperty);
						mbi5152Config.VRedChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).VRedProperty);
					}
					else if (regConfig is ChipMBI5252RegistorConfig)
					{
						ChipMBI5252RegistorConfig mbi5252Config = (ChipMBI5252RegistorConfig)regConfig;
						mbi5252Config.RedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
						mbi5252Config.BlueChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
						mbi5252Config.GreenChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
						mbi5252Config.VRedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
					}
					else if (regConfig is ChipMBI5153RegistorConfig)
					{
						ChipMBI5153RegistorConfig mbi5153Config = (ChipMBI5153RegistorConfig)regConfig;
						mbi5153Config.RedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
						mbi5153Config.BlueChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
						mbi5153Config.GreenChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
						mbi5153Config.VRedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
					}
					else if (regConfig is ChipMBI5051BRegistorConifg)
					{
						((ChipMBI5051BRegistorConifg)regConfig).ChipExtend.CopyTo(ChipPropey as Chip5051BRGBVExtendPropey);
					}
					else if (regConfig is ChipMY9348RegistorConfig)
					{
						((ChipMY9348RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip9348RGBVExtendPropey);
					}
					else if (regConfig is ChipMY9748RegistorConfig)
					{
						((ChipMY9748RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip9748RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5353RegistorConfig)
					{
						((ChipMBI5353RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip5353RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5354RegistorConfig)
					{
						((ChipMBI5354RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip5354RGBVExtendPropey);
					}
					else if (regConfig is ChipSM16159RegistorConfig)
					{
						((ChipSM16159RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip16159RGBExtendProperty);
					}
					else if (regConfig is ChipSM16169sRegistorConfig)
					{
						((ChipSM16169sRegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip16169sRGBExtendProperty);
					}
					else if (regConfig is ChipMBI5038RegistorConfig)
					{
						((ChipMBI5038RegistorConfig)regConfig).Chip5038Extend.CopyTo(ChipPropey as ChipMBI5038RGBExtendProperty);
					}
					else if (regConfig is ChipSM16027RegistorConfig)
					{
						((ChipSM16027RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16027ExtendProperty);
					}
					else if (regConfig is ChipMBI5155RegistorConfig)
					{
						ChipMBI5155RegistorConfig mbi5155Config = (ChipMBI5155RegistorConfig)regConfig;
						mbi5155Config.RedChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).RedProperty);
						mbi5155Config.BlueChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).BlueProperty);
						mbi5155Config.GreenChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).GreenProperty);
						mbi5155Config.VRedChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).VRedProperty);
					}
					else if (regConfig is ChipSM16136RegistorConfig)
					{
						ChipSM16136RegistorConfig sm16136Config = (ChipSM16136RegistorConfig)regConfig;
						sm16136Config.BlueChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).BlueProperty);
						sm16136Config.RedChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).RedProperty);
						sm16136Config.GreenChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).GreenProperty);
						sm16136Config.VRedChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).VRedProperty);
					}
					else if (regConfig is ChipMY9221RegistorConfig)
					{
						((ChipMY9221RegistorConfig)regConfig).RedExtendProperty.CopyTo(ChipPropey as ChipMY9221ExtendProperty);
					}
					else if (regConfig is ChipMY9231RegistorConfig)
					{
						((ChipMY9231RegistorConfig)regConfig).RedExtendProperty.CopyTo(ChipPropey as ChipMY9221ExtendProperty);
					}
					else if (regConfig is ChipSM16158RegistorConfig)
					{
						((ChipSM16158RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16158ExtendProperty);
					}
					else if (regConfig is ChipMY9862ARegistorConfig)
					{
						((ChipMY9862ARegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipMY9862RGBExtendProperty);
					}
					else if (regConfig is ChipMY9862RegistorConfig)
					{
						((ChipMY9862RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipMY9862RGBExtendProperty);
					}
					else if (regConfig is ChipTLC5929RegistorConfig)
					{
						((ChipTLC5929RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipTLC5929ExtendProperty);
					}
					else if (regConfig is ChipSUM2130RegistorConfig)
					{
						((ChipSUM2130RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2030ExtendProperty);
					}
					else if (regConfig is ChipSUM2030RegistorConfig)
					{
						((ChipSUM2030RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2030ExtendProperty);
					}
					else if (regConfig is ChipMBI5043RegistorConfig)
					{
						((ChipMBI5043RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5043RGBVExtendPropey);
					}
					else if (regConfig is ChipMY9263RegistorConfig)
					{
						((ChipMY9263RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip9263RGBVExtendPropey);
					}
					else if (regConfig is ChipSUM2032RegistorConfig)
					{
						((ChipSUM2032RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2032ExtendProperty);
					}
					else if (regConfig is ChipSUM2131RegistorConfig)
					{
						((ChipSUM2131RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2033ExtendProperty);
					}
					else if (regConfig is ChipSUM2035RegistorConfig)
					{
						((ChipSUM2035RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2033ExtendProperty);
					}
					else if (regConfig is ChipSUM2135RegistorConfig)
					{
						((ChipSUM2135RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2033ExtendProperty);
					}
					else if (regConfig is ChipSUM2033RegistorConfig)
					{
						((ChipSUM2033RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSUM2033ExtendProperty);
					}
					else if (regConfig is ChipRT5924RegistorConfig)
					{
						((ChipRT5924RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipRT5924ExtendProperty);
					}
					else if (regConfig is ChipTLC5958RegistorConfig)
					{
						((ChipTLC5958RegistorConfig)regConfig).ChipTLC5958Extend.CopyTo(ChipPropey as ChipTLC5958ExtendProperty);
					}
					else if (regConfig is ChipUSC9812RegistorConfig)
					{
					}
					else if (regConfig is ChipICN2038SRegistorConfig)
					{
						((ChipICN2038SRegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipICN2038SExtendProperty);
					}
					else if (regConfig is ChipFM6126RegistorConfig)
					{
						((ChipFM6126RegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipFM6126ExtendProperty);
					}
					else if (regConfig is ChipMY9866RegistorConfig)
					{
						((ChipMY9866RegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipMY9866ExtendProperty);
					}
					else if (regConfig is ChipMY9866CommonRegistorConfig)
					{
						((ChipMY9866CommonRegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipMY9866ExtendProperty);
					}
					else if (regConfig is ChipTLC59581RegistorConfig)
					{
						((ChipTLC59581RegistorConfig)regConfig).ChipTLC59581Extend.CopyTo(ChipPropey as ChipTLC59581ExtendProperty);
					}
					else if (regConfig is ChipSM16188BRegistorConfig)
					{
					}
					else if (regConfig is ChipSUM2017TRegistorConfig)
					{
						((ChipSUM2017TRegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipSUM2017TExtendProperty);
					}
					else if (regConfig is ChipTLC5948ARegistorConfig)
					{
						((ChipTLC5948ARegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipTLC5948AExtendProperty);
					}
					else if (regConfig is ChipSUM2117RegistorConfig)
					{
						((ChipSUM2117RegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipSUM2117ExtendProperty);
					}
					else if (regConfig is ChipSUM2017TDRegistorConfig)
					{
						((ChipSUM2017TDRegistorConfig)regConfig).Extend.CopyTo(ChipPropey as ChipSUM2017TDExtendProperty);
					}
					else if (regConfig is Chip2020RegistorConfig)
					{
						((Chip2020RegistorConfig)regConfig).Extend.CopyTo(ChipPropey as Chip2020ExtendProperty);
					}
					else if (regConfig is ChipSUM2028RegistorConfig)
					{
						((ChipSUM2028RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip2028RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5124ARegistorConfig)
					{
						((ChipMBI5124ARegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5124RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5124NewRegistorConfig)
					{
						((ChipMBI5124NewRegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5124RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5125ARegistorConfig)
					{
						((ChipMBI5125ARegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5125RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5125RegistorConfig)
					{
						((ChipMBI5125RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5125RGBVExtendPropey);
					}
					else if (regConfig is ChipFM6182RegistorConfig)
					{
						((ChipFM6182RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipFM6182RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5124RegistorConfig)
					{
						((ChipMBI5124RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5124RGBVExtendPropey);
					}
					else if (regConfig is ChipSM16017SRegistorConfig)
					{
						((ChipSM16017SRegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16017SExtendProperty);
					}
					else if (regConfig is ChipSM16207SRegistorConfig)
					{
						((ChipSM16207SRegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16207SExtendProperty);
					}
					else if (regConfig is ChipSM16237RegistorConfig)
					{
						((ChipSM16237RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16237ExtendProperty);
					}
					else if (regConfig is ChipSM16227RegistorConfig)
					{
						((ChipSM16227RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16227ExtendProperty);
					}
					else if (regConfig is ChipMBI5266RegistorConfig)
					{
						((ChipMBI5266RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5166RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5166RegistorConfig)
					{
						((ChipMBI5166RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5166RGBVExtendPropey);
					}
					else if (regConfig is ChipMBI5253RegistorConfig)
					{
						((ChipMBI5253RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip5253RGBExtendPropety);
					}
					else if (regConfig is ChipMBI5253BRegistorConfig)
					{
						((ChipMBI5253BRegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip5253BRGBExtendPropety);
					}
					else if (regConfig is ChipICN2053RegistorConfig)
					{
						((ChipICN2053RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip2053ExtendPropety);
					}
					else if (regConfig is ChipMBI5359RegistorConfig)
					{
						((ChipMBI5359RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as Chip5359RGBExtendProperty);
					}
					else if (regConfig is ChipICND2055RegistorConfig)
					{
						((ChipICND2055RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as ChipICND2055RGBVExtendProperty);
					}
					else if (regConfig is ChipICN2065RegistorConfig)
					{
						((ChipICN2065RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as ChipICN2065RGBVExtendProperty);
					}
					else if (regConfig is ChipICN2050RegistorConfig)
					{
						((ChipICN2050RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip2053ExtendPropety);
					}
					else if (regConfig is ChipIT1505RegistorConfig)
					{
						((ChipIT1505RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as ChipIT1505ExtendProperty);
					}
					else if (regConfig is ChipICN2163RegistorConfig)
					{
						((ChipICN2163RegistorConfig)regConfig).ChipExtend.CopyTo(ChipPropey as Chip2163ExtendPropety);
					}
					else if (regConfig is ChipSM16359RegistorConfig)
					{
						((ChipSM16359RegistorConfig)regConfig).ExtendProperty.CopyTo(ChipPropey as ChipSM16359RGBVExtendProperty);
					}
				}
			}
			#endregion

			// The SM16237 swap points come from the low five bits of 111, 106 and 108, with red
			// used for both the shared point and the red point; SM16169S takes six bits from the
			// same bytes.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
			{
				byte redPoint = (byte)(data[111] & 0x1F);
				byte greenPoint = (byte)(data[106] & 0x1F);
				byte bluePoint = (byte)(data[108] & 0x1F);
				((ChipSM16237ExtendProperty)ChipPropey).SwapErrorPoint = redPoint;
				((ChipSM16237ExtendProperty)ChipPropey).GSwapErrorPoint = greenPoint;
				((ChipSM16237ExtendProperty)ChipPropey).BSwapErrorPoint = bluePoint;
				((ChipSM16237ExtendProperty)ChipPropey).RSwapErrorPoint = redPoint;
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
			{
				((Chip16169sRGBExtendProperty)ChipPropey).RedProperty.FailureLEDEliminationGainLevel = (byte)(data[111] & 0x3F);
				((Chip16169sRGBExtendProperty)ChipPropey).GreenProperty.FailureLEDEliminationGainLevel = (byte)(data[106] & 0x3F);
				((Chip16169sRGBExtendProperty)ChipPropey).BlueProperty.FailureLEDEliminationGainLevel = (byte)(data[108] & 0x3F);
			}

			// In byte 149, a high nibble of 2 closes the ghost signal and a low nibble of 5
			// negates it.
			if ((data[149] >> 4) == 0x02)
			{
				IsCloseGhostSignal = true;
			}
			else
			{
				IsCloseGhostSignal = false;
			}
			if ((data[149] & 0x0F) == 0x05)
			{
				IsGhostSignalNegation = true;
			}
			else
			{
				IsGhostSignalNegation = false;
			}
			SerialDecodeRepeatTimes = data[150];

			// A set bit 0 in byte 153 means light flashing stays on.
			value = data[153];
			if ((value & 0x01) != 0)
			{
				LightFlashClose = false;
			}
			else
			{
				LightFlashClose = true;
			}

			value = data[155];
			if (value == 0x01)
			{
				CabinetRotateAngle = RotateAngle.Rotate_180;
			}
			else if (value == 0x02)
			{
				CabinetRotateAngle = RotateAngle.Rotate_270;
			}
			else if (value == 0x03)
			{
				CabinetRotateAngle = RotateAngle.Rotate_90;
			}
			else
			{
				CabinetRotateAngle = RotateAngle.Rotate_Zero;
			}

			// 0x05 sets both the MBI5042 and MY9262 flags, 0x08 the MBI5166 flag and 0x50 Special
			// mode; only the final branch clears all three flags and resets the mode.
			if (data[156] == 0x05)
			{
				My9262GrayEnhanced = true;
				Mbi5042GrayEnhanced = true;
			}
			else if (data[156] == 0x08)
			{
				Mbi5166GrayEnhanced = true;
			}
			else if (data[156] == 0x50)
			{
				OperatingMode = ChipOperatingMode.Special;
			}
			else
			{
				My9262GrayEnhanced = false;
				Mbi5042GrayEnhanced = false;
				Mbi5166GrayEnhanced = false;
				OperatingMode = ChipOperatingMode.Normal;
			}

			// The thresholds, attenuations and control reserve mirror bytes 157-174.
			RedNoCorrectionThreshold = (ushort)ConvertToInt(data, 157, 2);
			GreenNoCorrectionThreshold = (ushort)ConvertToInt(data, 159, 2);
			BlueNoCorrectionThreshold = (ushort)ConvertToInt(data, 161, 2);
			VirRedNoCorrectionThreshold = (ushort)ConvertToInt(data, 163, 2);
			RedNoCorrectionAttenuation = (ushort)ConvertToInt(data, 165, 2);
			GreenNoCorrectionAttenuation = (ushort)ConvertToInt(data, 167, 2);
			BlueNoCorrectionAttenuation = (ushort)ConvertToInt(data, 169, 2);
			VirRedNoCorrectionAttenuation = (ushort)ConvertToInt(data, 171, 2);
			CtrlEndPoint = ConvertToInt(data, 173, 2);

			if ((data[179] & 0x0F) == 0x02)//OE延生RAM模式
			{
				IsNewOERamEnable = true;
			}
			else
			{
				IsNewOERamEnable = false;
			}

			// Byte 263 gives VedioMode, and byte 374 maps 1, 2 and 3 to flash write speeds of 6.0,
			// 1.5 and 0.75, with anything else giving 3.0.
			VedioMode = data[263];

			if(data[374] == 0x01)
			{
				FlashPTopology.FlashWriteSpeed = 6.0f;
			}
			else if(data[374] == 0x02)
			{
				FlashPTopology.FlashWriteSpeed = 1.5f;
			}
			else if (data[374] == 0x03)
			{
				FlashPTopology.FlashWriteSpeed = 0.75f;
			}
			else
			{
				FlashPTopology.FlashWriteSpeed = 3.0f;
			}
			// The query mode comes from bits 4-5 of byte 179: 0, 1, or anything higher for the
			// third mode.
			byte n = (byte)((data[179] & 0x30) >> 4);//低灰查询方式
			if (n == 0x00)
			{
				LowGrayQuery = LowGrayQueryMode.BlauckPrime;
			}
			else if (n == 0x01)
			{
				LowGrayQuery = LowGrayQueryMode.BlauckSPrime;
			}
			else
			{
				LowGrayQuery = LowGrayQueryMode.BlauckSSPrime;
			}


			LowGrayCompensation = data[180];//低灰补偿

			AddrExtend = data[181];

			if (data[182] == 0x05)//20数据组交换
			{
				TwentyDataGroupEnable = true;
			}
			else
			{
				TwentyDataGroupEnable = false;
			}
			if (data[183] == 0x05)//数据组位置交换
			{
				GroupSwapEnable = true;
			}
			else
			{
				GroupSwapEnable = false;
			}
			// Up to 32 swap entries come back from 184.
			Array.Copy(data, 184, GroupSwapInfo, 0, GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

			if ((data[216] & 0x0f) == 0x05)//低灰优化
			{
				IsLowGrayRamEnable = true;
			}
			else
			{
				IsLowGrayRamEnable = false;
			}

			if ((data[252] & 0x05) == 0x05)
			{
				IsStarSwipPoint = true;
			}
			else
			{
				IsStarSwipPoint = false;
			}

			// The first cleared bit among bits 0-2 of byte 218 picks the output mode; if all three
			// are set, the mode is normal.
			if ((data[218] & 0x01) == 0)
			{

				DataGroupOutPutType = DataGroupOutPutMode.OneDataGroup;
			}
			else if ((data[218] & 0x02) == 0)
			{
				DataGroupOutPutType = DataGroupOutPutMode.TwoDataGroup;
			}
			else if ((data[218] & 0x04) == 0)
			{
				DataGroupOutPutType = DataGroupOutPutMode.FourDataGroup;
			}
			else
			{
				DataGroupOutPutType = DataGroupOutPutMode.NormalDataGroup;
			}
			// ICNumber comes from byte 261 here, and is replaced from byte 362 further down for
			// MY9866_Common.
			ICNumber = data[261];

			// ScanShiftForImageData is read little-endian from bytes 150-151.
			ScanShiftForImageData = (ushort)(data[150] | data[151] << 8);

			StandardLedModuleProp.ChannelEnableData[0] = data[340];
			StandardLedModuleProp.ChannelEnableData[1] = data[341];

			MBI515xDeltaT = data[219];
			MBI515xDhT = data[220];

			UnitIcCount = data[253];

			StandardLedModuleProp.SerialColorNum = data[221];
			StandardLedModuleProp.SerialDotsNumPerColor = data[222];
			for(int i = 0; i < StandardLedModuleProp.SerialRGBCode.Length; i++)
			{
				StandardLedModuleProp.SerialRGBCode[i] = (byte)(data[223] >> (i * 2) & 0x03);
			}

			LogicalShiftUnitNum = ConvertToInt(data, 232, 2);

			PreChargeTime = data[217];

			// The irregular cabinet property is not stored in the table, so it is cleared on every
			// parse.
			IrCabinetProp = null;

			// Bytes 334-337 and 369 are read only for tables longer than 256 bytes, and byte 369
			// changes the priority mode only for 0x55 or 0xFF.
			if (data.Length > 256)
			{
				TotalLightCdfResault = ConvertToInt(data, 336, 2);

				RealBrightnessOf2053 = data[334];

				if(data[369] == 0x55)
				{
					BrightPriorityMode = PriorityMode.BrightnessFirst;
				}
				else if (data[369] == 0xFF)
				{
					BrightPriorityMode = PriorityMode.Normal;
				}
			}

			// MBI5253 passes the table to a register config built around ChipPropey so that it can
			// update that object, then reads ReduceHighContrast from 356.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
			{
				ChipMBI5253RegistorConfig tmpConfig = new ChipMBI5253RegistorConfig(StandardLedModuleProp.ScanType, GrayDepth, SubFields, IsClearGhost, (Chip5253RGBExtendPropety)ChipPropey);
				tmpConfig.UpdateInfoByScanBoardData(data);
				ReduceHighContrast = data[356];
			}
			//SUM2033设置扩展属性
			if (ChipPropey is ChipSUM2033ExtendProperty)
			{
				// A set bit 6 in byte 359 means UsingBright is off, and a set bit 7 means the
				// chip's own gamma is used.
				ChipSUM2033ExtendProperty SUM2033 = ChipPropey as ChipSUM2033ExtendProperty;
				if ((data[359] & 0x40) == 0x40)
				{
					SUM2033.UsingBright = false;
				}
				else
				{
					SUM2033.UsingBright = true;
				}

				if ((data[359] & 0x80) == 0x80)
				{
					SUM2033.UsingSUM2033Gamma = true;
				}
				else
				{
					SUM2033.UsingSUM2033Gamma = false;
				}
			}



			// Position and phase are decoded the same way whether or not the high nibble marks
			// double lock.
			int DoubleLockData = data[363];
			if (DoubleLockData >> 4 == 0x5)
			{
				IsStartDoubleLock = true;
				CurrentPosition = (DoubleLockData >> 2) & 0x03;
				CurrentPhase = DoubleLockData & 0x03;
			}
			else
			{
				IsStartDoubleLock = false;
				CurrentPosition = (DoubleLockData >> 2) & 0x03;
				CurrentPhase = DoubleLockData & 0x03;
			}

			TinyAfterglowMoment = data[357];
			TinyLineFeedMoment = data[358];

			// Bits 4 and 5 of byte 401 are read independently, so both delay flags can end up
			// true.
			if (((data[401] >> 4) & 1) == 1)
				ABCSignalDelayEnable = true;
			else ABCSignalDelayEnable = false;

			if (((data[401] >> 5) & 1) == 1)
				DESignalDelayEnable = true;
			else
				DESignalDelayEnable = false;

			// The delay time keeps the low four bits.
			ABCDESignalDelayTime = (byte)(data[401] & 15);

			// Enable22BitModel changes only on 101 or 100; any other value keeps its current
			// setting.
			if (data[412] == 5)
			{
				Enable18BitModel = true;
			}
			else
			{
				Enable18BitModel = false;
			}
			if (data[412] == 101)
			{
				Enable22BitModel = true;
			}
			if (data[412] == 100)
			{
				Enable22BitModel = false;
			}

			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253 || StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
			{
				if(StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
				{
					if ((data[234] & 0x01) == 1)
					{
						IsOpenLowAshCompensation = true;
					}
					else
					{
						IsOpenLowAshCompensation = false;
					}
				}
				
				LowAshCompensationTwo = data[219];
				LowAshCompensationOne = data[220];
				LowAshCompensationOne5253 = data[100];
				LowAshCompensationTwo5253 = data[101];

			}

			if(StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
			{
				ICNumber = data[362];
			}

			//手动/自动
			if ((data[422] & 0x80) == 0)
			{
				AutoOrManual5252ResetSwitch = false;
			}
			else
			{
				AutoOrManual5252ResetSwitch = true;
			}
			// The hour and minute bytes are decimal digits stored as hex. Values above 0x23 or
			// 0x59 are replaced by 23 and 59, and otherwise HxToDx converts them, so 0x23 gives
			// 23. Only hour and minute come from the table; the other date parts and the seconds
			// are fixed.
			int hour = 0;
			int minuative = 0;
			if ((((data[422] & 0x7F) > 35) || (((data[422] & 0x7F) < 0))))
			{
				hour = 23;
			}
			else
			{
				hour = HxToDx((byte)(data[422] & 0x7F));
			}
			if (((data[423] > 89) || (data[423] < 0)))
			{
				minuative = 59;
			}
			else
			{
				minuative = HxToDx(data[423]);
			}

			Auto5252ResetTime = new DateTime(2017, 1, 1, hour, minuative, 01);
			if (data[424] < 0)
			{
				IntervalDate5252 = 0;
			}
			else
			{
				// The interval byte is converted by ChipInherentProperty.HxToDx rather than by the
				// local HxToDx.
				IntervalDate5252 = ChipInherentProperty.HxToDx(data[424]);
			}

			if (data[367] == 0x05)
			{
				EnableDirectMode = true;
			}
			else
			{
				EnableDirectMode = false;
			}


			// Bytes 322-323 hold the two transfer counts.
			M1TranCntNum = data[322];
			M2TranCntNum = data[323];

			RealPhysicalGroupNum = data[470];
			// Both the chip library version and the RAM table version are set to the latest
			// library version for the chip type, whatever the table contains.
			byte chipLibVer = 0;
			ChipVersionManagement.GetLatestChipLibVersion(StandardLedModuleProp.DriverChipType, out chipLibVer);
			ConfigFileVersion.ChipLibVersion = chipLibVer;
			byte chipRamTableVer = 0;
			ChipVersionManagement.GetLatestChipLibVersion(StandardLedModuleProp.DriverChipType, out chipRamTableVer);
			ConfigFileVersion.ChipRamTableVersion = chipRamTableVer;

			#region 独立芯片部分
			// Runs after all generic parsing. A new-style chip replaces ChipPropey with a fresh
			// extension, discarding what register parsing copied into the old one, and that
			// extension parses its own bytes when IsUseNewModule is set. The local prop exists
			// because `this` cannot be passed by ref inside a class.
			_decorate = new ScanBoardPropertyDecorate(StandardLedModuleProp.DriverChipType, ConfigFileVersion.ChipLibVersion);
			ScanBoardProperty prop = this;
			if (_decorate.IsNewChip)
			{
				ChipPropey = _decorate.ChipExtendPropeyNew;
				if (ChipPropey != null && ChipPropey.IsUseNewModule)
				{
					ChipPropey.FromArray(data, ref prop);
				}
			}
			// The decode extension is always replaced for the parsed decode type, and it parses
			// the table when it is a new decode type.
			_decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
			DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;
			if (DecodeChipParamExtendProp != null && DecodeChipParamExtendProp.IsNewDecodeType)
			{
				DecodeChipParamExtendProp.FromArray(data, ref prop);
			}
			// Byte 398 defaults to mode in bits 2-3 and potential in bits 0-1. RT5957 takes the
			// whole byte as the mode, and A5959 takes the mode from bit 1 (mapping 0 to 2) and the
			// potential from bits 2-5.
			dataStartIndex = 398;
			int x = data[dataStartIndex];
			EliminateMode = (x >> 2) & 3;
			EliminatePotential = x & 3;
			if (StandardLedModuleProp.DecType == DecodeType.RT5957)
			{
				EliminateMode = x;
			}
			else if (StandardLedModuleProp.DecType == DecodeType.A5958_5971)
			{
				EliminateMode = (x >> 2) & 3; 
				EliminatePotential = x & 3;
			}

			else if (StandardLedModuleProp.DecType == DecodeType.A5959)
			{
				EliminateMode = (x >> 1) & 1;
				if (EliminateMode == 0)
				{
					EliminateMode = 2;
				}
				EliminatePotential = (x >> 2) & 0x0f;
			}
            // Shadow elimination is decoded from byte 398 for every decode type. A set bit 4 means
            // not enhanced, with the level in bits 0-2; otherwise it is enhanced, with the level
            // equal to the low nibble minus 8, floored at 0. So 0x15 gives level 5, and 13 gives
            // level 5 enhanced.
            if ((data[398] & 0x10) == 0x10)
            {
                ShadowEliminationEnhancedEnable = false;
                ShadowEliminationPotentialLevel = (byte)(data[398] & 0x07);
            }
            else
            {
                ShadowEliminationEnhancedEnable = true;
                if ((data[398] & 0x0F) < 0x08)
                {
                    ShadowEliminationPotentialLevel = (byte)0x00;
                }
                else
                {
                    ShadowEliminationPotentialLevel = (byte)((data[398] & 0x0F) - 0x08);
                }
            }

			DisplayMode = data[360];

			// SCL8080 bytes are read back from the same offsets ToArray writes.
			RegGroupCnt = (data[491]);
			if (data[490] == 0x05)
			{
				RegCgfMode =(byte)( 1);
			}
			else
			{
				RegCgfMode = (byte)(0);
			}
			DrivedDclkModeContinuation = (byte)(data[493] & 3);
			DrivedDclkMode = (byte)((data[493] & (0x0c)) >> 2);

			FirstGclkScanAdjust = (byte)(data[458]);
			BadPointEn = (byte)(data[425] & 0x0f);
			BadPointNum = (byte)(data[402]);

			StandardLedModuleProp.ChipNumber = data[368];

			// MBI5125 and MBI5125A read the OE extra width from byte 362 into the current
			// ChipPropey, which is the object left after any replacement above.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 ||
				StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
			{
				((Chip5125RGBVExtendPropey)ChipPropey).OEPlusWidth = data[362];
			}
			
			#endregion

			#region SCL8080
			Driver24BitEn = (byte)(data[492]);
			#endregion
			return true;
		}





		#endregion

		#region 计算亮度系数
		public float GetBrightPrecent(int refNumPerVs, int gclkNumPerScan, int maxGammaValue)
		{
			// The maxGammaValue argument is replaced by the last two bytes of RedGammaTable, read
			// big-endian with the final byte high, so the bytes 0x00 then 0x10 give 4096.
			maxGammaValue = (RedGammaTable[RedGammaTable.Length - 1] << 8) | RedGammaTable[RedGammaTable.Length - 2];
			// For example, 4096 * 512 / 4 / 65535 is about 8.0, which is clamped to 1. Results
			// above 1 are clamped to 1.
			float result = (maxGammaValue * 512 / (float)refNumPerVs / (float)65535);
			// A refNumPerVs of zero divides in float and gives infinity, which this clamp turns
			// into 1; if the gamma value is also zero, the result is NaN and passes through.
			if (result > 1)
			{
				result = 1;
			}
			return result;
		}

		#endregion

		#region  转换5959/5795 和5984/5771  的行数据信息为ICND2055/赛尔湛行数据信息

		/// <summary>
		/// 转换5959/5795 和5984/5771  的行数据信息为ICND2055/赛尔湛行数据信息
		/// </summary>
		private void ConvertDataAndProp(byte[] data,ref byte[] temp)
		{
			// ICND2055 and ICN2065 each have two passes. Given an incoming table, it reads
			// DclkNumFor2055 from bytes 79-80 little-endian and recomputes GCLKRate2055 as 125 /
			// DclkUnitCycle * P / (M * N), which is 25 with the defaults. For ICND2055 it also
			// resets the GCLK count and copies the channel gains from ChipPropey.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 && data != null)
			{
				DclkNumFor2055 = (data[80] << 8) + data[79];
				GCLKRate2055 = (float)(125.0 / DclkUnitCycle * GclkFreqP / (GclkFreqM * GclkFreqN));

				UpdateGclkNumPerScan();

				RedGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.Gain;
				GreenGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.Gain;
				BlueGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.Gain;
			}
			// Given an outgoing table of more than 153 bytes, it writes RefNumPerVs to 39-40 as
			// low and plain high byte, SubFields to 59 and P, M and N to 60-62, and pushes P, M
			// and N into the red channel properties.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 && temp != null && temp.Length > 153)
			{

				RedGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.Gain;
				GreenGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.Gain;
				BlueGain = ((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.Gain;

				temp[39] = (byte)RefNumPerVs;
				temp[40] = (byte)(RefNumPerVs >> 8);

				temp[59] = (byte)SubFields;
				temp[60] = GclkFreqP;
				temp[61] = GclkFreqM;
				temp[62] = GclkFreqN;

				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqP = GclkFreqP;
				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqM = GclkFreqM;
				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqN = GclkFreqN;

				// DclkNumFor2055 is the largest per-channel DCLK part plus RowChangePoint, so
				// parts of 60, 64 and 62 with a RowChangePoint of 3 give 67.
				int maxDclkNumPerRow = ((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.DclkNumPerScanRegPart ? ((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.DclkNumPerScanRegPart;
				maxDclkNumPerRow = maxDclkNumPerRow > ((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.DclkNumPerScanRegPart ? maxDclkNumPerRow : ((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.DclkNumPerScanRegPart;
				DclkNumFor2055 = maxDclkNumPerRow + RowChangePoint;
				GCLKRate2055 = (float)(125.0 / DclkUnitCycle * GclkFreqP / (GclkFreqM * GclkFreqN));

				// ICND2055 sends TotalGclkUnitNumPerScan in bytes 79-80, whereas the ICN2065 pass
				// sends DclkNumFor2055 there.
				byte[] buff = ConvertToBytes(TotalGclkUnitNumPerScan, 2);
				temp[79] = buff[0];
				temp[80] = buff[1];

				// The third register is serialized from the updated extension. Its four
				// little-endian words (bytes 3-10) are stored back as each channel's ThreeRegValue
				// before UpdataToRegValue runs.
				ChipICND2055RegistorConfig chip2055 = new ChipICND2055RegistorConfig(StandardLedModuleProp.ScanType,
				   GrayDepth, SubFields, IsClearGhost, (ChipICND2055RGBVExtendProperty)ChipPropey);
				byte[] icndSend = chip2055.ToBytesThirdReg();

				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.ThreeRegValue = (ushort)(icndSend[3] | (icndSend[4] << 8));
				((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.ThreeRegValue = (ushort)(icndSend[5] | (icndSend[6] << 8));
				((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.ThreeRegValue = (ushort)(icndSend[7] | (icndSend[8] << 8));
				((ChipICND2055RGBVExtendProperty)ChipPropey).VRedProperty.ThreeRegValue = (ushort)(icndSend[9] | (icndSend[10] << 8));

				chip2055.UpdataToRegValue();
			}

			// ICN2065 reads the GCLK count and RefNumPerVs from the red channel's GclkNum and
			// Group_Num instead of deriving them.
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 && data != null)
			{
				DclkNumFor2055 = (data[80] << 8) + data[79];
				GCLKRate2055 = (float)(125.0 / DclkUnitCycle * GclkFreqP / (GclkFreqM * GclkFreqN));

				GclkNumFor2055 = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkNum;

				RefNumPerVs = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.Group_Num;

				RedGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.Gain;
				GreenGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.Gain;
				BlueGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.Gain;
			}

			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 && temp != null && temp.Length > 153)
			{
				RedGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.Gain;
				GreenGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.Gain;
				BlueGain = ((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.Gain;

				// Here RefNumPerVs is taken from the red channel's Group_Num before it is written,
				// and SubFields is not written to byte 59.
				RefNumPerVs = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.Group_Num;

				temp[39] = (byte)RefNumPerVs;
				temp[40] = (byte)(RefNumPerVs >> 8);
				
				temp[60] = GclkFreqP;
				temp[61] = GclkFreqM;
				temp[62] = GclkFreqN;

				((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqP = GclkFreqP;
				((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqM = GclkFreqM;
				((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkFreqN = GclkFreqN;

				int maxDclkNumPerRow = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.DclkNumPerScanRegPart ? ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.DclkNumPerScanRegPart;
				maxDclkNumPerRow = maxDclkNumPerRow > ((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.DclkNumPerScanRegPart ? maxDclkNumPerRow : ((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.DclkNumPerScanRegPart;
				DclkNumFor2055 = maxDclkNumPerRow + RowChangePoint;
				GCLKRate2055 = (float)(125.0 / DclkUnitCycle * GclkFreqP / (GclkFreqM * GclkFreqN));
				temp[79] = (byte)DclkNumFor2055;
				temp[80] = (byte)(DclkNumFor2055 >> 8);

				GclkNumFor2055 = ((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkNum;

				ChipICN2065RegistorConfig chip2055 = new ChipICN2065RegistorConfig(StandardLedModuleProp.ScanType,
				   GrayDepth, SubFields, IsClearGhost, (ChipICN2065RGBVExtendProperty)ChipPropey);
				byte[] icndSend = chip2055.ToBytesThirdReg();

				((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.ThreeRegValue = (ushort)(icndSend[3] | (icndSend[4] << 8));
				((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.ThreeRegValue = (ushort)(icndSend[5] | (icndSend[6] << 8));
				((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.ThreeRegValue = (ushort)(icndSend[7] | (icndSend[8] << 8));
				((ChipICN2065RGBVExtendProperty)ChipPropey).VRedProperty.ThreeRegValue = (ushort)(icndSend[9] | (icndSend[10] << 8));

				chip2055.UpdataToRegValue();
			}

		}
		#endregion
		private void UpdateGclkNumPerScan()
		{
			// The GCLK count per subfield is 1024 / SubFields, so 4 gives 256, with 1020 for a
			// single subfield. A SubFields of 0 throws DivideByZeroException, and the catch sets
			// 32.
			try
			{
				if (SubFields == 1)
				{
					GclkNumFor2055 = (ushort)1020;
				}
				else
				{
					GclkNumFor2055 = (ushort)(1024 / SubFields);
				}
			}
			catch
			{
				GclkNumFor2055 = 32;
			}
			if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
			{
				// GclkNum is written to all three channels while IsAdvancedMode is false, and then
				// every channel gets red's original flag back, so green and blue end up with red's
				// setting.
				bool bol1 = ((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.IsAdvancedMode;
				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.IsAdvancedMode = false;
				((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.IsAdvancedMode = false;
				((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.IsAdvancedMode = false;
				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.GclkNum = (ushort)GclkNumFor2055;
				((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.GclkNum = (ushort)GclkNumFor2055;
				((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.GclkNum = (ushort)GclkNumFor2055;
				((ChipICND2055RGBVExtendProperty)ChipPropey).RedProperty.IsAdvancedMode = bol1;
				((ChipICND2055RGBVExtendProperty)ChipPropey).GreenProperty.IsAdvancedMode = bol1;
				((ChipICND2055RGBVExtendProperty)ChipPropey).BlueProperty.IsAdvancedMode = bol1;
			}
			else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
			{
				((ChipICN2065RGBVExtendProperty)ChipPropey).RedProperty.GclkNum = (ushort)GclkNumFor2055;
				((ChipICN2065RGBVExtendProperty)ChipPropey).GreenProperty.GclkNum = (ushort)GclkNumFor2055;
				((ChipICN2065RGBVExtendProperty)ChipPropey).BlueProperty.GclkNum = (ushort)GclkNumFor2055;
			}
		}
		private int HxToDx(byte data)
		{
			// Turns a byte whose hex digits spell a decimal number into that number: 0x23 (35)
			// formats as "23" and parses as 23. Bytes with a letter digit map to the tens value of
			// their range, so 0x1C (28) gives 20, and anything from 154 up gives 99.
			int result = 0;
			if ((data > 9 && data < 16))
			{
				result = 10;
			}
			else if ((data > 25 && data < 32))
			{
				result = 20;
			}
			else if ((data > 41 && data < 48))
			{
				result = 30;
			}
			else if ((data > 57 && data < 64))
			{
				result = 40;
			}
			else if ((data > 73 && data < 80))
			{
				result = 50;
			}
			else if ((data > 89 && data < 96))
			{
				result = 60;
			}
			else if ((data > 105 && data < 112))
			{
				result = 70;
			}
			else if ((data > 121 && data < 128))
			{
				result = 80;
			}
			else if ((data > 137 && data < 144))
			{
				result = 90;
			}
			else if ((data > 153 && data < 256))
			{
				result = 99;
			}
			else
			{
				result = Int32.Parse(data.ToString("x2"));
			}
			return result;
		}

		#region IClone 成员

		public object Clone()
		{
			// A fresh instance runs the full constructor, including its chip lookups and event
			// subscription, before CopyTo overwrites its fields.
			ScanBoardProperty temp = new ScanBoardProperty();
			if (!this.CopyTo(temp))
				return null;

			return temp;
		}

		#endregion

		#region ICopy 成员

		public bool CopyTo(object obj)
		{
			// Returns false for null or non-ScanBoardProperty targets, and true without doing
			// anything when the target is this object. Most tables are copied into new arrays and
			// nested objects through their own CopyTo into the target's instances;
			// ConfigFileVersion and CustomGammaInfo are assigned directly, and NewGammaTable
			// shares the source array.
			if (obj == null)
			{
				return false;
			}
			if(!(obj is ScanBoardProperty))
			{
				return false;
			}
			if(ReferenceEquals(this, obj))
			{
				return true;
			}
			ScanBoardProperty param = (ScanBoardProperty)obj;
			param.AutoOrManual5252ResetSwitch = AutoOrManual5252ResetSwitch;
			param.Auto5252ResetTime = Auto5252ResetTime;
			param.IntervalDate5252 = IntervalDate5252;
			#region
			param.VirtualMode = VirtualMode;
			#endregion
			param.ProgramVersion = ProgramVersion;
			param.ConfigFileVersion = ConfigFileVersion;
			param.TempOEValue = TempOEValue;

			param.ABCDRollOver = ABCDRollOver;
			param.AddrExtend = AddrExtend;

			param.ScanSequenceAdjustEn = ScanSequenceAdjustEn;

			param.BlankUnitNumPerScan = BlankUnitNumPerScan;
			param.BlueBright = BlueBright;
			param.BlueGain = BlueGain;

			param.IsChipSUM2117 = IsChipSUM2117;
			param.IsStartDoubleLock = IsStartDoubleLock;
			param.CurrentPosition = CurrentPosition;
			param.CurrentPhase = CurrentPhase;
			param.IsChipSUM2017TD = IsChipSUM2017TD;
			param.IsStartDoubleLock2017TD = IsStartDoubleLock2017TD;
			param.CurrentPosition2017TD = CurrentPosition2017TD;
			param.CurrentPhase2017TD = CurrentPhase2017TD;

			// Null or oversized gamma tables on the source are replaced with fresh zeroed arrays
			// before copying, so CopyTo can change the source object.
			if (BlueGammaTable == null || BlueGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				BlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			if (ExtendBlueGammaTable == null || ExtendBlueGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				ExtendBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			param.BlueGammaTable = new byte[BlueGammaTable.Length];
			param.ExtendBlueGammaTable = new byte[ExtendBlueGammaTable.Length];

			Array.Copy(BlueGammaTable, 0, param.BlueGammaTable, 0, BlueGammaTable.Length);
			Array.Copy(ExtendBlueGammaTable, 0, param.ExtendBlueGammaTable, 0, ExtendBlueGammaTable.Length);

			param.Brightness = Brightness;

			param.CoefSourceType = CoefSourceType;
			param.CtrlEndPoint = CtrlEndPoint;


			param.OtherRefreshNumParams = new byte[OtherRefreshNumParams.Length];
			Array.Copy(OtherRefreshNumParams, param.OtherRefreshNumParams, OtherRefreshNumParams.Length);

			param.CurrentRisingTime = CurrentRisingTime;
			param.CurrentRange = CurrentRange;
			param.CommonIrCabinetMode = CommonIrCabinetMode;

			#region MY9268
			// The LS99xx data objects listed here are copied into the target's existing instances.
			LS9917Data.CopyTo(param.LS9917Data);
			LS9918Data.CopyTo(param.LS9918Data);
			LS9919Data.CopyTo(param.LS9919Data);
			LS9920Data.CopyTo(param.LS9920Data);
			LS9926Data.CopyTo(param.LS9926Data);
			LS9929Data.CopyTo(param.LS9929Data);
			LS9930Data.CopyTo(param.LS9930Data);
			LS9935Data.CopyTo(param.LS9935Data);
			LS9960Data.CopyTo(param.LS9960Data);
			LS9961Data.CopyTo(param.LS9961Data);
			param.UnitIcCount = UnitIcCount;
			#endregion

			FlashPTopology.CopyTo(param.FlashPTopology);

			SpecialFrameRate.CopyTo(param.SpecialFrameRate);

			// StandardLedModuleProp is copied into the target's existing instance, so the target
			// keeps its own PropertyChanged subscription.
			StandardLedModuleProp.CopyTo(param.StandardLedModuleProp);

			
			CabinetInfo.CopyTo(param.CabinetInfo);

			param.LS9918orSC6618Flag = LS9918orSC6618Flag;
			param.ICNumber = ICNumber;

			param.ScanShiftForImageData = ScanShiftForImageData;
			#region 解码独立芯片
			// Decode extension: a missing target object is created from the decode chip that
			// HardwareStoredDecodeLogic marks for the type, and a target of a different class is
			// replaced for the source's decode type. The source then copies itself into it.
			// GetDecodeChipProp also replaces this object's _decodeChipDecorate.
			if (param.DecodeChipParamExtendProp == null)
			{
				param.DecodeChipParamExtendProp = GetDecodeChipProp(HardwareStoredDecodeLogic.GetMarksDecodeChip(StandardLedModuleProp.DecType));
			}
			//如果发生独立芯片偏移情况，则更新本身独立芯片扩展对象，否则照抄扩展独立芯片属性
			if (DecodeChipParamExtendProp != null && param.DecodeChipParamExtendProp != null &&
				param.DecodeChipParamExtendProp.GetType() != DecodeChipParamExtendProp.GetType())
			{
				param.DecodeChipParamExtendProp = GetDecodeChipProp(StandardLedModuleProp.DecType);
			}
			if (DecodeChipParamExtendProp != null)
			{
				DecodeChipParamExtendProp.CopyTo(param.DecodeChipParamExtendProp);
			}
			#endregion
			#region 独立芯片
			// Chip extension: the factory creates or replaces the target's object when it is
			// missing or of another class, and ChipDataMaker is tried if it is still null.
			// DataSP.ExpCopyToNeo then receives both objects; a null source extension makes the
			// target's extension null too.
			if (param.ChipPropey == null)
			{
				param.ChipPropey = GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
			}
			//如果发生独立芯片偏移情况，则更新本身独立芯片扩展对象，否则照抄扩展独立芯片属性
			if (ChipPropey != null && param.ChipPropey != null && param.ChipPropey.GetType() != ChipPropey.GetType())
			{
				param.ChipPropey = GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
			}
			if(param.ChipPropey == null)
			{
				param.ChipPropey = ChipDataMaker.GetExtendProperty(StandardLedModuleProp.DriverChipType);
			}
			if(ChipPropey != null)
			{
				DataSP.ExpCopyToNeo(this, ref param);
			}
			else
			{
				param.ChipPropey = null;
			}

			#endregion

			#region  自动最佳刷新率

			// The auto refresh-rate parameters are copied only into an existing target object; a
			// null target stays null.
			if (ChipAutoAdjustRefreshRateParam != null && param.ChipAutoAdjustRefreshRateParam != null)
			{
				ChipAutoAdjustRefreshRateParam.CopyTo(param.ChipAutoAdjustRefreshRateParam);
			}
			#endregion

			#region MY9269新协议

			param.RedSpeedType = RedSpeedType;
			param.GreenSpeedType = GreenSpeedType;
			param.BlueSpeedType = BlueSpeedType;

			param.IsStarSwipPoint = IsStarSwipPoint;


			param.EnableEnhanceFirstScan = EnableEnhanceFirstScan;
			param.FirstScanCompensation = FirstScanCompensation;
			param.OtherScanCompenscation = OtherScanCompenscation;
			#endregion

			param.DclkHigh = DclkHigh;
			param.DclkPhase = DclkPhase;
			param.DclkUnitCycle = DclkUnitCycle;
			param.DclkHighRatio = DclkHighRatio;
			param.DriverFucntion = DriverFucntion;

			param.DataGroupOutPutType = DataGroupOutPutType;


			param.MBI515xDeltaT = MBI515xDeltaT;
			param.MBI515xDhT = MBI515xDhT;

			param.GammaValue = GammaValue;
			param.isSupportMulticolorGamma = isSupportMulticolorGamma;
			param.GCLKDuty = GCLKDuty;
			param.GclkNumPerScan = GclkNumPerScan;
			param.GCLKRate2055 = GCLKRate2055;
			param.GCLKPhase = GCLKPhase;
			param.GCLKRate = GCLKRate;
			param.GhostRemoveType = GhostRemoveType;
			param.GrayDepth = GrayDepth;
			param.GrayMode = GrayMode;
			param.GrayRealize = GrayRealize;
			param.GreenBright = GreenBright;
			param.GreenGain = GreenGain;

			if (GreenGammaTable == null || GreenGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				GreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			if (ExtendGreenGammaTable == null || ExtendGreenGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				ExtendGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			param.GreenGammaTable = new byte[GreenGammaTable.Length];
			param.ExtendGreenGammaTable = new byte[ExtendGreenGammaTable.Length];
			Array.Copy(GreenGammaTable, 0, param.GreenGammaTable, 0, GreenGammaTable.Length);
			Array.Copy(ExtendGreenGammaTable, 0, param.ExtendGreenGammaTable, 0, ExtendGreenGammaTable.Length);
			param.Height = Height;
			param.IncAddrPerDrive = IncAddrPerDrive;
			param.IsEnableCalibration = IsEnableCalibration;
			param.IsIrRegular = IsIrRegular;
			param.IsLightFrom1stGray = IsLightFrom1stGray;
			param.LineScanTime = LineScanTime;
			param.IsSM5266Decode = IsSM5266Decode;
			param.Is24DataGroup = Is24DataGroup;
			param.Is28DataGroup = Is28DataGroup;
			param.IsClearGhost = IsClearGhost;
			param.IsEnableMonitorRGB = IsEnableMonitorRGB;
			param.IsLowGrayRamEnable = IsLowGrayRamEnable;
			param.IsNewOERamEnable = IsNewOERamEnable;
			param.IsEnableOtherRefreshNumParams = IsEnableOtherRefreshNumParams;
			param.IsReverseScanOutput = IsReverseScanOutput;
			param.IsGhostSignalNegation = IsGhostSignalNegation;
			param.IsCloseGhostSignal = IsCloseGhostSignal;
			param.IsEnableTranCntNum = IsEnableTranCntNum;
			param.IsOpenProtection = IsOpenProtection;
			param.IsLowAshOptimization = IsLowAshOptimization;
			param.LEDCtrlStatus = LEDCtrlStatus;

			param.LightTime = LightTime;
			param.LightTimeNum2 = LightTimeNum2;
			param.LightTimeRatio = LightTimeRatio;

			param.LogicalDataGroupNum = LogicalDataGroupNum;
			param.LowGrayCompensation = LowGrayCompensation;

			param.LogicalShiftUnitNum = LogicalShiftUnitNum;
			param.LowGrayQuery = LowGrayQuery;
			param.LightFlashClose = LightFlashClose;

			param.IsOpen5958Exchange = IsOpen5958Exchange;
			param.Exceed256DataIsValid = Exceed256DataIsValid;

			param.IsKillMode = IsKillMode;

			param.ModCascadeType = ModCascadeType;
			param.ModuleCols = ModuleCols;
			param.ModuleRows = ModuleRows;
			param.Mbi5042GrayEnhanced = Mbi5042GrayEnhanced;
			param.My9262GrayEnhanced = My9262GrayEnhanced;
			param.Mbi5166GrayEnhanced = Mbi5166GrayEnhanced;


			param.M1TranCntNum = M1TranCntNum;
			param.M2TranCntNum = M2TranCntNum;

			param.IsOpenClearBlankLine = IsOpenClearBlankLine;
			param.IsOpenLowAshCompensation = IsOpenLowAshCompensation;
			param.LowAshCompensationOne = LowAshCompensationOne;
			param.LowAshCompensationTwo = LowAshCompensationTwo;

			param.LowAshCompensationOne5253 = LowAshCompensationOne5253;
			param.LowAshCompensationTwo5253 = LowAshCompensationTwo5253;
			param.ReduceHighContrast = ReduceHighContrast;

			param.PowerOnBrightnessAdjustEn = PowerOnBrightnessAdjustEn;
			param.OpenEMCFunValue = OpenEMCFunValue;
			param.OperatingMode = OperatingMode;
			param.GPositiveNegativeValue = GPositiveNegativeValue;
			param.BPositiveNegativeValue = BPositiveNegativeValue;
			param.RPositiveNegativeValue = RPositiveNegativeValue;
			param.IsSupportHighLoad = IsSupportHighLoad;
			param.IsOpenSetGainValue = IsOpenSetGainValue;
			param.TotalLightCdfResault = TotalLightCdfResault;

			// MonitorRGBCode copies the target's length, so the source array must be at least as
			// long.
			Array.Copy(MonitorRGBCode, param.MonitorRGBCode, param.MonitorRGBCode.Length);

			// OEData gets a new array here, which is filled a few lines below.
			param.OEData = new byte[OEData.Length];

			param.OfflineFrame = OfflineFrame;

			param.IsConnectSmartModule = IsConnectSmartModule;
			param.IsConnectHubMonitor = IsConnectHubMonitor;
			Array.Copy(OEData, 0, param.OEData, 0, OEData.Length);

			param.PhysicalDataGroupNum = PhysicalDataGroupNum;
			param.PointNumberPerDriver = PointNumberPerDriver;
			// A null PointTableData on the source leaves the target's value unchanged.
			if (PointTableData != null)
			{
				param.PointTableData = new byte[PointTableData.Length];
				Array.Copy(PointTableData, 0, param.PointTableData, 0, PointTableData.Length);
			}

			// The RAM tables are copied at the fixed MAX_MULTIPLE_CHIP_TABLELEN length into the
			// target's existing arrays.
			Array.Copy(RamAData, param.RamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
			Array.Copy(RamBData, param.RamBData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
			Array.Copy(RamCData, param.RamCData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
			Array.Copy(RamDData, param.RamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);

			
			Array.Copy(ICRamAData, param.ICRamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
			Array.Copy(ICRamDData, param.ICRamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
			param.RedBright = RedBright;
			param.RedGain = RedGain;
			if (RedGammaTable == null || RedGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				RedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			if (ExtendRedGammaTable == null || ExtendRedGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
			{
				ExtendRedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
			}
			param.RedGammaTable = new byte[RedGammaTable.Length];
			param.ExtendRedGammaTable = new byte[ExtendRedGammaTable.Length];

			Array.Copy(RedGammaTable, 0, param.RedGammaTable, 0, RedGammaTable.Length);
			Array.Copy(ExtendRedGammaTable, 0, param.ExtendRedGammaTable, 0, ExtendRedGammaTable.Length);
			// The target shares this array with the source.
			param.NewGammaTable = NewGammaTable;

			param.VedioMode = VedioMode;

			param.RefNumPerVs = RefNumPerVs;
			param.RowChangePoint = RowChangePoint;
			param.LatDelay = LatDelay;

			param.ShiftUnitNum = ShiftUnitNum;
			param.SmartSetMode = this.SmartSetMode;

			param.SubFieldPart = new byte[SubFieldPart.Length];
			Array.Copy(SubFieldPart, 0, param.SubFieldPart, 0, SubFieldPart.Length);
			param.SubFields = SubFields;

			param.SerialDecodeRepeatTimes = SerialDecodeRepeatTimes;

			param.ThreasholdOfPointDetect = ThreasholdOfPointDetect;
			param.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;
			param.TotalUnitNum = TotalUnitNum;
			param.VirtualMode = VirtualMode;
			param.VRedBright = VRedBright;
			param.VRedGain = VRedGain;
			param.Width = Width;
			param.X = X;
			param.Y = Y;
			param.IsDExtendMode = IsDExtendMode;
			param.Is64DataGroup = Is64DataGroup;
			param.IsSymmetricalOutputMode = IsSymmetricalOutputMode;
			param.TwentyDataGroupEnable = TwentyDataGroupEnable;
			param.GroupSwapEnable = GroupSwapEnable;
			// GroupSwapInfo copies the shorter of the two lengths.
			if (GroupSwapInfo.Length < param.GroupSwapInfo.Length)
			{
				Array.Copy(GroupSwapInfo, 0, param.GroupSwapInfo, 0, GroupSwapInfo.Length);
			}
			else
			{
				Array.Copy(GroupSwapInfo, 0, param.GroupSwapInfo, 0, param.GroupSwapInfo.Length);
			}
			param.MonitorGroupSwapEnable = MonitorGroupSwapEnable;
			// MonitorGroupSwapInfo copies the target's length.
			Array.Copy(MonitorGroupSwapInfo, 0, param.MonitorGroupSwapInfo, 0, param.MonitorGroupSwapInfo.Length);

			param.CorrectionMode = CorrectionMode;
			param.IsChromaCorrentionLowGray = IsChromaCorrentionLowGray;

			param.IsNoCorrectionThresholdEable = IsNoCorrectionThresholdEable;
			param.RedNoCorrectionThreshold = RedNoCorrectionThreshold;
			param.GreenNoCorrectionThreshold = GreenNoCorrectionThreshold;
			param.BlueNoCorrectionThreshold = BlueNoCorrectionThreshold;
			param.VirRedNoCorrectionThreshold = VirRedNoCorrectionThreshold;
			param.RedNoCorrectionAttenuation = RedNoCorrectionAttenuation;
			param.GreenNoCorrectionAttenuation = GreenNoCorrectionAttenuation;
			param.BlueNoCorrectionAttenuation = BlueNoCorrectionAttenuation;
			param.VirRedNoCorrectionAttenuation = VirRedNoCorrectionAttenuation;

			param.EnFrameTimeMgt = EnFrameTimeMgt;
			param.CabinetRotateAngle = CabinetRotateAngle;
			// IrCabinetProp is cloned, not shared.
			if (IrCabinetProp == null)
			{
				param.IrCabinetProp = null;
			}
			else
			{
				param.IrCabinetProp = (IrRegularCabinetProperty)IrCabinetProp.Clone();
			}

			param.TinyAfterglowMoment = TinyAfterglowMoment;
			param.TinyLineFeedMoment = TinyLineFeedMoment;


			param.Max2053Gamma = Max2053Gamma;
			param.MaxGammaValue = MaxGammaValue;
			param.EliminateMode = EliminateMode;
			param.EliminatePotential = EliminatePotential;

			param.Enable18BitModel = Enable18BitModel;
			param.Enable22BitModel = Enable22BitModel;
			param.BlankOptimizationLevel = BlankOptimizationLevel;

			param.ABCSignalDelayEnable = ABCSignalDelayEnable;
			param.DESignalDelayEnable = DESignalDelayEnable;
			param.ABCDESignalDelayTime = ABCDESignalDelayTime;
			
			param.EnableDirectMode = EnableDirectMode;

			param.ShadowEliminationEnhancedEnable = ShadowEliminationEnhancedEnable;
			param.ShadowEliminationPotentialLevel = ShadowEliminationPotentialLevel;

			param.GclkFreqP = GclkFreqP;
			param.GclkFreqM = GclkFreqM;
			param.GclkFreqN = GclkFreqN;
			param.DclkNumFor2055 = DclkNumFor2055;
			param.GclkNumFor2055 = GclkNumFor2055;
			param.DisplayMode = DisplayMode;
			param.RealPhysicalGroupNum = RealPhysicalGroupNum;
			param.ChipIs5124NewFlag = ChipIs5124NewFlag;
			param.LineBlankVoltage = LineBlankVoltage;
			param.StartScan1 = StartScan1;
			param.StartScan2 = StartScan2;
			param.StartScan3 = StartScan3;
			param.StartScan4 = StartScan4;

			param.RealBrightnessOf2053 = RealBrightnessOf2053;
			param.BrightPriorityMode = BrightPriorityMode;
			param.OddEvenScan = OddEvenScan;

			#region 自定义Gamma
			// A null CustomGammaInfo is created on the source first, with GrayBit taken from
			// GrayDepth, and is then shared with the target.
			if (this.CustomGammaInfo == null)
			{
				this.CustomGammaInfo = new CustomGammaInfo();
				this.CustomGammaInfo.GrayBit = GrayDepth; //默认灰度等级与自定义灰度等级对应。如果是14M10C则为14
			}
			param.CustomGammaInfo = this.CustomGammaInfo;
			#endregion
			#region SCL8080
			param.RegCgfMode =RegCgfMode;
			param.RegGroupCnt = RegGroupCnt;
			param.DrivedDclkModeContinuation = DrivedDclkModeContinuation;
			param.DrivedDclkMode = DrivedDclkMode;
			param.LatchDclkMode = LatchDclkMode;
			param.FirstGclkScanAdjust = FirstGclkScanAdjust;
			param.BadPointEn = BadPointEn;
			param.BadPointNum = BadPointNum;
			#endregion
			#region SM16159
			param.Driver24BitEn = Driver24BitEn;
			#endregion
			#region SM16359
			param.DataHighLow = DataHighLow;
			#endregion
			param.CoordinateForCabinetJsonStr = CoordinateForCabinetJsonStr;
			return true;
		}

		#endregion
		public byte GetGrayBit(ChipType DriverChipType, byte defaultGray)
		{
			// Looks up the gray bit for this object's own chip type in the first sheet of the
			// workbook at ConstValue.GrayBitFileInfo; the DriverChipType argument only decides the
			// MBI5359 adjustment. A missing file, an unsupported extension, no matching row or any
			// exception returns defaultGray.
			if (!File.Exists(ConstValue.GrayBitFileInfo))
			{
				return defaultGray;
			}
			try
			{
                #region 5359复位RAM G3数据优化 读取 16 - (data[37] & 0x7f) 的值
                // For MBI5359, defaultGray becomes 16 - defaultGray (so 12 gives 4) before
                // anything else, and every fallback returns that adjusted value.
                if (DriverChipType == ChipType.Chip_MBI5359)
                {
                    defaultGray = (byte)(16 - defaultGray);
                }
                #endregion

				// The extension is lower-cased, so .XLSX and .xlsx both open as XSSF, while .xls
				// opens as HSSF.
				string fileExt = Path.GetExtension(ConstValue.GrayBitFileInfo).ToLower();
				using (FileStream fs = new FileStream(ConstValue.GrayBitFileInfo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					IWorkbook work;
					if (fileExt == ".xlsx")
					{
						work = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
					}
					else if (fileExt == ".xls")
					{
						work = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
					}
					else
					{
						work = null;
					}

					if (work == null)
					{
						return defaultGray;
					}
					ISheet sheet = work.GetSheetAt(0);
					// Row 0 is treated as a header, and the loop reads rows 1 through LastRowNum.
					// Column 1 holds the chip code in hex, so a numeric cell of 10 matches chip
					// code 16.
					for (int i = 0; i < sheet.LastRowNum; i++)
					{
						int drivercode = Convert.ToInt32(GetValueType(sheet.GetRow(i + 1).Cells[1]).ToString(), 16);
						if ((int)this.StandardLedModuleProp.DriverChipType == drivercode)
						{
							byte bolrtn = 0;
							// A column 3 equal to "1" keeps defaultGray, and otherwise column 4 is
							// parsed as the value; a column 2 equal to "1" adds 128, setting the
							// top bit.
							if (GetValueType(sheet.GetRow(i + 1).Cells[3]).ToString() == "1")
							{
								bolrtn = defaultGray;
							}
							else
							{
								bolrtn = (byte)int.Parse(GetValueType(sheet.GetRow(i + 1).Cells[4]).ToString());
							}
							if (GetValueType(sheet.GetRow(i + 1).Cells[2]).ToString() == "1")
							{
								bolrtn += 128;
							}
							return bolrtn;
						}
					}
					return defaultGray;
				}
			}
			catch (Exception ex)
			{
				// The exception is logged through SystemLogCtrl and the default is returned.
				SystemLogCtrl.Error("HardwareConstruction:GetGrayBit:Tag:" + ex.Message + ":Ex:" + ex.StackTrace);
				return defaultGray;
			}
		}

		private object GetValueType(ICell cell)
		{
			// Returns the boxed cell value by cell type: null for a missing or blank cell, and the
			// formula text prefixed with "=" for formulas. A numeric 1 comes back as the double 1,
			// whose ToString is "1", which the callers compare against.
			if (cell == null)
				return null;
			else
			{
				switch (cell.CellType)
				{
					case CellType.Blank: //BLANK:  
						return null;
					case CellType.Boolean: //BOOLEAN:  
						return cell.BooleanCellValue;
					case CellType.Numeric: //NUMERIC:  
						return cell.NumericCellValue;
					case CellType.String: //STRING:  
						return cell.StringCellValue;
					case CellType.Error: //ERROR:  
						return cell.ErrorCellValue;
					case CellType.Formula: //FORMULA:  
					default:
						return "=" + cell.CellFormula;
				}
			}
		}
		private void SetScanTypeInRegister()
		{
		}
		private byte ConvertABCDESignalDelayToByte(bool ABCSignalDelayEnable, bool DESignalDelayEnable, byte ABCDESignalDelayTime)
		{
			// The ABC delay takes precedence, giving 0x10 plus the time; otherwise the DE delay
			// gives 0x20 plus the time, so ABC with a time of 3 is 0x13. The time is added
			// unmasked, so values of 16 or more change the flag bits.
			byte result = 0;

			if (ABCSignalDelayEnable)
			{
				result = 0x01;
				result <<= 4;
				result += ABCDESignalDelayTime;
			}
			else if (DESignalDelayEnable)
			{
				result = 0x01;
				result <<= 5;
				result += ABCDESignalDelayTime;
			}
			else
			{
				result = 0x00;
				result += ABCDESignalDelayTime;
			}

			return result;
		}
		#region  把数值转换为数组

		/// <summary>
		/// 把数值转换为字节数组
		/// </summary>
		/// <param name="data"></param>
		/// <param name="converLen"></param>
		/// <returns></returns>
		private byte[] ConvertToBytes(int data, int converLen)
		{
			// Little-endian split keeping converLen bytes, so 4096 with length 2 gives {0x00,
			// 0x10}. Higher bytes are dropped, and negative values become two's complement bytes,
			// so -1 gives {0xFF, 0xFF}.
			byte[] arr = new byte[converLen];
			for (int j = 0; j < converLen; j++)
			{
				arr[j] = (byte)((data >> (j * 8)) & 0xFF);
			}
			return arr;
		}
		#endregion
	}
}
