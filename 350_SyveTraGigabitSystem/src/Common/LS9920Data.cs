/*
 * Holds one LS9920 settings set: four 2048-byte PM/DM buffers, a 512-byte gamma table, a 512-byte
 * LS9920OEData buffer, and scalar timing, scan, colour, voltage and mode values plus seven lists.
 * Every getter returns its backing field and every setter stores the value as given, with no range
 * or length checks. CopyTo writes this instance into another LS9920Data: byte buffers are copied
 * element by element, scalars by value, and lists by reference, so the lists end up shared. Clone
 * builds a fresh instance and fills it through CopyTo, so a new property reaches clones only once
 * CopyTo assigns it.
 */
using System;
using System.Collections.Generic;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Lets formatters that honour this attribute persist the instance fields, including the byte
    /// buffers and lists; the two static lengths are not instance state and are not written with
    /// them.
    /// </summary>
    [Serializable]
    public class LS9920Data : ICloneable,ICopy
    {
        /// <summary>
        /// Shared by all instances and read only when the four PM/DM buffers below are created. A
        /// change to it affects objects built afterwards and leaves existing buffers at their old
        /// size. CopyTo copies into the target's existing PmData, DmFirstData and DmSecondData, so
        /// those three target buffers must be at least as long as the source's.
        /// </summary>
        private static int DataLength = 2048;//PM,DM总共需要用到的字节长度

        #region [属性]

        //RGBSQ
        private int _rgbsq = 0;
        /// <summary>
        /// Defaults to zero; this class neither limits nor interprets the value, and CopyTo copies
        /// it as a plain integer.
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
        /// Starts as DataLength (2048) zero bytes. The setter replaces the reference without a
        /// length or null check, so a longer array assigned here makes CopyTo into a default-sized
        /// target throw, because the copy length there is taken from this array.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        public byte[] PmData
        {
            get { return _pmData; }
            set { _pmData = value; }
        }

        /// <summary>
        /// Same sizing and copy rule as PmData: CopyTo copies into the target's own array using
        /// this array's length.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }

        /// <summary>
        /// Same sizing and copy rule as PmData and DmFirstData.
        /// </summary>
        private byte[] _dmSecondData = new byte[DataLength];
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        /// <summary>
        /// Unlike the other three buffers, CopyTo first gives the target a new array of exactly
        /// this array's length, so any length assigned here copies without error and the target
        /// keeps no link to this array.
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength];
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }

        /// <summary>
        /// Backs BitsNum; a fresh instance starts at 2, and CopyTo overwrites it with the source
        /// value.
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>
        /// Static fields are initialised before any instance field initialiser runs, so _gameTable
        /// can use this length even though it is declared much further down.
        /// </summary>
        private static int GamaDataLength = 512;
        /// <summary>
        /// Backs SubFrameNum; a fresh instance starts at 3.
        /// </summary>
        private int _nSubFrameNum = 3;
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
        /// Its 512 is a literal, not GamaDataLength, though both are 512. It is the only buffer
        /// that CopyTo copies by the shorter of the two lengths, so source and target may differ in
        /// size here without an exception.
        /// </summary>
        private byte[] _ls9920OEData = new byte[512];
        public byte[] LS9920OEData
        {
            get { return _ls9920OEData; }
            set { _ls9920OEData = value; }
        }
        #endregion

        #region 显示
        //FACTOR
        private int _nFactor = 0;
        /// <summary>
        /// Plain integer, default zero, stored and copied with no check.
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
        //250K200K
        private int _frequenceDivsion = 0;
        /// <summary>
        /// Stored as an int with no mapping in this class; any meaning of particular values lies
        /// with the code that reads it.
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
        //FriedFreuquance (Hz)
        private int _friedFreuquance = 60;
        /// <summary>
        /// The one display timing value with a non-zero default: a fresh instance starts at 60
        /// until a setter or CopyTo replaces it.
        /// </summary>
        public int FriedFreuquance
        {
            get
            {
                return _friedFreuquance;
            }
            set
            {
                _friedFreuquance = value;
            }
        }
        //System Clock (Mz)
        private int _systemClock = 0;
        /// <summary>
        /// Defaults to zero and is not checked against FriedFreuquance or ShiftClock anywhere here.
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
        //移位频率（M）SHIFT CLOCK
        private List<double> _shiftClockList = new List<double>();
        /// <summary>
        /// Each instance starts with its own empty list. CopyTo hands this same list object to the
        /// target, so after a copy an Add or Clear through either object is seen by both; assigning
        /// a new list to one of them ends the sharing.
        /// </summary>
        public List<double> ShiftClockList
        {
            get
            {
                return _shiftClockList;
            }
            set
            {
                _shiftClockList = value;
            }
        }
        private double _shiftClock = 0;
        /// <summary>
        /// Kept apart from ShiftClockList; nothing here checks that this value appears in the list.
        /// </summary>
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
        //Start Refresh Rate
        private int _starRefreshRate;
        /// <summary>
        /// The field has no initializer, so a fresh instance holds zero.
        /// </summary>
        public int StarRefreshRate
        {
            get
            {
                return _starRefreshRate;
            }
            set
            {
                _starRefreshRate = value;
            }
        }
        private List<int> _starRefreshRateList = new List<int>();
        /// <summary>
        /// Shared with the target by CopyTo in the same way as ShiftClockList.
        /// </summary>
        public List<int> StarRefreshRateList
        {
            get
            {
                return _starRefreshRateList;
            }
            set
            {
                _starRefreshRateList = value;
            }
        }


        //Max Refresh Rate
        private int _maxRefreshRate;
        /// <summary>
        /// Stored independently of StarRefreshRate; no check here keeps the start rate at or below
        /// this value.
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
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// Shared by reference after CopyTo, like the other lists.
        /// </summary>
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
        //High number
        private int _highNumber = 0;
        /// <summary>
        /// Defaults to zero and is not checked against HighNumberList.
        /// </summary>
        public int HighNumber
        {
            get
            {
                return _highNumber;
            }
            set
            {
                _highNumber = value;
            }
        }
        private List<int> _highNumberList = new List<int>();
        /// <summary>
        /// Shared by reference after CopyTo, like the other lists.
        /// </summary>
        public List<int> HighNumberList
        {
            get
            {
                return _highNumberList;
            }
            set
            {
                _highNumberList = value;
            }
        }

        //Positive Scan
        private int _positiveScan = 0;
        /// <summary>
        /// PositiveScan and NegetiveScan are separate integers with zero defaults; the class does
        /// not make them exclusive.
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
        //Negetive Scan
        private int _negetiveScan = 0;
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
        //BrightnessEfficiency
        private int _brightnessEfficiency;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int BrightnessEfficiency
        {
            get
            {
                return _brightnessEfficiency;
            }
            set
            {
                _brightnessEfficiency = value;
            }
        }
        //移位长度
        private int _shiftLength = 0;
        /// <summary>
        /// The public name is spelt ShiftLenth while the field is _shiftLength; CopyTo uses the
        /// property name.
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
        //SCANTYPE 扫描方式
        private int _scanType = 0;
        /// <summary>
        /// Defaults to zero; stored and copied without interpretation.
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
        //Gamma
        private int _gammaStartValue;
        /// <summary>
        /// GammaStartValue and GammaMaxValue are stored separately; nothing here keeps the start at
        /// or below the maximum.
        /// </summary>
        public int GammaStartValue
        {
            get
            {
                return _gammaStartValue;
            }
            set
            {
                _gammaStartValue = value;
            }
        }
        private int _gammaMaxValue;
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


               //偏移
        private int _gammaShift = 0;
        /// <summary>
        /// Defaults to zero and is copied as a plain integer.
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
        //Gamma的值，界面没有输入。默认全部给0，这样导出为所有无修正
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// Sized by GamaDataLength (512). CopyTo copies data.GameTable.Length entries from this
        /// array, the target's length rather than this one's, so this array must be at least as
        /// long as the target's; with both at 512 all 512 entries are copied.
        /// </summary>
        public byte[] GameTable
        {
            get
            {
                return _gameTable;
            }
            set
            {
                _gameTable = value;
            }
        }

        //Contrast - No - Brightness
        private int _contrastValue;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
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
        //MaxBrightness
        private int _maxBrightness;
        /// <summary>
        /// No initializer, so zero on a fresh instance; not compared with ContrastValue here.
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
        private double _redJumpOne = 0;

        /// <summary>
        /// The twelve jump values form four per colour for red, green and blue, all doubles that
        /// start at zero and are copied one by one in CopyTo.
        /// </summary>
        public double RedJumpOne
        {
            get { return _redJumpOne; }
            set { _redJumpOne = value; }
        }
        private double _redJumpTwo = 0;

        public double RedJumpTwo
        {
            get { return _redJumpTwo; }
            set { _redJumpTwo = value; }
        }
        private double _redJumpThree = 0;

        public double RedJumpThree
        {
            get { return _redJumpThree; }
            set { _redJumpThree = value; }
        }
        private double _redJumpFour = 0;

        public double RedJumpFour
        {
            get { return _redJumpFour; }
            set { _redJumpFour = value; }
        }
        private double _greenJumpOne = 0;

        public double GreenJumpOne
        {
            get { return _greenJumpOne; }
            set { _greenJumpOne = value; }
        }
        private double _greenJumpTwo = 0;

        public double GreenJumpTwo
        {
            get { return _greenJumpTwo; }
            set { _greenJumpTwo = value; }
        }
        private double _greenJumpThree = 0;

        public double GreenJumpThree
        {
            get { return _greenJumpThree; }
            set { _greenJumpThree = value; }
        }
        private double _greenJumpFour = 0;

        public double GreenJumpFour
        {
            get { return _greenJumpFour; }
            set { _greenJumpFour = value; }
        }
        private double _blueJumpOne = 0;

        public double BlueJumpOne
        {
            get { return _blueJumpOne; }
            set { _blueJumpOne = value; }
        }
        private double _blueJumpTwo = 0;

        public double BlueJumpTwo
        {
            get { return _blueJumpTwo; }
            set { _blueJumpTwo = value; }
        }
        private double _blueJumpThree = 0;

        public double BlueJumpThree
        {
            get { return _blueJumpThree; }
            set { _blueJumpThree = value; }
        }
        private double _blueJumpFour = 0;

        public double BlueJumpFour
        {
            get { return _blueJumpFour; }
            set { _blueJumpFour = value; }
        }
        private double _compensateValue = 0;

        /// <summary>
        /// Double with a zero default, copied by value.
        /// </summary>
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }
        //-------以下为增加的参数
        private int _minWidth = 0;

        /// <summary>
        /// Plain integer with a zero default, stored without a lower bound.
        /// </summary>
        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }
        private int _OEHiLevel = 0;

        /// <summary>
        /// OEHiLevel and OELoLevel are stored independently; no check keeps one above the other.
        /// </summary>
        public int OEHiLevel
        {
            get { return _OEHiLevel; }
            set { _OEHiLevel = value; }
        }
        private int _OELoLevel = 0;

        public int OELoLevel
        {
            get { return _OELoLevel; }
            set { _OELoLevel = value; }
        }
        private int _clockPhase;

        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int ClockPhase
        {
            get { return _clockPhase; }
            set { _clockPhase = value; }
        }
        private int _shadowZone = 0;

        /// <summary>
        /// ShadowZone and the three ShadowZeroVal values below are separate integers; none depends
        /// on another within this class.
        /// </summary>
        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }
        private int _shadowZeroVal0 = 0;

        public int ShadowZeroVal0
        {
            get { return _shadowZeroVal0; }
            set { _shadowZeroVal0 = value; }
        }
        private int _shadowZeroVal1 = 0;

        public int ShadowZeroVal1
        {
            get { return _shadowZeroVal1; }
            set { _shadowZeroVal1 = value; }
        }
        private int _shadowZeroVal2 = 0;

        public int ShadowZeroVal2
        {
            get { return _shadowZeroVal2; }
            set { _shadowZeroVal2 = value; }
        }
        private int _rowShadow = 0;

        /// <summary>
        /// Zero by default and copied as a plain integer.
        /// </summary>
        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }
        private int _lineCharge = 0;

        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }
        private int _shadowThree;

        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int ShadowThree
        {
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }
        private int _errorBegin = 0;

        /// <summary>
        /// Zero by default; nothing here reads it.
        /// </summary>
        public int ErrorBegin
        {
            get { return _errorBegin; }
            set { _errorBegin = value; }
        }
        #region ModeList

        private bool _isNewPcbVersion = false;
        /// <summary>
        /// Plain flag, false by default; no behaviour in this class switches on it.
        /// </summary>
        public bool IsNewPcbVersion
        {
            get
            {
                return _isNewPcbVersion;
            }
            set
            {
                _isNewPcbVersion = value;
            }
        }

        private int _modeValue = 0;
        /// <summary>
        /// Not checked against the ModeList count, so it may hold a value outside the list's range.
        /// </summary>
        public int ModeValue
        {
            get
            {
                return _modeValue;
            }
            set
            {
                _modeValue = value;
            }
        }

        private List<string> _modeList = new List<string>();
        /// <summary>
        /// Shared by reference after CopyTo, so the source and the target edit one list.
        /// </summary>
        public List<string> ModeList
        {
            get
            {
                return _modeList;
            }
            set
            {
                _modeList = value;
            }
        }

        #endregion

        #region InitChooseCheckBox

        private bool _isLineShadowOK = false;
        /// <summary>
        /// Plain flag, false by default, copied as is.
        /// </summary>
        public bool IsLineShadowOK
        {
            get
            {
                return _isLineShadowOK;
            }
            set
            {
                _isLineShadowOK = value;
            }
        }
        private bool _isRowSwitch = false;
        /// <summary>
        /// Flag stored alongside SelectRowSwitch; the class keeps both values even when this is
        /// false.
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
        /// Defaults to zero and is kept regardless of IsRowSwitch.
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

        private int _select32Port;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int Select32Port
        {
            get
            {
                return _select32Port;
            }
            set
            {
                _select32Port = value;
            }
        }

        private int _firstLineRed = 0;
        /// <summary>
        /// FirstLineRed, FirstLineGreen and FirstLineBlue are three independent integers with zero
        /// defaults.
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
        private int _currentRed;
        /// <summary>
        /// CurrentRed, CurrentGreen and CurrentBlue have no initializers and start at zero.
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
        private int _currentGreen;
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
        private int _currentBlue;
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

        private int _rDataPhase = 0;
        /// <summary>
        /// RDataPhase, GDataPhase and BDataPhase are separate integers, each zero by default.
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

        private int _highFrequenceStatus;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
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
        /// Defaults to zero; stored and copied without interpretation.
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
        /// Defaults to zero; stored and copied without interpretation.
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
        #endregion

        #region NormalSelect
        private int _fixValue = 0;

        /// <summary>
        /// Defaults to zero; stored and copied as a plain integer.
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
        //ROScale Display
        private double _roscale;

        /// <summary>
        /// Double with no initializer, so 0.0 on a fresh instance.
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
        #endregion
        #region Debug
        // 调试界面参数定义
        private int _colUpVoltageOne;
        /// <summary>
        /// The three ColUpVoltage values are separate integers starting at zero.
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

        private int _colUpVoltageTwo;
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
        private int _colUpVoltageThree;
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

        private int _currentThresholdVoltateOne;
        /// <summary>
        /// The three CurrentThresholdVoltate values are independent integers starting at zero.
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

        private int _currentThresholdVoltateTwo;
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
        private int _currentThresholdVoltateThree;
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

        private int _rowEliminateModeOne;

        /// <summary>
        /// The three RowEliminateMode values are independent integers starting at zero.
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


        private int _rowEliminateModeTwo;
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
        private int _rowEliminateModeThree;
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

        private int _rowDownVoltagePointOne;
        /// <summary>
        /// The three RowDownVoltagePoint values start at zero and are not tied to the clamp points
        /// below.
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

        private int _rowDownVoltagePointTwo;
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
        private int _rowDownVoltagePointThree;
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

        private int _rowDownVoltageClampPointOne;
        /// <summary>
        /// The three clamp points are independent of the RowDownVoltagePoint values; nothing here
        /// orders them.
        /// </summary>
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

        private int   _startColorOne;
        /// <summary>
        /// StartColorOne to StartColorFour are four separate integers starting at zero.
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

        private int _startColorTwo;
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
        private int _startColorThree;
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
        private int _startColorFour;
        public int StartColorFour
        {
            get
            {
                return _startColorFour;
            }
            set
            {
                _startColorFour = value;
            }
        }

        private int _startScanOne;
        /// <summary>
        /// StartScanOne to StartScanFour are four separate integers starting at zero.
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

        private int _startScanTwo;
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

        private int _startScanThree;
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
        private int _startScanFour;
        public int StartScanFour
        {
            get
            {
                return _startScanFour;
            }
            set
            {
                _startScanFour = value;
            }
        }

        private int _dutyRation;
        /// <summary>
        /// An int, while DutyRationList holds doubles; the class does not link the two.
        /// </summary>
        public int DutyRation
        {
            get
            {
                return _dutyRation;
            }
            set
            {
                _dutyRation = value;
            }
        }

        private List<double> _dutyRationList = new List<double>();
        /// <summary>
        /// Shared by reference after CopyTo, like the other lists.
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

        private int _rowMergeMode;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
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
        private int _rowBankVoltageRed;
        /// <summary>
        /// RowBankVoltageRed, Green and Blue are three independent integers starting at zero.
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
        private int _rowBankVoltageGreen;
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
        private int _rowBankVoltageBlue;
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
        private int _backMode;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int BackMode
        {
            get
            {
                return _backMode;
            }
            set
            {
                _backMode = value;
            }
        }
        private int _lineClockPhase;
        public int LineClockPhase
        {
            get
            {
                return _lineClockPhase;
            }
            set
            {
                _lineClockPhase = value;
            }
        }
        private int _lineDutyCycle;
        /// <summary>
        /// An int kept beside LineDutyCycleList, which holds doubles; no check ties the two.
        /// </summary>
        public int LineDutyCycle
        {
            get
            {
                return _lineDutyCycle;
            }
            set
            {
                _lineDutyCycle = value;
            }
        }

        private List<double> _lineDutyCycleList = new List<double>();
        /// <summary>
        /// Shared by reference after CopyTo, like the other lists.
        /// </summary>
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

        private int _lineOutPutDalay;
        /// <summary>
        /// No initializer, so zero on a fresh instance.
        /// </summary>
        public int LineOutPutDalay
        {
            get
            {
                return _lineOutPutDalay;
            }
            set
            {
                _lineOutPutDalay = value;
            }
        }
        private int _totalNumber;
        /// <summary>
        /// No initializer, so zero; not derived from any other field here.
        /// </summary>
        public int TotalNumber
        {
            get
            {
                return _totalNumber;
            }
            set
            {
                _totalNumber = value;
            }
        }
        private int _rowJiangPing;
        /// <summary>
        /// Integer starting at zero, copied as is.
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
        private int _rOpenDetection;
        /// <summary>
        /// ROpenDetection, GOpenDetection and BOpenDetection are three separate integers starting
        /// at zero.
        /// </summary>
        public int ROpenDetection
        {
            get
            {
                return _rOpenDetection;
            }
            set
            {
                _rOpenDetection = value;
            }
        }
        private int _gOpenDetection;
        public int GOpenDetection
        {
            get
            {
                return _gOpenDetection;
            }
            set
            {
                _gOpenDetection = value;
            }
        }
        private int _bOpenDetection;
        public int BOpenDetection
        {
            get
            {
                return _bOpenDetection;
            }
            set
            {
                _bOpenDetection = value;
            }
        }
        #endregion
        #endregion

        #region Clone
        /// <summary>
        /// Writes this instance's state into obj and reports success. It returns false without
        /// touching obj when obj is null or not an LS9920Data, and a subclass passes the is check.
        /// Otherwise it copies the byte buffers first, then assigns scalars and list references
        /// through the public setters, and returns true. If Array.Copy throws partway through, the
        /// target stays partly updated, because nothing is rolled back.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is LS9920Data))
            {
                return false;
            }
            // The is check above means this cast cannot fail.
            LS9920Data data = (LS9920Data)obj;

            // Copies into the target's existing array using this array's length, so the target
            // must be at least as long; with both at 2048 every byte is copied and the target
            // keeps its own array object.
            Array.Copy(PmData, data.PmData, PmData.Length);
            // DmFirstData and DmSecondData follow the same rule as PmData, with the target's
            // arrays at least as long as these.
            Array.Copy(DmFirstData, data.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, data.DmSecondData, DmSecondData.Length);
            // Replacing the target's array first makes the copy fit any length; for example, a
            // 4096-byte source yields a 4096-byte target array instead of an exception.
            data.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, data.DmThridData, DmThridData.Length);
            // The copy length comes from the target here, the reverse of the PmData rule, so a
            // 512-byte target needs at least 512 entries in this GameTable.
            Array.Copy(GameTable, 0, data.GameTable, 0, data.GameTable.Length);
            // Both branches below overwrite the 512 start value, so len ends as the smaller of the
            // two lengths. With a 512-byte source and a 256-byte target, len is 256 and source
            // bytes 256 to 511 are dropped. With 256 and 512, len is 256 and target bytes 256 to
            // 511 keep their old values.
            int len = 512;
            if (data.LS9920OEData.Length > LS9920OEData.Length)
            {
                len = LS9920OEData.Length;
            }
            else
            {
                len = data.LS9920OEData.Length;
            }
            Array.Copy(LS9920OEData, 0, data.LS9920OEData, 0, len);


                // Scalar settings are ints, doubles and bools and are copied by value, so later
                // changes on one object do not reach the other.
                data.BitsNum = BitsNum;
                data.SubFrameNum = SubFrameNum;
            data.Factor = Factor;
            data.FrequenceDivsion = FrequenceDivsion;
            data.SelectRowSwitch = SelectRowSwitch;
            data.Select32Port = Select32Port;
            data.FriedFreuquance = FriedFreuquance;
            data.SystemClock = SystemClock;
            data.ShiftClock = ShiftClock;
            // List properties are assigned by reference: afterwards source and target hold the
            // same list object, so Add, Remove or Clear through either is seen by both.
            data.ShiftClockList = ShiftClockList;
            data.StarRefreshRate = StarRefreshRate;
            // Shared list, as with ShiftClockList.
            data.StarRefreshRateList = StarRefreshRateList;
            data.MaxRefreshRate = MaxRefreshRate;
            // Shared list, as with ShiftClockList.
            data.MaxRefreshRateList = MaxRefreshRateList;
            data.HighNumber = HighNumber;
            // Shared list, as with ShiftClockList.
            data.HighNumberList = HighNumberList;
            data.BrightnessEfficiency = BrightnessEfficiency;
            data.ShiftLenth = ShiftLenth;
            data.ScanType = ScanType;
            data.GammaStartValue = GammaStartValue;
            data.GammaMaxValue = GammaMaxValue;
            data.GammaShift = GammaShift;
            data.ContrastValue = ContrastValue;
            data.MaxBrightness = MaxBrightness;
            data.RGBSQ = RGBSQ;
            data.RedJumpOne = RedJumpOne;
            data.RedJumpTwo = RedJumpTwo;
            data.RedJumpThree = RedJumpThree;
            data.RedJumpFour = RedJumpFour;
            data.GreenJumpOne = GreenJumpOne;
            data.GreenJumpTwo = GreenJumpTwo;
            data.GreenJumpThree = GreenJumpThree;
            data.GreenJumpFour = GreenJumpFour;
            data.BlueJumpOne = BlueJumpOne;
            data.BlueJumpTwo = BlueJumpTwo;
            data.BlueJumpThree = BlueJumpThree;
            data.BlueJumpFour = BlueJumpFour;
            data.CompensateValue = CompensateValue;
            data.MinWidth = MinWidth;
            data.OEHiLevel = OEHiLevel;
            data.OELoLevel = OELoLevel;
            data.ClockPhase = ClockPhase;
            data.ShadowZone = ShadowZone;
            data.ShadowZeroVal0 = ShadowZeroVal0;
            data.ShadowZeroVal1 = ShadowZeroVal1;
            data.ShadowZeroVal2 = ShadowZeroVal2;
            data.RowShadow = RowShadow;
            data.LineCharge = LineCharge;
            data.ShadowThree = ShadowThree;
            data.ErrorBegin = ErrorBegin;
            data.IsNewPcbVersion = IsNewPcbVersion;
            data.ModeValue = ModeValue;
            // Shared list; a mode added through either object appears in both.
            data.ModeList = ModeList;
            data.IsLineShadowOK = IsLineShadowOK;
            data.IsRowSwitch = IsRowSwitch;
            data.FirstLineRed = FirstLineRed;
            data.FirstLineGreen = FirstLineGreen;
            data.FirstLineBlue = FirstLineBlue;
            data.CurrentRed = CurrentRed;
            data.CurrentGreen = CurrentGreen;
            data.CurrentBlue = CurrentBlue;
            data.RDataPhase = RDataPhase;
            data.GDataPhase = GDataPhase;
            data.BDataPhase = BDataPhase;
            data.PositiveScan = PositiveScan;
            data.NegetiveScan = NegetiveScan;
            data.HighFrequenceStatus = HighFrequenceStatus;
            data.Mode9739 = Mode9739;
            data.PassThroughMode = PassThroughMode;
            data.FixValue = FixValue;
            data.ROScale = ROScale;
            data.ColUpVoltageOne = ColUpVoltageOne;
            data.ColUpVoltageTwo = ColUpVoltageTwo;
            data.ColUpVoltageThree = ColUpVoltageThree;
            data.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            data.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            data.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            data.RowEliminateModeOne = RowEliminateModeOne;
            data.RowEliminateModeTwo = RowEliminateModeTwo;
            data.RowEliminateModeThree = RowEliminateModeThree;
            data.RowDownVoltagePointOne = RowDownVoltagePointOne;
            data.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            data.RowDownVoltagePointThree = RowDownVoltagePointThree;
            data.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            data.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            data.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;
            data.StartColorOne = StartColorOne;
            data.StartColorTwo = StartColorTwo;
            data.StartColorThree = StartColorThree;
            data.StartColorFour = StartColorFour;
            data.StartScanOne = StartScanOne;
            data.StartScanTwo = StartScanTwo;
            data.StartScanThree = StartScanThree;
            data.StartScanFour = StartScanFour;
            data.DutyRation = DutyRation;
            // Shared list, as with ShiftClockList.
            data.DutyRationList = DutyRationList;
            data.RowMergeMode = RowMergeMode;
            data.RowBankVoltageRed = RowBankVoltageRed;
            data.RowBankVoltageGreen = RowBankVoltageGreen;
            data.RowBankVoltageBlue = RowBankVoltageBlue;
            data.BackMode = BackMode;
            data.LineClockPhase = LineClockPhase;
            data.LineDutyCycle = LineDutyCycle;
            data.LineOutPutDalay = LineOutPutDalay;
            data.TotalNumber = TotalNumber;
            // Shared list, as with ShiftClockList.
            data.LineDutyCycleList = LineDutyCycleList;
            data.RowJiangPing = RowJiangPing;
            data.ROpenDetection = ROpenDetection;
            data.GOpenDetection = GOpenDetection;
            data.BOpenDetection = BOpenDetection;
            return true;
        }


        /// <summary>
        /// Returns a new LS9920Data filled by CopyTo, typed as object as ICloneable requires. The
        /// fresh target is non-null and of the right type, so CopyTo returns true and the null
        /// branch is not taken. The clone has its own byte buffers but shares all seven lists with
        /// this instance. Because the target starts with default-sized buffers, a PmData,
        /// DmFirstData or DmSecondData longer than 2048 bytes, or a GameTable shorter than 512,
        /// makes Array.Copy throw instead.
        /// </summary>
        public object Clone()
        {
            LS9920Data ls9920Data = new LS9920Data();
            if (CopyTo(ls9920Data))
            {
                return ls9920Data;
            }
            return null;
        }
        #endregion
    }
}
