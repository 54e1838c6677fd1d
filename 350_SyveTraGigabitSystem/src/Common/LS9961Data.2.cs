/*
 * Holds one set of settings as byte blocks, numeric register values, flags and lists of options,
 * and copies that set from one instance to another. Every value sits in a private field behind a
 * get/set property, and the property stores what it is given with no range, length or null check.
 * CopyTo is the one place that moves state between instances: it copies the byte blocks, builds
 * new lists and assigns each scalar in turn. Clone builds an instance with default arrays and runs
 * CopyTo into it. Under [Serializable], serialization records the instance fields, private ones
 * included, but not the static length fields.
 */
using System;
using System.Collections.Generic;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9761芯片数据类,openCtrl中0x76指令的数据结构
    /// </summary>
    [Serializable]
    public class LS9961Data : ICloneable, ICopy
    {
        #region 字段
        /// <summary>
        /// DataLength
        /// </summary>
        private static int DataLength = 2 * 1024;

        /// <summary>
        /// Default length of the gamma table block GameTable. CopyTo and Clone follow the length
        /// of the source instance's GameTable.
        /// </summary>
        private static int GamaDataLength = 512;
        #endregion

        #region 属性

        ////////////////////////////////////9961参数源码///////////////////////////////////////////////////
        private int _rgbsq = 0;

        /// <summary>
        /// RGBSQ
        /// </summary>
        public int RGBSQ
        {
            // Like most ints here, it starts at 0, and the setter takes any int, negatives
            // included, since no check sits between the property and its field.
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }

        /// <summary>
        /// 9761标准数据,源码0x0100-0x02FF
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        /// <summary>
        /// The default array is DataLength bytes, read from the static field each time an instance
        /// is built. DataLength and GamaDataLength are static and not readonly, so a change to
        /// either resizes only the arrays of instances built afterwards. The getter hands out the
        /// stored array itself, so writes into the returned array change this instance.
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            // The setter keeps the caller's array, not a copy, so both sides then share it, and it
            // accepts any length. CopyTo writes this block into the target's present PmData over
            // this array's length, so the target's array must be at least that long.
            set { _pmData = value; }
        }

        /// <summary>
        /// 9761标准数据,源码0x0300-0x04FF
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        /// <summary>
        /// CopyTo treats this block like PmData and writes into the target's existing array. A
        /// 2048-byte source fills a default 2048-byte target. A 1024-byte source writes bytes 0 to
        /// 1023 and leaves target bytes 1024 to 2047 as they were.
        /// </summary>
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }

        /// <summary>
        /// 9761标准数据，源码0x0500-0x06FF
        /// </summary>
        private byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// CopyTo copies this third block in place. If this array were 4096 bytes and the target
        /// kept its default 2048, Array.Copy would throw ArgumentException at this block. PmData
        /// and DmFirstData would already be written by then, and DmThridData and every scalar would
        /// not.
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        /// <summary>
        /// 9761标准数据,源码0x0700-0x08FF
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength];
        /// <summary>
        /// CopyTo swaps the target's array for a new one here instead of writing into it. A target
        /// that shared its DmThridData array with other code therefore stops sharing it after the
        /// copy.
        /// </summary>
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }

        /// <summary>
        /// 9761OE数据,源码0X0000-0X00FF
        /// </summary>
        private byte[] _ls9961OEData = new byte[512];
        /// <summary>
        /// Defaults to a literal 512 bytes rather than DataLength. CopyTo copies only the shorter
        /// of the two lengths into the target's existing array. With source 512 and target 300, it
        /// copies 300 bytes. With source 300 and target 512, it copies 300 and leaves target bytes
        /// 300 to 511 unchanged.
        /// </summary>
        public byte[] LS9961OEData
        {
            get { return _ls9961OEData; }
            set { _ls9961OEData = value; }
        }

        /// <summary>
        /// 数据位数(代码0x30-[1:0])
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>
        /// Starts at 2, one of the few non-zero defaults, so a fresh instance does not read as all
        /// zeros. The summary names a two-bit field [1:0], values 0 to 3, but the setter stores any
        /// int without masking.
        /// </summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        /// <summary>
        /// 数据有效子场数(代码0x30-[2:0])
        /// </summary>
        private int _nSubFrameNum = 3;

        /// <summary>
        /// Starts at 3. The summary's [2:0] span covers 0 to 7, yet no check keeps the value there,
        /// and nothing ties it to BitsNum; each is stored and copied on its own.
        /// </summary>
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        /// <summary>
        /// 显示系数(代码0x30-[3:0])
        /// </summary>
        private int _nFactor = 0;

        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }

        /// <summary>
        /// 分频系数(代码0x31-[2:0])
        /// </summary>
        private int _frequenceDivsion = 0;

        /// <summary>
        /// Like Factor, this defaults to 0 and is copied by a plain assignment; the [2:0] span in
        /// its summary is not enforced here.
        /// </summary>
        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }

        /// <summary>
        /// Defaults to 60. With BitsNum (2), SubFrameNum (3) and ConnnectUnitCount (1), it is one
        /// of the non-zero start values. A Clone target begins from these, but CopyTo overwrites
        /// every one of them.
        /// </summary>
        private int _friedFreuquance = 60;
        /// <summary>
        /// 场频
        /// </summary>
        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        /// <summary>
        /// 芯片工作时钟：推荐值(代码0x33-[3:0])
        /// </summary>
        private int _systemClock = 0;

        /// <summary>
        /// Holds a single int with no list of choices beside it. ShiftClock, StarRefreshRate,
        /// MaxRefreshRate and HighNumber each have a list kept next to them.
        /// </summary>
        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }

        /// <summary>
        /// 位移时钟列表
        /// </summary>
        private List<double> _shiftClockList = new List<double>();

        /// <summary>
        /// The list starts empty, not null, but the setter takes null too. ShiftClock keeps its own
        /// double, and no code here checks that it is one of the list's entries or an index into
        /// it.
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }

        /// <summary>
        /// 位移时钟
        /// </summary>
        private double _shiftClock = 0;

        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }

        /// <summary>
        /// 起始刷新率：推荐值(代码0x34-[3:0])
        /// </summary>
        private int _starRefreshRate = 0;

        /// <summary>
        /// StarRefreshRate is an int and StarRefreshRateList holds ints, but nothing here keeps the
        /// value in the list or within its index range. An empty list with a value of 5 is stored
        /// as it is.
        /// </summary>
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }

        /// <summary>
        /// 起始刷新率列表
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();

        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        /// <summary>
        /// 最大刷新率：推荐值(代码0x35-[3:0])
        /// </summary>
        private int _maxRefreshRate = 0;

        /// <summary>
        /// No rule here keeps MaxRefreshRate at or above StarRefreshRate. A max of 0 with a start
        /// of 120 is stored and copied without complaint.
        /// </summary>
        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }

        /// <summary>
        /// 最大刷新率列表
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();

        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        /// <summary>
        /// 高电平个数：推荐值(代码0x36-[1:0]) 见9761说明书，高电平个数有一个转换关系，需要进一步区分
        /// </summary>
        private int _highNumber = 0;

        /// <summary>
        /// The value is stored as set, and the conversion the summary speaks of is not done in this
        /// class. Whatever form the caller uses is the form that gets copied.
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }

        /// <summary>
        /// 高电平个数列表
        /// </summary>
        private List<int> _highNumberList = new List<int>();

        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// 运动字扫帘上扫：推荐值(代码0x37-[3:0])
        /// </summary>
        private int _positiveScan = 0;

        /// <summary>
        /// PositiveScan and NegetiveScan are kept in separate fields with no link between them.
        /// CopyTo copies both just after the three data phase values, far from where they are
        /// declared.
        /// </summary>
        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }

        /// <summary>
        /// 运动字扫帘下扫：推荐值(代码0x38-[1:0])
        /// </summary>
        private int _negetiveScan = 0;

        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }


        /// <summary>
        /// 亮度效率
        /// </summary>
        private int _brightnessEfficiency = 0;

        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }

        /// <summary>
        /// 位移线长：推荐值(代码0x3D-0x3E)
        /// </summary>
        private int _shiftLength = 0;

        /// <summary>
        /// The summary gives a span 0x3D-0x3E of two codes, but the whole value is one int here.
        /// CopyTo reaches it through the property name ShiftLenth, which is spelled differently
        /// from the field _shiftLength.
        /// </summary>
        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }

        /// <summary>
        /// 图像扫描类型
        /// </summary>
        private int _scanType = 0;

        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// ChangIC GAMMA起始值
        /// </summary>
        private int _gammaStartValue = 0;

        /// <summary>
        /// GammaStartValue, GammaMaxValue and GammaShift are plain ints. Nothing here keeps the
        /// start at or below the max, and none of them is computed from GameTable or changes it.
        /// </summary>
        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }

        /// <summary>
        /// ChangIC GAMMA最大值
        /// </summary>
        private int _gammaMaxValue = 0;

        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }

        /// <summary>
        /// ChangIC GAMMA偏移
        /// </summary>
        private int _gammaShift = 0;

        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// GammaTable 场景1代码段:0x0B00-0x0CFF
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// CopyTo gives the target a new array of this array's length and copies all of it, so
        /// an array of another length is copied whole.
        /// </summary>
        public byte[] GameTable
        {
            // The getter returns the stored array, so editing it edits this instance. After
            // CopyTo, the source and target hold separate arrays, so later edits to one do not
            // show in the other.
            get { return _gameTable; }
            // The setter stores any array as given. The default is GamaDataLength (512) bytes, and
            // nothing here requires a table to keep that length.
            set { _gameTable = value; }
        }

        /// <summary>
        /// 亮度1数据:0x1F00-[3:0]
        /// </summary>
        private int _contrastValue = 0;

        /// <summary>
        /// ContrastValue and MaxBrightness are separate ints with no rule between them; in this
        /// code MaxBrightness is not a bound on ContrastValue.
        /// </summary>
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        /// <summary>
        /// 最大亮度:0x1F04-[4:0]
        /// </summary>
        private int _maxBrightness = 0;

        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }

        /// <summary>
        /// 是否基本功能的精简UI9761标识
        /// </summary>
        private bool _isSimplyfy = false;

        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }

        /// <summary>
        /// 坏点剔除功能：点亮坏点[4:0]
        /// </summary>
        private int _errorBegin = 0;

        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }

        /// <summary>
        /// 级联板数
        /// </summary>
        private int _connnectUnitCount = 1;

        /// <summary>
        /// Starts at 1, not 0. Nothing here ties it to UnitIcCount or to the contents of
        /// ICNumberOrder.
        /// </summary>
        public int ConnnectUnitCount
        {
            get { return _connnectUnitCount; }
            set { _connnectUnitCount = value; }
        }

        /// <summary>
        /// 单板IC数
        /// </summary>
        private int _unitIcCount = 0;

        public int UnitIcCount
        {
            get { return _unitIcCount; }
            set { _unitIcCount = value; }
        }

        /// <summary>
        /// IC线序
        /// </summary>
        private string _iCNumberOrder = String.Empty;

        /// <summary>
        /// Starts as String.Empty rather than null. CopyTo assigns the same string reference to the
        /// target, which is enough because .NET strings cannot be changed in place.
        /// </summary>
        public string ICNumberOrder
        {
            get { return _iCNumberOrder; }
            set { _iCNumberOrder = value; }
        }

        /// <summary>
        /// 跳点红一
        /// </summary>
        private double _redJumpOne = 0;

        /// <summary>
        /// The twelve jump values, four each for red, green and blue, are doubles, while most
        /// register settings here are ints. CopyTo assigns each one exactly, with no rounding.
        /// </summary>
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }

        /// <summary>
        /// 跳点红二
        /// </summary>
        private double _redJumpTwo = 0;

        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }

        /// <summary>
        /// 跳点红三
        /// </summary>
        private double _redJumpThree = 0;

        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }

        /// <summary>
        /// 跳点红四
        /// </summary>
        private double _redJumpFour = 0;

        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }
        /// <summary>
        /// 跳点绿一
        /// </summary>
        private double _greenJumpOne = 0;

        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }

        /// <summary>
        /// 跳点绿二
        /// </summary>
        private double _greenJumpTwo = 0;

        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }

        /// <summary>
        /// 跳点绿三
        /// </summary>
        private double _greenJumpThree = 0;

        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }

        /// <summary>
        /// 跳点绿四
        /// </summary>
        private double _greenJumpFour = 0;

        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }
        /// <summary>
        /// 跳点蓝一
        /// </summary>
        private double _blueJumpOne = 0;

        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }

        /// <summary>
        /// 跳点蓝二
        /// </summary>
        private double _blueJumpTwo = 0;

        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }

        /// <summary>
        /// 跳点蓝三
        /// </summary>
        private double _blueJumpThree = 0;

        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }

        /// <summary>
        /// 跳点蓝四
        /// </summary>
        private double _blueJumpFour = 0;

        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }

        /// <summary>
        /// 补偿值
        /// </summary>
        private double _compensateValue = 0;

        /// <summary>
        /// CompensateValue is a double too, and this class does not apply it to the jump values
        /// anywhere.
        /// </summary>
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }

        /// <summary>
        /// 字节数据:0x0024-[3:0]
        /// </summary>
        private int _minWidth = 0;

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }


        /// <summary>
        /// OE上升时间:0x0030-[1:0]
        /// </summary>
        private int _OEHiLevel = 0;

        /// <summary>
        /// OEHiLevel and OELoLevel are held in separate fields. Neither bounds the other, and both
        /// are copied by plain assignment.
        /// </summary>
        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }

        /// <summary>
        /// OE上升时间:0x0030-[1:0]
        /// </summary>
        private int _OELoLevel = 0;

        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }
        /// <summary>
        /// 栅极时钟/位移脉冲入到出的移位延迟(代码0x0033-[4:0])
        /// </summary>
        private int _clockPhase = 0;

        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }

        /// <summary>
        /// 灰阶O空间宽度值:0x0003-[0:15]
        /// </summary>
        private int _shadowZone = 0;

        /// <summary>
        /// The summary's [0:15] span is sixteen bits, values 0 to 65535, but the int here takes any
        /// value unmasked.
        /// </summary>
        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }

        /// <summary>
        /// 列消影点0000:0x0004-[3:0]
        /// </summary>
        private int _shadowZeroVal0 = 0;

        /// <summary>
        /// CopyTo copies ShadowZeroVal0 to ShadowZeroVal2 near its end, after StartColorFour, not
        /// beside ShadowZone. A new sibling added here needs its own line there.
        /// </summary>
        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }

        /// <summary>
        /// 列消影点0001:0x0005-[3:0]
        /// </summary>
        private int _shadowZeroVal1 = 0;

        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }

        /// <summary>
        /// 列消影点0010:0x0006-[3:0]
        /// </summary>
        private int _shadowZeroVal2 = 0;

        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }

        /// <summary>
        /// 行消影点：代码0x0008-[3:0]
        /// </summary>
        private int _rowShadow = 0;

        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }

        /// <summary>
        /// 行消影后电荷补充时间:0x0009-[3:0]
        /// </summary>
        private int _lineCharge = 0;

        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }

        /// <summary>
        /// 灰阶消影点选择:0x000A-[3:0]
        /// </summary>
        private int _shadowThree = 0;

        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }

        /// <summary>
        /// 蓝屏低功耗1:0x0022-[1:0]
        /// </summary>
        private int _modeValue = 0;

        /// <summary>
        /// ModeValue is an int while ModeList holds strings. The class does not check one against
        /// the other or turn one into the other.
        /// </summary>
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }

        /// <summary>
        /// 蓝屏低功耗2:0x0023-[1:0]
        /// </summary>
        private List<string> _modeList = new List<string>();

        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }

        /// <summary>
        /// 列驱动IC电压档位菜单是否可操作:0x0083-[7]
        /// </summary>
        private bool _isLineShadowOK;

        /// <summary>
        /// The field has no initializer, so it starts as false, the bool default; IsRowSwitch
        /// starts false through its own initializer.
        /// </summary>
        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }

        /// <summary>
        /// 行开关RY1: 0x00-0x83 [7]
        /// </summary>
        private bool _isRowSwitch = false;

        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }

        /// <summary>
        /// 行切换: 0x00-0x83 [6]
        /// false 使用通道RY1B4控制
        /// true  使用软件级联Input3 bit3 需要级联
        /// </summary>
        private int _selectRowSwitch = 0;

        /// <summary>
        /// This is an int, although the summary describes a false case and a true case; the class
        /// does not limit it to 0 and 1.
        /// </summary>
        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }

        /// <summary>
        /// 是否32PORT
        /// </summary>
        private int _select32Port = 0;

        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }

        /// <summary>
        /// 第一行消影红:0x0010-[7:0]
        /// </summary>   
        private int _firstLineRed = 0;

        /// <summary>
        /// The summaries give eight-bit spans [7:0] for red, green and blue, values 0 to 255, but
        /// no clamp is applied here.
        /// </summary>
        public int FirstLineRed
        {
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }
        /// <summary>
        /// 第一行消影绿:0x0011-[7:0]
        /// </summary>   
        private int _firstLineGreen = 0;

        public int FirstLineGreen
        {
            get { return _firstLineGreen; }
            set { _firstLineGreen = value; }
        }
        /// <summary>
        /// 第一行消影蓝:0x0012-[7:0]
        /// </summary>   
        private int _firstLineBlue = 0;

        public int FirstLineBlue
        {
            get { return _firstLineBlue; }
            set { _firstLineBlue = value; }
        }

        /// <summary>
        /// Ton电流红:0x0025-[3:0]
        /// </summary>
        private int _currentRed = 0;

        /// <summary>
        /// In the summaries, CurrentRed and CurrentGreen share code 0x0025, in its low and high
        /// four bits. Here each keeps its own int, and nothing packs them into one byte.
        /// </summary>
        public int CurrentRed
        {
            get { return _currentRed; }
            set { _currentRed = value; }
        }
        /// <summary>
        /// Ton电流绿:0x0025-[7:4]
        /// </summary>
        private int _currentGreen = 0;

        public int CurrentGreen
        {
            get { return _currentGreen; }
            set { _currentGreen = value; }
        }
        /// <summary>
        /// Ton电流蓝:0x0026-[3:0]
        /// </summary>
        private int _currentBlue = 0;

        public int CurrentBlue
        {
            get { return _currentBlue; }
            set { _currentBlue = value; }
        }

        /// <summary>
        /// R数据相位偏移:0x0031-[7:4]
        /// </summary>
        private int _rDataPhase = 0;

        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }


        /// <summary>
        /// G数据相位偏移:0x0033-[3:0]
        /// </summary>
        private int _gDataPhase = 0;

        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }

        /// <summary>
        /// B数据相位偏移:0x0031-[3:0]
        /// </summary>
        private int _bDataPhase = 0;

        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }

        /// <summary>
        /// 高频传特殊视频:0x002C-0x[1]
        /// </summary>
        private int _highFrequenceStatus = 0;

        public int HighFrequenceStatus
        {
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }

        /// <summary>
        /// 灰阶9739模式:0x0020-[5]
        /// </summary>
        private int _mode9739 = 0;

        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }

        /// <summary>
        /// 直通点亮模式:0x0005C-[0]
        /// </summary>
        private int _passThroughMode = 0;

        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }
        /// <summary>
        /// 固定值模式:0x000B-[3:0]
        /// </summary>
        private int _fixValue = 0;

        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }


        /// <summary>
        /// Roscale
        /// </summary>
        private double _roscale = 0;

        public double ROScale
        {
            get { return _roscale; }
            set { _roscale = value; }
        }

        /// <summary>
        /// 列消影点：code=0X0083[1:0]
        /// </summary>
        private int _colEliminateUpPointOne = 0;

        /// <summary>
        /// In the summaries, these three values map to two-bit slices [1:0], [3:2] and [5:4] of one
        /// code. Here each is its own int, and CopyTo copies them one by one.
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }
        /// <summary>
        /// 列消影点：code=0X0083[3:2]
        /// </summary>
        private int _colEliminateUpPointTwo = 0;

        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }
        /// <summary>
        /// 列消影点：code=0X0083[5:4]
        /// </summary>
        private int _colEliminateUpPointThree = 0;

        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }

        /// <summary>
        /// 列消影电压：code=0x0085-[7]
        /// </summary>
        private int _colUpVoltageOne = 0;

        /// <summary>
        /// The summaries give single bits [7], [6] and [5] for these values, yet each is an int and
        /// can hold values other than 0 and 1.
        /// </summary>
        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }
        /// <summary>
        /// 列消影电压：code=0x0085-[6]
        /// </summary>
        private int _colUpVoltageTwo = 0;

        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }
        /// <summary>
        /// 列消影电压：code=0x0085-[5]
        /// </summary>
        private int _colUpVoltageThree = 0;

        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }

        /// <summary>
        /// 电流阈值电压：code=0x0085-[1:0]
        /// </summary>
        private int _currentThresholdVoltateOne = 0;

        public int CurrentThresholdVoltateOne
        {
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }
        /// <summary>
        /// 电流阈值电压：code=0x0085-[3:2]
        /// </summary>
        private int _currentThresholdVoltateTwo = 0;

        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }
        /// <summary>
        /// 电流阈值电压：code=0x0085-[5:4]
        /// </summary>
        private int _currentThresholdVoltateThree = 0;

        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }

        /// <summary>
        /// 列消影下拉电压：code=0x0086-[1:0]
        /// </summary>
        private int _colUpDriveOne = 0;

        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }
        /// <summary>
        /// 列消影下拉电压：code=0x0086-[3:2]
        /// </summary>
        private int _colUpDriveTwo = 0;

        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }
        /// <summary>
        /// 列消影下拉电压：code=0x0086-[5:4]
        /// </summary>
        private int _colUpDriveThree = 0;

        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }

        /// <summary>
        /// 模式模拟控制脚：code=0x87-[4:3]
        /// </summary>
        private int _modePinControlOne = 0;

        public int ModePinControlOne
        {
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }
        /// <summary>
        /// 模式模拟控制脚：code=0x87-[5]
        /// </summary>
        private int _modePinControlTwo = 0;

        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }
        /// <summary>
        /// 模式模拟控制脚：code=0x87-[7]
        /// </summary>
        private int _modePinControlThree = 0;

        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }

        /// <summary>
        /// 行消影方式：code=0x87-[0]
        /// </summary>
        private int _rowEliminateModeOne = 0;

        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }
        /// <summary>
        /// 行消影方式：code=0x88-[1:0]
        /// </summary>
        private int _rowEliminateModeTwo = 0;

        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }
        /// <summary>
        /// 行消影方式：code=0x88-[5:4]
        /// </summary>
        private int _rowEliminateModeThree = 0;

        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }

        /// <summary>
        /// 开通电压第一个拐点：code=0x8A-[1:0]
        /// </summary>
        private int _rowDownVoltagePointOne = 0;

        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }
        /// <summary>
        /// 开通电压第一个拐点：code=0x8A-[3:2]
        /// </summary>
        private int _rowDownVoltagePointTwo = 0;

        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }
        /// <summary>
        /// 开通电压第一个拐点：code=0x8A-[5:4]
        /// </summary>
        private int _rowDownVoltagePointThree = 0;

        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }


        /// <summary>
        /// 钳位电压第二拐点：code=0x008B-[1:0]
        /// </summary>
        private int _rowDownVoltageClampPointOne = 0;

        public int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }
        /// <summary>
        /// 钳位电压第二拐点：code=0x008B-[3:2]
        /// </summary>
        private int _rowDownVoltageClampPointTwo = 0;

        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }
        /// <summary>
        /// 钳位电压第二拐点：code=0x008B-[5:4]
        /// </summary>
        private int _rowDownVoltageClampPointThree = 0;

        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }

        /// <summary>
        /// 作色：code=0X008E-[4:0]
        /// </summary>
        private int _startColorOne = 0;

        /// <summary>
        /// StartColorOne to StartColorFour and StartScanOne to StartScanFour each hold one value
        /// per summary code. CopyTo copies all eight by plain assignment near its end.
        /// </summary>
        public int StartColorOne
        {
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }
        /// <summary>
        /// 作色：code=0X008F-[4:0]
        /// </summary>
        private int _startColorTwo = 0;

        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }
        /// <summary>
        /// 作色：code=0X0090-[4:0]
        /// </summary>
        private int _startColorThree = 0;

        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }
        /// <summary>
        /// 作色：code=0X0091-[4:0]
        /// </summary>
        private int _startColorFour = 0;

        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }

        /// <summary>
        /// 作扫：code=0X0092-[3:0]
        /// </summary>
        private int _startScanOne = 0;

        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }
        /// <summary>
        /// 作扫：code=0X0093-[3:0]
        /// </summary>
        private int _startScanTwo = 0;

        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }
        /// <summary>
        /// 作扫：code=0X0094-[3:0]
        /// </summary>
        private int _startScanThree = 0;

        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }
        /// <summary>
        /// 作扫：code=0X0095-[3:0]
        /// </summary>
        private int _startScanFour = 0;

        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }

        /// <summary>
        /// 行驱动高电平占空比：code=0x8C-[3:0]
        /// </summary>
        private int _dutyRation = 0;

        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }

        /// <summary>
        /// 行驱动高电平占空比列表：code=0x8C-[3:0]
        /// </summary>
        private List<double> _dutyRationList = new List<double>();

        /// <summary>
        /// DutyRationList holds doubles while DutyRation is an int, and no code here checks that
        /// the int is an index into the list.
        /// </summary>
        public List<double> DutyRationList
        {
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }

        /// <summary>
        /// 行合并方式：code=0x8D-[3:0]
        /// </summary>
        private int _rowMergeMode = 0;

        public int RowMergeMode
        {
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }

        /// <summary>
        /// 开通时常预置：code=0X8E-[6:5]
        /// </summary>
        private int _bankPreset = 0;

        public int BankPreset
        {
            get { return _bankPreset; }
            set { _bankPreset = value; }
        }
        /// <summary>
        /// 开通时常预置 列表
        /// </summary>
        private List<string> _bankPresetList = new List<string>();

        public List<string> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }
        /// <summary>
        /// 记录在通道参数0x8E bit5 bit6，需逆序显示给客户看
        /// </summary>
        private string _bankPresetStr = "";

        /// <summary>
        /// BankPresetStr is kept apart from BankPreset and BankPresetList, and this class never
        /// derives it from them. Changing BankPreset alone leaves the string as it was.
        /// </summary>
        public string BankPresetStr
        {
            get { return _bankPresetStr; }
            set { _bankPresetStr = value; }
        }


        /// <summary>
        /// 开通电压R
        /// </summary>
        private int _rowBankVoltageRed = 0;

        public int RowBankVoltageRed
        {
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }
        /// <summary>
        /// 开通电压G: code=0X87-[2:0]
        /// </summary>
        private int _rowBankVoltageGreen = 0;

        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }
        /// <summary>
        /// 开通电压B
        /// </summary>
        private int _rowBankVoltageBlue = 0;

        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }

        /// <summary>
        /// 模式： code=0x89-[7:0][15:8]
        /// </summary>
        private int _backMode = 0;

        /// <summary>
        /// The summary spans two bytes, [7:0] and [15:8], for one value. A single int holds the
        /// whole value here, with no split.
        /// </summary>
        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }

        /// <summary>
        /// 栅极时钟/行移位时钟到列消影点的延迟 code=0x95-[3:0]
        /// </summary>
        private int _lineClockPhase = 0;

        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }

        /// <summary>
        /// 栅极时钟占空比 code=0x95-[3:0]
        /// </summary>
        private int _lineDutyCycle = 0;

        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }
        /// <summary>
        /// 栅极时钟占空比  code=0x95-[3:0]
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();

        /// <summary>
        /// LineDutyCycleList holds doubles beside the int LineDutyCycle. As with the other lists,
        /// CopyTo gives the target a new list.
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        /// <summary>
        /// 栅极时钟接收到列消影点的延迟  code=0x96-[4:0]
        /// </summary>
        private int _lineOutPutDalay = 0;

        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }

        /// <summary>
        /// 总层数 9761 新增是因为UI界面选择
        /// </summary>
        private int _totalNumber = 0;

        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }

        /// <summary>
        /// 行渐变0x00A0-[3:2]
        /// </summary>
        private int _rowJiangPing = 0;

        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }

        /// <summary>
        /// 低功耗屏，白台无动画与蓝屏     0x005C-[1]
        /// </summary>
        bool _isLowPower = false;

        /// <summary>
        /// The field above has no access modifier, which makes it private like the others, and it
        /// starts as false.
        /// </summary>
        public bool IsLowPower
        {
            get { return _isLowPower; }
            set { _isLowPower = value; }
        }

        /// <summary>
        /// 3D帧同步延时
        /// </summary>
        private int _value3D = 0;

        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }

        /// <summary>
        /// 3D帧同步延时最大值
        /// </summary>
        private int _value3DMax = 0x11CF;

        /// <summary>
        /// Starts at 0x11CF (4559 decimal). This class does not clamp Value3D to it, and both are
        /// copied as plain values.
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }
        #endregion

        #region ICopy 成员

        /// <summary>
        /// Copies every setting of this instance onto obj and returns true. It returns false and
        /// changes nothing when obj is null or not an LS9961Data. Byte blocks are copied by value
        /// into arrays, and list properties are copied into new lists for the target.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            // The is test also passes for a subclass of LS9961Data. Only the members declared here
            // are copied, and the subclass's own fields keep their values.
            if (!(obj is LS9961Data))
                return false;

            LS9961Data ls9961Data = (LS9961Data)obj;

            // The first three blocks go into the target's current arrays over this array's full
            // length. With both at the default 2048, all 2048 bytes of each are copied. A shorter
            // target array makes Array.Copy throw, and the blocks copied before that point stay
            // written.
            Array.Copy(this.PmData, ls9961Data.PmData, this.PmData.Length);
            Array.Copy(this.DmFirstData, ls9961Data.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, ls9961Data.DmSecondData, this.DmSecondData.Length);
            // Replacing the array first makes the copy length always match this array, so the
            // target's earlier length cannot make this step throw.
            ls9961Data.DmThridData = new byte[this.DmThridData.Length];
            Array.Copy(this.DmThridData, ls9961Data.DmThridData, this.DmThridData.Length);

            // Like DmThridData, GameTable gets a fresh array sized to this instance's, so the
            // whole table is copied whatever length the target had.
            ls9961Data.GameTable = new byte[this.GameTable.Length];
            Array.Copy(this.GameTable, 0, ls9961Data.GameTable, 0, this.GameTable.Length);

            // The 512 start value is replaced in both branches, so the copy length is always the
            // smaller of the two lengths. Equal lengths take the else branch and copy everything.
            int minLength = 512;
            if (ls9961Data.LS9961OEData.Length > this.LS9961OEData.Length)
            {
                minLength = this.LS9961OEData.Length;
            }
            else
            {
                minLength = ls9961Data.LS9961OEData.Length;
            }
            // Target bytes past minLength keep their old values, and source bytes past it are
            // dropped.
            Array.Copy(this.LS9961OEData, 0, ls9961Data.LS9961OEData, 0, minLength);


            // From here on, each setting is assigned through its property, in an order that does
            // not follow the declarations. A property added to the class is copied only if a line
            // for it is added here.
            ls9961Data.BitsNum = this.BitsNum;
            ls9961Data.SubFrameNum = this.SubFrameNum;
            ls9961Data.Factor = this.Factor;
            ls9961Data.FrequenceDivsion = this.FrequenceDivsion;
            ls9961Data.SelectRowSwitch = this.SelectRowSwitch;
            ls9961Data.Select32Port = this.Select32Port;
            ls9961Data.ICNumberOrder = this.ICNumberOrder;
            ls9961Data.UnitIcCount = this.UnitIcCount;
            ls9961Data.ConnnectUnitCount = this.ConnnectUnitCount;
            ls9961Data.FriedFreuquance = this.FriedFreuquance;
            ls9961Data.SystemClock = this.SystemClock;
            ls9961Data.ShiftClock = this.ShiftClock;
            // Lists are copied into new lists, so adding to or clearing one through either
            // instance does not show in the other. The same holds for StarRefreshRateList,
            // MaxRefreshRateList, HighNumberList, ModeList, DutyRationList, BankPresetList and
            // LineDutyCycleList. A null list stays null.
            ls9961Data.ShiftClockList = CopyList(this.ShiftClockList);
            ls9961Data.StarRefreshRate = this.StarRefreshRate;
            ls9961Data.StarRefreshRateList = CopyList(this.StarRefreshRateList);
            ls9961Data.MaxRefreshRate = this.MaxRefreshRate;
            ls9961Data.MaxRefreshRateList = CopyList(this.MaxRefreshRateList);
            ls9961Data.HighNumber = this.HighNumber;
            ls9961Data.HighNumberList = CopyList(this.HighNumberList);
            ls9961Data.BrightnessEfficiency = this.BrightnessEfficiency;
            ls9961Data.ShiftLenth = this.ShiftLenth;
            ls9961Data.ScanType = this.ScanType;
            ls9961Data.GammaStartValue = this.GammaStartValue;
            ls9961Data.GammaMaxValue = this.GammaMaxValue;
            ls9961Data.GammaShift = this.GammaShift;
            ls9961Data.ContrastValue = this.ContrastValue;
            ls9961Data.MaxBrightness = this.MaxBrightness;
            ls9961Data.RGBSQ = this.RGBSQ;
            ls9961Data.RedJumpOne = this.RedJumpOne;
            ls9961Data.RedJumpTwo = this.RedJumpTwo;
            ls9961Data.RedJumpThree = this.RedJumpThree;
            ls9961Data.RedJumpFour = this.RedJumpFour;
            ls9961Data.GreenJumpOne = this.GreenJumpOne;
            ls9961Data.GreenJumpTwo = this.GreenJumpTwo;
            ls9961Data.GreenJumpThree = this.GreenJumpThree;
            ls9961Data.GreenJumpFour = this.GreenJumpFour;
            ls9961Data.BlueJumpOne = this.BlueJumpOne;
            ls9961Data.BlueJumpTwo = this.BlueJumpTwo;
            ls9961Data.BlueJumpThree = this.BlueJumpThree;
            ls9961Data.BlueJumpFour = this.BlueJumpFour;
            ls9961Data.CompensateValue = this.CompensateValue;
            ls9961Data.MinWidth = this.MinWidth;
            ls9961Data.OEHiLevel = this.OEHiLevel;
            ls9961Data.OELoLevel = this.OELoLevel;
            ls9961Data.ClockPhase = this.ClockPhase;
            ls9961Data.ShadowZone = this.ShadowZone;
            ls9961Data.RowShadow = this.RowShadow;
            ls9961Data.LineCharge = this.LineCharge;
            ls9961Data.ShadowThree = this.ShadowThree;
            ls9961Data.ModeValue = this.ModeValue;
            ls9961Data.ModeList = CopyList(this.ModeList);
            ls9961Data.IsLineShadowOK = this.IsLineShadowOK;
            ls9961Data.IsRowSwitch = this.IsRowSwitch;
            ls9961Data.FirstLineRed = this.FirstLineRed;
            ls9961Data.FirstLineGreen = this.FirstLineGreen;
            ls9961Data.FirstLineBlue = this.FirstLineBlue;
            ls9961Data.CurrentRed = this.CurrentRed;
            ls9961Data.CurrentGreen = this.CurrentGreen;
            ls9961Data.CurrentBlue = this.CurrentBlue;
            ls9961Data.RDataPhase = this.RDataPhase;
            ls9961Data.GDataPhase = this.GDataPhase;
            ls9961Data.BDataPhase = this.BDataPhase;
            ls9961Data.PositiveScan = this.PositiveScan;
            ls9961Data.NegetiveScan = this.NegetiveScan;
            ls9961Data.HighFrequenceStatus = this.HighFrequenceStatus;
            ls9961Data.Mode9739 = this.Mode9739;
            ls9961Data.PassThroughMode = this.PassThroughMode;
            ls9961Data.FixValue = this.FixValue;
            ls9961Data.ROScale = this.ROScale;
            ls9961Data.ColEliminateUpPointOne = this.ColEliminateUpPointOne;
            ls9961Data.ColEliminateUpPointTwo = this.ColEliminateUpPointTwo;
            ls9961Data.ColEliminateUpPointThree = this.ColEliminateUpPointThree;
            ls9961Data.ColUpVoltageOne = this.ColUpVoltageOne;
            ls9961Data.ColUpVoltageTwo = this.ColUpVoltageTwo;
            ls9961Data.ColUpVoltageThree = this.ColUpVoltageThree;
            ls9961Data.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            ls9961Data.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            ls9961Data.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;
            ls9961Data.ColUpDriveOne = this.ColUpDriveOne;
            ls9961Data.ColUpDriveTwo = this.ColUpDriveTwo;
            ls9961Data.ColUpDriveThree = this.ColUpDriveThree;
            ls9961Data.ModePinControlOne = this.ModePinControlOne;
            ls9961Data.ModePinControlTwo = this.ModePinControlTwo;
            ls9961Data.ModePinControlThree = this.ModePinControlThree;
            ls9961Data.RowEliminateModeOne = this.RowEliminateModeOne;
            ls9961Data.RowEliminateModeTwo = this.RowEliminateModeTwo;
            ls9961Data.RowEliminateModeThree = this.RowEliminateModeThree;
            ls9961Data.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            ls9961Data.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            ls9961Data.RowDownVoltagePointThree = this.RowDownVoltagePointThree;
            ls9961Data.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            ls9961Data.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            ls9961Data.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;
            ls9961Data.StartColorOne = this.StartColorOne;
            ls9961Data.StartColorTwo = this.StartColorTwo;
            ls9961Data.StartColorThree = this.StartColorThree;
            ls9961Data.StartColorFour = this.StartColorFour;
            ls9961Data.ShadowZeroVal0 = this.ShadowZeroVal0;
            ls9961Data.ShadowZeroVal1 = this.ShadowZeroVal1;
            ls9961Data.ShadowZeroVal2 = this.ShadowZeroVal2;
            ls9961Data.StartScanOne = this.StartScanOne;
            ls9961Data.StartScanTwo = this.StartScanTwo;
            ls9961Data.StartScanThree = this.StartScanThree;
            ls9961Data.StartScanFour = this.StartScanFour;
            ls9961Data.DutyRation = this.DutyRation;
            ls9961Data.DutyRationList = CopyList(this.DutyRationList);
            ls9961Data.RowMergeMode = this.RowMergeMode;
            ls9961Data.BankPreset = this.BankPreset;
            ls9961Data.BankPresetList = CopyList(this.BankPresetList);
            ls9961Data.BankPresetStr = this.BankPresetStr;
            ls9961Data.RowBankVoltageRed = this.RowBankVoltageRed;
            ls9961Data.RowBankVoltageGreen = this.RowBankVoltageGreen;
            ls9961Data.RowBankVoltageBlue = this.RowBankVoltageBlue;
            ls9961Data.BackMode = this.BackMode;
            ls9961Data.LineClockPhase = this.LineClockPhase;
            ls9961Data.LineDutyCycle = this.LineDutyCycle;
            ls9961Data.LineOutPutDalay = this.LineOutPutDalay;
            ls9961Data.TotalNumber = this.TotalNumber;
            ls9961Data.LineDutyCycleList = CopyList(this.LineDutyCycleList);
            ls9961Data.RowJiangPing = this.RowJiangPing;
            ls9961Data.IsLowPower = this.IsLowPower;
            ls9961Data.IsSimplyfy = this.IsSimplyfy;
            ls9961Data.ErrorBegin = this.ErrorBegin;
            ls9961Data.Value3D = this.Value3D;
            // Value3DMax is copied as well, so the target takes the source's limit instead of
            // keeping its own 0x11CF default.
            ls9961Data.Value3DMax = this.Value3DMax;

            // Returning true means only that obj was an LS9961Data and every step ran. An
            // exception from any Array.Copy above leaves obj partly written and never reaches this
            // line.
            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// Builds a new instance with default arrays and copies into it. The default PmData,
        /// DmFirstData and DmSecondData are DataLength (2048) bytes, so the copy throws if this
        /// instance holds longer arrays there.
        /// </summary>
        public object Clone()
        {
            // The constructor gives the new instance its default arrays, so the three blocks
            // CopyTo fills in place are each DataLength bytes when it runs. A source of that
            // length or shorter fits them.
            LS9961Data ls9961Data = new LS9961Data();
            // The fresh instance passes both of CopyTo's checks, so the filled copy is what gets
            // returned.
            if (this.CopyTo(ls9961Data))
                return ls9961Data;

            return null;
        }

        /// <summary>
        /// new List&lt;T&gt;(list) copies the elements in order, keeping count and duplicates, so
        /// [50, 60, 60] becomes [50, 60, 60]. The lists here hold int, double or string, which are
        /// values or cannot change in place, so an element shared by both lists cannot be altered
        /// through either.
        /// </summary>
        private static List<T> CopyList<T>(List<T> list)
        {
            return list == null ? null : new List<T>(list);
        }

        #endregion
    }
}
