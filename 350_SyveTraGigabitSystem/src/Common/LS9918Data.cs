/*
 * Holds one set of LS9918 parameters: four 2048-byte arrays, a 512-byte gamma table, a 512-byte OE
 * array, integer and double settings, two flags and five lists. Every property is a plain get/set
 * pair with no validation. CopyTo carries this instance into an existing LS9918Data. It fills that
 * target's own arrays in place, copies scalars by value and hands over the list references. Clone
 * builds a fresh instance and runs CopyTo on it, so both share the same length rules.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Marks the class for .NET runtime serialization, which stores the instance fields, arrays and
    /// lists included. The static DataLength and GamaDataLength are not stored with an instance.
    /// </summary>
    [Serializable]
    /// <summary>
    /// LS9918Data
    /// </summary>
    public class LS9918Data : System.ICloneable, ICopy
    {
        /// <summary>
        /// Sets the length of the four Pm/Dm arrays in each new instance. It is static and not
        /// readonly, so assigning it resizes only instances built afterwards. Earlier instances
        /// keep their size, and CopyTo from a longer source array into a shorter target throws.
        /// </summary>
        private static int DataLength = 2048;

        /// <summary>
        /// Sets the GameTable length for new instances. CopyTo copies GameTable using the target's
        /// length, so the source table must be at least that long.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// The property hands out and accepts the array itself, not a copy. Writes through PmData
        /// change this object, and setting an array of another length changes what CopyTo needs
        /// from its target.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];
        public byte[] PmData
        {
            get
            {
                return this._pmData;
            }
            set
            {
                this._pmData = value;
            }
        }

        /// <summary>
        /// Uses the same by-reference access as PmData. CopyTo copies this array into the target's
        /// DmFirstData using this array's length, so the target array must be at least as long.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        public byte[] DmFirstData
        {
            get
            {
                return this._dmFirstData;
            }
            set
            {
                this._dmFirstData = value;
            }
        }

        private byte[] _dmSecondData = new byte[DataLength];
        public byte[] DmSecondData
        {
            get
            {
                return this._dmSecondData;
            }
            set
            {
                this._dmSecondData = value;
            }
        }

        private byte[] _dmThridData = new byte[DataLength];
        public byte[] DmThridData
        {
            get
            {
                return this._dmThridData;
            }
            set
            {
                this._dmThridData = value;
            }
        }

        /// <summary>
        /// Sized by the literal 512, not by either static length. CopyTo tolerates a length
        /// mismatch for this array and for no other array.
        /// </summary>
        private byte[] _ls9918OEData = new byte[512];
        public byte[] LS9918OEData
        {
            get
            {
                return this._ls9918OEData;
            }
            set
            {
                this._ls9918OEData = value;
            }
        }
        /// <summary>
        /// A new instance starts with BitsNum 2, SubFrameNum 3 and FriedFreuquance 60. Most other
        /// numeric settings start at 0.
        /// </summary>
        private int _nBitsNum = 2;
        public int BitsNum
        {
            get
            {
                return this._nBitsNum;
            }
            set
            {
                this._nBitsNum = value;
            }
        }

        private int _nSubFrameNum = 3;
        public int SubFrameNum
        {
            get
            {
                return this._nSubFrameNum;
            }
            set
            {
                this._nSubFrameNum = value;
            }
        }


        private int _nFactor = 0;
        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }

        private int _frequenceDivsion = 0;
        /// <summary>
        /// 时钟频率
        /// </summary>
        public int FrequenceDivsion
        {
            get { return this._frequenceDivsion; }
            set { this._frequenceDivsion = value; }
        }

        /// <summary>
        /// 保存时的默认刷新率
        /// </summary>
        private int _friedFreuquance = 60;
        /// <summary>
        /// 保存时的默认刷新率
        /// </summary>
        public int FriedFreuquance
        {
            get
            {
                return this._friedFreuquance;
            }
            set
            {
                this._friedFreuquance = value;
            }
        }

        private int _systemClock = 0;
        /// <summary>
        /// 系统时钟
        /// </summary>
        public int SystemClock
        {
            get { return this._systemClock; }
            set { this._systemClock = value; }
        }


        /// <summary>
        /// ShiftClock, StarRefreshRate, MaxRefreshRate and HighNumber each sit beside a list with
        /// the same base name. Nothing in the class ties a scalar to an entry of its list. Each
        /// list starts empty and is replaced wholesale through its setter.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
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
        /// 移位时钟
        /// </summary>
        public double ShiftClock
        {
            get { return this._shiftClock; }
            set { this._shiftClock = value; }
        }


        private int _starRefreshRate = 0;
        /// <summary>
        /// 起始刷新率
        /// </summary>
        public int StarRefreshRate
        {
            get { return this._starRefreshRate; }
            set { this._starRefreshRate = value; }
        }

        private List<int> _starRefreshRateList = new List<int>();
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

        private int _maxRefreshRate = 0;
        /// <summary>
        /// 最大刷新率
        /// </summary>
        public int MaxRefreshRate
        {
            get
            {
                return this._maxRefreshRate;
            }
            set
            {
                this._maxRefreshRate = value;
            }
        }

        private List<int> _maxRefreshRateList = new List<int>();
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


        private int _highNumber = 0;
        /// <summary>
        /// High_number
        /// </summary>
        public int HighNumber
        {
            get
            {
                return this._highNumber;
            }
            set
            {
                this._highNumber = value;
            }
        }

        private List<int> _highNumberList = new List<int>();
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

        private int _brightnessEfficiency = 0;
        /// <summary>
        /// 亮度效率
        /// </summary>
        public int BrightnessEfficiency
        {
            get { return this._brightnessEfficiency; }
            set { this._brightnessEfficiency = value; }
        }

        private int _shiftLength = 0;
        /// <summary>
        /// 移位长度
        /// </summary>
        public int ShiftLenth
        {
            get
            {
                return this._shiftLength;
            }
            set
            {
                this._shiftLength = value;
            }
        }

        /// <summary>
        /// Stored as a plain int, not the ScanType enum that CabinetBaseInfo uses, so no conversion
        /// or range check happens here.
        /// </summary>
        private int _scanType = 0;
        public int ScanType
        {
            get
            {
                return this._scanType;
            }
            set
            {
                this._scanType = value;
            }
        }

        private int _gammaStartValue = 0;
        /// <summary>
        /// Gamma起始值
        /// </summary>
        public int GammaStartValue
        {
            get { return this._gammaStartValue; }
            set { this._gammaStartValue = value; }
        }

        private int _gammaMaxValue = 0;
        /// <summary>
        /// Gamma最大值
        /// </summary>
        public int GammaMaxValue
        {
            get { return this._gammaMaxValue; }
            set { this._gammaMaxValue = value; }
        }



        private int _gammaShift = 0;
        /// <summary>
        /// Gamma调整
        /// </summary>
        public int GammaShift
        {
            get { return this._gammaShift; }
            set { this._gammaShift = value; }
        }

        /// <summary>
        /// GamaTable
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];
        /// <summary>
        /// Returned and replaced by reference. If a source's table is shorter than the target's,
        /// CopyTo throws.
        /// </summary>
        public byte[] GameTable
        {
            get { return this._gameTable; }
            set { this._gameTable = value; }
        }

        private int _contrastValue = 0;
        /// <summary>
        /// 对比度
        /// </summary>
        public int ContrastValue
        {
            get { return this._contrastValue; }
            set { this._contrastValue = value; }
        }

        private int _maxBrightness = 0;
        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness
        {
            get { return this._maxBrightness; }
            set { this._maxBrightness = value; }
        }

        private int _redJump = 0;
        /// <summary>
        /// 红色跳点亮度
        /// </summary>
        public int RedJump
        {
            get { return this._redJump; }
            set { this._redJump = value; }
        }

        private int _greenJump = 0;
        /// <summary>
        /// 绿色跳点亮度
        /// </summary>
        public int GreenJump
        {
            get { return this._greenJump; }
            set { this._greenJump = value; }
        }


        private int _blueJump = 0;
        /// <summary>
        /// 蓝色跳点亮度
        /// </summary>
        public int BlueJump
        {
            get { return this._blueJump; }
            set { this._blueJump = value; }
        }

        private double _compensateValue = 0;
        public double CompensateValue
        {
            get { return this._compensateValue; }
            set { this._compensateValue = value; }
        }

        private int _minWidth = 0;
        /// <summary>
        /// 最小宽度
        /// </summary>
        public int MinWidth
        {
            get { return this._minWidth; }
            set { this._minWidth = value; }
        }

        private int _clockPhase = 0;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClockPhase
        {
            get { return this._clockPhase; }
            set { this._clockPhase = value; }
        }

        private int _shadowZone = 0;
        /// <summary>
        /// 阴影区双色时间
        /// </summary>
        public int ShadowZone
        {
            get { return this._shadowZone; }
            set { this._shadowZone = value; }
        }

        private int _rowShadow = 0;
        /// <summary>
        /// 行阴影
        /// </summary>
        public int RowShadow
        {
            get { return this._rowShadow; }
            set { this._rowShadow = value; }
        }

        private int _lineCharge = 0;
        /// <summary>
        /// 行充电
        /// </summary>
        public int LineCharge
        {
            get { return this._lineCharge; }
            set { this._lineCharge = value; }
        }

        private int _shadowThree = 0;
        /// <summary>
        /// 消阴影3
        /// </summary>
        public int ShadowThree
        {
            get { return this._shadowThree; }
            set { this._shadowThree = value; }
        }

        /// <summary>
        /// Nothing here checks that ModeValue indexes into ModeList.
        /// </summary>
        private int _modeValue = 0;
        public int ModeValue
        {
            get { return this._modeValue; }
            set { this._modeValue = value; }
        }
        private List<string> _modeList = new List<string>();
        public List<string> ModeList
        {
            get { return _modeList; }
            set { _modeList = value; }
        }


        private bool _isLineShadowOK = false;
        /// <summary>
        /// 是否开关行阴影
        /// </summary>
        public bool IsLineShadowOK
        {
            get { return this._isLineShadowOK; }
            set { this._isLineShadowOK = value; }
        }

        /// <summary>
        /// IsRowSwitch and SelectRowSwitch are stored separately. Setting IsRowSwitch to false
        /// leaves SelectRowSwitch unchanged.
        /// </summary>
        private bool _isRowSwitch = false;
        /// <summary>
        /// 使能行译码
        ///</summary>
        public bool IsRowSwitch
        {
            get { return this._isRowSwitch; }
            set { this._isRowSwitch = value; }
        }

        private int _selectRowSwitch = 0;
        /// <summary>
        /// 使能行译码选择
        /// </summary>
        public int SelectRowSwitch
        {
            get { return this._selectRowSwitch; }
            set { this._selectRowSwitch = value; }
        }

        private int _select32Port = 0;
        /// <summary>
        /// 32位接口（9799-SD16，LS9795-32译码）
        /// </summary>
        public int Select32Port
        {
            get { return this._select32Port; }
            set { this._select32Port = value; }
        }

        private int _firstLine = 0;
        /// <summary>
        /// 第一行内容(8行通信)
        /// </summary>
        public int FirstLine
        {
            get { return this._firstLine; }
            set { this._firstLine = value; }
        }


        private int _rDataPhase = 0;
        /// <summary>
        /// 红数据相位
        /// </summary>
        public int RDataPhase
        {
            get { return this._rDataPhase; }
            set { this._rDataPhase = value; }
        }

        private int _gDataPhase = 0;
        /// <summary>
        /// 绿数据相位
        /// </summary>
        public int GDataPhase
        {
            get { return this._gDataPhase; }
            set { this._gDataPhase = value; }
        }

        private int _bDataPhase = 0;
        /// <summary>
        /// 篮数据相位
        /// </summary>
        public int BDataPhase
        {
            get { return this._bDataPhase; }
            set { this._bDataPhase = value; }
        }

        /// <summary>
        /// Returns false when obj is null or is not an LS9918Data, and leaves the target untouched;
        /// a subclass instance passes the is test. On success the target keeps its own array
        /// objects with their contents overwritten. Its lists, however, become the same list
        /// objects as this instance's. If an Array.Copy throws, the arrays copied before it stay
        /// updated and no scalar is copied.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is LS9918Data))
            {
                return false;
            }

            LS9918Data ls9918Data = (LS9918Data)obj;
            // Each of these four copies uses this instance's array length, so the target array
            // must be at least as long. For example, 2048 bytes into a 2048-byte target works, but
            // 2048 bytes into a 1024-byte replacement throws ArgumentException.
            Array.Copy(PmData, ls9918Data.PmData, PmData.Length);
            Array.Copy(DmFirstData, ls9918Data.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, ls9918Data.DmSecondData, DmSecondData.Length);
            Array.Copy(DmThridData, ls9918Data.DmThridData, DmThridData.Length);
            // Here the length comes from the target instead. A 512-byte target needs at least 512
            // source bytes, and any source bytes past the target's length are left out.
            Array.Copy(GameTable, 0, ls9918Data.GameTable, 0, ls9918Data.GameTable.Length);
            // Copies the shorter of the two OE lengths, so mismatched arrays do not throw; the
            // starting 512 is always overwritten. With a 512-byte source and a 256-byte target,
            // 256 bytes are copied. With a 512-byte source and a 1024-byte target, 512 bytes are
            // copied and target bytes from 512 onward keep their old values.
            int nCount = 512;
            if (ls9918Data.LS9918OEData.Length > LS9918OEData.Length)
            {
                nCount = LS9918OEData.Length;
            }
            else
            {
                nCount = ls9918Data.LS9918OEData.Length;
            }
            Array.Copy(LS9918OEData, 0, ls9918Data.LS9918OEData, 0, nCount);
            // Value-type settings are copied directly, so later changes on either object stay
            // independent.
            ls9918Data.BitsNum = BitsNum;
            ls9918Data.SubFrameNum = SubFrameNum;
            ls9918Data.Factor = Factor;
            ls9918Data.FrequenceDivsion = FrequenceDivsion;
            ls9918Data.SelectRowSwitch = SelectRowSwitch;
            ls9918Data.Select32Port = Select32Port;
            ls9918Data.FriedFreuquance = FriedFreuquance;
            ls9918Data.SystemClock = SystemClock;
            ls9918Data.ShiftClock = ShiftClock;
            // Assigns the list reference, not its items. After CopyTo both objects share one list,
            // so adding to ShiftClockList on either side shows up on the other. The same holds for
            // the other four lists assigned below.
            ls9918Data.ShiftClockList = ShiftClockList;
            ls9918Data.StarRefreshRate = StarRefreshRate;
            ls9918Data.StarRefreshRateList = StarRefreshRateList;
            ls9918Data.MaxRefreshRate = MaxRefreshRate;
            ls9918Data.MaxRefreshRateList = MaxRefreshRateList;
            ls9918Data.HighNumber = HighNumber;
            ls9918Data.HighNumberList = HighNumberList;
            ls9918Data.BrightnessEfficiency = BrightnessEfficiency;
            ls9918Data.ShiftLenth = ShiftLenth;
            ls9918Data.ScanType = this.ScanType;
            ls9918Data.GammaStartValue = GammaStartValue;
            ls9918Data.GammaMaxValue = GammaMaxValue;
            ls9918Data.GammaShift = GammaShift;
            ls9918Data.ContrastValue = ContrastValue;
            ls9918Data.MaxBrightness = MaxBrightness;
            ls9918Data.RedJump = RedJump;
            ls9918Data.GreenJump = GreenJump;
            ls9918Data.BlueJump = BlueJump;
            ls9918Data.CompensateValue = CompensateValue;
            ls9918Data.MinWidth = MinWidth;
            ls9918Data.ClockPhase = ClockPhase;
            ls9918Data.ShadowZone = ShadowZone;
            ls9918Data.RowShadow = RowShadow;
            ls9918Data.LineCharge = LineCharge;
            ls9918Data.ShadowThree = ShadowThree;
            ls9918Data.ModeValue = ModeValue;
            ls9918Data.ModeList = ModeList;
            ls9918Data.IsLineShadowOK = IsLineShadowOK;
            ls9918Data.IsRowSwitch = IsRowSwitch;
            ls9918Data.FirstLine = FirstLine;
            ls9918Data.RDataPhase = RDataPhase;
            ls9918Data.GDataPhase = GDataPhase;
            ls9918Data.BDataPhase = BDataPhase;
            return true;
        }

        /// <summary>
        /// The fresh instance has default-sized arrays. Cloning therefore needs this instance's
        /// four Pm/Dm arrays to be no longer than DataLength and its GameTable to be at least
        /// GamaDataLength long; otherwise Array.Copy throws. The clone shares this instance's
        /// lists, just as a CopyTo target does.
        /// </summary>
        public object Clone()
        {
            LS9918Data ls9918Data = new LS9918Data();
            if (CopyTo(ls9918Data))
            {
                return ls9918Data;
            }

            return null;
        }
    }
}
