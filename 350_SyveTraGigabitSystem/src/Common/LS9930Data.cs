/*
 * Holds one complete set of display-driver parameters. It carries three 2048-byte data blocks, a
 * third data block sized at construction from the same constant, a 512-byte OE block, a 512-byte
 * gamma table, and a long run of integer, double, boolean, string and list settings, each behind a
 * get/set property. Apart from GammaValue, whose setter falls back to 2.8 outside its range, no
 * property validates or derives anything, so callers own the meaning and ranges of the values.
 * CopyTo moves state between two instances: it copies array contents into the target's buffers,
 * assigns scalar settings through the target's properties, and hands list references over
 * unchanged. Clone builds a default instance and fills it through CopyTo, so both paths follow the
 * same copy rules.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Marked for .NET serialization. The instance fields are arrays, primitives, a string and
    /// generic Lists of primitives or strings. A serialized object therefore carries its whole
    /// graph, including any lists it shares with another instance after CopyTo; the shared lists
    /// are written out separately in each object's stream.
    /// </summary>
    [Serializable]
    public class LS9930Data : ICloneable, ICopy
    {
        /// <summary>
        /// The constructor does nothing itself; all initial state comes from the field
        /// initializers. Data blocks get 2048 bytes, the OE and gamma buffers 512, and every list
        /// starts empty. BitsNum starts at 2, SubFrameNum at 3, FriedFreuquance at 60, GammaValue
        /// at 2.8 and Value3DMax at 4559. Every other number is zero, booleans are false and
        /// BankPresetStr is an empty string rather than null.
        /// </summary>
        public LS9930Data()
        {
        }

        #region 数据成员
        /// <summary>
        /// Static and shared by all instances, and read by the array initializers each time an
        /// instance is constructed. Assigning it at runtime would only change the buffer sizes of
        /// instances created afterwards. Copying between old and new instances would then depend on
        /// the length rules in CopyTo.
        /// </summary>
        private static int DataLength = 2048;

        /// <summary>
        /// pm数据，2048
        /// </summary>
        private byte[] _pmData = new byte[DataLength];

        /// <summary>
        /// The getter returns the live buffer, so callers fill or read bytes in place. The setter
        /// swaps in any array, of any length or null, without a check. CopyTo copies PmData.Length
        /// bytes into the target's existing PmData. A source array longer than the target's, or a
        /// null on either side, therefore makes Array.Copy throw.
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            set { _pmData = value; }
        }
        /// <summary>
        /// dma第一块数据
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];

        /// <summary>
        /// Follows the same rule as PmData: CopyTo copies the full source length into the target's
        /// existing buffer. The target's DmFirstData must therefore be at least as long as this
        /// one.
        /// </summary>
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }
        /// <summary>
        /// dma第二块数据
        /// </summary>
        private byte[] _dmSecondData = new byte[DataLength];

        /// <summary>
        /// Follows the same copy rule as DmFirstData: the target's buffer is reused and must hold
        /// at least DmSecondData.Length bytes.
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }
        /// <summary>
        /// dma第三块数据（多了这一块）
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength];

        /// <summary>
        /// Unlike the other data blocks, CopyTo gives the target a newly allocated array sized to
        /// this one before copying. This block therefore always fits, whatever the target held; a
        /// 4096-byte source yields a 4096-byte copy.
        /// </summary>
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }
        /// <summary>
        /// 9930的OE数据
        /// </summary>
        private byte[] _ls9930OEData = new byte[512];

        /// <summary>
        /// CopyTo copies only the shorter of the two OE lengths, so mismatched sizes never throw.
        /// Bytes beyond that length in a longer target keep their previous values.
        /// </summary>
        public byte[] LS9930OEData
        {
            get { return _ls9930OEData; }
            set { _ls9930OEData = value; }
        }
        /// <summary>
        /// 2bit/3bit参数
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>
        /// Defaults to 2 through its field initializer. The setter stores any int, so values other
        /// than 2 or 3 are kept as given.
        /// </summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }
        /// <summary>
        /// 子帧数,3
        /// </summary>
        private int _nSubFrameNum = 3;

        /// <summary>
        /// Defaults to 3 through its field initializer and, like BitsNum, is stored without a range
        /// check.
        /// </summary>
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }
        /// <summary>
        /// 系数X
        /// </summary>
        private int _nFactor;

        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }
        /// <summary>
        /// 初始扫描频率Y
        /// </summary>
        private int _friedFreuquance = 60;

        /// <summary>
        /// 频率分频系数
        /// </summary>
        private int _frequenceDivsion;

        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }
        /// <summary>
        /// 行选位宽
        /// </summary>
        private int _selectRowSwitch;

        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }

        /// <summary>
        /// 32口分口
        /// </summary>
        private int _select32Port;

        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }
        /// <summary>
        /// 屏幕刷新频率
        /// </summary>
        public int FriedFreuquance
        {
            // The backing field _friedFreuquance is declared further up with a default of 60, not
            // beside this property. CopyTo carries the value over through this property.
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }
        /// <summary>
        /// 系统时钟/（以前的系统频率）
        /// </summary>
        private int _systemClock;

        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }
        /// <summary>
        /// 移位时钟列表
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        /// <summary>
        /// 移位时钟
        /// </summary>
        public List<double> ShiftClockList
        {
            // Returns the live list. CopyTo passes this reference to the target rather than
            // copying entries, so after a copy or Clone both objects read and add to one list.
            // ShiftClock is stored separately, and nothing here checks that it is one of the
            // list's entries.
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }
        /// <summary>
        /// 移位时钟选择
        /// </summary>
        private double _shiftClock;

        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }
        /// <summary>
        /// 初始刷新率
        /// </summary>
        private int _starRefreshRate;

        /// <summary>
        /// Holds the selected value independently of StarRefreshRateList; neither setter looks at
        /// the other.
        /// </summary>
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }
        /// <summary>
        /// 初始刷新率列表
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();

        /// <summary>
        /// Shared by reference after CopyTo, like ShiftClockList, so clearing it through one object
        /// empties it for the other too.
        /// </summary>
        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }
        /// <summary>
        /// 最大刷新率
        /// </summary>
        private int _maxRefreshRate;

        /// <summary>
        /// Stored independently of MaxRefreshRateList and of StarRefreshRate; no ordering between
        /// the start and maximum values is enforced.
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

        /// <summary>
        /// Handed to the target by reference in CopyTo, so the two instances see the same entries
        /// afterwards.
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        /// <summary>
        /// 高刷比
        /// </summary>
        private int _highNumber;

        /// <summary>
        /// An int selection stored apart from HighNumberList, with no check that it matches an
        /// entry.
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }
        /// <summary>
        /// 高刷比列表
        /// </summary>
        private List<int> _highNumberList = new List<int>();

        /// <summary>
        /// Shared between source and target after CopyTo, as with the other List properties.
        /// </summary>
        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }
        /// <summary>
        /// 加正扫描/屏幕正扫
        /// </summary>
        private int _positiveScan;

        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }
        /// <summary>
        /// 加负扫描/屏幕负扫
        /// </summary>
        private int _negetiveScan;

        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }
        /// <summary>
        /// 亮度补偿系数/亮度效率
        /// </summary>
        private int _brightnessEfficiency;

        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }
        /// <summary>
        /// 移位长度
        /// </summary>
        private int _shiftLength;

        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }
        /// <summary>
        /// 扫描类型
        /// </summary>
        private int _scanType;

        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// Gamma表起始值
        /// </summary>
        private int _gammaStartValue;

        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }
        /// <summary>
        /// Gamma表最大值
        /// </summary>
        private int _gammaMaxValue;

        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }


        /// <summary>
        /// 移位值
        /// </summary>
        private int _gammaShift;

        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// T9739——GAMMA表
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// Sized from the static GamaDataLength, read at construction in the same way as
        /// DataLength.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];

        /// <summary>
        /// CopyTo copies as many bytes as the target's GameTable holds, reading them from this
        /// table. This table must be at least as long as the target's: against a 512-byte target, a
        /// 256-byte source makes Array.Copy throw, while a 1024-byte source copies only its first
        /// 512 bytes.
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }
        /// <summary>
        /// GAMMA表(值)
        /// </summary>
        private float _gammaValue = 2.8f;

        /// <summary>
        /// The only property with logic in its setter. It can never store a value outside its
        /// accepted range, because the field starts at 2.8 and is written only here.
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // Multiplies by 10 and truncates toward zero before comparing, so the test is on
                // whole tenths. 1.0 gives 10 and is kept. 0.95 gives 9 and falls back. 4.05 gives
                // 40.5, which truncates to 40 and is kept. 4.2 gives 41 and falls back. Negative
                // inputs always fall back.
                if ((int)(value * 10) < 10 || (int)(value * 10) > 40)
                {
                    // An out-of-range input does not raise an error. It silently becomes the 2.8
                    // default, so the setter never throws and a caller can tell its input was
                    // replaced only by reading the value back.
                    _gammaValue = 2.8f;
                }
                else
                    _gammaValue = value;
            }
        }

        /// <summary>
        /// 反差值
        /// </summary>
        private int _contrastValue;

        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }
        /// <summary>
        /// 最大亮度
        /// </summary>
        private int _maxBrightness;

        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }
        /// <summary>
        /// RGB顺序
        /// </summary>
        private int _rgbsq;

        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }
        /// <summary>
        /// 红色AB点
        /// </summary>
        private double _redJumpOne;

        /// <summary>
        /// The twelve colour breakpoints are four independent doubles per colour. Nothing enforces
        /// an order between One, Two, Three and Four, and CopyTo copies each one on its own.
        /// </summary>
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }
        /// <summary>
        /// 红色BC点
        /// </summary>
        private double _redJumpTwo;

        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }
        /// <summary>
        /// 红色CD点
        /// </summary>
        private double _redJumpThree;

        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }
        /// <summary>
        /// 红色DE点
        /// </summary>
        private double _redJumpFour;

        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }
        /// <summary>
        /// 绿色AB点
        /// </summary>
        private double _greenJumpOne;

        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }
        /// <summary>
        /// 绿色BC点
        /// </summary>
        private double _greenJumpTwo;

        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }
        /// <summary>
        /// 绿色CD点
        /// </summary>
        private double _greenJumpThree;

        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }
        /// <summary>
        /// 绿色DE点
        /// </summary>
        private double _greenJumpFour;

        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }
        /// <summary>
        /// 蓝色AB点
        /// </summary>
        private double _blueJumpOne;

        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }
        /// <summary>
        /// 蓝色BC点
        /// </summary>
        private double _blueJumpTwo;

        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }
        /// <summary>
        /// 蓝色CD点
        /// </summary>
        private double _blueJumpThree;

        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }
        /// <summary>
        /// 蓝色DE点
        /// </summary>
        private double _blueJumpFour;

        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }
        /// <summary>
        /// 补偿系数
        /// </summary>
        private double _compensateValue;

        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }
        /// <summary>
        /// 低刷新率最小宽度
        /// </summary>
        public int MinWidth
        {
            // The property reads _minWidth, which is declared just after it; placement has no
            // effect on behaviour.
            get { return _minWidth; }
            set { _minWidth = value; }
        }
        private int _minWidth;

        /// <summary>
        /// OE高电平宽度
        /// </summary>
        private int _OEHiLevel;

        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }
        /// <summary>
        /// OE低电平宽度
        /// </summary>
        private int _OELoLevel;

        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }
        /// <summary>
        /// 时钟相位
        /// </summary>
        private int _clockPhase;

        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }
        /// <summary>
        /// 行消隐
        /// </summary>
        private int _shadowZone;
        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }

        /// <summary>
        /// 消隐值1
        /// </summary>
        private int _shadowZeroVal0;

        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }
        /// <summary>
        /// 消隐值2
        /// </summary>
        private int _shadowZeroVal1;

        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }
        /// <summary>
        /// 消隐值3
        /// </summary>
        private int _shadowZeroVal2;

        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }

        /// <summary>
        /// 行消隐何时打开
        /// </summary>
        private int _rowShadow;

        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }

        /// <summary>
        /// 前端if20
        /// </summary>
        private int _lineCharge;

        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }

        /// <summary>
        /// 第三段消隐值/数据控制位
        /// </summary>
        private int _shadowThree;

        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }

        /// <summary>
        /// 出错的起始行
        /// </summary>
        private int _errorBegin;

        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }
        /// <summary>
        /// 模式值
        /// </summary>
        private int _modeValue;
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }
        /// <summary>
        /// 模组列表
        /// </summary>
        private List<string> _modeList = new List<string>();
        /// <summary>
        /// Returns the live list of strings, which CopyTo shares with the target instead of copying
        /// entries. ModeValue is stored separately and is not checked against it.
        /// </summary>
        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }
        /// <summary>
        /// 行消影是否有效
        /// </summary>
        private bool _isLineShadowOK;

        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }
        /// <summary>
        /// 是否行开关
        /// </summary>
        private bool _isRowSwitch;

        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }

        #region Holo3使用
        /// <summary>
        /// 上拉电压
        /// </summary>
        private int _firstLineRed;

        /// <summary>
        /// The R/G/B triples in this region (FirstLine, Current, DataPhase) are nine independent
        /// ints. CopyTo copies each one separately, with no check between colours.
        /// </summary>
        public int FirstLineRed
        {
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }
        private int _firstLineGreen;

        public int FirstLineGreen
        {
            get { return _firstLineGreen; }
            set { _firstLineGreen = value; }
        }
        private int _firstLineBlue;

        public int FirstLineBlue
        {
            get { return _firstLineBlue; }
            set { _firstLineBlue = value; }
        }
        /// <summary>
        /// 恒流值
        /// </summary>
        private int _currentRed;

        public int CurrentRed
        {
            get { return _currentRed; }
            set { _currentRed = value; }
        }
        private int _currentGreen;

        public int CurrentGreen
        {
            get { return _currentGreen; }
            set { _currentGreen = value; }
        }
        private int _currentBlue;

        public int CurrentBlue
        {
            get { return _currentBlue; }
            set { _currentBlue = value; }
        }
        /// <summary>
        /// 数据换相
        /// </summary>
        private int _rDataPhase;

        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }
        private int _gDataPhase;

        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }
        private int _bDataPhase;

        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }
        #endregion


        /// <summary>
        /// 该数据无用
        /// </summary>
        private int _highFrequenceStatus;

        /// <summary>
        /// Still copied by CopyTo like every other scalar here, so it travels with the rest of the
        /// settings.
        /// </summary>
        public int HighFrequenceStatus
        {
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }
        /// <summary>
        /// 9739的模式————比如打开高频切换功能
        /// </summary>
        private int _mode9739;

        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }
        /// <summary>
        /// 直通处理
        /// </summary>
        private int _passThroughMode;

        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }
        /// <summary>
        /// 固定值
        /// </summary>
        private int _fixValue;

        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }
        /// <summary>
        /// 工作区间_没了
        /// </summary>
        private double _roscale;

        public double ROScale
        {
            get { return _roscale; }
            set { _roscale = value; }
        }

        #region Holo5使用
        /// <summary>
        /// 第1分段消隐电压
        /// </summary>
        private int _colEliminateUpPointOne;

        /// <summary>
        /// Most settings from here to the region end come in One/Two/Three triples keyed to the
        /// same three groups named in their comments. CopyTo moves each triple together, and none
        /// of the setters checks a value against its siblings.
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }
        /// <summary>
        /// 第2分段消隐电压
        /// </summary>
        private int _colEliminateUpPointTwo;

        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }
        /// <summary>
        /// 第3分段消隐电压
        /// </summary>
        private int _colEliminateUpPointThree;

        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }

        /// <summary>
        /// 0_2_4_6电阻
        /// </summary>
        private int _colUpVoltageOne;

        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }
        /// <summary>
        /// 8_A_C_E电阻
        /// </summary>
        private int _colUpVoltageTwo;

        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E电阻
        /// </summary>
        private int _colUpVoltageThree;

        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }

        /// <summary>
        /// 0_2_4_6模式开关
        /// </summary>
        private int _currentThresholdVoltateOne;

        public int CurrentThresholdVoltateOne
        {
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }
        /// <summary>
        /// 8_A_C_E模式开关
        /// </summary>
        private int _currentThresholdVoltateTwo;

        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E模式开关
        /// </summary>
        private int _currentThresholdVoltateThree;

        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }

        /// <summary>
        /// 0_2_4_6驱动
        /// </summary>
        private int _colUpDriveOne;
        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }
        /// <summary>
        /// 8_A_C_E驱动
        /// </summary>
        private int _colUpDriveTwo;
        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E驱动
        /// </summary>
        private int _colUpDriveThree;
        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }

        /// <summary>
        /// 0_2_4_6 Mode Pin控制
        /// </summary>
        private int _modePinControlOne;

        public int ModePinControlOne
        {
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }
        /// <summary>
        /// 8_A_C_E Mode Pin控制
        /// </summary>
        private int _modePinControlTwo;

        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E Mode Pin控制
        /// </summary>
        private int _modePinControlThree;

        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }

        /// <summary>
        /// 0_2_4_6跌落方式
        /// </summary>
        private int _rowEliminateModeOne;

        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }
        /// <summary>
        /// 8_A_C_E跌落方式
        /// </summary>
        private int _rowEliminateModeTwo;

        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E跌落方式
        /// </summary>
        private int _rowEliminateModeThree;

        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }
        /// <summary>
        /// 0_2_4_6行消隐电压
        /// </summary>
        private int _rowDownVoltagePointOne;
        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }
        /// <summary>
        /// 8_A_C_E行消隐电压
        /// </summary>
        private int _rowDownVoltagePointTwo;
        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E行消隐电压
        /// </summary>
        private int _rowDownVoltagePointThree;
        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }

        /// <summary>
        /// 0_2_4_6行消隐上下管电压
        /// </summary>
        private int _rowDownVoltageClampPointOne;

        public int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }
        /// <summary>
        /// 8_A_C_E行消隐上下管电压
        /// </summary>
        private int _rowDownVoltageClampPointTwo;

        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }
        /// <summary>
        /// 10_12_14_16_1E行消隐上下管电压
        /// </summary>
        private int _rowDownVoltageClampPointThree;

        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }
        /// <summary>
        /// 起始列Red
        /// </summary>
        private int _startColorOne;

        public int StartColorOne
        {
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }
        /// <summary>
        /// 起始列Green
        /// </summary>
        private int _startColorTwo;

        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }
        /// <summary>
        /// 起始列Blue
        /// </summary>
        private int _startColorThree;

        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }
        /// <summary>
        /// 起始列（该值已经无用）
        /// </summary>
        private int _startColorFour;

        /// <summary>
        /// Although marked as no longer used, CopyTo still copies it, so existing values survive a
        /// copy or Clone.
        /// </summary>
        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }
        /// <summary>
        /// 4_6行电压1
        /// </summary>
        private int _startScanOne;

        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }
        /// <summary>
        /// 第8块行电压_A_C3
        /// </summary>
        private int _startScanTwo;

        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }
        /// <summary>
        /// 第10_12_14_16_1E行电压3
        /// </summary>
        private int _startScanThree;

        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }
        /// <summary>
        /// 该值已无用
        /// </summary>
        private int _startScanFour;

        /// <summary>
        /// Like StartColorFour, it is still carried over by CopyTo.
        /// </summary>
        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }
        /// <summary>
        /// 占空比(B4)
        /// </summary>
        private int _dutyRation;

        /// <summary>
        /// An int selection, while DutyRationList holds doubles. The two are stored independently,
        /// and nothing converts one to the other or checks membership.
        /// </summary>
        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }
        /// <summary>
        /// 占空比列表
        /// </summary>
        private List<double> _dutyRationList = new List<double>();

        /// <summary>
        /// Shared by reference through CopyTo, like the other List properties.
        /// </summary>
        public List<double> DutyRationList
        {
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }
        /// <summary>
        /// 行合并
        /// </summary>
        private int _rowMergeMode;

        public int RowMergeMode
        {
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }
        /// <summary>
        /// BANK预充电(B5)
        /// </summary>
        private int _bankPreset;

        /// <summary>
        /// BankPreset, BankPresetList and BankPresetStr are three independent stores. None of their
        /// setters updates or validates the others.
        /// </summary>
        public int BankPreset
        {
            get { return _bankPreset; }
            set { _bankPreset = value; }
        }

        /// <summary>
        /// BANK预充电列表
        /// </summary>
        private List<string> _bankPresetList = new List<string>();
        public List<string> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }
        private string _bankPresetStr = "";
        /// <summary>
        /// Starts as a non-null empty string. Strings are immutable, so the reference CopyTo hands
        /// over cannot be changed through either object, unlike the shared lists.
        /// </summary>
        public string BankPresetStr
        {
            get { return _bankPresetStr; }
            set { _bankPresetStr = value; }
        }

        /// <summary>
        /// 行预充电压R
        /// </summary>
        private int _rowBankVoltageRed;

        public int RowBankVoltageRed
        {
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }
        /// <summary>
        /// 行预充电压G（B25）
        /// </summary>
        private int _rowBankVoltageGreen;

        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }
        /// <summary>
        /// 行预充电压B（B24）
        /// </summary>
        private int _rowBankVoltageBlue;

        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }
        /// <summary>
        /// 后备模式（B6）
        /// </summary>
        private int _backMode;

        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }
        /// <summary>
        /// 行时钟相位（B7）
        /// </summary>
        private int _lineClockPhase;
        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }

        /// <summary>
        /// 行时钟占空比（B7）
        /// </summary>
        private int _lineDutyCycle;

        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }
        /// <summary>
        /// 行时钟占空比列表
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();

        /// <summary>
        /// Shared by reference after CopyTo. LineDutyCycle is stored independently of this list.
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        /// <summary>
        /// 行输出延时（B9）
        /// </summary>
        private int _lineOutPutDalay;
        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }

        /// <summary>
        /// 9739里面的《刷新次数》
        /// </summary>
        private int _totalNumber;

        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }
        /// <summary>
        /// 行低功耗开关
        /// </summary>
        private int _rowJiangPing;

        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }
        #endregion

        /// <summary>
        /// 低功耗
        /// </summary>
        private bool isLowPower;

        public bool IsLowPower
        {
            get { return isLowPower; }
            set { isLowPower = value; }
        }

        #region
        /// <summary>
        /// 漏电检测当前轮数
        /// </summary>
        private int curLeakageIndex;

        /// <summary>
        /// The leakage, gray and flash counters come as index/total pairs. No setter checks that an
        /// index stays within its total or that either value is non-negative.
        /// </summary>
        public int CurLeakageIndex
        {
            get { return curLeakageIndex; }
            set { curLeakageIndex = value; }
        }
        /// <summary>
        /// 漏电检测总轮数
        /// </summary>
        private int curLeakageTotal;

        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            set { curLeakageTotal = value; }
        }
        /// <summary>
        /// 灰度检测当前轮数
        /// </summary>
        private int curGrayIndex;

        public int CurGrayIndex
        {
            get { return curGrayIndex; }
            set { curGrayIndex = value; }
        }
        /// <summary>
        /// 灰度检测总轮数
        /// </summary>
        private int curGrayTotal;

        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            set { curGrayTotal = value; }
        }
        #endregion
        /// <summary>
        /// 3D时间增加
        /// </summary>
        private int _value3D;

        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }

        /// <summary>
        /// 3D时间增加备份值
        /// </summary>
        private int _value3DMax = 4559;

        /// <summary>
        /// Defaults to 4559 through its field initializer, while Value3D starts at 0. The two are
        /// stored independently and copied separately.
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }
        /// <summary>
        /// T9739简化
        /// </summary>
        private bool _isSimplyfy;

        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }

        /// <summary>
        /// FlashMask测试当前轮询
        /// </summary>
        private int curFlashIndex;

        /// <summary>
        /// Paired with CurFlashTotal as a current/total counter. Both are plain ints copied by
        /// CopyTo.
        /// </summary>
        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }
        /// <summary>
        /// FlashMask测试组总轮询
        /// </summary>
        private int curFlashTotal;

        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }
        #endregion

        #region ICopy 成员

        /// <summary>
        /// Copies this object's state into an existing LS9930Data and reports success. It returns
        /// false, changing nothing, when obj is null or of another type. Arrays are copied by
        /// content, and DmThridData is reallocated first; scalars go through the target's setters;
        /// list properties are handed over by reference. The result is a deep copy for bytes but a
        /// shallow one for lists. An Array.Copy failure throws after some arrays are already
        /// written, leaving the target partly updated.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An is test, so instances of any class derived from LS9930Data are accepted as
            // targets as well.
            if (!(obj is LS9930Data))
            {
                return false;
            }
            LS9930Data tempData = (LS9930Data)obj;

            // Each of these three calls copies the source's full length from index 0 and needs the
            // target's buffer to be at least that long. With default 2048-byte buffers on both
            // sides, all 2048 bytes are copied and the target keeps its own array objects.
            Array.Copy(PmData, tempData.PmData, PmData.Length);
            Array.Copy(DmFirstData, tempData.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, tempData.DmSecondData, DmSecondData.Length);
            // Allocating before copying makes the target's DmThridData a separate buffer of
            // exactly the source's length. Any outside reference to the target's previous array
            // stops seeing its contents change.
            tempData.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, tempData.DmThridData, DmThridData.Length);
            // Uses the target's length rather than the source's, starting at index 0 in both. With
            // default 512-byte tables this copies the whole table.
            Array.Copy(GameTable, 0, tempData.GameTable, 0, tempData.GameTable.Length);
            // The starting value 512 is overwritten by both branches below, so the copy length
            // always comes from the two arrays themselves.
            int _length = 512;
            // Picks the smaller of the two OE lengths: a 512-byte source and a 256-byte target
            // give 256, while a 1024-byte target gives 512. Neither array is read or written past
            // its end; equal lengths take the else branch with the same result.
            if (tempData.LS9930OEData.Length > LS9930OEData.Length)
            {
                _length = LS9930OEData.Length;
            }
            else
            {
                _length = tempData.LS9930OEData.Length;
            }
            Array.Copy(LS9930OEData, 0, tempData.LS9930OEData, 0, _length);

            // From here on each setting is assigned through the target's property. All of them
            // store the value unchanged, except GammaValue, which runs its range check.
            tempData.BitsNum = BitsNum;


            tempData.SubFrameNum = SubFrameNum;
            tempData.Factor = Factor;
            tempData.FrequenceDivsion = FrequenceDivsion;
            tempData.SelectRowSwitch = SelectRowSwitch;
            tempData.Select32Port = Select32Port;
            tempData.FriedFreuquance = FriedFreuquance;
            tempData.SystemClock = SystemClock;

            tempData.ShiftClock = ShiftClock;
            // Reference assignment: the target now holds this very list object, and its previous
            // list is dropped. Later changes made through either instance appear in both. The same
            // holds for each List property assigned below.
            tempData.ShiftClockList = ShiftClockList;

            tempData.StarRefreshRate = StarRefreshRate;
            tempData.StarRefreshRateList = StarRefreshRateList;

            tempData.MaxRefreshRate = MaxRefreshRate;
            tempData.MaxRefreshRateList = MaxRefreshRateList;

            tempData.HighNumber = HighNumber;
            tempData.HighNumberList = HighNumberList;

            tempData.BrightnessEfficiency = BrightnessEfficiency;
            tempData.ShiftLenth = ShiftLenth;
            tempData.ScanType = ScanType;
            tempData.GammaStartValue = GammaStartValue;
            tempData.GammaMaxValue = GammaMaxValue;
            tempData.GammaShift = GammaShift;
            // Passes through the range-checking setter. The value stored here already passed that
            // check, so the target receives it unchanged.
            tempData.GammaValue = GammaValue;
            tempData.ContrastValue = ContrastValue;
            tempData.MaxBrightness = MaxBrightness;

            tempData.RGBSQ = RGBSQ;

            tempData.RedJumpOne = RedJumpOne;
            tempData.RedJumpTwo = RedJumpTwo;
            tempData.RedJumpThree = RedJumpThree;
            tempData.RedJumpFour = RedJumpFour;

            tempData.GreenJumpOne = GreenJumpOne;
            tempData.GreenJumpTwo = GreenJumpTwo;
            tempData.GreenJumpThree = GreenJumpThree;
            tempData.GreenJumpFour = GreenJumpFour;

            tempData.BlueJumpOne = BlueJumpOne;
            tempData.BlueJumpTwo = BlueJumpTwo;
            tempData.BlueJumpThree = BlueJumpThree;
            tempData.BlueJumpFour = BlueJumpFour;

            tempData.CompensateValue = CompensateValue;

            tempData.MinWidth = MinWidth;
            tempData.OEHiLevel = OEHiLevel;
            tempData.OELoLevel = OELoLevel;
            tempData.ClockPhase = ClockPhase;

            tempData.ShadowZone = ShadowZone;
            tempData.ShadowZeroVal0 = ShadowZeroVal0;
            tempData.ShadowZeroVal1 = ShadowZeroVal1;
            tempData.ShadowZeroVal2 = ShadowZeroVal2;
            tempData.RowShadow = RowShadow;
            tempData.LineCharge = LineCharge;
            tempData.ShadowThree = ShadowThree;

            tempData.ErrorBegin = ErrorBegin;
            tempData.ModeValue = ModeValue;
            // Shares the list of strings by reference, like the numeric lists above.
            tempData.ModeList = ModeList;
            tempData.IsLineShadowOK = IsLineShadowOK;
            tempData.IsRowSwitch = IsRowSwitch;


            tempData.FirstLineRed = FirstLineRed;
            tempData.FirstLineGreen = FirstLineGreen;
            tempData.FirstLineBlue = FirstLineBlue;
            tempData.CurrentRed = CurrentRed;
            tempData.CurrentGreen = CurrentGreen;
            tempData.CurrentBlue = CurrentBlue;
            tempData.RDataPhase = RDataPhase;
            tempData.GDataPhase = GDataPhase;
            tempData.BDataPhase = BDataPhase;

            tempData.PositiveScan = PositiveScan;
            tempData.NegetiveScan = NegetiveScan;
            tempData.HighFrequenceStatus = HighFrequenceStatus;
            tempData.Mode9739 = Mode9739;
            tempData.PassThroughMode = PassThroughMode;
            tempData.FixValue = FixValue;
            tempData.ROScale = ROScale;

            tempData.ColEliminateUpPointOne = ColEliminateUpPointOne;
            tempData.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            tempData.ColEliminateUpPointThree = ColEliminateUpPointThree;

            tempData.ColUpVoltageOne = ColUpVoltageOne;
            tempData.ColUpVoltageTwo = ColUpVoltageTwo;
            tempData.ColUpVoltageThree = ColUpVoltageThree;

            tempData.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            tempData.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            tempData.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;

            tempData.ColUpDriveOne = ColUpDriveOne;
            tempData.ColUpDriveTwo = ColUpDriveTwo;
            tempData.ColUpDriveThree = ColUpDriveThree;

            tempData.ModePinControlOne = ModePinControlOne;
            tempData.ModePinControlTwo = ModePinControlTwo;
            tempData.ModePinControlThree = ModePinControlThree;

            tempData.RowEliminateModeOne = RowEliminateModeOne;
            tempData.RowEliminateModeTwo = RowEliminateModeTwo;
            tempData.RowEliminateModeThree = RowEliminateModeThree;

            tempData.RowDownVoltagePointOne = RowDownVoltagePointOne;
            tempData.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            tempData.RowDownVoltagePointThree = RowDownVoltagePointThree;

            tempData.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            tempData.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            tempData.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;
            tempData.StartColorOne = StartColorOne;
            tempData.StartColorTwo = StartColorTwo;
            tempData.StartColorThree = StartColorThree;
            tempData.StartColorFour = StartColorFour;
            tempData.StartScanOne = StartScanOne;
            tempData.StartScanTwo = StartScanTwo;
            tempData.StartScanThree = StartScanThree;
            tempData.StartScanFour = StartScanFour;

            tempData.DutyRation = DutyRation;
            tempData.DutyRationList = DutyRationList;

            tempData.RowMergeMode = RowMergeMode;
            tempData.BankPreset = BankPreset;
            tempData.BankPresetList = BankPresetList;
            // Copies the string reference; because strings are immutable, this behaves like a
            // value copy.
            tempData.BankPresetStr = BankPresetStr;
            tempData.RowBankVoltageRed = RowBankVoltageRed;
            tempData.RowBankVoltageGreen = RowBankVoltageGreen;
            tempData.RowBankVoltageBlue = RowBankVoltageBlue;

            tempData.BackMode = BackMode;
            tempData.LineClockPhase = LineClockPhase;
            tempData.LineDutyCycle = LineDutyCycle;
            tempData.LineOutPutDalay = LineOutPutDalay;
            tempData.TotalNumber = TotalNumber;
            tempData.LineDutyCycleList = LineDutyCycleList;
            tempData.RowJiangPing = RowJiangPing;


            tempData.IsLowPower = IsLowPower;
            tempData.CurGrayIndex = CurGrayIndex;
            tempData.CurGrayTotal = CurGrayTotal;
            tempData.CurLeakageIndex = CurLeakageIndex;
            tempData.CurLeakageTotal = CurLeakageTotal;
            tempData.Value3D = Value3D;
            tempData.Value3DMax = Value3DMax;
            tempData.CurFlashIndex = CurFlashIndex;
            // Writes the target's private field directly, which the language allows inside the
            // same class. The result matches what the plain CurFlashTotal setter would store.
            tempData.curFlashTotal = CurFlashTotal;
            tempData.IsSimplyfy = IsSimplyfy;
            // Reached only when every Array.Copy above succeeded. An exception from those calls
            // propagates instead of becoming a false result.
            return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// Returns a new instance built from defaults and filled through CopyTo. It gets its own
        /// byte buffers but shares all eight List properties with this object. The new object is
        /// always a non-null LS9930Data, so CopyTo's false paths do not apply. CopyTo can still
        /// throw if this object's PmData, DmFirstData or DmSecondData were replaced by arrays
        /// longer than 2048 bytes, or GameTable by one shorter than 512.
        /// </summary>
        public object Clone()
        {
            // Default construction supplies 2048-byte data blocks, 512-byte OE and gamma buffers,
            // and empty lists. The lists are replaced by this object's lists when CopyTo assigns
            // them.
            LS9930Data result = new LS9930Data();
            if (CopyTo(result))
            {
                return result;
            }
            // Only reached if CopyTo returns false, which the type and null checks in CopyTo do
            // not produce for this freshly created result.
            return null;
        }

        #endregion
    }


}
