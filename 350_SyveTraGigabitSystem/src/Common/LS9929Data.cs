/*
 * Holds one group of device settings as plain fields behind public properties. These include four
 * byte buffers, a gamma table, an OE buffer, dozens of integer, double and bool parameters, and
 * several option lists. Only the GammaValue setter checks its input; every other setter stores
 * what it is given. CopyTo writes this object's state into another LS9929Data, copying byte
 * buffers element by element but passing list references over as they are. Clone creates a default
 * instance and fills it through CopyTo, so the size rules CopyTo places on the buffers apply to
 * cloning as well.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The Serializable attribute marks every field, including the byte buffers and lists, for
    /// formatter-based serialization, so a field of a non-serializable type added here would make
    /// that serialization fail.
    /// </summary>
    [Serializable]
    public class LS9929Data : ICloneable, ICopy
    {
        /// <summary>
        /// Byte count given to the PM buffer and the three DM buffers when an instance is created.
        /// It is static and not readonly, so changing it at runtime affects only instances created
        /// afterwards, and CopyTo's length rules then decide whether those instances can copy into
        /// older ones.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Byte count of the gamma table allocated per instance. CopyTo copies exactly the target's
        /// table length, so the source table must be at least as long as the target's.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// Per-instance buffers of 2048 bytes by default. The properties hand out these arrays
        /// themselves, so a caller that writes into a returned array changes the bytes this object
        /// holds.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        private byte[] _dmFirstData = new byte[DataLength];
        private byte[] _dmSecondData = new byte[DataLength];
        private byte[] _dmThridData = new byte[DataLength];
        /// <summary>
        /// Sized with its own literal 512 rather than a shared constant. CopyTo copies only the
        /// overlapping length of the two OE buffers, so this is the one buffer whose size may
        /// differ between source and target without an exception.
        /// </summary>
        private byte[] _ls9929OEData = new byte[512];

        /// <summary>
        /// BitsNum starts at 2 and SubFrameNum at 3. Other numeric settings start at zero, except
        /// the field frequency (60), GammaValue (2.8) and Value3DMax.
        /// </summary>
        private int _nBitsNum = 2;
        /// <summary>
        /// 二进制位数
        /// </summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        private int _nSubFrameNum = 3;
        /// <summary>
        /// 分帧数
        /// </summary>
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        private int _nFactor;
        /// <summary>
        /// 运放倍数
        /// </summary>
        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }


        private int _frequenceDivsion;
        /// <summary>
        /// 分频系数
        /// </summary>
        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }


        private int _rgbsq;
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }

        /// <summary>
        /// Defaults to 60. The setter accepts any integer, including zero or negative values.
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


        private int _systemClock;
        /// <summary>
        /// 系统时钟
        /// </summary>
        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }


        /// <summary>
        /// Created empty for each instance. ShiftClock is stored separately, and nothing in this
        /// class checks that it matches an entry of this list.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        /// <summary>
        /// 移位时钟列表
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }


        /// <summary>
        /// Chosen shift clock held as a double. It is independent of ShiftClockList here and copied
        /// on its own by CopyTo.
        /// </summary>
        private double _shiftClock;

        ///<summary>
        ///移位时钟
        ///</summary>
        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }


        /// <summary>
        /// The start and maximum refresh rates follow the same pattern as the shift clock: a chosen
        /// value plus a list of choices, with no link enforced between the two.
        /// </summary>
        private int _starRefreshRate;
        /// <summary>
        /// 起始刷新率
        /// </summary>
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }


        /// <summary>
        /// Empty list per instance. Because CopyTo passes the reference on, after a copy this list
        /// may be the same object as another instance's.
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();
        /// <summary>
        /// 起始刷新率列表
        /// </summary>
        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        private int _maxRefreshRate;
        /// <summary>
        /// 最大刷新率
        /// </summary>
        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }


        /// <summary>
        /// Like the other option lists, this starts empty and is replaced, not copied, when CopyTo
        /// runs on a target.
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// 刷新率列表
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        private int _highNumber;
        /// <summary>
        /// 高频分频值
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }


        /// <summary>
        /// List paired with HighNumber. Like the other lists, it is shared with a target after
        /// CopyTo rather than duplicated.
        /// </summary>
        private List<int> _highNumberList = new List<int>();
        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// Plain integer; CopyTo carries it to the target together with NegetiveScan.
        /// </summary>
        private int _positiveScan;
        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }

        private int _negetiveScan;
        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }


        private int _brightnessEfficiency;
        /// <summary>
        /// 亮度效率
        /// </summary>
        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }


        private int _shiftLength;
        /// <summary>
        /// 移位长度
        /// </summary>
        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }


        private int _scanType;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        private int _gammaStartValue;
        /// <summary>
        /// Gamma起始值
        /// </summary>
        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }

        private int _gammaMaxValue;
        /// <summary>
        /// Gamma最大值
        /// </summary>
        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }

        private int _gammaShift;
        /// <summary>
        /// Gamma 偏移
        /// </summary>
        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// Starts at 2.8, the same value the setter falls back to, so reads return either 2.8 or a
        /// value the setter accepted.
        /// </summary>
        private float _gammaValue = 2.8f;

        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // The value is multiplied by ten and truncated toward zero before the test. For
                // example, 0.95 gives 9 and is replaced, 1.0 gives 10 and is kept, 4.05 gives 40
                // and is kept as 4.05, and 4.5 gives 45 and is replaced. Negative input also fails
                // the lower bound.
                if ((int)(value * 10) < 10 || (int)(value * 10) > 40)
                {
                    // Rejected input is not clamped to the nearer bound but replaced by the
                    // default 2.8. The return then skips the assignment of the rejected value
                    // below.
                    _gammaValue = 2.8f;
                    return;
                }
                _gammaValue = value;
            }
        }

        /// <summary>
        /// Gamma table of GamaDataLength bytes. The setter swaps in whatever array it receives, so
        /// a table of another size changes how many bytes CopyTo moves into or out of it.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// 伽玛表
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }


        private int _contrastValue;
        /// <summary>
        /// 对比度
        /// </summary>
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }


        private int _maxBrightness;

        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }


        /// <summary>
        /// Bool flag, false by default; stored and copied with no further effect in this class.
        /// </summary>
        private bool _isSimplyfy;
        /// <summary>
        /// 黑白场，简化功能
        /// </summary>
        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }


        private double _redJumpOne;
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }

        private double _redJumpTwo;
        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }

        private double _redJumpThree;
        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }

        private double _redJumpFour;
        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }

        private double _greenJumpOne;
        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }

        private double _greenJumpTwo;
        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }

        private double _greenJumpThree;
        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }

        private double _greenJumpFour;
        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }

        private double _blueJumpOne;
        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }

        private double _blueJumpTwo;
        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }

        private double _blueJumpThree;
        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }

        private double _blueJumpFour;
        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }

        private double _compensateValue;

        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }


        private int _minWidth;
        /// <summary>
        /// 最小扫描宽度
        /// </summary>
        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }


        private int _OEHiLevel;

        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }


        private int _OELoLevel;

        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }


        private int _clockPhase;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }


        private int _shadowZone;

        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }


        private int _shadowZeroVal0;

        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }


        private int _shadowZeroVal1;

        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }


        private int _shadowZeroVal2;

        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }


        private int _rowShadow;

        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }


        private int _lineCharge;

        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }


        private int _shadowThree;

        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }


        private int _errorBegin;

        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }


        /// <summary>
        /// Bool flag copied by CopyTo; nothing in this class reads it to change behaviour.
        /// </summary>
        private bool _isNewPcbVersion;

        public bool IsNewPcbVersion
        {
            get { return _isNewPcbVersion; }
            set { _isNewPcbVersion = value; }
        }


        private int _modeValue;
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }


        /// <summary>
        /// Empty list of strings per instance. ModeValue is a separate integer, and nothing here
        /// ties it to an index in this list.
        /// </summary>
        private List<string> _modeList = new List<string>();

        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }


        private bool _isLineShadowOK;

        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }


        private bool _isRowSwitch;

        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }


        private int _selectRowSwitch;

        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }


        private int _select32Port;

        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }


        /// <summary>
        /// First-line red, green and blue values, then the written current values per colour, are
        /// independent integers with no range check in their setters.
        /// </summary>
        private int _firstLineRed;
        /// <summary>
        /// 首行红恒流
        /// </summary>
        public int FirstLineRed
        {
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }
        private int _firstLineGreen;
        /// <summary>
        /// 首行绿恒流
        /// </summary>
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

        private int _currentRed;
        /// <summary>
        /// 写入的恒流值：红色
        /// </summary>
        public int CurrentRed
        {
            get { return _currentRed; }
            set { _currentRed = value; }
        }


        private int _currentGreen;
        /// <summary>
        /// 写入的恒流值：绿色
        /// </summary>
        public int CurrentGreen
        {
            get { return _currentGreen; }
            set { _currentGreen = value; }
        }

        private int _currentBlue;
        /// <summary>
        /// 写入的恒流值：蓝色
        /// </summary>
        public int CurrentBlue
        {
            get { return _currentBlue; }
            set { _currentBlue = value; }
        }


        private int _rDataPhase;
        /// <summary>
        /// 红色数据相位
        /// </summary>
        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }

        private int _gDataPhase;
        /// <summary>
        /// 绿色数据相位
        /// </summary>
        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }

        private int _bDataPhase;
        /// <summary>
        /// 蓝色数据相位
        /// </summary>
        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }


        private int _highFrequenceStatus;

        public int HighFrequenceStatus
        {
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }


        private int _mode9739;

        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }


        private int _passThroughMode;

        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }


        private int _fixValue;

        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }


        private double _roscale;

        public double ROScale
        {
            get { return _roscale; }
            set { _roscale = value; }
        }

        /// <summary>
        /// 第一段消列点
        /// </summary>
        private int _colEliminateUpPointOne;

        /// <summary>
        /// The column items that follow come in groups of three (One, Two, Three), each a plain
        /// integer. CopyTo copies every member of each group one by one.
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }


        private int _colEliminateUpPointTwo;

        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }


        private int _colEliminateUpPointThree;

        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }

        /// <summary>
        /// 第一段消列点阈值电压
        /// </summary>
        private int _colUpVoltageOne;

        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }

        private int _colUpVoltageTwo;

        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }

        private int _colUpVoltageThree;

        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }
        /// <summary>
        /// 第一段消列点电流设定
        /// </summary>
        private int _currentThresholdVoltateOne;

        public int CurrentThresholdVoltateOne
        {
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }


        private int _currentThresholdVoltateTwo;

        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }


        private int _currentThresholdVoltateThree;

        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }

        /// <summary>
        /// 第一段消列点驱动电平
        /// </summary>
        private int _colUpDriveOne;

        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }


        private int _colUpDriveTwo;

        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }

        private int _colUpDriveThree;

        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }
        /// <summary>
        /// 状态控制
        /// </summary>
        private int _modePinControlOne;

        public int ModePinControlOne
        {
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }


        private int _modePinControlTwo;

        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }

        private int _modePinControlThree;

        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }
        /// <summary>
        /// 行消隐模式
        /// </summary>
        private int _rowEliminateModeOne;

        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }


        private int _rowEliminateModeTwo;

        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }


        private int _rowEliminateModeThree;

        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }

        /// <summary>
        /// 行消隐下电压点
        /// </summary>
        private int _rowDownVoltagePointOne;

        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }

        private int _rowDownVoltagePointTwo;

        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }


        private int _rowDownVoltagePointThree;

        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }
        /// <summary>
        /// 行消隐下电压钳位点
        /// </summary>
        private int _rowDownVoltageClampPointOne;

        public int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }

        private int _rowDownVoltageClampPointTwo;

        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }


        private int _rowDownVoltageClampPointThree;

        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }


        /// <summary>
        /// The start-colour and start-scan groups have four members each, unlike the three-member
        /// groups above, and CopyTo copies all eight.
        /// </summary>
        private int _startColorOne;

        public int StartColorOne
        {
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }


        private int _startColorTwo;

        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }

        private int _startColorThree;

        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }


        private int _startColorFour;

        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }


        private int _startScanOne;

        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }


        private int _startScanTwo;

        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }


        private int _startScanThree;

        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }


        private int _startScanFour;

        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }


        private int _dutyRation;
        /// <summary>
        /// 占空比
        /// </summary>
        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }


        /// <summary>
        /// Empty list of doubles per instance, kept apart from the integer DutyRation value; CopyTo
        /// shares it with the target by reference.
        /// </summary>
        private List<double> _dutyRationList = new List<double>();
        /// <summary>
        /// 占空比列表
        /// </summary>
        public List<double> DutyRationList
        {
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }


        private int _rowMergeMode;

        public int RowMergeMode
        {
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }


        private int _bankPreset;

        public int BankPreset
        {
            get { return _bankPreset; }
            set { _bankPreset = value; }
        }


        /// <summary>
        /// Empty list per instance; BankPreset and BankPresetStr are stored beside it with no
        /// consistency check between the three.
        /// </summary>
        private List<string> _bankPresetList = new List<string>();

        public List<string> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }


        /// <summary>
        /// Initialized so the property does not return null until a caller assigns null.
        /// </summary>
        private string _bankPresetStr = "";

        public string BankPresetStr
        {
            get { return _bankPresetStr; }
            set { _bankPresetStr = value; }
        }

        private int _rowBankVoltageRed;
        /// <summary>
        /// 红色恒流电压
        /// </summary>
        public int RowBankVoltageRed
        {
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }

        private int _rowBankVoltageGreen;
        /// <summary>
        /// 绿色恒流电压
        /// </summary>
        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }

        private int _rowBankVoltageBlue;

        /// <summary>
        /// 蓝色恒流电压
        /// </summary>
        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }
        private int _backMode;

        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }


        private int _lineClockPhase;

        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }


        private int _lineDutyCycle;

        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }


        /// <summary>
        /// Empty list of doubles per instance; like the other lists it is handed over by reference
        /// in CopyTo.
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();
        /// <summary>
        /// 行时钟占空比列表
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        private int _lineOutPutDalay;

        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }

        private int _totalNumber;

        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }

        private int _rowJiangPing;
        /// <summary>
        /// 是否拉平刷新率
        /// </summary>
        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }


        /// <summary>
        /// The paired index and total counters start at zero. This class only stores them; it never
        /// checks that an index stays below its total.
        /// </summary>
        private int curFlashIndex = 0;

        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }

        private int curFlashTotal = 0;
        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }

        private int curLeakageIndex = 0;
        public int CurLeakageIndex
        {
            get { return curLeakageIndex; }
            set { curLeakageIndex = value; }
        }

        private int curLeakageTotal = 0;
        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            set { curLeakageTotal = value; }
        }

        private int curGrayIndex = 0;
        public int CurGrayIndex
        {
            get { return curGrayIndex; }
            set { curGrayIndex = value; }
        }

        private int curGrayTotal = 0;
        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            set { curGrayTotal = value; }
        }

        /// <summary>
        /// Expression-bodied accessors for the byte buffers. The setters accept any array,
        /// including null, but CopyTo reads Length on both the source and target buffers, so a null
        /// buffer on either side makes it throw.
        /// </summary>
        public byte[] PmData { get => _pmData; set => _pmData = value; }
        public byte[] DmFirstData { get => _dmFirstData; set => _dmFirstData = value; }
        public byte[] DmSecondData { get => _dmSecondData; set => _dmSecondData = value; }
        public byte[] DmThridData { get => _dmThridData; set => _dmThridData = value; }
        public byte[] LS9929OEData { get => _ls9929OEData; set => _ls9929OEData = value; }

        /// <summary>
        /// Neither setter keeps Value3D at or below Value3DMax, so any limit must be applied by the
        /// caller.
        /// </summary>
        private int _value3D;
        /// <summary>
        /// 模拟3D LCT写入亮度:最大值4559
        /// </summary>
        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }
        /// <summary>
        /// 模拟3D LCT写入亮度:最大值4559
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }
        /// <summary>
        /// The default 0x11CF equals 4559, the maximum the property comments state. Declaring it
        /// after its property has no effect, because field initializers run before any constructor
        /// body.
        /// </summary>
        private int _value3DMax = 0x11CF;



        /// <summary>
        /// 复制到另外一个对象
        /// </summary>
        /// <param name="obj">另外一个对象</param>
        /// <returns>成功返回True,否则返回False</returns>
        public bool CopyTo(Object obj)
        {
            // With a null target nothing is written and false is returned.
            if (obj == null)
            {
                return false;
            } 

            // An object that is not an LS9929Data is rejected before any write, so a false result
            // always means the target was left unchanged. A derived type passes this test.
            if (!(obj is LS9929Data))
            {
                return false;
            }
            LS9929Data newObj = (LS9929Data)obj; 
            // The PM buffer and the first two DM buffers are copied into the target's existing
            // arrays using this object's length. Each target buffer must therefore be at least as
            // long as the source's, or Array.Copy throws. With both at the default 2048, all bytes
            // are copied and the two objects keep distinct arrays.
            Array.Copy(PmData, newObj.PmData, PmData.Length);
            Array.Copy(DmFirstData, newObj.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, newObj.DmSecondData, DmSecondData.Length);
            // The third DM buffer is handled differently: the target gets a new array sized to the
            // source, so any length difference is absorbed. Code still holding the target's
            // previous array will not see the copied bytes.
            newObj.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, newObj.DmThridData, DmThridData.Length);
            // Here the copy length comes from the target instead of the source, so the source
            // table must hold at least as many bytes as the target's. With both at the default
            // 512, the whole table is copied.
            Array.Copy(GameTable, 0, newObj.GameTable, 0, newObj.GameTable.Length);

            // The 512 start value is always overwritten by the smaller of the two OE lengths. For
            // example, a 512-byte source and a 256-byte target copy 256 bytes, while a 256-byte
            // source and a 512-byte target copy 256 and leave the target's last 256 bytes as they
            // were.
            int iLength = 512;
            if (newObj.LS9929OEData.Length > LS9929OEData.Length)
            {
                iLength = LS9929OEData.Length;
            }
            else
            {
                iLength = newObj.LS9929OEData.Length;
            }
            Array.Copy(LS9929OEData, 0, newObj.LS9929OEData, 0, iLength);


            // Scalar settings are copied through the public setters one by one. A field added to
            // the class is not copied unless a line is added here.
            newObj.BitsNum = BitsNum;
            newObj.SubFrameNum = SubFrameNum;
            newObj.Factor = Factor;
            newObj.FrequenceDivsion = FrequenceDivsion;
            newObj.SelectRowSwitch = SelectRowSwitch;
            newObj.Select32Port = Select32Port;
            newObj.FriedFreuquance = FriedFreuquance;
            newObj.SystemClock = SystemClock;
            newObj.ShiftClock = ShiftClock;
            // List properties are assigned by reference, not duplicated. After the copy, adding to
            // or removing from a list through either object is visible through the other. The same
            // holds for every list assigned below.
            newObj.ShiftClockList = ShiftClockList;
            newObj.StarRefreshRate = StarRefreshRate;
            newObj.StarRefreshRateList = StarRefreshRateList;
            newObj.MaxRefreshRate = MaxRefreshRate;
            newObj.MaxRefreshRateList = MaxRefreshRateList;
            newObj.HighNumber = HighNumber;
            newObj.HighNumberList = HighNumberList;
            newObj.BrightnessEfficiency = BrightnessEfficiency;
            newObj.ShiftLenth = ShiftLenth;
            newObj.ScanType = ScanType;
            newObj.GammaStartValue = GammaStartValue;
            newObj.GammaMaxValue = GammaMaxValue;
            newObj.GammaShift = GammaShift;
            // Assigning through the setter re-runs the gamma range check. This object's value
            // already passed that check, so the target receives the same number.
            newObj.GammaValue = GammaValue;
            newObj.ContrastValue = ContrastValue;
            newObj.MaxBrightness = MaxBrightness;


            newObj.RGBSQ = RGBSQ;

            newObj.IsSimplyfy = IsSimplyfy;
            newObj.RedJumpOne = RedJumpOne;
            newObj.RedJumpTwo = RedJumpTwo;
            newObj.RedJumpThree = RedJumpThree;
            newObj.RedJumpFour = RedJumpFour;
            newObj.GreenJumpOne = GreenJumpOne;
            newObj.GreenJumpTwo = GreenJumpTwo;
            newObj.GreenJumpThree = GreenJumpThree;
            newObj.GreenJumpFour = GreenJumpFour;
            newObj.BlueJumpOne = BlueJumpOne;
            newObj.BlueJumpTwo = BlueJumpTwo;
            newObj.BlueJumpThree = BlueJumpThree;
            newObj.BlueJumpFour = BlueJumpFour;
            newObj.CompensateValue = CompensateValue;
            newObj.MinWidth = MinWidth;
            newObj.OEHiLevel = OEHiLevel;
            newObj.OELoLevel = OELoLevel;
            newObj.ClockPhase = ClockPhase;
            newObj.ShadowZone = ShadowZone;
            newObj.ShadowZeroVal0 = ShadowZeroVal0;
            newObj.ShadowZeroVal1 = ShadowZeroVal1;
            newObj.ShadowZeroVal2 = ShadowZeroVal2;
            newObj.RowShadow = RowShadow;
            newObj.LineCharge = LineCharge;
            newObj.ShadowThree = ShadowThree;
            newObj.ErrorBegin = ErrorBegin;
            newObj.IsNewPcbVersion = IsNewPcbVersion;
            newObj.ModeValue = ModeValue;
            // ModeList, like ShiftClockList above, ends up as the same list object in both
            // instances.
            newObj.ModeList = ModeList;
            newObj.IsLineShadowOK = IsLineShadowOK;
            newObj.IsRowSwitch = IsRowSwitch;
            newObj.FirstLineRed = FirstLineRed;
            newObj.FirstLineGreen = FirstLineGreen;
            newObj.FirstLineBlue = FirstLineBlue;
            newObj.CurrentRed = CurrentRed;
            newObj.CurrentGreen = CurrentGreen;
            newObj.CurrentBlue = CurrentBlue;
            newObj.RDataPhase = RDataPhase;
            newObj.GDataPhase = GDataPhase;
            newObj.BDataPhase = BDataPhase;

            newObj.PositiveScan = PositiveScan;
            newObj.NegetiveScan = NegetiveScan;

            newObj.HighFrequenceStatus = HighFrequenceStatus;
            newObj.Mode9739 = Mode9739;
            newObj.PassThroughMode = PassThroughMode;
            newObj.FixValue = FixValue;
            newObj.ROScale = ROScale;


            newObj.ColEliminateUpPointOne = ColEliminateUpPointOne;
            newObj.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            newObj.ColEliminateUpPointThree = ColEliminateUpPointThree;
            newObj.ColUpVoltageOne = ColUpVoltageOne;
            newObj.ColUpVoltageTwo = ColUpVoltageTwo;
            newObj.ColUpVoltageThree = ColUpVoltageThree;

            newObj.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            newObj.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            newObj.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            newObj.ColUpDriveOne = ColUpDriveOne;
            newObj.ColUpDriveTwo = ColUpDriveTwo;
            newObj.ColUpDriveThree = ColUpDriveThree;

            newObj.ModePinControlOne = ModePinControlOne;
            newObj.ModePinControlTwo = ModePinControlTwo;
            newObj.ModePinControlThree = ModePinControlThree;
            newObj.RowEliminateModeOne = RowEliminateModeOne;
            newObj.RowEliminateModeTwo = RowEliminateModeTwo;
            newObj.RowEliminateModeThree = RowEliminateModeThree;

            newObj.RowDownVoltagePointOne = RowDownVoltagePointOne;
            newObj.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            newObj.RowDownVoltagePointThree = RowDownVoltagePointThree;
            newObj.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            newObj.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            newObj.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;

            newObj.StartColorOne = StartColorOne;
            newObj.StartColorTwo = StartColorTwo;
            newObj.StartColorThree = StartColorThree;
            newObj.StartColorFour = StartColorFour;
            newObj.StartScanOne = StartScanOne;
            newObj.StartScanTwo = StartScanTwo;
            newObj.StartScanThree = StartScanThree;
            newObj.StartScanFour = StartScanFour;
            newObj.DutyRation = DutyRation;
            newObj.DutyRationList = DutyRationList;
            newObj.RowMergeMode = RowMergeMode;
            newObj.BankPreset = BankPreset;
            newObj.BankPresetList = BankPresetList;
            // Strings cannot be changed in place, so sharing this reference has the same effect as
            // copying the text.
            newObj.BankPresetStr = BankPresetStr;
            newObj.RowBankVoltageRed = RowBankVoltageRed;
            newObj.RowBankVoltageGreen = RowBankVoltageGreen;
            newObj.RowBankVoltageBlue = RowBankVoltageBlue;
            newObj.BackMode = BackMode;
            newObj.LineClockPhase = LineClockPhase;
            newObj.LineDutyCycle = LineDutyCycle;

            newObj.LineOutPutDalay = LineOutPutDalay;
            newObj.TotalNumber = TotalNumber;
            newObj.LineDutyCycleList = LineDutyCycleList;
            newObj.RowJiangPing = RowJiangPing;

            // The progress counters are copied as well, so a clone starts with the same index and
            // total values as its source.
            newObj.CurFlashIndex = CurFlashIndex;
            newObj.CurFlashTotal = CurFlashTotal;
            newObj.CurLeakageIndex = CurLeakageIndex;
            newObj.CurLeakageTotal = CurLeakageTotal;
            newObj.CurGrayIndex = CurGrayIndex;
            newObj.CurGrayTotal = CurGrayTotal;
            newObj.Value3D = Value3D;
            // The 3D limit is copied too, so a target whose limit was changed takes this object's
            // limit.
            newObj.Value3DMax = Value3DMax;


            // The method has no false path after the type check; every failure past that point
            // surfaces as an exception from Array.Copy or a null buffer.
            return true;
        }

        /// <summary>
        /// Creates a default instance and fills it through CopyTo, so the clone has its own byte
        /// buffers but shares every list with this object. The fresh instance has 2048-byte PM and
        /// DM buffers and a 512-byte gamma table. If this object's PM or first two DM buffers are
        /// longer than 2048 bytes, or its gamma table is shorter than 512, the exception from
        /// CopyTo reaches the caller instead of a null result.
        /// </summary>
        public object Clone()
        {
            LS9929Data ls9929Data = new LS9929Data();

            if (CopyTo(ls9929Data))
            {
                return ls9929Data;
            }
            return null;
        }


    }
}
