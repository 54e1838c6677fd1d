/*
 * Holds the register parameters of an LS chip as properties and private fields with defaults, and
 * passes selected ones to the native SDK. Most Update and Set methods follow one pattern. They
 * store the new value on this object, call the matching SDK setter, then run a fixed, sometimes
 * chip-dependent sequence of Get methods, and return the setter's integer status. An exception,
 * including a corrupted-state one raised in native code, is printed to the console and turned into
 * a return of 1. Several methods derive a short chip name from ChipType to decide which follow-up
 * calls run. RefreshScanBoardProperty copies the gamma settings into a ScanBoardProperty without
 * calling the SDK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ChipInterface.ILSChipParamRegistor
    {
        /// <summary>
        /// 屏像素点补偿通透模式
        /// </summary>
        public int PassThroughMode { get; set; } = 0;
        /// <summary>
        /// 行影调节
        /// </summary>
        public int RowShadow { get; set; } = 0;

        /// <summary>
        /// 6115行影拖尾优化调节
        /// </summary>
        public int CurrentRed { get; set; } = 0;
        /// <summary>
        /// 6115行影拖尾优化调节
        /// </summary>
        public int CurrentGreen { get; set; } = 0;
        /// <summary>
        /// 6115行影拖尾优化调节
        /// </summary>
        public int CurrentBlue { get; set; } = 0;
        /// <summary>
        /// 行预充电挡位及使能(6619独有)
        /// </summary>
        public int LineCharge { get; set; } = 0;

        /// <summary>
        /// 行影区域5度调节选择（新6115行影拖尾优化调节）
        /// </summary>
        public int ShadowZone { get; set; } = 0;
        /// <summary>
        /// These three gamma values are copied unchanged by RefreshScanBoardProperty. The start
        /// value goes into AshValue, the shift into StepValue and the max into MaxGammaValue.
        /// </summary>
        public int GammaStartValue { get; set; } = 0;
        public int GammaMaxValue { get; set; } = 0;
        public int GammaShift { get; set; } = 0;

        /// <summary>
        /// 行影0值调节
        /// </summary>
        public int ShadowZeroVal0 { get; set; } = 0;
        /// <summary>
        /// 行影0值调节
        /// </summary>
        public int ShadowZeroVal1 { get; set; } = 0;
        /// <summary>
        /// 行影0值调节
        /// </summary>
        public int ShadowZeroVal2 { get; set; } = 0;
        /// <summary>
        /// 单板数据通道数
        /// </summary>
        public int ChannelNum { get; set; } = 16;
        /// <summary>
        /// 行影第3点调节
        /// </summary>
        public int ShadowThree { get; set; } = 0;
        /// <summary>
        /// 虚焊个数
        /// </summary>
        public int DryJointNum { get; set; } = 0;
        public int RGBSeq { get; set; } = 0;
        /// <summary>
        /// Its length comes from Constants.GamaDataLength, which is separate from the 256 that
        /// GammaBufferLen reports.
        /// </summary>
        public byte[] GammaTable { get; set; } = new byte[Constants.GamaDataLength];
        /// <summary>
        /// Byte buffers sized from Constants.DataLength. The first and last of these four are twice
        /// that length, and the middle two are exactly that length.
        /// </summary>
        private byte[] _pmData = new byte[Constants.DataLength * 2];
        private byte[] _dmFirstData = new byte[Constants.DataLength];
        private byte[] _dmSecondData = new byte[Constants.DataLength];
        private byte[] _dmThridData = new byte[Constants.DataLength * 2];
        private float _gammaValue = 2.8f;

        public int SystemClock { get; set; } = 0;
        /// <summary>
        /// UpdateShiftClock stores this before its SDK call. SetICNumber overwrites it with the
        /// value read back from the SDK.
        /// </summary>
        public double ShiftClock { get; set; } = 0;

        public List<double> ShiftClockList { get; set; } = new List<double>();
        public int ContrastValue { set; get; } = 0;
        public int FriedFreuquance { set; get; } = 60;
        /// <summary>
        /// UpdateMaxRefresh sends this to SDK.SetStartRefreshRate right after
        /// GetStarRefreshRateListSelf runs, so the SDK receives whatever value it holds at that
        /// moment.
        /// </summary>
        public int StarRefreshRate { set; get; } = 0;
        public List<int> StarRefreshRateList { set; get; } = new List<int>();
        /// <summary>
        /// UpdateMaxRefresh assigns this only after SDK.SetRefreshRate6619 returns, so an exception
        /// from that call leaves the previous value in place.
        /// </summary>
        public int MaxRefreshRate { set; get; } = 0;
        public List<int> MaxRefreshRateList { set; get; } = new List<int>();
        /// <summary>
        /// UpdateMaxRefresh passes this to SDK.SetHighBitsNum right after GetHighNumberListSelf.
        /// The status of that call is not used.
        /// </summary>
        public int HighNumber { set; get; } = 0;
        public List<int> HighNumberList { set; get; } = new List<int>();
        public int PositiveScan { set; get; } = 0;
        public int NegetiveScan { set; get; } = 0;
        /// <summary>
        /// 亮度利用率
        /// </summary>
        public int BrightnessEfficiency { get; set; } = 0;
        /// <summary>
        /// 电压钳位
        /// </summary>
        public int VoltageClamp { get; set; } = 0;
        /// <summary>
        /// 电压钳位是否使能（重复模式下使能）
        /// </summary>
        public bool VoltageClampEn { get; set; } = false;
        public int CouplingOptimization { get; set; } = 0;

        /// <summary>
        /// UpdateShiftLength sets this to the value after its rounding to a multiple of 16, so it
        /// can differ from the argument the caller passed.
        /// </summary>
        public int ShiftLenth { set; get; } = 0;
        /// <summary>
        /// UpdateScanNum assigns this before the SDK call, so it takes the new value even when the
        /// call returns an error status or throws.
        /// </summary>
        public int ScanType { set; get; } = 0;
        public int MaxBrightness { set; get; } = 0;
        //16to16
        public int Version16To16 { get; set; } = 0;
        public List<double> Version16To16List { get; set; } = new List<double>();
        private byte[] _oEData = new byte[512];
        private int _nBitsNum = 2;
        private int _nSubFrameNum = 3;
        private int _nFactor = 0;
        public double RedJumpOne { set; get; } = 0;
        public double RedJumpTwo { set; get; } = 0;
        public double RedJumpThree { set; get; } = 0;
        public double RedJumpFour { set; get; } = 0;
        public double RedJumpFive { set; get; } = 0;
        public double GreenJumpOne { set; get; } = 0;
        public double GreenJumpTwo { set; get; } = 0;
        public double GreenJumpThree { set; get; } = 0;
        public double GreenJumpFour { set; get; } = 0;
        public double GreenJumpFive { set; get; } = 0;
        public double BlueJumpOne { set; get; } = 0;
        public double BlueJumpTwo { set; get; } = 0;
        public double BlueJumpThree { set; get; } = 0;
        public double BlueJumpFour { set; get; } = 0;
        public double BlueJumpFive { set; get; } = 0;
        /// <summary>
        /// The default is a float product, about 10000, stored as a double. UpdateMaxRefresh pushes
        /// whatever this holds at that point to SDK.SetDeltaK.
        /// </summary>
        public double CompensateValue { set; get; } = 0.1f * 100000;

        /// <summary>
        /// UpdateMinPlus sets this before calling SDK.SetMinPulse.
        /// </summary>
        public int MinWidth { set; get; } = 0;
        /// <summary>
        /// UpdateOEHiLevel sets this before SDK.SetOEHiLevel. That method calls GetOEHiLevelSelf
        /// last, after all its other follow-ups.
        /// </summary>
        public int OEHiLevel { set; get; } = 0;
        public int OELoLevel { set; get; } = 0;
        /// <summary>
        /// UpdateClockPhase sets this and passes the same value to SDK.SetClockPhase6619.
        /// </summary>
        public int ClockPhase { set; get; } = 0;
        public bool IsNewPcbVersion { get; set; } = false;
        public bool IsLineShadowOK { set; get; } = false;
        public bool IsRowSwitch { set; get; } = false;
        public int SelectRowSwitch { set; get; } = 0;

        public int SelectRowSwitchG { set; get; } = 0;

        public int SelectRowSwitchB { set; get; } = 0;
        public int Select32Port { set; get; } = 0;
        public int FirstLineRed { set; get; } = 0;
        public int FirstLineGreen { set; get; } = 0;
        public int FirstLineBlue { set; get; } = 0;
        public int RDataPhase { set; get; } = 0;
        public int GDataPhase { set; get; } = 0;
        public int BDataPhase { set; get; } = 0;
        public int HighFrequenceStatus { set; get; } = 0;
        /// <summary>
        /// Holds the LS decode type that Update9739Mode converts from a DecodeType. It is also the
        /// exact value passed to SDK.Set9739Mode.
        /// </summary>
        public int Mode9739 { set; get; } = 0;
        public int FixValue { set; get; } = 0;
        public List<string> ModeList { set; get; } = new List<string>();
        public int ModeValue { set; get; } = 0;
        public int ErrorBegin { set; get; } = 0;

        public double ROScale { set; get; } = 0;
        public int ColEliminateUpPointOne { set; get; } = 0;
        public int ColEliminateUpPointTwo { set; get; } = 0;
        public int ColEliminateUpPointThree { set; get; } = 0;
        public int ColUpVoltageOne { set; get; } = 0;
        public int ColUpVoltageTwo { set; get; } = 0;
        public int ColUpVoltageThree { set; get; } = 0;
        public int CurrentThresholdVoltateOne { set; get; } = 0;
        public int CurrentThresholdVoltateTwo { set; get; } = 0;
        public int CurrentThresholdVoltateThree { set; get; } = 0;
        public int ColUpDriveOne { set; get; } = 0;
        public int ColUpDriveTwo { set; get; } = 0;
        public int ColUpDriveThree { set; get; } = 0;
        public int ModePinControlOne { set; get; } = 0;
        public int ModePinControlTwo { set; get; } = 0;
        public int ModePinControlThree { set; get; } = 0;
        public int RowEliminateModeOne { set; get; } = 0;
        public int RowEliminateModeTwo { set; get; } = 0;
        public int RowEliminateModeThree { set; get; } = 0;
        public int RowDownVoltagePointOne { set; get; } = 0;
        public int RowDownVoltagePointTwo { set; get; } = 0;
        public int RowDownVoltagePointThree { set; get; } = 0;
        public int RowDownVoltageClampPointOne { set; get; } = 0;
        public int RowDownVoltageClampPointTwo { set; get; } = 0;
        public int RowDownVoltageClampPointThree { set; get; } = 0;


        //6619
        private int _startColorOne = 0;
        private int _startColorTwo = 0;
        private int _startColorThree = 0;
        private int _startColorFour = 0;
        private int _startScanOne = 0;
        private int _startScanTwo = 0;
        private int _startScanThree = 0;
        private int _startScanFour = 0;
        private int _dutyRation = 0;
        private List<double> _dutyRationList = new List<double>();
        private int _rowMergeMode = 0;
        private int _bankPreset = 0;
        private List<string> _bankPresetList = new List<string>();
        private string _bankPresetStr = "";
        private int _rowBankVoltageRed = 0;
        private int _rowBankVoltageGreen = 0;
        private int _rowBankVoltageBlue = 0;
        private int _lineClockPhase = 0;
        private int _lineDutyCycle = 0;
        private List<double> _lineDutyCycleList = new List<double>();
        private int _lineOutPutDalay = 0;
        private int _rowJiangPing = 0;

        public int Is18Bit { set; get; } = 0;
        private int _totalNumber = 0;
        //new
        private int _backMode = 0;

        private int _frequenceDivsion = 0;
        private int curFlashIndex = 0;
        private int curFlashTotal = 0;

        private int curLeakageIndex = 0;
        private int curLeakageTotal = 0;
        private int _value3DMax = 4559;
        public int IsClickDetection { set; get; } = 0;
        public int ModuleSwitch { set; get; } = 0;
        public int RedOpenDetection { set; get; } = 0;
        public int GreenOpenDetection { set; get; } = 0;
        public int BlueOpenDetection { set; get; } = 0;
        public int PowerLazy1 { set; get; } = 0;
        public int PowerLazy2 { set; get; } = 0;
        public int DryJointEn { set; get; } = 0;
        public int DryJointLevel { set; get; } = 0;


        //3706
        /// <summary>
        /// 逐位比较模式/低功耗模式
        /// </summary>
        public int LowPowerMode { set; get; } = 0;

        //rgb低灰时大二的两个值
        private int _redLowGrayFirstLine = 0;
        private int _greenLowGrayFirstLine = 0;
        private int _blueLowGrayFirstLine = 0;
        //uoe2021255级联拉起
        private int _noColUpVoltateR = 2;
        private int _noColUpVoltateG = 2;
        private int _noColUpVoltateB = 2;
        //行噪点处理
        private bool _lineNoiseCheck = false;
        private int _lineNoiseNum = 0;
        private int _lineNoiseLab = 0;

        //拉起此500
        private int _redPresentGain = 0;
        private int _greenPresentGain = 0;
        private int _bluePresentGain = 0;

        /// <summary>
        /// 预充电参数使能
        /// </summary>
        private bool _preParamEnable = false;
        /// <summary>
        /// 预充电参数
        /// </summary>
        private double _preParamValue = 0d;
        /// <summary>
        /// 低功耗模式
        /// </summary>
        private bool _isLowPower = false;

        /// <summary>
        /// Each colour's resistance defaults to 1000, while most other numeric fields here start at
        /// 0.
        /// </summary>
        private int _redResistance = 1000;
        private int _greenResistance = 1000;
        private int _blueResistance = 1000;

        private int _connnectUnitCount = 1;
        private int _unitIcCount = 0;
        /// <summary>
        /// 单元芯片个数
        /// </summary>
        private string _iCNumberOrder = string.Empty;
        /// <summary>
        /// 拍照优化
        /// </summary>
        public byte TakePicturesOptimization { set; get; } = 0;
        /// <summary>
        /// 分时打开一
        /// </summary>
        public byte TimeDivisionOpenOne { set; get; } = 0;
        /// <summary>
        /// 分时打开二
        /// </summary>
        public byte TimeDivisionOpenTwo { set; get; } = 0;
        /// <summary>
        /// 分时打开三
        /// </summary>
        public byte TimeDivisionOpenThree { set; get; } = 0;
        /// <summary>
        /// 毛毛虫优化
        /// </summary>
        public byte CaterpillarOptimizationOne { set; get; } = 0;
        /// <summary>
        /// 毛毛虫优化
        /// </summary>
        public byte CaterpillarOptimizationTwo { set; get; } = 0;
        /// <summary>
        /// 毛毛虫优化
        /// </summary>
        public byte CaterpillarOptimizationThree { set; get; } = 0;
        /// <summary>
        /// 耦合优化
        /// </summary>
        public byte CouplingOptimizationOneOne { set; get; } = 0;
        /// <summary>
        /// 耦合优化
        /// </summary>
        public byte CouplingOptimizationOneTwo { set; get; } = 0;
        /// <summary>
        /// 耦合优化
        /// </summary>
        public byte CouplingOptimizationOneThree { set; get; } = 0;
        /// <summary>
        /// 行消隐电平
        /// </summary>
        public byte BlankingLevelOne { set; get; } = 0;
        /// <summary>
        /// 行消隐电平
        /// </summary>
        public byte BlankingLevelTwo { set; get; } = 0;
        /// <summary>
        /// 行消隐电平
        /// </summary>
        public byte BlankingLevelThree { set; get; } = 0;
        /// <summary>
        /// 钳位及彩点保护设定
        /// </summary>
        public int VC1One { set; get; } = 0;
        /// <summary>
        /// 钳位及彩点保护设定
        /// </summary>
        public int VC1Two { set; get; } = 0;
        /// <summary>
        /// 钳位及彩点保护设定
        /// </summary>
        public int VC1Three { set; get; } = 0;
        /// <summary>
        /// 慢开启及恒流源挡位设定
        /// </summary>
        public byte SlowOpen1One { set; get; } = 0;
        /// <summary>
        /// 慢开启及恒流源挡位设定
        /// </summary>
        public byte SlowOpen1Two { set; get; } = 0;
        /// <summary>
        /// 慢开启及恒流源挡位设定
        /// </summary>
        public byte SlowOpen1Three { set; get; } = 0;
        /// <summary>
        /// 慢开启设定
        /// </summary>
        public int SlowOpen2One { set; get; } = 0;
        /// <summary>
        /// 慢开启设定
        /// </summary>
        public int SlowOpen2Two { set; get; } = 0;
        /// <summary>
        /// 慢开启设定
        /// </summary>
        public int SlowOpen2Three { set; get; } = 0;
        /// <summary>
        /// CTRL信号设定
        /// </summary>
        public byte SlowOpen3One { set; get; } = 0;
        /// <summary>
        /// CTRL信号设定
        /// </summary>
        public byte SlowOpen3Two { set; get; } = 0;
        /// <summary>
        /// CTRL信号设定
        /// </summary>
        public byte SlowOpen3Three { set; get; } = 0;
        /// <summary>
        /// 低灰钳位开关R
        /// </summary>
        public byte LowAshClampSwitchR { get; set; } = 0;
        /// <summary>
        /// 低灰钳位开关G
        /// </summary>
        public byte LowAshClampSwitchG { get; set; } = 0;
        /// <summary>
        /// 低灰钳位开关3
        /// </summary>
        public byte LowAshClampSwitchB { get; set; } = 0;
        /// <summary>
        /// 低灰钳位打开位置R
        /// </summary>
        public byte LowAshClampOpenPositionR { get; set; } = 0;
        /// <summary>
        /// 低灰钳位打开位置G
        /// </summary>
        public byte LowAshClampOpenPositionG { get; set; } = 0;
        /// <summary>
        /// 低灰钳位打开位置B
        /// </summary>
        public byte LowAshClampOpenPositionB { get; set; } = 0;
        /// <summary>
        /// 低灰钳位关闭位置R
        /// </summary>
        public byte LowAshClampClosePositionR { get; set; } = 0;
        /// <summary>
        /// 低灰钳位关闭位置G
        /// </summary>
        public byte LowAshClampClosePositionG { get; set; } = 0;
        /// <summary>
        /// 低灰钳位关闭位置B
        /// </summary>
        public byte LowAshClampClosePositionB { get; set; } = 0;
        /// <summary>
        /// 减少消影电压设置R
        /// </summary>
        public byte M_MREFR { get; set; } = 0;
        /// <summary>
        /// 减少消影电压设置G
        /// </summary>
        public byte M_MREFG { get; set; } = 0;
        /// <summary>
        /// 减少消影电压设置B
        /// </summary>
        public byte M_MREFB { get; set; } = 0;
        /// <summary>
        /// 充电基准电压R
        /// </summary>
        public byte SV_DETR { get; set; } = 0;
        /// <summary>
        /// 充电基准电压G
        /// </summary>
        public byte SV_DETG { get; set; } = 0;
        /// <summary>
        /// 充电基准电压B
        /// </summary>
        public byte SV_DETB { get; set; } = 0;
        /// <summary>
        /// 充电阈值检测点电压R
        /// </summary>
        public byte V_DET1_OPEN_R { get; set; } = 0;
        /// <summary>
        /// 充电阈值检测点电压G
        /// </summary>
        public byte V_DET1_OPEN_G { get; set; } = 0;
        /// <summary>
        /// 充电阈值检测点电压B
        /// </summary>
        public byte V_DET1_OPEN_B { get; set; } = 0;
        /// <summary>
        /// 充电目标电压R
        /// </summary>
        public byte V_DET2_OPEN_R { get; set; } = 0;
        /// <summary>
        /// 充电目标电压G
        /// </summary>
        public byte V_DET2_OPEN_G { get; set; } = 0;
        /// <summary>
        /// 充电目标电压B
        /// </summary>
        public byte V_DET2_OPEN_B { get; set; } = 0;
        /// <summary>
        /// 恒流源挡位调节占空比R
        /// </summary>
        public byte GearCurrentR { get; set; } = 0;
        /// <summary>
        /// 恒流源挡位调节占空比G
        /// </summary>
        public byte GearCurrentG { get; set; } = 0;
        /// <summary>
        /// 恒流源挡位调节占空比B
        /// </summary>
        public byte GearCurrentB { get; set; } = 0;
        /// <summary>
        /// 低灰色彩补偿
        /// </summary>
        public byte LowGrayColorCompensationOne { set; get; } = 0;
        /// <summary>
        /// 低灰色彩补偿
        /// </summary>
        public byte LowGrayColorCompensationTwo { set; get; } = 0;
        /// <summary>
        /// 低灰色彩补偿
        /// </summary>
        public byte LowGrayColorCompensationThree { set; get; } = 0;
        /// <summary>
        /// 大灰度补偿此处，是整个芯片修改，主要解决灰度过渡问题，既画数字691958--5万时异常，大灰度跳变
        /// </summary>
        public float JumpGrayCompensationOne { set; get; } = 0.0f;
        /// <summary>
        /// 大灰度补偿此处，是整个芯片修改，主要解决灰度过渡问题，既画数字691958--5万时异常，大灰度跳变
        /// </summary>
        public float JumpGrayCompensationTwo { set; get; } = 0.0f;
        /// <summary>
        /// 大灰度补偿此处，是整个芯片修改，主要解决灰度过渡问题，既画数字691958--5万时异常，大灰度跳变
        /// </summary>
        public float JumpGrayCompensationThree { set; get; } = 0.0f;
        /// <summary>
        /// RGB增益阶梯开关
        /// </summary>
        public bool GainStepEn { set; get; } = false;
        /// <summary>
        /// RGB增益阶梯数值
        /// </summary>
        public int GainStepVal { set; get; } = 0;
        /// <summary>
        /// 一级RGB增益开关
        /// </summary>
        public bool GainEditEn { set; get; } = false;
        /// <summary>
        /// 一级RGB增益值
        /// </summary>
        public int GainEditVal { set; get; } = 0;

        /// <summary>
        /// 中灰色彩补偿
        /// </summary>
        public sbyte MidGrayColorCompensationOne { set; get; } = 0;
        /// <summary>
        /// 中灰色彩补偿
        /// </summary>
        public sbyte MidGrayColorCompensationTwo { set; get; } = 0;
        /// <summary>
        /// 中灰色彩补偿
        /// </summary>
        public sbyte MidGrayColorCompensationThree { set; get; } = 0;
        /// <summary>
        /// 高灰补偿增益
        /// </summary>
        public sbyte HighGraySacleCompensationOne { set; get; } = 0;
        /// <summary>
        /// 高灰补偿增益
        /// </summary>
        public sbyte HighGraySacleCompensationTwo { set; get; } = 0;
        /// <summary>
        /// 高灰补偿增益
        /// </summary>
        public sbyte HighGraySacleCompensationThree { set; get; } = 0;
        /// <summary>
        /// 列钳位开关设置
        /// </summary>
        public byte ColumnClampSwitchOne { set; get; } = 0;
        /// <summary>
        /// 列钳位开关设置
        /// </summary>
        public byte ColumnClampSwitchTwo { set; get; } = 0;
        /// <summary>
        /// 列钳位开关设置
        /// </summary>
        public byte ColumnClampSwitchThree { set; get; } = 0;
        /// <summary>
        /// 列消隐方式设置
        /// </summary>
        public byte ColumnBlankingModeOne { set; get; } = 0;
        /// <summary>
        /// 列消隐方式设置
        /// </summary>
        public byte ColumnBlankingModeTwo { set; get; } = 0;
        /// <summary>
        /// 列消隐方式设置
        /// </summary>
        public byte ColumnBlankingModeThree { set; get; } = 0;
        /// <summary>
        /// 行消隐修正电压方式
        /// </summary>
        public byte LineBlankingPotentialZero { set; get; } = 0;
        /// <summary>
        /// 行消隐修正电压方式
        /// </summary>
        public byte LineBlankingPotentialOne { set; get; } = 0;
        /// <summary>
        /// 修正之后的状态，1表示修正过和未修正过，灰阶修正方式需要在写寄存器时使用
        /// </summary>
        public bool CorrectionState { set; get; } = false;
        //6619A
        /// <summary>
        /// 是否跳重复行
        /// </summary>
        public int NoSkipPointsSwitch { set; get; } = 0;

        /// <summary>
        /// 更新扫描盒参数1
        /// </summary>
        public void RefreshScanBoardProperty(ref ScanBoardProperty scanBoardProperty)
        {
            // A custom gamma is signalled with 255. Otherwise GammaValue is scaled by 10 and
            // rounded half up before the byte cast: 2.8 gives 28.5, which truncates to 28, and
            // 2.25 gives 23. The result fits a byte only while GammaValue*10+0.5 stays below 256.
            // The parameter is passed by ref, so the writes land in the caller's variable even if
            // ScanBoardProperty is a value type.
            if (this.CustomGammaFlag)
                scanBoardProperty.GammaValue = 255;
            else
                scanBoardProperty.GammaValue = (byte)(this.GammaValue * 10 + 0.5);

            // No SDK call happens here. The scan board property only reflects values already held
            // on this object, so any Update method whose result should show must run first.
            scanBoardProperty.AshValue = this.GammaStartValue;
            scanBoardProperty.StepValue = this.GammaShift;
            scanBoardProperty.MaxGammaValue = this.GammaMaxValue;
        }

        /// <summary>
        /// Fixed at 256 here. It is virtual so a derived chip class can report a different gamma
        /// buffer length.
        /// </summary>
        public virtual int GammaBufferLen
        {
            get
            {
                return 256;
            }
        }

        /// <summary>
        /// On the .NET Framework, this attribute together with SecurityCritical lets the catch
        /// block below receive corrupted-state exceptions, such as access violations raised inside
        /// the native SDK. The same pair is on every method in this file that calls the SDK.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int SetJianMode(bool isStreamline)
        {
            // Starts at 1, the same value the catch assigns, so the caller sees 1 whenever the SDK
            // call does not complete.
            int result = 1;
            try
            {
                // IsSimplyfy is updated before the SDK call, so it reflects the request even if
                // SetJianMode returns an error status or throws.
                this.IsSimplyfy = isStreamline;
                // The SDK takes an integer mode: true maps to 1 and false maps to 0.
                int JianMode = 0;
                if (isStreamline)
                {
                    JianMode = 1;
                }
                else
                {
                    JianMode = 0;
                }
                result = SDK.SetJianMode(JianMode);
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console. The caller learns of them solely
                // through the return value of 1, and the same handling repeats in every method
                // below.
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateScanNum(int val)
        {
            int result = 1;
            try
            {
                // ScanType is stored first. The setter's status is then kept in temp while the Get
                // calls run, and only temp is returned. Their own outcomes do not change the
                // result, but an exception from any of them returns 1 after the scan number has
                // already been sent.
                this.ScanType = val;
                int temp = SDK.SetScanNum6619(val);
                // These follow-up calls run in this fixed order even when SetScanNum6619 returned
                // a nonzero status, unlike UpdateShiftClock, which stops early on one.
                GetShiftClockListSelf();
                GetShiftClockSelf();
                GetThreePara();
                GetDefaultPhase9929Self();
                GetDefaultRowPhase9929Self();
                GetDutyRationSelf();
                GetRowDutyRationSelf();
                GetDefaultDeltaK9929Self();
                GetBrightUtilization6619Self();
                GetStartScanSelf();
                GetTotalLineSelf();
                GetShiftLen6619Self();
                string chipName = "";
                // Types above ChipType.End use their full name. The others take the second
                // '_'-separated part, so a name such as A_B gives B. A name with no '_' makes
                // Split return one element, and index 1 then throws, which ends in the catch with
                // a result of 1.
                if (this.ChipType > ChipType.End)
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }

                // GetMCupSelf runs only for chips whose short name appears in
                // SDKRelation.SetSystemClock6619MCup.
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipName))
                    GetMCupSelf();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int Update9739Mode(DecodeType DecodeType)
        {
            int result = 1, temp = 0;
            try
            {
                // The DecodeType is converted to the LS decode type first, and that converted
                // value is both stored in Mode9739 and sent to the SDK.
                this.Mode9739 = CustomTransform.DecodeTypeToLSDecodeType(DecodeType);
                temp = SDK.Set9739Mode(this.Mode9739);
                // These Get calls run whatever status temp holds. An exception among them returns
                // 1 even though the mode was already set in the SDK and on this object.
                GetRowDownTimeSelf();
                GetColReleaseTimeSelf();
                GetColBankingWaitingTimeSelf();
                GetRowPhaseSelf();
                GetPCBVersionSelf();
                GetStartScanSelf();
                GetRowBankingModeSelf();
                GetRowPullVoltageSelf();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                GetTotalLineSelf();
                GetRowOEDelaySelf();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateNovaPortPhase(int val)
        {
            int Result = 1;
            try
            {
                // Unlike the other setters, the port phase is passed straight to the SDK and is
                // not kept anywhere on this object.
                Result = SDK.SetNovaPortPhase(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Result = 1;
            }
            return Result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateCustomGamma(bool isCustomGamma)
        {
            int result = 1;
            try
            {
                int flag = 0;
                if (isCustomGamma) flag = 1;
                // The flag is stored before the SDK call, so it changes even when
                // SetCustomGammaFlag returns an error status or throws.
                this.CustomGammaFlag = isCustomGamma;
                // The library takes 1 or 0. This method stores CustomGammaFlag, which is
                // what RefreshScanBoardProperty reads.
                int temp = SDK.SetCustomGammaFlag(flag);
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int Update16To16Version(int val)
        {
            int result = 1;
            try
            {
                // Version16To16 is stored before the SDK call. No follow-up Get calls run after
                // this setter.
                this.Version16To16 = val;
                int temp = SDK.Set16to16Version(val);
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateIPVersion(int val)
        {
            int result = 1;
            try
            {
                // IPVersion is stored first, so it keeps the new value even if the SDK call below
                // throws.
                this.IPVersion = val;
                int flag = 0;
                int temp;
                // The SDK writes its flag through a pointer to the local variable, which needs an
                // unsafe context. flag stays 0 unless the SDK writes to it.
                unsafe
                {
                    temp = SDK.SetIPVersion(val, &flag);
                }
                // Convert.ToBoolean maps 0 to false and any other value to true, so any nonzero
                // flag marks the chip as old.
                this.IsOld = Convert.ToBoolean(flag);
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateShiftClock(double val)
        {
            int result = 1;
            try
            {
                this.ShiftClock = val;
                int temp = SDK.SetShiftClock6619(val);
                // Only a zero status goes on to the follow-up calls. Any other status is returned
                // at once, with ShiftClock already holding the new value.
                if (temp != 0)
                {
                    return temp;
                }
                GetThreePara();
                GetDefaultPhase9929Self();
                GetDefaultRowPhase9929Self();
                GetDutyRationSelf();
                GetRowDutyRationSelf();
                string chipName = "";
                // Same chip-name rule as in UpdateScanNum.
                if (this.ChipType > ChipType.End)
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }
                // String.Contains tests whether chipName is a substring of LS6850, not whether the
                // two are equal. A short name such as 6850 or LS68 therefore also skips
                // GetDefaultDeltaK9929Self.
                if (!"LS6850".Contains(chipName))
                {
                    GetDefaultDeltaK9929Self();
                }
                GetBrightUtilization6619Self();
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipName))
                {
                    GetMCupSelf();
                }

                // Chips listed in SDKRelation.GetOELevel also get their OE high and low levels and
                // the row-down time fetched after the new shift clock. UpdateMaxRefresh has the
                // same block.
                if (SDKRelation.GetOELevel.Contains(chipName))
                {
                    GetOEHiLevelSelf();
                    GetOELoLevelSelf();
                    GetRowDownTimeSelf();
                }
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateClockPhase(int val)
        {
            int result = 1;
            try
            {
                // Stores the phase and returns the SDK status directly. No dependent values are
                // fetched afterwards.
                this.ClockPhase = val;
                result = SDK.SetClockPhase6619(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateDutyRation(int val)
        {
            int result = 1;
            try
            {
                // DutyRation is assigned before SDK.SetDutyRation, and nothing else is fetched
                // after the call.
                this.DutyRation = val;
                result = SDK.SetDutyRation(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        private List<int> _needSetICNumChipList = new List<int>() { 0x015C, 0x015B, 0X0115, 0x01A2, 0x01FC, 0x0224 };
        /// <summary>
        /// 更新是否设置单板芯片个数(统一发转计算好的值)
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateShiftLength(int val)
        {
            int result = 1;
            try
            {
                // When ChannelNum is not 18, a value that is not a multiple of 16 is rounded up to
                // the next multiple. For example, 40 gives 40/16 = 2, then (2+1)*16 = 48, while 32
                // is kept. When ChannelNum is 18, the value passes through unrounded.
                if (this.ChannelNum != 18 && (val % 16 != 0))//新增了单芯片偶16个通道，值为24，否则只支持16的倍数
                {
                    // Integer division truncates toward zero, so a negative value such as -5 gives
                    // 0 + 1 = 1 and becomes 16.
                    val = (val / 16 + 1) * 16;
                }
                this.ShiftLenth = val;
                int temp = SDK.SetShiftLen6619(val);
                // These follow-ups differ from the ones in SetICNumber, even though both send the
                // length through SetShiftLen6619. Here GetMCupSelf runs for every chip, without
                // the SetSystemClock6619MCup check used in the other methods.
                GetRefreshData();
                GetBrightUtilization6619Self();
                GetMCupSelf();
                GetControlInforSelf();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// 更新芯片个数
        /// </summary>
        /// <param name="val">休眠芯片个数（>=1,16bit,不包括Nova）</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int SetICNumber(int val)
        {
            int result = 1;
            try
            {
                // Sends val through the same SetShiftLen6619 call as UpdateShiftLength, but
                // without the multiple-of-16 rounding, and stores it neither in ShiftLenth nor in
                // ICNumber.
                int temp = SDK.SetShiftLen6619(val);
                GetShiftClockListSelf();
                // des starts at 0, and ShiftClock takes whatever value GetShiftClock6619 leaves
                // there. The status of that read is not checked, and only the status from
                // SetShiftLen6619 is returned.
                double des = 0.0f;
                unsafe
                {
                    SDK.GetShiftClock6619(&des);
                }
                this.ShiftClock = des;
                // The remaining Get calls run after ShiftClock has been refreshed from the SDK.
                GetThreePara();
                GetGammaMax6619Self();
                GetContrastness6619Self();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int GetICNumber()
        {
            int result = 1;
            try
            {
                // The SDK's status becomes the return value. ICNumber is assigned des whatever
                // that status is, and des remains 0 unless the SDK writes to it.
                int des = 0;
                unsafe
                {
                    result = SDK.GetShiftLen6619(&des);
                }
                this.ICNumber = des;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int SetPerLineICNumber(int val)
        {
            int result = 1;
            try
            {
                // ICNumPerLine is stored before the SDK call. GetICNumPerLine can later replace it
                // with the value the SDK reports.
                this.ICNumPerLine = val;
                int temp = SDK.SetICNumPerLine(val);
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int GetICNumPerLine()
        {
            int result = 1;
            try
            {
                // Same pattern as GetICNumber: the SDK status is returned, and ICNumPerLine takes
                // des, which is 0 unless the SDK writes to it.
                int des = 0;
                unsafe
                {
                    result = SDK.GetICNumPerLine(&des);
                }
                this.ICNumPerLine = des;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateMaxRefresh(int maxRefresh)
        {
            int result = 1;
            try
            {
                // The refresh rate is sent first and only then stored in MaxRefreshRate.
                int temp = SDK.SetRefreshRate6619(maxRefresh);
                this.MaxRefreshRate = maxRefresh;
                GetHighNumberListSelf();
                // The high bit count and then the start refresh rate are each fetched and written
                // back to the SDK, in that order. The statuses of SetHighBitsNum and
                // SetStartRefreshRate are not used; only temp is returned.
                SDK.SetHighBitsNum(HighNumber);
                GetStarRefreshRateListSelf();
                SDK.SetStartRefreshRate(this.StarRefreshRate);
                GetGammaParam();
                string chipName = "";
                // Same chip-name rule as in UpdateScanNum.
                if (this.ChipType > ChipType.End)
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipName))
                {
                    GetMCupSelf();
                }
                if (SDKRelation.GetOELevel.Contains(chipName))
                {
                    GetOEHiLevelSelf();
                    GetOELoLevelSelf();
                    GetRowDownTimeSelf();
                }
                // Pushes the current CompensateValue, about 10000 by default, before GetDeltaKSelf
                // runs. The status of this call is not used either.
                SDK.SetDeltaK(this.CompensateValue);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                GetControlInforSelf();
                GetParaTableSelf();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateMinPlus(int val)
        {
            int result = 1;
            try
            {
                // MinWidth is stored before SetMinPulse runs.
                this.MinWidth = val;
                int temp = SDK.SetMinPulse(val);
                string chipName = "";
                // Same chip-name rule as in UpdateScanNum.
                if (this.ChipType > ChipType.End)
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    chipName = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }
                // The gamma parameters and the fix value are fetched again only for chips in
                // SDKRelation.SetMinPulseGamma. Delta K and brightness utilization follow for
                // every chip.
                if (SDKRelation.SetMinPulseGamma.Contains(chipName))
                {
                    GetGammaParam();
                    GetFixValueSelf();
                }

                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        public int UpdateOEHiLevel(int val)
        {
            int result = 1;
            try
            {
                // OEHiLevel is stored and sent, and then ten Get calls run in a fixed order with
                // no chip-name check. Only the status from SetOEHiLevel is returned.
                this.OEHiLevel = val;
                int temp = SDK.SetOEHiLevel(val);
                GetColBankingTimeSelf();
                GetRowDownTimeSelf();
                GetColBankingWaitingTimeSelf();
                GetColReleaseTimeSelf();
                GetRowPhaseSelf();
                GetFixValueSelf();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                GetErrorBegin9929Self();
                // GetOEHiLevelSelf runs last, after every other follow-up in this method.
                GetOEHiLevelSelf();
                result = temp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = 1;
            }
            return result;
        }
    }
}
