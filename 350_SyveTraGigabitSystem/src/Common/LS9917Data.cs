/*
 * Holds one complete set of display driver settings as plain mutable state. The settings are four
 * 2048-byte data buffers, a 512-byte OE buffer, a 512-byte gamma table, many int, double and bool
 * parameters, and several lists of allowed values. The properties read and write the backing
 * fields directly with no range checks, so any validation has to happen in callers. CopyTo moves a
 * configuration into another existing instance, writing some buffers in place and replacing
 * others, and Clone builds a fresh instance and fills it through CopyTo. After either call, the
 * two instances share the value lists by reference, so editing a list on one side is visible on
 * the other.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Marked serializable, so .NET binary serialization takes the whole object, including the
    /// private buffers and lists. Clone below satisfies ICloneable. A new instance starts with
    /// BitsNum 2, SubFrameNum 3, FriedFreuquance 60, empty but non-null lists and zero-filled
    /// buffers, and every other instance field holds zero or false.
    /// </summary>
    [Serializable]
    public class LS9917Data : ICloneable,ICopy
    {
        #region 数据字段


        /// <summary>
        /// data数据长度
        /// </summary>
        private static int DataLength = 2048;

        /// <summary>
        /// gama数据长度
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// Pm界面数据
        /// </summary>
        private byte[] _pmData = new byte[LS9917Data.DataLength];

        /// <summary>
        /// DmFirst口数据
        /// </summary>
        private byte[] _dmFirstData = new byte[LS9917Data.DataLength];

        /// <summary>
        /// DmSecond口数据
        /// </summary>
        private byte[] _dmSecondData = new byte[LS9917Data.DataLength];

        /// <summary>
        /// DmThrid口数据
        /// </summary>
        private byte[] _dmThridData = new byte[LS9917Data.DataLength];

        /// <summary>
        /// Sized with a literal 512 rather than from one of the static lengths, so changing
        /// DataLength or GamaDataLength does not affect it. CopyTo copies only the overlap of the
        /// source and target lengths for this buffer.
        /// </summary>
        private byte[] _ls9917OEData = new byte[512];

        /// <summary>
        /// Backing field for RGBSQ. It starts at 0 and CopyTo copies it as a plain int, and nothing
        /// in this class interprets its value.
        /// </summary>
        private int _rgbsq = 0;

        /// <summary>
        /// 16位的bit数
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>
        /// 子场数
        /// </summary>
        private int _nSubFrameNum = 3;

        /// <summary>
        /// 倍频数
        /// </summary>
        private int _nFactor;

        /// <summary>
        /// 分频数
        /// </summary>
        private int _frequenceDivsion;

        /// <summary>
        /// 系统时钟
        /// </summary>
        private int _systemClock;

        /// <summary>
        /// 逐行扫描帧频
        /// </summary>
        private int _friedFreuquance = 60;

        /// <summary>
        /// 移位时钟
        /// </summary>
        private double _shiftClock;
        /// <summary>
        /// 移位时钟在帧率60Hz时可配置值列表
        /// </summary>
        private List<double> _shiftClockList = new List<double>();

        /// <summary>
        /// 刷新率
        /// </summary>
        private int _starRefreshRate;

        /// <summary>
        /// 刷新率在分频13\移位7.50时可配置值列表
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();

        /// <summary>
        /// 刷新率
        /// </summary>
        private int _maxRefreshRate;

        /// <summary>
        /// 刷新率60Hz时可配置值列表
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();

        /// <summary>
        /// 一次刷新扫描行数
        /// </summary>
        private int _highNumber;

        /// <summary>
        /// 扫描功能的行数列表
        /// </summary>
        private List<int> _highNumberList = new List<int>();

        /// <summary>
        /// 正扫描数
        /// </summary>
        private int _positiveScan;

        /// <summary>
        /// 隔行扫描数
        /// </summary>
        private int _negetiveScan;

        /// <summary>
        /// 亮度效率
        /// </summary>
        private int _brightnessEfficiency;

        /// <summary>
        /// 移位时钟个数
        /// </summary>
        private int _shiftLength;

        /// <summary>
        /// 数据类型
        /// </summary>
        private int _scanType;

        /// <summary>
        /// 灰度起始值
        /// </summary>
        private int _gammaStartValue;

        /// <summary>
        /// 灰度最大值
        /// </summary>
        private int _gammaMaxValue;

        /// <summary>
        /// 伽马表
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];

        /// <summary>
        /// 伽马表偏移值
        /// </summary>
        private int _gammaShift;

        /// <summary>
        /// 对比度值
        /// </summary>
        private int _contrastValue;

        /// <summary>
        /// 最大亮度
        /// </summary>
        private int _maxBrightness;

        /// <summary>
        /// 顺序
        /// </summary>
        private bool _isSimplyfy;

        /// <summary>
        /// 红点1跳变值
        /// </summary>
        private double _redJumpOne;

        /// <summary>
        /// 红点2跳变值
        /// </summary>
        private double _redJumpTwo;

        /// <summary>
        /// 红点3跳变值
        /// </summary>
        private double _redJumpThree;

        /// <summary>
        /// 红点4跳变值
        /// </summary>
        private double _redJumpFour;

        /// <summary>
        /// 绿点1跳变值
        /// </summary>
        private double _greenJumpOne;

        /// <summary>
        /// 绿点2跳变值
        /// </summary>
        private double _greenJumpTwo;

        /// <summary>
        /// 绿点3跳变值
        /// </summary>
        private double _greenJumpThree;

        /// <summary>
        /// 绿点4跳边值
        /// </summary>
        private double _greenJumpFour;

        /// <summary>
        /// 蓝点1跳变值
        /// </summary>
        private double _blueJumpOne;

        /// <summary>
        /// 蓝点2跳变值
        /// </summary>
        private double _blueJumpTwo;

        /// <summary>
        /// 蓝点3跳变值
        /// </summary>
        private double _blueJumpThree;

        /// <summary>
        /// 蓝点4跳边值
        /// </summary>
        private double _blueJumpFour;

        /// <summary>
        /// 补偿点数
        /// </summary>
        private double _compensateValue;

        /// <summary>
        /// 最小扫描宽度
        /// </summary>
        private int _minWidth;

        /// <summary>
        /// OE高电平时间
        /// </summary>
        private int _OEHiLevel;

        /// <summary>
        /// OE低电平时间
        /// </summary>
        private int _OELoLevel;

        /// <summary>
        /// 时钟相位差
        /// </summary>
        private int _clockPhase;

        /// <summary>
        /// 鬼影检测区域
        /// </summary>
        private int _shadowZone;

        /// <summary>
        /// 鬼影消隐阈值0
        /// </summary>
        private int _shadowZeroVal0;

        /// <summary>
        /// 鬼影消隐阈值1
        /// </summary>
        private int _shadowZeroVal1;

        /// <summary>
        /// 鬼影消隐阈值2
        /// </summary>
        private int _shadowZeroVal2;

        /// <summary>
        /// 行鬼影消除
        /// </summary>
        private int _rowShadow;

        /// <summary>
        /// 行自充电
        /// </summary>
        private int _lineCharge;

        /// <summary>
        /// 视觉暂留
        /// </summary>
        private int _shadowThree;

        /// <summary>
        /// 错误等级开始
        /// </summary>
        private int _errorBegin;

        /// <summary>
        /// 是否是新的PCB版本
        /// </summary>
        private bool _isNewPcbVersion = false;

        /// <summary>
        /// 驱动模式
        /// </summary>
        private int _modeValue;

        /// <summary>
        /// 驱动模式列表
        /// </summary>
        private List<string> _modeList = new List<string>();

        /// <summary>
        /// 行鬼影是否打开
        /// </summary>
        private bool _isLineShadowOK;

        /// <summary>
        /// 行交换
        /// </summary>
        private bool _isRowSwitch;

        /// <summary>
        /// 选择选择扫描模式的口
        /// </summary>
        private int _select32Port;

        /// <summary>
        /// 第一行红电平
        /// </summary>
        private int _firstLineRed;

        /// <summary>
        /// 第一行绿电平
        /// </summary>
        private int _firstLineGreen;

        /// <summary>
        /// 第一行蓝电平
        /// </summary>
        private int _firstLineBlue;

        /// <summary>
        /// 红数据相位
        /// </summary>
        private int _rDataPhase;

        /// <summary>
        /// 绿数据相位
        /// </summary>
        private int _gDataPhase;

        /// <summary>
        /// 蓝数据相位
        /// </summary>
        private int _bDataPhase;

        /// <summary>
        /// PWM状态
        /// </summary>
        private int _highFrequenceStatus;

        /// <summary>
        /// 9739模式
        /// </summary>
        private int _mode9739;

        /// <summary>
        /// 透传模式
        /// </summary>
        private int _passThroughMode;

        /// <summary>
        /// 定值
        /// </summary>
        private int _fixValue;

        /// <summary>
        /// RO幅值校准
        /// </summary>
        private double _roscale = 0;

        /// <summary>
        /// 消隐上管点1
        /// </summary>
        private int _colEliminateUpPointOne;

        /// <summary>
        /// 消隐上管点2
        /// </summary>
        private int _colEliminateUpPointTwo;


        /// <summary>
        /// 消隐上管点3
        /// </summary>
        private int _colEliminateUpPointThree;

        /// <summary>
        /// 上管所加电压1
        /// </summary>
        private int _colUpVoltageOne;

        /// <summary>
        /// 上管所加电压2
        /// </summary>
        private int _colUpVoltageTwo;

        /// <summary>
        /// 上管所加电压3
        /// </summary>
        private int _colUpVoltageThree;

        /// <summary>
        /// 电流阈值电压1
        /// </summary>
        private int _currentThresholdVoltateOne;

        /// <summary>
        /// 电流阈值电压2
        /// </summary>
        private int _currentThresholdVoltateTwo;

        /// <summary>
        /// 电流阈值电压3
        /// </summary>
        private int _currentThresholdVoltateThree;

        /// <summary>
        /// 列上管驱动能力1
        /// </summary>
        private int _colUpDriveOne;

        /// <summary>
        /// 列上管驱动能力2
        /// </summary>
        private int _colUpDriveTwo;

        /// <summary>
        /// 列上管驱动能力3
        /// </summary>
        private int _colUpDriveThree;

        /// <summary>
        /// 模式引脚控制电压1
        /// </summary>
        private int _modePinControlOne;

        /// <summary>
        /// 模式引脚控制电压2
        /// </summary>
        private int _modePinControlTwo;

        /// <summary>
        /// 模式引脚控制电压3
        /// </summary>
        private int _modePinControlThree;

        /// <summary>
        /// 行消隐方式1
        /// </summary>
        private int _rowEliminateModeOne;

        /// <summary>
        /// 行消隐方式2
        /// </summary>
        private int _rowEliminateModeTwo;

        /// <summary>
        /// 行消隐方式3
        /// </summary>
        private int _rowEliminateModeThree;

        /// <summary>
        /// 行下管电压点1
        /// </summary>
        private int _rowDownVoltagePointOne;

        /// <summary>
        /// 行下管电压点2
        /// </summary>
        private int _rowDownVoltagePointTwo;

        /// <summary>
        /// 行下管电压点3
        /// </summary>
        private int _rowDownVoltagePointThree;

        /// <summary>
        /// 行下管钳位电压
        /// </summary>
        private int _rowDownVoltageClampPointOne;

        /// <summary>
        /// 行下管钳位电压2
        /// </summary>
        private int _rowDownVoltageClampPointTwo;

        /// <summary>
        /// 行下管钳位电压
        /// </summary>
        private int _rowDownVoltageClampPointThree;

        /// <summary>
        /// 起始行颜色1
        /// </summary>
        private int _startColorOne;

        /// <summary>
        /// 起始行颜色2
        /// </summary>
        private int _startColorTwo;

        /// <summary>
        /// 起始行颜色3
        /// </summary>
        private int _startColorThree;

        /// <summary>
        /// 起始行颜色4
        /// </summary>
        private int _startColorFour;

        /// <summary>
        /// 起始行扫描方式1
        /// </summary>
        private int _startScanOne;

        /// <summary>
        /// 起始行扫描方式2
        /// </summary>
        private int _startScanTwo;

        /// <summary>
        /// 起始行扫描方式3
        /// </summary>
        private int _startScanThree;

        /// <summary>
        /// 起始行扫描方式4
        /// </summary>
        private int _startScanFour;

        /// <summary>
        /// 占空比
        /// </summary>
        private int _dutyRation;
        /// <summary>
        /// 占空比在分频13\移位7.50时可配置值列表
        /// </summary>
        private List<double> _dutyRationList = new List<double>();

        /// <summary>
        /// 行合并模式
        /// </summary>
        private int _rowMergeMode;

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        private int _rowBankVoltageRed;

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        private int _rowBankVoltageGreen;

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        private int _rowBankVoltageBlue;

        /// <summary>
        /// 背光模式
        /// </summary>
        private int _backMode;

        /// <summary>
        /// 行时钟相位
        /// </summary>
        private int _lineClockPhase;

        /// <summary>
        /// 占空比
        /// </summary>
        private int _lineDutyCycle;

        /// <summary>
        /// 绿占空比可配置列表
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();

        /// <summary>
        /// 行OE延迟
        /// </summary>
        private int _lineOutPutDalay;

        /// <summary>
        /// 总数据位数
        /// </summary>
        private int _totalNumber;

        /// <summary>
        /// 奇偶行交换
        /// </summary>
        private int _rowJiangPing;

        /// <summary>
        /// 轮询查看当前方案报闪索引
        /// </summary>
        private int curFlashIndex = 0;

        /// <summary>
        /// 轮询查看当前方案报闪总数
        /// </summary>
        private int curFlashTotal = 0;

        /// <summary>
        /// 轮询查看当前方案公检索引
        /// </summary>
        private int curLeakageIndex = 0;

        /// <summary>
        /// 轮询查看当前方案公检总数
        /// </summary>
        private int curLeakageTotal = 0;

        /// <summary>
        /// 轮询查看当前方案灰度索引
        /// </summary>
        private int curGrayIndex = 0;

        /// <summary>
        /// 轮询查看当前方案灰度总数
        /// </summary>
        private int curGrayTotal = 0;

        #endregion 数据字段

        #region ==属性==

        /// <summary>
        /// Exposes _rgbsq unchanged. No range or meaning is enforced here, so callers decide what
        /// the number encodes.
        /// </summary>
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }

        /// <summary>Pm界面数据</summary>
        public byte[] PmData
        {
            // Returns the live array, not a copy, so writes through this reference change this
            // instance's data directly. CopyTo relies on this to fill a target's buffer in place.
            get { return _pmData; }
            // Accepts an array of any length, or null. CopyTo on this instance then copies
            // PmData.Length bytes, so a null array throws ArgumentNullException and a longer array
            // needs a target buffer at least as long. For example, a 4096-byte array here copied
            // into a default 2048-byte target makes Array.Copy throw ArgumentException.
            set { _pmData = value; }
        }


        /// <summary>
        /// Created at construction with DataLength bytes, which is 2048 unless that static field
        /// was changed first. CopyTo writes into the target's existing array, so the target's array
        /// must be at least as long as the source's.
        /// </summary>
        public byte[] DmFirstData
        {
            // Hands out the live array, so anyone holding it sees later CopyTo writes when this
            // instance is the target.
            get { return _dmFirstData; }
            // A replacement array set here becomes both the source length for outgoing copies and
            // the capacity for incoming ones.
            set { _dmFirstData = value; }
        }


        /// <summary>
        /// Follows the same in-place rule as DmFirstData: CopyTo writes DmSecondData.Length bytes
        /// of the source into whatever array the target holds at that moment.
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            // Replacing the array with a shorter one makes incoming copies from a default
            // 2048-byte source throw, because the copy length comes from the source.
            set { _dmSecondData = value; }
        }

        /// <summary>DmThrid口数据</summary>
        public byte[] DmThridData
        {
            // Unlike the other three data buffers, CopyTo never writes into the array returned
            // here on a target. It gives the target a new array sized to the source, so a
            // reference taken from the target earlier keeps its old bytes.
            get { return _dmThridData; }
            // Any length works here because the receiving side reallocates. Only null fails, since
            // CopyTo reads the Length of the source array.
            set { _dmThridData = value; }
        }

        /// <summary>
        /// Starts at 512 bytes. CopyTo copies the smaller of the source and target lengths and
        /// leaves any remaining tail of the target untouched, so arrays of different sizes are
        /// accepted on both sides.
        /// </summary>
        public byte[] LS9917OEData
        {
            // Returns the live array reference, which is written in place when this instance is a
            // CopyTo target.
            get { return _ls9917OEData; }
            // A shorter array set here makes incoming copies stop at that length. A null makes
            // CopyTo throw when it reads the length.
            set { _ls9917OEData = value; }
        }

        /// <summary>
        /// 编码位数,枚举值1,2,4  bit表示
        /// </summary>
        public int BitsNum
        {
            // Defaults to 2. The setter accepts any int, including values other than the 1, 2 or 4
            // listed above.
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        /// <summary>
        /// 子场数,1-7
        /// </summary>
        public int SubFrameNum
        {
            // Defaults to 3, which lies inside the 1-7 range in the summary. The setter does not
            // clamp, so an out-of-range value passes through CopyTo unchanged.
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        /// <summary>
        /// 倍频数
        /// </summary>
        public int Factor
        {
            // Starts at 0 because the field has no initializer, and it is stored and copied as a
            // plain int.
            get { return _nFactor; }
            set { _nFactor = value; }
        }

        /// <summary>
        /// 分频数
        /// </summary>
        public int FrequenceDivsion
        {
            // Also 0 until assigned. Nothing here ties it to Factor or SystemClock, so keeping
            // those consistent is the caller's job.
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }

        /// <summary>
        /// 逐行帧频
        /// </summary>
        public int FriedFreuquance
        {
            // Defaults to 60, while Factor, FrequenceDivsion and SystemClock start at 0.
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        /// <summary>
        /// //90MHz--- 2
        /// </summary>
        public int SystemClock
        {
            // Stored and copied as a raw int; the class does no conversion of it.
            get { return _systemClock; }
            set { _systemClock = value; }
        }
        /// <summary>
        /// 移位时钟在帧率60Hz时可配置值
        /// </summary>
        public List<double> ShiftClockList
        {
            // Returns the list object itself. Add or Remove through this getter changes this
            // instance's state directly, and also any instance that received the same list through
            // CopyTo or Clone.
            get { return _shiftClockList; }
            // Assigning replaces the reference, and a null is stored as is and later copied on as
            // null.
            set { _shiftClockList = value; }
        }
        /// <summary>
        /// 移位时钟
        /// </summary>
        public double ShiftClock
        {
            // A double copied by value in CopyTo, unlike ShiftClockList, which is shared.
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }

        /// <summary>
        /// 刷新率
        /// </summary>
        public int StarRefreshRate
        {
            // A plain int with no check against StarRefreshRateList, so the selected value need
            // not appear in that list.
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }
        /// <summary>
        /// 刷新率在分频13\移位7.50时可配置值列表
        /// </summary>
        public List<int> StarRefreshRateList
        {
            // Follows the same sharing rule as ShiftClockList: after CopyTo both instances point
            // at one list.
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        /// <summary>
        /// 刷新率,最小值+扫描行数   ---600+2
        /// </summary>
        public int MaxRefreshRate
        {
            // A plain int. Nothing here derives it from HighNumber or checks it against
            // MaxRefreshRateList.
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }
        /// <summary>
        /// 刷新率60Hz时可配置值列表
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            // Shared by reference after CopyTo, like the other value lists.
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        /// <summary>
        /// An int that is 0 by default. The setter does not check it against HighNumberList.
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }
        /// <summary>
        /// 扫描功能的行数列表
        /// </summary>
        public List<int> HighNumberList
        {
            // Returned live and copied by reference, so changes reach every instance holding it.
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// 正扫描数
        /// </summary>
        public int PositiveScan
        {
            // PositiveScan and NegetiveScan are independent ints, and neither setter reads or
            // adjusts the other.
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }

        /// <summary>
        /// 隔行扫描
        /// </summary>
        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }

        /// <summary>
        /// 亮度效率  -- 不进行计算
        /// </summary>
        public int BrightnessEfficiency
        {
            // Only stored and copied; the class computes nothing from it.
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }

        /// <summary>
        /// 移位时钟个数 -- 不进行设计计算
        /// </summary>
        public int ShiftLenth
        {
            // The property ShiftLenth maps to the field _shiftLength, and CopyTo goes through the
            // property name.
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public int ScanType
        {
            // Stored as a plain int code with no validation of which values are allowed.
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 灰度起始值
        /// </summary>
        public int GammaStartValue
        {
            // GammaStartValue and GammaMaxValue are not compared with each other, so a start value
            // above the maximum is accepted.
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }

        /// <summary>
        /// 灰度最大值
        /// </summary>
        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }

        /// <summary>
        /// An int that is 0 by default and copied by value.
        /// </summary>
        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// Sized from the static GamaDataLength, 512 unless changed before construction. CopyTo
        /// copies exactly target.GameTable.Length bytes from this array, so a source table must be
        /// at least as long as the target's.
        /// </summary>
        public byte[] GameTable
        {
            // Returns the live array, so writes through it change this instance's table.
            get { return _gameTable; }
            // A shorter table set here makes this instance fail as a CopyTo source for a default
            // target. For example, a 256-byte source with a 512-byte target throws
            // ArgumentException, while a 1024-byte source with a 512-byte target copies only the
            // first 512 bytes.
            set { _gameTable = value; }
        }

        /// <summary>
        /// 对比度值
        /// </summary>
        public int ContrastValue
        {
            // A plain int with no bounds check, copied by value.
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness
        {
            // Stored without reference to the gamma values or ContrastValue.
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }

        /// <summary>
        /// 顺序
        /// </summary>
        public bool IsSimplyfy
        {
            // A bool that is false by default and copied by value.
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }

        /// <summary>
        /// 红点1跳变值
        /// </summary>
        public double RedJumpOne
        {
            // One of twelve jump values, four per colour, all stored as doubles and copied one by
            // one in CopyTo.
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }

        /// <summary>
        /// 红点2跳变值
        /// </summary>
        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }

        /// <summary>
        /// 红点3跳变值
        /// </summary>
        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }

        /// <summary>
        /// 红点4跳变值
        /// </summary>
        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }

        /// <summary>
        /// 绿点1跳变值
        /// </summary>
        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }

        /// <summary>
        /// 绿点2跳变值
        /// </summary>
        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }

        /// <summary>
        /// 绿点3跳变值
        /// </summary>
        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }

        /// <summary>
        /// 绿点4跳变值
        /// </summary>
        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }

        /// <summary>
        /// 蓝点1跳变值
        /// </summary>
        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }

        /// <summary>
        /// 蓝点2跳变值
        /// </summary>
        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }

        /// <summary>
        /// 蓝点3跳变值
        /// </summary>
        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }

        /// <summary>
        /// 蓝点4跳变值
        /// </summary>
        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }

        /// <summary>
        /// 补偿点数  :  公式计算 = （最终值 + 补偿点数）*255/Gamma最大值
        /// </summary>
        public double CompensateValue
        {
            // Nothing in this class evaluates the formula in the summary; the value is only stored
            // and copied.
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }

        /// <summary>
        /// 最小扫描宽度
        /// </summary>
        public int MinWidth
        {
            // Stored without validation, so zero or negative widths are accepted.
            get { return _minWidth; }
            set { _minWidth = value; } 
        }

        /// <summary>
        /// OE高电平时间
        /// </summary>
        public int OEHiLevel
        {
            // OEHiLevel and OELoLevel are independent fields, and no relation between them is
            // enforced.
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }

        /// <summary>
        /// OE低电平时间
        /// </summary>
        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }

        /// <summary>
        /// 时钟相位差
        /// </summary>
        public int ClockPhase
        {
            // A plain int, separate from LineClockPhase and the three colour data phases.
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }

        /// <summary>
        /// 鬼影检测区域
        /// </summary>
        public int ShadowZone
        {
            // ShadowZone and the three ShadowZeroVal thresholds are stored independently, with no
            // ordering check among the thresholds.
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }


        /// <summary>
        /// 鬼影消隐阈值0
        /// </summary>
        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }


        /// <summary>
        /// 鬼影消隐阈值1
        /// </summary>
        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }

        /// <summary>
        /// 鬼影消隐阈值2
        /// </summary>
        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }

        /// <summary>
        /// 行鬼影消除
        /// </summary>
        public int RowShadow
        {
            // An int, separate from the IsLineShadowOK flag; neither setter updates the other.
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }

        /// <summary>
        /// 行自充电
        /// </summary>
        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }
        /// <summary>
        /// 视觉暂留
        /// </summary>
        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }

        /// <summary>
        /// 错误开始等级
        /// </summary>
        public int ErrorBegin
        {
            // Stored as a plain int, 0 by default.
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }
        /// <summary>
        /// 是否是新的PCB版本
        /// </summary>
        public bool IsNewPcbVersion
        {
            // Starts false by explicit initializer and is copied by value.
            get { return _isNewPcbVersion; }
            set { _isNewPcbVersion = value; }
        }
        /// <summary>
        /// 驱动模式
        /// </summary>
        public int ModeValue
        {
            // The setter does not relate ModeValue to the entries or count of ModeList.
            get { return _modeValue; }
            set { _modeValue = value; }
        }
        /// <summary>
        /// 驱动模式列表
        /// </summary>
        public List<string> ModeList
        {
            // A list of strings that CopyTo shares by reference, like the numeric lists.
            get { return _modeList; }
            set { _modeList = value; }
        }
        /// <summary>
        /// 行鬼影是否打开
        /// </summary>
        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }
        /// <summary>
        /// 行交换
        /// </summary>
        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }

        /// <summary>
        /// 选择扫描模式的口
        /// </summary>
        public int Select32Port
        {
            // Stored as a plain int; its name is used as is, and no port range is checked here.
            get { return _select32Port; }
            set { _select32Port = value; }
        }

        /// <summary>
        /// 第一行红电平
        /// </summary>
        public int FirstLineRed
        {
            // FirstLineRed, FirstLineGreen and FirstLineBlue are three independent ints with no
            // range check.
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }

        /// <summary>
        /// 第一行绿电平
        /// </summary>
        public int FirstLineGreen
        {
            get { return _firstLineGreen; }
            set { _firstLineGreen = value; }
        }

        /// <summary>
        /// 第一行蓝电平
        /// </summary>
        public int FirstLineBlue
        {
            get { return _firstLineBlue; }
            set { _firstLineBlue = value; }
        }

        /// <summary>
        /// 红数据相位
        /// </summary>
        public int RDataPhase
        {
            // RDataPhase, GDataPhase and BDataPhase are independent and each is copied by value.
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }

        /// <summary>
        /// 绿数据相位
        /// </summary>
        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }

        /// <summary>
        /// 蓝数据相位
        /// </summary>
        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }
 
        /// <summary>
        /// PWM状态
        /// </summary>
        public int HighFrequenceStatus
        {
            // An int despite the summary describing a status, so any value is accepted.
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }
        /// <summary>
        /// 9739模式
        /// </summary>
        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }

        /// <summary>
        /// 透传模式
        /// </summary>
        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }

        /// <summary>
        /// 定值
        /// </summary>
        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }

        /// <summary>
        /// RO幅值校准
        /// </summary>
        public double ROScale
        {
            // A double starting at 0, copied by value.
            get { return _roscale; }
            set { _roscale = value; }
        }

        /// <summary>
        /// 消隐上管点1
        /// </summary>
        public int ColEliminateUpPointOne
        {
            // One of three ColEliminateUpPoint values; each triple in this region has one field
            // per index, with no link between the indices.
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }

        /// <summary>
        /// 消隐上管点2
        /// </summary>
        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }

        /// <summary>
        /// 消隐上管点3
        /// </summary>
        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }

        /// <summary>
        /// 上管所加电压1
        /// </summary>
        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }

        /// <summary>
        /// 上管所加电压2
        /// </summary>
        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }

        /// <summary>
        /// 上管所加电压3
        /// </summary>
        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }

        /// <summary>
        /// 电流阈值电压1
        /// </summary>
        public int CurrentThresholdVoltateOne
        {
            // The three threshold ints are stored separately, and no ordering among them is
            // enforced.
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }

        /// <summary>
        /// 电流阈值电压2
        /// </summary>
        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }

        /// <summary>
        /// 电流阈值电压3
        /// </summary>
        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }

        /// <summary>
        /// 列上管驱动能力1
        /// </summary>
        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }

        /// <summary>
        /// 列上管驱动能力2
        /// </summary>
        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }

        /// <summary>
        /// 列上管驱动能力3
        /// </summary>
        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }

        /// <summary>
        /// 模式引脚控制信息，1输出为低电平 0---输出为高电平
        /// </summary>
        public int ModePinControlOne
        {
            // The setter accepts any int, so values other than the 0 and 1 described above are
            // stored unchanged.
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }

        /// <summary>
        /// 模式引脚控制信息，1输出为低电平 0---输出为高电平
        /// </summary>
        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }

        /// <summary>
        /// 模式引脚控制信息，1输出为低电平 0---输出为高电平
        /// </summary>
        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }

        /// <summary>
        /// 行消隐方式1
        /// </summary>
        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }

        /// <summary>
        /// 行消隐方式2
        /// </summary>
        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }

        /// <summary>
        /// 行消隐方式3
        /// </summary>
        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }

        /// <summary>
        /// 行下管电压点1
        /// </summary>
        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }

        /// <summary>
        /// 行下管电压点2
        /// </summary>
        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }

        /// <summary>
        /// 行下管电压点3
        /// </summary>
        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }

        /// <summary>
        /// 行下管钳位电压
        /// </summary>
        public int RowDownVoltageClampPointOne
        {
            // The three clamp values are independent of the three RowDownVoltagePoint values, and
            // no comparison is made between them.
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }

        /// <summary>
        /// 行下管钳位电压
        /// </summary>
        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }

        /// <summary>
        /// 行下管钳位电压
        /// </summary>
        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }

        /// <summary>
        /// 起始行颜色1
        /// </summary>
        public int StartColorOne
        {
            // StartColor and StartScan each have four slots, one more than the three-slot groups
            // above, and all of them are plain ints.
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }

        /// <summary>
        /// 起始行颜色2
        /// </summary>
        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }

        /// <summary>
        /// 起始行颜色3
        /// </summary>
        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }

        /// <summary>
        /// 起始行颜色4
        /// </summary>
        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }

        /// <summary>
        /// 起始行扫描方式1
        /// </summary>
        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }

        /// <summary>
        /// 起始行扫描方式2
        /// </summary>
        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }

        /// <summary>
        /// 起始行扫描方式3
        /// </summary>
        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }

        /// <summary>
        /// 起始行扫描方式4
        /// </summary>
        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public int DutyRation
        {
            // An int while DutyRationList holds doubles, so matching the selection against the
            // list is left to callers.
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }
        /// <summary>
        /// 占空比在分频13\移位7.50时可配置值列表
        /// </summary>
        public List<double> DutyRationList
        {
            // Shared by reference after CopyTo.
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }

        /// <summary>
        /// DIDJ行合并模式
        /// </summary>
        public int RowMergeMode
        {
            // Stored as a plain int mode code.
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        public int RowBankVoltageRed
        {
            // RowBankVoltageRed, RowBankVoltageGreen and RowBankVoltageBlue are independent ints.
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }

        /// <summary>
        /// 共阳行行阳极电压
        /// </summary>
        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }

        /// <summary>
        /// 背光模式
        /// </summary>
        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }

        /// <summary>
        /// 行时钟相位
        /// </summary>
        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public int LineDutyCycle
        {
            // An int while LineDutyCycleList holds doubles, and the setter does not check
            // membership in that list.
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }
        /// <summary>
        /// 绿占空比可配置列表
        /// </summary>
        public List<double> LineDutyCycleList
        {
            // Returned live and shared by reference after CopyTo.
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        /// <summary>
        /// 行OE延迟
        /// </summary>
        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }

        /// <summary>
        /// 总数据位数
        /// </summary>
        public int TotalNumber
        {
            // Stored only; nothing here derives it from BitsNum or SubFrameNum.
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }

        /// <summary>
        /// 奇偶行交换
        /// </summary>
        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }

        /// <summary>
        /// 轮询查看当前方案报闪索引
        /// </summary>
        public int CurFlashIndex
        {
            // Not bounded by CurFlashTotal, so an index at or above the total is accepted.
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }
        /// <summary>
        /// 轮询查看当前方案报闪总数
        /// </summary>
        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }
        /// <summary>
        /// 轮询查看当前方案公检报闪索引
        /// </summary>
        public int CurLeakageIndex
        {
            // Like the flash pair, CurLeakageIndex is not checked against CurLeakageTotal.
            get { return curLeakageIndex; }
            set { curLeakageIndex = value; }
        }
        /// <summary>
        /// 轮询查看当前方案公检报闪总数
        /// </summary>
        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            set { curLeakageTotal = value; }
        }
        /// <summary>
        /// 轮询查看当前方案不同灰度报闪索引
        /// </summary>
        public int CurGrayIndex
        {
            // CurGrayIndex and CurGrayTotal are also independent. All six polling counters start
            // at 0.
            get { return curGrayIndex; }
            set { curGrayIndex = value; }
        }
        /// <summary>
        /// 轮询查看当前方案不同灰度报闪总数
        /// </summary>
        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            set { curGrayTotal = value; }
        }
        #endregion

        #region Interface Implementation

        #region  复写对象Clone

        /// <summary>
        /// 拷贝对象到目标对象中 
        /// </summary>
        /// <param name="obj">目标对象</param>

        public bool CopyTo(Object obj)
        {
            // A null target yields false instead of throwing, so callers must check the return
            // value to know whether anything was copied.
            if (obj == null)
            {
                return false;
            }
            // The is test also accepts subclasses of LS9917Data, and only the members declared
            // here are copied into them.
            if (!(obj is LS9917Data))
            {
                return false;
            }
            // This cast cannot fail after the type test above.
            LS9917Data target = (LS9917Data)obj;

            
            // Copies PmData.Length bytes into the target's existing array in place. With two
            // default instances this is all 2048 bytes. A source longer than the target's array
            // throws ArgumentException, and nothing is rolled back, so the steps before the
            // exception are kept and the later ones never run.
            Array.Copy(PmData, target.PmData, PmData.Length);

            
            // The target keeps its own array object, so references to it held elsewhere see the
            // new bytes.
            Array.Copy(DmFirstData, target.DmFirstData, DmFirstData.Length); 

            
            // Uses the same in-place copy with the source length, so the target's buffer must be
            // at least as long.
            Array.Copy(DmSecondData, target.DmSecondData, DmSecondData.Length);


            // The target gets a freshly allocated array sized to the source, so this buffer copies
            // for any source length, and the target's previous array object is detached rather
            // than overwritten.
            target.DmThridData= new byte[DmThridData.Length];
            // The two lengths are now equal, so the whole buffer is copied.
            Array.Copy(DmThridData, target.DmThridData, DmThridData.Length);

            
            // The length comes from the target's table, not the source's. A 512-byte source and
            // target copy 512 bytes, a longer source copies only the first 512, and a shorter
            // source throws.
            Array.Copy(GameTable, 0, target.GameTable, 0, target.GameTable.Length);

            // This starting 512 is always replaced by one of the two branches below.
            var length = 512;
            // Picks the smaller length so neither array is overrun. A 512-byte target and a
            // 300-byte source give 300. A 256-byte target and a 512-byte source take the else
            // branch and give 256, and equal lengths also take the else branch with the same
            // result.
            if (target.LS9917OEData.Length > LS9917OEData.Length)
            {
                length = LS9917OEData.Length;
            }
            else
            {
                length = target.LS9917OEData.Length;
            }

            // Target bytes beyond the copied length keep their previous values.
            Array.Copy(LS9917OEData, 0, target.LS9917OEData, 0, length);

            ///编码位数,枚举值.1,2,4  bit表示
            target.BitsNum = BitsNum;

            ///子场数,1-7
            target.SubFrameNum = SubFrameNum;

            ///倍频数
            target.Factor = Factor;

            ///分频数
            target.FrequenceDivsion = FrequenceDivsion;

            ///选择扫描模式的口
            target.Select32Port = Select32Port;

            ///逐行帧频
            target.FriedFreuquance = FriedFreuquance;

            ///90MHz--- 2
            target.SystemClock = SystemClock;
            // From here the scalar settings are assigned through the target's setters, and
            // doubles, ints and bools are copied by value. The setters have no side effects, so
            // the order of these assignments does not matter.
            target.ShiftClock = ShiftClock;
            // Assigns the list reference, not its contents, so afterwards both instances use the
            // same List object and adding or clearing on one changes the other. A null list is
            // passed on as null.
            target.ShiftClockList = ShiftClockList;
            target.StarRefreshRate = StarRefreshRate;
            // Shared by reference, as with ShiftClockList.
            target.StarRefreshRateList = StarRefreshRateList;
            target.MaxRefreshRate = MaxRefreshRate;
            // Shared by reference as well.
            target.MaxRefreshRateList = MaxRefreshRateList;
            target.HighNumber = HighNumber;
            // HighNumberList is shared by reference, while HighNumber just above is copied by
            // value.
            target.HighNumberList = HighNumberList;
            target.BrightnessEfficiency = BrightnessEfficiency;
            // Goes through the ShiftLenth property, which writes the target's _shiftLength field.
            target.ShiftLenth = ShiftLenth;
            target.ScanType = this.ScanType;
            target.GammaStartValue = GammaStartValue;
            target.GammaMaxValue = GammaMaxValue;
            target.GammaShift = GammaShift;
            target.ContrastValue = ContrastValue;
            target.MaxBrightness = MaxBrightness;
            // RGBSQ is declared first but copied here; the position has no effect because each
            // setter only stores its value.
            target.RGBSQ = RGBSQ;
            target.IsSimplyfy = IsSimplyfy;
            // Red, green and blue jump values follow, points one to four for each colour, all
            // doubles copied by value.
            target.RedJumpOne = RedJumpOne;
            target.RedJumpTwo = RedJumpTwo;
            target.RedJumpThree = RedJumpThree;
            target.RedJumpFour = RedJumpFour;
            target.GreenJumpOne = GreenJumpOne;
            target.GreenJumpTwo = GreenJumpTwo;
            target.GreenJumpThree = GreenJumpThree;
            target.GreenJumpFour = GreenJumpFour;
            target.BlueJumpOne = BlueJumpOne;
            target.BlueJumpTwo = BlueJumpTwo;
            target.BlueJumpThree = BlueJumpThree;
            target.BlueJumpFour = BlueJumpFour;
            // CompensateValue is copied as a double, with no recalculation against the gamma
            // values.
            target.CompensateValue = CompensateValue;
            target.MinWidth = MinWidth;
            target.OEHiLevel = OEHiLevel;
            target.OELoLevel = OELoLevel;
            target.ClockPhase = ClockPhase;
            target.ShadowZone = ShadowZone;
            target.ShadowZeroVal0 = ShadowZeroVal0;
            target.ShadowZeroVal1 = ShadowZeroVal1;
            target.ShadowZeroVal2 = ShadowZeroVal2;
            target.RowShadow = RowShadow;
            target.LineCharge = LineCharge;
            target.ShadowThree = ShadowThree;
            target.ErrorBegin = ErrorBegin;
            target.IsNewPcbVersion = IsNewPcbVersion;
            target.ModeValue = ModeValue;
            // ModeList is shared by reference like the numeric lists, while ModeValue above is
            // copied by value.
            target.ModeList = ModeList;
            target.IsLineShadowOK = IsLineShadowOK;
            target.IsRowSwitch = IsRowSwitch;
            target.FirstLineRed = FirstLineRed;
            target.FirstLineGreen = FirstLineGreen;
            target.FirstLineBlue = FirstLineBlue;
            target.RDataPhase = RDataPhase;
            target.GDataPhase = GDataPhase;
            target.BDataPhase = BDataPhase;
            // PositiveScan and NegetiveScan are copied here, separately from the other scan
            // fields.
            target.PositiveScan = PositiveScan;
            target.NegetiveScan = NegetiveScan;
            target.HighFrequenceStatus = HighFrequenceStatus;
            target.Mode9739 = Mode9739;
            target.PassThroughMode = PassThroughMode;
            target.FixValue = FixValue;
            // ROScale keeps its full double value.
            target.ROScale = ROScale;
            target.ColEliminateUpPointOne = ColEliminateUpPointOne;
            target.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            target.ColEliminateUpPointThree = ColEliminateUpPointThree;
            target.ColUpVoltageOne = ColUpVoltageOne;
            target.ColUpVoltageTwo = ColUpVoltageTwo;
            target.ColUpVoltageThree = ColUpVoltageThree;
            target.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            target.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            target.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            target.ColUpDriveOne = ColUpDriveOne;
            target.ColUpDriveTwo = ColUpDriveTwo;
            target.ColUpDriveThree = ColUpDriveThree;
            target.ModePinControlOne = ModePinControlOne;
            target.ModePinControlTwo = ModePinControlTwo;
            target.ModePinControlThree = ModePinControlThree;
            target.RowEliminateModeOne = RowEliminateModeOne;
            target.RowEliminateModeTwo = RowEliminateModeTwo;
            target.RowEliminateModeThree = RowEliminateModeThree;
            target.RowDownVoltagePointOne = RowDownVoltagePointOne;
            target.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            target.RowDownVoltagePointThree = RowDownVoltagePointThree;
            target.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            target.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            target.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;
            target.StartColorOne = StartColorOne;
            target.StartColorTwo = StartColorTwo;
            target.StartColorThree = StartColorThree;
            target.StartColorFour = StartColorFour;
            target.StartScanOne = StartScanOne;
            target.StartScanTwo = StartScanTwo;
            target.StartScanThree = StartScanThree;
            target.StartScanFour = StartScanFour;
            target.DutyRation = DutyRation;
            // DutyRationList is shared by reference.
            target.DutyRationList = DutyRationList;
            target.RowMergeMode = RowMergeMode;
            target.RowBankVoltageRed = RowBankVoltageRed;
            target.RowBankVoltageGreen = RowBankVoltageGreen;
            target.RowBankVoltageBlue = RowBankVoltageBlue;
            target.BackMode = BackMode;
            target.LineClockPhase = LineClockPhase;
            target.LineDutyCycle = LineDutyCycle;
            target.LineOutPutDalay = LineOutPutDalay;
            target.TotalNumber = TotalNumber;
            // LineDutyCycleList is shared by reference and assigned after TotalNumber; the order
            // has no effect.
            target.LineDutyCycleList = LineDutyCycleList;
            target.RowJiangPing = RowJiangPing;
            // The polling counters are copied too, so the target ends with the same index and
            // total values as the source.
            target.CurFlashIndex = CurFlashIndex;
            target.CurFlashTotal = CurFlashTotal;
            target.CurLeakageIndex = CurLeakageIndex;
            target.CurLeakageTotal = CurLeakageTotal;
            target.CurGrayIndex = CurGrayIndex;
            target.CurGrayTotal = CurGrayTotal;

            // Reached only after every statement above has run. An exception from any Array.Copy
            // escapes to the caller instead of producing false.
            return true;
        }

        /// <summary>
        /// 复制对象
        /// </summary>
        public object Clone()
        {
            // While the static lengths are unchanged, a new instance has 2048-byte data buffers
            // and 512-byte OE and gamma arrays. Cloning therefore succeeds only when PmData,
            // DmFirstData and DmSecondData here are at most 2048 bytes and GameTable is at least
            // 512 bytes.
            LS9917Data target = new LS9917Data();
            // Exceptions thrown inside CopyTo propagate out of Clone.
            if (this.CopyTo(target))
            {
                // The clone has its own byte arrays but shares every value list with this
                // instance, so later list edits show up on both.
                return target;
            }
            else
            {
                return null;
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// The field initializers do all the setup, so this constructor adds nothing, and the base
        /// call goes to object.
        /// </summary>
        public LS9917Data() : base()
        {

        }

       
    }
}
