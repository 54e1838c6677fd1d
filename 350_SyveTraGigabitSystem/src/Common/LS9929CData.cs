/*
 * Holds one configuration record as a mutable, serializable object. It carries several fixed-size
 * byte tables, a gamma table, and a long series of integer, double, flag, string and list
 * settings. Nearly every property is a plain get/set over its backing field; only GammaValue
 * checks its input. CopyTo copies a record into another instance of the same class: byte arrays
 * are copied element by element, while lists and strings are handed over by reference, so both
 * instances then share them. Clone builds a fresh default instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Binary serialization saves the instance fields, including every array and list. The two
    /// static length fields are not part of an instance's saved state.
    /// </summary>
    [Serializable]
    public class LS9929CData : ICloneable, ICopy
    {
        /// <summary>
        /// Starts at DataLength (2048) bytes. The setter below accepts an array of any length
        /// without checking it. CopyTo copies this array's full length into the target's existing
        /// array, so the target's array must be at least as long, or Array.Copy throws.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];

        /// <summary>
        /// Returns the live array rather than a copy, so a caller that writes into it changes this
        /// instance directly.
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            set { _pmData = value; }
        }

        /// <summary>
        /// Each of the DM arrays also starts at 2048 bytes. For the first two, CopyTo has the same
        /// length rule as _pmData: the target must be at least as long as the source.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        private byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// CopyTo treats this array differently from the other two DM arrays. It gives the target a
        /// new array sized to the source, so the source and target lengths may differ here without
        /// an exception.
        /// </summary>
        private byte[] _dmThridData = new byte[DataLength];

        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }

        /// <summary>
        /// Sized with the literal 512, not GamaDataLength. CopyTo copies only as many bytes as the
        /// shorter of the source and target arrays holds, so a length mismatch here never throws.
        /// </summary>
        private byte[] _ls9929COEData = new byte[512];

        /// <summary>
        /// Like the other byte-array properties, the getter exposes the live buffer. A setter call
        /// may install an array of any length, and CopyTo's shortest-length rule absorbs that.
        /// </summary>
        public byte[] LS9929COEData
        {
            get { return _ls9929COEData; }
            set { _ls9929COEData = value; }
        }
        /// <summary>
        /// The field initializers above read this value. Static fields are initialized before any
        /// instance is constructed, so each new instance gets 2048-byte arrays. The field is not
        /// readonly: changing it affects only instances created after the change, and existing
        /// arrays keep their size.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Sizes only _gameTable, to 512 bytes.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// These two settings start at non-zero defaults, 2 and 3. The other int settings in this
        /// class start at 0.
        /// </summary>
        private int _nBitsNum = 2;
        private int _nSubFrameNum = 3;
        private int _rgbsq;
        private int _nFactor;
        private int _frequenceDivsion;
        private int _systemClock;
        private double _shiftClock;
        /// <summary>
        /// Each list is created empty for every instance. CopyTo assigns the list object itself to
        /// the target, so after a copy both instances hold the same list, and an Add on one appears
        /// in the other.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        private int _starRefreshRate;   //起始刷新率
        private int _maxRefreshRate;    //最大刷新率
        private int _highNumber;        //高消隐数
        /// <summary>
        /// Each scalar here (start rate, max rate, high number) has a matching list. Nothing in
        /// this class ties the scalar to a member of its list; CopyTo copies the scalar and the
        /// list separately.
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();
        private List<int> _maxRefreshRateList = new List<int>();
        private List<int> _highNumberList = new List<int>();

        private int _positiveScan;//正扫
        private int _negetiveScan;//负扫
        private int _brightnessEfficiency;  //亮度效率
        private int _shiftLength;   //移位长度
        private int _scanType;  //扫描类型
        private int _gammaStartValue;
        private int _gammaMaxValue;
        private int _gammaShift;
        /// <summary>
        /// Starts at GamaDataLength (512) bytes. CopyTo copies exactly the target's length from
        /// this array, so this array must be at least as long as the target's.
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// 2.8 is both the starting value and the value the GammaValue setter falls back to when
        /// input is out of range.
        /// </summary>
        private float _gammaValue = 2.8f;

        private int _contrastValue;
        private int _maxBrightness;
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
        private double _compensateValue;    //图像补偿值
        private int _minWidth;              //最窄脉冲宽度
        private int _OEHiLevel;             //OE高电平
        private int _OELoLevel;             //OE低电平
        private int _clockPhase;            //时钟相位
        private int _shadowZone;            //阴影区调节
        private int _shadowZeroVal0;        //阴影0
        private int _shadowZeroVal1;        //阴影1
        private int _shadowZeroVal2;        //阴影2
        private int _rowShadow;             //行阴影
        private int _lineCharge;            //行充电
        private int _shadowThree;           //阴影3
        private int _errorBegin;            //正常开始
        private int _modeValue;             //模式
        /// <summary>
        /// Shared by reference with the target after CopyTo, like the other lists.
        /// </summary>
        private List<string> _modeList = new List<string>();

        private bool _isLineShadowOK;       //行3达到4三角波输出正常
        private bool _isRowSwitch;          //行切换（二选一）
        private int _selectRowSwitch;
        private int _select32Port;           //选择（32组二选一）
        private int _firstLineRed;           //第一行红
        private int _firstLineGreen;         //第一行绿
        private int _firstLineBlue;         //第一行蓝
        private int _currentRed;             //电流红
        private int _currentGreen;          //电流绿
        private int _currentBlue;          //电流蓝
        private int _rDataPhase;              //红包补偿
        private int _gDataPhase;              //绿补偿
        private int _bDataPhase;              //蓝补偿
        private int _highFrequenceStatus;    //是否工作高频（1高频，0普通）
        private int _mode9739;              //9739位模式
        private int _passThroughMode;       //透传协议
        private int _fixValue;              //二极管校正系数
        private double _roscale;            //透传红色系数比例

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
        //芯片设置--12
        private int _modePinControlOne;
        private int _modePinControlTwo;
        private int _modePinControlThree;

        //芯片设置--13
        private int _rowEliminateModeOne;
        private int _rowEliminateModeTwo;
        private int _rowEliminateModeThree;

        //芯片设置--14
        private int _rowDownVoltagePointOne;
        private int _rowDownVoltagePointTwo;
        private int _rowDownVoltagePointThree;
        //芯片设置--15
        private int _rowDownVoltageClampPointOne;
        private int _rowDownVoltageClampPointTwo;
        private int _rowDownVoltageClampPointThree;

        //芯片设置--16
        private int _startColorOne;
        private int _startColorTwo;
        private int _startColorThree;
        private int _startColorFour;

        //芯片设置--17
        private int _startScanOne;
        private int _startScanTwo;
        private int _startScanThree;
        private int _startScanFour;

        //芯片设置--2 8
        private int _dutyRation;
        /// <summary>
        /// Shared by reference after CopyTo, like the other lists.
        /// </summary>
        private List<double> _dutyRationList = new List<double>();

        //芯片设置--3 7 B
        private int _rowMergeMode;

        //芯片设置--5
        private int _bankPreset;

        //芯片设置--6 7 8
        private List<String> _bankPresetList = new List<string>();
        /// <summary>
        /// Starts as an empty string, not null. Strings are immutable, so the reference CopyTo
        /// shares cannot be altered through the other instance.
        /// </summary>
        private String _bankPresetStr = "";

        //芯片设置--9F92B
        private int _rowBankVoltageRed;
        private int _rowBankVoltageGreen;
        private int _rowBankVoltageBlue;

        //芯片设置--1 B
        private int _backMode;

        //芯片设置--2
        private int _lineClockPhase;

        //芯片设置--3   1
        private int _lineDutyCycle;
        /// <summary>
        /// Another list that CopyTo shares by reference rather than duplicating.
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();

        //芯片设置--3   2
        private int _lineOutPutDalay;

        //芯片设置--3   4
        private int _totalNumber;

        //芯片设置--3   5  
        private int _rowJiangPing;

        //低功耗
        private bool isLowPower;

        /// <summary>
        /// Index/total pairs (leakage, gray, and flash below) are plain ints. No check keeps an
        /// index below its total.
        /// </summary>
        private int curLeakageIndex;
        private int curLeakageTotal;
        private int curGrayIndex;
        private int curGrayTotal;

        private int _value3D;
        /// <summary>
        /// Starts at 4559, unlike the other ints, which start at 0. CopyTo carries the current
        /// value across.
        /// </summary>
        private int _value3DMax=4559;

        /// <summary>
        /// Explicitly false. CopyTo copies it together with the flash counters.
        /// </summary>
        private bool _isSimplyfy = false;


        private int curFlashIndex;
        private int curFlashTotal;

        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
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

        /// <summary>
        /// Starts at 60. It is declared here among the properties rather than with the other
        /// fields, and CopyTo still copies it.
        /// </summary>
        private int _friedFreuquance = 60;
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
        public List<double> ShiftClockList
        {
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }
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
        public List<int> HighNumberList
        {
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// 正扫
        /// </summary>
        public int PositiveScan
        {
            get { return _positiveScan; }
            set { _positiveScan = value; }
        }

        /// <summary>
        /// 负扫
        /// </summary>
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
        /// Exposes the live 512-byte buffer. Replacing it with a longer array affects CopyTo, which
        /// reads the target's length from the source.
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            set { _gameTable = value; }
        }
        /// <summary>
        /// The only setter in the class that checks its input. Out-of-range values are replaced
        /// with 2.8 rather than rejected, so no exception is raised.
        /// </summary>
        public float GammaValue
        {
            get { return _gammaValue; }
            set
            {
                // The test runs on the value times ten, truncated to an int. For example, 0.95
                // gives 9.5, truncated to 9, which is below 10, so 2.8 is stored. 1.0 gives 10 and
                // is kept. 4.05 gives 40.5, truncated to 40, and is kept as 4.05. 4.5 gives 45,
                // which is above 40, so 2.8 is stored.
                if (((int)(value * 10)) < 10 || ((int)(value * 10)) > 40)
                {
                    _gammaValue = 2.8f;
                }
                else
                {
                    // Stores the value unrounded. The truncation above is used only for the range
                    // test, not for the stored number.
                    _gammaValue = value;
                }


            }
        }
        /// <summary>
        /// Plain pass-through properties follow. They hold no ranges or checks, and CopyTo copies
        /// each of them one by one.
        /// </summary>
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
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }
        /// <summary>
        /// Returns the shared list object. After a CopyTo, edits through this property also show in
        /// the other instance.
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
        /// Returns the shared list object, which CopyTo also gives to the target.
        /// </summary>
        public List<String> BankPresetList
        {
            get { return _bankPresetList; }
            set { _bankPresetList = value; }
        }

        public String BankPresetStr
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
        public bool IsLowPower
        {
            get { return isLowPower; }
            set { isLowPower = value; }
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

        public int Value3D
        {
            get { return _value3D; }
            set { _value3D = value; }
        }

        /// <summary>
        /// A plain setter with no link to Value3D. Value3D is not limited by this maximum anywhere
        /// in this class.
        /// </summary>
        public int Value3DMax
        {
            get { return _value3DMax; }
            set { _value3DMax = value; }
        }

        public bool IsSimplyfy
        {
            get { return _isSimplyfy; }
            set { _isSimplyfy = value; }
        }

        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            set { curFlashIndex = value; }
        }

        /// <summary>
        /// CopyTo writes this property's backing field directly on the target, which has the same
        /// effect as using the setter.
        /// </summary>
        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            set { curFlashTotal = value; }
        }


        /// <summary>
        /// Returns false and changes nothing when obj is null or not an LS9929CData. Otherwise it
        /// overwrites the target's settings from this instance and returns true. An Array.Copy
        /// length mismatch raises an exception partway through, which leaves the target partly
        /// updated.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // A null target gives false rather than an exception.
            if (obj == null)
            {
                return false;
            }
            // A type check instead of a cast, so an object of the wrong type also gives false
            // rather than an InvalidCastException.
            if (!(obj is LS9929CData))
            {
                return false;
            }
            LS9929CData ls9929Data = (LS9929CData)obj;
            // These three copies write into the target's existing arrays using the source length.
            // For example, a 4096-byte source PmData and a default 2048-byte target make
            // Array.Copy throw.
            Array.Copy(PmData, ls9929Data.PmData, PmData.Length);
            Array.Copy(DmFirstData, ls9929Data.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, ls9929Data.DmSecondData, DmSecondData.Length);

            // Gives the target a new array of the source's length first, so this copy always fits.
            // The target's old array object is dropped rather than overwritten.
            ls9929Data.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, ls9929Data.DmThridData, DmThridData.Length);


            // The count comes from the target's array. A 512-byte target needs a source GameTable
            // of at least 512 bytes.
            Array.Copy(GameTable, 0, ls9929Data.GameTable, 0, ls9929Data.GameTable.Length);

            // The starting 512 is overwritten by both branches below.
            int lenReserveFun = 512;
            // Takes the shorter of the two lengths. For example, a 512-byte target and a 1024-byte
            // source copy 512 bytes. A 512-byte target and a 256-byte source copy 256 bytes, and
            // the target's remaining bytes keep their old values.
            if (ls9929Data.LS9929COEData.Length > this.LS9929COEData.Length)
            {
                lenReserveFun = this.LS9929COEData.Length;
            }
            else
            {
                lenReserveFun = ls9929Data.LS9929COEData.Length;
            }

            Array.Copy(LS9929COEData, 0, ls9929Data.LS9929COEData, 0, lenReserveFun);
            // Value-type settings are copied as independent values; later changes on either
            // instance do not affect the other.
            ls9929Data.BitsNum = BitsNum;
            ls9929Data.SubFrameNum = SubFrameNum;
            ls9929Data.Factor = Factor;
            ls9929Data.FrequenceDivsion = FrequenceDivsion;
            ls9929Data.SelectRowSwitch = SelectRowSwitch;
            ls9929Data.Select32Port = Select32Port;
            ls9929Data.FriedFreuquance = FriedFreuquance;
            ls9929Data.SystemClock = SystemClock;
            ls9929Data.ShiftClock = ShiftClock;
            // Assigns the list reference itself. From here on, the source and target share this
            // list and the other lists assigned the same way below.
            ls9929Data.ShiftClockList = ShiftClockList;
            ls9929Data.StarRefreshRate = StarRefreshRate;
            ls9929Data.StarRefreshRateList = StarRefreshRateList;
            ls9929Data.MaxRefreshRate = MaxRefreshRate;
            ls9929Data.MaxRefreshRateList = MaxRefreshRateList;
            ls9929Data.HighNumber = HighNumber;
            ls9929Data.HighNumberList = HighNumberList;
            ls9929Data.BrightnessEfficiency = BrightnessEfficiency;
            ls9929Data.ShiftLenth = ShiftLenth;
            ls9929Data.ScanType = this.ScanType;
            ls9929Data.GammaStartValue = GammaStartValue;
            ls9929Data.GammaMaxValue = GammaMaxValue;
            ls9929Data.GammaShift = GammaShift;
            // Goes through the range-checked setter. The source value already passed that setter
            // or is the default 2.8, so it arrives unchanged.
            ls9929Data.GammaValue = GammaValue;
            ls9929Data.ContrastValue = ContrastValue;
            ls9929Data.MaxBrightness = MaxBrightness;
            ls9929Data.RGBSQ = RGBSQ;
            ls9929Data.RedJumpOne = RedJumpOne;
            ls9929Data.RedJumpTwo= RedJumpTwo;
            ls9929Data.RedJumpThree = RedJumpThree;
            ls9929Data.RedJumpFour = RedJumpFour;
            ls9929Data.GreenJumpOne= GreenJumpOne;
            ls9929Data.GreenJumpTwo = GreenJumpTwo;
            ls9929Data.GreenJumpThree = GreenJumpThree;
            ls9929Data.GreenJumpFour = GreenJumpFour;
            ls9929Data.BlueJumpOne = BlueJumpOne;
            ls9929Data.BlueJumpTwo = BlueJumpTwo;
            ls9929Data.BlueJumpThree = BlueJumpThree;
            ls9929Data.BlueJumpFour = BlueJumpFour;
            ls9929Data.CompensateValue = CompensateValue;
            ls9929Data.MinWidth = MinWidth;
            ls9929Data.OEHiLevel = OEHiLevel;
            ls9929Data.OELoLevel = OELoLevel;
            ls9929Data.ClockPhase = ClockPhase;
            ls9929Data.ShadowZone = ShadowZone;
            ls9929Data.ShadowZeroVal0 = ShadowZeroVal0;
            ls9929Data.ShadowZeroVal1 = ShadowZeroVal1;
            ls9929Data.ShadowZeroVal2 = ShadowZeroVal2;
            ls9929Data.RowShadow = RowShadow;
            ls9929Data.LineCharge = LineCharge;
            ls9929Data.ShadowThree = ShadowThree;
            ls9929Data.ErrorBegin = ErrorBegin;
            ls9929Data.ModeValue = ModeValue;
            // Another shared-list assignment, as with ShiftClockList.
            ls9929Data.ModeList = ModeList;
            ls9929Data.IsLineShadowOK = IsLineShadowOK;
            ls9929Data.IsRowSwitch = IsRowSwitch;
            ls9929Data.FirstLineRed = FirstLineRed;
            ls9929Data.FirstLineGreen = FirstLineGreen;
            ls9929Data.FirstLineBlue = FirstLineBlue;
            ls9929Data.CurrentRed = CurrentRed;
            ls9929Data.CurrentGreen = CurrentGreen;
            ls9929Data.CurrentBlue = CurrentBlue;
            ls9929Data.RDataPhase = RDataPhase;
            ls9929Data.GDataPhase = GDataPhase;
            ls9929Data.BDataPhase = BDataPhase;
            ls9929Data.PositiveScan = PositiveScan;
            ls9929Data.NegetiveScan = NegetiveScan;
            ls9929Data.HighFrequenceStatus = HighFrequenceStatus;
            ls9929Data.Mode9739 = Mode9739;
            ls9929Data.PassThroughMode = PassThroughMode;
            ls9929Data.FixValue = FixValue;
            ls9929Data.ROScale = ROScale;

            ls9929Data.ColEliminateUpPointOne = ColEliminateUpPointOne;
            ls9929Data.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            ls9929Data.ColEliminateUpPointThree = ColEliminateUpPointThree;
            ls9929Data.ColUpVoltageOne = ColUpVoltageOne;
            ls9929Data.ColUpVoltageTwo = ColUpVoltageTwo;
            ls9929Data.ColUpVoltageThree = ColUpVoltageThree;
            ls9929Data.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            ls9929Data.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            ls9929Data.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            ls9929Data.ColUpDriveOne = ColUpDriveOne;
            ls9929Data.ColUpDriveTwo = ColUpDriveTwo;
            ls9929Data.ColUpDriveThree = ColUpDriveThree;
            ls9929Data.ModePinControlOne = ModePinControlOne;
            ls9929Data.ModePinControlTwo = ModePinControlTwo;
            ls9929Data.ModePinControlThree = ModePinControlThree;
            ls9929Data.RowEliminateModeOne = RowEliminateModeOne;
            ls9929Data.RowEliminateModeTwo = RowEliminateModeTwo;
            ls9929Data.RowEliminateModeThree = RowEliminateModeThree;
            ls9929Data.RowDownVoltagePointOne = RowDownVoltagePointOne;
            ls9929Data.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            ls9929Data.RowDownVoltagePointThree = RowDownVoltagePointThree;
            ls9929Data.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            ls9929Data.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            ls9929Data.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;
            ls9929Data.StartColorOne = StartColorOne;
            ls9929Data.StartColorTwo = StartColorTwo;
            ls9929Data.StartColorThree = StartColorThree;
            ls9929Data.StartColorFour = StartColorFour;
            ls9929Data.StartScanOne = StartScanOne;
            ls9929Data.StartScanTwo = StartScanTwo;
            ls9929Data.StartScanThree = StartScanThree;
            ls9929Data.StartScanFour = StartScanFour;
            ls9929Data.DutyRation = DutyRation;
            // Both DutyRationList and BankPresetList below become shared with the target.
            // BankPresetStr is an immutable string reference.
            ls9929Data.DutyRationList = DutyRationList;
            ls9929Data.RowMergeMode = RowMergeMode;
            ls9929Data.BankPreset = BankPreset;
            ls9929Data.BankPresetList = BankPresetList;
            ls9929Data.BankPresetStr = BankPresetStr;
            ls9929Data.RowBankVoltageRed = RowBankVoltageRed;
            ls9929Data.RowBankVoltageGreen = RowBankVoltageGreen;
            ls9929Data.RowBankVoltageBlue = RowBankVoltageBlue;
            ls9929Data.BackMode = BackMode;
            ls9929Data.LineClockPhase = LineClockPhase;
            ls9929Data.LineDutyCycle = LineDutyCycle;
            ls9929Data.LineOutPutDalay = LineOutPutDalay;
            ls9929Data.TotalNumber = TotalNumber;
            // Shared by reference, like the other lists.
            ls9929Data.LineDutyCycleList = LineDutyCycleList;
            ls9929Data.RowJiangPing = RowJiangPing;
            ls9929Data.IsLowPower = IsLowPower;

            ls9929Data.CurGrayIndex = CurGrayIndex;
            ls9929Data.CurGrayTotal = CurGrayTotal;
            ls9929Data.CurLeakageIndex = CurLeakageIndex;
            ls9929Data.CurLeakageTotal = CurLeakageTotal;
            ls9929Data.Value3D = Value3D;
            ls9929Data.Value3DMax = Value3DMax;

            ls9929Data.CurFlashIndex = CurFlashIndex;
            // Writes the target's private field directly. This is allowed because the code is
            // inside the same class, and the result is the same as assigning CurFlashTotal.
            ls9929Data.curFlashTotal = CurFlashTotal;
            ls9929Data.IsSimplyfy = IsSimplyfy;
            

            // Reached only after each copy and assignment above has completed without throwing.
            return true;
        }

        /// <summary>
        /// Returns a new LS9929CData carrying this instance's values. Its byte arrays are separate
        /// copies, but its lists are the same objects as this instance's.
        /// </summary>
        public object Clone()
        {
            // The fresh instance has default arrays: 2048 bytes for PM and DM, and 512 bytes each
            // for the gamma and COE tables. If this instance's PM or first two DM arrays were
            // replaced with longer ones, the CopyTo call throws. The same happens if its GameTable
            // was made shorter than 512 bytes.
            LS9929CData data = new LS9929CData();
            // The new object is non-null and of the right type, so CopyTo passes both of its
            // checks and fills it.
            if (CopyTo(data))
            {
                return data;
            }
            return null;
        }
    }
}
