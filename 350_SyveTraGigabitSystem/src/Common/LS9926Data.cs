/*
 * Holds the full set of LS9926 chip settings as mutable state. That state is four 2048-byte
 * tables, a 512-byte OE table and a 512-byte gamma table, plus scalar parameters, option lists and
 * counters read back during scanning. Every property except GammaValue stores and returns its
 * field unchanged; GammaValue replaces out-of-range input with 2.8. CopyTo writes the whole state
 * of one instance onto another existing instance, copying byte tables into the target's arrays and
 * lists into new lists. Clone builds a default instance and fills it through CopyTo. Being
 * Serializable, instances can go through .NET serialization together with all their instance
 * fields.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Serialization covers instance fields only; DataLength and GamaDataLength are static, so they
    /// are not stored with an instance.
    /// </summary>
    [Serializable] 
    public class LS9926Data : ICloneable, ICopy
    {
        /// <summary>
        /// Does nothing beyond the field initializers, so a new instance has 2048-byte PM and DM
        /// tables, 512-byte OE and gamma tables, empty lists, and the non-zero defaults 2, 3, 60,
        /// 2.8 and 4559 given below.
        /// </summary>
        public LS9926Data() { }
        /// <summary>
        /// Sets the length of the PM table and the three DM tables at construction. CopyTo copies
        /// PM and the first two DM tables by the source's length, so a target built with this
        /// length must be at least as long as the source.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Used only for the length of GameTable; the OE table gets its own literal 512, so the two
        /// sizes are set independently.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// Each instance allocates its own arrays here, so two new instances never share a table
        /// until a setter hands the same array to both.
        /// </summary>
        private byte[] _pmData = new byte[LS9926Data.DataLength];
        private byte[] _dmFirstData = new byte[LS9926Data.DataLength];
        private byte[] _dmSecondData = new byte[LS9926Data.DataLength];
        private byte[] _dmThridData = new byte[LS9926Data.DataLength];
        /// <summary>
        /// CopyTo copies the shorter of the source and target lengths of this table, so unlike PM,
        /// DM1 and DM2 it tolerates arrays of different sizes.
        /// </summary>
        private byte[] _ls9926OEData = new byte[512];
        private int _nBitsNum = 2;//展示像素时间片个数
        private int _nSubFrameNum = 3;
        private int _nFactor;
        private int _frequenceDivsion = 0;     
        private int _rgbsq;
        private int _friedFreuquance = 60;
        private int _systemClock;
        private double _shiftClock;
        /// <summary>
        /// Starts as an empty list, not null. A setter can replace it with null, and CopyList then
        /// passes that null on to a target.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        private int _starRefreshRate;
        private List<int> _starRefreshRateList = new List<int>();
        private int _maxRefreshRate;
        private List<int> _maxRefreshRateList = new List<int>();
        private int _highNumber = 0;
        private List<int> _highNumberList = new List<int>();
        private int _positiveScan;
        private int _negetiveScan = 0;
        private int _brightnessEfficiency = 0;
        private int _shiftLength;
        private int _scanType;
        private int _gammaStartValue = 0;
        private int _gammaMaxValue;
        private int _gammaShift = 0;
        /// <summary>
        /// CopyTo reads as many bytes from this table as the target's table holds, so this table
        /// must be at least as long as the target's.
        /// </summary>
        private byte[] _gameTable = new byte[LS9926Data.GamaDataLength];
        /// <summary>
        /// Default 2.8, the same value the GammaValue setter falls back to for out-of-range input.
        /// </summary>
        private float _gammaValue = 2.8f;
        private int _contrastValue;
        private int _maxBrightness;
        private bool _isSimplyfy;
        private double _redJumpOne;
        private double _redJumpTwo;
        private double _redJumpThree;
        private double _redJumpFour;
        private double _greenJumpOne;
        private double _greenJumpTwo;
        private double _greenJumpThree;
        private double _greenJumpFour;
        private double _blueJumpOne;
        private double _blueJumpTwo;
        private double _blueJumpThree;
        private double _blueJumpFour;
        private double _compensateValue;
        private int _minWidth;
        private int _OEHiLevel = 0;
        private int _OELoLevel;
        private int _clockPhase = 0; //时钟相位
        private int _shadowZone = 0;
        private int _shadowZeroVal0;
        private int _shadowZeroVal1;
        private int _shadowZeroVal2;
        private int _rowShadow;
        private int _lineCharge;
        private int _shadowThree = 0;
        private int _errorBegin = 0;
        private bool _isNewPcbVersion = false;
        private int _modeValue;
        /// <summary>
        /// Starts empty, so ModeList is non-null until a caller assigns null to it.
        /// </summary>
        private List<string> _modeList = new List<string>();
        private bool _isLineShadowOK;
        private bool _isRowSwitch;
        private int _selectRowSwitch;
        private int _select32Port;
        private int _firstLineRed;
        private int _firstLineGreen;
        private int _firstLineBlue;
        private int _currentRed;
        private int _currentGreen;
        private int _currentBlue;
        private int _rDataPhase = 0;
        private int _gDataPhase = 0;
        private int _bDataPhase = 0;
        private int _highFrequenceStatus = 0;
        private int _mode9739 = 0;
        private int _passThroughMode;
        private int _fixValue;
        private double _roscale;
        private int _colEliminateUpPointOne;
        private int _colEliminateUpPointTwo;
        private int _colEliminateUpPointThree;
        private int _colUpVoltageOne;
        private int _colUpVoltageTwo;
        private int _colUpVoltageThree;
        private int _currentThresholdVoltateOne;
        private int _currentThresholdVoltateTwo;
        private int _currentThresholdVoltateThree;
        private int _colUpDriveOne;
        private int _colUpDriveTwo;
        private int _colUpDriveThree;
        private int _modePinControlOne;
        private int _modePinControlTwo;
        private int _modePinControlThree;
        private int _rowEliminateModeOne;
        private int _rowEliminateModeTwo;
        private int _rowEliminateModeThree;
        private int _rowDownVoltagePointOne;
        private int _rowDownVoltagePointTwo;
        private int _rowDownVoltagePointThree;
        private int _rowDownVoltageClampPointOne;
        private int _rowDownVoltageClampPointTwo;
        private int _rowDownVoltageClampPointThree;
        private int _startColorOne;
        private int _startColorTwo;
        private int _startColorThree;
        private int _startColorFour;
        private int _startScanOne;
        private int _startScanTwo;
        private int _startScanThree;
        private int _startScanFour;
        private int _dutyRation;
        private List<double> _dutyRationList = new List<double>();
        private int _rowMergeMode = 0;
        private int _bankPreset = 0;
        private List<string> _bankPresetList = new List<string>();
        private string _bankPresetStr = "";
        private int _rowBankVoltageRed = 0;
        private int _rowBankVoltageGreen = 0;
        private int _rowBankVoltageBlue = 0;
        private int _backMode = 0;
        private int _lineClockPhase;
        private int _lineDutyCycle;
        private List<double> _lineDutyCycleList = new List<double>();
        private int _lineOutPutDalay = 0;
        private int _totalNumber = 0;
        private int _rowJiangPing = 0;

        #region 扫描中读回的元素
        /// <summary>
        /// Counters filled in while scanning, kept beside the settings; all six start at zero.
        /// </summary>
        private int curFlashIndex = 0;//当前亮灯点号
        private int curFlashTotal = 0;//总的亮灯点个数

        private int curLeakageIndex = 0;//当前漏光点号
        private int curLeakageTotal = 0;//总的漏光点个数

        private int curGrayIndex = 0;//当前无法灰阶点号
        private int curGrayTotal = 0;//总的无法灰阶点个数
        #endregion

        private int _value3D = 0; 
        /// <summary>
        /// Default upper value paired with _value3D; nothing here keeps Value3D at or below it,
        /// since both setters store any int.
        /// </summary>
        private int _value3DMax = 4559;

        #region 芯片属性参数
        /// <summary>
        /// Stores any int without a check, like every property in this region except GammaValue.
        /// </summary>
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }
        /// <summary>
        /// The getter returns the live array and the setter keeps the caller's array itself, so
        /// writes through either reference change this instance. CopyTo copies this array's full
        /// length into the target's PmData, which must therefore be non-null and at least as long.
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            set { _pmData = value; }
        }
        /// <summary>
        /// Same sharing rule as PmData. CopyTo writes into the target's existing array, so a null
        /// or shorter target array makes Array.Copy throw.
        /// </summary>
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }
        /// <summary>
        /// Handled in CopyTo exactly like DmFirstData: the source length decides the count, and the
        /// target's existing array receives the bytes.
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }
        /// <summary>
        /// Unlike the other DM tables, CopyTo replaces the target's array with a new one sized to
        /// this array. Any length works here, and arrays previously obtained from the target keep
        /// their old content.
        /// </summary>
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }
        /// <summary>
        /// CopyTo copies only the common prefix of this array and the target's. For a 512-byte
        /// source and a 256-byte target, 256 bytes are copied.
        /// </summary>
        public byte[] LS9926OEData
        {
            get { return _ls9926OEData; }
            set { _ls9926OEData = value; }
        }
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }
        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }
        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }
        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }
        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }
        /// <summary>
        /// The getter returns the live list, so changes made through it affect this instance, and
        /// not any instance it was copied to or cloned from.
        /// </summary>
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }
        /// <summary>
        /// ShiftClock is a double, unlike the int SystemClock, and it is stored apart from
        /// ShiftClockList; nothing here requires it to be one of the list's entries.
        /// </summary>
        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }
        /// <summary>
        /// Live list like ShiftClockList. The scalar StarRefreshRate is stored separately, and
        /// nothing here keeps it among the list's entries.
        /// </summary>
        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }
        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }
        /// <summary>
        /// Same pattern as StarRefreshRateList: a live list of ints beside the separate
        /// MaxRefreshRate scalar.
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }
        /// <summary>
        /// Live list of ints beside the separate HighNumber scalar, with no link enforced between
        /// them.
        /// </summary>
        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }
        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }
        public int NegetiveScan
        {
            get { return _negetiveScan; }
            set { _negetiveScan = value; }
        }
        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }
        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }
        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        /// <summary>
        /// GammaStartValue, GammaMaxValue and GammaShift are stored without any check against each
        /// other or against GameTable's length.
        /// </summary>
        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }
        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }
        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }
        /// <summary>
        /// The getter returns the live array. CopyTo reads as many bytes from this instance's table
        /// as the target's table holds, so a source shorter than the target makes Array.Copy throw.
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }
        /// <summary>
        /// Only the setter checks input, and CopyTo assigns through it too.
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // The value is scaled by 10 and truncated toward zero before comparing. So 1.0
                // gives 10 and is kept, 0.95 gives 9 and is replaced, and 4.05 gives 40 and is
                // kept. 4.5 gives 45 and is replaced, as is any negative value.
                if ((int)((value) * 10) < 10 || (int)((value) * 10) > 40)
                {
                    // Out-of-range input is neither rejected nor reported: the setter stores the
                    // 2.8 default, so the value read back can differ from the one written.
                    _gammaValue = 2.8f;
                    return;
                }
                _gammaValue = value;
            }
        }
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }
        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }
        
        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }
        /// <summary>
        /// The twelve jump values, four each for red, green and blue, are independent doubles with
        /// no range check; CopyTo copies them one by one.
        /// </summary>
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }
        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }
        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }
        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }
        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }
        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }
        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }
        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }
        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }
        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }
        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }
        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }
        
        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }
        /// <summary>
        /// OEHiLevel and OELoLevel are stored separately, with no ordering check between them.
        /// </summary>
        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }
        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }
        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }
        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }
        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }
        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }
        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }
        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }
        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }
        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }
        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }
        public bool IsNewPcbVersion
        {
            get { return _isNewPcbVersion; }
            set { _isNewPcbVersion = value; }
        }
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }
        /// <summary>
        /// Live list of strings. ModeValue is a separate int and is not checked against the list's
        /// count.
        /// </summary>
        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }
        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }
        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }
        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }
        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }
        public int FirstLineRed
        {
            get { return _firstLineRed; }
            set { _firstLineRed = value; }
        }
        public int FirstLineGreen
        {
            get { return _firstLineGreen; }
            set { _firstLineGreen = value; }
        }
        public int FirstLineBlue
        {
            get { return _firstLineBlue; }
            set { _firstLineBlue = value; }
        }
        public int CurrentRed
        {
            get { return _currentRed; }
            set { _currentRed = value; }
        }
        public int CurrentGreen
        {
            get { return _currentGreen; }
            set { _currentGreen = value; }
        }
        public int CurrentBlue
        {
            get { return _currentBlue; }
            set { _currentBlue = value; }
        }
        /// <summary>
        /// The three colour data phases default to 0 and are copied individually by CopyTo; none of
        /// them is checked.
        /// </summary>
        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }
        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }
        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }
        public int HighFrequenceStatus
        {
            get { return _highFrequenceStatus; }
            set { _highFrequenceStatus = value; }
        }
        public int Mode9739
        {
            get { return _mode9739; }
            set { _mode9739 = value; }
        }
        public int PassThroughMode
        {
            get { return _passThroughMode; }
            set { _passThroughMode = value; }
        }
        public int FixValue
        {
            get { return _fixValue; }
            set { _fixValue = value; }
        }
        public double ROScale
        {
            get { return _roscale; }
            set { _roscale = value; }
        }
        /// <summary>
        /// This group and the following ones come in One, Two and Three sets (Four for StartColor
        /// and StartScan). Each is a plain int that CopyTo copies separately.
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get { return _colEliminateUpPointOne; }
            set { _colEliminateUpPointOne = value; }
        }
        public int ColEliminateUpPointTwo
        {
            get { return _colEliminateUpPointTwo; }
            set { _colEliminateUpPointTwo = value; }
        }
        public int ColEliminateUpPointThree
        {
            get { return _colEliminateUpPointThree; }
            set { _colEliminateUpPointThree = value; }
        }
        public int ColUpVoltageOne
        {
            get { return _colUpVoltageOne; }
            set { _colUpVoltageOne = value; }
        }
        public int ColUpVoltageTwo
        {
            get { return _colUpVoltageTwo; }
            set { _colUpVoltageTwo = value; }
        }
        public int ColUpVoltageThree
        {
            get { return _colUpVoltageThree; }
            set { _colUpVoltageThree = value; }
        }
        public int CurrentThresholdVoltateOne
        {
            get { return _currentThresholdVoltateOne; }
            set { _currentThresholdVoltateOne = value; }
        }
        public int CurrentThresholdVoltateTwo
        {
            get { return _currentThresholdVoltateTwo; }
            set { _currentThresholdVoltateTwo = value; }
        }
        public int CurrentThresholdVoltateThree
        {
            get { return _currentThresholdVoltateThree; }
            set { _currentThresholdVoltateThree = value; }
        }
        public int ColUpDriveOne
        {
            get { return _colUpDriveOne; }
            set { _colUpDriveOne = value; }
        }
        public int ColUpDriveTwo
        {
            get { return _colUpDriveTwo; }
            set { _colUpDriveTwo = value; }
        }
        public int ColUpDriveThree
        {
            get { return _colUpDriveThree; }
            set { _colUpDriveThree = value; }
        }
        public int ModePinControlOne
        {
            get { return _modePinControlOne; }
            set { _modePinControlOne = value; }
        }
        public int ModePinControlTwo
        {
            get { return _modePinControlTwo; }
            set { _modePinControlTwo = value; }
        }
        public int ModePinControlThree
        {
            get { return _modePinControlThree; }
            set { _modePinControlThree = value; }
        }
        public int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set { _rowEliminateModeOne = value; }
        }
        public int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set { _rowEliminateModeTwo = value; }
        }
        public int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set { _rowEliminateModeThree = value; }
        }
        public int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set { _rowDownVoltagePointOne = value; }
        }
        public int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set { _rowDownVoltagePointTwo = value; }
        }
        public int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set { _rowDownVoltagePointThree = value; }
        }
        public int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set { _rowDownVoltageClampPointOne = value; }
        }
        public int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set { _rowDownVoltageClampPointTwo = value; }
        }
        public int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set { _rowDownVoltageClampPointThree = value; }
        }
        public int StartColorOne
        {
            get { return _startColorOne; }
            set { _startColorOne = value; }
        }
        public int StartColorTwo
        {
            get { return _startColorTwo; }
            set { _startColorTwo = value; }
        }
        public int StartColorThree
        {
            get { return _startColorThree; }
            set { _startColorThree = value; }
        }
        public int StartColorFour
        {
            get { return _startColorFour; }
            set { _startColorFour = value; }
        }
        public int StartScanOne
        {
            get { return _startScanOne; }
            set { _startScanOne = value; }
        }
        public int StartScanTwo
        {
            get { return _startScanTwo; }
            set { _startScanTwo = value; }
        }
        public int StartScanThree
        {
            get { return _startScanThree; }
            set { _startScanThree = value; }
        }
        public int StartScanFour
        {
            get { return _startScanFour; }
            set { _startScanFour = value; }
        }
        /// <summary>
        /// DutyRation is an int while DutyRationList holds doubles; the two are stored apart and
        /// nothing here converts between them.
        /// </summary>
        public int DutyRation
        {
            get { return _dutyRation; }
            set { _dutyRation = value; }
        }
        public List<double> DutyRationList
        {
            get { return _dutyRationList; }
            set { _dutyRationList = value; }
        }
        public int RowMergeMode
        {
            get { return _rowMergeMode; }
            set { _rowMergeMode = value; }
        }
        public int BankPreset
        {
            get { return _bankPreset; }
            set { _bankPreset = value; }
        }
        /// <summary>
        /// CopyList gives a target its own list holding the same string references. That is enough
        /// because strings cannot be changed in place.
        /// </summary>
        public List<string> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }
        /// <summary>
        /// Strings are immutable, so CopyTo can hand the same reference to the target without
        /// either instance affecting the other.
        /// </summary>
        public string BankPresetStr
        {
            get { return _bankPresetStr; }
            set { _bankPresetStr = value; }
        }
        public int RowBankVoltageRed
        {
            get { return _rowBankVoltageRed; }
            set { _rowBankVoltageRed = value; }
        }
        public int RowBankVoltageGreen
        {
            get { return _rowBankVoltageGreen; }
            set { _rowBankVoltageGreen = value; }
        }
        public int RowBankVoltageBlue
        {
            get { return _rowBankVoltageBlue; }
            set { _rowBankVoltageBlue = value; }
        }
        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }
        public int LineClockPhase
        {
            get { return _lineClockPhase; }
            set { _lineClockPhase = value; }
        }
        /// <summary>
        /// Like DutyRation, an int stored apart from a list of doubles, with no link between them
        /// enforced here.
        /// </summary>
        public int LineDutyCycle
        {
            get { return _lineDutyCycle; }
            set { _lineDutyCycle = value; }
        }
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }
        public int LineOutPutDalay
        {
            get { return _lineOutPutDalay; }
            set { _lineOutPutDalay = value; }
        }
        public int TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value; }
        }
        public int RowJiangPing
        {
            get { return _rowJiangPing; }
            set { _rowJiangPing = value; }
        }

        #region 扫描中读回的元素

        /// <summary>
        /// Stores any value and is not checked against CurFlashTotal; the leakage and gray
        /// index/total pairs work the same way.
        /// </summary>
        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }

        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }

        public int CurLeakageIndex
        {
            get { return curLeakageIndex; }
            set { curLeakageIndex = value; }
        }

        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            set { curLeakageTotal = value; }
        }

        public int CurGrayIndex
        {
            get { return curGrayIndex; }
            set { curGrayIndex = value; }
        }

        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            set { curGrayTotal = value; }
        }

        #endregion

        /// <summary>
        /// Not bounded by Value3DMax: a caller that needs the limit must check it itself.
        /// </summary>
        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }
        #endregion 芯片属性参数

        #region ICopy 成员

        /// <summary>
        /// Copies every setting of this instance onto obj and returns true. If obj is null or is
        /// not an LS9926Data, it returns false and leaves obj untouched. Byte tables are copied
        /// element by element into the target's arrays. Lists are copied into new lists, so
        /// afterwards the two instances do not share them. If an Array.Copy throws, the arrays copied before
        /// it have already changed and no scalar has been written yet.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // The cast a few lines down cannot fail once both checks pass. A subclass instance
            // also passes, and only its LS9926Data part is written.
            if (obj == null) return false;
            if (!(obj is LS9926Data)) return false;
            LS9926Data data = (LS9926Data)obj;

            // The count is this table's length. A null target PmData, or one shorter than the
            // source, makes Array.Copy throw, while a longer target keeps its bytes past that
            // count. With the default 2048 on both sides, the whole table is overwritten.
            Array.Copy(this.PmData, data.PmData, this.PmData.Length);
            Array.Copy(this.DmFirstData, data.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, data.DmSecondData, this.DmSecondData.Length);

            // Replaced rather than written into, so the target always ends with exactly this
            // array's length, and code holding the target's earlier array no longer sees the
            // target's table.
            data.DmThridData = new byte[DmThridData.Length];
            Array.Copy(this.DmThridData, data.DmThridData, this.DmThridData.Length);

            // Here the count comes from the target, the reverse of the PM and DM tables. A
            // 512-byte target needs at least 512 bytes in this GameTable, and extra source bytes
            // are ignored.
            Array.Copy(this.GameTable, 0, data.GameTable, 0, data.GameTable.Length);

            // len ends as the smaller of the two OE lengths; one of the branches below always
            // overwrites the initial 512. With a 512-byte source and a 300-byte target the else
            // branch gives 300; with 256 and 512 the first branch gives 256.
            int len = 512;
            if (data.LS9926OEData.Length > this.LS9926OEData.Length)
            {
                len = this.LS9926OEData.Length;
            }
            else
            {
                len = data.LS9926OEData.Length;
            }
 
            // Only the first len bytes of the target change; with a 256-byte source and a 512-byte
            // target, target bytes 256 to 511 keep their old values.
            Array.Copy(this.LS9926OEData, 0, data.LS9926OEData, 0, len);

            // None of the assignments below rejects a value, and only GammaValue adjusts one, so
            // from here the target's scalars end equal to this instance's.
            data.BitsNum = this.BitsNum;
            data.SubFrameNum = this.SubFrameNum;
            data.Factor = this.Factor;
            data.FrequenceDivsion = this.FrequenceDivsion;
            // The order of these assignments has no effect, since every setter except GammaValue's
            // just stores its value and none reads another property.
            data.SelectRowSwitch = this.SelectRowSwitch;
            data.Select32Port = this.Select32Port;
            data.FriedFreuquance = this.FriedFreuquance;
            data.SystemClock = this.SystemClock;
            data.ShiftClock = this.ShiftClock;
            // The target gets its own copy of this list. After CopyTo or Clone, adding to or
            // clearing this list through one instance is not seen by the other. The same holds for
            // every List assignment below: the refresh-rate, high-number, mode, duty, bank-preset
            // and line-duty lists.
            data.ShiftClockList = CopyList(this.ShiftClockList);
            data.StarRefreshRate = this.StarRefreshRate;
            data.StarRefreshRateList = CopyList(this.StarRefreshRateList);
            data.MaxRefreshRate = this.MaxRefreshRate;
            data.MaxRefreshRateList = CopyList(this.MaxRefreshRateList);
            data.HighNumber = this.HighNumber;
            data.HighNumberList = CopyList(this.HighNumberList);
            data.BrightnessEfficiency = this.BrightnessEfficiency;
            data.ShiftLenth = this.ShiftLenth;
            data.ScanType = this.ScanType;
            data.GammaStartValue = this.GammaStartValue;
            data.GammaMaxValue = this.GammaMaxValue;
            data.GammaShift = this.GammaShift;
            // Passes through the range-checked setter; a value that reached this instance through
            // that same setter is copied unchanged.
            data.GammaValue = this.GammaValue;
            data.ContrastValue = this.ContrastValue;
            data.MaxBrightness = this.MaxBrightness;
            data.RGBSQ = this.RGBSQ;
            data.IsSimplyfy = this.IsSimplyfy;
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
            data.IsNewPcbVersion = this.IsNewPcbVersion;
            data.ModeValue = this.ModeValue;
            data.ModeList = CopyList(this.ModeList);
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
            data.DutyRationList = CopyList(this.DutyRationList);
            data.RowMergeMode = this.RowMergeMode;
            data.BankPreset = this.BankPreset;
            data.BankPresetList = CopyList(this.BankPresetList);
            data.BankPresetStr = this.BankPresetStr;
            data.RowBankVoltageRed = this.RowBankVoltageRed;
            data.RowBankVoltageGreen = this.RowBankVoltageGreen;
            data.RowBankVoltageBlue = this.RowBankVoltageBlue;
            data.BackMode = this.BackMode;
            data.LineClockPhase = this.LineClockPhase;
            data.LineDutyCycle = this.LineDutyCycle;
            data.LineOutPutDalay = this.LineOutPutDalay;
            data.TotalNumber = this.TotalNumber;
            data.LineDutyCycleList = CopyList(this.LineDutyCycleList);

            data.RowJiangPing = this.RowJiangPing;
            // The read-back scan counters travel with the settings, so the target reports the same
            // progress position as this instance.
            data.CurFlashIndex = this.CurFlashIndex;
            data.CurFlashTotal = this.CurFlashTotal;
            data.CurLeakageIndex = this.CurLeakageIndex;
            data.CurLeakageTotal = this.CurLeakageTotal;
            data.CurGrayIndex = this.CurGrayIndex;
            data.CurGrayTotal = this.CurGrayTotal;

            data.Value3D = this.Value3D;
            data.Value3DMax = this.Value3DMax;
            // Reached only after every table, list and scalar has been written, so true means the
            // target's state now matches this instance.
            return true;
        }

        /// <summary>
        /// Returns null for a null list, and otherwise a new list with the same elements in the
        /// same order. The elements themselves are not cloned, which is enough here because every
        /// list holds ints, doubles or strings. A ShiftClockList of {1.5, 2.0} yields a new {1.5,
        /// 2.0} that can be cleared without touching the original.
        /// </summary>
        private static List<T> CopyList<T>(List<T> list)
        {
            return list == null ? null : new List<T>(list);
        }

        #endregion
        #region ICloneable 成员

        /// <summary>
        /// Returns the copy typed as object, so callers cast it back to LS9926Data. An exception
        /// thrown inside CopyTo reaches the caller of Clone.
        /// </summary>
        public object Clone()
        {
            // The new instance starts with default-sized arrays, so the length rules in CopyTo
            // apply against 2048-byte PM and DM tables, a 512-byte GameTable and a 512-byte OE
            // table. The byte tables and every List end up as independent copies.
            LS9926Data result = new LS9926Data();
            // result is a fresh LS9926Data, which passes both checks at the top of CopyTo. If this
            // instance's PM, DM1 or DM2 table is longer than 2048 bytes, or its GameTable is
            // shorter than 512, Array.Copy throws there instead.
            if (this.CopyTo(result)==true)
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
