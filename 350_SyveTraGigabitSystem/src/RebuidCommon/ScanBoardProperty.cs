/*
 * Holds one scan board's full configuration as public fields with defaults: panel size, clock and
 * gray settings, gamma, OE and RAM tables, and one extension object per driver chip family. CopyTo
 * writes these values into a Common.ScanBoardProperty that the caller already owns, and creates no
 * new object. It first checks the type of the target. It then copies scalars by value and gives
 * some arrays fresh copies, while other arrays are copied into buffers the target already has.
 * Nested objects copy themselves into the target's instances. Only the extension whose chip type
 * matches StandardLedModuleProp.DriverChipType is copied, into the target's ChipPropey.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.RebuidCommon
{
    /// <summary>
    /// [Serializable] marks every field for runtime serialization, including the hidden backing
    /// fields of the auto-properties. Each field type used here must also be serializable, such as
    /// the chip extension classes, LEDModuleProperty and FlashTopology. Several defaults match each
    /// other. DclkHigh 5 is half of DclkUnitCycle 10, and DclkHighRatio 0x32 is 50. GCLKDuty 5 is
    /// half of GCLKRate 10. GclkNumPerScan 0x1000 equals TotalGclkUnitNumPerScan 4096. Nothing in
    /// the class keeps these values in step with each other.
    /// </summary>
    [Serializable]
    public class ScanBoardProperty
    {
        /// <summary>
        /// 获取或设置LED控制状态
        /// </summary>
        public ControlModeType LEDCtrlStatus = ControlModeType.Stop;
        /// <summary>
        /// 获取或设置虚拟模组类型
        /// </summary>
        public VirtualModeType VirtualMode = VirtualModeType.VM_DynamicScan;

        /// <summary>
        /// 获取或设置程序版本号
        /// </summary>
        public string ProgramVersion = string.Empty;

        #region Property
        ////////////////////////////校正参数////////////////////////////////
        /// <summary>
        /// 获取或设置每个驱动片地址递增数            
        /// </summary>
        public int IncAddrPerDrive = 0;
        /// <summary>
        /// 获取或设置是否使能校正
        /// </summary>
        public bool IsEnableCalibration = false;
        /// <summary>
        /// 获取或设置亮度校正系数来源类型
        /// </summary>
        public CoefficientSourceType CoefSourceType = CoefficientSourceType.Local;
        /// <summary>
        /// 获取或设置色彩校正模式
        /// </summary>
        public CorrectType CorrectionMode = CorrectType.Online;
        /// <summary>
        /// 获取或设置点位判断阀值            
        /// </summary>
        public int ThreasholdOfPointDetect = 0;
        /// <summary>
        /// 获取或设置模组搭建方式【red等IR黑色：true/黑红黑红[红在前]：false】        
        /// </summary>
        public bool IsIrRegular = false;
        /// <summary>
        /// 校正图片参考点X坐标
        /// </summary>
        public int X = 0;
        /// <summary>
        /// 校正图片参考点Y坐标
        /// </summary>
        public int Y = 0;
        /// <summary>
        /// 获取或设置模组级联方式 
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType = ModuleCascadeDiretion.XY;
        /// <summary>
        /// 获取或设置点校正数据块内容
        /// </summary>
        public byte[] PointTableData;
        /// <summary>
        /// 获取或设置是否第一灰度度开始亮
        /// </summary>
        public bool IsLightFrom1stGray = false;
        /// <summary>
        /// 获取或设置低灰补偿
        /// </summary>
        public byte LowGrayCompensation = 0;
        /// <summary>
        /// 获取或亮度校正系数总和
        /// </summary>
        public int TotalLightCdfResault = 0;
        /// <summary>
        /// 获取或设置真实要发的亮度校正系数数量：逻辑移位单位
        /// </summary>
        public int LogicalShiftUnitNum = 0;
        /// <summary>
        /// 获取或设置低灰多片查RAM模式
        /// </summary>
        public LowGrayQueryMode LowGrayQuery = LowGrayQueryMode.None;
        /// <summary>
        /// 获取或设置新版OE存储空间是否可用：下载OE表前，用户需要设置该值
        /// </summary>
        public bool IsNewOERamEnable = false;
        /// <summary>
        /// 独立设置低灰补偿Ram RAM是否可用
        /// </summary>
        public bool IsLowGrayRamEnable = false;
        /// <summary>
        /// 获取或设置功能字0[Bit6]：使能传输片数目
        /// </summary>
        public bool IsEnableTranCntNum = false;
        /// <summary>
        /// 获取或设置TempOE值                
        /// </summary>
        public float TempOEValue = 0.0f;
        /// <summary>
        /// 获取或设置脱机时的显示方式
        /// </summary>
        public ShowTypeWhenPortDisconnected OfflineFrame;
        /// <summary>
        /// 获取或设置驱动芯片功能字节                
        /// </summary>
        public byte DriverFucntion = 0;
        /// <summary>
        /// 获取或设置ABCD信号是否翻转                
        /// </summary>
        public bool ABCDRollOver = false;
        /// <summary>
        /// 获取或设置行延迟打开关闭灯功能是否关闭
        /// </summary>
        public bool LightFlashClose = false;
        /// <summary>
        /// 获取或设置菜单设置以及快捷设置模式
        /// </summary>
        public SmartSetMode SmartSetMode = SmartSetMode.TotalScreen;

        /// <summary>
        /// 获取或设置是否启用点间隙长度
        /// </summary>
        public bool IsEnableBrightDarkLine { get; set; }
        /// <summary>
        /// 获取或设置是否启用总灰度限制
        /// </summary>
        public bool IsEnableTotalGrayScale { get; set; }

        /// <summary>
        /// 获取或设置是否启用模组均匀度调节功能
        /// </summary>
        public bool IsEnableModuleStandardAdj { get; set; }
        /// <summary>
        /// 获取或设置是否扩展型
        /// </summary>
        public bool IsDExtendMode = false;
        /// <summary>
        /// 获取或设置数据组数是否64组
        /// </summary>
        public bool Is64DataGroup = false;
        /// <summary>
        /// 获取或设置是否对称输出
        /// </summary>
        public bool IsSymmetricalOutputMode = false;
        /// <summary>
        /// 获取或设置红对色没有进行校正的阈值
        /// </summary>
        public ushort RedNoCorrectionThreshold = 0;
        /// <summary>
        /// 获取或设置绿对色没有进行校正的阈值
        /// </summary>
        public ushort GreenNoCorrectionThreshold = 0;
        /// <summary>
        /// 获取或设置蓝对色没有进行校正的阈值
        /// </summary>
        public ushort BlueNoCorrectionThreshold = 0;
        /// <summary>
        /// 获取或设置虚红对色没有进行校正的阈值
        /// </summary>
        public ushort VirRedNoCorrectionThreshold = 0;
        /// <summary>
        /// 获取或设置智能设置20组是否使能 使用在DLUT0006S
        /// </summary>
        public bool TwentyDataGroupEnable = false;
        /// <summary>
        /// 获取或设置数据组交换使能开关
        /// </summary>
        public bool GroupSwapEnable = false;

        /// <summary>
        /// 获取或设置5042灰度值增强
        /// </summary>
        public bool Mbi5042GrayEnhanced = false;
        /// <summary>
        /// 获取或设置9262灰度值增强
        /// </summary>
        public bool My9262GrayEnhanced = false;

        /// <summary>
        /// 获取或设置5166灰度值增强
        /// </summary>
        public bool Mbi5166GrayEnhanced = false;
        /// <summary>
        /// 获取或设置是否低灰优化
        /// </summary>
        public bool IsLowAshOptimization = false;
        /// <summary>
        /// 获取或设置是否使能显示器RGB颜色
        /// </summary>
        public bool IsEnableMonitorRGB = false;
        /// <summary>
        /// 获取或设置智能设置24组是否使能 使用在SM16197上
        /// </summary>
        public bool Is24DataGroup = false;
        /// <summary>
        /// 获取或设置智能设置28组是否使能 使用在ZR33197上
        /// </summary>
        public bool Is28DataGroup = false;
        /// <summary>
        /// 获取或设置是否启用模组蓝白屏调节
        /// </summary>
        public bool IsEnableBlueAndWhite { get; set; }
        /// <summary>
        /// 获取或设置是否启用PAM调节
        /// </summary>
        public bool IsEnablePAM { get; set; }
        /// <summary>
        /// 获取或设置寄存器表中：1 追加刷新次数及配套参数 是否有效
        /// </summary>
        public bool IsEnableOtherRefreshNumParams = false;
        /// <summary>
        /// 获取或设置是否红外屏【智能设置】
        /// </summary>
        public CommonIrCabinetType CommonIrCabinetMode = CommonIrCabinetType.None;
        /// <summary>
        /// 获取或设置鬼影信号取反
        /// </summary>
        public bool IsGhostSignalNegation = false;
        /// <summary>
        /// 获取或设置鬼影信号关闭
        /// </summary>
        public bool IsCloseGhostSignal = false;
        /// <summary>
        /// 获取或设置是否反接扫描线
        /// </summary>
        public bool IsReverseScanOutput = false;
        /// <summary>
        /// 获取或设置数据组输出模式     
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType = DataGroupOutPutMode.SixtyFour;
        /// <summary>
        /// 获取或设置是否星扫模组
        /// </summary>
        public bool IsStarSwipPoint = false;
        /// <summary>
        /// 获取或设置是否开启了保护功能
        /// </summary>
        public bool IsOpenProtection = false;
        /// <summary>
        /// 获取或设置是否开启清除黑线功能
        /// </summary>
        public bool IsOpenClearBlankLine = false;
        /// <summary>
        /// 获取或设置是否开启低灰补偿
        /// </summary>
        public bool IsOpenLowAshCompensation = false;
        /// <summary>
        /// 获取或设置低灰补偿一
        /// </summary>
        public byte LowAshCompensationOne = 0;
        /// <summary>
        /// 获取或设置低灰补偿二
        /// </summary>
        public byte LowAshCompensationTwo = 0;

        /// <summary>
        /// 获取或设置上电调节亮度功能是否开启
        /// </summary>
        public bool PowerOnBrightnessAdjustEn = false;
        /// <summary>
        /// [20120503]
        /// 获取或设置EMC功能开启参数的值
        /// </summary>
        public byte OpenEMCFunValue = 0x00;
        /// <summary>
        /// 获取或设置帧时间戳管理使能位Bit14
        /// </summary>
        public bool EnFrameTimeMgt = false;
        /// <summary>
        /// 获取或设置降低高对比的模式
        /// </summary>
        public byte ReduceHighContrast = 0x00;
        #region SM16237 Current [9732]
        /// <summary>
        /// Flag for the 2117 chip, grouped with the three double-lock fields that follow. CopyTo
        /// passes all four to the target as one block, whatever the driver chip type is. The choice
        /// of Chip2117Extend does not read this flag. It depends only on
        /// StandardLedModuleProp.DriverChipType being Chip_SUM2117.
        /// </summary>
        public bool IsChipSUM2117 = false;
        /// <summary>
        ///2117是否开启双锁模式
        /// </summary>
        public bool IsStartDoubleLock = false;
        /// <summary>
        /// 双锁模式下的相位，默认为0
        /// </summary>
        public int CurrentPosition = 0;
        /// <summary>
        ///双锁模式下的电流位置偏移，默认为0
        /// </summary>
        public int CurrentPhase = 0;

        /// <summary>
        /// Flag for the 2017TD chip, grouped with its own double-lock, position and phase fields.
        /// CopyTo copies them next to the 2117 group, whatever the chip type is. Chip2017TDExtend
        /// is chosen separately, when DriverChipType is Chip_SUM2017TD, and that choice does not
        /// read this flag.
        /// </summary>
        public bool IsChipSUM2017TD = false;
        /// <summary>
        ///2017TD是否开启双锁模式
        /// </summary>
        public bool IsStartDoubleLock2017TD = false;
        /// <summary>
        /// 双锁模式下的相位，默认为0
        /// </summary>
        public int CurrentPosition2017TD = 0;
        /// <summary>
        ///双锁模式下的电流位置偏移，默认为0
        /// </summary>
        public int CurrentPhase2017TD = 0;

        /////////////////////////////////////////////电源电流参数////////////////////////////////////////////////////
        /// <summary>
        /// 是否为负数，2117使用
        /// </summary>
        public bool RPositiveNegativeValue = false;
        /// <summary>
        /// 是否为负数，2117使用
        /// </summary>
        public bool GPositiveNegativeValue = false;
        /// <summary>
        /// 是否为负数，2117使用
        /// </summary>
        public bool BPositiveNegativeValue = false;

        #endregion

        /// <summary>
        /// 外部恒流源设置的电流档位
        /// </summary>
        public ChipCfgCurrentRange CurrentRange = ChipCfgCurrentRange.CurrentRange_5MA;

        /// <summary>
        /// 获取或设置是否使能第一次扫描增强
        /// </summary>
        public bool EnableEnhanceFirstScan = false;
        /// <summary>
        /// 获取或设置第一次扫描增强
        /// </summary>
        public int FirstScanCompensation = 0;
        /// <summary>
        /// 获取或设置其它扫描描增强
        /// </summary>
        public int OtherScanCompenscation = 0;
        /// <summary>
        /// 获取或设置MBI515x典型Delta T
        /// </summary>
        public byte MBI515xDeltaT = 0;
        /// <summary>
        /// 获取或设置是否开启5958交叉
        /// </summary>
        public bool IsOpen5958Exchange = false;
        /// <summary>
        /// 获取或设置特殊红外模组的详细参数
        /// </summary>
        public IrRegularCabinetProperty IrCabinetProp;

        /// <summary>
        /// 9918或者6618标识位， 2 9918A ,1  SC6618
        /// </summary>
        public int LS9918orSC6618Flag = 0;
        /// <summary>
        /// 获取或设置是否超出256个数据回传有效
        /// </summary>
        public bool Exceed256DataIsValid = false;
        /// <summary>
        /// 获取或设置是否是杀屏模式
        /// </summary>
        public bool IsKillMode = false;

        /// <summary>
        /// 获取或设置8个字节的色彩矩阵参数
        /// </summary>
        public int[] ColorMatrix = new int[MaxValue.COLORMATRIX_LENGTH];

        /// <summary>
        /// 获取或设置鬼影清除模式
        /// </summary>
        public GhostRemoveModeType GhostRemoveType = GhostRemoveModeType.ENABLE_DEFAULT;

        /// <summary>
        /// 生成模组上灰度值对应的gamma值
        /// </summary>
        public byte GammaValue = 28;
        /// <summary>
        /// 生成红色校正灰度值对应的gamma值表格
        /// </summary>
        public byte[] RedGammaTable = new Byte[MaxValue.GAMMAVALUE_COUNT];
        /// <summary>
        /// 生成绿色校正灰度值对应的gamma值表格
        /// </summary>
        public byte[] GreenGammaTable = new Byte[MaxValue.GAMMAVALUE_COUNT];
        /// <summary>
        /// 生成蓝色校正灰度值对应的gamma值表格
        /// </summary>
        public byte[] BlueGammaTable = new Byte[MaxValue.GAMMAVALUE_COUNT];

        /// <summary>
        /// 获取或设置整体灰度
        /// </summary>
        public int Brightness = 255;
        /// <summary>
        /// 获取或设置红色灰度
        /// </summary>
        public int RedBright = byte.MaxValue;
        /// <summary>
        /// 获取或设置蓝色灰度
        /// </summary>
        public int BlueBright = byte.MaxValue;
        /// <summary>
        /// 获取或设置绿色灰度
        /// </summary>
        public int GreenBright = byte.MaxValue;
        /// <summary>
        /// 获取或设置虚红灰度
        /// </summary>
        public int VRedBright = byte.MaxValue;

        /// <summary>
        /// 获取或设置红色增益
        /// </summary>
        public int RedGain = byte.MaxValue;
        /// <summary>
        /// 获取或设置蓝色增益
        /// </summary>
        public int BlueGain = byte.MaxValue;
        /// <summary>
        /// 获取或设置绿色增益
        /// </summary>
        public int GreenGain = byte.MaxValue;
        /// <summary>
        /// 获取或设置虚红增益
        /// </summary>
        public int VRedGain = byte.MaxValue;

        /// <summary>
        /// 获取或设置是否色度低灰矫正
        /// </summary>
        public bool IsChromaCorrentionLowGray = true;

        /// <summary>
        /// 获取或设置标准模组属性
        /// </summary>
        public LEDModuleProperty StandardLedModuleProp = new LEDModuleProperty();

        /// <summary>
        /// 获取或设置屏的宽
        /// </summary>
        public int Width = 32;
        /// <summary>
        /// 获取或设置屏的高
        /// </summary>
        public int Height = 16;
        /// <summary>
        /// 获取或设置模组列数
        /// </summary>
        public int ModuleCols = 1;
        /// <summary>
        /// 获取或设置模组行数
        /// </summary>
        public int ModuleRows = 1;
        /// <summary>
        /// 获取或设置物理数据组数，只能算0x00000061寄存器以上的
        /// </summary>
        public int PhysicalDataGroupNum = 2;
        /// <summary>
        /// 获取或设置逻辑数据组数，可以根据物理数据组推算出来
        /// </summary>
        public int LogicalDataGroupNum = 8;
        /// <summary>
        /// 获取或设置刷新次数
        /// </summary>
        public int RefNumPerVs = 4;
        /// <summary>
        /// 获取或设置灰阶深度
        /// </summary>
        public byte GrayDepth = 12;
        /// <summary>
        /// 获取或设置灰度数据发送模式
        /// </summary>
        public GrayModeType GrayMode = GrayModeType.Broadcast;
        /// <summary>
        /// 获取或设置灰度实现模式
        /// </summary>
        public GrayRealizeType GrayRealize = GrayRealizeType.Direct;
        /// <summary>
        /// 获取或设置重影清除模式
        /// </summary>
        public int BlankUnitNumPerScan = 25;//25
        /// <summary>
        /// 获取或设置行变换点
        /// </summary>
        public int RowChangePoint = 3;
        /// <summary>
        /// 获取或设置滞后时间比例
        /// </summary>
        public int LightTimeRatio = 100;
        /// <summary>
        /// 获取或设置line的长度
        /// </summary>
        public int LightTime = 2650;
        /// <summary>
        /// 获取或设置SOE总个数,即单个数据组点数（逻辑点数）
        /// </summary>
        public int ShiftUnitNum = 32;//32
        /// <summary>
        /// 获取或设置物理芯片上点数
        /// </summary>
        public int PointNumberPerDriver = 32;//32
        /// <summary>
        /// 获取或设置逻辑点数 = (SOE总个数（单个数据组点数）+ 刷新控制点数 + 重影清除点数)
        /// </summary>
        public int TotalUnitNum = 267;
        /// <summary>
        /// 获取或设置逻辑时钟倍频
        /// </summary>
        public byte DclkUnitCycle = 10;
        /// <summary>
        /// 获取或设置逻辑时钟位移
        /// </summary>
        public byte DclkPhase = 8;
        /// <summary>
        /// 获取或设置逻辑时钟高电平宽度
        /// </summary>
        public byte DclkHigh = 5;
        /// <summary>
        /// 获取或设置逻辑时钟占空比
        /// </summary>
        public byte DclkHighRatio = 0x32;
        /// <summary>
        /// 获取或设置扫描时刷新系统GCLK频率-8倍频
        /// </summary>
        public byte GCLKRate = 10;
        /// <summary>
        /// 获取或设置扫描时刷新系统GCLK移位------自动给上。根据8倍频，自动调整
        /// </summary>
        public byte GCLKPhase = 0x05;
        /// <summary>
        /// 获取或设置扫描时刷新系统GCLK高低电平宽度------自动给上,一半
        /// </summary>
        public byte GCLKDuty = 5;
        /// <summary>
        /// 获取或设置aCtrl结束点
        /// </summary>
        public int CtrlEndPoint = 0x14;
        /// <summary>
        /// 获取或设置场信号的子场个数
        /// </summary>
        public int SubFields = 4;//(SubFields + 1)
        /// <summary>
        /// 获取或设置子场划分
        /// </summary>
        public byte[] SubFieldPart = new byte[MaxValue.MAX_SUBFIELDPART_COUNT];
        /// <summary>
        /// 获取或设置OE数据
        /// </summary>
        public byte[] OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];
        /// <summary>
        /// 获取或设置单次扫描总逻辑和移位个数
        /// </summary>
        public ushort TotalGclkUnitNumPerScan = 4096;
        /// <summary>
        /// 获取或设置行译码无效时间比（扩展型下10个时钟）
        /// 单位（byte 数值，10 时钟占比）
        /// </summary>
        public byte AddrExtend = 0x05;
        /// <summary>
        /// 获取或设置模组发送次数M1
        /// </summary>
        public int M1TranCntNum = 3;
        /// <summary>
        /// 获取或设置模组发送次数M2
        /// </summary>
        public int M2TranCntNum = 3;
        /// <summary>
        /// 获取或设置Smart智能模块是否连接了点控智能模块
        /// </summary>
        public bool IsConnectSmartModule = true;
        /// <summary>
        /// 获取或设置当前扫描板加载
        /// </summary>
        public ushort GclkNumPerScan = 0x1000;

        /// <summary>
        /// 获取或设置RAMA数据内容
        /// </summary>
        public byte[] RamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        /// <summary>
        /// 获取或设置RAMB数据内容
        /// </summary>
        public byte[] RamBData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        /// <summary>
        /// 获取或设置RAMC数据内容
        /// </summary>
        public byte[] RamCData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        /// <summary>
        /// 获取或设置RAMD数据内容
        /// </summary>
        public byte[] RamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];

        /// <summary>
        /// 获取或设置红对色没有进行校正的衰减值
        /// </summary>
        public ushort RedNoCorrectionAttenuation = 2048;
        /// <summary>
        /// 获取或设置绿对色没有进行校正的衰减值
        /// </summary>
        public ushort GreenNoCorrectionAttenuation = 2048;
        /// <summary>
        /// 获取或设置蓝对色没有进行校正的衰减值
        /// </summary>
        public ushort BlueNoCorrectionAttenuation = 2048;
        /// <summary>
        /// 获取或设置虚红对色没有进行校正的衰减值
        /// </summary>
        public ushort VirRedNoCorrectionAttenuation = 2047;

        /// <summary>
        /// 获取或设置数据组交换使能信息
        /// </summary>
        public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];

        /// <summary>
        /// 获取或设置模组倒大屏旋转角度特殊功能
        /// </summary>
        public RotateAngle CabinetRotateAngle = RotateAngle.R_270;

        /// <summary>
        /// 获取或设置是否清除鬼影
        /// </summary>
        public bool IsClearGhost = true;

        /// <summary>
        /// 获取或设置监看时的颜色值
        /// </summary>
        public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];

        /// <summary>
        /// 获取或设置串行解码重复次数
        /// </summary>
        public byte SerialDecodeRepeatTimes = 0x01;

        /// <summary>
        /// 获取或设置追加刷新次数及配套参数
        /// </summary>
        public byte[] OtherRefreshNumParams = new byte[MaxValue.MAX_OTHER_REFRESH_NUM_PARAMS_COUNT];

        /// <summary>
        /// 获取或设置高刷功能是否有效
        /// </summary>
        public bool IsSupportHighLoad = true;
        /// <summary>
        /// 获取或设置工作模式功能
        /// </summary>
        public ChipOperatingMode OperatingMode = ChipOperatingMode.Unknown;
        /// <summary>
        /// 获取或设置是否开启校正增益
        /// </summary>
        public bool IsOpenSetGainValue = true;
        /// <summary>
        /// 获取或设置电流上升时间
        /// </summary>
        public ChipCfgCurrentRisingTime CurrentRisingTime = ChipCfgCurrentRisingTime.CurrentRisingTime_15US;
        /// <summary>
        /// 获取或设置红色电流上升速度
        /// </summary>
        public DriverCurrentSpeedType RedSpeedType = DriverCurrentSpeedType.Offset_360;
        /// <summary>
        /// 获取或设置绿色电流上升速度
        /// </summary>
        public DriverCurrentSpeedType GreenSpeedType = DriverCurrentSpeedType.Offset_360;
        /// <summary>
        /// 获取或设置蓝色电流上升速度
        /// </summary>
        public DriverCurrentSpeedType BlueSpeedType = DriverCurrentSpeedType.Offset_360;

        /// <summary>
        /// 获取或设置5152扩展配置
        /// </summary>
        public Chip5152RGBVExtendPropey Chip5152Extend = new Chip5152RGBVExtendPropey();
        /// <summary>
        /// 获取或设置5924扩展配置
        /// </summary>
        public ChipRT5924ExtendProperty Chip5924Extend = new ChipRT5924ExtendProperty();

        /// <summary>
        /// 获取或设置16136扩展配置
        /// </summary>
        public ChipSM16136RGBExtendProperty Chip16136Extend = new ChipSM16136RGBExtendProperty();
        /// <summary>
        /// 获取或设置2033扩展配置
        /// </summary>
        public ChipSUM2033ExtendProperty Chip2033Extend = new ChipSUM2033ExtendProperty();
        /// <summary>
        /// 获取或设置5153扩展配置
        /// </summary>
        public Chip5153RGBVExtendPropey Chip5153Extend = new Chip5153RGBVExtendPropey();
        /// <summary>
        /// 获取或设置5253扩展配置
        /// </summary>
        public Chip5253RGBExtendPropety Chip5253Extend = new Chip5253RGBExtendPropety();
        /// <summary>
        /// 获取或设置5359扩展配置
        /// </summary>
        public Chip5359RGBExtendProperty Chip5359Extend = new Chip5359RGBExtendProperty();

        /// <summary>
        /// 获取或设置9373扩展配置
        /// </summary>
        public Chip9373ExtendPropety Chip9373Extend = new Chip9373ExtendPropety();

        /// <summary>
        /// 获取或设置16159扩展配置
        /// </summary>
        public Chip16159RGBExtendProperty Chip16159Extend = new Chip16159RGBExtendProperty();
        /// <summary>
        /// 获取或设置16169发送配置
        /// </summary>
        public Chip16169sExtendProperty Chip16169sExtend = new Chip16169sExtendProperty();
        /// <summary>
        /// 获取或设置9862扩展配置
        /// </summary>
        public ChipMY9862RGBExtendProperty Chip9862Extend = new ChipMY9862RGBExtendProperty();

        /// <summary>
        /// 获取或设置5038扩展配置
        /// </summary>
        public ChipMBI5038RGBExtendProperty Chip5038Extend = new ChipMBI5038RGBExtendProperty();
        /// <summary>
        /// 获取或设置16027扩展配置
        /// </summary>
        public ChipSM16027ExtendProperty Chip16027Extend = new ChipSM16027ExtendProperty();
        /// <summary>
        /// 获取或设置2017T扩展配置
        /// </summary>
        public ChipSUM2017TExtendProperty Chip2017TExtend = new ChipSUM2017TExtendProperty();
        /// <summary>
        /// 获取或设置5948扩展配置
        /// </summary>
        public ChipTLC5948AExtendProperty ChipTLC5948AExtend = new ChipTLC5948AExtendProperty();
        /// <summary>
        /// 获取或设置9348扩展信息.负责处理RGBV+的参数，共用一套界面
        /// </summary>
        public Chip9348RGBVExtendPropey Chip9348Extend = new Chip9348RGBVExtendPropey();

        /// <summary>
        /// 获取或设置9748扩展信息参数
        /// </summary>
        public Chip9748RGBVExtendPropey Chip9748Extend = new Chip9748RGBVExtendPropey();

        /// <summary>
        /// 获取或设置5353配置
        /// </summary>
        public Chip5353RGBVExtendPropey Chip5353Extend = new Chip5353RGBVExtendPropey();

        /// <summary>
        /// 获取或设置5354扩展配置
        /// </summary>
        public Chip5354RGBVExtendPropey Chip5354Extend = new Chip5354RGBVExtendPropey();

        /// <summary>
        /// 获取或设置2053扩展配置
        /// </summary>
        public Chip2053ExtendPropety Chip2053Extend = new Chip2053ExtendPropety();

        /// <summary>
        /// 获取或设置2117扩展配置
        /// </summary>
        public ChipSUM2117ExtendProperty Chip2117Extend = new ChipSUM2117ExtendProperty();

        /// <summary>
        /// 获取或设置2017TD扩展配置
        /// </summary>
        public ChipSUM2017TDExtendProperty Chip2017TDExtend = new ChipSUM2017TDExtendProperty();

        /// <summary>
        /// 获取或设置16359扩展配置
        /// </summary>
        public ChipSM16359RGBVExtendProperty Chip16359Extend = new ChipSM16359RGBVExtendProperty();


        /// <summary>
        /// 获取或设置5155扩展配置
        /// </summary>
        public Chip5155RGBVExtendPropey Chip5155Extend = new Chip5155RGBVExtendPropey();
        /// <summary>
        /// 获取或设置9221扩展配置
        /// </summary>
        public ChipMY9221ExtendProperty ChipMY9221Extend = new ChipMY9221ExtendProperty();

        /// <summary>
        /// 获取或设置2028RGB的寄存器采用5152的作为显示配置
        /// </summary>
        public Chip2028RGBVExtendPropey ChipSUM2028RGBExtend = new Chip2028RGBVExtendPropey();

        /// <summary>
        /// 获取或设置SM16158扩展配置
        /// </summary>
        public ChipSM16158ExtendProperty ChipSM16158Extend = new ChipSM16158ExtendProperty();

        /// <summary>
        /// 获取或设置TLC5929扩展配置
        /// </summary>
        public ChipTLC5929ExtendProperty ChipTLC5929Extend = new ChipTLC5929ExtendProperty();

        /// <summary>
        /// 获取或设置5166 扩展配置
        /// </summary>
        public Chip5166RGBVExtendPropey ChipMBI5166RGBExtend = new Chip5166RGBVExtendPropey();

        /// <summary>
        /// 获取或设置2030RGB扩展配置
        /// </summary>
        public ChipSUM2030ExtendProperty ChipSUM2030Extend = new ChipSUM2030ExtendProperty();

        /// <summary>
        /// 获取或设置TLC5958扩展配置
        /// </summary>
        public ChipTLC5958ExtendProperty ChipTLC5958Extend = new ChipTLC5958ExtendProperty();

        /// <summary>
        /// 获取或设置GW6808扩展配置
        /// </summary>
        public ChipGW6808ExtendProperty ChipGW6808Extend = new ChipGW6808ExtendProperty();

        /// <summary>
        /// 获取或设置TLC59581扩展配置
        /// </summary>
        public ChipTLC59581ExtendProperty ChipTLC59581Extend = new ChipTLC59581ExtendProperty();

        /// <summary>
        /// 获取或设置5124扩展:此处为RGBV共有属性
        /// </summary>
        public Chip5124RGBVExtendPropey Chip5124RGBExtend = new Chip5124RGBVExtendPropey();

        /// <summary>
        /// 获取或设置5125扩展:此处为RGBV共有属性
        /// </summary>
        public Chip5125RGBVExtendPropey Chip5125RGBExtend = new Chip5125RGBVExtendPropey();

        /// <summary>
        /// 获取或设置6182扩展:此处为RGBV共有属性
        /// </summary>
        public ChipFM6182RGBVExtendPropey ChipFM6182RGBExtend = new ChipFM6182RGBVExtendPropey();

        /// <summary>
        /// 获取或设置号16017扩展属性
        /// </summary>
        public ChipSM16017SExtendProperty Chip16017SRGBExtend = new ChipSM16017SExtendProperty();

        /// <summary>
        /// 获取或设置16207扩展属性
        /// </summary>
        public ChipSM16207SExtendProperty Chip16207SExtend = new ChipSM16207SExtendProperty();

        /// <summary>
        /// 获取或设置16237扩展属性
        /// </summary>
        public ChipSM16237ExtendProperty Chip16237Extend = new ChipSM16237ExtendProperty();

        /// <summary>
        /// 获取或设置16227扩展属性
        /// </summary>
        public ChipSM16227ExtendProperty Chip16227Extend = new ChipSM16227ExtendProperty();

        /// <summary>
        /// 获取或设置2032扩展配置
        /// </summary>
        public ChipSUM2032ExtendProperty ChipSUM2032Extend = new ChipSUM2032ExtendProperty();

        /// <summary>
        /// 获取或设置9366扩展配置
        /// </summary>
        public ChipMY9366ExtendProperty ChipMY9366Extend = new ChipMY9366ExtendProperty();

        /// <summary>
        /// 获取或设置5043扩展配置
        /// </summary>
        public Chip5043RGBVExtendPropey Chip5043Extend = new Chip5043RGBVExtendPropey();

        /// <summary>
        /// 获取或设置5051B扩展配置
        /// </summary>
        public Chip5051BRGBVExtendPropey ChipMBI5051BExtend = new Chip5051BRGBVExtendPropey();

        /// <summary>
        /// 获取或设置9263扩展配置
        /// </summary>
        public Chip9263RGBVExtendPropey ChipRGB9263Extend = new Chip9263RGBVExtendPropey();

        /// <summary>
        /// 获取或设置38S扩展配置
        /// </summary>
        public ChipICN2038SExtendProperty ChipICN2038SExtend = new ChipICN2038SExtendProperty();

        /// <summary>
        /// 获取或设置9866扩展配置 
        /// </summary>
        public ChipMY9866ExtendProperty ChipMY9866Extend = new ChipMY9866ExtendProperty();

        /// <summary>
        /// 获取或设置2163扩展配置
        /// </summary>
        public Chip2163ExtendPropety Chip2163Extend = new Chip2163ExtendPropety();

        /// <summary>
        /// 获取或设置Data使能信号超前TRxD的范围
        /// </summary>
        public byte MBI515xDhT = 3;

        /// <summary>
        /// 获取或设置预充电时间
        /// </summary>
        public int PreChargeTime = 1;

        /// <summary>
        /// 获取或设置布线方式
        /// </summary>
        public FlashTopology FlashPTopology = new FlashTopology();

        /// <summary>
        /// 获取或者设置单个IC地址间隔
        /// </summary>
        public int UnitIcCount = 6;

        /// <summary>
        /// 获取或设置9960对应的数据
        /// </summary>
        public LS9960Data LS9960Data = new LS9960Data();
        /// <summary>
        /// 获取或设置9918对应的数据
        /// </summary>
        public LS9918Data LS9918Data = new LS9918Data();
        /// <summary>
        /// 获取或设置5958系列gamma的值
        /// </summary>
        public float Max2053Gamma = 100;
        /// <summary>
        /// 获取或设置特殊的帧率
        /// </summary>
        public SpecialFrameRateInfo SpecialFrameRate = new SpecialFrameRateInfo();

        /// <summary>
        /// 获取或设置2055特定寄存器值GclkFreqP选中或不选中共用的值
        /// </summary>
        public byte GclkFreqP = 12;

        /// <summary>
        /// 获取或者设置2055特定寄存器值GclkFreqM选中或不选中共用的值
        /// </summary>
        public byte GclkFreqM = 3;

        /// <summary>
        /// 获取或者设置2055特定寄存器值GclkFreqN选中或不选中共用的值
        /// </summary>
        public byte GclkFreqN = 1;

        /// <summary>
        /// 获取或者设置内容为0x000000d5 寄存器对应值为0 时当前设置的DCLK的bit数
        /// </summary>
        public int DclkNumFor2055 = 1;

        /// <summary>
        /// 获取或者设置内容为0x000000d5 寄存器对应值为1 时当前设置的GCLK的bit数
        /// </summary>
        public int GclkNumFor2055 = 1;

        /// <summary>
        /// 获取或者设置DCLK值+GCLK值+系统逻辑时钟处理延时
        /// </summary>
        public float GCLKRate2055 = 10.0f;
        #endregion

        /// <summary>
        /// 将当前对象中的参数值赋给指定对象
        /// </summary>
        /// <param name="obj">指定对象</param>
        /// <returns>执行成功与否</returns>
        public bool CopyTo(object obj)
        {
            // A null target gives false straight away, before any field is touched, so the caller
            // can tell an empty argument apart from a finished copy.
            if (obj == null)
                return false;
            // The target must be a Common.ScanBoardProperty or a type derived from it. This class
            // has no base class, so passing another instance of this same
            // RebuidCommon.ScanBoardProperty also returns false and changes nothing.
            if (! (obj is Common.ScanBoardProperty ))
                return false;
            // Every write below goes through this reference, so the changes show up in the object
            // the caller passed in. A field that this method never assigns, such as ProgramVersion
            // or ColorMatrix, keeps whatever value the target already had.
            Common.ScanBoardProperty NewScanBoardProperty = (Common.ScanBoardProperty)obj;

            //具体赋值过程
            NewScanBoardProperty.VirtualMode = VirtualMode;
            // Scalar and enum fields are value types, so each assignment copies the value itself.
            // Changing one object afterwards does not affect the other.
            NewScanBoardProperty.TempOEValue = TempOEValue;
            NewScanBoardProperty.ABCDRollOver = ABCDRollOver;
            NewScanBoardProperty.AddrExtend = AddrExtend;
            NewScanBoardProperty.BlankUnitNumPerScan = BlankUnitNumPerScan;
            NewScanBoardProperty.BlueBright = BlueBright;
            NewScanBoardProperty.BlueGain = BlueGain;
            // Max2053Gamma is a float with a default of 100. It is passed through as stored, with
            // no range check.
            NewScanBoardProperty.Max2053Gamma = Max2053Gamma;
            // This block copies the 2117 flag, its double-lock switch and its position and phase
            // values in one group. The target gets the same four values whichever chip branch runs
            // later.
            NewScanBoardProperty.IsChipSUM2117 = IsChipSUM2117;
            NewScanBoardProperty.IsStartDoubleLock = IsStartDoubleLock;
            NewScanBoardProperty.CurrentPosition = CurrentPosition;
            NewScanBoardProperty.CurrentPhase = CurrentPhase;

            // Same pattern for the 2017TD group. Its four fields are independent of the 2117 block
            // above, so both groups are copied in full every time.
            NewScanBoardProperty.IsChipSUM2017TD = IsChipSUM2017TD;
            NewScanBoardProperty.IsStartDoubleLock2017TD = IsStartDoubleLock2017TD;
            NewScanBoardProperty.CurrentPosition2017TD = CurrentPosition2017TD;
            NewScanBoardProperty.CurrentPhase2017TD = CurrentPhase2017TD;

            // The target gets a new array as long as the source array, not a shared reference.
            // Later edits to either gamma table therefore stay separate. Reading
            // BlueGammaTable.Length throws NullReferenceException if this field has been set to
            // null.
            NewScanBoardProperty.BlueGammaTable = new byte[BlueGammaTable.Length];
            // Both arrays have the same length, since the target array was just allocated from the
            // source length. The full-length copy therefore always fits.
            Array.Copy(BlueGammaTable, 0, NewScanBoardProperty.BlueGammaTable, 0, BlueGammaTable.Length);
            NewScanBoardProperty.Brightness = Brightness;
            NewScanBoardProperty.CoefSourceType = CoefSourceType;
            // CtrlEndPoint has a default of 0x14, which is 20. It is copied as a plain int.
            NewScanBoardProperty.CtrlEndPoint = CtrlEndPoint;
            // OtherRefreshNumParams gets the same fresh-array treatment as the gamma tables. Its
            // enable flag, IsEnableOtherRefreshNumParams, is copied on its own further down. The
            // array is filled whether or not that flag is set.
            NewScanBoardProperty.OtherRefreshNumParams = new byte[OtherRefreshNumParams.Length];
            // This three-argument form of Array.Copy starts at index 0 in both arrays. It copies
            // the whole array, which was just sized to match.
            Array.Copy(OtherRefreshNumParams, NewScanBoardProperty.OtherRefreshNumParams, OtherRefreshNumParams.Length);
            // These enum settings are copied directly, including CurrentRisingTime, CurrentRange
            // and CommonIrCabinetMode. Their defaults are CurrentRisingTime_15US, CurrentRange_5MA
            // and None.
            NewScanBoardProperty.CurrentRisingTime = CurrentRisingTime;
            NewScanBoardProperty.CurrentRange = CurrentRange;
            NewScanBoardProperty.CommonIrCabinetMode = CommonIrCabinetMode;
            // The nested data object copies itself into the instance the target already holds. The
            // target's reference is never replaced, so whatever object the target has keeps its
            // identity.
            LS9960Data.CopyTo(NewScanBoardProperty.LS9960Data);
            // Same delegation for the 9918 data. It runs right after the 9960 data, and the two
            // calls share no state.
            LS9918Data.CopyTo(NewScanBoardProperty.LS9918Data);
            // The existing note gives 2 and 1 as the meaningful values. The default is 0, and the
            // int is copied as is without checking it against those two values.
            NewScanBoardProperty.LS9918orSC6618Flag = LS9918orSC6618Flag;

            // UnitIcCount has a default of 6. It is a plain int copy.
            NewScanBoardProperty.UnitIcCount = UnitIcCount;
            // SpecialFrameRate and FlashPTopology follow the same pattern as the LS data. Each
            // object copies into the target's existing instance.
            SpecialFrameRate.CopyTo(NewScanBoardProperty.SpecialFrameRate);
            FlashPTopology.CopyTo(NewScanBoardProperty.FlashPTopology);
            // StandardLedModuleProp is copied in the same way, by delegation. The chip branch
            // below reads DriverChipType from this source object, not from the target. The
            // extension chosen therefore always matches the source's driver chip.
            StandardLedModuleProp.CopyTo(NewScanBoardProperty.StandardLedModuleProp);
            // A chip property object is created only when the target has none. If the target
            // already holds one, it is reused as is, even if it was built for another chip type.
            // The selected extension then writes into that existing object.
            if (NewScanBoardProperty.ChipPropey == null)
            {
                // The static factory on Common.ScanBoardProperty builds a chip object from the
                // source's driver chip type. Its result may be null, which the next check handles.
                NewScanBoardProperty.ChipPropey = Common.ScanBoardProperty.GetChipPropeyByChipType(StandardLedModuleProp.DriverChipType);
            }
            // If there is still no chip object, every chip-specific copy is skipped. The method
            // still goes on to copy the general fields below and returns true.
            if (NewScanBoardProperty.ChipPropey != null)
            {
                // This if/else-if chain picks at most one extension, the first one whose chip type
                // matches. A chip type with no branch here copies no extension at all. For
                // example, DriverChipType Chip_MBI5152 copies only Chip5152Extend, and every other
                // extension field is left out.
                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5152)
                {
                    // Each extension's CopyTo receives the same ChipPropey object, typed as
                    // whatever the target declares. Any conversion to a chip-specific shape
                    // happens inside that extension class.
                    Chip5152Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_RT5924)
                {
                    Chip5924Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16136)
                {
                    Chip16136Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033)
                {
                    Chip2033Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153)
                {
                    // Chip_MBI5153 uses Chip5153Extend. Chip_MBI5252 further down uses this same
                    // extension object too.
                    Chip5153Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                {
                    Chip5253Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    Chip5359Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                {
                    Chip9373Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159)
                {
                    Chip16159Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
                {
                    Chip16169sExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862 || StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A)
                {
                    // Two chip types share one extension here: Chip_MY9862 and Chip_MY9862A both
                    // copy from Chip9862Extend.
                    Chip9862Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5038)
                {
                    Chip5038Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16027)
                {
                    Chip16027Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017T)
                {
                    Chip2017TExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5948A)
                {
                    ChipTLC5948AExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                {
                    Chip9348Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                {
                    Chip9748Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                {
                    Chip5353Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                {
                    Chip5354Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                    || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                {
                    // Chip_ICN2053 and Chip_ICN2050 both take their settings from Chip2053Extend.
                    // No separate 2050 extension field exists.
                    Chip2053Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2117)
                {
                    // Selected only by DriverChipType being Chip_SUM2117. The IsChipSUM2117 flag
                    // copied earlier plays no part in this choice.
                    Chip2117Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD)
                {
                    // Selected only by DriverChipType being Chip_SUM2017TD. The IsChipSUM2017TD
                    // flag is not consulted.
                    Chip2017TDExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155)
                {
                    Chip5155Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9221)
                {
                    ChipMY9221Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
                {
                    // Chip_SUM2028 maps to ChipSUM2028RGBExtend, which is a field of type
                    // Chip2028RGBVExtendPropey.
                    ChipSUM2028RGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16158)
                {
                    ChipSM16158Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5929)
                {
                    ChipTLC5929Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5166)
                {
                    ChipMBI5166RGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2030)
                {
                    ChipSUM2030Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5958)
                {
                    ChipTLC5958Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    ChipGW6808Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC59581)
                {
                    ChipTLC59581Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124)
                {
                    Chip5124RGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125)
                {
                    Chip5125RGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182)
                {
                    ChipFM6182RGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16017S)
                {
                    Chip16017SRGBExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S)
                {
                    Chip16207SExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                {
                    // The plain and P variants share one extension: Chip_SM16237 and Chip_SM16237P
                    // both use Chip16237Extend.
                    Chip16237Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227P)
                {
                    // Likewise, Chip_SM16227 and Chip_SM16227P both copy from Chip16227Extend.
                    Chip16227Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2032)
                {
                    ChipSUM2032Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9366)
                {
                    ChipMY9366Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5043)
                {
                    Chip5043Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5051B)
                {
                    ChipMBI5051BExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9263)
                {
                    ChipRGB9263Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046)
                {
                    // Chip_ICN2038S and Chip_ICND2046 share ChipICN2038SExtend.
                    ChipICN2038SExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
                {
                    // Chip_FM6126 has no extension field of its own. It also copies from
                    // ChipICN2038SExtend, so three chip types read the same settings.
                    ChipICN2038SExtend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {
                    ChipMY9866Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Chip_MBI5252 reuses Chip5153Extend, so MBI5153 and MBI5252 targets receive
                    // the same extension values.
                    Chip5153Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    // Chip_VOD5153 and Chip_ICND2163 both copy from Chip2163Extend, not from
                    // Chip5153Extend, even though VOD5153 and MBI5153 are similar names.
                    Chip2163Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
                {
                    // Last branch in the chain. A chip type that reaches this point without a
                    // match leaves the target's chip object as the factory or the caller made it.
                    Chip16359Extend.CopyTo(NewScanBoardProperty.ChipPropey);
                }
            }
            // From here on, copying runs whatever happened in the chip block. The three current
            // speed types have a default of Offset_360.
            NewScanBoardProperty.RedSpeedType = RedSpeedType;
            NewScanBoardProperty.GreenSpeedType = GreenSpeedType;
            NewScanBoardProperty.BlueSpeedType = BlueSpeedType;
            NewScanBoardProperty.IsStarSwipPoint = IsStarSwipPoint;
            NewScanBoardProperty.EnableEnhanceFirstScan = EnableEnhanceFirstScan;
            NewScanBoardProperty.FirstScanCompensation = FirstScanCompensation;
            NewScanBoardProperty.OtherScanCompenscation = OtherScanCompenscation;
            // The DCLK group is copied value by value, with no check between the values. With the
            // defaults, DclkHigh 5 of DclkUnitCycle 10 matches DclkHighRatio 0x32, which is 50.
            // Nothing in this method enforces that match.
            NewScanBoardProperty.DclkHigh = DclkHigh;
            NewScanBoardProperty.DclkPhase = DclkPhase;
            NewScanBoardProperty.DclkUnitCycle = DclkUnitCycle;
            NewScanBoardProperty.DclkHighRatio = DclkHighRatio;
            // DriverFucntion is a single byte. It is copied whole, so every bit it holds comes
            // across.
            NewScanBoardProperty.DriverFucntion = DriverFucntion;
            NewScanBoardProperty.DataGroupOutPutType = DataGroupOutPutType;
            NewScanBoardProperty.MBI515xDeltaT = MBI515xDeltaT;
            NewScanBoardProperty.MBI515xDhT = MBI515xDhT;
            NewScanBoardProperty.GammaValue = GammaValue;
            // GCLK settings are copied as stored. With the defaults, GCLKDuty 5 is half of
            // GCLKRate 10. The existing notes say phase and duty follow the rate, but no
            // recalculation happens here.
            NewScanBoardProperty.GCLKDuty = GCLKDuty;
            // GclkNumPerScan defaults to 0x1000, which is 4096. TotalGclkUnitNumPerScan, copied
            // further down, has the same default. The two are copied independently.
            NewScanBoardProperty.GclkNumPerScan = GclkNumPerScan;
            NewScanBoardProperty.GCLKPhase = GCLKPhase;
            NewScanBoardProperty.GCLKRate = GCLKRate;
            NewScanBoardProperty.GhostRemoveType = GhostRemoveType;
            // GrayDepth is a byte with a default of 12. GrayMode and GrayRealize are enums copied
            // alongside it.
            NewScanBoardProperty.GrayDepth = GrayDepth;
            NewScanBoardProperty.GrayMode = GrayMode;
            NewScanBoardProperty.GrayRealize = GrayRealize;
            NewScanBoardProperty.GreenBright = GreenBright;
            NewScanBoardProperty.GreenGain = GreenGain;
            // Green gamma gets the same fresh-array copy as blue. Its length is taken from the
            // source table.
            NewScanBoardProperty.GreenGammaTable = new byte[GreenGammaTable.Length];
            Array.Copy(GreenGammaTable, 0, NewScanBoardProperty.GreenGammaTable, 0, GreenGammaTable.Length);
            NewScanBoardProperty.Height = Height;
            NewScanBoardProperty.IncAddrPerDrive = IncAddrPerDrive;
            NewScanBoardProperty.IsEnableCalibration = IsEnableCalibration;
            // These five flags are auto-properties, not fields. Assigning them goes through the
            // compiler-generated setters, which only store the value.
            NewScanBoardProperty.IsEnableBrightDarkLine = IsEnableBrightDarkLine;
            NewScanBoardProperty.IsEnableTotalGrayScale = IsEnableTotalGrayScale;
            NewScanBoardProperty.IsEnableModuleStandardAdj = IsEnableModuleStandardAdj;
            NewScanBoardProperty.IsEnableBlueAndWhite = IsEnableBlueAndWhite;
            NewScanBoardProperty.IsEnablePAM = IsEnablePAM;
            NewScanBoardProperty.IsIrRegular = IsIrRegular;
            NewScanBoardProperty.IsLightFrom1stGray = IsLightFrom1stGray;
            // Is24DataGroup and Is28DataGroup are copied as separate flags. Nothing here stops
            // both from being true, nor checks them against Is64DataGroup or
            // TwentyDataGroupEnable.
            NewScanBoardProperty.Is24DataGroup = Is24DataGroup;
            NewScanBoardProperty.Is28DataGroup = Is28DataGroup;
            NewScanBoardProperty.IsClearGhost = IsClearGhost;
            NewScanBoardProperty.IsEnableMonitorRGB = IsEnableMonitorRGB;
            NewScanBoardProperty.IsLowGrayRamEnable = IsLowGrayRamEnable;
            NewScanBoardProperty.IsNewOERamEnable = IsNewOERamEnable;
            // The enable flag for the extra refresh parameters is copied separately from the array
            // it governs, which was copied near the top.
            NewScanBoardProperty.IsEnableOtherRefreshNumParams = IsEnableOtherRefreshNumParams;
            NewScanBoardProperty.IsReverseScanOutput = IsReverseScanOutput;
            NewScanBoardProperty.IsGhostSignalNegation = IsGhostSignalNegation;
            NewScanBoardProperty.IsCloseGhostSignal = IsCloseGhostSignal;
            NewScanBoardProperty.IsEnableTranCntNum = IsEnableTranCntNum;
            NewScanBoardProperty.IsOpenProtection = IsOpenProtection;
            NewScanBoardProperty.IsLowAshOptimization = IsLowAshOptimization;
            // LEDCtrlStatus has a default of ControlModeType.Stop. It is copied as an enum value.
            NewScanBoardProperty.LEDCtrlStatus = LEDCtrlStatus;
            NewScanBoardProperty.LightTime = LightTime;
            NewScanBoardProperty.LightTimeRatio = LightTimeRatio;
            // LogicalDataGroupNum (default 8) is copied as stored, not recalculated.
            // PhysicalDataGroupNum (default 2) follows later as a separate value.
            NewScanBoardProperty.LogicalDataGroupNum = LogicalDataGroupNum;
            NewScanBoardProperty.LowGrayCompensation = LowGrayCompensation;
            // LogicalShiftUnitNum and ShiftUnitNum, copied later, are separate fields. Both carry
            // over as is, with no relation enforced between them.
            NewScanBoardProperty.LogicalShiftUnitNum = LogicalShiftUnitNum;
            NewScanBoardProperty.LowGrayQuery = LowGrayQuery;
            NewScanBoardProperty.LightFlashClose = LightFlashClose;
            NewScanBoardProperty.IsOpen5958Exchange = IsOpen5958Exchange;
            // Exceed256DataIsValid and IsKillMode are plain boolean copies.
            NewScanBoardProperty.Exceed256DataIsValid = Exceed256DataIsValid;
            NewScanBoardProperty.IsKillMode = IsKillMode;
            NewScanBoardProperty.ModCascadeType = ModCascadeType;
            NewScanBoardProperty.ModuleCols = ModuleCols;
            NewScanBoardProperty.ModuleRows = ModuleRows;
            NewScanBoardProperty.Mbi5042GrayEnhanced = Mbi5042GrayEnhanced;
            NewScanBoardProperty.My9262GrayEnhanced = My9262GrayEnhanced;
            NewScanBoardProperty.Mbi5166GrayEnhanced = Mbi5166GrayEnhanced;
            // M1TranCntNum and M2TranCntNum both default to 3. They are copied whether or not
            // IsEnableTranCntNum is set.
            NewScanBoardProperty.M1TranCntNum = M1TranCntNum;
            NewScanBoardProperty.M2TranCntNum = M2TranCntNum;
            NewScanBoardProperty.IsOpenClearBlankLine = IsOpenClearBlankLine;
            NewScanBoardProperty.IsOpenLowAshCompensation = IsOpenLowAshCompensation;
            // The two low-gray compensation bytes are copied even when IsOpenLowAshCompensation is
            // false.
            NewScanBoardProperty.LowAshCompensationOne = LowAshCompensationOne;
            NewScanBoardProperty.LowAshCompensationTwo = LowAshCompensationTwo;
            NewScanBoardProperty.ReduceHighContrast = ReduceHighContrast;
            NewScanBoardProperty.PowerOnBrightnessAdjustEn = PowerOnBrightnessAdjustEn;
            NewScanBoardProperty.OpenEMCFunValue = OpenEMCFunValue;
            NewScanBoardProperty.OperatingMode = OperatingMode;
            // The G, B, R sign flags are written in that order. Each one is independent, so the
            // order does not matter.
            NewScanBoardProperty.GPositiveNegativeValue = GPositiveNegativeValue;
            NewScanBoardProperty.BPositiveNegativeValue = BPositiveNegativeValue;
            NewScanBoardProperty.RPositiveNegativeValue = RPositiveNegativeValue;
            NewScanBoardProperty.IsSupportHighLoad = IsSupportHighLoad;
            NewScanBoardProperty.IsOpenSetGainValue = IsOpenSetGainValue;
            // TotalLightCdfResault is an int total. It is copied as stored, not recalculated from
            // any table.
            NewScanBoardProperty.TotalLightCdfResault = TotalLightCdfResault;
            // This copies into the array the target already holds, taking the target's length as
            // the count. The source array must be at least that long, or Array.Copy throws
            // ArgumentException. A null array on either side throws ArgumentNullException. With
            // the defaults, both arrays have COLOR_COUNT elements.
            Array.Copy(MonitorRGBCode, NewScanBoardProperty.MonitorRGBCode, NewScanBoardProperty.MonitorRGBCode.Length);
            // A fresh OE buffer is allocated here and filled two statements later. The assignments
            // in between do not touch OEData, so the target holds zeros only until the Array.Copy
            // call.
            NewScanBoardProperty.OEData = new byte[OEData.Length];
            NewScanBoardProperty.OfflineFrame = OfflineFrame;
            NewScanBoardProperty.IsConnectSmartModule = IsConnectSmartModule;
            // Fills the new OE buffer with every source byte. The lengths match because the buffer
            // was sized from the source.
            Array.Copy(OEData, 0, NewScanBoardProperty.OEData, 0, OEData.Length);
            NewScanBoardProperty.PhysicalDataGroupNum = PhysicalDataGroupNum;
            NewScanBoardProperty.PointNumberPerDriver = PointNumberPerDriver;
            // PointTableData has no initializer, so it starts out null. When the source table is
            // null, the target's existing table is left as it was, not cleared. A non-null table
            // gets a fresh array of the same length.
            if (PointTableData != null)
            {
                NewScanBoardProperty.PointTableData = new byte[PointTableData.Length];
                Array.Copy(PointTableData, 0, NewScanBoardProperty.PointTableData, 0, PointTableData.Length);
            }
            // The four RAM tables are copied into the target's existing arrays, using a fixed
            // count of MAX_MULTIPLE_CHIP_TABLELEN. Both the source and target arrays must hold at
            // least that many bytes, or Array.Copy throws. By default, each is allocated exactly
            // that size.
            Array.Copy(RamAData, NewScanBoardProperty.RamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(RamBData, NewScanBoardProperty.RamBData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(RamCData, NewScanBoardProperty.RamCData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(RamDData, NewScanBoardProperty.RamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            NewScanBoardProperty.RedBright = RedBright;
            NewScanBoardProperty.RedGain = RedGain;
            // Red gamma gets a fresh array, completing the set of three independent gamma tables.
            NewScanBoardProperty.RedGammaTable = new byte[RedGammaTable.Length];
            Array.Copy(RedGammaTable, 0, NewScanBoardProperty.RedGammaTable, 0, RedGammaTable.Length);
            // RefNumPerVs (default 4) and RowChangePoint (default 3) are copied as plain ints.
            NewScanBoardProperty.RefNumPerVs = RefNumPerVs;
            NewScanBoardProperty.RowChangePoint = RowChangePoint;
            NewScanBoardProperty.ShiftUnitNum = ShiftUnitNum;
            NewScanBoardProperty.SmartSetMode = SmartSetMode;
            // SubFieldPart is reallocated at the source's length. SubFields is assigned on its own
            // right after, and the code does not check the count against the array length.
            NewScanBoardProperty.SubFieldPart = new byte[SubFieldPart.Length];
            Array.Copy(SubFieldPart, 0, NewScanBoardProperty.SubFieldPart, 0, SubFieldPart.Length);
            NewScanBoardProperty.SubFields = SubFields;
            NewScanBoardProperty.SerialDecodeRepeatTimes = SerialDecodeRepeatTimes;
            NewScanBoardProperty.ThreasholdOfPointDetect = ThreasholdOfPointDetect;
            // TotalGclkUnitNumPerScan is a ushort, so values range from 0 to 65535. The default is
            // 4096.
            NewScanBoardProperty.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;
            // TotalUnitNum (default 267) is copied as stored. It is not rebuilt from ShiftUnitNum,
            // BlankUnitNumPerScan or the other point counts.
            NewScanBoardProperty.TotalUnitNum = TotalUnitNum;
            NewScanBoardProperty.VirtualMode = VirtualMode;
            NewScanBoardProperty.VRedBright = VRedBright;
            NewScanBoardProperty.VRedGain = VRedGain;
            NewScanBoardProperty.Width = Width;
            // X and Y, the calibration image reference point, are both copied as ints with a
            // default of 0.
            NewScanBoardProperty.X = X;
            NewScanBoardProperty.Y = Y;
            NewScanBoardProperty.IsDExtendMode = IsDExtendMode;
            NewScanBoardProperty.Is64DataGroup = Is64DataGroup;
            NewScanBoardProperty.IsSymmetricalOutputMode = IsSymmetricalOutputMode;
            // Using this. here gives the same source fields as the unqualified names used
            // elsewhere.
            NewScanBoardProperty.TwentyDataGroupEnable = this.TwentyDataGroupEnable;
            NewScanBoardProperty.GroupSwapEnable = this.GroupSwapEnable;
            // Only as many bytes as the shorter array holds are copied. For example, a source of 8
            // into a target of 16 fills indices 0 to 7 and leaves 8 to 15 as they were. Equal
            // lengths fall through to the else branch, which copies the same count.
            if (GroupSwapInfo.Length < NewScanBoardProperty.GroupSwapInfo.Length)
            {
                // The source is shorter, so the copy uses its full length and the target's
                // trailing entries are left untouched.
                Array.Copy(GroupSwapInfo, 0, NewScanBoardProperty.GroupSwapInfo, 0, GroupSwapInfo.Length);
            }
            else
            {
                // The target is the same length or shorter, so the copy stops at the target's
                // length and any extra source entries are dropped.
                Array.Copy(GroupSwapInfo, 0, NewScanBoardProperty.GroupSwapInfo, 0, NewScanBoardProperty.GroupSwapInfo.Length);
            }
            NewScanBoardProperty.CorrectionMode = CorrectionMode;
            NewScanBoardProperty.IsChromaCorrentionLowGray = IsChromaCorrentionLowGray;
            // The thresholds and attenuations are copied per color as ushort values. The defaults
            // are 2048 for red, green and blue and 2047 for virtual red. Each is carried over as
            // is.
            NewScanBoardProperty.RedNoCorrectionThreshold = RedNoCorrectionThreshold;
            NewScanBoardProperty.GreenNoCorrectionThreshold = GreenNoCorrectionThreshold;
            NewScanBoardProperty.BlueNoCorrectionThreshold = BlueNoCorrectionThreshold;
            NewScanBoardProperty.VirRedNoCorrectionThreshold = VirRedNoCorrectionThreshold;
            NewScanBoardProperty.RedNoCorrectionAttenuation = RedNoCorrectionAttenuation;
            NewScanBoardProperty.GreenNoCorrectionAttenuation = GreenNoCorrectionAttenuation;
            NewScanBoardProperty.BlueNoCorrectionAttenuation = BlueNoCorrectionAttenuation;
            NewScanBoardProperty.VirRedNoCorrectionAttenuation = VirRedNoCorrectionAttenuation;
            NewScanBoardProperty.EnFrameTimeMgt = EnFrameTimeMgt;
            // CabinetRotateAngle has a default of RotateAngle.R_270. It is copied as an enum.
            NewScanBoardProperty.CabinetRotateAngle = CabinetRotateAngle;
            // A null source property makes the target's property null as well. Otherwise the
            // target receives the object returned by Clone, not the source reference. The cast
            // throws InvalidCastException if Clone returns any other type.
            if (IrCabinetProp == null)
                NewScanBoardProperty.IrCabinetProp = null;
            else
                NewScanBoardProperty.IrCabinetProp = (IrRegularCabinetProperty)IrCabinetProp.Clone();
            // The three 2055 frequency bytes have defaults of P = 12, M = 3 and N = 1. They are
            // copied as stored.
            NewScanBoardProperty.GclkFreqP = GclkFreqP;
            NewScanBoardProperty.GclkFreqM = GclkFreqM;
            NewScanBoardProperty.GclkFreqN = GclkFreqN;
            // The DCLK and GCLK bit counts for the 2055 both have a default of 1 and are copied as
            // ints.
            NewScanBoardProperty.DclkNumFor2055 = DclkNumFor2055;
            NewScanBoardProperty.GclkNumFor2055 = GclkNumFor2055;
            // GCLKRate2055 is a float with a default of 10.0. It is separate from the byte
            // GCLKRate copied earlier.
            NewScanBoardProperty.GCLKRate2055 = GCLKRate2055;
            // True only means that every step ran; no value was validated. An exception thrown
            // partway, for example by Array.Copy, leaves the assignments already made on the
            // target in place.
            return true;
        }
    }
}
