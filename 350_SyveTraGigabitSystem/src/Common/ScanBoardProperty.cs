/*
 * Holds the LED panel, scan and driver-chip settings of a board and converts them to and from a
 * fixed-length byte table. ToArray starts from a buffer of 0xff and writes each field at a fixed
 * offset. FromArray checks the length and decodes the same offsets back into fields. CopyTo and
 * Clone copy field by field between instances. Chip register bytes come from
 * ChipRegistorConfigFactory configs, and for chips and decoders known to the chip library the
 * ChipPropey and DecodeChipParamExtendProp extensions also write and read bytes of their own.
 * Those extensions are rebuilt by the nested decorator classes whenever the driver chip type
 * changes. ToArray also rewrites several fields while encoding, so calling it changes the object.
 */
using Nova.DMLayer.Object;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Log;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 获取控制器相关参数信息
    /// </summary>
    [Serializable]
    public partial class ScanBoardProperty : Nova.Equipment.Common.ICopy, ICloneable
    {
        #region 公有成员变量
        public ControlModeType LEDCtrlStatus;
        public VirtualModeType VirtualMode;
        public int IncAddrPerDrive;
        public bool isSupportMulticolorGamma;
        /// <summary>
        /// CopyTo gives the target this same array rather than a duplicate, and ToArray does not
        /// put it into the table.
        /// </summary>
        public byte[] NewGammaTable;
        /// <summary>
        /// Only read, from data[263], by FromArray; none of the shown encoding code writes that
        /// byte.
        /// </summary>
        public byte VedioMode;
        /// <summary>
        /// Bit 0 of data[81].
        /// </summary>
        public bool IsEnableCalibration;
        /// <summary>
        /// Stored as a raw byte in data[82]; FromArray keeps the current value when the byte is not
        /// defined in CoefficientSourceType.
        /// </summary>
        public CoefficientSourceType CoefSourceType;
        /// <summary>
        /// Bit 1 of data[81] is set only for Dot_Correct_And_Module_Correct, and a clear bit reads
        /// back as Dot_Correct.
        /// </summary>
        public CorrectType CorrectionMode;
        /// <summary>
        /// Read from data[97] by FromArray; ToArray leaves that byte at its fill value.
        /// </summary>
        public int ThreasholdOfPointDetect;
        /// <summary>
        /// Irregular-cabinet flag in bit 0 of data[33]. In ToArray it also switches scan-code
        /// packing to generated codes, changes the Chip_ICND2100 shift and total unit counts,
        /// suppresses the descending-scan bit of data[46] and affects group swapping.
        /// </summary>
        public bool IsIrRegular;
        public int X;
        public int Y;
        /// <summary>
        /// Stored as a byte in data[28].
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType;
        public string CoordinateForCabinetJsonStr;
        /// <summary>
        /// CopyTo deep-copies it only when it is non-null; otherwise the target keeps its own
        /// array.
        /// </summary>
        public byte[] PointTableData;
        /// <summary>
        /// Set by FromArray when data[40] equals exactly 1.
        /// </summary>
        public bool IsLightFrom1stGray;
        public bool IsSM5266Decode;
        /// <summary>
        /// Subtracted from TotalGclkUnitNumPerScan when data[79..80] is built. For Chip_FM6126 it
        /// is also stored in data[362] so FromArray can add it back.
        /// </summary>
        public int LatDelay;
        /// <summary>
        /// Written to data[357].
        /// </summary>
        public int TinyAfterglowMoment;
        /// <summary>
        /// Written to data[180].
        /// </summary>
        public byte LowGrayCompensation;
        /// <summary>
        /// Encoded in bits 4-5 of data[179]: 0 for Byte, 1 for DataGroup, 2 for Line.
        /// </summary>
        public LowGrayQueryMode LowGrayQuery;
        /// <summary>
        /// Puts 0x02 into data[179]. FromArray treats it as set only when the low nibble of that
        /// byte is exactly 2.
        /// </summary>
        public bool IsNewOERamEnable;
        /// <summary>
        /// Gives 0x05 in the low nibble of data[216]. FromArray checks that nibble for exactly 5.
        /// </summary>
        public bool IsLowGrayRamEnable;
        public bool IsEnableTranCntNum;
        /// <summary>
        /// data[467] is 0x55 when set and 0x05 otherwise. FromArray treats only 0x55 as true.
        /// </summary>
        public bool AutoCorrectLightUpload;
        public bool AutoCorrectLightUploadIsSupport;
        public float TempOEValue;
        /// <summary>
        /// Derived by FromArray from the high nibble of data[243] being 5.
        /// </summary>
        public bool IsConnectHubMonitor;
        /// <summary>
        /// Stored in data[83] and validated against the enum on read.
        /// </summary>
        public ShowTypeWhenPortDisconnected OfflineFrame;
        /// <summary>
        /// Raw byte at data[35]. ToArray forces it to 35 for Chip_ICND2055. FromArray uses data[35]
        /// == 0x40 to tell Chip_ICND2046 from Chip_FM6126 when both arrive as Chip_ICN2038S.
        /// </summary>
        public byte DriverFucntion;
        /// <summary>
        /// Bit 0 of data[46].
        /// </summary>
        public bool ABCDRollOver;
        /// <summary>
        /// data[242] is 0xaa when enabled and 0 otherwise. FromArray tests for exactly 0xaa.
        /// </summary>
        public bool ScanSequenceAdjustEn;
        /// <summary>
        /// Inverted sense: true clears bit 0 of data[153] and false sets it.
        /// </summary>
        public bool LightFlashClose;
        public SmartSetMode SmartSetMode;
        /// <summary>
        /// IsDExtendMode, Is24DataGroup, Is28DataGroup and Is64DataGroup share data[36] as codes 1,
        /// 2, 0x12 and 3. ToArray takes the first true flag in that order. FromArray clears all
        /// four and then sets at most one.
        /// </summary>
        public bool IsDExtendMode;
        public bool Is64DataGroup;
        /// <summary>
        /// data[98] is 1 when set and 0 otherwise.
        /// </summary>
        public bool IsSymmetricalOutputMode;
        /// <summary>
        /// Legacy low-gray thresholds. ToArray copies them into ScanCorrectParams only while
        /// CorrectionThresholdStateNew is false, and FromArray refills them from data[157..164].
        /// </summary>
        public ushort RedNoCorrectionThreshold;
        public ushort GreenNoCorrectionThreshold;
        public ushort BlueNoCorrectionThreshold;
        public ushort VirRedNoCorrectionThreshold;
        /// <summary>
        /// data[182] is 0x05 when enabled. For irregular cabinets in a common direct or descending
        /// mode it also makes ToArray force PhysicalDataGroupNum and RealPhysicalGroupNum to 20.
        /// </summary>
        public bool TwentyDataGroupEnable;
        /// <summary>
        /// data[183] is 0x05 only when this is enabled and the cabinet is not an irregular one
        /// whose CommonIrCabinetMode is None.
        /// </summary>
        public bool GroupSwapEnable;
        /// <summary>
        /// Copied by CopyTo together with MonitorGroupSwapInfo; neither is part of the table.
        /// </summary>
        public bool MonitorGroupSwapEnable;
        /// <summary>
        /// Mbi5042GrayEnhanced and My9262GrayEnhanced both give 0x05 in data[156], so FromArray
        /// sets both when it reads 0x05. Mbi5166GrayEnhanced gives 0x08.
        /// </summary>
        public bool Mbi5042GrayEnhanced;
        public bool My9262GrayEnhanced;
        public bool Mbi5166GrayEnhanced;
        /// <summary>
        /// Taken from the register config's LowAshOptimization during FromArray.
        /// </summary>
        public bool IsLowAshOptimization;
        /// <summary>
        /// When false, ToArray overwrites MonitorRGBCode with 3, 3, 3, 0 before packing it, which
        /// yields 0x3F in data[6]. FromArray treats exactly 0x3F as disabled.
        /// </summary>
        public bool IsEnableMonitorRGB;
        public bool Is24DataGroup;
        public bool Is28DataGroup;
        /// <summary>
        /// Gates writing FrequencyType into data[130]. FromArray sets it whenever data[130] is
        /// nonzero.
        /// </summary>
        public bool IsEnableOtherRefreshNumParams;
        /// <summary>
        /// Stored in the high nibble of data[33] when it is not None.
        /// </summary>
        public CommonIrCabinetType CommonIrCabinetMode;
        public bool IsSupportLowLatencyPointTable;
        /// <summary>
        /// Together with IsCloseGhostSignal this builds data[149]: closing gives 0x20 and negation
        /// adds 5. FromArray checks the high nibble for 2 and the low nibble for 5 separately.
        /// </summary>
        public bool IsGhostSignalNegation;
        public bool IsCloseGhostSignal;
        /// <summary>
        /// Bit 2 of data[46].
        /// </summary>
        public bool IsReverseScanOutput;
        public DataGroupOutPutMode DataGroupOutPutType;
        /// <summary>
        /// data[252] is 0x05 when set. For Chip_ICND2046 and Chip_ICND2047 it also sets bits 3 and
        /// 4 in the second-register mask bytes.
        /// </summary>
        public bool IsStarSwipPoint;
        public bool IsOpenProtection;
        /// <summary>
        /// data[99] is 0x05 when set. With Chip_MBI5042 it also makes ToArray write 0x05 to
        /// data[151].
        /// </summary>
        public bool IsOpenClearBlankLine;
        /// <summary>
        /// data[102] is 0xA0 when set. For Chip_MBI5253 it also drives bit 0 of data[234],
        /// data[236] and data[238], and FromArray re-reads it from data[234] for that chip.
        /// </summary>
        public bool IsOpenLowAshCompensation;
        /// <summary>
        /// Normally data[100] and data[101]. For Chip_MBI5253 and Chip_MBI5253B they move to
        /// data[220] and data[219], in that order, and the 5253-specific pair takes 100 and 101.
        /// </summary>
        public byte LowAshCompensationOne;
        public byte LowAshCompensationTwo;
        /// <summary>
        /// data[121] is 5 when set.
        /// </summary>
        public bool PowerOnBrightnessAdjustEn;
        /// <summary>
        /// Written to data[122].
        /// </summary>
        public byte OpenEMCFunValue;
        /// <summary>
        /// Low nibble of data[251]: 1 when set and 2 when not. FromArray treats only 1 as true.
        /// </summary>
        public bool EnFrameTimeMgt;
        /// <summary>
        /// Written to data[356], and only for Chip_MBI5253.
        /// </summary>
        public byte ReduceHighContrast;
        public bool IsChipSUM2117;
        /// <summary>
        /// IsStartDoubleLock, CurrentPosition and CurrentPhase share data[363]. ToArray always
        /// writes 0x50 | position &lt;&lt; 2 | phase, and FromArray sets IsStartDoubleLock when the
        /// high nibble reads 5. With position 2 and phase 1 the byte is 0x59; both values must stay
        /// within 0..3 to keep out of the high nibble.
        /// </summary>
        public bool IsStartDoubleLock;
        public int CurrentPosition;
        public int CurrentPhase;
        public bool IsChipSUM2017TD;
        public bool IsStartDoubleLock2017TD;
        public int CurrentPosition2017TD;
        public int CurrentPhase2017TD;
        /// <summary>
        /// When a channel's flag is true, ToArray writes only that channel's masked mask bits into
        /// data[106..112], instead of the register value OR'd with the mask. FromArray sets the
        /// flag when the stored bytes lack any bit of the default refValue[1] or refValue[2].
        /// </summary>
        public bool RPositiveNegativeValue;
        public bool GPositiveNegativeValue;
        public bool BPositiveNegativeValue;
        /// <summary>
        /// Filled from a ChipSCL8060RegistorConfig during FromArray.
        /// </summary>
        public ChipCfgCurrentRange CurrentRange;
        /// <summary>
        /// data[127] is 5 when set; the two compensation values follow in data[128] and data[129].
        /// </summary>
        public bool EnableEnhanceFirstScan;
        public int FirstScanCompensation;
        public int OtherScanCompenscation;
        /// <summary>
        /// Written to data[219], except for the MBI5253 chips, where that byte carries
        /// LowAshCompensationTwo.
        /// </summary>
        public byte MBI515xDeltaT;
        /// <summary>
        /// Written to data[217]; ToArray forces it to 1 when the decoder is HybridScanXYMXYN.
        /// </summary>
        public int PreChargeTime;
        public bool IsOpen5958Exchange;
        /// <summary>
        /// Packed into data[398] together with EliminatePotential; the layout depends on the
        /// decoder type (see ToArray and FromArray).
        /// </summary>
        public int EliminateMode;
        /// <summary>
        /// FromArray sets this to null, and nothing in the table refills it. CopyTo clones it when
        /// present.
        /// </summary>
        public IrRegularCabinetProperty IrCabinetProp;
        public bool Exceed256DataIsValid;
        public bool IsKillMode;
        public int LS9918orSC6618Flag;
        /// <summary>
        /// For Chip_SCL8080, ToArray sets it to ICNumber * 40. FromArray reads it as a
        /// little-endian value from data[150..151].
        /// </summary>
        public ushort ScanShiftForImageData;
        /// <summary>
        /// With Support22BitModel false, Enable18BitModel gives 0x05 in data[412]. It also raises
        /// the gray depth written to data[37] by 2 when IsSupport18BitGammaV2 is set and 22-bit
        /// mode is off.
        /// </summary>
        public bool Enable18BitModel;
        public bool Enable22BitModel;
        public bool EnableDirectMode;
        /// <summary>
        /// Packed into data[401]: bit 4 for ABC, bit 5 for DE and the delay time in the low nibble
        /// (see ConvertABCDESignalDelayToByte).
        /// </summary>
        public bool ABCSignalDelayEnable;
        public bool DESignalDelayEnable;
        public byte ABCDESignalDelayTime;
        /// <summary>
        /// Bit 7 of data[422].
        /// </summary>
        public bool AutoOrManual5252ResetSwitch;
        /// <summary>
        /// Written to data[424] with its decimal digits reinterpreted as hex, so 12 is stored as
        /// 0x12.
        /// </summary>
        public byte IntervalDate5252;
        /// <summary>
        /// Used only by the Mode11_ScanCode encoding of data[398].
        /// </summary>
        public bool ShadowEliminationEnhancedEnable;
        /// <summary>
        /// Replaces LineScanTime in data[96] for the ICND2028 and ICND2024M decoders.
        /// </summary>
        public byte BlankFinetuning;
        public byte ChipIs5124NewFlag;
        /// <summary>
        /// Written to data[492].
        /// </summary>
        public byte Driver24BitEn;
        /// <summary>
        /// Written to data[491].
        /// </summary>
        public int RegGroupCnt;
        /// <summary>
        /// A value of 1 gives 0x05 in data[490]; any other value gives 0.
        /// </summary>
        public byte RegCgfMode;
        /// <summary>
        /// Three 2-bit fields of data[493]: continuation in bits 0-1, DrivedDclkMode in bits 2-3
        /// and LatchDclkMode in bits 4-5.
        /// </summary>
        public byte DrivedDclkModeContinuation;
        public byte DrivedDclkMode;
        public byte LatchDclkMode;
        /// <summary>
        /// FirstGclkScanAdjust, BadPointEn and BadPointNum go to data[458], data[425] and data[402]
        /// respectively.
        /// </summary>
        public byte FirstGclkScanAdjust;
        public byte BadPointEn;
        public byte BadPointNum;
        public bool DataHighLow;
        /// <summary>
        /// Decoder-specific extension. When the decoder type is known to the chip library, ToArray
        /// and FromArray let it write and read its own table bytes.
        /// </summary>
        public DecodeChipParamBase DecodeChipParamExtendProp;
        /// <summary>
        /// Set only from ScanBoardPropertyDecorate when the chip library reports automatic
        /// refresh-rate support for the chip; otherwise it keeps its previous value.
        /// </summary>
        public ChipAutoAdjustRefreshRateParamBase ChipAutoAdjustRefreshRateParam;

        //初始化时可不取配置文件版本号，将会随着数据刷新遍历改变
        public ConfigFileVersionInfo ConfigFileVersion = new ConfigFileVersionInfo();
        #region
        /// <summary>
        /// Written to data[0].
        /// </summary>
        public byte GammaValue = 28;
        /// <summary>
        /// GetBrightPrecent reads the last two bytes of RedGammaTable as the peak value. CopyTo
        /// replaces a null or oversized table in this object with a zeroed one of GAMMAVALUE_COUNT
        /// bytes before copying.
        /// </summary>
        public byte[] RedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        public byte[] GreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        public byte[] BlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];

        public byte[] ExtendRedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        public byte[] ExtendGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        public byte[] ExtendBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
        /// <summary>
        /// Brightness and the red, green, blue and virtual-red brightness go to data[1..5] as
        /// single bytes, so values above 255 keep only their low byte. WhiteBright is not in the
        /// table.
        /// </summary>
        public int Brightness { get; set; }  = 255;
        public int RedBright { get; set; } = 255;//亮度
        public int BlueBright { get; set; } = 255;
        public int GreenBright { get; set; } = 255;
        public int VRedBright { get; set; } = 255;
        public int WhiteBright { get; set; } = 255;
        /// <summary>
        /// The fractional brightness bytes go to data[483..485]. FromArray keeps only the upper
        /// nibble, so the default 240 (0xF0) survives a round trip while 245 (0xF5) reads back as
        /// 240.
        /// </summary>
        public int RedBrightEx { get; set; } = 240;//亮度小数点
        public int GreenBrightEx { get; set; } = 240;
        public int BlueBrightEx { get; set; } = 240;
        public int WhiteBrightEx { get; set; } = 240;
        /// <summary>
        /// Channel current gains. ToArray hands them to the chip's register config, which builds
        /// register bytes from them, and FromArray takes them back from the parsed register config.
        /// </summary>
        public int RedGain = 255;
        public int BlueGain = 255;
        public int GreenGain = 255;
        public int VRedGain = 255;
        /// <summary>
        /// Inverted into bit 2 of data[81]: true writes 0.
        /// </summary>
        public bool IsChromaCorrentionLowGray = true;
        public CoefType CoefTypeMode = CoefType.IntensityCorrectCoef;


        /// <summary>
        /// 标准模块属性
        /// </summary>
        public LEDModuleProperty StandardLedModuleProp = new LEDModuleProperty();

        /// <summary>
        /// Width and Height are stored little-endian in data[23..24] and data[25..26]; 320, for
        /// example, becomes 0x40, 0x01.
        /// </summary>
        public int Width = 32;
        public int Height = 16;
        public int GroupNumHeight = 1;
        public int GroupNumWidth = 1;
        public int ModuleCols = 1;
        public int ModuleRows = 1;
        /// <summary>
        /// Written to data[27]; RealPhysicalGroupNum is stored separately in data[470].
        /// </summary>
        public int PhysicalDataGroupNum = 2;
        /// <summary>
        /// Written to data[34].
        /// </summary>
        public int LogicalDataGroupNum = 8;

        /// <summary>
        /// The low byte goes to data[39], and the part above 8 bits is shifted left one bit into
        /// data[40].
        /// </summary>
        public int RefNumPerVs = 4;
        /// <summary>
        /// 灰度等级可为：8～16
        /// </summary>
        public byte GrayDepth = 12;
        /// <summary>
        /// GrayRealize sits in the high nibble and GrayMode in the low nibble of data[38].
        /// </summary>
        public GrayModeType GrayMode = GrayModeType.Much_SubField;
        public GrayRealizeType GrayRealize = GrayRealizeType.Dot_Correction;
        /// <summary>
        /// Written to data[96] unless the decoder stores BlankFinetuning there.
        /// </summary>
        public int LineScanTime = 5;
        public GhostRemoveModeType GhostRemoveType = GhostRemoveModeType.None;
        /// <summary>
        /// BlankUnitNumPerScan and RowChangePoint are 16-bit values at data[42..43] and
        /// data[44..45]. The ShiftScanInput_Display_Settings decoder reuses data[44], and FromArray
        /// then leaves RowChangePoint unchanged.
        /// </summary>
        public int BlankUnitNumPerScan = 25;
        public int RowChangePoint = 3;
        /// <summary>
        /// Written to data[358].
        /// </summary>
        public int TinyLineFeedMoment = 2;
        public int LightTimeRatio = 100;
        /// <summary>
        /// Written to data[54..55]. LightTimeNum2 instead goes to data[93..94] for double-latch
        /// chips in SM16136_GrayEnhanced mode.
        /// </summary>
        public int LightTime = 2650;
        public int LightTimeNum2 = 2650;
        /// <summary>
        /// Written to data[50..51]. ToArray adjusts the written value for Chip_ICND2100 irregular
        /// cabinets and Chip_SCL8080 without changing this field. FromArray subtracts 3 for
        /// Chip_MBI6023.
        /// </summary>
        public int ShiftUnitNum = 32;
        /// <summary>
        /// Written to data[31..32], replaced by ICNumber * 40 for Chip_SCL8080.
        /// </summary>
        public int PointNumberPerDriver = 32;
        /// <summary>
        /// Written to data[52..53].
        /// </summary>
        public int TotalUnitNum = 267;
        /// <summary>
        /// DclkUnitCycle, DclkPhase and DclkHigh go to data[56..58]. DclkHighRatio goes to data[8]
        /// and is read back with bit 7 cleared.
        /// </summary>
        public byte DclkUnitCycle = 10;
        public byte DclkPhase = 2;
        public byte DclkHigh = 5;
        public byte DclkHighRatio = 50;
        /// <summary>
        /// Written to data[59..61].
        /// </summary>
        public byte GCLKRate = 10;
        public byte GCLKPhase = 5;
        public byte GCLKDuty = 5;
        /// <summary>
        /// Written to data[173..174].
        /// </summary>
        public int CtrlEndPoint = 20;
        public int BalnkStartTime
        {
            get;
            set;
        } = 20;
        /// <summary>
        /// Written to data[62]. For Chip_ICND2055, FromArray reads it from data[59] instead.
        /// UpdateGclkNumPerScan divides by it.
        /// </summary>
        public int SubFields = 4;
        /// <summary>
        /// Copied into the table from data[63] with its full length.
        /// </summary>
        public byte[] SubFieldPart = new byte[MaxValue.MAX_SUBFIELDPART_COUNT];
        /// <summary>
        /// Only copied between instances by CopyTo.
        /// </summary>
        public byte[] OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];
        /// <summary>
        /// data[79..80] holds this minus LatDelay.
        /// </summary>
        public ushort TotalGclkUnitNumPerScan = 4096;
        /// <summary>
        /// Written to data[181].
        /// </summary>
        public byte AddrExtend = 5;
        /// <summary>
        /// Written to data[336..337].
        /// </summary>
        public int TotalLightCdfResault = 65535;
        /// <summary>
        /// Written to data[232..233].
        /// </summary>
        public int LogicalShiftUnitNum = 128;
        /// <summary>
        /// Read from data[322] and data[323] by FromArray.
        /// </summary>
        public int M1TranCntNum = 3;
        public int M2TranCntNum = 3;
        /// <summary>
        /// Derived by FromArray from the low nibble of data[243]: 5 sets IsConnectSmartModule, and
        /// 6 or 7 sets IsNoSmartModule.
        /// </summary>
        public bool IsConnectSmartModule = true;
        public bool IsNoSmartModule = true;
        public int[] ColorMatrix = new int[MaxValue.COLORMATRIX_LENGTH];
        /// <summary>
        /// Written to data[47..48].
        /// </summary>
        public ushort GclkNumPerScan = 4096;
        /// <summary>
        /// CopyTo copies exactly MAX_MULTIPLE_CHIP_TABLELEN bytes from each RAM array into the
        /// target's existing arrays.
        /// </summary>
        public byte[] RamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamBData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamCData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] ICRamAData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] ICRamDData = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamA_100Data
        {
            get;
            set;
        } = new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        public byte[] RamD_100Data
        {
            get;
            set;
        }= new byte[MaxValue.MAX_MULTIPLE_CHIP_TABLELEN];
        /// <summary>
        /// Copied by CopyTo only; ToArray uses the separate threshold and attenuation fields.
        /// </summary>
        public bool IsNoCorrectionThresholdEable = true;
        /// <summary>
        /// Legacy attenuation coefficients. They are copied into ScanCorrectParams on the same
        /// condition as the thresholds and read back from data[165..172].
        /// </summary>
        public ushort RedNoCorrectionAttenuation = 2048;
        public ushort GreenNoCorrectionAttenuation = 2048;
        public ushort BlueNoCorrectionAttenuation = 2048;
        public ushort VirRedNoCorrectionAttenuation = 2048;
        /// <summary>
        /// At most the first 32 bytes go to data[184..215].
        /// </summary>
        public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];
        public byte[] MonitorGroupSwapInfo = new byte[MaxValue.MAX_MONITOR_DATAGROUP];
        /// <summary>
        /// Written to data[155]: 0 for R_360, 1 for R_90, 2 for R_180 and 3 for R_270. FromArray
        /// maps any other byte to R_360.
        /// </summary>
        public RotateAngle CabinetRotateAngle = RotateAngle.R_360;
        /// <summary>
        /// Taken from the register config during FromArray and passed to the MBI5253, ICND2055 and
        /// ICN2065 register config constructors.
        /// </summary>
        public bool IsClearGhost = true;
        /// <summary>
        /// Four 2-bit codes packed into data[6], index 0 in the lowest bits.
        /// </summary>
        public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];
        /// <summary>
        /// Written to data[150].
        /// </summary>
        public byte SerialDecodeRepeatTimes = 1;
        public byte[] OtherRefreshNumParams = new byte[MaxValue.MAX_OTHER_REFRESH_NUM_PARAMS_COUNT];
        /// <summary>
        /// Written as a byte to data[130] only when IsEnableOtherRefreshNumParams is set and the
        /// chip is not one of those forced to 0. FromArray casts any nonzero byte and falls back to
        /// _2400hz on 0.
        /// </summary>
        public FrequencyType FrequencyType
        {
            get;
            set;
        } = FrequencyType._2400hz;
        /// <summary>
        /// Bit 4 of data[251].
        /// </summary>
        public bool IsSupportHighLoad = true;
        /// <summary>
        /// Go to data[100] and data[101] for Chip_MBI5253 and Chip_MBI5253B only.
        /// </summary>
        public byte LowAshCompensationOne5253 = 100;
        public byte LowAshCompensationTwo5253 = 100;
        /// <summary>
        /// Gray10BitMode writes 0x50 into data[156], replacing any gray-enhance value.
        /// </summary>
        public ChipOperatingMode OperatingMode = ChipOperatingMode.Unknown;
        /// <summary>
        /// data[110] is 0xF5 when set and 0x05 otherwise. The SM16237 and SM16169S register
        /// branches later in ToArray can write 0 there.
        /// </summary>
        public bool IsOpenSetGainValue = true;
        public CabinetInfomation CabinetInfo = new CabinetInfomation();
        /// <summary>
        /// CurrentRisingTime and the three speed types are filled only from specific register
        /// configs during FromArray.
        /// </summary>
        public ChipCfgCurrentRisingTime CurrentRisingTime = ChipCfgCurrentRisingTime.Intensity;
        public DriverCurrentSpeedType RedSpeedType = DriverCurrentSpeedType.speed1;
        public DriverCurrentSpeedType GreenSpeedType = DriverCurrentSpeedType.speed1;
        public DriverCurrentSpeedType BlueSpeedType = DriverCurrentSpeedType.speed1;
        /// <summary>
        /// Written to data[220], except for the MBI5253 chips.
        /// </summary>
        public byte MBI515xDhT = 3;
        /// <summary>
        /// Low two bits of data[398] for the CommonScanCode decoder; bits 2-5 hold the start
        /// position for Mode19_ScanCode.
        /// </summary>
        public int EliminatePotential = 3;
        /// <summary>
        /// FromArray sets its FlashWriteSpeed from data[374]: 1 gives 6, 2 gives 1.5, 3 gives 0.75
        /// and anything else gives 3.
        /// </summary>
        public FlashTopology FlashPTopology = new FlashTopology();
        public float Max2053Gamma = 100;
        /// <summary>
        /// Written to data[93..94] for chips other than Chip_LS9960, which uses
        /// LS9960Data.MaxGamaValue instead.
        /// </summary>
        public int MaxGammaValue = 4096;
        /// <summary>
        /// Its start and end refresh and subfield values go to data[123..126].
        /// </summary>
        public SpecialFrameRateInfo SpecialFrameRate = new SpecialFrameRateInfo();
        public LS9960Data LS9960Data = new LS9960Data();
        /// <summary>
        /// Written to data[253].
        /// </summary>
        public int UnitIcCount = 255;
        public LS9918Data LS9918Data = new LS9918Data();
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
        /// Multiplier for the Chip_SCL8080 sizes: ICNumber * 40 points and ICNumber * 18 shift
        /// units. FromArray reads it from data[261], or from data[362] for Chip_MY9866_Common.
        /// </summary>
        public byte ICNumber = 5;
        public byte BlankOptimizationLevel = 1;
        /// <summary>
        /// Selects the data[412] layout; when true, ToArray also zeroes data[304] and data[370].
        /// </summary>
        public bool Support22BitModel = true;
        /// <summary>
        /// Read from bits 4-6 of data[412]. A value of 0 there means the low nibble describes
        /// 18-bit mode; otherwise it describes 22-bit mode.
        /// </summary>
        public byte ScanJitterWidth
        {
            get;
            set;
        } = 6;
        /// <summary>
        /// Written to data[472]. FromArray trusts it only when the high nibble of data[413] is 5
        /// and the value is in 10..24; otherwise it uses 18.
        /// </summary>
        public byte GammaDepth
        {
            get;
            set;
        } = 18;
        public byte LowGrayXbitClose
        {
            get;
            set;
        } = 2;
        public byte LowGrayXbitOpen
        {
            get;
            set;
        } = 2;
        public byte LowPayXbitClose
        {
            get;
            set;
        }
        public byte LowPayXbitOpen
        {
            get;
            set;
        }
        /// <summary>
        /// Only hour and minute are stored, in data[422] and data[423]. FromArray rebuilds the
        /// value on the same fixed date with seconds set to 1.
        /// </summary>
        public DateTime Auto5252ResetTime = new DateTime(2017, 1, 1, 0, 0, 59);
        /// <summary>
        /// GclkFreqP, M and N feed the ICND2055 and ICN2065 clock formula 125 / DclkUnitCycle * P /
        /// (M * N). With the defaults (10, 12, 3, 2) that is 12.5 * 12 / 6 = 25.
        /// </summary>
        public byte GclkFreqP = 12;
        public byte GclkFreqM = 3;
        public byte GclkFreqN = 2;
        public byte GclkFreqDIV = 2;
        public byte GclkFreqG = 2;
        public float vsFreq = 16.666666f;
        /// <summary>
        /// Derived in ConvertDataAndProp and UpdateGclkNumPerScan for the ICND2055 and ICN2065
        /// chips.
        /// </summary>
        public int DclkNumFor2055 = 1;
        public int GclkNumFor2055 = 128;
        public float GCLKRate2055 = 10f;
        /// <summary>
        /// Written to data[360].
        /// </summary>
        public byte DisplayMode = 0xff;
        /// <summary>
        /// Written to data[470]. ToArray forces it to 20, together with PhysicalDataGroupNum, for
        /// twenty-group irregular cabinets.
        /// </summary>
        public int RealPhysicalGroupNum = 2;
        /// <summary>
        /// Level used by the Mode11_ScanCode shadow-elimination byte in data[398].
        /// </summary>
        public byte ShadowEliminationPotentialLevel = 5;
        /// <summary>
        /// LineBlankVoltage and the four start-scan values are used only by the
        /// ShiftScanInput_Display_Settings decoder, packed into data[44] and data[398..400].
        /// </summary>
        public byte LineBlankVoltage = 2;
        public byte StartScan1 = 15;
        public byte StartScan2 = 31;
        public byte StartScan3 = 47;
        public byte StartScan4 = 63;
        /// <summary>
        /// Written to data[334].
        /// </summary>
        public byte RealBrightnessOf2053 = 255;
        /// <summary>
        /// Written to data[369]. FromArray maps 0x55 to Graylevel and 0xff to Contrast, and leaves
        /// other values unchanged.
        /// </summary>
        public PriorityMode BrightPriorityMode = PriorityMode.Contrast;
        public DecodeParamCbb DecodeParamCBB { get; set; } = new DecodeParamCbb();

        /// <summary>
        /// CopyTo first creates it on this object, with GrayBit set from GrayDepth, if it is null.
        /// </summary>
        public CustomGammaInfo CustomGammaInfo = new CustomGammaInfo();
        #endregion
        #endregion
        #region private 成员变量
        /// <summary>
        /// Chip extension source. It is rebuilt by the constructor, the chip-type change handler,
        /// GetChipPropertyByChipTypeNew and FromArray, and ToArray checks its IsNewChip flag before
        /// letting ChipPropey write its own bytes.
        /// </summary>
        private ScanBoardPropertyDecorate _decorate;
        /// <summary>
        /// Decoder extension source. It is rebuilt the same way and also by GetDecodeChipProp, and
        /// ToArray checks IsNewDecodeChip on it.
        /// </summary>
        private DecodeChipParamDecorate _decodeChipDecorate;
        #region cabinetProp property
        /// <summary>
        /// Cleared by FromArray when the chip code in the table is not a defined ChipType.
        /// </summary>
        public bool IsSupportIC
        {
            get;
            set;
        } = true;
        public bool IsCloseLcdBacklight
        {
            get;
            set;
        } = true;
        #endregion
        #endregion
        #region 属性
        public bool IntegratedRCChip
        {
            get;
            set;
        }
        public bool IsSupportChipAutoRate
        {
            get;
            set;
        }
        public string RCFGXVersion
        {
            get;
            set;
        }

        /// <summary>
        /// IO数据类型掩码（bit0-bit3:line0-line3;bit4-bit7:...）
        /// </summary>
        public byte IOExtend { get; set; }
        public bool IsSupportExtendProperty
        {
            get;
            set;
        } = true;
        /// <summary>
        /// When CorrectionThresholdStateNew is false, ToArray overwrites its thresholds and
        /// coefficients from the legacy fields before encoding them little-endian at
        /// data[157..172]. CopyTo clones it through IClone.
        /// </summary>
        public ScanCorrectionParams ScanCorrectParams
        {
            get; set;
        } = new ScanCorrectionParams();
        /// <summary>
        /// 扫描卡显示当前正在运行的程序版本
        /// </summary>
        public string ProgramVersion = string.Empty;

        /// <summary>
        /// CopyTo gives the target this same array rather than a copy.
        /// </summary>
        public byte[] DecodeRAM {
            set;
            get;
        } = new byte[0];

        /// <summary>
        /// Written to data[364].
        /// </summary>
        public byte ScannBdSubpixelVal { get; set; }

        public string NewRcfgxVersion = "2.0"; // 重写Rcfgx读写代码,重写版本Ver2.0

        /// <summary>
        /// With Enable18BitModel set and Enable22BitModel clear, this raises the gray depth written
        /// to data[37] by 2, capped at 16.
        /// </summary>
        public bool IsSupport18BitGammaV2
        {
            get; set;
        }
        /// <summary>
        /// Bit 0 of data[359].
        /// </summary>
        public bool IsSetLowEffectGamma { get; set; }

        /// <summary>
        /// 低灰拉伸档位(0-6)，gamma表按此档位取低灰斜率
        /// </summary>
        public byte LowGray = 2;

        /// <summary>
        /// AshValue (16 bits) and StepValue (low byte) form the three bytes returned by
        /// GetLSGammatParameter.
        /// </summary>
        public int AshValue
        { get; set; }
        public int StepValue
        { get; set; }

        /// <summary>
        /// Inverted into bit 3 of data[81]. The four flags after it map directly to bits 4 to 7.
        /// </summary>
        public bool IsEnableBrightDarkLine
        {
            get;
            set;
        }

        public bool IsEnableTotalGrayScale
        {
            get;
            set;
        }

        public bool IsEnableModuleStandardAdj
        {
            get;
            set;
        }

        public bool IsEnableBlueAndWhite
        {
            get;
            set;
        }

        public bool IsEnablePAM
        {
            get;
            set;
        }

        public bool AutoHotCorrectLightUpload
        {
            get;
            set;
        }

        public bool IsSupportDataMapping
        {
            get;
            set;
        }

        public byte OpenEMCFunValue1
        { get; set; }
        public byte OpenEMCFunValue2
        { get; set; }

        /// <summary>
        /// Chip extension object. For chips known to the chip library it comes from
        /// ScanBoardPropertyDecorate and writes its own table bytes in ToArray. Otherwise
        /// GetChipPropeyByChipType picks a class by chip type, and FromArray fills it from the
        /// parsed register config.
        /// </summary>
        public ChipBaseExtendPropey ChipPropey
        {
            get;
            set;
        }

        /// <summary>
        /// CopyTo creates a default-length array on this object when it is null, then gives the
        /// target a duplicate.
        /// </summary>
        public byte[] Frequency21Param
        {
            get; set;
        }
        public byte[] AutobyteFrequency21
        {
            get; set;
        }

        /// <summary>
        /// Written to data[400] for the Back2Front128ScanCode decoder only.
        /// </summary>
        public byte OddEvenScan { get; set; }

        /// <summary>
        /// Set from bit 7 of data[473] on read.
        /// </summary>
        public bool IsHighIC { get; set; }

        /// <summary>
        /// data[488] is 0 when true and 0x05 when false. FromArray treats only 0x05 as false.
        /// </summary>
        public bool IsCloseRgbMisalignment { get; set; }

        #endregion
        #region 构造函数

        /// <summary>
        /// Builds the chip and decoder extensions for the default module's chip and decoder types,
        /// using the chip library version held in ConfigFileVersion. It then subscribes to
        /// StandardLedModuleProp changes so the extensions follow later chip changes. A chip
        /// unknown to the library falls back to GetChipPropeyByChipType, and
        /// ChipAutoAdjustRefreshRateParam then stays null.
        /// </summary>
        public ScanBoardProperty()
        {
            //给Module赋初值
            ChipType chiptype = StandardLedModuleProp.DriverChipType;
            // Placeholder only; both branches below replace it, and GetChipPropeyByChipType
            // returns null for chips it has no class for.
            ChipPropey = new ChipBaseExtendPropey();

            _decorate = new ScanBoardPropertyDecorate(chiptype,ConfigFileVersion.ChipLibVersion);
            if (_decorate.IsNewChip)
            {
                ChipPropey = _decorate.ChipExtendPropeyNew;
                ChipAutoAdjustRefreshRateParam = _decorate.ChipAutoRefreshRateParam;
            }
            else
            {
                ChipPropey = GetChipPropeyByChipType(chiptype);
            }

            _decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
            DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;

            // Only the module instance present at construction is observed; assigning a different
            // object to StandardLedModuleProp would not be tracked, whereas CopyTo copies into the
            // existing one.
            StandardLedModuleProp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(StandardLedModuleProp_PropertyChanged);
        }

        /// <summary>
        /// Reacts only to DriverChipType changes. Unlike the constructor, it builds
        /// ScanBoardPropertyDecorate without a library version. ChipAutoAdjustRefreshRateParam is
        /// replaced only for library chips.
        /// </summary>
        public void StandardLedModuleProp_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DriverChipType")
            {
                ChipType chiptype = StandardLedModuleProp.DriverChipType;
                _decorate = new ScanBoardPropertyDecorate(chiptype);
                if (_decorate.IsNewChip)
                {
                    ChipPropey = _decorate.ChipExtendPropeyNew;
                    ChipAutoAdjustRefreshRateParam = _decorate.ChipAutoRefreshRateParam;
                }
                else
                {
                    ChipPropey = GetChipPropeyByChipType(chiptype);
                }

                // The decoder decorator is rebuilt so IsNewDecodeChip, which ToArray checks,
                // follows the current DecType. The previous DecodeChipParamExtendProp is kept when
                // the new one is null.
                _decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
                if (_decodeChipDecorate.DecodeChipParamProp != null)
                {
                    DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;
                }
            }
        }
        #endregion

        /// <summary>
        /// 适用于扩展属性的Clone方法
        /// </summary>
        /// <param name="chipType">指定芯片型号</param>
        /// <param name="chipLibVer">指定Ram版本号</param>
        /// <returns></returns>
        private ChipBaseExtendPropey GetChipPropertyByChipTypeNew(ChipType chipType, byte chipLibVer)
        {
            // Replaces the instance's _decorate as a side effect, so a later ToArray checks
            // IsNewChip for this chipType and not for the module's current chip.
            _decorate = new ScanBoardPropertyDecorate(chipType, chipLibVer);

            ChipBaseExtendPropey chipBase;
            if (_decorate.IsNewChip)
            {
                chipBase = _decorate.ChipExtendPropeyNew;
            }
            else
            {
                chipBase = GetChipPropeyByChipType(chipType);
            }
            return chipBase;
        }

        /// <summary>
        /// Returns the decoder extension only when the chip library knows the decoder type, else
        /// null. It also replaces _decodeChipDecorate, so calling it from CopyTo changes the source
        /// object's decorator.
        /// </summary>
        private DecodeChipParamBase GetDecodeChipProp(DecodeType decodeType)
        {
            DecodeChipParamBase dcBase = null;
            _decodeChipDecorate = new DecodeChipParamDecorate(decodeType);
            if (_decodeChipDecorate.IsNewDecodeChip)
            {
                dcBase = _decodeChipDecorate.DecodeChipParamProp;
            }
            return dcBase;
        }

        #region 兼容非com口接收数据方式
        /// <summary>
        ///	将byte数组从offset位置开始转换为int型
        /// </summary>
        /// <param name="data">传入的byte数组</param>
        /// <param name="offset">查找开始位置</param>
        /// <param name="converLen">字节长度</param>
        /// <returns></returns>
        private int ConvertToInt(byte[] data, int offset, int converLen)
        {
            // Reads converLen bytes little-endian: 0x40 then 0x01 give 0x40 + (0x01 << 8) = 320.
            // offset + converLen must stay within data.
            int result = 0;
            for (int i = 0; i < converLen; i++)
            {
                result += (data[offset + i] << 8 * i);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Builds the parameter table: a MAX_PARAMETER_TABLE_LEN buffer filled with 0xff, so any
        /// byte no branch writes stays 0xff. Fields go to fixed offsets, register configs add chip
        /// register bytes, and library chip and decoder extensions may overwrite any byte before a
        /// final group of writes. Several fields and module members are also changed on the way, so
        /// the method is not read-only.
        /// </summary>
        public byte[] ToArray()
        {
            byte[] data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            for (var i = 0; i < data.Length; i++)
            {
                data[i] = 0xff;
            }

            #region 组织参数表数据
            // Bytes 0..5 hold the gamma value and the brightness values, each truncated to one
            // byte.
            data[0] = this.GammaValue;
            data[1] = (byte)this.Brightness;
            data[2] = (byte)this.RedBright;
            data[3] = (byte)this.GreenBright;
            data[4] = (byte)this.BlueBright;
            data[5] = (byte)this.VRedBright;

            // Disabling monitoring overwrites the stored codes on the object itself, not just in
            // the table.
            if (!IsEnableMonitorRGB)
            {
                MonitorRGBCode[0] = 3;
                MonitorRGBCode[1] = 3;
                MonitorRGBCode[2] = 3;
                MonitorRGBCode[3] = 0;
            }

            // Two bits per code, index 0 lowest: 3, 3, 3, 0 gives 3 | 12 | 48 | 0 = 0x3F.
            data[6] = (byte)(MonitorRGBCode[0] | (MonitorRGBCode[1] << 2) | (MonitorRGBCode[2] << 4) | (MonitorRGBCode[3] << 6));
            data[7] = (byte)(StandardLedModuleProp.ScreenDriveType);
            data[8] = this.DclkHighRatio;
            data[9] = (byte)(StandardLedModuleProp.DataDirectType);
            data[10] = (byte)(StandardLedModuleProp.ModulePixelCols);
            data[11] = (byte)(StandardLedModuleProp.ModulePixelRows);

            // temp is a clone converted to hardware chip and decoder codes. It supplies data[12],
            // data[15], data[103] and the Mode11_ScanCode check, while StandardLedModuleProp keeps
            // the real types.
            LEDModuleProperty temp = (LEDModuleProperty)StandardLedModuleProp.Clone();
            SyveTra.GigabitSystem.ChipMaker.CustomTransform.RealChipTypeToHWChipType(ref temp);
            SyveTra.GigabitSystem.ChipMaker.CustomTransform.RealDecodeTypeToHWDecodeType(ref temp);

            // FM6126 is sent as ICN2038S and VOD5153 as ICND2163, each with DriverTypePro set to
            // 1 (on temp too, whose DriverTypePro goes into data[103]), and FromArray maps them
            // back using DriverTypePro and data[35].
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
            {
                data[12] = (byte)ChipType.Chip_ICN2038S;
                
                StandardLedModuleProp.DriverTypePro = temp.DriverTypePro = 1;
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153)
            {
                data[12] = (byte)ChipType.Chip_ICND2163;

                StandardLedModuleProp.DriverTypePro = temp.DriverTypePro = 1;
            }
            else
            {
                // Hardware codes below ChipType.Unknown fit in data[12]. Larger real chip types
                // are stored as (type - 255) across data[503..504] while data[12] stays 0xff,
                // which is how FromArray tells the two cases apart. For example, type 300 gives 45
                // and 0.
                if (temp.DriverChipType < (ChipType.Unknown))
                {
                    data[12] = (byte)temp.DriverChipType;
                }
                else
                {
                    data[503] = (byte)((int)StandardLedModuleProp.DriverChipType - 255 & 0xff);
                    data[504] = (byte)((int)StandardLedModuleProp.DriverChipType - 255 >> 8);
                }
            }

            // Low nibble DriverTypePro and high nibble DecodeTypePro of the hardware-mapped clone;
            // FromArray splits them back.
            data[103] = (byte)((temp.DecodeTypePro & 0x0f) << 4 | (temp.DriverTypePro & 0x0f));

            data[13] = (byte)(StandardLedModuleProp.ScanType);
            data[14] = (byte)(StandardLedModuleProp.OEPolarity);
            
            data[15] = (byte)(temp.DecType); //更换为混合译码HybridScan 增加译码
            data[16] = StandardLedModuleProp.DataGroup;

            int startindex = 17;
            // Data-group sequence entries are packed two per byte from data[17], with the even
            // index in the low nibble. FromArray unpacks four such bytes.
            for (int i = 0; i < (MaxValue.MAX_MODULEDATAGROUP / 2); i++)
            {
                data[startindex + i] = (byte)(StandardLedModuleProp.DataGroupSequence[i * 2] + (StandardLedModuleProp.DataGroupSequence[i * 2 + 1] << 4));
            }

            data[21] = (byte)ModuleCols;
            data[22] = (byte)ModuleRows;
            data[23] = (byte)(Width & 0xff);
            data[24] = (byte)(Width >> 8);
            data[25] = (byte)(Height & 0xff);
            data[26] = (byte)(Height >> 8);

            // For irregular cabinets in a common direct or descending mode, twenty-group mode
            // overwrites both group-count fields before data[27] is written.
            if (IsIrRegular)
            {
                if (CommonIrCabinetMode == CommonIrCabinetType.Common_Ir_Direct_Cabinet ||
                CommonIrCabinetMode == CommonIrCabinetType.Common_Ir_Desdending_Cabinet)
                {
                    if (TwentyDataGroupEnable)
                    {
                        RealPhysicalGroupNum = PhysicalDataGroupNum = 20;
                    }
                }
            }

            data[27] = (byte)PhysicalDataGroupNum;
            data[28] = (byte)ModCascadeType;

            // Chip_SCL8080 derives its point-table size from ICNumber (200 with the default 5),
            // and this changes the module's TotalPointInTable.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
            {
                StandardLedModuleProp.TotalPointInTable = ICNumber * 40;
            }

            data[29] = (byte)(StandardLedModuleProp.TotalPointInTable & 0xff);
            data[30] = (byte)(StandardLedModuleProp.TotalPointInTable >> 8);

            int PointNumPerDriver = PointNumberPerDriver;
            //SCL8080芯片由数据包个数和点数表占用靠数据包来判断
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
            {
                PointNumPerDriver = ICNumber * 40;
            }

            data[31] = (byte)(PointNumPerDriver);
            data[32] = (byte)(PointNumPerDriver >> 8);

            if (IsIrRegular == true)
            {
                data[33] = 0x1;

            }
            else
            {
                data[33] = 0x0;
            }

            if (CommonIrCabinetMode != CommonIrCabinetType.None)
            {
                int tmp = ((int)CommonIrCabinetMode) << 4;
                data[33] = (byte)(data[33] | tmp);
            }

            data[34] = (byte)LogicalDataGroupNum;

            // Changes the field itself, so the 35 remains after ToArray returns.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                DriverFucntion = 35;
            }
            data[35] = this.DriverFucntion;

            //数据编码模式
            if (this.IsDExtendMode)
            {
                data[36] = 1;
            }
            else if (this.Is24DataGroup)
            {
                data[36] = 2;
            }
            else if (this.Is28DataGroup)
            {
                data[36] = 0x12;
            }
            else if (this.Is64DataGroup)
            {
                data[36] = 3;
            }
            else
            {
                data[36] = 0;
            }

            //初始化灰度是否支持18Bit或22Bit
            int grayDepth = GrayDepth;
            // Only the table copy changes: GrayDepth 12 is written as 14, while 15 would become 17
            // and is capped to 16.
            if (IsSupport18BitGammaV2 && !Enable22BitModel && Enable18BitModel)
            {
                grayDepth = grayDepth + 2;
                grayDepth = (grayDepth > 16) ? 16 : grayDepth; // 限制最大只能16bit
            }

            data[37] = (byte)grayDepth;

            // FromArray only trusts data[472] when the high nibble of data[413] is 5.
            data[472] = GammaDepth;

            // The chip-specific gray byte is placed here first. Near the end, data[473] is
            // rewritten so it keeps only this byte's bit 7 and gets GrayDepth in the low bits.
            byte gray = CustomTransform.GetChipGrayBit(StandardLedModuleProp.DriverChipType, GrayDepth);
            data[473] = gray;

            // For the listed chips with Dot_Correction, a fixed 0x55 replaces the packed value.
            // FromArray recognizes 0x55 only for the same chips.
            data[38] = (byte)(((byte)GrayRealize << 4) + (byte)GrayMode);
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A || StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
            || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
            || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
            || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
            || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
            || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237DS)
            {
                if (GrayRealize == GrayRealizeType.Dot_Correction)
                {
                    data[38] = 0x55;
                }
            }


            // Example: RefNumPerVs 300 gives data[39] = 44 and data[40] = 1 << 1 = 2, and
            // FromArray computes (2 >> 1) * 256 + 44 = 300.
            data[39] = (byte)RefNumPerVs;
            //扫描方式中使用最高一位
            data[40] = (byte)((RefNumPerVs >> 8) << 1);

            // LineBias is recomputed from the scan ABCD code for every chip except Chip_LS9960 and
            // stored back into the module. The new code is used when it is valid for the scan
            // type, and HybridScan always recomputes from the older ScanABCDCode.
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

                if (StandardLedModuleProp.DecType == DecodeType.HybridScan)
                {
                    StandardLedModuleProp.LineBias = CustomTransform.GetLineBias(StandardLedModuleProp.ScanABCDCode, (int)StandardLedModuleProp.ScanType);
                }
            }
            
            data[41] = (byte)StandardLedModuleProp.LineBias;

            data[42] = (byte)(BlankUnitNumPerScan & 0xff);
            data[43] = (byte)(BlankUnitNumPerScan >> 8);
            data[44] = (byte)(RowChangePoint & 0xff);
            data[45] = (byte)(RowChangePoint >> 8);

            if (ABCDRollOver == true)
            {
                data[46] = 0x1;

            }
            else
            {
                data[46] = 0x0;
            }
            // Bit 1 marks a descending scan sequence, for regular cabinets only; FromArray does
            // not read this bit.
            if(!IsIrRegular && CustomTransform.GetScanSequenceType(StandardLedModuleProp.ScanABCDCode) == ScanSequenceType.Desc)
            {
                data[46] |= 0x2;
            }

            if (IsReverseScanOutput == true)
            {
                data[46] = (byte)(data[46] | 0x4);
            }

            if (this.ScanSequenceAdjustEn == true)
            {
                data[242] = 0xaa;
            }
            else
            {
                data[242] = 0;
            }

            data[47] = (byte)(GclkNumPerScan & 0xff);
            data[48] = (byte)(GclkNumPerScan >> 8);
            data[49] = (byte)LightTimeRatio;

            // Only the written value changes; ShiftUnitNum keeps its value. For Chip_ICND2100
            // irregular cabinets, 32 becomes 32 + (16 / 3) = 37, and the total unit count below
            // then uses the same 37.
            int ShiftUnit = ShiftUnitNum;
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2100)
            {
                if(true == IsIrRegular)
                {
                    ShiftUnit =  ShiftUnit + (ShiftUnit / 2) / 3;
                }
            }
            //SCL8080芯片由数据包个数和转移位数确定
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8080)
            {
                // For Chip_SCL8080 with the default ICNumber 5 this gives 90 shift units and sets
                // ScanShiftForImageData to 200 on the object.
                ShiftUnit = ICNumber * 18;
                ScanShiftForImageData = (ushort)(ICNumber * 40);
            }

            data[50] = (byte)(ShiftUnit & 0xff);
            data[51] = (byte)(ShiftUnit >> 8);

            int TotalUnit = TotalUnitNum;
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2100)
            {
                if (true == IsIrRegular)
                {
                    TotalUnit = ShiftUnit;
                }
            }
            data[52] = (byte)(TotalUnit & 0xff);
            data[53] = (byte)(TotalUnit >> 8);
            data[54] = (byte)(LightTime & 0xff);
            data[55] = (byte)(LightTime >> 8);
            data[56] = DclkUnitCycle;
            data[57] = DclkPhase;
            data[58] = DclkHigh;
            data[59] = GCLKRate;
            data[60] = GCLKPhase;
            data[61] = GCLKDuty;
            data[62] = (byte)SubFields;

            // SubFieldPart fills data from 63 and RowsCtrlByDataGroup from 71, each with its whole
            // length. FromArray reads the same ranges by the same array lengths.
            Array.Copy(SubFieldPart, 0, data, 63, SubFieldPart.Length);
            Array.Copy(StandardLedModuleProp.RowsCtrlByDataGroup, 0, data, 71, StandardLedModuleProp.RowsCtrlByDataGroup.Length);


            // Both branches write TotalGclkUnitNumPerScan - LatDelay, e.g. 4096 - 10 = 4086. Only
            // Chip_FM6126 also stores LatDelay in data[362], so FromArray can add it back.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126)
            {
                int GclkNum = TotalGclkUnitNumPerScan - LatDelay;

                data[79] = (byte)(GclkNum & 0xff);
                data[80] = (byte)((GclkNum >>8) & 0xff);

                data[362] = (byte)LatDelay;

            }
            else
            {
                int GclkNum = TotalGclkUnitNumPerScan - LatDelay;

                data[79] = (byte)(GclkNum & 0xff);
                data[80] = (byte)((GclkNum >> 8) & 0xff);
            }

            // Starts from the 0xff fill, but bits 0..7 are each written below, so the final byte
            // depends only on the flags.
            ushort bit81 = data[81];

            // Each call targets one bit position. Bits 2 and 3 are inverted: a true flag writes 0.
            bit81 = UShortOperation.SetBitsValue(bit81, 0, 0, (ushort)(IsEnableCalibration ? 1 : 0));
            bit81 = UShortOperation.SetBitsValue(bit81, 1, 1, (ushort)(CorrectionMode == CorrectType.Dot_Correct_And_Module_Correct ? 1 : 0));
            bit81 = UShortOperation.SetBitsValue(bit81, 2, 2, (ushort)(IsChromaCorrentionLowGray == true ? 0 : 1));
            bit81 = UShortOperation.SetBitsValue(bit81, 3, 3, (ushort)(IsEnableBrightDarkLine == true ? 0 : 1));
            bit81 = UShortOperation.SetBitsValue(bit81, 4, 4, (ushort)(IsEnableTotalGrayScale == true ? 1 : 0));
            bit81 = UShortOperation.SetBitsValue(bit81, 5, 5, (ushort)(IsEnableModuleStandardAdj == true ? 1 : 0));
            bit81 = UShortOperation.SetBitsValue(bit81, 6, 6, (ushort)(IsEnableBlueAndWhite == true ? 1 : 0));
            bit81 = UShortOperation.SetBitsValue(bit81, 7, 7, (ushort)(IsEnablePAM == true ? 1 : 0));
            data[81] = (byte)bit81;

            data[82] = (byte)CoefSourceType;
            data[83] = (byte)OfflineFrame;

            //设置扫描代码序列
            byte[] tmpData = new byte[StandardLedModuleProp.ScanABCDCode.Length / 2];//扫描代码序列
            // tmpData holds two 4-bit scan codes per byte, even index low. Irregular cabinets
            // ignore ScanABCDCode and generate codes, while regular cabinets pack ScanABCDCode
            // directly.
            if (IsIrRegular)
            {
                byte[] irScanCode = new byte[] { 0x0e, 0x0d, 0x0b, 0x07 };//默认的扫描数据

                //根据扫描类型和IrScan代码构造扫描码，每一个字节含有两个扫描码
                int irScanLen = Math.Min(tmpData.Length, ((int)StandardLedModuleProp.ScanType));

                // Rounds up to whole bytes: 5 codes need 3 bytes.
                irScanLen = irScanLen / 2 + ((irScanLen % 2) == 0 ? 0 : 1);

                // HybridScan repeats the fixed four-entry table: even bytes pack its first two
                // entries and odd bytes its last two.
                if (StandardLedModuleProp.DecType == DecodeType.HybridScan)
                {
                    for (int i = 0; i < irScanLen; ++i)
                    {
                        tmpData[i] = (byte)(((irScanCode[(i % 2) * 2]) & 0x0f) + (((irScanCode[(i % 2) * 2 + 1]) & 0x0f) << 4));
                    }
                }
                else
                {
                    // Other decoders get ascending pairs 0/1, 2/3, 4/5 and so on. The loop stops
                    // after writing the first pair whose upper code is at least the ScanType
                    // value, and the remaining bytes stay 0.
                    byte value = 0x00;

                    for (int i = 0; i < tmpData.Length; i++)
                    {
                        tmpData[i] = (byte)(((value) & 0x0f) + (((value + 1) & 0x0f) << 4));

                        if ((value + 1) >= (int)StandardLedModuleProp.ScanType)
                        {
                            break;
                        }

                        value += 2;
                    }
                }
            }
            else
            {
                //每一个字节含有两个扫描码
                for (int i = 0; i < tmpData.Length; i++)
                {
                    tmpData[i] = (byte)(((StandardLedModuleProp.ScanABCDCode[i * 2]) & 0x0f) + (((StandardLedModuleProp.ScanABCDCode[i * 2 + 1]) & 0x0f) << 4));
                }
            }

            // The packed codes start at data[84]; FromArray unpacks ScanABCDCode.Length / 2 bytes
            // from there.
            Array.Copy(tmpData, 0, data, 84, tmpData.Length);

            // Four 2-bit RGB codes, index 0 in the lowest bits.
            data[92] = (byte)((StandardLedModuleProp.RGBCode[0]) | (StandardLedModuleProp.RGBCode[1] << 2) |
                (StandardLedModuleProp.RGBCode[2] << 4) | (StandardLedModuleProp.RGBCode[3] << 6));

            // The enhanced-mode byte is written as is, with bit 7 added for the switch. FromArray
            // reads back only bits 0-1 and bit 7.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                data[95] = (ChipPropey as Chip2053ExtendPropety).EnhancedMode;

                if ((ChipPropey as Chip2053ExtendPropety).EnhancedModeSwitch == true)
                {
                    data[95] |= 0x80;
                }
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
            {
                data[95] = (ChipPropey as Chip2163ExtendPropety).EnhancedMode;

                if ((ChipPropey as Chip2163ExtendPropety).EnhancedModeSwitch == true)
                {
                    data[95] |= 0x80;
                }
            }
            
            // data[93..94] hold the peak gamma value, taken from LS9960Data for Chip_LS9960.
            // Double-latch chips in SM16136_GrayEnhanced mode reuse the same bytes for
            // LightTimeNum2.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                data[93] = (byte)(this.LS9960Data.MaxGamaValue & 0xff);
                data[94] = (byte)(this.LS9960Data.MaxGamaValue >> 8);
            }
            else
            {
                data[93] = (byte)(MaxGammaValue & 0xff);
                data[94] = (byte)(MaxGammaValue >> 8);
            }

            if (ChipInherentProperty.IsDoubleLatChip(StandardLedModuleProp.DriverChipType))
            {
                if (GrayRealize == GrayRealizeType.SM16136_GrayEnhanced)
                {
                    data[93] = (byte)(LightTimeNum2 & 0xff);
                    data[94] = (byte)(LightTimeNum2 >> 8);
                }
            }

            data[96] = (byte)LineScanTime;

            // For these decoders data[96] carries BlankFinetuning in place of LineScanTime, and
            // FromArray then sets both fields from it.
            if (StandardLedModuleProp.DecType == DecodeType.ICND2028 || StandardLedModuleProp.DecType == DecodeType.ICND2024M)
            {
                data[96] = BlankFinetuning;
            }

            // These flag bytes use fixed markers that FromArray compares exactly: data[98] 1,
            // data[99] 5, data[102] 0xA0, data[121] 5, data[127] 5 and data[110] 0xF5.
            if (IsSymmetricalOutputMode == true)
            {
                data[98] = 0x01;
            }
            else
            {
                data[98] = 0x00;
            }

            if (IsOpenClearBlankLine == true)
            {
                data[99] = 0x05;
            }
            else
            {
                data[99] = 0x00;
            }

            data[100] = LowAshCompensationOne;
            data[101] = LowAshCompensationTwo;

            if (IsOpenLowAshCompensation == true)
            {
                data[102] = 0xa0;
            }
            else
            {
                data[102] = 0x00;
            }

            if (PowerOnBrightnessAdjustEn == true)
            {
                data[121] = 5;
            }
            else
            {
                data[121] = 0;
            }

            data[122] = OpenEMCFunValue;
            data[123] = (byte)SpecialFrameRate.StartRefNumPerVs;
            data[124] = (byte)SpecialFrameRate.StartSubFields;
            data[125] = (byte)SpecialFrameRate.EndRefNumPerVs;
            data[126] = (byte)SpecialFrameRate.EndSubFields;

            if (EnableEnhanceFirstScan == true)
            {
                data[127] = 5;
            }
            else
            {
                data[127] = 0;
            }

            if (IsOpenSetGainValue == true)
            {
                data[110] = 0xf5;
            }
            else
            {
                data[110] = 0x05;
            }

            data[128] = (byte)FirstScanCompensation;
            data[129] = (byte)OtherScanCompenscation;

            // data[130] holds the FrequencyType code only when enabled. The chips checked below
            // force it back to 0, which FromArray reads as disabled with _2400hz.
            if (IsEnableOtherRefreshNumParams == true)
            {
                data[130] = (byte)FrequencyType;
            }
            else
            {
                data[130] = 0;
            }

            //MY5115不支持2400;  FM6123、FM6127、MY9362、MY9315 不需要写入寄存器
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LD1512)
            {
                data[130] = 0;
            }

            //FM6126、MY9366、FM6182、9362、9315芯片传输fm6063格式，寄存器实际设置3840hz
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866 || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6182
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2017TD
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
            {
                data[130] = 0;
            }

            // This data[251] value is replaced further down by the EnFrameTimeMgt and
            // IsSupportHighLoad block, which runs after the chip extensions.
            if (IsSupportHighLoad == true)
            {
                data[251] = 0x1;
            }
            else
            {
                data[251] = 0x0;
            }

            // Created once and used for the ChipInherentPropertyDict lookups of all register
            // blocks below.
            ChipInherentProperty cinherProp = new ChipInherentProperty();

            //数据组起始位置
            byte[] DataGrpStartPos;
            // Start positions are computed from the data-group layout, written from data[131], and
            // also stored into the module's StartPositionOfDataGroup.
            CustomTransform.CaculateModuleSubPartStartPos(StandardLedModuleProp.DataGroup, StandardLedModuleProp.DataGroupSequence, StandardLedModuleProp.RowsCtrlByDataGroup, out DataGrpStartPos);
            Array.Copy(DataGrpStartPos, 0, data, 131, DataGrpStartPos.Length);

            Array.Copy(DataGrpStartPos, 0, StandardLedModuleProp.StartPositionOfDataGroup, 0, DataGrpStartPos.Length);

            // First register block. It also runs for chips without current gain that still need
            // configuring (IsNoCurrentGainButConfig), whereas the later blocks require
            // IsSupportCurrentGain.
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain ||
                    ChipInherentProperty.IsNoCurrentGainButConfig(StandardLedModuleProp.DriverChipType))
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    // The factory receives this object, so the config sees the current fields. A
                    // null result skips the block.
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null)
                    {
                        byte[] mask;
                        int configIndex = regBase.ConfigDataStartIndex;

                        regBase.GetMask(out mask);

                        // For Chip_ICN2053, Chip_ICN2050, Chip_VOD5153 and Chip_ICND2163 the first
                        // and second registers trade places. This block uses the second register's
                        // mask and values and writes at 234, while the second-register block uses
                        // the first register and writes at 141.
                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            regBase.GetMaskSecondReg(out mask);
                        }
                        else if (chiptype == ChipType.Chip_MBI5359)
                        {
                            // Chip_MBI5359 uses a fixed 11-byte mask instead of the config's mask.
                            mask = new byte[11] { 0x49, 0xff, 0xc0, 0x00, 0x00, 0x00, 0x3f, 0xff, 0xff, 0x07, 0xfc };
                        }

                        // Bytes 1 and 2 act as a mask pair applied to every later pair from
                        // configIndex. With mask[1] = 0xFF and mask[2] = 0x0F, each pair keeps its
                        // first byte and the low nibble of its second.
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        // Gains are set before ToBytes so the register bytes include them; the
                        // ushort cast keeps only the low 16 bits of each int.
                        regBase.RedGain = (ushort)RedGain;
                        regBase.GreenGain = (ushort)GreenGain;
                        regBase.BlueGain = (ushort)BlueGain;
                        regBase.VRedGain = (ushort)VRedGain;

                        byte[] refValue = regBase.ToBytes();
                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            refValue = regBase.ToBytesSecondReg();
                        }

                        // Per-channel bytes for R (111-112), G (106-107) and B (108-109) use mask
                        // bytes 3-4, 5-6 and 7-8. A set polarity flag writes only mask bits;
                        // otherwise value bytes 1-2 are OR'd with the channel's mask bytes.
                        if (ChipInherentProperty.IsSupportInitiTheReg(chiptype))
                        {
                            if (mask != null && refValue != null)
                            {
                                if (RPositiveNegativeValue)
                                {
                                    data[111] = (byte)((mask[1] & 0xff) & mask[3]);
                                    data[112] = (byte)((mask[2] & 0xff) & mask[4]);
                                }
                                else
                                {
                                    data[111] = (byte)(refValue[1] | mask[3]);
                                    data[112] = (byte)(refValue[2] | mask[4]);
                                }

                                if (GPositiveNegativeValue)
                                {
                                    data[106] = (byte)(mask[1] & mask[5]);
                                    data[107] = (byte)(mask[2] & mask[6]);
                                }
                                else
                                {
                                    data[106] = (byte)(refValue[1] | mask[5]);
                                    data[107] = (byte)(refValue[2] | mask[6]);
                                }

                                if (BPositiveNegativeValue)
                                {
                                    data[108] = (byte)(mask[1] & mask[7]);
                                    data[109] = (byte)(mask[2] & mask[8]);
                                }
                                else
                                {
                                    data[108] = (byte)(refValue[1] | mask[7]);
                                    data[109] = (byte)(refValue[2] | mask[8]);
                                }

                                // Chip_SM16237 replaces those channel bytes with the
                                // second-register mask of a fresh config loaded with swap-error
                                // points. DriverTypePro 1 uses one shared value, otherwise
                                // separate R, G and B values are used, and data[110] becomes 0.
                                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                                {
                                    byte[] datats;
                                    ChipRegistorConfigBase regBase16237 = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                                    if (StandardLedModuleProp.DriverTypePro == 1)
                                    {
                                        byte realvalue = (ChipPropey as ChipSM16237ExtendProperty).SwapErrorPoint;

                                        regBase16237.RedGain = realvalue;
                                        regBase16237.GreenGain = realvalue;
                                        regBase16237.BlueGain = realvalue;
                                    }
                                    else
                                    {
                                        regBase16237.RedGain = (ChipPropey as ChipSM16237ExtendProperty).RSwapErrorPoint;
                                        regBase16237.GreenGain = (ChipPropey as ChipSM16237ExtendProperty).GSwapErrorPoint;
                                        regBase16237.BlueGain = (ChipPropey as ChipSM16237ExtendProperty).BSwapErrorPoint;
                                    }

                                    regBase16237.GetMaskSecondReg(out datats);

                                    //第二寄存器单独处理
                                    data[106] = datats[5];
                                    data[107] = datats[6];
                                    data[108] = datats[7];
                                    data[109] = datats[8];
                                    data[110] = 0x00;
                                    data[111] = datats[3];
                                    data[112] = datats[4];
                                }
                                else if (chiptype == ChipType.Chip_SM16169S)
                                {
                                    // Chip_SM16169S likewise replaces bytes 106-112 with the
                                    // config's default RGB values and clears data[110].
                                    byte[] cfgdatats;

                                    ChipSM16169sRegistorConfig sm16169sRegBase = (regBase as ChipSM16169sRegistorConfig);
                                    cfgdatats = sm16169sRegBase.GetRGBvRegValueConfigDefault();

                                    //第二寄存器单独处理
                                    data[106] = cfgdatats[5];
                                    data[107] = cfgdatats[6];
                                    data[108] = cfgdatats[7];
                                    data[109] = cfgdatats[8];
                                    data[110] = 0x00;
                                    data[111] = cfgdatats[3];
                                    data[112] = cfgdatats[4];

                                }
                            }
                        }

                        // The value bytes get the same bytes-1-and-2 masking. A null result
                        // becomes zeros sized like the mask, so only mask bits are written.
                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }

                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }


                        int configStartPos = 141;

                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            configStartPos = 234;
                        }

                        // Four value/mask pairs (8 bytes) from configIndex are OR'd into data at
                        // configStartPos, which is 141..148, or 234..241 for the swapped chips.
                        for (int i = 0; i < 8; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }


                        // Chip_ISA2020 then overrides data[141] with the masked value byte 3.
                        if (chiptype == ChipType.Chip_ISA2020)
                        {
                            data[141] = refValue[3];
                        }
                    }
                }
            }
  
            #endregion

            #region 参数表扩展数据
            // data[149] is rebuilt from 0: 0x20 for closing the ghost signal plus 5 for negation,
            // so both together give 0x25.
            data[149] = 0;

            if (IsCloseGhostSignal == true)
            {
                data[149] = 0x20;
            }
            if (IsGhostSignalNegation == true)
            {
                data[149] += 5;
            }

            data[150] = SerialDecodeRepeatTimes;

            //驱动精细消鬼影操作
            if ((StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5042 && IsOpenClearBlankLine == true)
                    || ChipInherentProperty.IsSupportMBI5041BNewTiming(StandardLedModuleProp.DriverChipType)
                    )
            {
                // 0x05 is written for Chip_MBI5042 with clear-blank-line enabled or for chips with
                // the new MBI5041B timing. Otherwise nothing here writes data[151].
                data[151] = 0x5;
            }

            //驱动芯片自己可以控制消隐的芯片，不用IC打开消隐
            if (ChipInherentProperty.IsSupportDriverInterDeghostEnable(StandardLedModuleProp.DriverChipType))
            {
                // Chips whose driver handles de-ghosting itself get 0x05 in data[152].
                data[152] = 0x5;
            }
            else
            {
                data[152] = 0;
            }

            // data[153] starts at 0xff, so the result is 0xFE or 0xFF; FromArray only looks at bit
            // 0.
            if (LightFlashClose)
            {
                data[153] = (byte)(data[153] & 0xFE);
            }
            else
            {
                data[153] = (byte)(data[153] | 0x01);
            }

            switch (this.CabinetRotateAngle)
            {
                case RotateAngle.R_360:
                    data[155] = 0x00;
                    break;
                case RotateAngle.R_90:
                    data[155] = 0x01;
                    break;
                case RotateAngle.R_180:
                    data[155] = 0x02;
                    break;
                case RotateAngle.R_270:
                    data[155] = 0x03;
                    break;
                default:
                    data[155] = 0x00;
                    break;
            }

            // data[156] is 0x05 for MBI5042 or MY9262 enhancement, 0x08 for MBI5166 and 0xFF for
            // none; Gray10BitMode (high load) replaces all of these with 0x50.
            if (Mbi5042GrayEnhanced || My9262GrayEnhanced)
            {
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

            if (OperatingMode == ChipOperatingMode.Gray10BitMode)
            {
                data[156] = 0x50;
            }

            // The legacy fields feed ScanCorrectParams only while CorrectionThresholdStateNew is
            // false; otherwise ScanCorrectParams keeps its own values.
            if (!ScanCorrectParams.CorrectionThresholdStateNew)
            {
                ScanCorrectParams.CorrectionThresholdGamma_low_R = this.RedNoCorrectionThreshold;
                ScanCorrectParams.CorrectionThresholdGamma_low_G = this.GreenNoCorrectionThreshold;
                ScanCorrectParams.CorrectionThresholdGamma_low_B = this.BlueNoCorrectionThreshold;
                ScanCorrectParams.CorrectionThresholdGamma_low_VR = this.VirRedNoCorrectionThreshold;

                ScanCorrectParams.CorrectionCommCoef_R = this.RedNoCorrectionAttenuation;
                ScanCorrectParams.CorrectionCommCoef_G = this.GreenNoCorrectionAttenuation;
                ScanCorrectParams.CorrectionCommCoef_B = this.BlueNoCorrectionAttenuation;
                ScanCorrectParams.CorrectionCommCoef_VR = this.VirRedNoCorrectionAttenuation;
            }

            // Each threshold and coefficient is a 16-bit little-endian pair from data[157] to
            // data[172]; the default 2048 becomes 0x00, 0x08.
            data[157] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_R & 0xff);
            data[158] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_R >> 8);

            data[159] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_G & 0xff);
            data[160] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_G >> 8);

            data[161] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_B & 0xff);
            data[162] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_B >> 8);

            data[163] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_VR & 0xff);
            data[164] = (byte)(ScanCorrectParams.CorrectionThresholdGamma_low_VR >> 8);

            data[165] = (byte)(ScanCorrectParams.CorrectionCommCoef_R & 0xff);
            data[166] = (byte)(ScanCorrectParams.CorrectionCommCoef_R >> 8);

            data[167] = (byte)(ScanCorrectParams.CorrectionCommCoef_G & 0xff);
            data[168] = (byte)(ScanCorrectParams.CorrectionCommCoef_G >> 8);

            data[169] = (byte)(ScanCorrectParams.CorrectionCommCoef_B & 0xff);
            data[170] = (byte)(ScanCorrectParams.CorrectionCommCoef_B >> 8);

            data[171] = (byte)(ScanCorrectParams.CorrectionCommCoef_VR & 0xff);
            data[172] = (byte)(ScanCorrectParams.CorrectionCommCoef_VR >> 8);

            data[173] = (byte)(CtrlEndPoint & 0xff);
            data[174] = (byte)(CtrlEndPoint >> 8);

            // data[179] gets 0x02 for the new OE RAM, then bit 4 for DataGroup or bit 5 for Line
            // query mode; Byte mode adds nothing.
            if (IsNewOERamEnable == true)
            {
                data[179] = 0x02;
            }
            else
            {
                data[179] = 0x00;
            }

            if (LowGrayQuery == LowGrayQueryMode.DataGroup)
            {
                data[179] = (byte)(data[179] | 0x10);
            }
            else if (LowGrayQuery == LowGrayQueryMode.Line)
            {
                data[179] = (byte)(data[179] | 0x20);
            }

            data[180] = LowGrayCompensation;
            data[181] = AddrExtend;

            if (TwentyDataGroupEnable == true)
            {
                data[182] = 0x05;
            }
            else
            {
                data[182] = 0x00;
            }

            // Group swap is suppressed for an irregular cabinet without a common cabinet mode,
            // even when enabled.
            if (GroupSwapEnable == true && !(IsIrRegular == true && CommonIrCabinetMode == CommonIrCabinetType.None))
            {
                data[183] = 0x05;

            }
            else
            {
                data[183] = 0x00;

            }

            // At most 32 bytes, so data[184..215]; FromArray copies the same count back.
            Array.Copy(GroupSwapInfo, 0, data, 184, GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

            //低灰Ram是否打开
            if (IsLowGrayRamEnable == true)
            {
                data[216] = 0x05;
            }
            else
            {
                data[216] = 0;
            }

            // Gray depth 14, 13 or 12 adds 0x10, 0x20 or 0x30 to data[216], and other depths add
            // nothing. With the low-gray RAM on and depth 13 the byte is 0x25; FromArray reads
            // only the low nibble.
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

            //增加一个消影参数进去
            if (StandardLedModuleProp.DecType == DecodeType.HybridScanXYMXYN)
            {
                // Changes PreChargeTime itself for HybridScanXYMXYN before it is written to
                // data[217].
                PreChargeTime = 1;
            }

            data[217] = (byte)(PreChargeTime);

            // Each mode clears one bit of 0xff: bit 0 for MSB, bit 1 for LSB, bit 2 for no data
            // group. FromArray checks bits 0, 1 and 2 in that order, so all bits set reads as
            // Normal.
            data[218] = 0xff;

            if (DataGroupOutPutType == DataGroupOutPutMode.MsbInPut)
            {
                data[218] = (byte)(data[218] & 0xfe);
            }
            else if (DataGroupOutPutType == DataGroupOutPutMode.LsbInPut)
            {
                data[218] = (byte)(data[218] & 0xfd);
            }
            else if (DataGroupOutPutType == DataGroupOutPutMode.NoDataGroup)
            {
                data[218] = (byte)(data[218] & 0xfb);
            }
            else
            {
                data[218] = 0xff;

            }

            if (IsStarSwipPoint == true)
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

            // Serial color count and dots per color, then four 2-bit serial RGB codes packed like
            // data[92].
            data[221] = StandardLedModuleProp.SerialColorNum;
            data[222] = StandardLedModuleProp.SerialDotsNumPerColor;
            data[223] = (byte)((StandardLedModuleProp.SerialRGBCode[0]) | (StandardLedModuleProp.SerialRGBCode[1] << 2) | (StandardLedModuleProp.SerialRGBCode[2] << 4) | (StandardLedModuleProp.SerialRGBCode[3] << 6));

            data[232] = (byte)(LogicalShiftUnitNum & 0xff);
            data[233] = (byte)(LogicalShiftUnitNum >> 8);

            // Second register block, only for configs with a second register. It writes 8 bytes at
            // 234, or at 141 for the swapped chips, with the same masking steps as the first
            // block.
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseSecondRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigSecondDataStartIndex;


                        regBase.GetMaskSecondReg(out mask);

                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            regBase.GetMask(out mask);
                        }

                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        // For Chip_ICND2046 and Chip_ICND2047, mask bytes 4, 6, 8 and 10 get bits
                        // 3-4 (0x18) set when IsStarSwipPoint is true and cleared otherwise; 0xE7
                        // clears exactly those two bits.
                        if (chiptype == ChipType.Chip_ICND2046 || chiptype == ChipType.Chip_ICND2047)
                        {
                            if (IsStarSwipPoint)
                            {
                                mask[4] = (byte)((mask[4] & 0xE7) + 0x18);
                                mask[6] = (byte)((mask[6] & 0xE7) + 0x18);
                                mask[8] = (byte)((mask[8] & 0xE7) + 0x18);
                                mask[10] = (byte)((mask[10] & 0xE7) + 0x18);
                            }
                            else
                            {
                                mask[4] = (byte)((mask[4] & 0xE7));
                                mask[6] = (byte)((mask[6] & 0xE7));
                                mask[8] = (byte)((mask[8] & 0xE7));
                                mask[10] = (byte)((mask[10] & 0xE7));
                            }
                        }

                        regBase.RedGain = (ushort)RedGain;
                        regBase.GreenGain = (ushort)GreenGain;
                        regBase.BlueGain = (ushort)BlueGain;
                        regBase.VRedGain = (ushort)VRedGain;

                        byte[] refValue = regBase.ToBytesSecondReg();

                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            refValue = regBase.ToBytes();
                        }

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }
                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 234;

                        if (chiptype == ChipType.Chip_ICN2053 || chiptype == ChipType.Chip_ICN2050 ||
                            chiptype == ChipType.Chip_VOD5153 || chiptype == ChipType.Chip_ICND2163)
                        {
                            configStartPos = 141;
                        }

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 8; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }

            // Third register block: 8 bytes at data[113..120].
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseThirdRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigThirdDataStartIndex;

                        regBase.GetMaskThirdReg(out mask);

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        byte[] refValue = regBase.ToBytesThirdReg();

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }
                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 113;

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 8; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }

            // Special register block: 6 bytes at data[245..250].
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseSpecialRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigSpecialDataStartIndex;

                        regBase.GetMaskSpecialReg(out mask);

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        byte[] refValue = regBase.ToBytesSpecialReg();

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }
                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 245;

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 6; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }

            // Fourth register block: 6 bytes at data[338..343], or at 245 for the listed chips,
            // where it overwrites what the special block wrote. FromArray reads those chips'
            // fourth register from 245 as well.
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseFourRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigFourDataStartIndex;

                        regBase.GetMaskFourReg(out mask);

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        byte[] refValue = regBase.ToBytesFourReg();

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }

                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 338;

                        if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
                        {
                            configStartPos = 245;
                        }

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 6; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }

            // Chip_MBI5153 mirrors the first six third-register bytes from 113 into 245.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153)
            {
                int configStartPos = 245;
                int bannerconfigStartPos = 113;

                for (int i = 0; i < 6; i += 2)
                {
                    data[configStartPos + i] = data[bannerconfigStartPos + i];
                    data[configStartPos + i + 1] = data[bannerconfigStartPos + i + 1];

                }
            }

            // Fifth register block: 6 bytes at data[344..349].
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseFiveRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigFiveDataStartIndex;

                        regBase.GetMaskFiveReg(out mask);

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        byte[] refValue = regBase.ToBytesFiveReg();

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }

                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 344;

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 6; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }


            // Sixth register block: 6 bytes at data[350..355].
            if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType))
            {
                if (cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain)
                {
                    ChipType chiptype = StandardLedModuleProp.DriverChipType;
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this);

                    if (regBase != null && regBase.IsUseSixRegistor)
                    {
                        byte[] mask;

                        //根据配置，数据的起始位置
                        int configIndex = regBase.ConfigSixDataStartIndex;

                        regBase.GetMaskSixReg(out mask);

                        //根据配置，屏蔽不必要的位,如第一个寄存器里的前两个字节
                        for (int i = configIndex; i < mask.Length; i += 2)
                        {
                            mask[i] = (byte)(mask[i] & mask[1]);
                            mask[i + 1] = (byte)(mask[i + 1] & mask[2]);
                        }

                        byte[] refValue = regBase.ToBytesSixReg();

                        if (refValue != null)
                        {
                            for (int i = configIndex; i < refValue.Length; i += 2)
                            {
                                refValue[i] = (byte)(refValue[i] & refValue[1]);
                                refValue[i + 1] = (byte)(refValue[i + 1] & refValue[2]);
                            }

                        }
                        else
                        {
                            refValue = new byte[mask.Length];
                        }

                        int configStartPos = 350;

                        //根据配置，设置每个寄存器的位
                        for (int i = 0; i < 6; i += 2)
                        {
                            data[configStartPos + i] = (byte)(refValue[i + configIndex] | mask[i + configIndex]);
                            data[configStartPos + i + 1] = (byte)(refValue[i + configIndex + 1] | mask[i + configIndex + 1]);
                        }
                    }
                }
            }
            data[334] = this.RealBrightnessOf2053;
            data[336] = (byte)(TotalLightCdfResault & 0xff);
            data[337] = (byte)(TotalLightCdfResault >> 8);

            // The MBI5253 register config edits the table in place through ref, so any bytes it
            // touches override the generic values written above.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
            {
                ChipMBI5253RegistorConfig tempregistor = new ChipMBI5253RegistorConfig(StandardLedModuleProp.ScanType, GrayDepth, SubFields, IsClearGhost, ChipPropey as Chip5253RGBExtendPropety);
                tempregistor.UpdateScanBoardSendData(ref data);

                data[356] = ReduceHighContrast;

            }
            // Two channel-enable bytes at data[340..341].
            data[340] = StandardLedModuleProp.ChannelEnableData[0];
            data[341] = StandardLedModuleProp.ChannelEnableData[1];

            // data[359] is built from 0. For Chip_SUM2033, SUM2131, SUM2035 and SUM2135, bit 6 is
            // set when UsingBright is false and bit 7 when UsingSUM2033Gamma is true; bit 0
            // carries IsSetLowEffectGamma.
            data[359] = 0x00;

            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
                StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
            {
                if (!(ChipPropey as ChipSUM2033ExtendProperty).UsingBright)
                {
                    data[359] |= 0x40;  //打开Pwm功能
                }
                else
                {
                    data[359] &= 0xBF;  //关闭Pwm功能
                }
                if ((ChipPropey as ChipSUM2033ExtendProperty).UsingSUM2033Gamma)
                {
                    data[359] |= 0x80;
                }
                else
                {
                    data[359] &= 0x7F;
                }
            }
            if (IsSetLowEffectGamma == true)
            {
                data[359] |= 0x01;
            }
            else
            {
                data[359] &= 0xFE;
            }

            data[363] = (byte)(0x50 | CurrentPosition << 2 | CurrentPhase);

            data[357] = (byte)TinyAfterglowMoment;
            data[358] = (byte)TinyLineFeedMoment;

            data[369] = (byte)BrightPriorityMode;

            // Example: ABC delay enabled with time 3 gives 0x13.
            data[401] = ConvertABCDESignalDelayToByte(ABCSignalDelayEnable, DESignalDelayEnable, ABCDESignalDelayTime);

            // This decoder reuses data[44], overwriting RowChangePoint's low byte. Bits 0-2 hold
            // LineBlankVoltage up to 7 and bits 3-7 hold StartScan1, and a voltage above 7 puts
            // the excess in bits 6-7 of data[399]. Example: 9 gives 7 in data[44] and 2 << 6 =
            // 0x80 in data[399].
            if (StandardLedModuleProp.DecType == DecodeType.ShiftScanInput_Display_Settings)
            {
                data[44] = 0x00;
                data[399] = 0x00;

                if (LineBlankVoltage > 7)
                {
                    data[44] = (byte)((data[44] & 0xf8) | 0x07);

                    data[399] = (byte)((LineBlankVoltage - 7) << 6);
                }
                else
                {
                    data[44] = (byte)((data[44] & 0xf8) | (LineBlankVoltage & 0x07));
                }


                data[398] = StartScan2;
                // StartScan3 fills the low six bits of data[399] and keeps the voltage overflow
                // bits.
                data[399] = (byte)((data[399] & 0xC0) | StartScan3);                //xx00_0000
                data[400] = StartScan4;
                data[44] = (byte)((data[44] & 0x07) | ((StartScan1 & 0x1f) << 3));
            }

            if (StandardLedModuleProp.DecType == DecodeType.Back2Front128ScanCode)
            {
                data[400] = OddEvenScan;
            }

            // Without 22-bit support, data[412] is 0x05 or 0. With it the byte ends as 0x65
            // (22-bit on) or 0x64, which FromArray reads as ScanJitterWidth 6 with the low nibble
            // deciding the 22-bit flag.
            if (Support22BitModel == false)
            {
                if (Enable18BitModel == true)
                {
                    data[412] = 0x05;
                }
                else
                {
                    data[412] = 0x00;
                }
            }
            else
            {
                data[412] = (byte)(ScanJitterWidth << 4);
                if (Enable22BitModel == true)
                {
                    data[412] = 0x65;
                }
                else
                {
                    data[412] = 0x64;
                }
            }

            data[470] = (byte)RealPhysicalGroupNum;
            if (AutoCorrectLightUpload == true)
            {
                data[467] = 0x55;
            }
            else
            {
                data[467] = 0x05;
            }

            data[469] = 0;

            data[364] = this.ScannBdSubpixelVal;

            //屏参模拟值
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                // Chip_ICND2055 gets fixed values in three 3-pair register areas at 141, 234 and
                // 245, replacing whatever the register blocks wrote there.
                for (int i = 141; i < 141 + 6; i += 2)
                {
                    data[i] = 0xaa;
                    data[i + 1] = 0x00;
                };

                for (int i = 234; i < 234 + 6; i += 2)
                {
                    data[i] = 0xaa;
                    data[i + 1] = 0x01;
                };

                for (int i = 245; i < 245 + 6; i += 2)
                {
                    data[i] = 0x55;
                    data[i + 1] = 0x00;
                };
            }

            //设置6253 6253b 单点消除补偿电压
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253 || StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                // Chip_MBI5253 and Chip_MBI5253B swap the roles of data[100..101] and
                // data[219..220]: the generic compensation values move to 220 and 219, and the
                // 5253-specific ones take 100 and 101.
                data[219] = LowAshCompensationTwo;
                data[220] = LowAshCompensationOne;

                data[100] = LowAshCompensationOne5253;
                data[101] = LowAshCompensationTwo5253;

                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                {
                    if(IsOpenLowAshCompensation)
                    {
                        data[234] |= 0x1;
                        data[236] |= 0x1;
                        data[238] |= 0x1;
                    }
                    else
                    {
                        data[234] &= 0xFE;
                        data[236] &= 0xFE;
                        data[238] &= 0xFE;
                    }
                }
            }

            //自动复位5252
            data[422] = 0;

            // data[422..424] store hour, minute and interval with their decimal digits
            // reinterpreted as hex: 23:59 with auto reset gives 0x23 | 0x80 = 0xA3 and 0x59. An
            // interval of 150 parses as 0x150, and the byte cast keeps 0x50.
            if (AutoOrManual5252ResetSwitch == true) { data[422] |= 0x80; }
            else { data[422] &= 0x7F; }

            data[422] |= byte.Parse(Auto5252ResetTime.Hour.ToString(), System.Globalization.NumberStyles.HexNumber);
            data[423] = byte.Parse(Auto5252ResetTime.Minute.ToString(), System.Globalization.NumberStyles.HexNumber);
            data[424] = (byte)int.Parse(IntervalDate5252.ToString(), System.Globalization.NumberStyles.HexNumber);

            //直通模式
            if (EnableDirectMode)
            {
                data[367] = 0x05;
            }
            else
            {
                data[367] = 0;
            }

            // data[398] depends on the decoder. CommonScanCode packs EliminateMode above a 2-bit
            // potential (mode 1 with potential 3 gives 7), and HybridScanXYMXYN stores the mode
            // alone. Mode11_ScanCode, checked on the hardware-mapped clone, stores the shadow
            // level plus 8 when enhanced and 0x10 | level otherwise.
            if (this.StandardLedModuleProp.DecType == DecodeType.CommonScanCode)
            {
                data[398] = (byte)(this.EliminateMode << 2 | this.EliminatePotential);
            }
            else if (this.StandardLedModuleProp.DecType == DecodeType.HybridScanXYMXYN)
            {
                data[398] = (byte)(this.EliminateMode);
            }
            else if (temp.DecType == DecodeType.Mode11_ScanCode)
            {
                data[398] = 0;
                //水平宽度消隐（竞赛模式时有效）
                if (this.ShadowEliminationEnhancedEnable)
                {
                    data[398] &= 0;
                    data[398] = (byte)(data[398] | (this.ShadowEliminationPotentialLevel + 8));
                }
                else
                {
                    data[398] |= 0x10;
                    data[398] = (byte)(data[398] | this.ShadowEliminationPotentialLevel);
                }
            }

            data[360] = DisplayMode;

            data[368] = StandardLedModuleProp.ChipNumber;

            // With 22-bit support, data[304] and data[370] are cleared.
            if (this.Support22BitModel == true)
            {
                data[304] = 0;
                data[370] = 0;
            }

            #region 统一方式发送当前芯片类型的扩展
            // Library chips write their own extension bytes through ChipPropey.ToArray, which gets
            // this object and the table by ref and may overwrite any earlier value. Bytes written
            // after this point override the extension.
            if (_decorate.IsNewChip && ChipPropey != null)
            {
                ChipPropey.ToArray(this, ref data);
            }
            #endregion

            #region 统一方式发送当前译码芯片类型的扩展参数表(可用于下发一些State状态的控制等，仅限与242以上的屏表扩展区)
            if (_decodeChipDecorate.IsNewDecodeChip && DecodeChipParamExtendProp != null)
            {
                DecodeChipParamExtendProp.ToArray(this, ref data);
            }
            #endregion
            // Final data[251]: 1 or 2 for frame-time management in the low nibble, plus 0x10 for
            // high load, e.g. 0x11. FromArray checks for low nibble 1 and for bit 4.
            if (this.EnFrameTimeMgt == true)
            {
                data[251] = 0x1;
            }
            else
            {
                data[251] = 0x2;
            }

            if (IsSupportHighLoad == true)
            {
                data[251] = (byte)(data[251] | 0x10);
            }
            else
            {
                data[251] = (byte)(data[251] & 0x0F);
            }

            data[483] = (byte)RedBrightEx;
            data[484] = (byte)GreenBrightEx;
            data[485] = (byte)BlueBrightEx;
            if (this.IsCloseRgbMisalignment == true)
            {
                data[488] = 0;
            }
            else
            {
                data[488] = 0x05;
            }


            data[491] = (byte)this.RegGroupCnt;
            if (RegCgfMode == 1)
            {
                data[490] = 0x05;
            }
            else
            {
                data[490] = 0x00;
            }


            // Example: continuation 1, DrivedDclkMode 2 and LatchDclkMode 3 give 1 + 8 + 48 =
            // 0x39.
            data[493] = (byte)(this.DrivedDclkModeContinuation + (this.DrivedDclkMode << 2) + (this.LatchDclkMode << 4));


            data[458] = FirstGclkScanAdjust;
            data[425] = BadPointEn;
            data[402] = BadPointNum;
            data[492] = Driver24BitEn;

            // Keeps bit 7 of the chip gray byte written earlier, which FromArray reads back as
            // IsHighIC, and adds GrayDepth, e.g. 0x80 + 12 = 0x8C.
            data[473] = (byte)((data[473] & 0x80) + GrayDepth);

            data[508] = this.IOExtend;
            #endregion

            return data;
        }

        /// <summary>
        /// Looks up the gray-bit byte for the module's current chip in the first sheet of the .xlsx
        /// or .xls workbook at ConstValue.GrayBitFileInfo, read with NPOI. It returns defaultGray
        /// when the file is missing, the extension is neither, no row matches, or anything throws.
        /// In each data row, the second cell holds the chip code as hex text, a "1" in the fourth
        /// means use the default, the fifth holds a decimal value, and a "1" in the third adds
        /// 0x80.
        /// </summary>
        public byte GetGrayBit(ChipType DriverChipType, byte defaultGray)
        {
            if (File.Exists(ConstValue.GrayBitFileInfo) == false)
            {
                return defaultGray;
            }

            try
            {
                // Chip_MBI5359 counts from the other end: a default of 12 becomes 4.
                if (DriverChipType == ChipType.Chip_MBI5359)//5359特殊处理
                {
                    defaultGray = (byte)(16 - defaultGray);
                }

                string ExcelExtendName = Path.GetExtension(ConstValue.GrayBitFileInfo).ToLower();
                IWorkbook book;
                // The stream is opened for reading with ReadWrite sharing, so a workbook held open
                // elsewhere can still be read; the using block closes it on every return path.
                using (FileStream stream = new FileStream(ConstValue.GrayBitFileInfo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (ExcelExtendName == ".xlsx")
                    {
                        book = new XSSFWorkbook(stream);
                    }
                    else if (ExcelExtendName == ".xls")
                    {
                        book = new HSSFWorkbook(stream);
                    }
                    else
                    {
                        book = null;
                    }

                    if (book == null)
                    {
                        return defaultGray;
                    }

                    ISheet sheet = book.GetSheetAt(0);

                    // Row r + 1 is examined, which skips header row 0, through LastRowNum. A
                    // missing row or cell throws, and the catch below returns the default.
                    for (int r = 0; r < sheet.LastRowNum; r++)
                    {
                        // The chip code cell is parsed as hex: a numeric cell holding 42 gives the
                        // text "42" and the code 0x42 = 66, which is compared with the module's
                        // DriverChipType rather than the method argument.
                        int driverType = Convert.ToInt32(GetValueType(sheet.GetRow(r + 1).Cells[1]).ToString(), 16);

                        if ((int)StandardLedModuleProp.DriverChipType == driverType)
                        {
                            byte grayValue = 0;

                            if (GetValueType(sheet.GetRow(r + 1).Cells[3]).ToString() == "1")//引用默认值
                            {
                                grayValue = defaultGray;
                            }
                            else//反之则使用配置值
                            {
                                grayValue = (byte)int.Parse(GetValueType(sheet.GetRow(r + 1).Cells[4]).ToString());
                            }

                            // A "1" in the third cell sets bit 7 of the value, so 12 becomes 0x8C.
                            if (GetValueType(sheet.GetRow(r + 1).Cells[2]).ToString() == "1")
                            {
                                grayValue += 0x80;
                            }
                            return grayValue;
                        }
                    }

                    return defaultGray;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("HardwareConstruction:GetGrayBit:Tag:" + ex.Message + ":Ex:" + ex.StackTrace);
                return defaultGray;
            }
        }

        /// <summary>
        /// Returns the cell's value as its natural type (a numeric cell as a double, so 1 prints as
        /// "1"), null for a missing or blank cell, and the formula prefixed with "=" for other
        /// types. GetGrayBit calls ToString on the result, so a null here throws and ends in its
        /// catch.
        /// </summary>
        private object GetValueType(ICell cell)
        {
            if (cell == null)
                return null;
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
                default:
                    return "=" + cell.CellFormula;
            }
        }

        #region private method
        /// <summary>
        /// 根据其它参数值设置控制器的扫描方式多合一寄存器
        /// </summary>
        private void SetScanTypeInRegister()
        {
        }

        /// <summary>
        /// Packs the delay settings: bit 4 for ABC, or else bit 5 for DE (ABC wins when both are
        /// set), plus the delay time in the low bits. The time should stay within 0..15, because
        /// larger values carry into the flag bits.
        /// </summary>
        private byte ConvertABCDESignalDelayToByte(bool ABCSignalDelayEnable, bool DESignalDelayEnable, byte ABCDESignalDelayTime)
        {
            byte rsval = 0x00;
            if (ABCSignalDelayEnable)
            {
                rsval = 0x01;
                rsval = (byte)(rsval << 4);
                rsval += ABCDESignalDelayTime;
            }
            else if (DESignalDelayEnable)
            {
                rsval = 0x01;
                rsval = (byte)(rsval << 5);
                rsval += ABCDESignalDelayTime;
            }
            else
            {
                rsval = 0x00;
                rsval += ABCDESignalDelayTime;
            }
            return rsval;
        }

        /// <summary>
        /// 把整型数据转换成bytes数组，值小端模式
        /// </summary>
        /// <param name="data">传入的整型数据</param>
        /// <param name="converLen">转换字节长度</param>
        /// <returns></returns>
        private byte[] ConvertToBytes(int data, int converLen)
        {
            // Little-endian split: 4096 with converLen 2 gives 0x00, 0x10.
            byte[] datArr = new byte[converLen];

            for (int i = 0; i < converLen; i++)
            {
                datArr[i] = (byte)((data >> (8 * i)) & 0xff);
            }

            return datArr;
        }

        public byte[] GetLSGammatParameter()
        {
            // Three bytes: AshValue's low and high byte, then StepValue's low byte. AshValue 300
            // and StepValue 5 give 0x2C, 0x01, 0x05.
            byte[] data = new byte[3];

            data[0] = (byte)AshValue;
            data[1] = (byte)(AshValue >> 8);
            data[2] = (byte)StepValue;

            return data;
        }


        #endregion
        /// <summary>
        /// Decodes a parameter table into this object and returns false only when data is null or
        /// its length is outside 256..MAX_PARAMETER_TABLE_LEN. The chip type is decoded first
        /// because most later steps branch on it, and enum bytes not defined in their enum leave
        /// the field unchanged. Register bytes are parsed through the chip's register config, then
        /// the library chip and decoder extensions are rebuilt and read their own bytes.
        /// </summary>
        public bool FromArray(byte[] data)
        {
            if (data == null || data.Length < 256 || data.Length > MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            this.GammaValue = data[0];
            this.Brightness = data[1];
            this.RedBright = data[2];
            this.GreenBright = data[3];
            this.BlueBright = data[4];
            this.VRedBright = data[5];

            this.IOExtend = data[508];

            // 0x3F is exactly what ToArray writes when monitoring is off; any other byte counts as
            // on.
            if (data[6] == 0x3f)
                IsEnableMonitorRGB = false;
            else
                IsEnableMonitorRGB = true;

            for (int i = 0; i < this.MonitorRGBCode.Length; i++)
            {
                this.MonitorRGBCode[i] = (byte)((data[6] >> (i * 2)) & 0x3);
            }

            int tmp = data[7];
            if (Enum.IsDefined(typeof(ScreenDriveType), tmp))
                this.StandardLedModuleProp.ScreenDriveType = (ScreenDriveType)(Enum.Parse(typeof(ScreenDriveType), tmp.ToString()));

            // Bit 7 is dropped from the ratio.
            this.DclkHighRatio = (byte)(data[8] & 0x7F);

            tmp = data[9];
            if (Enum.IsDefined(typeof(DataDirectionType), tmp))
                this.StandardLedModuleProp.DataDirectType = (DataDirectionType)(Enum.Parse(typeof(DataDirectionType), tmp.ToString()));

            this.StandardLedModuleProp.ModulePixelCols = data[10];
            this.StandardLedModuleProp.ModulePixelRows = data[11];

            //取出高位
            if (data[12] < 255)
            {
                // A byte below 255 is a hardware chip code; it is mapped back to the real type
                // using DriverTypePro from data[103]. A byte of 255 means the real type is stored
                // as an offset in data[503..504]. Undefined codes clear IsSupportIC and keep the
                // current chip type.
                tmp = data[12];

                if (ChipTypeHelper.IsDefined(tmp))
                {
                    this.StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(tmp.ToString());
                    this.StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0f);
                    SyveTra.GigabitSystem.ChipMaker.CustomTransform.HWChipTypeToRealChipType(ref this.StandardLedModuleProp);
                }
                else
                {
                    IsSupportIC = false;
                }
            }
            else
            {
                // Inverse of ToArray's offset: 45 and 0 give 45 + 0 + 255 = 300.
                tmp = data[503] + (data[504] << 8) + 255;

                if (ChipTypeHelper.IsDefined(tmp))
                {
                    this.StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(tmp.ToString());
                }
                else
                {
                    IsSupportIC = false;
                }
            }

            // A fresh extension for the decoded chip. The register parsing below copies into it,
            // and it is replaced near the end if the chip is a library chip.
            this.ChipPropey = GetChipPropeyByChipType(this.StandardLedModuleProp.DriverChipType);

            tmp = data[13];
            if (Enum.IsDefined(typeof(ScanType), tmp))
                this.StandardLedModuleProp.ScanType = (ScanType)(Enum.Parse(typeof(ScanType), tmp.ToString()));

            tmp = data[14];
            if (Enum.IsDefined(typeof(OEPolarityType), tmp))
                this.StandardLedModuleProp.OEPolarity = (OEPolarityType)(Enum.Parse(typeof(OEPolarityType), tmp.ToString()));

            tmp = data[15];
            // DecodeTypePro is taken from data[103] before the hardware decoder code is mapped
            // back to the real decoder type.
            if (Enum.IsDefined(typeof(DecodeType), tmp))
            {
                this.StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xf0) >> 4);
                this.StandardLedModuleProp.DecType = (DecodeType)(Enum.Parse(typeof(DecodeType), tmp.ToString()));
                SyveTra.GigabitSystem.ChipMaker.CustomTransform.HWDecodeTypeToRealDecodeType(ref this.StandardLedModuleProp);
            }

            this.StandardLedModuleProp.DataGroup = data[16];
            int startindex = 17;
            // Unpacks four bytes into eight sequence entries, low nibble first.
            for (int i = 0; i < 4; i++)
            {
                this.StandardLedModuleProp.DataGroupSequence[i * 2] = (byte)(data[startindex + i] & 0x0f);
                this.StandardLedModuleProp.DataGroupSequence[i * 2 + 1] = (byte)((data[startindex + i] & 0xf0) >> 4);
            }

            this.ModuleCols = data[21];
            this.ModuleRows = data[22];

            this.Width = this.ConvertToInt(data, 23, 2);
            this.Height = this.ConvertToInt(data, 25, 2);
            this.PhysicalDataGroupNum = data[27];//物理数据组布局

            tmp = data[28];
            if (Enum.IsDefined(typeof(ModuleCascadeDiretion), tmp))
                this.ModCascadeType = (ModuleCascadeDiretion)(Enum.Parse(typeof(ModuleCascadeDiretion), tmp.ToString()));

            this.StandardLedModuleProp.TotalPointInTable = this.ConvertToInt(data, 29, 2);
            this.PointNumberPerDriver = this.ConvertToInt(data, 31, 2);
            if ((data[33] & 0x1) == 0x1)
            {
                IsIrRegular = true;
            }
            else
            {
                IsIrRegular = false;
            }

            tmp = (data[33] >> 4) & (0x0f);

            if (Enum.IsDefined(typeof(CommonIrCabinetType), tmp))
                this.CommonIrCabinetMode = (CommonIrCabinetType)(Enum.Parse(typeof(CommonIrCabinetType), tmp.ToString()));

            this.LogicalDataGroupNum = data[34];//逻辑数据组布局
            this.DriverFucntion = data[35];

            // All four mode flags are cleared first, so at most one ends up set and unknown codes
            // leave all of them false.
            this.IsDExtendMode = false;
            this.Is24DataGroup = false;
            this.Is28DataGroup = false;
            this.Is64DataGroup = false;

            if (data[36] == 0x01)
            {
                IsDExtendMode = true;
            }
            else if (data[36] == 0x02)
            {
                Is24DataGroup = true;
            }
            else if(data[36] == 0x12)
            {
                Is28DataGroup = true;
            }
            else if (data[36] == 0x03)
            {
                Is64DataGroup = true;
            }

            //兼容性修改
            bool redayForReadGammaDepth = (data[413] >> 4) == 0x05;
            // GammaDepth is trusted only when the high nibble of data[413] is 5 and bits 0-6 of
            // data[472] are within 10..24; otherwise it is reset to 18.
            int tmpGammaDepth = (data[472] & 0x7F);

            if (redayForReadGammaDepth && tmpGammaDepth >= 10 && tmpGammaDepth <= 24)
            {
                this.GammaDepth = (byte)tmpGammaDepth;
            }
            else
            {
                this.GammaDepth = 18;
            }

            // Bits 0-6 of data[473] within 10..16 give the gray depth. Otherwise data[37] is used,
            // which may carry the 18-bit +2 adjustment from ToArray.
            byte tmpOriginalGrayBit = (byte)(data[473] & 0x7F);//原本的灰度
            if (tmpOriginalGrayBit >= 10 && tmpOriginalGrayBit <= 16)
            {
                this.GrayDepth = tmpOriginalGrayBit;
            }
            else
            {
                this.GrayDepth = data[37];
            }

            tmp = data[38];
            // Same chip list as ToArray: 0x55 means Dot_Correction and leaves GrayMode untouched.
            // Other bytes split into GrayRealize (high nibble) and GrayMode (low nibble).
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A || StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A
               || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
               || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A
               || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
               || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
               || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237DS)
            {
                if (data[38] == 0x55)
                {
                    this.GrayRealize = GrayRealizeType.Dot_Correction;
                }
                else
                {
                    int tmp1 = tmp >> 4;
                    int tmp2 = tmp & 0xf;

                    if (Enum.IsDefined(typeof(GrayModeType), tmp2))
                        this.GrayMode = (GrayModeType)(Enum.Parse(typeof(GrayModeType), tmp2.ToString()));

                    if (Enum.IsDefined(typeof(GrayRealizeType), tmp1))
                        this.GrayRealize = (GrayRealizeType)(Enum.Parse(typeof(GrayRealizeType), tmp1.ToString()));
                }
            }
            else
            {
                int tmp1 = tmp >> 4;
                int tmp2 = tmp & 0xf;

                if (Enum.IsDefined(typeof(GrayModeType), tmp2))
                    this.GrayMode = (GrayModeType)(Enum.Parse(typeof(GrayModeType), tmp2.ToString()));

                if (Enum.IsDefined(typeof(GrayRealizeType), tmp1))
                    this.GrayRealize = (GrayRealizeType)(Enum.Parse(typeof(GrayRealizeType), tmp1.ToString()));
            }

            // Reverses ToArray's split; data[40] equal to exactly 1 also marks IsLightFrom1stGray.
            this.RefNumPerVs = (data[40] >> 1) * 0x100 + data[39];
            if (data[40] == 0x01)
            {
                IsLightFrom1stGray = true;
            }
            else
            {
                IsLightFrom1stGray = false;
            }

            tmp = data[41];
            this.StandardLedModuleProp.LineBias = tmp;
            this.BlankUnitNumPerScan = this.ConvertToInt(data, 42, 2);
            // For this decoder data[44] holds LineBlankVoltage and StartScan1, so RowChangePoint
            // is left unchanged. Overflow bits 6-7 of data[399] above 0 mean a voltage of 7 plus
            // that count, so 0x80 gives 9.
            if (StandardLedModuleProp.DecType == DecodeType.ShiftScanInput_Display_Settings)
            {
                if (((data[399] & 0xC0) >> 6) > 0)
                {
                    this.LineBlankVoltage = (byte)(((data[399] & 0xC0) >> 6) + 7);
                }
                else
                {
                    this.LineBlankVoltage = (byte)(data[44] & 0x07);
                }
                this.StartScan1 = (byte)((data[44] & 0xf8) >> 3);
                this.StartScan2 = (byte)(data[398] & 0x1f);
                this.StartScan3 = (byte)(data[399] & 0x3f);
                this.StartScan4 = (byte)(data[400] & 0x3f);
            }
            else
            {
                this.RowChangePoint = this.ConvertToInt(data, 44, 2);
            }

            if (StandardLedModuleProp.DecType == DecodeType.Back2Front128ScanCode)
            {
                OddEvenScan = data[400];
            }
            if ((data[46] & 0x1) == 0x1)
            {
                ABCDRollOver = true;
            }
            else
            {
                ABCDRollOver = false;
            }

            if ((data[46] & 0x4) == 0x4)
            {
                IsReverseScanOutput = true;
            }
            else
            {
                IsReverseScanOutput = false;
            }

            if (data[242] == 0xaa)
            {
                this.ScanSequenceAdjustEn = true;
            }
            else
            {
                this.ScanSequenceAdjustEn = false;
            }

            this.GclkNumPerScan = (ushort)(this.ConvertToInt(data, 47, 2));
            this.LightTimeRatio = data[49];
            this.ShiftUnitNum = this.ConvertToInt(data, 50, 2);
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI6023)
            {
                ShiftUnitNum -= 3;//6023再芯片延迟3个时钟转移位 
            }
            this.TotalUnitNum = this.ConvertToInt(data, 52, 2);
            this.LightTime = this.ConvertToInt(data, 54, 2);

            this.DclkUnitCycle = data[56];
            this.DclkPhase = data[57];
            this.DclkHigh = data[58];
            this.GCLKRate = data[59];
            this.GCLKPhase = data[60];
            this.GCLKDuty = data[61];
            this.SubFields = data[62];

            // Chip_ICND2055 keeps its subfield count in data[59], the byte ConvertDataAndProp
            // writes for that chip.
            if (this.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                this.SubFields = data[59];
            }

            startindex = 63;
            for (int i = 0; i < this.SubFieldPart.Length; i++)
            {
                this.SubFieldPart[i] = data[startindex + i];
            }

            startindex = 71;
            for (int i = 0; i < this.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                this.StandardLedModuleProp.RowsCtrlByDataGroup[i] = data[startindex + i];
            }

            // For Chip_FM6126, LatDelay is added back further down.
            this.TotalGclkUnitNumPerScan = (ushort)this.ConvertToInt(data, 79, 2);

            if ((data[81] & 0x1) == 1)
            {
                this.IsEnableCalibration = true;
            }
            else
            {
                this.IsEnableCalibration = false;
            }

            if ((data[81] & 0x2) == 2)
            {
                this.CorrectionMode = CorrectType.Dot_Correct_And_Module_Correct;
            }
            else
            {
                this.CorrectionMode = CorrectType.Dot_Correct;
            }

            if ((data[81] & 0x4) == 0x4)
            {
                this.IsChromaCorrentionLowGray = false;
            }
            else
            {
                this.IsChromaCorrentionLowGray = true;
            }

            // Bits 3 and 2 are inverted, matching ToArray.
            this.IsEnableBrightDarkLine = ((data[81] & 0x8) == 0x8) ? false : true;
            this.IsEnableTotalGrayScale = ((data[81] & 0x10) == 0x10);
            this.IsEnableModuleStandardAdj = ((data[81] & 0x20) == 0x20);
            this.IsEnableBlueAndWhite = ((data[81] & 0x40) == 0x40);
            this.IsEnablePAM = ((data[81] & 0x80) == 0x80);

            tmp = data[82];
            if (Enum.IsDefined(typeof(CoefficientSourceType), tmp))
                this.CoefSourceType = (CoefficientSourceType)(Enum.Parse(typeof(CoefficientSourceType), tmp.ToString()));

            tmp = data[83];
            if (Enum.IsDefined(typeof(ShowTypeWhenPortDisconnected), tmp))
                this.OfflineFrame = (ShowTypeWhenPortDisconnected)(Enum.Parse(typeof(ShowTypeWhenPortDisconnected), tmp.ToString()));

            startindex = 84;

            // Unpacks the scan-code bytes from data[84], low nibble first, into the existing
            // ScanABCDCode array.
            int scanintcodelen = this.StandardLedModuleProp.ScanABCDCode.Length / 2;//扫描代码序列
            for (int i = 0; i < scanintcodelen; i++)
            {
                this.StandardLedModuleProp.ScanABCDCode[i * 2] = (byte)(data[startindex + i] & 0xf);
                this.StandardLedModuleProp.ScanABCDCode[i * 2 + 1] = (byte)((data[startindex + i] & 0xf0) >> 4);
            }

            for (int i = 0; i < this.StandardLedModuleProp.RGBCode.Length; i++)
            {
                this.StandardLedModuleProp.RGBCode[i] = (byte)((data[92] >> (i * 2)) & 0x3);
            }

            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                (ChipPropey as Chip2053ExtendPropety).EnhancedMode = (byte)(data[95] & 0x3);

                if ((data[95] & 0x80) == 0x80)
                {
                    (ChipPropey as Chip2053ExtendPropety).EnhancedModeSwitch = true;
                }
                else
                {
                    (ChipPropey as Chip2053ExtendPropety).EnhancedModeSwitch = false;
                }
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
            {
                (ChipPropey as Chip2163ExtendPropety).EnhancedMode = (byte)(data[95] & 0x3);

                if ((data[95] & 0x80) == 0x80)
                {
                    (ChipPropey as Chip2163ExtendPropety).EnhancedModeSwitch = true;
                }
                else
                {
                    (ChipPropey as Chip2163ExtendPropety).EnhancedModeSwitch = false;
                }
            }
            
            // Every branch reads data[93..94]; only Chip_LS9960 stores the value elsewhere.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2150
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6363 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2153)
            {
                this.MaxGammaValue = this.ConvertToInt(data, 93, 2);
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                this.LS9960Data.MaxGamaValue = this.ConvertToInt(data, 93, 2);
            }
            else
            {
                this.MaxGammaValue = this.ConvertToInt(data, 93, 2);
            }

            if (ChipInherentProperty.IsDoubleLatChip(StandardLedModuleProp.DriverChipType))
            {
                if (GrayRealize == GrayRealizeType.SM16136_GrayEnhanced)
                {
                    LightTimeNum2 = this.ConvertToInt(data, 93, 2);
                }
            }

            LineScanTime = data[96];

            if (StandardLedModuleProp.DecType == DecodeType.ICND2028 || StandardLedModuleProp.DecType == DecodeType.ICND2024M)
            {
                BlankFinetuning = data[96];
            }

            this.ThreasholdOfPointDetect = data[97];

            if (data[98] == 0x1)
            {
                this.IsSymmetricalOutputMode = true;
            }
            else
            {
                this.IsSymmetricalOutputMode = false;
            }

            if (data[99] == 0x05)
            {
                this.IsOpenClearBlankLine = true;
            }
            else
            {
                this.IsOpenClearBlankLine = false;
            }

            this.LowAshCompensationOne = data[100];
            this.LowAshCompensationTwo = data[101];

            if (data[102] == 0xA0)
            {
                IsOpenLowAshCompensation = true;
            }
            else
            {
                IsOpenLowAshCompensation = false;
            }


            startindex = 99;

            // Only the exact marker 0xF5 means enabled.
            if (data[110] == 0xF5)
            {
                IsOpenSetGainValue = true;
            }
            else
            {
                IsOpenSetGainValue = false;
            }

            // DriverTypePro 1 marks chips that ToArray sent under another chip's code; they are
            // mapped back here.
            this.StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0f);
            this.StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xf0) >> 4);

            if (StandardLedModuleProp.DriverTypePro == 1)
            {
                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S)
                {
                    // Chip_ICN2038S with data[35] equal to 0x40 becomes Chip_ICND2046; anything
                    // else becomes Chip_FM6126, whose LatDelay from data[362] is added back (4086
                    // + 10 = 4096). ChipPropey is rebuilt for the new type.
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
                    // Chip_VOD5153 keeps the existing ChipPropey, since GetChipPropeyByChipType
                    // gives it the same Chip2163ExtendPropety class as Chip_ICND2163.
                    StandardLedModuleProp.DriverChipType = ChipType.Chip_VOD5153;
                }
            }

            if (data[121] == 5)
            {
                this.PowerOnBrightnessAdjustEn = true;
            }
            else
            {
                this.PowerOnBrightnessAdjustEn = false;
            }

            OpenEMCFunValue = data[122];
            SpecialFrameRate.StartRefNumPerVs = data[123];
            SpecialFrameRate.StartSubFields = data[124];
            SpecialFrameRate.EndRefNumPerVs = data[125];
            SpecialFrameRate.EndSubFields = data[126];


            if (data[127] == 5)
            {
                this.EnableEnhanceFirstScan = true;
            }
            else
            {
                this.EnableEnhanceFirstScan = false;
            }

            FirstScanCompensation = data[128];
            OtherScanCompenscation = data[129];
            // Any nonzero byte is cast to FrequencyType.
            if (data[130] > 0)
            {
                IsEnableOtherRefreshNumParams = true;
                FrequencyType = (FrequencyType)data[130];
            }
            else
            {
                IsEnableOtherRefreshNumParams = false;
                FrequencyType = FrequencyType._2400hz;
            }

            // data[243] is decoded only here: low nibble 5 marks a smart module, 6 or 7 local
            // data, and high nibble 5 a hub monitor.
            if ((data[243] & 0x0f) == 0x05)//灰度数据源:无线模块
            {
                this.IsConnectSmartModule = true;
            }
            else
            {
                this.IsConnectSmartModule = false;
            }

            if ((data[243] & 0x0f) == 0x06 || (data[243] & 0x0f) == 0x07)//灰度数据源:本地文件
            {
                this.IsNoSmartModule = true;
            }
            else
            {
                this.IsNoSmartModule = false;
            }

            if ((data[243] & 0xf0) == 0x50)//灰度数据源:显示监视器
            {
                this.IsConnectHubMonitor = true;
            }
            else
            {
                this.IsConnectHubMonitor = false;
            }

            if ((data[251] & 0x0f) == 0x01)
            {
                this.EnFrameTimeMgt = true;
            }
            else
            {
                this.EnFrameTimeMgt = false;
            }

            if ((data[251] & 0x10) == 0x10)
            {
                IsSupportHighLoad = true;
            }
            else
            {
                IsSupportHighLoad = false;
            }

            Array.Copy(data, 131, this.StandardLedModuleProp.StartPositionOfDataGroup, 0, this.StandardLedModuleProp.StartPositionOfDataGroup.Length);

            startindex = 141;

            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
                StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
            {
                startindex = 234;
            }

            // Register bytes are parsed only for supported chips that have current gain or the
            // configure-anyway exception, mirroring ToArray's first block.
            if (ChipInherentProperty.IsSupport(StandardLedModuleProp.DriverChipType))
            {
                ChipInherentProperty cinherProp = new ChipInherentProperty();

                if (cinherProp.ChipInherentPropertyDict.ContainsKey(StandardLedModuleProp.DriverChipType) && cinherProp.ChipInherentPropertyDict[StandardLedModuleProp.DriverChipType].IsSupportCurrentGain
                    || ChipInherentProperty.IsNoCurrentGainButConfig(StandardLedModuleProp.DriverChipType))
                {
                    // Here the factory takes only the chip type; the FromBytes calls below load
                    // the table bytes into the config.
                    ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(StandardLedModuleProp.DriverChipType);
                    // The default register bytes serve as the reference for the polarity checks;
                    // the swapped chips and the SM16237 types use the second register.
                    byte[] refValue = regBase.ToBytes();

                    if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                        || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                        || StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                    {
                        refValue = regBase.ToBytesSecondReg();
                    }

                    if (ChipInherentProperty.IsSupportInitiTheReg(StandardLedModuleProp.DriverChipType))
                    {
                        // A channel counts as positive (flag false) when its two bytes contain
                        // every bit of refValue[1] and refValue[2], which ToArray's OR of value
                        // and mask produces.
                        if (refValue != null)
                        {
                            //判断正负极性
                            if ((data[111] & refValue[1]) == ((refValue[1]) & 0xff) && (data[112] & refValue[2]) == ((refValue[2]) & 0xff))
                            {
                                RPositiveNegativeValue = false;
                            }
                            else
                            {
                                RPositiveNegativeValue = true;
                            }

                            if ((data[106] & refValue[1]) == ((refValue[1]) & 0xff) && (data[107] & refValue[2]) == ((refValue[2]) & 0xff))
                            {
                                GPositiveNegativeValue = false;
                            }
                            else
                            {
                                GPositiveNegativeValue = true;
                            }

                            if ((data[108] & refValue[1]) == ((refValue[1]) & 0xff) && (data[109] & refValue[2]) == ((refValue[2]) & 0xff))
                            {
                                BPositiveNegativeValue = false;
                            }
                            else
                            {
                                BPositiveNegativeValue = true;
                            }
                        }
                    }



                    // Each register gets a buffer of its configured length with the chip type in
                    // byte 0 and the table bytes at its configured start index: 8 bytes from 141,
                    // 234 and 113, and 6 bytes from 245, 344 and 350.
                    byte[] cfgParamDatas = new byte[regBase.ConfigDataLen];

                    byte[] cfgParamDatasSecondReg = new byte[regBase.ConfigSecondDataLen];

                    byte[] cfgParamDatasThirdReg = new byte[regBase.ConfigThirdDataLen];

                    byte[] cfgParamDatasFourReg = new byte[regBase.ConfigFourDataLen];

                    byte[] cfgParamDatasFiveReg = new byte[regBase.ConfigFiveDataLen];

                    byte[] cfgParamDatasSixReg = new byte[regBase.ConfigSixDataLen];

                    byte[] cfgParamDatasSpecialReg = new byte[regBase.ConfigSpecialDataLen];

                    cfgParamDatas[0] = (byte)StandardLedModuleProp.DriverChipType;
                    for (int i = 0; i < 8; i++)
                    {
                        cfgParamDatas[regBase.ConfigDataStartIndex + i] = data[141 + i];
                    }

                    cfgParamDatasSecondReg[0] = cfgParamDatas[0];
                    for (int i = 0; i < 8; i++)
                    {
                        cfgParamDatasSecondReg[regBase.ConfigSecondDataStartIndex + i] = data[234 + i];
                    }

                    cfgParamDatasThirdReg[0] = cfgParamDatas[0];
                    for (int i = 0; i < 8; i++)
                    {
                        cfgParamDatasThirdReg[regBase.ConfigThirdDataStartIndex + i] = data[113 + i];
                    }

                    cfgParamDatasSpecialReg[0] = cfgParamDatas[0];
                    cfgParamDatasFourReg[0] = cfgParamDatas[0];

                    for (int i = 0; i < 6; i++)
                    {
                        cfgParamDatasSpecialReg[regBase.ConfigSpecialDataStartIndex + i] = data[245 + i];

                        // For these chips the fourth register shares data[245..250] with the
                        // special register, which is where ToArray wrote it.
                        if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
                            StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135 || StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
                        {
                            cfgParamDatasFourReg[regBase.ConfigFourDataStartIndex + i] = data[245 + i];
                        }
                    }

                    cfgParamDatasFiveReg[0] = cfgParamDatas[0];
                    for (int i = 0; i < 6; i++)
                    {
                        cfgParamDatasFiveReg[regBase.ConfigFiveDataStartIndex + i] = data[344 + i];
                    }

                    cfgParamDatasSixReg[0] = cfgParamDatas[0];
                    for (int i = 0; i < 6; i++)
                    {
                        cfgParamDatasSixReg[regBase.ConfigSixDataStartIndex + i] = data[350 + i];
                    }

                    // The swapped chips and the SM16237 types load the first register here; their
                    // gains come from the second register below.
                    if (regBase.ConfigChipType == ChipType.Chip_ICN2053 || regBase.ConfigChipType == ChipType.Chip_ICN2050
                        || regBase.ConfigChipType == ChipType.Chip_SM16237 || regBase.ConfigChipType == ChipType.Chip_SM16237P
                        || regBase.ConfigChipType == ChipType.Chip_VOD5153 || regBase.ConfigChipType == ChipType.Chip_ICND2163)
                    {
                        regBase.FromBytes(cfgParamDatas);
                    }

                    if (regBase.IsUseThirdRegistor)
                    {
                        regBase.FromBytesThirdReg(cfgParamDatasThirdReg);
                    }

                    if (regBase.IsUseFourRegistor)
                    {
                        regBase.FromBytesFourReg(cfgParamDatasFourReg);
                    }

                    if (regBase.IsUseFiveRegistor)
                    {
                        regBase.FromBytesFiveReg(cfgParamDatasFiveReg);
                    }

                    if (regBase.IsUseSixRegistor)
                    {
                        regBase.FromBytesSixReg(cfgParamDatasSixReg);
                    }

                    if (regBase.IsUseSpecialRegistor)
                    {
                        regBase.FromBytesSpecialReg(cfgParamDatasSpecialReg);
                    }


                    // Gains are taken only when the relevant FromBytes call reports success;
                    // otherwise RedGain and the others keep their values. Multi-parse configs read
                    // both buffers in one call.
                    if (!regBase.IsMultiParseData)
                    {
                        if (regBase.ConfigChipType == ChipType.Chip_ICN2053 || regBase.ConfigChipType == ChipType.Chip_ICN2050 || regBase.ConfigChipType == ChipType.Chip_SM16237 || regBase.ConfigChipType == ChipType.Chip_SM16237P ||
                            regBase.ConfigChipType == ChipType.Chip_VOD5153 || regBase.ConfigChipType == ChipType.Chip_ICND2163)
                        {
                            if (regBase.FromBytesSecondReg(cfgParamDatasSecondReg))
                            {
                                RedGain = regBase.RedGain;
                                GreenGain = regBase.GreenGain;
                                BlueGain = regBase.BlueGain;
                                VRedGain = regBase.VRedGain;
                            }
                        }
                        else
                        {
                            if (regBase.FromBytes(cfgParamDatas))
                            {
                                RedGain = regBase.RedGain;
                                GreenGain = regBase.GreenGain;
                                BlueGain = regBase.BlueGain;
                                VRedGain = regBase.VRedGain;
                            }
                        }

                        if (regBase.IsUseSecondRegistor)
                        {
                            regBase.FromBytesSecondReg(cfgParamDatasSecondReg);
                        }
                    }
                    else if (regBase.FormMultiParseData(cfgParamDatas, cfgParamDatasSecondReg))
                    {
                        RedGain = regBase.RedGain;
                        GreenGain = regBase.GreenGain;
                        BlueGain = regBase.BlueGain;
                        VRedGain = regBase.VRedGain;
                    }
                    IsClearGhost = regBase.IsClearGhost;

                    IsLowAshOptimization = regBase.LowAshOptimization;

                    // Copies chip-specific settings from the register config into ChipPropey,
                    // which has to be the matching extension type created from the same chip type
                    // above.
                    if (regBase is ChipSCL8060RegistorConfig)
                    {
                        ChipSCL8060RegistorConfig tmpregBase = (ChipSCL8060RegistorConfig)regBase;

                        this.CurrentRange = tmpregBase.CurrentRange;
                        this.CurrentRisingTime = tmpregBase.CurrentRisingTime;
                    }
                    else if (regBase is ChipMY9269RegistorConfig)
                    {
                        ChipMY9269RegistorConfig tmpregBase = (regBase as ChipMY9269RegistorConfig);

                        this.RedSpeedType = tmpregBase.RedType;
                        this.GreenSpeedType = tmpregBase.GreenType;
                        this.BlueSpeedType = tmpregBase.BlueType;
                    }
                    else if (regBase is ChipMY9266RegistorConfig)
                    {
                        ChipMY9266RegistorConfig tmpregBase = (regBase as ChipMY9266RegistorConfig);

                        this.RedSpeedType = tmpregBase.RedType;
                        this.GreenSpeedType = tmpregBase.GreenType;
                        this.BlueSpeedType = tmpregBase.BlueType;
                    }
                    else if (regBase is ChipMY9366RegistorConfig)
                    {
                        (regBase as ChipMY9366RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipMY9366ExtendProperty));
                    }
                    else if (regBase is ChipMY9373RegistorConfig)
                    {
                        (regBase as ChipMY9373RegistorConfig).Chip9373Extend.CopyTo((ChipPropey as Chip9373ExtendPropety));
                    }
                    else if (regBase is ChipMBI5152RegistorConfig)
                    {
                        ChipMBI5152RegistorConfig tempregBase = (regBase as ChipMBI5152RegistorConfig);

                        tempregBase.RedChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).RedProperty);
                        tempregBase.BlueChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).BlueProperty);
                        tempregBase.GreenChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).GreenProperty);
                        tempregBase.VRedChip5152Extend.CopyTo((ChipPropey as Chip5152RGBVExtendPropey).VRedProperty);
                    }
                    else if (regBase is ChipMBI5252RegistorConfig)
                    {
                        ChipMBI5252RegistorConfig tempregBase = (regBase as ChipMBI5252RegistorConfig);

                        tempregBase.RedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
                        tempregBase.BlueChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
                        tempregBase.GreenChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
                        tempregBase.VRedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
                    }
                    else if (regBase is ChipMBI5153RegistorConfig)
                    {
                        ChipMBI5153RegistorConfig tempregBase = (regBase as ChipMBI5153RegistorConfig);

                        tempregBase.RedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).RedProperty);
                        tempregBase.BlueChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).BlueProperty);
                        tempregBase.GreenChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).GreenProperty);
                        tempregBase.VRedChip5153Extend.CopyTo((ChipPropey as Chip5153RGBVExtendPropey).VRedProperty);
                    }
                    else if (regBase is ChipMBI5051BRegistorConifg)
                    {
                        (regBase as ChipMBI5051BRegistorConifg).ChipExtend.CopyTo((ChipPropey as Chip5051BRGBVExtendPropey));
                    }
                    else if (regBase is ChipMY9348RegistorConfig)
                    {
                        (regBase as ChipMY9348RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip9348RGBVExtendPropey));
                    }
                    else if (regBase is ChipMY9748RegistorConfig)
                    {
                        (regBase as ChipMY9748RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip9748RGBVExtendPropey));
                    }
                    else if (regBase is ChipMBI5353RegistorConfig)
                    {
                        (regBase as ChipMBI5353RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip5353RGBVExtendPropey));
                    }
                    else if (regBase is ChipMBI5354RegistorConfig)
                    {
                        (regBase as ChipMBI5354RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip5354RGBVExtendPropey));
                    }
                    else if (regBase is ChipSM16159RegistorConfig)
                    {
                        (regBase as ChipSM16159RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip16159RGBExtendProperty));
                    }
                    else if (regBase is ChipSM16169sRegistorConfig)
                    {
                        (regBase as ChipSM16169sRegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip16169sRGBExtendProperty));
                    }
                    else if (regBase is ChipMBI5038RegistorConfig)
                    {
                        (regBase as ChipMBI5038RegistorConfig).Chip5038Extend.CopyTo((ChipPropey as ChipMBI5038RGBExtendProperty));
                    }
                    else if (regBase is ChipSM16027RegistorConfig)
                    {
                        (regBase as ChipSM16027RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSM16027ExtendProperty));
                    }
                    else if (regBase is ChipMBI5155RegistorConfig)
                    {
                        ChipMBI5155RegistorConfig tempregBase = (regBase as ChipMBI5155RegistorConfig);

                        tempregBase.RedChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).RedProperty);
                        tempregBase.BlueChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).BlueProperty);
                        tempregBase.GreenChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).GreenProperty);
                        tempregBase.VRedChip5155Extend.CopyTo((ChipPropey as Chip5155RGBVExtendPropey).VRedProperty);
                    }
                    else if (regBase is ChipSM16136RegistorConfig)
                    {
                        ChipSM16136RegistorConfig tempregBase = (regBase as ChipSM16136RegistorConfig);

                        tempregBase.BlueChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).BlueProperty);
                        tempregBase.RedChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).RedProperty);
                        tempregBase.GreenChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).GreenProperty);
                        tempregBase.VRedChip16136Extend.CopyTo((ChipPropey as ChipSM16136RGBExtendProperty).VRedProperty);
                    }
                    else if (regBase is ChipMY9221RegistorConfig)
                    {
                        (regBase as ChipMY9221RegistorConfig).RedExtendProperty.CopyTo((ChipPropey as ChipMY9221ExtendProperty));
                    }
                    else if (regBase is ChipMY9231RegistorConfig)
                    {
                        (regBase as ChipMY9231RegistorConfig).RedExtendProperty.CopyTo((ChipPropey as ChipMY9221ExtendProperty));
                    }
                    else if (regBase is ChipSM16158RegistorConfig)
                    {
                        (regBase as ChipSM16158RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSM16158ExtendProperty));
                    }
                    else if (regBase is ChipMY9862ARegistorConfig)
                    {
                        (regBase as ChipMY9862ARegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipMY9862RGBExtendProperty));
                    }
                    else if (regBase is ChipMY9862RegistorConfig)
                    {
                        (regBase as ChipMY9862RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipMY9862RGBExtendProperty));
                    }
                    else if (regBase is ChipTLC5929RegistorConfig)
                    {
                        (regBase as ChipTLC5929RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipTLC5929ExtendProperty));
                    }
                    else if (regBase is ChipSUM2130RegistorConfig)
                    {
                        (regBase as ChipSUM2130RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2030ExtendProperty));
                    }
                    else if (regBase is ChipSUM2030RegistorConfig)
                    {
                        (regBase as ChipSUM2030RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2030ExtendProperty));
                    }
                    else if (regBase is ChipMBI5043RegistorConfig)
                    {
                        (regBase as ChipMBI5043RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip5043RGBVExtendPropey));
                    }
                    else if (regBase is ChipMY9263RegistorConfig)
                    {
                        (regBase as ChipMY9263RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip9263RGBVExtendPropey));
                    }
                    else if (regBase is ChipSUM2032RegistorConfig)
                    {
                        (regBase as ChipSUM2032RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2032ExtendProperty));
                    }
                    else if (regBase is ChipSUM2131RegistorConfig)
                    {
                        (regBase as ChipSUM2131RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2033ExtendProperty));
                    }
                    else if (regBase is ChipSUM2035RegistorConfig)
                    {
                        (regBase as ChipSUM2035RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2033ExtendProperty));
                    }
                    else if (regBase is ChipSUM2135RegistorConfig)
                    {
                        (regBase as ChipSUM2135RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2033ExtendProperty));
                    }
                    else if (regBase is ChipSUM2033RegistorConfig)
                    {
                        (regBase as ChipSUM2033RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSUM2033ExtendProperty));
                    }
                    else if (regBase is ChipRT5924RegistorConfig)
                    {
                        (regBase as ChipRT5924RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipRT5924ExtendProperty));
                    }
                    else if (regBase is ChipTLC5958RegistorConfig)
                    {
                        (regBase as ChipTLC5958RegistorConfig).ChipTLC5958Extend.CopyTo((ChipPropey as ChipTLC5958ExtendProperty));
                    }
                    else if (regBase is ChipUSC9812RegistorConfig)
                    {

                    }
                    else if (regBase is ChipICN2038SRegistorConfig)
                    {
                        (regBase as ChipICN2038SRegistorConfig).Extend.CopyTo((ChipPropey as ChipICN2038SExtendProperty));
                    }
                    else if (regBase is ChipFM6126RegistorConfig)
                    {
                        (regBase as ChipFM6126RegistorConfig).Extend.CopyTo((ChipPropey as ChipFM6126ExtendProperty));
                    }
                    else if (regBase is ChipMY9866RegistorConfig)
                    {
                        (regBase as ChipMY9866RegistorConfig).Extend.CopyTo(ChipPropey as ChipMY9866ExtendProperty);
                    }
                    else if (regBase is ChipMY9866CommonRegistorConfig)
                    {
                        (regBase as ChipMY9866CommonRegistorConfig).Extend.CopyTo(ChipPropey as ChipMY9866ExtendProperty);
                    }
                    else if (regBase is ChipTLC59581RegistorConfig)
                    {
                        (regBase as ChipTLC59581RegistorConfig).ChipTLC59581Extend.CopyTo((ChipPropey as ChipTLC59581ExtendProperty));
                    }
                    else if (regBase is ChipSM16188BRegistorConfig)
                    {

                    }
                    else if (regBase is ChipSUM2017TRegistorConfig)
                    { 
                        (regBase as ChipSUM2017TRegistorConfig).Extend.CopyTo(ChipPropey as ChipSUM2017TExtendProperty);
                    }
                    else if (regBase is ChipTLC5948ARegistorConfig)
                    {
                        (regBase as ChipTLC5948ARegistorConfig).Extend.CopyTo((ChipPropey as ChipTLC5948AExtendProperty));
                    }
                    else if (regBase is ChipSUM2117RegistorConfig)
                    {
                        (regBase as ChipSUM2117RegistorConfig).Extend.CopyTo((ChipPropey as ChipSUM2117ExtendProperty));
                    }
                    else if (regBase is ChipSUM2017TDRegistorConfig)
                    {
                        (regBase as ChipSUM2017TDRegistorConfig).Extend.CopyTo((ChipPropey as ChipSUM2017TDExtendProperty));
                    }
                    else if (regBase is Chip2020RegistorConfig)
                    {
                        (regBase as Chip2020RegistorConfig).Extend.CopyTo((ChipPropey as Chip2020ExtendProperty));
                    }
                    else if (regBase is ChipSUM2028RegistorConfig)
                    {
                        (regBase as ChipSUM2028RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip2028RGBVExtendPropey));
                    }
                    else if (regBase is ChipMBI5124ARegistorConfig)
                    {
                        (regBase as ChipMBI5124ARegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5124RGBVExtendPropey);
                    }
                    else if (regBase is ChipMBI5124NewRegistorConfig)
                    {
                        (regBase as ChipMBI5124NewRegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5124RGBVExtendPropey);
                    }
                    else if (regBase is ChipMBI5125ARegistorConfig)
                    {
                        (regBase as ChipMBI5125ARegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5125RGBVExtendPropey);
                    }
                    else if (regBase is ChipMBI5125RegistorConfig)
                    {
                        (regBase as ChipMBI5125RegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5125RGBVExtendPropey);
                    }
                    else if (regBase is ChipFM6182RegistorConfig)
                    {
                        (regBase as ChipFM6182RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipFM6182RGBVExtendPropey));
                    }
                    else if (regBase is ChipMBI5124RegistorConfig)
                    {
                        (regBase as ChipMBI5124RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip5124RGBVExtendPropey));
                    }
                    else if (regBase is ChipSM16017SRegistorConfig)
                    {
                        (regBase as ChipSM16017SRegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSM16017SExtendProperty));
                    }
                    else if (regBase is ChipSM16207SRegistorConfig)
                    {
                        ChipSM16207SRegistorConfig tempregbase = (regBase as ChipSM16207SRegistorConfig);
                        tempregbase.ExtendProperty.CopyTo((ChipPropey as ChipSM16207SExtendProperty));

                    }
                    else if (regBase is ChipSM16237RegistorConfig)
                    {
                        ChipSM16237RegistorConfig tempregbase = (regBase as ChipSM16237RegistorConfig);
                        tempregbase.ExtendProperty.CopyTo((ChipPropey as ChipSM16237ExtendProperty));
                    }
                    else if (regBase is ChipSM16227RegistorConfig)
                    {
                        (regBase as ChipSM16227RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSM16227ExtendProperty));
                    }
                    else if (regBase is ChipMBI5266RegistorConfig)
                    {
                        (regBase as ChipMBI5266RegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5166RGBVExtendPropey);
                    }
                    else if (regBase is ChipMBI5166RegistorConfig)
                    {
                        (regBase as ChipMBI5166RegistorConfig).ExtendProperty.CopyTo(ChipPropey as Chip5166RGBVExtendPropey);
                    }
                    else if (regBase is ChipMBI5253RegistorConfig)
                    {
                        (regBase as ChipMBI5253RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip5253RGBExtendPropety));
                    }
                    else if (regBase is ChipMBI5253BRegistorConfig)
                    {
                        (regBase as ChipMBI5253BRegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip5253BRGBExtendPropety));
                    }
                    else if (regBase is ChipICN2053RegistorConfig)
                    {
                        (regBase as ChipICN2053RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip2053ExtendPropety));
                    }
                    else if (regBase is ChipMBI5359RegistorConfig)
                    {
                        (regBase as ChipMBI5359RegistorConfig).ExtendProperty.CopyTo((ChipPropey as Chip5359RGBExtendProperty));
                    }
                    else if (regBase is ChipICND2055RegistorConfig)
                    {
                        (regBase as ChipICND2055RegistorConfig).ChipExtend.CopyTo((ChipPropey as ChipICND2055RGBVExtendProperty));
                    }
                    else if (regBase is ChipICN2065RegistorConfig)
                    {
                        (regBase as ChipICN2065RegistorConfig).ChipExtend.CopyTo((ChipPropey as ChipICN2065RGBVExtendProperty));
                    }
                    else if (regBase is ChipICN2050RegistorConfig)
                    {
                        (regBase as ChipICN2050RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip2053ExtendPropety));
                    }
                    else if (regBase is ChipIT1505RegistorConfig)
                    {
                        (regBase as ChipIT1505RegistorConfig).ChipExtend.CopyTo((ChipPropey as ChipIT1505ExtendProperty));
                    }
                    else if (regBase is ChipICN2163RegistorConfig)
                    {
                        (regBase as ChipICN2163RegistorConfig).ChipExtend.CopyTo((ChipPropey as Chip2163ExtendPropety));
                    }
                    else if (regBase is ChipSM16359RegistorConfig)
                    {
                        (regBase as ChipSM16359RegistorConfig).ExtendProperty.CopyTo((ChipPropey as ChipSM16359RGBVExtendProperty));
                    }
                }
            }

            // Swap-error points are the low 5 bits of the R, G and B bytes. R is also stored as
            // the shared SwapErrorPoint, matching ToArray's DriverTypePro 1 path.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
            {
                byte svalue = (byte)(data[111] & 0x1f);
                byte gvalue = (byte)(data[106] & 0x1f);
                byte bvalue = (byte)(data[108] & 0x1f);

                (ChipPropey as ChipSM16237ExtendProperty).SwapErrorPoint = svalue;
                (ChipPropey as ChipSM16237ExtendProperty).GSwapErrorPoint = gvalue;
                (ChipPropey as ChipSM16237ExtendProperty).BSwapErrorPoint = bvalue;
                (ChipPropey as ChipSM16237ExtendProperty).RSwapErrorPoint = svalue;
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
            {
                (ChipPropey as Chip16169sRGBExtendProperty).RedProperty.FailureLEDEliminationGainLevel = (byte)(data[111] & 0x3f);
                (ChipPropey as Chip16169sRGBExtendProperty).GreenProperty.FailureLEDEliminationGainLevel = (byte)(data[106] & 0x3f);
                (ChipPropey as Chip16169sRGBExtendProperty).BlueProperty.FailureLEDEliminationGainLevel = (byte)(data[108] & 0x3f);
            }

            // High nibble 2 means the ghost signal is closed and low nibble 5 means negation; they
            // are read independently, as in 0x25.
            if ((data[149] >> 4) == 0x2)
            {
                IsCloseGhostSignal = true;
            }
            else
            {
                IsCloseGhostSignal = false;
            }

            if ((data[149] & 0xf) == 5)
            {
                IsGhostSignalNegation = true;
            }
            else
            {
                IsGhostSignalNegation = false;
            }

            SerialDecodeRepeatTimes = data[150];

            tmp = data[153];
            if ((tmp & 0x1) != 0)
            {
                LightFlashClose = false;
            }
            else
            {
                LightFlashClose = true;
            }
            tmp = data[155];
            if (tmp == 0x01)
            {
                CabinetRotateAngle = RotateAngle.R_90;
            }
            else if (tmp == 0x02)
            {
                CabinetRotateAngle = RotateAngle.R_180;
            }
            else if (tmp == 0x03)
            {
                CabinetRotateAngle = RotateAngle.R_270;
            }
            else
            {
                CabinetRotateAngle = RotateAngle.R_360;
            }

            // 0x08 and 0x50 leave the other enhancement flags as they were. Only unrecognized
            // bytes clear all of them and reset OperatingMode.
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
                OperatingMode = ChipOperatingMode.Gray10BitMode;
            }
            else
            {
                My9262GrayEnhanced = false;
                Mbi5042GrayEnhanced = false;
                Mbi5166GrayEnhanced = false;
                OperatingMode = ChipOperatingMode.Unknown;
            }

            // The legacy fields and ScanCorrectParams are both filled from data[157..172].
            this.RedNoCorrectionThreshold = (ushort)this.ConvertToInt(data, 157, 2);
            this.GreenNoCorrectionThreshold = (ushort)this.ConvertToInt(data, 159, 2);
            this.BlueNoCorrectionThreshold = (ushort)this.ConvertToInt(data, 161, 2);
            this.VirRedNoCorrectionThreshold = (ushort)this.ConvertToInt(data, 163, 2);

            this.RedNoCorrectionAttenuation = (ushort)this.ConvertToInt(data, 165, 2);
            this.GreenNoCorrectionAttenuation = (ushort)this.ConvertToInt(data, 167, 2);
            this.BlueNoCorrectionAttenuation = (ushort)this.ConvertToInt(data, 169, 2);
            this.VirRedNoCorrectionAttenuation = (ushort)this.ConvertToInt(data, 171, 2);

            byte[] TmpLow_Thres = new byte[8];

            Array.Copy(data, 157, TmpLow_Thres, 0, 8);

            ScanCorrectParams.SetLowThresholdInfo(TmpLow_Thres);

            byte[] TmpAtten = new byte[8];

            Array.Copy(data, 165, TmpAtten, 0, 8);

            ScanCorrectParams.SetCorrectionCommCoefInfo(TmpAtten);

            CtrlEndPoint = ConvertToInt(data, 173, 2);

            if ((data[179] & 0xf) != 0x2)
            {
                IsNewOERamEnable = false;
            }
            else
            {
                IsNewOERamEnable = true;
            }

            this.VedioMode = data[263];

            if (data[374] == 0x1)
            {
                FlashPTopology.FlashWriteSpeed = 6f;
            }
            else if (data[374] == 0x2)
            {
                FlashPTopology.FlashWriteSpeed = 1.5f;
            }
            else if (data[374] == 0x3)
            {
                FlashPTopology.FlashWriteSpeed = 0.75f;
            }
            else
            {
                FlashPTopology.FlashWriteSpeed = 3f;
            }

            // Bits 4-5 of data[179]: 0 gives Byte, 1 gives DataGroup, and 2 or 3 give Line.
            int querytype = (data[179] & 0x30) >> 4;

            if (querytype == 0)
            {
                LowGrayQuery = LowGrayQueryMode.Byte;
            }
            else if (querytype == 1)
            {
                LowGrayQuery = LowGrayQueryMode.DataGroup;
            }
            else
            {
                LowGrayQuery = LowGrayQueryMode.Line;
            }

            LowGrayCompensation = data[180];
            AddrExtend = data[181];

            if (data[182] == 0x05)
            {
                TwentyDataGroupEnable = true;
            }
            else
            {
                TwentyDataGroupEnable = false;
            }

            if (data[183] == 0x05)
            {
                this.GroupSwapEnable = true;
            }
            else
            {
                this.GroupSwapEnable = false;
            }

            Array.Copy(data, 184, GroupSwapInfo, 0, GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

            if ((data[216] & 0xf) == 5)
            {
                IsLowGrayRamEnable = true;
            }
            else
            {
                IsLowGrayRamEnable = false;
            }


            // Both bits 0 and 2 must be set, which the 0x05 marker satisfies.
            if ((data[252] & 0x5) == 0x5)
            {
                IsStarSwipPoint = true;
            }
            else
            {
                IsStarSwipPoint = false;
            }

            // The first cleared bit decides; all three bits set means Normal.
            if ((data[218] & 0x1) == 0)
            {
                this.DataGroupOutPutType = DataGroupOutPutMode.MsbInPut;
            }
            else if ((data[218] & 0x2) == 0)
            {
                this.DataGroupOutPutType = DataGroupOutPutMode.LsbInPut;
            }
            else if ((data[218] & 0x4) == 0)
            {
                this.DataGroupOutPutType = DataGroupOutPutMode.NoDataGroup;
            }
            else
            {
                this.DataGroupOutPutType = DataGroupOutPutMode.Normal;
            }

            this.ICNumber = data[261];
            // Read as a 16-bit little-endian value from data[150..151].
            this.ScanShiftForImageData = (ushort)(data[150] + (data[151] << 8));

            this.StandardLedModuleProp.ChannelEnableData[0] = data[340];
            this.StandardLedModuleProp.ChannelEnableData[1] = data[341];

            this.MBI515xDeltaT = data[219];
            this.MBI515xDhT = data[220];
            this.UnitIcCount = data[253];

            this.StandardLedModuleProp.SerialColorNum = data[221];
            this.StandardLedModuleProp.SerialDotsNumPerColor = data[222];
            for (int i = 0; i < this.StandardLedModuleProp.SerialRGBCode.Length; i++)
            {
                this.StandardLedModuleProp.SerialRGBCode[i] = (byte)((data[223] >> (i * 2)) & 0x3);
            }

            this.LogicalShiftUnitNum = this.ConvertToInt(data, 232, 2);
            this.PreChargeTime = data[217];

            // Nothing in the table refills this.
            IrCabinetProp = null;

            // Only for tables longer than 256 bytes. BrightPriorityMode keeps its value for bytes
            // other than 0x55 and 0xff.
            if (data.Length > 256)
            {
                this.TotalLightCdfResault = this.ConvertToInt(data, 336, 2);
                this.RealBrightnessOf2053 = data[334];

                if (data[369] == 0x55)
                {
                    BrightPriorityMode = PriorityMode.Graylevel;
                }
                else if (data[369] == 0xff)
                {
                    BrightPriorityMode = PriorityMode.Contrast;
                }
            }

            //MBI5253 专用，因为配置的较多，所以使用函数一次性赋值
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
            {
                // The MBI5253 register config reads its settings from the table into the
                // Chip5253RGBExtendPropety it was given.
                ChipMBI5253RegistorConfig tempregistor = new ChipMBI5253RegistorConfig(StandardLedModuleProp.ScanType, GrayDepth, SubFields, IsClearGhost, ChipPropey as Chip5253RGBExtendPropety);

                tempregistor.UpdateInfoByScanBoardData(data);

                this.ReduceHighContrast = data[356];
            }

            // Bit 6 set means UsingBright false and bit 7 set means UsingSUM2033Gamma true,
            // mirroring ToArray.
            if (ChipPropey is ChipSUM2033ExtendProperty)
            {
                ChipSUM2033ExtendProperty tempregistor = ChipPropey as ChipSUM2033ExtendProperty;

                if ((data[359] & 0x40) == 0x40)
                {
                    tempregistor.UsingBright = false;
                }
                else
                {
                    tempregistor.UsingBright = true;
                }

                if ((data[359] & 0x80) == 0x80)
                {
                    tempregistor.UsingSUM2033Gamma = true;
                }
                else
                {
                    tempregistor.UsingSUM2033Gamma = false;
                }
            }

            IsSetLowEffectGamma = ((data[359] & 0x01) == 0x01) ? true : false;

            // Position and phase are decoded the same way in both branches; only the flag depends
            // on the high nibble being 5.
            tmp = data[363];
            if (tmp >> 4 == 5)
            {
                IsStartDoubleLock = true;
                CurrentPosition = (tmp >> 2) & 0x03;
                CurrentPhase = tmp & 0x03;
            }
            else
            {
                IsStartDoubleLock = false;
                CurrentPosition = (tmp >> 2) & 0x03;
                CurrentPhase = tmp & 0x03;
            }

            AutoCorrectLightUpload = data[467] == 0x55;
            this.ScannBdSubpixelVal = data[364];
            TinyAfterglowMoment = data[357];
            TinyLineFeedMoment = data[358];

            if (((data[401] >> 4) & 0x01) == 1)
            {
                ABCSignalDelayEnable = true;
            }
            else
            {
                ABCSignalDelayEnable = false;
            }

            if (((data[401] >> 5) & 0x01) == 1)
            {
                DESignalDelayEnable = true;
            }
            else
            {
                DESignalDelayEnable = false;
            }

            ABCDESignalDelayTime = (byte)(data[401] & 0x0f);

            // Example: 0x65 gives width 6 and, since that is nonzero, Enable22BitModel true; 0x05
            // gives width 0 and Enable18BitModel true.
            ScanJitterWidth = (byte)((data[412] & 0x70) >> 4);
            if (ScanJitterWidth == 0)
            {
                Enable18BitModel = ((data[412] & 0x0f) == 0x05);
                Enable22BitModel = false;
            }
            else
            {
                Enable22BitModel = ((data[412] & 0x0f) == 0x05);
                Enable18BitModel = false;
            }

            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253 || StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                {
                    if ((data[234] & 0x1) == 0x1)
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

            // Chip_MY9866_Common keeps its IC count in data[362] instead of data[261].
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common)
            {
                ICNumber = data[362];
            }

            if ((data[422] & 0x80) == 0)
            {
                AutoOrManual5252ResetSwitch = false;
            }
            else
            {
                AutoOrManual5252ResetSwitch = true;
            }
            // Hour and minute were stored as hex digits. Out-of-range bytes clamp to 23 or 59, and
            // the rest go through HxToDx: 0xA3 masks to 0x23 = 35, which prints as "23" and gives
            // 23.
            int hour = 0;
            int minute = 0;
            if ((data[422] & 0x7F) > 35 || (data[422] & 0x7F) < 0)
            {
                hour = 23;
            }
            else
            {
                hour = HxToDx((byte)(data[422] & 0x7F));
            }
            if (data[423] > 89 || data[423] < 0)
            {
                minute = 59;
            }
            else
            {
                minute = this.HxToDx(data[423]);
            }
            // The date and seconds are fixed; only hour and minute come from the table.
            Auto5252ResetTime = new DateTime(2017, 1, 1, hour, minute, 1);
            if (data[424] < 0)
            {
                IntervalDate5252 = 0;
            }
            else
            {
                IntervalDate5252 = ChipInherentProperty.HxToDx(data[424]) ;
            }

            if (data[367] == 0x05)
            {
                EnableDirectMode = true;
            }
            else
            {
                EnableDirectMode = false;
            }


            this.M1TranCntNum = data[322];
            this.M2TranCntNum = data[323];

            this.RealPhysicalGroupNum = data[470];

            // ChipLibVersion and ChipRamTableVersion are both set to the latest library version
            // known for the chip, not to a version taken from the table.
            byte chipLibVersion = 0;

            //根据当前芯片类型自动匹配当前配置lib库版本号
            ChipVersionManagement.GetLatestChipLibVersion(this.StandardLedModuleProp.DriverChipType, out chipLibVersion);
            this.ConfigFileVersion.ChipLibVersion = chipLibVersion;

            byte tempLibVer = 0;
            ChipVersionManagement.GetLatestChipLibVersion(this.StandardLedModuleProp.DriverChipType, out tempLibVer);
            this.ConfigFileVersion.ChipRamTableVersion = tempLibVer;

            // With that version, a library chip gets a new extension object that replaces the one
            // filled above. When IsUseNewModule is set, it reads its own bytes through FromArray
            // with a ref to this object, so it can also set fields here.
            _decorate = new ScanBoardPropertyDecorate(this.StandardLedModuleProp.DriverChipType, this.ConfigFileVersion.ChipLibVersion);

            ScanBoardProperty property = this;
            if (_decorate.IsNewChip)
            {
                this.ChipPropey = _decorate.ChipExtendPropeyNew;
                if (this.ChipPropey != null && ChipPropey.IsUseNewModule)
                {
                    this.ChipPropey.FromArray(data, ref property);
                }
            }
     
            // The decoder extension is rebuilt from the decoded DecType and reads its own bytes
            // when it is a new decoder type.
            _decodeChipDecorate = new DecodeChipParamDecorate(StandardLedModuleProp.DecType);
            DecodeChipParamExtendProp = _decodeChipDecorate.DecodeChipParamProp;
            if (DecodeChipParamExtendProp != null && DecodeChipParamExtendProp.IsNewDecodeType)
            {
                DecodeChipParamExtendProp.FromArray(data, ref property);
            }
            // Default split of data[398]: mode in bits 2-3 and potential in bits 0-1.
            // HybridScanXYMXYN takes the whole byte as the mode. Mode19_ScanCode uses bit 1 for
            // the mode (0 is mapped to 2) and bits 2-5 for the start position.
            int tmp398 = data[398];
            this.EliminateMode = (tmp398 >> 2) & 0x3;
            this.EliminatePotential = tmp398 & 0x3;

            if (this.StandardLedModuleProp.DecType == DecodeType.HybridScanXYMXYN)
            {
                this.EliminateMode = tmp398;
            }
            else if (this.StandardLedModuleProp.DecType == DecodeType.CommonScanCode)
            {
                this.EliminateMode = (tmp398 >> 2) & 0x3;
                this.EliminatePotential = tmp398 & 0x3;
            }
            else if (this.StandardLedModuleProp.DecType == DecodeType.Mode19_ScanCode)
            {
                this.EliminateMode = (tmp398 >> 1) & 0x01;
                if (this.EliminateMode == 0)
                {
                    this.EliminateMode = 2;//水平宽度消隐
                }
                this.EliminatePotential = (tmp398 >> 2) & 0x0F;//消影起始位置调节  
            }
            //水平宽度消隐（竞赛模式时有效）
            if ((data[398] & 0x10) == 0x10)
            {
                // This decode runs for every decoder. Bit 4 set means not enhanced, with the level
                // in bits 0-2. Otherwise the low nibble minus 8 is the level, floored at 0, so
                // 0x0D gives enhanced with level 5.
                this.ShadowEliminationEnhancedEnable = false;
                this.ShadowEliminationPotentialLevel = (byte)(data[398] & 0x07);
            }
            else
            {
                this.ShadowEliminationEnhancedEnable = true;
                if ((data[398] & 0x0f) < 8)
                {
                    this.ShadowEliminationPotentialLevel = 0;
                }
                else
                {
                    this.ShadowEliminationPotentialLevel = (byte)((data[398] & 0x0f) - 8);
                }
            }


            this.DisplayMode = data[360];
            // Only the upper nibble is kept.
            this.RedBrightEx = (data[483] & 0xF0);
            this.GreenBrightEx = (data[484] & 0xF0);
            this.BlueBrightEx = (data[485] & 0xF0);

            // Only 0x05 means the misalignment handling is on.
            if (data[488] == 0x05)
            {
                IsCloseRgbMisalignment = false;
            }
            else
            {
                IsCloseRgbMisalignment = true;
            }


            this.RegGroupCnt = data[491];
            if ((data[490]) == 0x05)
            {
                this.RegCgfMode = 1;
            }
            else
            {
                this.RegCgfMode = 0;
            }

            // Three 2-bit fields, reversing ToArray's packing of data[493].
            this.DrivedDclkModeContinuation = (byte)(data[493] & 0x3);
            this.DrivedDclkMode = (byte)((data[493] & 0xc) >> 2);
            this.LatchDclkMode = (byte)((data[493] & 0x30) >> 4);



            this.FirstGclkScanAdjust = data[458];
            this.BadPointEn = data[425];
            this.BadPointNum = data[402];

            this.StandardLedModuleProp.ChipNumber = data[368];

            // Chip_MBI5125 and Chip_MBI5125A keep OEPlusWidth in data[362].
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125
                || StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
            {
                (ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth = data[362];
            }
            this.Driver24BitEn = data[492];
            // Bit 7 of data[473], the bit ToArray keeps from the chip gray byte.
            IsHighIC = ((byte)(data[473] >> 7)) == 1;
            return true;
        }


        /// <summary>
        /// 获取最大亮度百分比
        /// </summary>
        /// <param name="refNumPerVs">刷新频率</param>
        /// <param name="gclkNumPerScan">每次每行的GCLK数量</param>
        /// <param name="maxGammaValue">最大亮度值</param>
        /// <returns></returns>
        public float GetBrightPrecent(int refNumPerVs, int gclkNumPerScan, int maxGammaValue)
        {
            // The maxGammaValue argument is replaced by the last two RedGammaTable bytes, with the
            // high byte last.
            maxGammaValue = RedGammaTable[RedGammaTable.Length - 1] << 8 | RedGammaTable[RedGammaTable.Length - 2];

            //Gamma表最大值65535/刷新频率/GclkNumPerScan=>Gamma表当前质量的最大亮度 => 除以65535算出百分比
            float value = ((float)maxGammaValue * 512 / refNumPerVs / 65535);

            // Example: a peak of 65535 with refNumPerVs 512 gives 1.0, and with 1024 gives 0.5;
            // larger results are clamped to 1. With a positive peak, refNumPerVs 0 yields
            // infinity, which the clamp also turns into 1.
            if (value > 1)
            {
                value = 1;
            }

            return value;
        }



        /// <summary>
        /// 根据芯片型号，不同生成不同的配置文件.
        /// 此处判定条件必须按照其解析条件进行判定.以最少的条件来判定.
        /// </summary>
        /// <param name="data">以256位为开始的额外数组.比如数据0-255的数据</param>
        /// <returns></returns>
        private void ConvertDataAndProp(byte[] data, ref byte[] temp)
        {
            #region ICND2055
            // For Chip_ICND2055 with incoming table bytes, the DCLK count comes from data[79..80]
            // little-endian, and the GCLK rate comes from the clock formula (the defaults give 125
            // / 10 * 12 / (3 * 2) = 25). GclkNumFor2055 is derived from SubFields, and the gains
            // come from the extension's channel properties.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 && data != null)
            {
                this.DclkNumFor2055 = (data[80] << 8) + data[79];

                this.GCLKRate2055 = (float)((125 / ((double)this.DclkUnitCycle)) * this.GclkFreqP / (this.GclkFreqM * this.GclkFreqN));
                this.UpdateGclkNumPerScan();
                this.RedGain = (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Gain;
                this.GreenGain = (ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.Gain;
                this.BlueGain = (ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.Gain;
            }

            // With a temp buffer longer than 153 bytes, the chip's settings are pushed into it:
            // the refresh count at 39-40, subfields and P, M, N at 59-62, and the GCLK period at
            // 79-80.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 && temp != null && temp.Length > 153)
            {
                this.RedGain = (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Gain;
                this.GreenGain = (ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.Gain;
                this.BlueGain = (ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.Gain;

                temp[39] = (byte)(this.RefNumPerVs);//掉电保存问题
                temp[40] = (byte)((this.RefNumPerVs >> 8));//掉电保存问题


                temp[59] = (byte)this.SubFields;
                temp[60] = GclkFreqP;
                temp[61] = GclkFreqM;
                temp[62] = GclkFreqN;

                (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqP = this.GclkFreqP;
                (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqM = this.GclkFreqM;
                (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkFreqN = this.GclkFreqN;

                // DclkNumFor2055 is the largest DclkNumPerScanRegPart of the three channels plus
                // RowChangePoint: 100, 120 and 110 with RowChangePoint 3 give 123.
                int tempdclknum = (((ChipICND2055RGBVExtendProperty)this.ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICND2055RGBVExtendProperty)this.ChipPropey).GreenProperty.DclkNumPerScanRegPart
                    ? ((ChipICND2055RGBVExtendProperty)this.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICND2055RGBVExtendProperty)this.ChipPropey).GreenProperty.DclkNumPerScanRegPart);

                tempdclknum = tempdclknum > ((ChipICND2055RGBVExtendProperty)this.ChipPropey).BlueProperty.DclkNumPerScanRegPart
                    ? tempdclknum : ((ChipICND2055RGBVExtendProperty)this.ChipPropey).BlueProperty.DclkNumPerScanRegPart;


                this.DclkNumFor2055 = tempdclknum + this.RowChangePoint;

                this.GCLKRate2055 = (float)((125 / ((double)this.DclkUnitCycle)) * this.GclkFreqP / (this.GclkFreqM * this.GclkFreqN));

                // data is reassigned to a local two-byte buffer here; the caller's array is not
                // modified.
                data = ConvertToBytes(this.TotalGclkUnitNumPerScan, 2);//用于9下发行周期

                temp[79] = data[0];//掉电保存问题
                temp[80] = data[1];//掉电保存问题


                ChipICND2055RegistorConfig regBase = new ChipICND2055RegistorConfig(this.StandardLedModuleProp.ScanType, GrayDepth,
                    this.SubFields, this.IsClearGhost, this.ChipPropey as ChipICND2055RGBVExtendProperty);

                // Each channel's ThreeRegValue is a little-endian pair from third-register bytes
                // 3-10, red first.
                byte[] ConfigValue = regBase.ToBytesThirdReg();

                (ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.ThreeRegValue = (ushort)(ConfigValue[3] | (ConfigValue[4] << 8));
                (ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.ThreeRegValue = (ushort)(ConfigValue[5] | (ConfigValue[6] << 8));
                (ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.ThreeRegValue = (ushort)(ConfigValue[7] | (ConfigValue[8] << 8));
                (ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.ThreeRegValue = (ushort)(ConfigValue[9] | (ConfigValue[10] << 8));

                regBase.UpdataToRegValue();
            }
            #endregion

            #region ICN2065
            // ICN2065 follows the same pattern, but it takes GclkNumFor2055 and RefNumPerVs from
            // the red channel's GclkNum and Group_Num, and stores DclkNumFor2055 rather than
            // TotalGclkUnitNumPerScan in temp[79..80].
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 && data != null)
            {
                this.DclkNumFor2055 = (data[80] << 8) + data[79];

                this.GCLKRate2055 = (float)((125 / ((double)this.DclkUnitCycle)) * this.GclkFreqP / (this.GclkFreqM * this.GclkFreqN));

                this.GclkNumFor2055 = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum;

                this.RefNumPerVs = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num;

                this.RedGain = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Gain;
                this.GreenGain = (ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.Gain;
                this.BlueGain = (ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.Gain;
            }

            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 && temp != null && temp.Length > 153)
            {
                this.RedGain = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Gain;
                this.GreenGain = (ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.Gain;
                this.BlueGain = (ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.Gain;

                this.RefNumPerVs = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num;
                temp[39] = (byte)(this.RefNumPerVs);//掉电保存问题
                temp[40] = (byte)((this.RefNumPerVs >> 8));//掉电保存问题

                temp[60] = GclkFreqP;
                temp[61] = GclkFreqM;
                temp[62] = GclkFreqN;

                (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqP = this.GclkFreqP;
                (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqM = this.GclkFreqM;
                (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkFreqN = this.GclkFreqN;

                int tempdclknum = (((ChipICN2065RGBVExtendProperty)this.ChipPropey).RedProperty.DclkNumPerScanRegPart > ((ChipICN2065RGBVExtendProperty)this.ChipPropey).GreenProperty.DclkNumPerScanRegPart
                    ? ((ChipICN2065RGBVExtendProperty)this.ChipPropey).RedProperty.DclkNumPerScanRegPart : ((ChipICN2065RGBVExtendProperty)this.ChipPropey).GreenProperty.DclkNumPerScanRegPart);

                tempdclknum = tempdclknum > ((ChipICN2065RGBVExtendProperty)this.ChipPropey).BlueProperty.DclkNumPerScanRegPart
                    ? tempdclknum : ((ChipICN2065RGBVExtendProperty)this.ChipPropey).BlueProperty.DclkNumPerScanRegPart;


                this.DclkNumFor2055 = tempdclknum + this.RowChangePoint;

                this.GCLKRate2055 = (float)((125 / ((double)this.DclkUnitCycle)) * this.GclkFreqP / (this.GclkFreqM * this.GclkFreqN));

                temp[79] = (byte)(this.DclkNumFor2055);
                temp[80] = (byte)(this.DclkNumFor2055 >> 8);

                this.GclkNumFor2055 = (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum;

                ChipICN2065RegistorConfig regBase = new ChipICN2065RegistorConfig(this.StandardLedModuleProp.ScanType, GrayDepth,
                    this.SubFields, this.IsClearGhost, this.ChipPropey as ChipICN2065RGBVExtendProperty);

                byte[] ConfigValue = regBase.ToBytesThirdReg();

                (ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.ThreeRegValue = (ushort)(ConfigValue[3] | (ConfigValue[4] << 8));
                (ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.ThreeRegValue = (ushort)(ConfigValue[5] | (ConfigValue[6] << 8));
                (ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.ThreeRegValue = (ushort)(ConfigValue[7] | (ConfigValue[8] << 8));
                (ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.ThreeRegValue = (ushort)(ConfigValue[9] | (ConfigValue[10] << 8));

                regBase.UpdataToRegValue();
            }
            #endregion
        }


        /// <summary>
        /// 计算每行的GCLK数量
        /// </summary>
        private void UpdateGclkNumPerScan()
        {
            // 1024 is divided across the subfields: 4 subfields give 256, 1 gives 1020 instead of
            // 1024, and 0 throws DivideByZeroException, which is caught so 32 is used.
            try
            {
                if (this.SubFields == 1)
                {
                    this.GclkNumFor2055 = 1020;
                }
                else
                {
                    this.GclkNumFor2055 = (ushort)(1024 / this.SubFields);
                }
            }
            catch
            {
                this.GclkNumFor2055 = 32;
            }

            // The advanced-mode flags are switched off while GclkNum is written and then restored
            // from the red channel's value, so all three channels end with red's setting.
            if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                bool isadvancemode = (this.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode;
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = false;//保存原来的值
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = false;//保存原来的值
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = false;//保存原来的值

                (this.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum

                (this.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = isadvancemode;
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = isadvancemode;
                (this.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = isadvancemode;
            }
            else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                (this.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum
                (this.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum
                (this.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.GclkNum = (ushort)this.GclkNumFor2055;//更新GclkNum
            }

        }


        /// <summary>
        /// Reads a byte whose hex digits spell a decimal number: 0x23 (35) gives 23. Bytes whose
        /// low hex digit is A-F give the next multiple of ten above the high digit (0x1A..0x1F give
        /// 20), and 154 or more gives 99.
        /// </summary>
        private int HxToDx(byte data)
        {
            int temp = 0;
            if (data > 9 && data < 16)
            {
                temp = 10;
            }
            else if (data > 25 && data < 32)
            {
                temp = 20;
            }
            else if (data > 41 && data < 48)
            {
                temp = 30;
            }
            else if (data > 57 && data < 64)
            {
                temp = 40;
            }
            else if (data > 73 && data < 80)
            {
                temp = 50;
            }
            else if (data > 89 && data < 96)
            {
                temp = 60;
            }
            else if (data > 105 && data < 112)
            {
                temp = 70;
            }
            else if (data > 121 && data < 128)
            {
                temp = 80;
            }
            else if (data > 137 && data < 144)
            {
                temp = 90;
            }
            else if (data > 153 && data < 256)
            {
                temp = 99;
            }
            else
            {
                temp = int.Parse(data.ToString("x2"));
            }
            return temp;
        }

        #region object clone

        #region 深度拷贝
        /// <summary>
        ///  复制自身，兼容之前版本
        /// </summary>
        /// <returns>复制对象</returns>
        public object Clone()
        {
            // Copies into a fresh instance through CopyTo; the null return cannot occur here,
            // because CopyTo accepts any non-null ScanBoardProperty.
            ScanBoardProperty t = new ScanBoardProperty();
            if (!CopyTo(t))
            {
                return null;
            }
            return t;
        }

        /// <summary>
        /// 拷贝到指定对象
        /// </summary>
        /// <param name="obj">指定对象</param>
        /// <returns>是否成功</returns>
        public bool CopyTo(object obj)
        {
            // Returns false for null or a non-ScanBoardProperty, and true without copying when
            // given this object.
            if (obj == null) return false;
            if (!(obj is ScanBoardProperty)) return false;
            if (this == obj) return true;

            // Copies field by field into the target. Most arrays are duplicated, but NewGammaTable
            // and DecodeRAM end up as the same array on both sides. The source is also changed:
            // null or oversized gamma tables and null Frequency21 arrays are replaced on this
            // object before copying.
            ScanBoardProperty property = (ScanBoardProperty)obj;

            property.RCFGXVersion = this.RCFGXVersion;
            property.AutoOrManual5252ResetSwitch = this.AutoOrManual5252ResetSwitch;
            property.Auto5252ResetTime = this.Auto5252ResetTime;
            property.IntervalDate5252 = this.IntervalDate5252;

            property.VirtualMode = this.VirtualMode;

            property.ProgramVersion = this.ProgramVersion;
            property.ConfigFileVersion = this.ConfigFileVersion;
            property.TempOEValue = this.TempOEValue;

            property.ABCDRollOver = this.ABCDRollOver;
            property.AddrExtend = this.AddrExtend;

            property.ScanSequenceAdjustEn = this.ScanSequenceAdjustEn;

            property.BlankUnitNumPerScan = this.BlankUnitNumPerScan;

            property.BlueBright = this.BlueBright;
            property.BlueGain = this.BlueGain;

            property.ScanCorrectParams = this.ScanCorrectParams.IClone();

            property.IsChipSUM2117 = this.IsChipSUM2117;
            property.IsStartDoubleLock = this.IsStartDoubleLock;
            property.CurrentPosition = this.CurrentPosition;
            property.CurrentPhase = this.CurrentPhase;

            property.IsChipSUM2017TD = this.IsChipSUM2017TD;
            property.IsStartDoubleLock2017TD = this.IsStartDoubleLock2017TD;
            property.CurrentPosition2017TD = this.CurrentPosition2017TD;
            property.CurrentPhase2017TD = this.CurrentPhase2017TD;

            // A null or oversized source table is replaced here with an empty one of
            // GAMMAVALUE_COUNT bytes, which discards its contents, before the target gets a copy.
            if (this.BlueGammaTable == null || this.BlueGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.BlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            if (this.ExtendBlueGammaTable == null || this.ExtendBlueGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.ExtendBlueGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            property.BlueGammaTable = new byte[this.BlueGammaTable.Length];
            property.ExtendBlueGammaTable = new byte[this.ExtendBlueGammaTable.Length];

            Array.Copy(this.BlueGammaTable, 0, property.BlueGammaTable, 0, this.BlueGammaTable.Length);
            Array.Copy(this.ExtendBlueGammaTable, 0, property.ExtendBlueGammaTable, 0, this.ExtendBlueGammaTable.Length);

            property.Brightness = this.Brightness;
            property.CoefSourceType = this.CoefSourceType;
            property.BalnkStartTime = this.BalnkStartTime;
            property.CtrlEndPoint = this.CtrlEndPoint;
            property.OtherRefreshNumParams = new byte[this.OtherRefreshNumParams.Length];
            Array.Copy(this.OtherRefreshNumParams, property.OtherRefreshNumParams, this.OtherRefreshNumParams.Length);
            property.CurrentRisingTime = this.CurrentRisingTime;
            property.CurrentRange = this.CurrentRange;

            property.CommonIrCabinetMode = this.CommonIrCabinetMode;

            // Nested objects are copied with their own CopyTo into the target's existing
            // instances.
            this.LS9917Data.CopyTo(property.LS9917Data);
            this.LS9918Data.CopyTo(property.LS9918Data);
            this.LS9919Data.CopyTo(property.LS9919Data);
            this.LS9920Data.CopyTo(property.LS9920Data);
            this.LS9926Data.CopyTo(property.LS9926Data);
            this.LS9929Data.CopyTo(property.LS9929Data);
            this.LS9930Data.CopyTo(property.LS9930Data);
            this.LS9935Data.CopyTo(property.LS9935Data);
            this.LS9960Data.CopyTo(property.LS9960Data);
            this.LS9961Data.CopyTo(property.LS9961Data);

            property.UnitIcCount = this.UnitIcCount;
      
            this.FlashPTopology.CopyTo(property.FlashPTopology);

            this.SpecialFrameRate.CopyTo(property.SpecialFrameRate);
            this.StandardLedModuleProp.CopyTo(property.StandardLedModuleProp);
            this.CabinetInfo.CopyTo(property.CabinetInfo);
            this.DecodeParamCBB.CopyTo(property.DecodeParamCBB);
            property.LS9918orSC6618Flag = this.LS9918orSC6618Flag;
            property.ICNumber = this.ICNumber;
            property.ScanShiftForImageData = this.ScanShiftForImageData;

            //复制扩展属性,起判断作用
            if (property.DecodeChipParamExtendProp == null)
            {
                // A missing target extension is created from the decoder type mapped through
                // HardwareStoredDecodeLogic.GetMarksDecodeChip. GetDecodeChipProp also replaces
                // this object's _decodeChipDecorate.
                property.DecodeChipParamExtendProp = GetDecodeChipProp(HardwareStoredDecodeLogic.GetMarksDecodeChip(this.StandardLedModuleProp.DecType));
            }

            // If the two types still differ, the target's extension is rebuilt from the unmapped
            // DecType, so the CopyTo below copies between matching types. When the source has
            // none, the target's is cleared.
            if (this.DecodeChipParamExtendProp != null && property.DecodeChipParamExtendProp != null && property.DecodeChipParamExtendProp.GetType() != this.DecodeChipParamExtendProp.GetType())
            {
                property.DecodeChipParamExtendProp = GetDecodeChipProp(this.StandardLedModuleProp.DecType);
            }

            if (this.DecodeChipParamExtendProp != null)
            {
                this.DecodeChipParamExtendProp.CopyTo(property.DecodeChipParamExtendProp);
            }
            else
            {
                property.DecodeChipParamExtendProp = null;
            }

            if (property.ChipPropey == null)
            {
                // The target's chip extension is created or replaced until its type matches the
                // source's. When GetChipPropeyByChipType has no class for the chip,
                // ChipDataMaker.GetExtendProperty is tried next.
                property.ChipPropey = GetChipPropeyByChipType(this.StandardLedModuleProp.DriverChipType);
            }

            if (this.ChipPropey != null && property.ChipPropey != null && property.ChipPropey.GetType() != this.ChipPropey.GetType())
            {
                property.ChipPropey = GetChipPropeyByChipType(this.StandardLedModuleProp.DriverChipType);
            }

            if (property.ChipPropey == null)
            {
                property.ChipPropey = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetExtendProperty(this.StandardLedModuleProp.DriverChipType);
            }


            if (this.ChipPropey != null)
            {
                this.ChipPropey.CopyTo(property.ChipPropey);

              
                // RegGoups is duplicated after CopyTo so the target gets its own array.
                if (this.ChipPropey.RegGoups != null && property.ChipPropey != null)
                {
                    property.ChipPropey.RegGoups = new byte[this.ChipPropey.RegGoups.Length];
                    Array.Copy(this.ChipPropey.RegGoups, property.ChipPropey.RegGoups, property.ChipPropey.RegGoups.Length);
                }

            }
            else
            {
                property.ChipPropey = null;
            }
            // The auto refresh-rate parameters are copied only when both sides already have them;
            // the target's object is never created here.
            if (this.ChipAutoAdjustRefreshRateParam != null && property.ChipAutoAdjustRefreshRateParam != null)
            {
                this.ChipAutoAdjustRefreshRateParam.CopyTo(property.ChipAutoAdjustRefreshRateParam);
            }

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

            property.MBI515xDeltaT = this.MBI515xDeltaT;
            property.MBI515xDhT = this.MBI515xDhT;
            property.GammaValue = this.GammaValue;
            property.IsSetLowEffectGamma = this.IsSetLowEffectGamma;
            property.LowGray = this.LowGray;
            property.LowGrayXbitClose = this.LowGrayXbitClose;
            property.LowGrayXbitOpen = this.LowGrayXbitOpen;
            property.LowPayXbitClose = this.LowPayXbitClose;
            property.LowPayXbitOpen = this.LowPayXbitOpen;
            property.GammaDepth = this.GammaDepth;
            property.ScanJitterWidth = this.ScanJitterWidth;
            property.isSupportMulticolorGamma = this.isSupportMulticolorGamma;
            property.GCLKDuty = this.GCLKDuty;
            property.GclkNumPerScan = this.GclkNumPerScan;
            property.GCLKRate2055 = this.GCLKRate2055;
            property.GCLKPhase = this.GCLKPhase;
            property.GCLKRate = this.GCLKRate;
            property.GhostRemoveType = this.GhostRemoveType;
            property.GrayDepth = this.GrayDepth;
            property.GrayMode = this.GrayMode;
            property.GrayRealize = this.GrayRealize;
            property.GreenBright = this.GreenBright;
            property.GreenGain = this.GreenGain;
            property.IOExtend = this.IOExtend;

            if (this.GreenGammaTable == null || this.GreenGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.GreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            if (this.ExtendGreenGammaTable == null || this.ExtendGreenGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.ExtendGreenGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            property.GreenGammaTable = new byte[this.GreenGammaTable.Length];
            property.ExtendGreenGammaTable = new byte[this.ExtendGreenGammaTable.Length];

            Array.Copy(this.GreenGammaTable, 0, property.GreenGammaTable, 0, this.GreenGammaTable.Length);
            Array.Copy(this.ExtendGreenGammaTable, 0, property.ExtendGreenGammaTable, 0, this.ExtendGreenGammaTable.Length);

            property.Height = this.Height;
            property.IncAddrPerDrive = this.IncAddrPerDrive;
            property.IsEnableCalibration = this.IsEnableCalibration;
            property.IsEnableBrightDarkLine = this.IsEnableBrightDarkLine;
            property.IsEnableTotalGrayScale = this.IsEnableTotalGrayScale;
            property.IsEnableModuleStandardAdj = this.IsEnableModuleStandardAdj;
            property.IsEnableBlueAndWhite = this.IsEnableBlueAndWhite;
            property.IsEnablePAM = this.IsEnablePAM;
            property.IsIrRegular = this.IsIrRegular;
            property.IsLightFrom1stGray = this.IsLightFrom1stGray;
            property.LineScanTime = this.LineScanTime;
            property.IsSM5266Decode = this.IsSM5266Decode;
            property.Is24DataGroup = this.Is24DataGroup;
            property.Is28DataGroup = this.Is28DataGroup;
            property.IsClearGhost = this.IsClearGhost;
            property.IsEnableMonitorRGB = this.IsEnableMonitorRGB;
            property.IsLowGrayRamEnable = this.IsLowGrayRamEnable;
            property.IsNewOERamEnable = this.IsNewOERamEnable;
            property.IsEnableOtherRefreshNumParams = this.IsEnableOtherRefreshNumParams;
            property.FrequencyType = this.FrequencyType;
            property.IsReverseScanOutput = this.IsReverseScanOutput;
            property.IsGhostSignalNegation = this.IsGhostSignalNegation;
            property.IsCloseGhostSignal = this.IsCloseGhostSignal;
            property.IsEnableTranCntNum = this.IsEnableTranCntNum;
            property.IsOpenProtection = this.IsOpenProtection;
            property.IsLowAshOptimization = this.IsLowAshOptimization;

            property.LEDCtrlStatus = this.LEDCtrlStatus;
            property.LightTime = this.LightTime;
            property.LightTimeNum2 = this.LightTimeNum2;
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
            property.LowAshCompensationOne5253 = this.LowAshCompensationOne5253;
            property.LowAshCompensationTwo5253 = this.LowAshCompensationTwo5253;

            property.ReduceHighContrast = this.ReduceHighContrast;

            property.PowerOnBrightnessAdjustEn = this.PowerOnBrightnessAdjustEn;
            property.OpenEMCFunValue = this.OpenEMCFunValue;
            property.OpenEMCFunValue1 = this.OpenEMCFunValue1;
            property.OpenEMCFunValue2 = this.OpenEMCFunValue2;
            property.OperatingMode = this.OperatingMode;

            property.GPositiveNegativeValue = this.GPositiveNegativeValue;
            property.BPositiveNegativeValue = this.BPositiveNegativeValue;
            property.RPositiveNegativeValue = this.RPositiveNegativeValue;

            property.IsSupportHighLoad = this.IsSupportHighLoad;
            property.IsOpenSetGainValue = this.IsOpenSetGainValue;

            property.TotalLightCdfResault = this.TotalLightCdfResault;
            // Copies the target array's length into the target's existing MonitorRGBCode array.
            Array.Copy(this.MonitorRGBCode, property.MonitorRGBCode, property.MonitorRGBCode.Length);
            property.OEData = new byte[this.OEData.Length];
            property.OfflineFrame = this.OfflineFrame;
            property.IsConnectSmartModule = this.IsConnectSmartModule;
            property.IsNoSmartModule = this.IsNoSmartModule;
            property.IsConnectHubMonitor = this.IsConnectHubMonitor;
            Array.Copy(this.OEData, 0, property.OEData, 0, this.OEData.Length);

            property.PhysicalDataGroupNum = this.PhysicalDataGroupNum;

            property.PointNumberPerDriver = this.PointNumberPerDriver;

            if (this.PointTableData != null)
            {
                property.PointTableData = new byte[this.PointTableData.Length];
                Array.Copy(this.PointTableData, 0, property.PointTableData, 0, this.PointTableData.Length);
            }


            // Fixed-length copies into the target's existing RAM arrays.
            Array.Copy(this.RamAData, property.RamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamBData, property.RamBData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamCData, property.RamCData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamDData, property.RamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.ICRamAData, property.ICRamAData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.ICRamDData, property.ICRamDData, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);

            Array.Copy(this.RamA_100Data, property.RamA_100Data, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);
            Array.Copy(this.RamD_100Data, property.RamD_100Data, MaxValue.MAX_MULTIPLE_CHIP_TABLELEN);


            property.RedBright = this.RedBright;
            property.RedGain = this.RedGain;
            property.WhiteBright = this.WhiteBright;
      
            property.RedBrightEx = this.RedBrightEx;
            property.BlueBrightEx = this.BlueBrightEx;
            property.GreenBrightEx = this.GreenBrightEx;
            property.WhiteBrightEx = this.WhiteBrightEx;

            if (this.RedGammaTable == null || this.RedGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.RedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            if (this.ExtendRedGammaTable == null || this.ExtendRedGammaTable.Length > MaxValue.GAMMAVALUE_COUNT)
            {
                this.ExtendRedGammaTable = new byte[MaxValue.GAMMAVALUE_COUNT];
            }

            property.RedGammaTable = new byte[this.RedGammaTable.Length];
            property.ExtendRedGammaTable = new byte[this.ExtendRedGammaTable.Length];

            Array.Copy(this.RedGammaTable, 0, property.RedGammaTable, 0, this.RedGammaTable.Length);
            Array.Copy(this.ExtendRedGammaTable, 0, property.ExtendRedGammaTable, 0, this.ExtendRedGammaTable.Length);

            // Same array on both sides, not a duplicate.
            property.NewGammaTable = this.NewGammaTable;
            property.VedioMode = this.VedioMode;
            property.RefNumPerVs = this.RefNumPerVs;
            property.RowChangePoint = this.RowChangePoint;
            property.LatDelay = this.LatDelay;
            property.ShiftUnitNum = this.ShiftUnitNum;
            property.SmartSetMode = this.SmartSetMode;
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

            //GroupSwapInfo是数组类型，初始化大小不一致引发异常
            if (this.GroupSwapInfo.Length < property.GroupSwapInfo.Length)
            {
                // Copies the shorter of the two GroupSwapInfo lengths: the source's here, the
                // target's in the else branch.
                Array.Copy(GroupSwapInfo, 0, property.GroupSwapInfo, 0, this.GroupSwapInfo.Length);
            }
            else
            {
                Array.Copy(GroupSwapInfo, 0, property.GroupSwapInfo, 0, property.GroupSwapInfo.Length);
            }

            property.MonitorGroupSwapEnable = this.MonitorGroupSwapEnable;
            // Copies the target's length, so the source's MonitorGroupSwapInfo must be at least
            // that long.
            Array.Copy(MonitorGroupSwapInfo, 0, property.MonitorGroupSwapInfo, 0, property.MonitorGroupSwapInfo.Length);

            property.CorrectionMode = this.CorrectionMode;
            property.IsChromaCorrentionLowGray = this.IsChromaCorrentionLowGray;
            // DecodeRAM ends up shared between source and target.
            property.DecodeRAM = this.DecodeRAM;

            property.IsNoCorrectionThresholdEable = this.IsNoCorrectionThresholdEable;
            property.RedNoCorrectionThreshold = this.RedNoCorrectionThreshold;
            property.GreenNoCorrectionThreshold = this.GreenNoCorrectionThreshold;
            property.BlueNoCorrectionThreshold = this.BlueNoCorrectionThreshold;
            property.VirRedNoCorrectionThreshold = this.VirRedNoCorrectionThreshold;
            property.RedNoCorrectionAttenuation = this.RedNoCorrectionAttenuation;
            property.GreenNoCorrectionAttenuation = this.GreenNoCorrectionAttenuation;
            property.BlueNoCorrectionAttenuation = this.BlueNoCorrectionAttenuation;
            property.VirRedNoCorrectionAttenuation = this.VirRedNoCorrectionAttenuation;

            property.EnFrameTimeMgt = this.EnFrameTimeMgt;
            property.CabinetRotateAngle = this.CabinetRotateAngle;

            if (this.IrCabinetProp == null)
            {
                property.IrCabinetProp = null;
            }
            else
            {
                property.IrCabinetProp = (IrRegularCabinetProperty)this.IrCabinetProp.Clone();
            }

            property.TinyAfterglowMoment = this.TinyAfterglowMoment;
            property.TinyLineFeedMoment = this.TinyLineFeedMoment;
            property.Max2053Gamma = this.Max2053Gamma;
            property.MaxGammaValue = this.MaxGammaValue;
            property.EliminateMode = this.EliminateMode;
            property.EliminatePotential = this.EliminatePotential;
            property.Enable18BitModel = this.Enable18BitModel;
            property.Support22BitModel = this.Support22BitModel;
            property.IsSupport18BitGammaV2 = this.IsSupport18BitGammaV2;
            property.Enable22BitModel = this.Enable22BitModel;
            property.BlankOptimizationLevel = this.BlankOptimizationLevel;
            property.ABCSignalDelayEnable = this.ABCSignalDelayEnable;
            property.DESignalDelayEnable = this.DESignalDelayEnable;
            property.ABCDESignalDelayTime = this.ABCDESignalDelayTime;
            property.EnableDirectMode = this.EnableDirectMode;
            property.ShadowEliminationEnhancedEnable = this.ShadowEliminationEnhancedEnable;
            property.ShadowEliminationPotentialLevel = this.ShadowEliminationPotentialLevel;

            property.GclkFreqP = this.GclkFreqP;
            property.GclkFreqM = this.GclkFreqM;
            property.GclkFreqN = this.GclkFreqN;
            property.DclkNumFor2055 = this.DclkNumFor2055;
            property.GclkNumFor2055 = this.GclkNumFor2055;
            property.DisplayMode = this.DisplayMode;
            property.RealPhysicalGroupNum = this.RealPhysicalGroupNum;
            property.ChipIs5124NewFlag = this.ChipIs5124NewFlag;
            property.LineBlankVoltage = this.LineBlankVoltage;
            property.StartScan1 = this.StartScan1;
            property.StartScan2 = this.StartScan2;
            property.StartScan3 = this.StartScan3;
            property.StartScan4 = this.StartScan4;
            property.RealBrightnessOf2053 = this.RealBrightnessOf2053;

            property.BrightPriorityMode = this.BrightPriorityMode;
            property.OddEvenScan = this.OddEvenScan;

            //保证具有CustomGammaInfo 信息
            if (this.CustomGammaInfo == null)
            {
                // A missing CustomGammaInfo is created on this object, with GrayBit set from
                // GrayDepth, before the target receives it.
                this.CustomGammaInfo = new CustomGammaInfo();
                this.CustomGammaInfo.GrayBit = this.GrayDepth;
            }

            property.CustomGammaInfo = this.CustomGammaInfo;
            property.RegCgfMode = this.RegCgfMode;
            property.RegGroupCnt = this.RegGroupCnt;
            property.DrivedDclkModeContinuation = this.DrivedDclkModeContinuation;
            property.DrivedDclkMode = this.DrivedDclkMode;
            property.LatchDclkMode = this.LatchDclkMode;
            property.FirstGclkScanAdjust = this.FirstGclkScanAdjust;
            property.BadPointEn = this.BadPointEn;
            property.BadPointNum = this.BadPointNum;
            property.DataHighLow = this.DataHighLow;
            property.Driver24BitEn = this.Driver24BitEn;
            property.CoordinateForCabinetJsonStr = this.CoordinateForCabinetJsonStr;
            property.PreChargeTime = this.PreChargeTime;
            property.BlankFinetuning = this.BlankFinetuning;
            property.AutoCorrectLightUpload = this.AutoCorrectLightUpload;
            property.AutoHotCorrectLightUpload = this.AutoHotCorrectLightUpload;
            property.ScannBdSubpixelVal = this.ScannBdSubpixelVal;
            property.AshValue = this.AshValue;
            property.StepValue = this.StepValue;
            property.IsSupportIC = this.IsSupportIC;
            property.IsHighIC = this.IsHighIC;
            property.IsCloseRgbMisalignment = this.IsCloseRgbMisalignment;
            property.IsCloseLcdBacklight = this.IsCloseLcdBacklight;

            // A null Frequency21 array is created on this object with its default length before
            // the target receives a duplicate.
            if (Frequency21Param == null)
            {
                Frequency21Param = new byte[MaxValue.MAX_Frequency21Param_LEN];
            }

            property.Frequency21Param = new byte[Frequency21Param.Length];
            Array.Copy(Frequency21Param, property.Frequency21Param, property.Frequency21Param.Length);

            if (AutobyteFrequency21 == null)
            {
                AutobyteFrequency21 = new byte[MaxValue.MAX_AutobyteFrequency21_LEN];
            }

            property.AutobyteFrequency21 = new byte[AutobyteFrequency21.Length];
            Array.Copy(AutobyteFrequency21, property.AutobyteFrequency21, property.AutobyteFrequency21.Length);
           
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// 获取指定芯片的扩展属性.
        /// </summary>
        /// <param name="ChipPropeyType">芯片类型</param>
        /// <returns>返回芯片扩展属性(Null 表示无此类芯片扩展属性)</returns>
        public static ChipBaseExtendPropey GetChipPropeyByChipType(ChipType ChipPropeyType)
        {
            // Maps a chip type to a new extension object. Several chips share a class (for example
            // Chip_MBI5151 and Chip_MBI5152, or Chip_ICN2053 and Chip_ICN2050), and any chip not
            // listed gives null. Each call returns a fresh object, so callers that replace
            // ChipPropey with it drop its previous settings.
            ChipBaseExtendPropey cbase = null;

            if (ChipPropeyType == ChipType.Chip_MBI5152 || ChipPropeyType == ChipType.Chip_MBI5151)
            {
                cbase = new Chip5152RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_RT5924)
            {
                cbase = new ChipRT5924ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16136)
            {
                cbase = new ChipSM16136RGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2033 || ChipPropeyType == ChipType.Chip_SUM2131 ||
               ChipPropeyType == ChipType.Chip_SUM2035 || ChipPropeyType == ChipType.Chip_SUM2135)
            {
                cbase = new ChipSUM2033ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5153)
            {
                cbase = new Chip5153RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5252)
            {
                cbase = new Chip5252RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5253)
            {
                cbase = new Chip5253RGBExtendPropety();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5359)
            {
                cbase = new Chip5359RGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5253B)
            {
                cbase = new Chip5253BRGBExtendPropety();
            }
            else if (ChipPropeyType == ChipType.Chip_ICND2200)
            {
                cbase = new Chip2200ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_ISA2020)
            {
                cbase = new Chip2020ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9373)
            {
                cbase = new Chip9373ExtendPropety();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16159)
            {
                cbase = new Chip16159RGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16169S)
            {
                cbase = new Chip16169sRGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9862 || ChipPropeyType == ChipType.Chip_MY9862A)
            {
                cbase = new ChipMY9862RGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5038)
            {
                cbase = new ChipMBI5038RGBExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16027)
            {
                cbase = new ChipSM16027ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2017T)
            {
                cbase = new ChipSUM2017TExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9348)
            {
                cbase = new Chip9348RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9748)
            {
                cbase = new Chip9748RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5353)
            {
                cbase = new Chip5353RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5354)
            {
                cbase = new Chip5354RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_ICN2053 || ChipPropeyType == ChipType.Chip_ICN2050)
            {
                cbase = new Chip2053ExtendPropety();
            }
            else if (ChipPropeyType == ChipType.Chip_VOD5153 || ChipPropeyType == ChipType.Chip_ICND2163)
            {
                cbase = new Chip2163ExtendPropety();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2117)
            {
                cbase = new ChipSUM2117ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2017TD)
            {
                cbase = new ChipSUM2017TDExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5155)
            {
                cbase = new Chip5155RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9221 || ChipPropeyType == ChipType.Chip_MY9231)
            {
                cbase = new ChipMY9221ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2028)
            {
                cbase = new Chip2028RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16158)
            {
                cbase = new ChipSM16158ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_TLC5929)
            {
                cbase = new ChipTLC5929ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5166)
            {
                cbase = new Chip5166RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2030 || ChipPropeyType == ChipType.Chip_SUM2130)
            {
                cbase = new ChipSUM2030ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_TLC5958)
            {
                cbase = new ChipTLC5958ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_TLC59581)
            {
                cbase = new ChipTLC59581ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5124
                || ChipPropeyType == ChipType.Chip_MBI5124A
                || ChipPropeyType == ChipType.Chip_MBI5124New)
            {
                cbase = new Chip5124RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5125
                || ChipPropeyType == ChipType.Chip_MBI5125A)
            {
                cbase = new Chip5125RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_FM6182)
            {
                cbase = new ChipFM6182RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16017S)
            {
                cbase = new ChipSM16017SExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16207S)
            {
                cbase = new ChipSM16207SExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16237
                || ChipPropeyType == ChipType.Chip_SM16237P)
            {
                cbase = new ChipSM16237ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16227
                || ChipPropeyType == ChipType.Chip_SM16227P)
            {
                cbase = new ChipSM16227ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SUM2032)
            {
                cbase = new ChipSUM2032ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9366)
            {
                cbase = new ChipMY9366ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5043)
            {
                cbase = new Chip5043RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5051B)
            {
                cbase = new Chip5051BRGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9263)
            {
                cbase = new Chip9263RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_ICN2038S
                || ChipPropeyType == ChipType.Chip_ICND2046
                || ChipPropeyType == ChipType.Chip_ICN2038S_Common
                || ChipPropeyType == ChipType.Chip_ICND2047)
            {
                cbase = new ChipICN2038SExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_FM6126)
            {
                cbase = new ChipFM6126ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MY9866
                || ChipPropeyType == ChipType.Chip_MY9866_Common)
            {
                cbase = new ChipMY9866ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_MBI5266)
            {
                cbase = new Chip5266RGBVExtendPropey();
            }
            else if (ChipPropeyType == ChipType.Chip_GW6808)
            {
                cbase = new ChipGW6808ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_TLC5948A)
            {
                cbase = new ChipTLC5948AExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_IT1505)
            {
                cbase = new ChipIT1505ExtendProperty();
            }
            else if (ChipPropeyType == ChipType.Chip_SM16359)
            {
                cbase = new ChipSM16359RGBVExtendProperty();
            }
            return cbase;

        }

        /// <summary>
        /// 根据芯片类型和库版本获取新芯片的扩展属性
        /// </summary>
        [Serializable]
        private class ScanBoardPropertyDecorate
        {
            /// <summary>
            /// _isNewChip stays false when the chip library has no info for the chip, and both
            /// objects then stay null.
            /// </summary>
            private bool _isNewChip;
            private ChipBaseExtendPropey _chipExtendPropeyNew;
            private ChipAutoAdjustRefreshRateParamBase _chipAutoRefreshRateParam;

            public bool IsNewChip
            {
                get { return _isNewChip; }
            }

            public ChipBaseExtendPropey ChipExtendPropeyNew
            {
                get { return _chipExtendPropeyNew; }
            }

            public ChipAutoAdjustRefreshRateParamBase ChipAutoRefreshRateParam
            {
                get { return _chipAutoRefreshRateParam; }
            }

            /// <summary>
            /// Uses the chip library's entry for the chip type without a version; the chip-type
            /// change handler uses this form.
            /// </summary>
            public ScanBoardPropertyDecorate(ChipType chipType)
            {
                ChipDataClass.ChipCommonData.ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
                if (chipInfo != null)
                {
                    _isNewChip = true;
                    _chipExtendPropeyNew = ChipDataMaker.GetExtendProperty(chipType);
                    if (chipInfo.IsSupportChipAutoRefreshRate)
                    {
                        _chipAutoRefreshRateParam = ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType);
                    }
                }
            }

            /// <summary>
            /// If the requested library version does not match, the version reported by
            /// ChipVersionManagement is used instead. The auto refresh-rate parameters are still
            /// looked up without a version.
            /// </summary>
            public ScanBoardPropertyDecorate(ChipType chipType, byte chipLibVer)
            {
                byte matchedLibVer = 0;
                if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVer, out matchedLibVer))
                {
                    chipLibVer = matchedLibVer;
                }

                ChipDataClass.ChipCommonData.ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType, chipLibVer);
                if (chipInfo != null)
                {
                    _isNewChip = true;
                    _chipExtendPropeyNew = ChipDataMaker.GetExtendProperty(chipType, chipLibVer);
                    if (chipInfo.IsSupportChipAutoRefreshRate)
                    {
                        _chipAutoRefreshRateParam = ChipDataMaker.GetChipAutoRefreshRateParamProperty(chipType);
                    }
                }
            }
        }

        /// <summary>
        /// 根据译码类型获取译码芯片扩展参数
        /// </summary>
        [Serializable]
        private class DecodeChipParamDecorate
        {
            /// <summary>
            /// Null, with IsNewDecodeChip false, when the chip library has no parameters for the
            /// decoder type.
            /// </summary>
            private DecodeChipParamBase _decodeChipParamProp;
            private bool _isNewDecodeChip;

            public DecodeChipParamBase DecodeChipParamProp
            {
                get { return _decodeChipParamProp; }
            }

            public bool IsNewDecodeChip
            {
                get { return _isNewDecodeChip; }
                set { _isNewDecodeChip = value; }
            }

            /// <summary>
            /// A decoder counts as new exactly when the chip library returns parameters for it;
            /// otherwise both members are reset.
            /// </summary>
            public DecodeChipParamDecorate(DecodeType decodeType)
            {
                DecodeChipParamBase decodeParam = ChipDataMaker.GetDecodeChipParamBase(decodeType);
                if (decodeParam != null)
                {
                    _decodeChipParamProp = decodeParam;
                    _isNewDecodeChip = true;
                    return;
                }

                _decodeChipParamProp = null;
                _isNewDecodeChip = false;
            }
        }
    }
}
