/*
 * Holds one set of LS9918 settings: fixed-size byte buffers for PM data, three DM blocks, OE data
 * and a gamma table, plus many numeric, boolean and list values. Every property is a plain get/set
 * over a private field, with no range checks or side effects. CopyTo moves every property into
 * another instance: buffers are copied byte by byte into the target's own arrays, scalars are
 * assigned, and the four lists are assigned by reference. Clone builds a fresh instance with
 * default buffers and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// With binary serialization, all private fields are written, including the byte buffers and
    /// the lists, so a deserialized instance keeps the buffer sizes it was saved with.
    /// </summary>
    [Serializable]
    public class LS9918Data : ICloneable, ICopy
    {
        /// <summary>
        /// 0x0800 is 2048, the size given to the PM buffer and the three DM buffers when an
        /// instance is created. Because it is read in field initializers, the sizes are fixed per
        /// instance at construction.
        /// </summary>
        private static int DataLength = 0x0800;
        /// <summary>
        /// Size of the default gamma table. CopyTo copies as many bytes as the target's table
        /// holds, so a source table shorter than the target's makes Array.Copy throw.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// CopyTo copies this buffer's full length into the target's buffer, so the target's PM
        /// buffer must be at least as long or Array.Copy throws ArgumentException.
        /// </summary>
        private byte[] _pmData = new byte[DataLength];

        /// <summary>
        /// The three DM blocks follow the same rule as the PM buffer: each is copied at the
        /// source's length into the target's matching array.
        /// </summary>
        private byte[] _dmFirstData = new byte[DataLength];
        private byte[] _dmSecondData = new byte[DataLength];
        private byte[] _dmThridData = new byte[DataLength];

        /// <summary>
        /// 0x200 is 512 bytes. Unlike the other buffers, CopyTo copies only as many bytes as the
        /// shorter of the source and target arrays hold.
        /// </summary>
        private byte[] _ls9918OEData = new byte[0x200];

        /// <summary>
        /// PM芯片内部数据
        /// </summary>
        public byte[] PmData
        {
            // The getter hands out the live array, not a copy, so writes through it change this
            // instance. The setter accepts any array, including null or a different length, and
            // CopyTo then throws or copies a different count.
            get { return _pmData; }
            set { _pmData = value; }
        }

        /// <summary>
        /// DM第一块数据
        /// </summary>
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            set { _dmFirstData = value; }
        }

        /// <summary>
        /// DM第二块数据
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        /// <summary>
        /// DM第三块数据
        /// </summary>
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }


        /// <summary>
        /// LS9918芯片内部数据
        /// </summary>
        public byte[] LS9918OEData
        {
            get { return _ls9918OEData; }
            set { _ls9918OEData = value; }
        }


        #region LS9918B7的参数

        /// <summary>
        /// Defaults to 2, unlike most settings here, which start at 0.
        /// </summary>
        private int _nBitsNum = 2;

        /// <summary>
        /// 比特一组
        /// </summary>
        public int BitsNum
        {
            get { return _nBitsNum; }
            set { _nBitsNum = value; }
        }

        /// <summary>
        /// Defaults to 3; like all values here it is stored as given and only moved by CopyTo.
        /// </summary>
        private int _nSubFrameNum = 3;
        /// <summary>
        /// 子帧数
        /// </summary>
        public int SubFrameNum
        {
            get { return _nSubFrameNum; }
            set { _nSubFrameNum = value; }
        }

        /// <summary>
        /// 扩展系数(暂未使用该功能)
        /// </summary>
        private int _nFactor = 0;
        /// <summary>
        /// Carried over by CopyTo like the other values; nothing in this class reads it.
        /// </summary>
        public int Factor
        {
            get { return _nFactor; }
            set { _nFactor = value; }
        }


        /// <summary>
        /// 时钟芯片的分频源
        /// </summary>
        private int _frequenceDivsion = 0x00;

        /// <summary>
        /// 时钟芯片的分频源
        /// </summary>
        public int FrequenceDivsion
        {
            get { return _frequenceDivsion; }
            set { _frequenceDivsion = value; }
        }

        /// <summary>
        /// 帧率
        ///  默认60HZ
        /// </summary>
        private int _friedFreuquance = 60;

        /// <summary>
        /// 帧率
        ///  默认60HZ
        /// </summary>
        public int FriedFreuquance
        {
            // The 60 is only the starting value; the setter stores any int, including 0 or
            // negatives.
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        /// <summary>
        /// 系统时钟。当前选中的系统时钟
        /// </summary>
        private int _systemClock = 0;

        /// <summary>
        /// 系统时钟。当前选中的系统时钟
        /// </summary>
        public int SystemClock
        {
            get { return _systemClock; }
            set { _systemClock = value; }
        }

        /// <summary>
        /// 移位时钟
        /// </summary>
        private List<double> _shiftClockList = new List<double>();

        /// <summary>
        /// 移位时钟
        /// </summary>
        public List<double> ShiftClockList
        {
            // CopyTo assigns this list object itself to the target, so after a copy or a Clone
            // both instances hold the same list and an Add on either shows in both.
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }

        /// <summary>
        /// Stored apart from ShiftClockList; nothing in this class keeps this value among the
        /// list's entries.
        /// </summary>
        private double _shiftClock = 0;

        /// <summary>
        /// 移位时钟
        /// </summary>
        public double ShiftClock
        {
            // A double, so CopyTo moves it exactly with no rounding to int.
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }

        /// <summary>
        /// 起始刷新频率
        /// </summary>
        private int _starRefreshRate = 0;

        /// <summary>
        /// 起始刷新频率
        /// </summary>
        public int StarRefreshRate
        {
            get { return _starRefreshRate; }
            set { _starRefreshRate = value; }
        }

        /// <summary>
        /// 起始刷新频率列表
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();

        /// <summary>
        /// 起始刷新频率列表
        /// </summary>
        public List<int> StarRefreshRateList
        {
            // Shared by reference after CopyTo, like ShiftClockList.
            get { return _starRefreshRateList; }
            set { _starRefreshRateList = value; }
        }

        /// <summary>
        /// 最高刷新频率
        /// </summary>
        private int _maxRefreshRate = 0;

        /// <summary>
        /// 最高刷新频率
        /// </summary>
        public int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set { _maxRefreshRate = value; }
        }

        /// <summary>
        /// 最高刷新频率列表
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();

        /// <summary>
        /// 最高刷新频率列表
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            // Shared by reference after CopyTo, like ShiftClockList.
            get { return _maxRefreshRateList; }
            set { _maxRefreshRateList = value; }
        }

        /// <summary>
        /// 驱动倍数
        /// </summary>
        private int _highNumber = 0;

        /// <summary>
        /// 驱动倍数
        /// </summary>
        public int HighNumber
        {
            get { return _highNumber; }
            set { _highNumber = value; }
        }


        /// <summary>
        /// 驱动倍数列表
        /// </summary>
        private List<int> _highNumberList = new List<int>();

        /// <summary>
        /// 驱动倍数列表
        /// </summary>
        public List<int> HighNumberList
        {
            // Shared by reference after CopyTo, like ShiftClockList.
            get { return _highNumberList; }
            set { _highNumberList = value; }
        }

        /// <summary>
        /// DM输出有效时间/行时间
        /// </summary>
        private int _brightnessEfficiency = 0;

        /// <summary>
        /// DM输出有效时间/行时间
        /// </summary>
        public int BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set { _brightnessEfficiency = value; }
        }

        /// <summary>
        /// 数据有效和关闭时间
        /// </summary>
        private int _shiftLength = 0;

        /// <summary>
        /// 数据有效和关闭时间
        /// </summary>
        public int ShiftLenth
        {
            get { return _shiftLength; }
            set { _shiftLength = value; }
        }

        /// <summary>
        /// 拼接方式
        /// </summary>
        private int _scanType = 0;

        /// <summary>
        /// 拼接方式
        /// </summary>
        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// Gama起始值
        /// </summary>
        private int _gammaStartValue = 0;

        /// <summary>
        /// Gama起始值
        /// </summary>
        public int GammaStartValue
        {
            get { return _gammaStartValue; }
            set { _gammaStartValue = value; }
        }

        /// <summary>
        /// GammaMax
        /// </summary>
        private int _gammaMaxValue = 0;

        /// <summary>
        /// GammaMax
        /// </summary>
        public int GammaMaxValue
        {
            get { return _gammaMaxValue; }
            set { _gammaMaxValue = value; }
        }

        /// <summary>
        /// 移位位数
        /// </summary>
        private int _gammaShift = 0;
        public int GammaShift
        {
            get { return _gammaShift; }
            set { _gammaShift = value; }
        }

        /// <summary>
        /// Gama表
        /// </summary>
        private byte[] _gameTable = new byte[GamaDataLength];

        /// <summary>
        /// Gama表
        /// </summary>
        public byte[] GameTable
        {
            // Replacing the table with a shorter array breaks CopyTo into a default target,
            // because CopyTo reads as many bytes as the target table holds, 512 by default.
            get { return _gameTable; }
            set { _gameTable = value; }
        }

        /// <summary>
        /// 对比度
        /// </summary>
        private int _contrastValue = 0;

        /// <summary>
        /// 对比度
        /// </summary>
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        /// <summary>
        /// 最大亮度
        /// </summary>
        private int _maxBrightness = 0;

        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness
        {
            get { return _maxBrightness; }
            set { _maxBrightness = value; }
        }

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        private int _redJump = 0;

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        public int RedJump
        {
            get { return _redJump; }
            set { _redJump = value; }
        }

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        private int _greenJump = 0;

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        public int GreenJump
        {
            get { return _greenJump; }
            set { _greenJump = value; }
        }

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        private int _blueJump = 0;

        /// <summary>
        /// 通道交换(和DM芯片一样)
        /// </summary>
        public int BlueJump
        {
            get { return _blueJump; }
            set { _blueJump = value; }
        }

        /// <summary>
        /// DM输出补偿(和DM芯片一样)
        /// </summary>
        private double _compensateValue = 0;

        /// <summary>
        /// DM输出补偿(和DM芯片一样)
        /// </summary>
        public double CompensateValue
        {
            get { return _compensateValue; }
            set { _compensateValue = value; }
        }

        /// <summary>
        /// 最低灰度(单位1/64us)
        /// </summary>
        private int _minWidth = 0;

        /// <summary>
        /// 最低灰度(单位1/64us)
        /// </summary>
        public int MinWidth
        {
            // Per the unit in the comment, 64 stands for one microsecond and 32 for half; the
            // value is stored as an int without conversion.
            get { return _minWidth; }
            set { _minWidth = value; }
        }

        /// <summary>
        /// 时钟相位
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
        /// 影子区
        /// </summary>
        private int _shadowZone = 0;

        /// <summary>
        /// 影子区
        /// </summary>
        public int ShadowZone
        {
            get { return _shadowZone; }
            set { _shadowZone = value; }
        }

        /// <summary>
        /// 行影子区只读位(Row shadow area read bit)
        /// </summary>
        private int _rowShadow = 0;

        /// <summary>
        /// 行影子区只读位(Row shadow area read bit)
        /// </summary>
        public int RowShadow
        {
            get { return _rowShadow; }
            set { _rowShadow = value; }
        }

        /// <summary>
        /// 行充电值
        /// </summary>
        private int _lineCharge = 0;

        /// <summary>
        /// 行充电值
        /// </summary>
        public int LineCharge
        {
            get { return _lineCharge; }
            set { _lineCharge = value; }
        }

        /// <summary>
        /// 阴影值(0～127)
        /// </summary>
        private int _shadowThree = 0;

        /// <summary>
        /// 阴影值(0～127)
        /// </summary>
        public int ShadowThree
        {
            // The 0 to 127 range in the comment is not enforced here; the setter stores any int.
            get { return _shadowThree; }
            set { _shadowThree = value; }
        }

        /// <summary>
        /// 模式 
        /// </summary>
        private int _modeValue = 0;

        /// <summary>
        /// 模式 
        /// </summary>
        public int ModeValue
        {
            get { return _modeValue; }
            set { _modeValue = value; }
        }

        /// <summary>
        /// 模式列表
        /// </summary>
        private List<string> _modeList = new List<string>();

        /// <summary>
        /// 模式列表
        /// </summary>
        public List<string> ModeList
        {
            // Assigned by reference in CopyTo, so a source and its copy share one list of mode
            // strings.
            get { return _modeList; }
            set { _modeList = value; }
        }


        /// <summary>
        /// 影子区
        /// </summary>
        private bool _isLineShadowOK = false;

        /// <summary>
        /// 影子区
        /// </summary>
        public bool IsLineShadowOK
        {
            get { return _isLineShadowOK; }
            set { _isLineShadowOK = value; }
        }

        /// <summary>
        /// 扫描方式(交换行)
        /// </summary>
        private bool _isRowSwitch = false;

        /// <summary>
        /// 扫描方式(交换行)
        /// </summary>
        public bool IsRowSwitch
        {
            get { return _isRowSwitch; }
            set { _isRowSwitch = value; }
        }

        /// <summary>
        /// 扫描方式(交换行选中的值)
        /// </summary>
        private int _selectRowSwitch = 0;

        /// <summary>
        /// 扫描方式(交换行选中的值)
        /// </summary>
        public int SelectRowSwitch
        {
            get { return _selectRowSwitch; }
            set { _selectRowSwitch = value; }
        }

        /// <summary>
        /// 扫描方式(32口方式选中的值)
        /// </summary>
        private int _select32Port = 0;

        /// <summary>
        /// 扫描方式(32口方式选中的值)
        /// </summary>
        public int Select32Port
        {
            get { return _select32Port; }
            set { _select32Port = value; }
        }

        /// <summary>
        /// 从第几行开始
        /// </summary>
        private int _firstLine = 0;

        /// <summary>
        /// 从第几行开始
        /// </summary>
        public int FirstLine
        {
            get { return _firstLine; }
            set { _firstLine = value; }
        }

        /// <summary>
        /// 列数据相位
        /// </summary>
        private int _rDataPhase = 0;

        /// <summary>
        /// 列数据相位
        /// </summary>
        public int RDataPhase
        {
            get { return _rDataPhase; }
            set { _rDataPhase = value; }
        }

        /// <summary>
        /// 列数据相位
        /// </summary>
        private int _gDataPhase = 0;

        /// <summary>
        /// 列数据相位
        /// </summary>
        public int GDataPhase
        {
            get { return _gDataPhase; }
            set { _gDataPhase = value; }
        }

        /// <summary>
        /// 列数据相位
        /// </summary>
        private int _bDataPhase = 0;

        /// <summary>
        /// 列数据相位
        /// </summary>
        public int BDataPhase
        {
            get { return _bDataPhase; }
            set { _bDataPhase = value; }
        }

        #endregion

        #region ICopy 成员

        /// <summary>
        /// Returns false without touching anything when obj is null or not an LS9918Data; otherwise
        /// it copies every property into obj and returns true. A subclass instance also passes the
        /// type test.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is LS9918Data))
            {
                return false;
            }
            else
            {
                // From here on, writes go into the target's existing arrays where possible, so any
                // caller already holding those arrays sees the new bytes.
                LS9918Data cobj = (LS9918Data)obj;
                // Copies this.PmData.Length bytes: with both at the default 2048 this fills the
                // target exactly, and if the target buffer is shorter Array.Copy throws and leaves
                // the remaining fields of the target as they were.
                Array.Copy(this.PmData, cobj.PmData, this.PmData.Length);
                Array.Copy(this.DmFirstData, cobj.DmFirstData, this.DmFirstData.Length);
                Array.Copy(this.DmSecondData, cobj.DmSecondData, this.DmSecondData.Length);
                Array.Copy(this.DmThridData, cobj.DmThridData, this.DmThridData.Length);

                // The count comes from the target here, unlike the lines above: default 512 to 512
                // copies all bytes, while a 256-byte source into a 512-byte target throws.
                Array.Copy(this.GameTable, 0, cobj.GameTable, 0, cobj.GameTable.Length);
                // The 512 start value is always overwritten by one of the branches below, which
                // pick the shorter length.
                int min = 512;
                // Example: source 512 bytes and target 256 copies 256; source 256 and target 512
                // also copies 256, and the target's last 256 bytes keep their old values.
                if (cobj.LS9918OEData.Length > this.LS9918OEData.Length)
                {
                    min = this.LS9918OEData.Length;
                }
                else
                {
                    min = cobj.LS9918OEData.Length;
                }
                Array.Copy(this.LS9918OEData, 0, cobj.LS9918OEData, 0, min);
                // Plain value assignments; the setters have no side effects, so the order of these
                // lines does not change the result.
                cobj.BitsNum = this.BitsNum;
                cobj.SubFrameNum = this.SubFrameNum;
                cobj.Factor = this.Factor;
                cobj.FrequenceDivsion = this.FrequenceDivsion;
                cobj.SelectRowSwitch = this.SelectRowSwitch;

                cobj.Select32Port = this.Select32Port;
                
                cobj.FriedFreuquance = this.FriedFreuquance;
                cobj.SystemClock = this.SystemClock;
                cobj.ShiftClock = this.ShiftClock;
                // Reference assignment: the target now holds the same list object as the source,
                // and the target's previous list is dropped, not filled.
                cobj.ShiftClockList = this.ShiftClockList;

                cobj.StarRefreshRate = this.StarRefreshRate;
                cobj.StarRefreshRateList = this.StarRefreshRateList;

                cobj.MaxRefreshRate = this.MaxRefreshRate;
                cobj.MaxRefreshRateList = this.MaxRefreshRateList;

                cobj.HighNumber = this.HighNumber;
                cobj.HighNumberList = this.HighNumberList;

                cobj.BrightnessEfficiency = this.BrightnessEfficiency;
                cobj.ShiftLenth = this.ShiftLenth;
                cobj.ScanType = this.ScanType;
                cobj.GammaStartValue = this.GammaStartValue;
                cobj.GammaMaxValue = this.GammaMaxValue;
                cobj.GammaShift = this.GammaShift;

                cobj.ContrastValue = this.ContrastValue;

                cobj.MaxBrightness = this.MaxBrightness;

                cobj.RedJump = this.RedJump;

                cobj.GreenJump = this.GreenJump;

                cobj.BlueJump = this.BlueJump;

                cobj.CompensateValue = this.CompensateValue;

                cobj.MinWidth = this.MinWidth;

                cobj.ClockPhase = this.ClockPhase;

                cobj.ShadowZone = this.ShadowZone;

                cobj.RowShadow = this.RowShadow;

                cobj.LineCharge = this.LineCharge;

                cobj.ShadowThree = this.ShadowThree;

                cobj.ModeValue = this.ModeValue;
                // Same sharing as the other lists: later edits to ModeList on either instance show
                // in both.
                cobj.ModeList = this.ModeList;

                cobj.IsLineShadowOK = this.IsLineShadowOK;
                cobj.IsRowSwitch = this.IsRowSwitch;

                cobj.FirstLine = this.FirstLine;

                cobj.RDataPhase = this.RDataPhase;

                cobj.GDataPhase = this.GDataPhase;

                cobj.BDataPhase = this.BDataPhase;

                // Reached only after every buffer copy has succeeded, since any failed Array.Copy
                // throws before this point.
                return true;
            }
        }

        /// <summary>
        /// The result has its own byte buffers and scalar values but shares the four lists with
        /// this instance.
        /// </summary>
        public object Clone()
        {
            // The new instance starts with default buffer sizes, 2048 for PM and DM, 512 for gamma
            // and OE, so CopyTo throws if this instance's PM or DM buffers were replaced with
            // longer arrays or its gamma table with a shorter one.
            LS9918Data ls9918Data = new LS9918Data();
            // The argument is a new, non-null LS9918Data, so CopyTo either returns true or throws;
            // it does not return false here.
            if (this.CopyTo(ls9918Data))
            {
                return ls9918Data;
            }
            return null;

        }

        #endregion
    }
}
