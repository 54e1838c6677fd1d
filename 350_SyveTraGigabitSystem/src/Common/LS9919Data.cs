/*
 * Holds one screen's 9919 settings as plain data: four PM and DM byte tables that start at 2048
 * bytes, a 512-byte OE table, a 512-byte gamma table, several lists and a long run of int, double
 * and bool values. Each value sits behind a property that stores what it is given without checks.
 * CopyTo moves all of it into another instance: it sizes or reuses the target's tables, copies
 * their bytes, gives the target new lists and assigns each scalar. Clone fills a default instance
 * through CopyTo, so the default table lengths decide which sources Clone accepts and how much of
 * each table it keeps.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 带9919的液晶屏使用的类。
    /// </summary>
    [Serializable]
    public class LS9919Data : ICloneable, ICopy
    {
        private int _rgbsq;

        /// <summary>
        /// No accessor in this class checks or transforms its value. Each setter stores what it is
        /// given and each getter returns it, so ranges and units are left to callers. A fresh
        /// instance holds 0 here until it is set.
        /// </summary>
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }

        /// <summary>
        /// 9919四组数据中的Pm数据。
        /// </summary>
        public byte[] PmData
        {
            // Returns the live array, so writing bytes through the result changes this instance's
            // PM table at once. If null is stored here, a CopyTo from this instance throws
            // NullReferenceException when it reads the source's Length, and that happens before
            // the target is touched.
            get { return this._pmData; }
            // The setter keeps the caller's array, not a copy, so writes through either reference
            // are seen by both. CopyTo writes into the target's PmData, DmFirstData and
            // DmSecondData in place when each is at least as long as the source's table, and
            // otherwise gives it a fresh array of the source's length.
            set { this._pmData = value; }
        }

        /// <summary>
        /// 9919四组数据中的DM第一组数据。
        /// </summary>
        public byte[] DmFirstData
        {
            // Like the PM table, this table and the second DM table are returned live. As CopyTo
            // sources, their full length is copied, so every byte goes across, including bytes
            // that were never written.
            get { return this._dmFirstData; }
            set { this._dmFirstData = value; }
        }

        /// <summary>
        /// 9919四组数据中的DM第二组数据。
        /// </summary>
        public byte[] DmSecondData
        {
            get { return this._dmSecondData; }
            set { this._dmSecondData = value; }
        }

        /// <summary>
        /// 9919四组数据中的DM第三组数据。
        /// </summary>
        public byte[] DmThridData
        {
            // A fresh instance starts with 2048 zero bytes here, the same as the other DM tables.
            // That size matters only when this instance is a CopyTo source.
            get { return this._dmThridData; }
            set { this._dmThridData = value; }
        }

        /// <summary>
        /// 9919专用的16组数据。
        /// </summary>
        public byte[] LS9919OEData
        {
            // Starts at 512 bytes, set by a literal rather than by DataLength or GamaDataLength.
            // CopyTo never resizes this table on either side. It copies only as many bytes as the
            // shorter of the two tables holds, so a longer table here carries bytes that a shorter
            // target never receives.
            get { return this._ls9919OEData; }
            set { this._ls9919OEData = value; }
        }

        /// <summary>
        /// Defaults to 2. CopyTo reads this field directly instead of going through BitsNum, which
        /// gives the same value because the getter returns the field unchanged.
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>位帧数</summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        /// <summary>
        /// Defaults to 3. Together with BitsNum and FriedFreuquance, it is one of only three
        /// scalars that start non-zero, so a default instance's scalars are not all zero.
        /// </summary>
        private int _nSubFrameNum = 3;

        /// <summary>子场数</summary>
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        private int _nFactor;

        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }

        private int _frequenceDivsion;

        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }

        /// <summary>
        /// Defaults to 60. Clone overwrites it with the source's value like every other scalar, so
        /// this default shows only in instances built with the constructor and never used as a
        /// CopyTo target.
        /// </summary>
        private int _friedFreuquance = 60;

        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        private int _systemClock;

        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null, and so does every list field here, so a
        /// default instance passes empty lists to a copy. Storing null through the setter is
        /// allowed: CopyTo then hands the target null for that list.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();

        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }

        /// <summary>
        /// ShiftClock is set and copied apart from ShiftClockList, and nothing here requires it to
        /// match an entry of that list.
        /// </summary>
        private double _shiftClock;

        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }

        /// <summary>
        /// StarRefreshRate, MaxRefreshRate and HighNumber each sit beside a list with the same name
        /// plus List. Like ShiftClock, each scalar is stored and copied without reference to its
        /// list.
        /// </summary>
        private int _starRefreshRate;

        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }

        private List<int> _starRefreshRateList = new List<int>();

        public List<int> StarRefreshRateList
        {
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        private int _maxRefreshRate;

        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }

        private List<int> _maxRefreshRateList = new List<int>();

        public List<int> MaxRefreshRateList
        {
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        private int _highNumber;

        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }

        private List<int> _highNumberList = new List<int>();

        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// PositiveScan and NegetiveScan are separate ints that CopyTo assigns late, after the data
        /// phases. That order changes nothing, because each assignment touches only its own field.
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

        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }

        /// <summary>
        /// The property is spelled ShiftLenth while the field is _shiftLength. Code outside this
        /// class, and CopyTo, must use the property spelling.
        /// </summary>
        private int _shiftLength;

        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }

        //9919扫描类型
        private int _scanType;

        /// <summary>
        /// 扫描类型
        /// </summary>
        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }
        //9919伽玛初值
        private int _gammaStartValue;

        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }
        //9919伽玛最大值
        private int _gammaMaxValue;

        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }
        //9919伽玛转折系数
        private int _gammaShift;

        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// The static GamaDataLength is already set when this instance initializer reads it,
        /// because the runtime initializes a class's static fields before they are first read. So
        /// each new instance starts with 512 zero bytes here.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];

        /// <summary>
        /// 伽玛表
        /// </summary>
        public byte[] GameTable
        {
            // Returned live, like the other tables. Storing a longer array here through the setter
            // is allowed. But when this instance is then a CopyTo target, the source's gamma table
            // must be at least that long, because the copy length comes from the target. Example:
            // a 1024-byte source copied into a fresh 512-byte target moves 512 bytes and leaves
            // the rest behind.
            get { return _gameTable; }
            set { _gameTable = value; }
        }

        //9919对比度寄存器
        private int _contrastValue;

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

        //9919色彩调校默认参数。
        #region 9919色彩调校默认参数。
        //9919电压转折点。
        private double _redJumpOne;

        /// <summary>
        /// The twelve colour jump points are doubles, four per colour, and each is copied straight
        /// across. Nothing here keeps One through Four in order or within a range.
        /// </summary>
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

        /// <summary>
        /// CompensateValue is a double like the jump points, while MinWidth and the OE levels after
        /// it are ints.
        /// </summary>
        private double _compensateValue;

        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }

        private int _minWidth;

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }

        /// <summary>
        /// OEHiLevel and OELoLevel are independent ints, and no code here keeps the high value
        /// above the low one.
        /// </summary>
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

        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }

        /// <summary>
        /// The shadow values from ShadowZone through ErrorBegin are plain ints. CopyTo copies them
        /// as one block in the same order they are declared.
        /// </summary>
        private int _shadowZone;

        public int ShadowZone
        {
            get { return this._shadowZone; }
            set { this._shadowZone = value; }
        }

        private int _shadowZeroVal0;

        public int ShadowZeroVal0
        {
            get { return this._shadowZeroVal0; }
            set { this._shadowZeroVal0 = value; }
        }

        private int _shadowZeroVal1;

        public int ShadowZeroVal1
        {
            get { return this._shadowZeroVal1; }
            set { this._shadowZeroVal1 = value; }
        }

        private int _shadowZeroVal2;

        public int ShadowZeroVal2
        {
            get { return this._shadowZeroVal2; }
            set { this._shadowZeroVal2 = value; }
        }

        private int _rowShadow;

        public int RowShadow
        {
            get { return this._rowShadow; }
            set { this._rowShadow = value; }
        }

        private int _lineCharge;

        public int LineCharge
        {
            get { return this._lineCharge; }
            set { this._lineCharge = value; }
        }

        private int _shadowThree;

        public int ShadowThree
        {
            get { return this._shadowThree; }
            set { this._shadowThree = value; }
        }

        private int _errorBegin;

        public int ErrorBegin
        {
            get { return this._errorBegin; }
            set { this._errorBegin = value; }
        }

        /// <summary>
        /// Defaults to false. CopyTo copies the flag with the other values, and no code in this
        /// class branches on it.
        /// </summary>
        private bool _isNewPcbVersion;

        public bool IsNewPcbVersion
        {
            get { return this._isNewPcbVersion; }
            set { this._isNewPcbVersion = value; }
        }

        private int _modeValue;

        public int ModeValue
        {
            get { return this._modeValue; }
            set { this._modeValue = value; }
        }

        /// <summary>
        /// ModeList holds strings, and strings cannot be changed in place. So the new list CopyTo
        /// builds leaves nothing shared that a change on one instance could reach through the
        /// other. ModeValue is not checked against this list.
        /// </summary>
        private List<string> _modeList = new List<string>();

        public List<string> ModeList
        {
            get { return this._modeList; }
            set { this._modeList = value; }
        }

        private bool _isLineShadowOK;

        public bool IsLineShadowOK
        {
            get { return this._isLineShadowOK; }
            set { this._isLineShadowOK = value; }
        }

        private bool _isRowSwitch;

        public bool IsRowSwitch
        {
            get { return this._isRowSwitch; }
            set { this._isRowSwitch = value; }
        }

        private int _selectRowSwitch;

        public int SelectRowSwitch
        {
            get { return this._selectRowSwitch; }
            set { this._selectRowSwitch = value; }
        }

        /// <summary>
        /// SelectRowSwitch and Select32Port are copied early, right after FrequenceDivsion, while
        /// IsRowSwitch is copied later. The spread has no effect, because each line sets only its
        /// own value.
        /// </summary>
        private int _select32Port;

        public int Select32Port
        {
            get { return this._select32Port; }
            set { this._select32Port = value; }
        }

        /// <summary>
        /// FirstLineRed, FirstLineGreen and FirstLineBlue are per-colour ints, as are the Current
        /// and DataPhase triples after them. Each is copied one by one in red, green, blue order.
        /// </summary>
        private int _firstLineRed;

        public int FirstLineRed
        {
            get { return this._firstLineRed; }
            set { this._firstLineRed = value; }
        }

        private int _firstLineGreen;

        public int FirstLineGreen
        {
            get { return this._firstLineGreen; }
            set { this._firstLineGreen = value; }
        }

        private int _firstLineBlue;

        public int FirstLineBlue
        {
            get { return this._firstLineBlue; }
            set { this._firstLineBlue = value; }
        }

        private int _currentRed;

        public int CurrentRed
        {
            get { return this._currentRed; }
            set { this._currentRed = value; }
        }

        private int _currentGreen;

        public int CurrentGreen
        {
            get { return this._currentGreen; }
            set { this._currentGreen = value; }
        }

        private int _currentBlue;

        public int CurrentBlue
        {
            get { return this._currentBlue; }
            set { this._currentBlue = value; }
        }

        private int _rDataPhase;

        public int RDataPhase
        {
            get { return this._rDataPhase; }
            set { this._rDataPhase = value; }
        }

        private int _gDataPhase;

        public int GDataPhase
        {
            get { return this._gDataPhase; }
            set { this._gDataPhase = value; }
        }

        private int _bDataPhase;

        public int BDataPhase
        {
            get { return this._bDataPhase; }
            set { this._bDataPhase = value; }
        }

        private int _highFrequenceStatus;

        public int HighFrequenceStatus
        {
            get { return this._highFrequenceStatus; }
            set { this._highFrequenceStatus = value; }
        }

        private int _mode9739;

        public int Mode9739
        {
            get { return this._mode9739; }
            set { this._mode9739 = value; }
        }

        private int _passThroughMode;

        public int PassThroughMode
        {
            get { return this._passThroughMode; }
            set { this._passThroughMode = value; }
        }

        private int _fixValue;

        public int FixValue
        {
            get { return this._fixValue; }
            set { this._fixValue = value; }
        }

        /// <summary>
        /// ROScale is the only double among the scalars from FixValue to the end of the class; the
        /// rest are ints.
        /// </summary>
        private double _roscale;

        public double ROScale
        {
            get { return this._roscale; }
            set { this._roscale = value; }
        }

        /// <summary>
        /// There are five groups of three: column voltages, threshold voltages, row eliminate
        /// modes, row down points and clamp points. CopyTo copies each group as a block of One,
        /// Two, Three, in the order they are declared.
        /// </summary>
        private int _colUpVoltageOne;

        public int ColUpVoltageOne
        {
            get { return this._colUpVoltageOne; }
            set { this._colUpVoltageOne = value; }
        }

        private int _colUpVoltageTwo;

        public int ColUpVoltageTwo
        {
            get { return this._colUpVoltageTwo; }
            set { this._colUpVoltageTwo = value; }
        }

        private int _colUpVoltageThree;

        public int ColUpVoltageThree
        {
            get { return this._colUpVoltageThree; }
            set { this._colUpVoltageThree = value; }
        }

        private int _currentThresholdVoltateOne;

        public int CurrentThresholdVoltateOne
        {
            get { return this._currentThresholdVoltateOne; }
            set { this._currentThresholdVoltateOne = value; }
        }

        private int _currentThresholdVoltateTwo;

        public int CurrentThresholdVoltateTwo
        {
            get { return this._currentThresholdVoltateTwo; }
            set { this._currentThresholdVoltateTwo = value; }
        }

        private int _currentThresholdVoltateThree;

        public int CurrentThresholdVoltateThree
        {
            get { return this._currentThresholdVoltateThree; }
            set { this._currentThresholdVoltateThree = value; }
        }

        private int _rowEliminateModeOne;

        public int RowEliminateModeOne
        {
            get { return this._rowEliminateModeOne; }
            set { this._rowEliminateModeOne = value; }
        }

        private int _rowEliminateModeTwo;

        public int RowEliminateModeTwo
        {
            get { return this._rowEliminateModeTwo; }
            set { this._rowEliminateModeTwo = value; }
        }

        private int _rowEliminateModeThree;

        public int RowEliminateModeThree
        {
            get { return this._rowEliminateModeThree; }
            set { this._rowEliminateModeThree = value; }
        }

        private int _rowDownVoltagePointOne;

        public int RowDownVoltagePointOne
        {
            get { return this._rowDownVoltagePointOne; }
            set { this._rowDownVoltagePointOne = value; }
        }

        private int _rowDownVoltagePointTwo;

        public int RowDownVoltagePointTwo
        {
            get { return this._rowDownVoltagePointTwo; }
            set { this._rowDownVoltagePointTwo = value; }
        }

        private int _rowDownVoltagePointThree;

        public int RowDownVoltagePointThree
        {
            get { return this._rowDownVoltagePointThree; }
            set { this._rowDownVoltagePointThree = value; }
        }

        private int _rowDownVoltageClampPointOne;

        public int RowDownVoltageClampPointOne
        {
            get { return this._rowDownVoltageClampPointOne; }
            set { this._rowDownVoltageClampPointOne = value; }
        }

        private int _rowDownVoltageClampPointTwo;

        public int RowDownVoltageClampPointTwo
        {
            get { return this._rowDownVoltageClampPointTwo; }
            set { this._rowDownVoltageClampPointTwo = value; }
        }

        private int _rowDownVoltageClampPointThree;

        public int RowDownVoltageClampPointThree
        {
            get { return this._rowDownVoltageClampPointThree; }
            set { this._rowDownVoltageClampPointThree = value; }
        }

        /// <summary>
        /// StartColor and StartScan come in groups of four, unlike the threes above. CopyTo assigns
        /// all eight in a row, colours before scans.
        /// </summary>
        private int _startColorOne;

        public int StartColorOne
        {
            get { return this._startColorOne; }
            set { this._startColorOne = value; }
        }

        private int _startColorTwo;

        public int StartColorTwo
        {
            get { return this._startColorTwo; }
            set { this._startColorTwo = value; }
        }

        private int _startColorThree;

        public int StartColorThree
        {
            get { return this._startColorThree; }
            set { this._startColorThree = value; }
        }

        private int _startColorFour;

        public int StartColorFour
        {
            get { return this._startColorFour; }
            set { this._startColorFour = value; }
        }

        private int _startScanOne;

        public int StartScanOne
        {
            get { return this._startScanOne; }
            set { this._startScanOne = value; }
        }

        private int _startScanTwo;

        public int StartScanTwo
        {
            get { return this._startScanTwo; }
            set { this._startScanTwo = value; }
        }

        private int _startScanThree;

        public int StartScanThree
        {
            get { return this._startScanThree; }
            set { this._startScanThree = value; }
        }

        private int _startScanFour;

        public int StartScanFour
        {
            get { return this._startScanFour; }
            set { this._startScanFour = value; }
        }

        /// <summary>
        /// DutyRation is an int while DutyRationList holds doubles. Nothing here converts between
        /// them or checks that one matches the other.
        /// </summary>
        private int _dutyRation;

        public int DutyRation
        {
            get { return this._dutyRation; }
            set { this._dutyRation = value; }
        }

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
            get { return this._rowMergeMode; }
            set { this._rowMergeMode = value; }
        }

        private int _rowBankVoltageRed;

        public int RowBankVoltageRed
        {
            get { return this._rowBankVoltageRed; }
            set { this._rowBankVoltageRed = value; }
        }

        private int _rowBankVoltageGreen;

        public int RowBankVoltageGreen
        {
            get { return this._rowBankVoltageGreen; }
            set { this._rowBankVoltageGreen = value; }
        }

        private int _rowBankVoltageBlue;

        public int RowBankVoltageBlue
        {
            get { return this._rowBankVoltageBlue; }
            set { this._rowBankVoltageBlue = value; }
        }

        private int _backMode;

        public int BackMode
        {
            get { return this._backMode; }
            set { this._backMode = value; }
        }

        private int _lineClockPhase;

        public int LineClockPhase
        {
            get { return this._lineClockPhase; }
            set { this._lineClockPhase = value; }
        }

        private int _lineDutyCycle;

        public int LineDutyCycle
        {
            get { return this._lineDutyCycle; }
            set { this._lineDutyCycle = value; }
        }

        /// <summary>
        /// LineDutyCycleList likewise holds doubles beside the int LineDutyCycle. CopyTo hands it
        /// over after TotalNumber, away from its scalar, with the same new-list handling as the
        /// other lists.
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();

        /// <summary>
        /// 行占空比列表
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get { return _lineDutyCycleList; }
            set { _lineDutyCycleList = value; }
        }

        private int _lineOutPutDalay;

        public int LineOutPutDalay
        {
            get { return this._lineOutPutDalay; }
            set { this._lineOutPutDalay = value; }
        }

        private int _totalNumber;

        public int TotalNumber
        {
            get { return this._totalNumber; }
            set { this._totalNumber = value; }
        }

        private int _rowJiangPing;

        public int RowJiangPing
        {
            get { return this._rowJiangPing; }
            set { this._rowJiangPing = value; }
        }

        /// <summary>
        /// The three open detection values are the last assignments CopyTo makes before it returns
        /// true.
        /// </summary>
        private int _rOpenDetection;

        public int ROpenDetection
        {
            get { return this._rOpenDetection; }
            set { this._rOpenDetection = value; }
        }

        private int _gOpenDetection;

        public int GOpenDetection
        {
            get { return this._gOpenDetection; }
            set { this._gOpenDetection = value; }
        }

        private int _bOpenDetection;

        public int BOpenDetection
        {
            get { return this._bOpenDetection; }
            set { this._bOpenDetection = value; }
        }

        #endregion

        #region ICloneable 成员
        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Only a null or non-LS9919Data argument returns false, and both checks come before
            // any write. Past them, the method either finishes and returns true or throws
            // part-way.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is LS9919Data))
            {
                return false;
            }

            LS9919Data newData = (LS9919Data)obj;
            // Tables are copied before any scalar, and into the target's existing arrays, except
            // that a PM or DM array shorter than the source's is first replaced by one of the
            // source's length. Array.Copy throws ArgumentException when the source gamma table is
            // shorter than the target's and ArgumentNullException when either array is null. In
            // either case the tables copied so far are already overwritten while every scalar
            // keeps its old value.
            // When the target is longer, its bytes past the source length keep their old contents.
            newData.PmData = FitTable(newData.PmData, this.PmData.Length);
            newData.DmFirstData = FitTable(newData.DmFirstData, this.DmFirstData.Length);
            newData.DmSecondData = FitTable(newData.DmSecondData, this.DmSecondData.Length);
            // Example: with a 4096-byte source PM table and a fresh instance as target, FitTable
            // has already swapped in a new 4096-byte array, so all 4096 bytes are copied. With a
            // 1024-byte source, the target's 2048-byte array is kept and only its first 1024 bytes
            // change.
            System.Array.Copy(this.PmData, newData.PmData, this.PmData.Length);
            System.Array.Copy(this.DmFirstData, newData.DmFirstData, this.DmFirstData.Length);
            System.Array.Copy(this.DmSecondData, newData.DmSecondData, this.DmSecondData.Length);
            // This table is always given a fresh array sized to the source, so it always ends up
            // the source's length and cannot fail on a length mismatch. A reference to the
            // target's old third DM array stops tracking the target after this line.
            newData.DmThridData = new byte[this.DmThridData.Length];
            System.Array.Copy(this.DmThridData, newData.DmThridData, this.DmThridData.Length);
            //伽马表复制。
            Array.Copy(this.GameTable, 0, newData.GameTable, 0, newData.GameTable.Length);
            // The 512 here never reaches the copy, because one of the branches below always
            // replaces it. The result is the smaller of the two OE lengths, and equal lengths take
            // the else branch. Example: 512 into 1024 copies 512 bytes and leaves target bytes 512
            // to 1023 as they were, while 1024 into 512 also copies 512. Both tables must be
            // non-null, since both Lengths are read.
            int nLength = 512;
            if (newData.LS9919OEData.Length > this.LS9919OEData.Length)
            {
                nLength = this.LS9919OEData.Length;
            }
            else
            {
                nLength = newData.LS9919OEData.Length;
            }
            System.Array.Copy(this.LS9919OEData, 0, newData.LS9919OEData, 0, nLength);

            // From here on, each scalar is set once through the target's setter, in loose groups
            // rather than in declaration order. A property added to the class stays at its default
            // in every copy and clone until a line for it is added here.
            newData.BitsNum = this._nBitsNum;
            newData.SubFrameNum = this.SubFrameNum;
            newData.Factor = this.Factor;
            newData.FrequenceDivsion = this.FrequenceDivsion;
            newData.SelectRowSwitch = this.SelectRowSwitch;
            newData.Select32Port = this.Select32Port;

            newData.FriedFreuquance = this.FriedFreuquance;
            newData.SystemClock = this.SystemClock;
            newData.ShiftClock = this.ShiftClock;
            // Lists are handed over as new lists holding the same items, and a null list stays
            // null. This applies here and to
            // StarRefreshRateList, MaxRefreshRateList, HighNumberList, ModeList, DutyRationList
            // and LineDutyCycleList. After a copy or Clone, an Add or Clear on either instance
            // does not show on the other. The target's previous list objects are dropped, so
            // anyone still holding them no longer sees its data.
            newData.ShiftClockList = CopyList(this.ShiftClockList);
            newData.StarRefreshRate = this.StarRefreshRate;
            newData.StarRefreshRateList = CopyList(this.StarRefreshRateList);
            newData.MaxRefreshRate = this.MaxRefreshRate;
            newData.MaxRefreshRateList = CopyList(this.MaxRefreshRateList);
            newData.HighNumber = this.HighNumber;
            newData.HighNumberList = CopyList(this.HighNumberList);
            newData.BrightnessEfficiency = this.BrightnessEfficiency;
            newData.ShiftLenth = this.ShiftLenth;
            newData.ScanType = this.ScanType;
            newData.GammaStartValue = this.GammaStartValue;
            newData.GammaMaxValue = this.GammaMaxValue;
            newData.GammaShift = this.GammaShift;
            newData.ContrastValue = this.ContrastValue;
            newData.MaxBrightness = this.MaxBrightness;
            // RGBSQ is declared first in the class but is assigned here, in the middle of the run.
            // Only the presence of this line matters, not where it sits.
            newData.RGBSQ = this.RGBSQ;
            newData.RedJumpOne = this.RedJumpOne;
            newData.RedJumpTwo = this.RedJumpTwo;
            newData.RedJumpThree = this.RedJumpThree;
            newData.RedJumpFour = this.RedJumpFour;
            newData.GreenJumpOne = this.GreenJumpOne;
            newData.GreenJumpTwo = this.GreenJumpTwo;
            newData.GreenJumpThree = this.GreenJumpThree;
            newData.GreenJumpFour = this.GreenJumpFour;
            newData.BlueJumpOne = this.BlueJumpOne;
            newData.BlueJumpTwo = this.BlueJumpTwo;
            newData.BlueJumpThree = this.BlueJumpThree;
            newData.BlueJumpFour = this.BlueJumpFour;
            newData.CompensateValue = this.CompensateValue;
            newData.MinWidth = this.MinWidth;
            newData.OEHiLevel = this.OEHiLevel;
            newData.OELoLevel = this.OELoLevel;
            newData.ClockPhase = this.ClockPhase;

            newData.ShadowZone = this.ShadowZone;
            newData.ShadowZeroVal0 = this.ShadowZeroVal0;
            newData.ShadowZeroVal1 = this.ShadowZeroVal1;
            newData.ShadowZeroVal2 = this.ShadowZeroVal2;
            newData.RowShadow = this.RowShadow;
            newData.LineCharge = this.LineCharge;
            newData.ShadowThree = this.ShadowThree;
            newData.ErrorBegin = this.ErrorBegin;
            newData.IsNewPcbVersion = this.IsNewPcbVersion;

            newData.ModeValue = this.ModeValue;
            newData.ModeList = CopyList(this.ModeList);
            newData.IsLineShadowOK = this.IsLineShadowOK;
            newData.IsRowSwitch = this.IsRowSwitch;

            newData.FirstLineRed = this.FirstLineRed;
            newData.FirstLineGreen = this.FirstLineGreen;
            newData.FirstLineBlue = this.FirstLineBlue;

            newData.CurrentRed = this.CurrentRed;
            newData.CurrentGreen = this.CurrentGreen;
            newData.CurrentBlue = this.CurrentBlue;

            newData.RDataPhase = this.RDataPhase;
            newData.GDataPhase = this.GDataPhase;
            newData.BDataPhase = this.BDataPhase;
            newData.PositiveScan = this.PositiveScan;
            newData.NegetiveScan = this.NegetiveScan;
            newData.HighFrequenceStatus = this.HighFrequenceStatus;

            newData.Mode9739 = this.Mode9739;
            newData.PassThroughMode = this.PassThroughMode;
            newData.FixValue = this.FixValue;
            newData.ROScale = this.ROScale;
            newData.ColUpVoltageOne = this.ColUpVoltageOne;
            newData.ColUpVoltageTwo = this.ColUpVoltageTwo;
            newData.ColUpVoltageThree = this.ColUpVoltageThree;

            newData.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            newData.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            newData.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;

            newData.RowEliminateModeOne = this.RowEliminateModeOne;
            newData.RowEliminateModeTwo = this.RowEliminateModeTwo;
            newData.RowEliminateModeThree = this.RowEliminateModeThree;

            newData.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            newData.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            newData.RowDownVoltagePointThree = this.RowDownVoltagePointThree;

            newData.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            newData.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            newData.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;

            newData.StartColorOne = this.StartColorOne;
            newData.StartColorTwo = this.StartColorTwo;
            newData.StartColorThree = this.StartColorThree;
            newData.StartColorFour = this.StartColorFour;
            newData.StartScanOne = this.StartScanOne;
            newData.StartScanTwo = this.StartScanTwo;
            newData.StartScanThree = this.StartScanThree;
            newData.StartScanFour = this.StartScanFour;
            newData.DutyRation = this.DutyRation;
            newData.DutyRationList = CopyList(this.DutyRationList);
            newData.RowMergeMode = this.RowMergeMode;
            newData.RowBankVoltageRed = this.RowBankVoltageRed;
            newData.RowBankVoltageGreen = this.RowBankVoltageGreen;
            newData.RowBankVoltageBlue = this.RowBankVoltageBlue;
            newData.BackMode = this.BackMode;
            newData.LineClockPhase = this.LineClockPhase;
            newData.LineDutyCycle = this.LineDutyCycle;
            newData.LineOutPutDalay = this.LineOutPutDalay;
            newData.TotalNumber = this.TotalNumber;
            newData.LineDutyCycleList = CopyList(this.LineDutyCycleList);

            newData.RowJiangPing = this.RowJiangPing;
            newData.ROpenDetection = this.ROpenDetection;
            newData.GOpenDetection = this.GOpenDetection;
            newData.BOpenDetection = this.BOpenDetection;
            // True means only that every step ran; no copied value is compared or validated.
            return true;
        }

        /// <summary>
        /// 返回一个复制的数据
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A fresh instance starts with 2048-byte PM and DM tables and 512-byte gamma and OE
            // tables. Cloning therefore throws when the source's GameTable is under 512. PM and DM
            // tables longer than 2048 bytes and DmThridData keep the source's length, and only the
            // first 512 OE bytes are carried over.
            LS9919Data newData = new LS9919Data();
            // The result is typed as object, so callers cast it back to LS9919Data. The new
            // instance's tables start at the default lengths, so the limits CopyTo places on a
            // target apply here with those lengths.
            if (this.CopyTo(newData))
            {
                return newData;
            }
            else
            {
                return null;
            }
        }
	
        #endregion

        //DataLength表示Pm等一组数据的长度。
        //此处默认2048，根据需要每个型号不一样，如果发送低13位，长度至少是8192。
        //其中PmData是屏的Pm数据。DmFirstData表示DM第一组数据，DmSecondData表示DM的第二组数据，DmThridData表示DM的第三组数据
        private static int DataLength=2048;

        /// <summary>
        /// Sizes only the gamma table. Both static lengths are set before any instance reads them,
        /// and the instance field initializers rely on that.
        /// </summary>
        private static int GamaDataLength = 512;
        /// <summary>
        /// New instances get zero-filled tables of DataLength bytes. Copying into such an instance
        /// reallocates any of these tables whose source is longer than this.
        /// </summary>
        private byte[] _pmData=new byte[DataLength];
        private byte[] _dmFirstData=new byte[DataLength];
        private byte[] _dmSecondData = new byte[DataLength];
        private byte[] _dmThridData = new byte[DataLength];
        private byte[] _ls9919OEData=new byte[512];

        /// <summary>
        /// All defaults come from the field initializers, which run before this empty body, so
        /// Clone starts from exactly those values.
        /// </summary>
        public LS9919Data()
        {
        }

        /// <summary>
        /// Returns a new zero-filled array of the given length only when the target exists and is
        /// too short. A null target comes back null, and a target that is as long or longer comes
        /// back unchanged. Example: a 2048-byte target with length 4096 gives a new 4096-byte
        /// array, while an 8192-byte target with length 4096 comes back as the same array.
        /// </summary>
        private static byte[] FitTable(byte[] target, int length)
        {
            return (target != null && target.Length < length) ? new byte[length] : target;
        }

        /// <summary>
        /// Builds a new List&lt;T&gt; holding the same items in the same order, or returns null for
        /// null. The items themselves are not copied, and nothing more is needed for the double,
        /// int and string lists used here.
        /// </summary>
        private static List<T> CopyList<T>(List<T> list)
        {
            return list == null ? null : new List<T>(list);
        }
    }
}
