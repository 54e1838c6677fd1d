/*
 * Holds one complete set of display-driver settings as plain mutable state: four 2048-byte data
 * buffers, a 512-byte OE buffer, a 512-byte gamma table, and a long run of integer, double,
 * boolean, string and list settings. CopyTo copies every one of these settings onto another
 * instance. Clone builds a fresh instance and fills it through CopyTo, so both methods follow the
 * same copy rules. Byte arrays are copied element by element into the target's own buffers, and
 * scalars are assigned. The lists are handed over by reference, so the source and the copy share
 * them. The only input check in the class is the range test in the GammaValue setter.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The Serializable attribute lets the runtime binary serializer write out every field, lists
    /// and buffers included. Apart from GammaValue, the property setters store whatever they
    /// receive without any range, null or length check, so any rule on values must be kept by the
    /// callers.
    /// </summary>
    [Serializable]
    public class LS9933Data : ICloneable, ICopy
    {
        /// <summary>
        /// Starts at 0 and is copied by CopyTo as a plain integer, with no check on which values
        /// are meaningful.
        /// </summary>
        private int _rgbsq = 0;

        /// <summary>
        /// 更新类型
        /// </summary>
        public int RGBSQ
        {
            get
            {
                return _rgbsq;
            }

            set
            {
                _rgbsq = value;
            }
        }

        /// <summary>
        /// Allocated when an instance is built, using the static DataLength (2048 bytes). Static
        /// initializers run before any instance exists, so declaring DataLength at the bottom of
        /// the class does not matter here.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        /// <summary>
        /// PM数据
        /// </summary>
        public byte[] PmData
        {
            get
            {
                return _pmData;
            }
            // Stores the caller's array itself rather than a copy, so later changes to that array
            // show through here. CopyTo copies this array's full length into the target's existing
            // PmData, so an array longer than the target's makes Array.Copy throw an
            // ArgumentException, and a null one makes it throw as well.
            set
            {
                _pmData = value;
            }
        }
        /// <summary>
        /// Same 2048-byte starting size as PmData. CopyTo writes into the target's existing buffer,
        /// so the same length rule applies: the source must not be longer than the target.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        /// <summary>
        /// DM数据1（红色、绿色、蓝色的OESH， 横向消隐，  X方向的均匀度都有影响）
        /// </summary>
        public byte[] DmFirstData
        {
            get
            {
                return _dmFirstData;
            }
            // Replaces the buffer reference. A shorter array here only means fewer bytes are
            // copied into a target, while a longer one makes CopyTo throw.
            set
            {
                _dmFirstData = value;
            }
        }
        /// <summary>
        /// Built and copied exactly like DmFirstData: the target's own 2048-byte buffer receives
        /// this array's full length.
        /// </summary>
        private byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// DM数据2 （红色、绿色、蓝色的OESH， 横向消隐，  X方向的均匀度都有影响）
        /// </summary>
        public byte[] DmSecondData
        {
            get
            {
                return _dmSecondData;
            }
            set
            {
                _dmSecondData = value;
            }
        }
        /// <summary>
        /// Unlike the other DM buffers, CopyTo gives the target a new array sized to this one
        /// before copying. The target's length therefore always follows the source, and this buffer
        /// can never make the copy overflow.
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength];
        /// <summary>
        /// DM数据3，（红色参考电流，  X方向的均匀度都有影响）
        /// </summary>
        public byte[] DmThridData
        {
            get
            {
                return _dmThridData;
            }

            set
            {
                _dmThridData = value;
            }
        }

        /// <summary>
        /// Fixed at 512 bytes rather than derived from DataLength or GamaDataLength. CopyTo copies
        /// only as many bytes as the shorter of the source and target arrays, so a length mismatch
        /// here is silently truncated instead of throwing.
        /// </summary>
        private byte[] _ls9933OEData = new byte[512];
        /// <summary>
        /// 9933Data数据
        /// </summary>
        public byte[] LS9933OEData
        {
            get
            {
                return _ls9933OEData;
            }

            // Any length is accepted. CopyTo adapts to it, so resizing this buffer is the one
            // array change that never breaks a copy.
            set
            {
                _ls9933OEData = value;
            }
        }
        /// <summary>
        /// Starts at 2, one of the few settings whose default is not zero.
        /// </summary>
        private int _nBitsNum = 2;
        /// <summary>
        /// 色彩位数
        /// </summary>
        public int BitsNum
        {
            get
            {
                return _nBitsNum;
            }

            set
            {
                _nBitsNum = value;
            }
        }
        /// <summary>
        /// Starts at 3. Nothing in this class relates it to BitsNum or to the gamma table size.
        /// </summary>
        private int _nSubFrameNum = 3;
        /// <summary>
        /// 子场数
        /// </summary>
        public int SubFrameNum
        {
            get
            {
                return _nSubFrameNum;
            }

            set
            {
                _nSubFrameNum = value;
            }
        }
        /// <summary>
        /// Starts at 0. Despite the documented ratio, nothing here computes it from ShiftClock or
        /// the refresh rates; it is only stored and copied.
        /// </summary>
        private int _nFactor = 0;
        /// <summary>
        /// 比例因子（移位时钟/扫描频率)
        /// </summary>
        public int Factor
        {
            get
            {
                return _nFactor;
            }

            set
            {
                _nFactor = value;
            }
        }
        private int _frequenceDivsion = 0;
        /// <summary>
        /// LS9730 分频系数
        /// </summary>
        public int FrequenceDivsion
        {
            get
            {
                return _frequenceDivsion;
            }

            set
            {
                _frequenceDivsion = value;
            }
        }
        /// <summary>
        /// Starts at 60 and is stored without any range check.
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
        private int _systemClock = 0;
        /// <summary>
        /// 系统时钟
        /// </summary>
        public int SystemClock
        {
            get
            {
                return _systemClock;
            }

            set
            {
                _systemClock = value;
            }
        }
        /// <summary>
        /// A single shift clock value kept beside a list of candidate values. The class never
        /// checks that ShiftClock appears in ShiftClockList or keeps the two in step; each is set
        /// and copied on its own.
        /// </summary>
        private double _shiftClock = 0;
        private List<double> _shiftClockList = new List<double>();
        /// <summary>
        /// 移位时钟
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            // Stores the caller's list reference. CopyTo hands that same list to the target, so
            // adding to or clearing it through either instance changes both.
            set { _shiftClockList = value; }
        }

        public double ShiftClock
        {
            get
            {
                return _shiftClock;
            }

            set
            {
                _shiftClock = value;
            }
        }
        /// <summary>
        /// StarRefreshRate and StarRefreshRateList form an independent scalar-and-list pair, copied
        /// separately by CopyTo. The list, like every list here, is shared with copies rather than
        /// duplicated.
        /// </summary>
        private int _starRefreshRate = 0;
        private List<int> _starRefreshRateList = new List<int>();
        /// <summary>
        /// 常显扫描频率
        /// </summary>
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }

        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }
        /// <summary>
        /// Another scalar-and-list pair. Nothing here requires MaxRefreshRate to be at least
        /// StarRefreshRate or to appear in MaxRefreshRateList.
        /// </summary>
        private int _maxRefreshRate = 0;
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// 最大扫描频率
        /// </summary>
        public int MaxRefreshRate
        {
            get
            {
                return _maxRefreshRate;
            }

            set
            {
                _maxRefreshRate = value;
            }
        }

        public List<int> MaxRefreshRateList
        {
            get
            {
                return _maxRefreshRateList;
            }

            set
            {
                _maxRefreshRateList = value;
            }
        }
        /// <summary>
        /// HighNumber and its list follow the same pattern: an int value plus a shared list, with
        /// no link between them enforced here.
        /// </summary>
        private int _highNumber = 0;
        private List<int> _highNumberList = new List<int>();
        /// <summary>
        /// HIGH个数
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }

        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }
        /// <summary>
        /// PositiveScan and NegetiveScan are stored independently. No sum or ratio between them is
        /// checked or derived in this class.
        /// </summary>
        private int _positiveScan = 0;
        /// <summary>
        /// 正扫比
        /// </summary>
        public int PositiveScan
        {
            get
            {
                return _positiveScan;
            }

            set
            {
                _positiveScan = value;
            }
        }
        private int _negetiveScan = 0;
        /// <summary>
        /// 负扫比
        /// </summary>
        public int NegetiveScan
        {
            get
            {
                return _negetiveScan;
            }

            set
            {
                _negetiveScan = value;
            }
        }
        /// <summary>
        /// Plain int setting starting at 0, copied unchanged by CopyTo.
        /// </summary>
        private int _brightnessEfficiency = 0;
        /// <summary>
        /// 亮度效率
        /// </summary>
        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }
        /// <summary>
        /// Backs the ShiftLenth property, whose name differs from this field's spelling. CopyTo
        /// uses the property name.
        /// </summary>
        private int _shiftLength = 0;
        /// <summary>
        /// 移位长度
        /// </summary>
        public int ShiftLenth
        {
            get
            {
                return _shiftLength;
            }

            set
            {
                _shiftLength = value;
            }
        }
        /// <summary>
        /// ScanType is an uninterpreted int. No code here maps its values to scan modes.
        /// </summary>
        private int _scanType = 0;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public int ScanType
        {
            get
            {
                return _scanType;
            }

            set
            {
                _scanType = value;
            }
        }
        /// <summary>
        /// GammaStartValue, GammaMaxValue and GammaShift are stored apart from GameTable. Nothing
        /// here regenerates the table when they change, and nothing checks that the start value is
        /// below the maximum.
        /// </summary>
        private int _gammaStartValue = 0;
        /// <summary>
        /// Gamma起始值
        /// </summary>
        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }
        private int _gammaMaxValue = 0;
        /// <summary>
        /// Gamma最大值
        /// </summary>
        public int GammaMaxValue
        {
            get
            {
                return _gammaMaxValue;
            }

            set
            {
                _gammaMaxValue = value;
            }
        }
        private int _gammaShift = 0;
        /// <summary>
        /// Gamma偏移
        /// </summary>
        public int GammaShift
        {
            get
            {
                return _gammaShift;
            }

            set
            {
                _gammaShift = value;
            }
        }

        /// <summary>
        /// Allocated with GamaDataLength (512) bytes. CopyTo copies the target's table length out
        /// of this one, so if this table is shorter than the target's, Array.Copy throws; if it is
        /// longer, only the target's length is copied.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// 伽马校正表
        /// </summary>
        public byte[] GameTable
        {
            get
            {
                return _gameTable;
            }

            // Stores the array reference as given. Its length must stay at least the length of any
            // table it will be copied onto.
            set
            {
                _gameTable = value;
            }
        }
        /// <summary>
        /// The default of 2.80 is also the value the setter falls back to when input is out of
        /// range.
        /// </summary>
        private  float _gammaValue = 2.80f;
        public  float GammaValue
        {
            get
            {
                return _gammaValue;
            }
            set
            {
                // Multiplies by 10 and truncates toward zero before comparing, so the test is on
                // tenths. For example, 2.2 gives 22 and is kept; 0.99 gives 9.9, truncated to 9,
                // and is rejected; 4.05 gives 40.5, truncated to 40, and is kept even though it is
                // above 4.0.
                if (((int)(value * 10) >= 10) && ((int)(value * 10) <= 40))
                {
                    _gammaValue = value;
                }
                else
                {
                    // Out-of-range input is replaced by the default, not clamped to the nearest
                    // limit. Setting 5.0 therefore yields 2.8, not 4.0, and the caller is not told
                    // the value changed.
                    _gammaValue = 2.8f ;
                }

            }
        }
        /// <summary>
        /// Plain int with no range check, even though it adjusts brightness.
        /// </summary>
        private int _contrastValue = 0;
        /// <summary>
        /// 亮度调节对比度
        /// </summary>
        public int ContrastValue
        {
            get
            {
                return _contrastValue;
            }

            set
            {
                _contrastValue = value;
            }
        }
        /// <summary>
        /// Stored as given; nothing compares it with ContrastValue or BrightnessEfficiency.
        /// </summary>
        private int _maxBrightness = 0;
        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness
        {
            get
            {
                return _maxBrightness;
            }

            set
            {
                _maxBrightness = value;
            }
        }


        /// <summary>
        /// First of twelve double jump points, four each for red, green and blue. They are
        /// independent fields with no ordering rule between points, and CopyTo copies each one
        /// separately.
        /// </summary>
        private double _redJumpOne = 0;
        /// <summary>
        /// 红色跳跃点1
        /// </summary>
        public double RedJumpOne
        {
            get
            {
                return _redJumpOne;
            }
            set
            {
                _redJumpOne = value;
            }
        }
        private double _redJumpTwo = 0;
        /// <summary>
        /// 红色跳跃点2
        /// </summary>
        public double RedJumpTwo
        {
            get
            {
                return _redJumpTwo;
            }
            set
            {
                _redJumpTwo = value;
            }
        }
        private double _redJumpThree = 0;
        /// <summary>
        /// 红色跳跃点3
        /// </summary>
        public double RedJumpThree
        {
            get
            {
                return _redJumpThree;
            }
            set
            {
                _redJumpThree = value;
            }
        }
        /// <summary>
        /// Last red jump point. A fifth point would need a new field here and a new line in CopyTo,
        /// since nothing loops over the colour points.
        /// </summary>
        private double _redJumpFour = 0;
        /// <summary>
        /// 红色跳跃点4
        /// </summary>
        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }
        /// <summary>
        /// Green jump points mirror the red ones: four doubles starting at 0.
        /// </summary>
        private double _greenJumpOne = 0;
        /// <summary>
        /// 绿色跳跃点1
        /// </summary>
        public double GreenJumpOne
        {
            get
            {
                return _greenJumpOne;
            }
            set
            {
                _greenJumpOne = value;
            }
        }
        private double _greenJumpTwo = 0;
        /// <summary>
        /// 绿色跳跃点2
        /// </summary>
        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }

        private double _greenJumpThree = 0;
        /// <summary>
        /// 绿色跳跃点3
        /// </summary>
        public double GreenJumpThree
        {
            get
            {
                return _greenJumpThree;
            }
            set
            {
                _greenJumpThree = value;
            }
        }
        private double _greenJumpFour = 0;
        /// <summary>
        /// 绿色跳跃点4
        /// </summary>
        public double GreenJumpFour
        {
            get
            {
                return _greenJumpFour;
            }
            set
            {
                _greenJumpFour = value;
            }
        }
        /// <summary>
        /// Blue jump points complete the set. Like the others, they are never validated or sorted.
        /// </summary>
        private double _blueJumpOne = 0;
        /// <summary>
        /// 蓝色跳跃点1
        /// </summary>
        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }
        private double _blueJumpTwo = 0;
        /// <summary>
        /// 蓝色跳跃点2
        /// </summary>
        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }

        private double _blueJumpThree = 0;
        /// <summary>
        /// 蓝色跳跃点3
        /// </summary>
        public double BlueJumpThree
        {
            get
            {
                return _blueJumpThree;
            }
            set
            {
                _blueJumpThree = value;
            }
        }
        private double _blueJumpFour = 0;
        /// <summary>
        /// 蓝色跳跃点4
        /// </summary>
        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }
        /// <summary>
        /// A double rather than an int, so CopyTo carries fractional values across exactly.
        /// </summary>
        private double _compensateValue = 0;
        /// <summary>
        /// 修正幅度
        /// </summary>
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }
        /// <summary>
        /// Starts at 0 and is stored without a check against OEHiLevel or OELoLevel.
        /// </summary>
        private int _minWidth = 0;
        /// <summary>
        /// 最高电平宽度
        /// </summary>
        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }
        /// <summary>
        /// OEHiLevel and OELoLevel are separate ints. Nothing here requires the high level to be
        /// above the low one.
        /// </summary>
        private int _OEHiLevel = 0;
        /// <summary>
        /// OE高电平
        /// </summary>
        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }

        private int _OELoLevel = 0;
        /// <summary>
        /// OE低电平
        /// </summary>
        public int OELoLevel
        {
            get
            {
                return _OELoLevel;
            }
            set
            {
                _OELoLevel = value;
            }
        }
        /// <summary>
        /// ClockPhase is a plain int, distinct from LineClockPhase further down.
        /// </summary>
        private int _clockPhase = 0;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }
        /// <summary>
        /// ShadowZone and the three zero values below are four unrelated ints as far as this class
        /// is concerned.
        /// </summary>
        private int _shadowZone = 0;
        /// <summary>
        /// 消隐区
        /// </summary>
        public int ShadowZone
        {
            get
            {
                return _shadowZone;
            }
            set
            {
                _shadowZone = value;
            }
        }

        /// <summary>
        /// ShadowZeroVal0, ShadowZeroVal1 and ShadowZeroVal2 follow a zero-based suffix, unlike the
        /// One/Two/Three naming used by most other triples here.
        /// </summary>
        private int _shadowZeroVal0 = 0;
        /// <summary>
        /// 消隐零值0
        /// </summary>
        public int ShadowZeroVal0
        {
            get
            {
                return _shadowZeroVal0;
            }

            set
            {
                _shadowZeroVal0 = value;
            }
        }

        private int _shadowZeroVal1 = 0;
        /// <summary>
        /// 消隐零值1
        /// </summary>
        public int ShadowZeroVal1
        {
            get
            {
                return _shadowZeroVal1;
            }

            set
            {
                _shadowZeroVal1 = value;
            }
        }

        private int _shadowZeroVal2 = 0;
        /// <summary>
        /// 消隐零值2
        /// </summary>
        public int ShadowZeroVal2
        {
            get
            {
                return _shadowZeroVal2;
            }

            set
            {
                _shadowZeroVal2 = value;
            }
        }
        /// <summary>
        /// RowShadow, LineCharge and ShadowThree are stored and copied one by one, with no link
        /// between them.
        /// </summary>
        private int _rowShadow = 0;
        /// <summary>
        /// 行消隐
        /// </summary>
        public int RowShadow
        {
            get
            {
                return _rowShadow;
            }

            set
            {
                _rowShadow = value;
            }
        }
        private int _lineCharge = 0;
        /// <summary>
        /// 线充放电
        /// </summary>
        public int LineCharge
        {
            get
            {
                return _lineCharge;
            }

            set
            {
                _lineCharge = value;
            }
        }
        private int _shadowThree = 0;
        /// <summary>
        /// 消隐3
        /// </summary>
        public int ShadowThree
        {
            get
            {
                return _shadowThree;
            }

            set
            {
                _shadowThree = value;
            }
        }
        /// <summary>
        /// ErrorBegin is stored as a plain int with a default of 0.
        /// </summary>
        private int _errorBegin = 0;
        /// <summary>
        /// 横向延时
        /// </summary>
        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }
        /// <summary>
        /// ModeValue is a number and ModeList holds strings. The class never uses ModeValue as an
        /// index into ModeList, so a value outside the list's range is not detected here.
        /// </summary>
        private int _modeValue = 0;
        /// <summary>
        /// 模式配置值
        /// </summary>
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }
        /// <summary>
        /// Starts as an empty list, never null, but the setter accepts null, and CopyTo then passes
        /// that null to the target.
        /// </summary>
        private List<string> _modeList = new List<string>();
        /// <summary>
        /// 模式配置列表
        /// </summary>
        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }
        /// <summary>
        /// Boolean flags start false, which is what the runtime would give them anyway.
        /// </summary>
        private bool _isLineShadowOK = false;
        /// <summary>
        ///  多行消隐
        /// </summary>
        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }
        /// <summary>
        /// IsRowSwitch is a bool and SelectRowSwitch below is an int. Both carry the same
        /// documentation, but neither is derived from the other, and CopyTo copies each separately.
        /// </summary>
        private bool _isRowSwitch = false;
        /// <summary>
        /// 行共阳切换
        /// </summary>
        public bool IsRowSwitch
        {
            get
            {
                return _isRowSwitch;
            }

            set
            {
                _isRowSwitch = value;
            }
        }
        private int _selectRowSwitch = 0;
        /// <summary>
        /// 行共阳切换
        /// </summary>
        public int SelectRowSwitch
        {
            get
            {
                return _selectRowSwitch;
            }

            set
            {
                _selectRowSwitch = value;
            }
        }

        /// <summary>
        /// Select32Port is an int choice copied with the other scan settings.
        /// </summary>
        private int _select32Port = 0;
        /// <summary>
        /// 扫描方式（32口选择）
        /// </summary>
        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }
        /// <summary>
        /// FirstLineRed, FirstLineGreen and FirstLineBlue form a per-colour triple of independent
        /// ints.
        /// </summary>
        private int _firstLineRed = 0;
        /// <summary>
        /// 第一行红色
        /// </summary>
        public int FirstLineRed
        {
            get
            {
                return _firstLineRed;
            }

            set
            {
                _firstLineRed = value;
            }
        }

        private int _firstLineGreen = 0;
        /// <summary>
        /// 第一行绿色
        /// </summary>
        public int FirstLineGreen
        {
            get
            {
                return _firstLineGreen;
            }

            set
            {
                _firstLineGreen = value;
            }
        }
        private int _firstLineBlue = 0;
        /// <summary>
        /// 第一行蓝色
        /// </summary>
        public int FirstLineBlue
        {
            get
            {
                return _firstLineBlue;
            }

            set
            {
                _firstLineBlue = value;
            }
        }
        /// <summary>
        /// CurrentRed, CurrentGreen and CurrentBlue are per-colour ints stored without limits.
        /// </summary>
        private int _currentRed = 0;
        /// <summary>
        /// 电流红色
        /// </summary>
        public int CurrentRed
        {
            get
            {
                return _currentRed;
            }

            set
            {
                _currentRed = value;
            }
        }
        private int _currentGreen = 0;
        /// <summary>
        /// 电流绿色
        /// </summary>
        public int CurrentGreen
        {
            get
            {
                return _currentGreen;
            }

            set
            {
                _currentGreen = value;
            }
        }
        private int _currentBlue = 0;
        /// <summary>
        /// 电流蓝色
        /// </summary>
        public int CurrentBlue
        {
            get
            {
                return _currentBlue;
            }

            set
            {
                _currentBlue = value;
            }
        }
        /// <summary>
        /// RDataPhase, GDataPhase and BDataPhase form the per-colour phase triple. They are
        /// independent of ClockPhase.
        /// </summary>
        private int _rDataPhase = 0;
        /// <summary>
        /// R数据相位
        /// </summary>
        public int RDataPhase
        {
            get
            {
                return _rDataPhase;
            }

            set
            {
                _rDataPhase = value;
            }
        }
        private int _gDataPhase = 0;
        /// <summary>
        /// G数据相位
        /// </summary>
        public int GDataPhase
        {
            get
            {
                return _gDataPhase;
            }

            set
            {
                _gDataPhase = value;
            }
        }
        private int _bDataPhase = 0;
        /// <summary>
        /// B数据相位
        /// </summary>
        public int BDataPhase
        {
            get
            {
                return _bDataPhase;
            }

            set
            {
                _bDataPhase = value;
            }
        }
        /// <summary>
        /// HighFrequenceStatus, Mode9739, PassThroughMode and FixValue are uninterpreted ints. No
        /// code here decodes their values.
        /// </summary>
        private int _highFrequenceStatus = 0;
        /// <summary>
        /// 高频状态
        /// </summary>
        public int HighFrequenceStatus
        {
            get
            {
                return _highFrequenceStatus;
            }

            set
            {
                _highFrequenceStatus = value;
            }
        }
        private int _mode9739 = 0;
        /// <summary>
        /// 模式9739
        /// </summary>
        public int Mode9739
        {
            get
            {
                return _mode9739;
            }

            set
            {
                _mode9739 = value;
            }
        }
        private int _passThroughMode = 0;
        /// <summary>
        /// 穿通模式
        /// </summary>
        public int PassThroughMode
        {
            get
            {
                return _passThroughMode;
            }

            set
            {
                _passThroughMode = value;
            }
        }
        private int _fixValue = 0;
        /// <summary>
        /// 固定模式
        /// </summary>
        public int FixValue
        {
            get
            {
                return _fixValue;
            }

            set
            {
                _fixValue = value;
            }
        }
        /// <summary>
        /// ROScale is a double stored as given. A zero or negative value is not rejected here.
        /// </summary>
        private double _roscale = 0;
        /// <summary>
        /// R/O比例
        /// </summary>
        public double ROScale
        {
            get
            {
                return _roscale;
            }

            set
            {
                _roscale = value;
            }
        }
        /// <summary>
        /// First of several groups of three ints, such as column points, column voltages,
        /// thresholds, drives, mode pins and row settings. Each member is its own field, and CopyTo
        /// lists every one of them by hand.
        /// </summary>
        private int _colEliminateUpPointOne = 0;
        /// <summary>
        /// 列消除抬升点1
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get
            {
                return _colEliminateUpPointOne;
            }

            set
            {
                _colEliminateUpPointOne = value;
            }
        }
        private int _colEliminateUpPointTwo = 0;
        /// <summary>
        /// 列消除抬升点2
        /// </summary>
        public int ColEliminateUpPointTwo
        {
            get
            {
                return _colEliminateUpPointTwo;
            }

            set
            {
                _colEliminateUpPointTwo = value;
            }
        }
        private int _colEliminateUpPointThree = 0;
        /// <summary>
        /// 列消除抬升点3
        /// </summary>
        public int ColEliminateUpPointThree
        {
            get
            {
                return _colEliminateUpPointThree;
            }

            set
            {
                _colEliminateUpPointThree = value;
            }
        }
        /// <summary>
        /// ColUpVoltageOne to Three are kept separate from the ColEliminateUpPoint triple; nothing
        /// pairs them.
        /// </summary>
        private int _colUpVoltageOne = 0;
        /// <summary>
        /// 列上拉电压1
        /// </summary>
        public int ColUpVoltageOne
        {
            get
            {
                return _colUpVoltageOne;
            }

            set
            {
                _colUpVoltageOne = value;
            }
        }
        private int _colUpVoltageTwo = 0;
        /// <summary>
        /// 列上拉电压2
        /// </summary>
        public int ColUpVoltageTwo
        {
            get
            {
                return _colUpVoltageTwo;
            }

            set
            {
                _colUpVoltageTwo = value;
            }
        }
        private int _colUpVoltageThree = 0;
        /// <summary>
        /// 列上拉电压3
        /// </summary>
        public int ColUpVoltageThree
        {
            get
            {
                return _colUpVoltageThree;
            }

            set
            {
                _colUpVoltageThree = value;
            }
        }

        /// <summary>
        /// The current threshold triple has no ordering rule between its three values.
        /// </summary>
        private int _currentThresholdVoltateOne = 0;
        /// <summary>
        /// 电流增强门限1
        /// </summary>
        public int CurrentThresholdVoltateOne
        {
            get
            {
                return _currentThresholdVoltateOne;
            }

            set
            {
                _currentThresholdVoltateOne = value;
            }
        }
        private int _currentThresholdVoltateTwo = 0;
        /// <summary>
        /// 电流增强门限2
        /// </summary>
        public int CurrentThresholdVoltateTwo
        {
            get
            {
                return _currentThresholdVoltateTwo;
            }

            set
            {
                _currentThresholdVoltateTwo = value;
            }
        }
        private int _currentThresholdVoltateThree = 0;
        /// <summary>
        /// 电流增强门限3
        /// </summary>
        public int CurrentThresholdVoltateThree
        {
            get
            {
                return _currentThresholdVoltateThree;
            }

            set
            {
                _currentThresholdVoltateThree = value;
            }
        }
        /// <summary>
        /// The column drive triple starts at 0 like the other triples.
        /// </summary>
        private int _colUpDriveOne = 0;
        /// <summary>
        /// 列上拉驱动1
        /// </summary>
        public int ColUpDriveOne
        {
            get
            {
                return _colUpDriveOne;
            }

            set
            {
                _colUpDriveOne = value;
            }
        }
        private int _colUpDriveTwo = 0;
        /// <summary>
        /// 列上拉驱动2
        /// </summary>
        public int ColUpDriveTwo
        {
            get
            {
                return _colUpDriveTwo;
            }

            set
            {
                _colUpDriveTwo = value;
            }
        }
        private int _colUpDriveThree = 0;
        /// <summary>
        /// 列上拉驱动3
        /// </summary>
        public int ColUpDriveThree
        {
            get
            {
                return _colUpDriveThree;
            }

            set
            {
                _colUpDriveThree = value;
            }
        }
        /// <summary>
        /// The ModePin control triple is stored as plain ints.
        /// </summary>
        private int _modePinControlOne = 0;
        /// <summary>
        /// ModePin控制1
        /// </summary>
        public int ModePinControlOne
        {
            get
            {
                return _modePinControlOne;
            }

            set
            {
                _modePinControlOne = value;
            }
        }
        private int _modePinControlTwo = 0;
        /// <summary>
        /// ModePin控制2
        /// </summary>
        public int ModePinControlTwo
        {
            get
            {
                return _modePinControlTwo;
            }

            set
            {
                _modePinControlTwo = value;
            }
        }
        private int _modePinControlThree = 0;
        /// <summary>
        /// ModePin控制3
        /// </summary>
        public int ModePinControlThree
        {
            get
            {
                return _modePinControlThree;
            }

            set
            {
                _modePinControlThree = value;
            }
        }
        /// <summary>
        /// The row eliminate mode triple is stored as uninterpreted ints.
        /// </summary>
        private int _rowEliminateModeOne = 0;
        /// <summary>
        /// 行消除方式1
        /// </summary>
        public int RowEliminateModeOne
        {
            get
            {
                return _rowEliminateModeOne;
            }

            set
            {
                _rowEliminateModeOne = value;
            }
        }
        private int _rowEliminateModeTwo = 0;
        /// <summary>
        /// 行消除方式2
        /// </summary>
        public int RowEliminateModeTwo
        {
            get
            {
                return _rowEliminateModeTwo;
            }

            set
            {
                _rowEliminateModeTwo = value;
            }
        }
        private int _rowEliminateModeThree = 0;
        /// <summary>
        /// 行消除方式3
        /// </summary>
        public int RowEliminateModeThree
        {
            get
            {
                return _rowEliminateModeThree;
            }

            set
            {
                _rowEliminateModeThree = value;
            }
        }
        /// <summary>
        /// The row pull-down voltage points have no explicit ordering or limit.
        /// </summary>
        private int _rowDownVoltagePointOne = 0;
        /// <summary>
        /// 行下拉电压点1
        /// </summary>
        public int RowDownVoltagePointOne
        {
            get
            {
                return _rowDownVoltagePointOne;
            }
            set
            {
                _rowDownVoltagePointOne = value;
            }
        }
        /// <summary>
        /// Has no initializer, but int fields default to 0, so it starts at the same value as its
        /// siblings.
        /// </summary>
        private int _rowDownVoltagePointTwo;
        /// <summary>
        /// 行下拉电压点2
        /// </summary>
        public int RowDownVoltagePointTwo
        {
            get
            {
                return _rowDownVoltagePointTwo;
            }

            set
            {
                _rowDownVoltagePointTwo = value;
            }
        }
        private int _rowDownVoltagePointThree = 0;
        /// <summary>
        /// 行下拉电压点3
        /// </summary>
        public int RowDownVoltagePointThree
        {
            get
            {
                return _rowDownVoltagePointThree;
            }

            set
            {
                _rowDownVoltagePointThree = value;
            }
        }
        /// <summary>
        /// The clamp points are independent of the voltage points above; nothing checks a point
        /// against its clamp.
        /// </summary>
        private int _rowDownVoltageClampPointOne = 0;
        /// <summary>
        /// 行下拉电压钳位1
        /// </summary>
        public int RowDownVoltageClampPointOne
        {
            get
            {
                return _rowDownVoltageClampPointOne;
            }

            set
            {
                _rowDownVoltageClampPointOne = value;
            }
        }
        /// <summary>
        /// Also left without an initializer, so it starts at 0 like the explicitly set fields.
        /// </summary>
        private int _rowDownVoltageClampPointTwo;
        /// <summary>
        /// 行下拉电压钳位2
        /// </summary>
        public int RowDownVoltageClampPointTwo
        {
            get
            {
                return _rowDownVoltageClampPointTwo;
            }

            set
            {
                _rowDownVoltageClampPointTwo = value;
            }
        }
        private int _rowDownVoltageClampPointThree = 0;
        /// <summary>
        /// 行下拉电压钳位3
        /// </summary>
        public int RowDownVoltageClampPointThree
        {
            get
            {
                return _rowDownVoltageClampPointThree;
            }

            set
            {
                _rowDownVoltageClampPointThree = value;
            }
        }
        /// <summary>
        /// StartColorOne to Four and StartScanOne to Four are two groups of four ints, not three
        /// like most of the other groups here.
        /// </summary>
        private int _startColorOne = 0;
        /// <summary>
        /// 开机颜色1
        /// </summary>
        public int StartColorOne
        {
            get
            {
                return _startColorOne;
            }

            set
            {
                _startColorOne = value;
            }
        }
        private int _startColorTwo = 0;
        /// <summary>
        /// 开机颜色2
        /// </summary>
        public int StartColorTwo
        {
            get
            {
                return _startColorTwo;
            }

            set
            {
                _startColorTwo = value;
            }
        }
        private int _startColorThree = 0;
        /// <summary>
        /// 开机颜色3
        /// </summary>
        public int StartColorThree
        {
            get
            {
                return _startColorThree;
            }

            set
            {
                _startColorThree = value;
            }
        }
        private int _startColorFour = 0;
        /// <summary>
        /// 开机颜色4
        /// </summary>
        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }
        private int _startScanOne = 0;
        /// <summary>
        /// 开机扫描1
        /// </summary>
        public int StartScanOne
        {
            get
            {
                return _startScanOne;
            }

            set
            {
                _startScanOne = value;
            }
        }
        private int _startScanTwo = 0;
        /// <summary>
        /// 开机扫描2
        /// </summary>
        public int StartScanTwo
        {
            get
            {
                return _startScanTwo;
            }

            set
            {
                _startScanTwo = value;
            }
        }
        private int _startScanThree = 0;
        /// <summary>
        /// 开机扫描3
        /// </summary>
        public int StartScanThree
        {
            get
            {
                return _startScanThree;
            }

            set
            {
                _startScanThree = value;
            }
        }
        private int _startScanFour = 0;
        /// <summary>
        /// 开机扫描4
        /// </summary>
        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }
        /// <summary>
        /// DutyRation is an int while DutyRationList holds doubles, so the scalar cannot be a
        /// direct member of the list. Nothing here relates the two.
        /// </summary>
        private int _dutyRation = 0;
        private List<double> _dutyRationList = new List<double>();
        /// <summary>
        /// 占空比
        /// </summary>
        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }

        /// <summary>
        /// This list is shared with copies made by CopyTo, like the other lists.
        /// </summary>
        public List<double> DutyRationList
        {
            get
            {
                return _dutyRationList;
            }

            set
            {
                _dutyRationList = value;
            }
        }

        /// <summary>
        /// RowMergeMode is a plain int with a default of 0.
        /// </summary>
        private int _rowMergeMode = 0;
        /// <summary>
        /// 行合并模式
        /// </summary>
        public int RowMergeMode
        {
            get
            {
                return _rowMergeMode;
            }

            set
            {
                _rowMergeMode = value;
            }
        }
        /// <summary>
        /// BankPreset is kept in three forms: an int, a list of strings and a single string. The
        /// class keeps none of them consistent with the others.
        /// </summary>
        private int _bankPreset = 0;
        private List<string> _bankPresetList = new List<string>();
        /// <summary>
        /// Starts as an empty string rather than null. The setter still accepts null, which CopyTo
        /// would then pass on.
        /// </summary>
        private string _bankPresetStr = "";
        /// <summary>
        /// Bank预设
        /// </summary>
        public int BankPreset
        {
            get
            {
                return _bankPreset;
            }

            set
            {
                _bankPreset = value;
            }
        }

        public List<string> BankPresetList
        {
            get
            {
                return _bankPresetList;
            }

            set
            {
                _bankPresetList = value;
            }
        }

        public string BankPresetStr
        {
            get
            {
                return _bankPresetStr;
            }

            set
            {
                _bankPresetStr = value;
            }
        }

        /// <summary>
        /// RowBankVoltageRed, RowBankVoltageGreen and RowBankVoltageBlue are per-colour ints with
        /// no shared limit.
        /// </summary>
        private int _rowBankVoltageRed = 0;
        /// <summary>
        /// 行BANK电压（红）
        /// </summary>
        public int RowBankVoltageRed
        {
            get
            {
                return _rowBankVoltageRed;
            }

            set
            {
                _rowBankVoltageRed = value;
            }
        }
        private int _rowBankVoltageGreen = 0;
        /// <summary>
        /// 行BANK电压（绿）
        /// </summary>
        public int RowBankVoltageGreen
        {
            get
            {
                return _rowBankVoltageGreen;
            }

            set
            {
                _rowBankVoltageGreen = value;
            }
        }
        private int _rowBankVoltageBlue = 0;
        /// <summary>
        /// 行BANK电压（蓝）
        /// </summary>
        public int RowBankVoltageBlue
        {
            get
            {
                return _rowBankVoltageBlue;
            }

            set
            {
                _rowBankVoltageBlue = value;
            }
        }
        /// <summary>
        /// BackMode is a plain int, copied unchanged by CopyTo.
        /// </summary>
        private int _backMode = 0;
        /// <summary>
        /// 后备模式
        /// </summary>
        public int BackMode
        {
            get { return _backMode; }
            set
            {
                _backMode = value;
            }
        }
        /// <summary>
        /// LineClockPhase is separate from ClockPhase and is copied independently.
        /// </summary>
        private int _lineClockPhase = 0;
        /// <summary>
        /// 行消隐时钟相位
        /// </summary>
        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }
        /// <summary>
        /// LineDutyCycle is an int while its list holds doubles, the same split as DutyRation.
        /// </summary>
        private int _lineDutyCycle = 0;
        private List<double> _lineDutyCycleList = new List<double>();
        /// <summary>
        /// 行消隐时钟占空比
        /// </summary>
        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }

        public List<double> LineDutyCycleList
        {
            get
            {
                return _lineDutyCycleList;
            }

            set
            {
                _lineDutyCycleList = value;
            }
        }

        /// <summary>
        /// LineOutPutDalay and TotalNumber are plain ints with no checks.
        /// </summary>
        private int _lineOutPutDalay = 0;
        /// <summary>
        /// 行消隐输出延时
        /// </summary>
        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }
        private int _totalNumber = 0;
        /// <summary>
        /// 总个数
        /// </summary>
        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }

        /// <summary>
        /// RowJiangPing is stored as given; no mode logic depends on it here.
        /// </summary>
        private int _rowJiangPing = 0;
        /// <summary>
        /// 行降频（超频）
        /// </summary>
        public int RowJiangPing
        {
            get
            {
                return _rowJiangPing;
            }
            set
            {
                _rowJiangPing = value;
            }
        }

        /// <summary>
        /// 是否低功耗模式
        /// </summary>
        private bool isLowPower = false;
        /// <summary>
        /// 是否低功耗模式
        /// </summary>
        public bool IsLowPower
        {
            get
            {
                return isLowPower;
            }
            set
            {
                isLowPower = value;
            }
        }
        /// <summary>
        /// 漏电
        /// </summary>
        private int curLeakageIndex = 0;
        /// <summary>
        /// 漏电
        /// </summary>
        public int CurLeakageIndex
        {
            get
            {
                return curLeakageIndex;
            }
            set
            {
                curLeakageIndex = value;
            }
        }
        /// <summary>
        /// 漏电
        /// </summary>
        private int curLeakageTotal = 0;
        /// <summary>
        /// 漏电
        /// </summary>
        public int CurLeakageTotal
        {
            get
            {
                return curLeakageTotal;
            }
            set
            {
                curLeakageTotal = value;
            }
        }
        /// <summary>
        /// 当前灰度
        /// </summary>
        private int curGrayIndex = 0;
        /// <summary>
        /// 当前灰度
        /// </summary>
        public int CurGrayIndex
        {
            get
            {
                return curGrayIndex;
            }
            set
            {
                curGrayIndex = value;
            }
        }
        /// <summary>
        /// 灰度数
        /// </summary>
        private int curGrayTotal = 0;
        /// <summary>
        /// 灰度数
        /// </summary>
        public int CurGrayTotal
        {
            get
            {
                return curGrayTotal;
            }
            set
            {
                curGrayTotal = value;
            }
        }
        /// <summary>
        /// Nothing in the setter compares this value with Value3DMax, so Value3D can exceed it.
        /// </summary>
        private int _value3D = 0;
        /// <summary>
        /// 3D值
        /// </summary>
        public int Value3D
        {
            get
            {
                return _value3D;
            }
            set
            {
                _value3D = value;
            }
        }

        /// <summary>
        /// Starts at 4559, a default this class does not otherwise use or enforce.
        /// </summary>
        private int _value3DMax = 4559;
        /// <summary>
        /// Value3D最大值
        /// </summary>
        public int Value3DMax
        {
            get
            {
                return _value3DMax;
            }
            set
            {
                _value3DMax = value;
            }
        }

        /// <summary>
        /// IsSimplyfy is a boolean flag that starts false.
        /// </summary>
        private bool _isSimplyfy = false;
        /// <summary>
        /// 精简模式
        /// </summary>
        public bool IsSimplyfy
        {
            get
            {
                return _isSimplyfy;
            }
            set
            {
                _isSimplyfy = value;
            }
        }

        /// <summary>
        /// 当前闪烁
        /// </summary>
        private int curFlashIndex = 0;
        /// <summary>
        /// 当前闪烁
        /// </summary>
        public int CurFlashIndex
        {
            get
            {
                return curFlashIndex;
            }
            set
            {
                curFlashIndex = value;
            }
        }
        /// <summary>
        /// 闪烁
        /// </summary>
        private int curFlashTotal = 0;
        /// <summary>
        /// 闪烁总数
        /// </summary>
        public int CurFlashTotal
        {
            get
            {
                return curFlashTotal;
            }
            set
            {
                curFlashTotal = value;
            }
        }

        /// <summary>
        /// Fills an existing LS9933Data from this one and reports whether the target was usable. A
        /// false result means nothing was written. Array.Copy can still throw partway through,
        /// leaving the target partly updated, because the buffers are copied before any scalar.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // A null target returns false instead of throwing.
            if (obj == null)
            {
                return false;
            }

            // The is test also accepts subclasses of LS9933Data. Any other type returns false with
            // the target untouched.
            if (!(obj is LS9933Data))
            {
                return false;
            }

            LS9933Data data = (LS9933Data)obj;

            // Copies this buffer's full length into the target's existing array. With the default
            // 2048-byte buffers on both sides, all 2048 bytes are copied; a source longer than the
            // target throws.
            Array.Copy(PmData, data.PmData, PmData.Length);
            Array.Copy(DmFirstData, data.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, data.DmSecondData, DmSecondData.Length);
            // Replacing the target's array first means this copy always fits, whatever length
            // either side had.
            data.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, data.DmThridData, DmThridData.Length);

            //回读Gama表
            Array.Copy(this.GameTable, 0, data.GameTable, 0, data.GameTable.Length);

            //回Slave数据
            int readEnd = 512;
            // Picks the shorter of the two OE buffers so the copy never runs past either end. For
            // example, a 512-byte source and a 256-byte target copy 256 bytes; equal 512-byte
            // buffers copy all 512. The initial 512 is always overwritten.
            if (data.LS9933OEData.Length > LS9933OEData.Length)
            {
                readEnd = LS9933OEData.Length;
            }
            else
            {
                readEnd = data.LS9933OEData.Length;
            }
            Array.Copy(LS9933OEData, 0, data.LS9933OEData, 0, readEnd);

            // From here on, settings are assigned through the target's properties. Value types are
            // copied, while lists and strings pass their references.
            data.BitsNum = this.BitsNum;
            data.SubFrameNum = this.SubFrameNum;
            data.Factor = this.Factor;
            data.FrequenceDivsion = this.FrequenceDivsion;
            data.SelectRowSwitch = this.SelectRowSwitch;
            data.Select32Port = this.Select32Port;
            data.FriedFreuquance = this.FriedFreuquance;
            data.SystemClock = this.SystemClock;
            data.ShiftClock = this.ShiftClock;
            // The target now refers to the same list object as this instance rather than holding a
            // copy of it.
            data.ShiftClockList = this.ShiftClockList;
            data.StarRefreshRate = this.StarRefreshRate;
            data.StarRefreshRateList = this.StarRefreshRateList;
            data.MaxRefreshRate = this.MaxRefreshRate;
            data.MaxRefreshRateList = this.MaxRefreshRateList;
            data.HighNumber = this.HighNumber;
            data.HighNumberList = this.HighNumberList;
            data.BrightnessEfficiency = this.BrightnessEfficiency;
            data.ShiftLenth = this.ShiftLenth;
               
            data.ScanType = this.ScanType;
            data.GammaStartValue = this.GammaStartValue;
            data.GammaMaxValue = this.GammaMaxValue;
            data.GammaShift = this.GammaShift;
            // Goes through the validating setter again. A value already accepted here passes
            // unchanged, since the same range test is applied.
            data.GammaValue = this.GammaValue;
            data.ContrastValue = this.ContrastValue;
            data.MaxBrightness = this.MaxBrightness;
            data.RGBSQ = this.RGBSQ;
            data.RedJumpOne = this.RedJumpOne;
            data.RedJumpTwo = this.RedJumpTwo;
            data.RedJumpThree = this.RedJumpThree;
            data.RedJumpFour = this.RedJumpFour;
            data.GreenJumpOne = this.GreenJumpOne;
            data.GreenJumpTwo = this.GreenJumpTwo;
            data.GreenJumpThree = this.GreenJumpThree;
            data.GreenJumpFour = this.GreenJumpFour;
            data.BlueJumpOne = this.BlueJumpOne;
            data.BlueJumpTwo = this.BlueJumpTwo;
            data.BlueJumpThree = this.BlueJumpThree;
            data.BlueJumpFour = this.BlueJumpFour;
            data.CompensateValue = this.CompensateValue;
            data.MinWidth = this.MinWidth;
            data.OEHiLevel = this.OEHiLevel;
            data.OELoLevel = this.OELoLevel;
            data.ClockPhase = this.ClockPhase;
            data.ShadowZone = this.ShadowZone;
            data.ShadowZeroVal0 = this.ShadowZeroVal0;
            data.ShadowZeroVal1 = this.ShadowZeroVal1;
            data.ShadowZeroVal2 = this.ShadowZeroVal2;
            data.RowShadow = this.RowShadow;
            data.LineCharge = this.LineCharge;
            data.ShadowThree = this.ShadowThree;
            data.ErrorBegin = this.ErrorBegin;
            data.ModeValue = this.ModeValue;
            // ModeList is shared, so a later edit to one instance's mode list also appears in the
            // other.
            data.ModeList = this.ModeList;
            data.IsLineShadowOK = this.IsLineShadowOK;
            data.IsRowSwitch = this.IsRowSwitch;
            data.FirstLineRed = this.FirstLineRed;
            data.FirstLineGreen = this.FirstLineGreen;
            data.FirstLineBlue = this.FirstLineBlue;
            data.CurrentRed = this.CurrentRed;
            data.CurrentGreen = this.CurrentGreen;
            data.CurrentBlue = this.CurrentBlue;
            data.RDataPhase = this.RDataPhase;
            data.GDataPhase = this.GDataPhase;
            data.BDataPhase = this.BDataPhase;
            data.PositiveScan = this.PositiveScan;
            data.NegetiveScan = this.NegetiveScan;
            data.HighFrequenceStatus = this.HighFrequenceStatus;
            data.Mode9739 = this.Mode9739;
            data.PassThroughMode = this.PassThroughMode;
            data.FixValue = this.FixValue;
            data.ROScale = this.ROScale;
            data.ColEliminateUpPointOne = this.ColEliminateUpPointOne;
            data.ColEliminateUpPointTwo = this.ColEliminateUpPointTwo;
            data.ColEliminateUpPointThree = this.ColEliminateUpPointThree;
            data.ColUpVoltageOne = this.ColUpVoltageOne;
            data.ColUpVoltageTwo = this.ColUpVoltageTwo;
            data.ColUpVoltageThree = this.ColUpVoltageThree;
            data.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            data.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            data.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;
            data.ColUpDriveOne = this.ColUpDriveOne;
            data.ColUpDriveTwo = this.ColUpDriveTwo;
            data.ColUpDriveThree = this.ColUpDriveThree;
            data.ModePinControlOne = this.ModePinControlOne;
            data.ModePinControlTwo = this.ModePinControlTwo;
            data.ModePinControlThree = this.ModePinControlThree;
            data.RowEliminateModeOne = this.RowEliminateModeOne;
            data.RowEliminateModeTwo = this.RowEliminateModeTwo;
            data.RowEliminateModeThree = this.RowEliminateModeThree;
            data.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            data.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            data.RowDownVoltagePointThree = this.RowDownVoltagePointThree;
            data.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            data.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            data.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;
            data.StartColorOne = this.StartColorOne;
            data.StartColorTwo = this.StartColorTwo;
            data.StartColorThree = this.StartColorThree;
            data.StartColorFour = this.StartColorFour;
            data.StartScanOne = this.StartScanOne;
            data.StartScanTwo = this.StartScanTwo;
            data.StartScanThree = this.StartScanThree;
            data.StartScanFour = this.StartScanFour;
            data.DutyRation = this.DutyRation;
            // DutyRationList is shared with the target by reference.
            data.DutyRationList = this.DutyRationList;
            data.RowMergeMode = this.RowMergeMode;
            data.BankPreset = this.BankPreset;
            // BankPresetList is shared; BankPresetStr on the next line is a string and so cannot
            // be changed through either instance.
            data.BankPresetList = this.BankPresetList;
            data.BankPresetStr = this.BankPresetStr;
            data.RowBankVoltageRed = this.RowBankVoltageRed;
            data.RowBankVoltageGreen = this.RowBankVoltageGreen;
            data.RowBankVoltageBlue = this.RowBankVoltageBlue;
            data.BackMode = this.BackMode;
            data.LineClockPhase = this.LineClockPhase;
            data.LineDutyCycle = this.LineDutyCycle;
            data.LineOutPutDalay = this.LineOutPutDalay;
            data.TotalNumber = this.TotalNumber;
            // LineDutyCycleList is the last list handed over by reference.
            data.LineDutyCycleList = this.LineDutyCycleList;
            data.RowJiangPing = this.RowJiangPing;
            data.IsLowPower = this.IsLowPower;

            // The gray, leakage, 3D and flash counters are copied like any other setting,
            // including Value3DMax.
            data.CurGrayIndex = this.CurGrayIndex;
            data.CurGrayTotal = this.CurGrayTotal;
            data.CurLeakageIndex  =this.CurLeakageIndex;
            data.CurLeakageTotal = this.CurLeakageTotal;
            data.Value3D = this.Value3D;
            data.Value3DMax = this.Value3DMax;

            data.CurFlashIndex  = this.CurFlashIndex;
            // Writes the target's private field directly, which is allowed inside the same class.
            // Because the property setter does nothing extra, the result is the same as assigning
            // CurFlashTotal.
            data.curFlashTotal = this.CurFlashTotal;

            data.IsSimplyfy = this.IsSimplyfy;
            // True means every assignment finished. Failures show up either as false from the two
            // checks above or as an exception from Array.Copy.
            return true;
        }

        /// <summary>
        /// Builds a default instance, whose buffers have the standard sizes, and fills it through
        /// CopyTo. A fresh LS9933Data always passes both checks in CopyTo, so the result is the
        /// copy. An exception from an array copy, such as a source buffer longer than the default
        /// size, propagates to the caller. The clone shares all list instances with this object.
        /// </summary>
        public object Clone()
        {
            LS9933Data data = new LS9933Data();
            if (CopyTo(data))
                return data;
            else
                return null;
        }

        /// <summary>
        /// A static, non-readonly field. Changing it at runtime alters the buffer size only for
        /// instances created afterwards, which can make CopyTo between old and new instances throw.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Sets the gamma table size for new instances. Like DataLength, it is static and can be
        /// changed at runtime, which affects only later instances.
        /// </summary>
        private static int GamaDataLength = 512;
    }
}
