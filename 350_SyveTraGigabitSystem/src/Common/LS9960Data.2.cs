/*
 * Holds one full set of settings for an LS9960 chip: five 2048-byte data blocks, a 512-byte gamma
 * table, a 32-byte scan line array, a list of shift clocks, and many integer, floating-point, flag
 * and string values, each behind a plain get/set property. Nothing is validated or computed; each
 * setter stores exactly what it is given, and arrays and the list are stored by reference. CopyTo
 * moves every value onto another instance, writing byte blocks into the target's existing arrays.
 * Clone builds a fresh instance with the field defaults and fills it through CopyTo. Because
 * arrays are copied into the target's buffers, any array a caller sets must fit the target's
 * buffer, or the copy throws part way.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LS9960 芯片信息数据
    /// </summary>
    [Serializable]
    public class LS9960Data : ICloneable, ICopy
    {

        #region static 成员
        /// <summary>
        /// pm,dmfirst，dmsecond 数据长度
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// 伽玛数据长度
        /// </summary>
        private static int GamaDataLength = 512;

        #endregion

        #region 私有成员

        /// <summary>
        /// Each of the five blocks starts as 2048 zero bytes, sized from DataLength. A new instance
        /// owns its own arrays, and CopyTo later writes into them rather than replacing them.
        /// </summary>
        private byte[] _pmData = new byte[LS9960Data.DataLength];
        private byte[] _dmFirstData = new byte[LS9960Data.DataLength];
        private byte[] _dmSecondData = new byte[LS9960Data.DataLength];
        private byte[] _dmThridData = new byte[LS9960Data.DataLength];
        private byte[] _wspData = new byte[LS9960Data.DataLength];
        /// <summary>
        /// The non-zero defaults are 60 here, 100 for the clock, 10 for both eliminations, 1
        /// connected unit, a gamma step of 1, a gamma of 2.8 and table mode 2. A freshly
        /// constructed instance, including the one Clone creates, holds these until CopyTo
        /// overwrites them.
        /// </summary>
        private int _friedFreuquance = 60;
        private int _scanType = 0;
        private int _clkAndPhaseClock = 100;
        private int _maxFreshRate = 0;
        private int _minFreshRate = 0;
        private int _minGamaValue = 0;
        private int _maxGamaValue = 0;
        /// <summary>
        /// Sized from GamaDataLength, 512 bytes. CopyTo copies exactly the target's table length
        /// out of the source table.
        /// </summary>
        private byte[] _gameTable = new byte[LS9960Data.GamaDataLength];
        private int _contrastValue = 0;
        private double _birghtEfficty = 0;
        private int _connnectUnitCount = 1;
        private int _unitIcCount = 0;
        /// <summary>
        /// Starts as an empty string, not null, so copying a default instance also yields an empty
        /// string.
        /// </summary>
        private string _iCNumberOrder = string.Empty;
        private int _redJump = 0;
        private int _greenJump = 0;
        private int _blueJump = 0;
        private int _redCurrentValue = 0;
        private int _greenCurrentValue = 0;
        private int _blueCurrentValue = 0;
        private int _clokPhase = 0;
        private int _rowElimination = 10;
        private int _colElimination = 10;
        /// <summary>
        /// Starts as an empty list rather than null, though CopyTo still passes a null list on as
        /// null.
        /// </summary>
        private List<double> _shiftClockList = new List<double>();
        private double _shiftClock = 0;
        /// <summary>
        /// Holds 32 bytes by default. Unlike the other arrays, CopyTo skips this one when the
        /// source's array is null.
        /// </summary>
        private byte[] _scanLineArray = new byte[32];
        private bool _isSelfMode = false;

        /// <summary>
        /// Width and height have no initializer, so both start at 0.
        /// </summary>
        private int _MoudleWeidth;

        private int _moudleHeight;

        private int _brightMaxValue = 0;
        private int _rgbSQ = 0;
        private int _redColPhase = 0;
        private int _greenColPhase = 0;
        private int _blueColPhase = 0;
        private int _ConpensationValue = 0;

        private int _scanNum = 0;
        private int _gammaStepupLength = 1;
        /// <summary>
        /// This is a float, unlike the double BirghtEfficty and ShiftClock, and CopyTo passes it on
        /// unchanged.
        /// </summary>
        private float _gammaModulus = 2.8f;
        private int _rgbSeq = 0;
        private int _FirstDarkertoeliminateR = 0;
        private int _FirstDarkertoeliminateG = 0;
        private int _FirstDarkertoeliminateB = 0;
        private int _vol_blkl = 0;
        private int _mode_blkl = 0;

        private int _minPulseR = 0;
        private int _minPulseG = 0;
        private int _minPulseB = 0;

        private int _blkIC = 0;
        private int _colBankingMode = 0;
        private int _pllMode = 0;
        private int _nVersion = 0;
        private int _tableMode = 2;
        private int _cutTime = 0;
        private int _lowPower = 0;
        private int _preVoltageRed = 0;
        private int _preVoltageGreen = 0;
        private int _preVoltageBlue = 0;

        private int _pre96Port = 0;


        #endregion

        #region 构造

        /// <summary>
        /// The constructor does nothing itself. Every starting value comes from the field
        /// initializers, which run before this body.
        /// </summary>
        public LS9960Data()
        {

        }

        #endregion

        #region Public 属性
        /// <summary>
        /// PM数据
        /// </summary>
        public byte[] PmData
        {
            get { return _pmData; }
            // The given array is stored as is, with no length check. CopyTo copies
            // this.PmData.Length bytes into the target's block, so an array longer than the
            // target's 2048 bytes makes that copy throw.
            set { _pmData = value; }
        }

        /// <summary>
        /// 首分段dmdata数据
        /// </summary>
        public byte[] DmFirstData
        {
            get { return _dmFirstData; }
            // Follows the same rule as PmData: CopyTo copies this array's full length, so the
            // target's block must be at least as long.
            set { _dmFirstData = value; }
        }

        /// <summary>
        /// 第二分段Dmdata数据
        /// </summary>
        public byte[] DmSecondData
        {
            get { return _dmSecondData; }
            set { _dmSecondData = value; }
        }

        /// <summary>
        /// 第3分段Dmdata数据
        /// </summary>
        public byte[] DmThridData
        {
            get { return _dmThridData; }
            set { _dmThridData = value; }
        }

        /// <summary>
        /// wsp数据
        /// </summary>
        public byte[] WspData
        {
            // The WSP block follows the same copy rule as the PM and DM blocks, using the source
            // length.
            get { return _wspData; }
            set { _wspData = value; }
        }

        /// <summary>
        /// 刷新频率 
        /// </summary>
        public int FriedFreuquance
        {
            get { return _friedFreuquance; }
            set { _friedFreuquance = value; }
        }

        /// <summary>
        /// 扫描模式
        /// </summary>
        public int ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 时钟与相位时钟
        /// </summary>
        public int ClkAndPhaseClock
        {
            get { return _clkAndPhaseClock; }
            set { _clkAndPhaseClock = value; }
        }

        /// <summary>
        /// 刷新频率
        /// </summary>
        public int MaxFreshRate
        {
            get { return _maxFreshRate; }
            set { _maxFreshRate = value; }
        }
        /// <summary>
        /// Nothing ties MinFreshRate to MaxFreshRate. Both are stored and copied exactly as given.
        /// </summary>
        public int MinFreshRate
        {
            get { return _minFreshRate; }
            set { _minFreshRate = value; }
        }

        /// <summary>
        /// 亮度校正最小数据值（GammaData的最小值）
        /// </summary>
        public int MinGamaValue
        {
            // Like the refresh-rate pair, the minimum and maximum gamma values are not checked
            // against each other or against the bytes of GameTable.
            get { return _minGamaValue; }
            set { _minGamaValue = value; }
        }

        /// <summary>
        /// 亮度校正最大数据值（GammaData的最大值）
        /// </summary>
        public int MaxGamaValue
        {
            get { return _maxGamaValue; }
            set { _maxGamaValue = value; }
        }

        /// <summary>
        /// 亮度校正计算公式
        /// </summary>
        public byte[] GameTable
        {
            get { return _gameTable; }
            // The table is stored by reference with no length check. CopyTo copies the target's
            // table length out of this array, so this array must be at least as long as the
            // target's table.
            set { _gameTable = value; }
        }

        /// <summary>
        /// 对比度校正值
        /// </summary>
        public int ContrastValue
        {
            get { return _contrastValue; }
            set { _contrastValue = value; }
        }

        /// <summary>
        /// 亮度校正因子
        /// </summary>
        public double BirghtEfficty
        {
            get { return _birghtEfficty; }
            set { _birghtEfficty = value; }
        }

        /// <summary>
        /// 连接单元板个数（列数）
        /// </summary>
        public int ConnnectUnitCount
        {
            get { return _connnectUnitCount; }
            // Starts at 1 rather than 0. Any value, including 0 or a negative, is stored
            // unchecked.
            set { _connnectUnitCount = value; }
        }

        /// <summary>
        /// 单元板IC个数
        /// </summary>
        public int UnitIcCount
        {
            get { return _unitIcCount; }
            set { _unitIcCount = value; }
        }

        /// <summary>
        /// IC级联中的排列顺序（串联） “带编号”
        /// </summary>
        public string ICNumberOrder
        {
            get { return _iCNumberOrder; }
            // Null is accepted and passes through CopyTo as null. The same string instance is
            // shared between copies, which causes no trouble because .NET strings cannot change.
            set { _iCNumberOrder = value; }
        }

        /// <summary>
        /// 红色跳变点
        /// </summary>
        public int RedJump
        {
            get { return _redJump; }
            set { _redJump = value; }
        }

        /// <summary>
        /// 绿色跳变点
        /// </summary>
        public int GreenJump
        {
            get { return _greenJump; }
            set { _greenJump = value; }
        }

        /// <summary>
        /// 蓝色跳变点
        /// </summary>
        public int BlueJump
        {
            get { return _blueJump; }
            set { _blueJump = value; }
        }

        /// <summary>
        /// 红色输出电流
        /// </summary>
        public int RedCurrentValue
        {
            get { return _redCurrentValue; }
            set { _redCurrentValue = value; }
        }

        /// <summary>
        /// 绿色输出电流
        /// </summary>
        public int GreenCurrentValue
        {
            get { return _greenCurrentValue; }
            set { _greenCurrentValue = value; }
        }

        /// <summary>
        /// 蓝色输出电流
        /// </summary>
        public int BlueCurrentValue
        {
            get { return _blueCurrentValue; }
            set { _blueCurrentValue = value; }
        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        public int ClokPhase
        {
            get { return _clokPhase; }
            set { _clokPhase = value; }
        }

        public int RowElimination
        {
            get { return _rowElimination; }
            set { _rowElimination = value; }
        }

        /// <summary>
        /// 列等灰消隐
        /// </summary>
        public int ColElimination
        {
            get { return _colElimination; }
            set { _colElimination = value; }
        }

        /// <summary>
        /// 移位时钟集合
        /// </summary>
        public List<double> ShiftClockList
        {
            // A list set here stays shared with whoever passed it in; any instance it is later
            // copied to receives its own copy.
            get { return _shiftClockList; }
            set { _shiftClockList = value; }
        }

        /// <summary>
        /// 移位时钟（实际值）
        /// </summary>
        /// <value>The shift clock.</value>
        public double ShiftClock
        {
            get { return _shiftClock; }
            set { _shiftClock = value; }
        }
        /// <summary>
        /// 扫描线路
        /// </summary>
        public byte[] ScanLineArray
        {
            get { return _scanLineArray; }
            // Null is allowed here as a copy source, because CopyTo then skips the scan lines. A
            // non-null array must fit the target's array, which holds 32 bytes by default.
            set { _scanLineArray = value; }
        }

        /// <summary>
        /// 自运行模式
        /// </summary>
        public bool IsSelfMode
        {
            get { return _isSelfMode; }
            set { _isSelfMode = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public int MoudleWeidth
        {
            get { return _MoudleWeidth; }
            set { _MoudleWeidth = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public int MoudleHeight
        {
            get { return _moudleHeight; }
            set { _moudleHeight = value; }
        }

        /// <summary>
        /// 亮度极大值
        /// </summary>
        public int BrightMaxValue
        {
            get { return _brightMaxValue; }
            set { _brightMaxValue = value; }
        }
        /// <summary>
        /// rgb顺序0：r,1:g2:b 3:b,4:g,5:r
        /// </summary>
        public int RGBSQ
        {
            get { return _rgbSQ; }
            // This and RgbSeq are separate fields with separate number codes. CopyTo copies both,
            // and nothing here keeps one in step with the other.
            set { _rgbSQ = value; }
        }
        /// <summary>
        /// ROW 上升相位
        /// </summary>
        public int RedColPhase
        {
            get { return _redColPhase; }
            set { _redColPhase = value; }
        }
        /// <summary>
        /// RGC下降相位
        /// </summary>
        public int GreenColPhase
        {
            get { return _greenColPhase; }
            set { _greenColPhase = value; }
        }
        /// <summary>
        /// ATB下降相位
        /// </summary>
        public int BlueColPhase
        {
            get { return _blueColPhase; }
            set { _blueColPhase = value; }
        }
        /// <summary>
        /// 补偿算法值
        /// </summary>
        public int ConpensationValue
        {
            get { return _ConpensationValue; }
            set { _ConpensationValue = value; }
        }
        /// <summary>
        /// 扫描数目
        /// </summary>
        public int ScanNum
        {
            get { return _scanNum; }
            set { _scanNum = value; }
        }

        /// <summary>
        /// 伽玛增量精度
        /// </summary>
        public int GammaStepupLength
        {
            get { return _gammaStepupLength; }
            set { _gammaStepupLength = value; }
        }

        /// <summary>
        /// 伽玛数值
        /// </summary>
        public float GammaModulus
        {
            get { return _gammaModulus; }
            set { _gammaModulus = value; }
        }

        /// <summary>
        /// 0:RGB;1:GRB;2:RBG;3:BGR顺序
        /// </summary>
        public int RgbSeq
        {
            get { return _rgbSeq; }
            set { _rgbSeq = value; }
        }

        /// <summary>
        /// 抗极暗点
        /// </summary>
        public int FirstDarkertoeliminateR
        {
            get { return _FirstDarkertoeliminateR; }
            set { _FirstDarkertoeliminateR = value; }
        }
        public int FirstDarkertoeliminateG
        {
            get { return _FirstDarkertoeliminateG; }
            set { _FirstDarkertoeliminateG = value; }
        }
        public int FirstDarkertoeliminateB
        {
            get { return _FirstDarkertoeliminateB; }
            set { _FirstDarkertoeliminateB = value; }
        }

        /// <summary>
        /// 预消隐电压
        /// </summary>
        public int Vol_blkl
        {
            get { return _vol_blkl; }
            set { _vol_blkl = value; }
        }

        /// <summary>
        /// 预消隐时间
        /// </summary>
        public int Mode_blkl
        {
            get { return _mode_blkl; }
            set { _mode_blkl = value; }
        }

        /// <summary>
        /// 最低启动灰度R(pulse_rc)
        /// </summary>
        public int MinPulseR
        {
            get { return _minPulseR; }
            set { _minPulseR = value; }
        }
        public int MinPulseG
        {
            get { return _minPulseG; }
            set { _minPulseG = value; }
        }
        public int MinPulseB
        {
            get { return _minPulseB; }
            set { _minPulseB = value; }
        }
        /// <summary>
        /// 黑场IC数
        /// </summary>
        public int BlkIC
        {
            get { return _blkIC; }
            set { _blkIC = value; }
        }
        /// <summary>
        /// 列分段模式
        /// </summary>
        public int ColBankingMode
        {
            get { return _colBankingMode; }
            set { _colBankingMode = value; }
        }
        /// <summary>
        /// 锁相模式
        /// </summary>
        public int PllMode
        {
            get { return _pllMode; }
            set { _pllMode = value; }
        }
        /// <summary>
        /// 芯片版本
        /// </summary>
        public int NVersion
        {
            get { return _nVersion; }
            set { _nVersion = value; }
        }
        /// <summary>
        /// 查询表模式
        /// </summary>
        public int TableMode
        {
            get { return _tableMode; }
            set { _tableMode = value; }
        }
        /// <summary>
        /// 行消隐切换时间
        /// </summary>
        public int CutTime
        {
            get { return _cutTime; }
            set { _cutTime = value; }
        }
        /// <summary>
        /// 低功耗模式
        /// </summary>
        public int LowPower
        {
            get { return _lowPower; }
            set { _lowPower = value; }
        }

        /// <summary>
        /// R消隐电压
        /// </summary>
        public int PreVoltageRed
        {
            get { return _preVoltageRed; }
            set { _preVoltageRed = value; }
        }
        /// <summary>
        /// G消隐电压
        /// </summary>
        public int PreVoltageGreen
        {
            get { return _preVoltageGreen; }
            set { _preVoltageGreen = value; }
        }
        /// <summary>
        /// B消隐电压
        /// </summary>
        public int PreVoltageBlue
        {
            get { return _preVoltageBlue; }
            set { _preVoltageBlue = value; }
        }

        /// <summary>
        /// 96Poet
        /// </summary>
        public int Pre96Port
        {
            get { return _pre96Port; }
            set { _pre96Port = value; }
        }

        #endregion

        #region ICopy 成员
        /// <summary>
        /// Copies every setting of this instance onto another LS9960Data and returns true. It
        /// returns false, and changes nothing, when the target is null or of another type. Byte
        /// blocks are copied into the target's existing arrays. Scalars and the string are
        /// assigned, and the shift clock list is copied into a new list.
        /// </summary>
        public bool CopyTo(object obj)
        {
            //判断是否为空
            if (obj == null)
            {
                // A null target returns false before anything is touched, so the caller's object
                // is left as it was.
                return false;
            }

            //判断类型是否匹配
            if (!(obj is LS9960Data))
            {
                // A target of another type also returns false untouched. A subclass of LS9960Data
                // passes the is test and is filled like the base type.
                return false;
            }

            // The cast cannot fail here, because the is test above has already accepted the
            // object.
            LS9960Data ls9960 = (LS9960Data)obj;
            //数据拷贝
            Array.Copy(this.PmData, ls9960.PmData, this.PmData.Length);
            Array.Copy(this.DmFirstData, ls9960.DmFirstData, this.DmFirstData.Length);
            Array.Copy(this.DmSecondData, ls9960.DmSecondData, this.DmSecondData.Length);
            Array.Copy(this.DmThridData, ls9960.DmThridData, this.DmThridData.Length);
            Array.Copy(this.WspData, ls9960.WspData, this.WspData.Length);
            ls9960.BirghtEfficty = this.BirghtEfficty;
            ls9960.BlueCurrentValue = this.BlueCurrentValue;
            ls9960.BlueJump = this.BlueJump;
            ls9960.ClkAndPhaseClock = this.ClkAndPhaseClock;
            ls9960.ClokPhase = this.ClokPhase;
            ls9960.ColElimination = this.ColElimination;
            ls9960.ConnnectUnitCount = this.ConnnectUnitCount;
            ls9960.ContrastValue = this.ContrastValue;
            // Here the count is the target table's length, the reverse of the blocks above. A
            // 512-byte target needs a source of at least 512 bytes and throws otherwise. A longer
            // source contributes only its first 512 bytes, and the rest are dropped.
            Array.Copy(this.GameTable, 0, ls9960.GameTable, 0, ls9960.GameTable.Length);
            ls9960.GreenCurrentValue = this.GreenCurrentValue;
            ls9960.GreenJump = this.GreenJump;
            ls9960.ICNumberOrder = this.ICNumberOrder;
            ls9960.MaxFreshRate = this.MaxFreshRate;
            ls9960.MaxGamaValue = this.MaxGamaValue;
            ls9960.MinFreshRate = this.MinFreshRate;
            ls9960.MinGamaValue = this.MinGamaValue;
            ls9960.RedCurrentValue = this.RedCurrentValue;
            ls9960.RedJump = this.RedJump;
            ls9960.RowElimination = this.RowElimination;
            ls9960.ScanType= this.ScanType;
            ls9960.UnitIcCount = this.UnitIcCount;
            // The list is copied into a new List<double>, so adding or removing a shift clock on
            // one instance is not seen by the other, like the byte arrays above, which are copied
            // element by element.
            ls9960.ShiftClockList = this.ShiftClockList == null ? null : new List<double>(this.ShiftClockList);
            // ShiftClock is copied on its own, apart from the list, and nothing here derives one
            // from the other.
            ls9960.ShiftClock = this.ShiftClock;

            ls9960.RedColPhase = this.RedColPhase;
            ls9960.GreenColPhase = this.GreenColPhase;
            ls9960.BlueColPhase = this.BlueColPhase;
            ls9960.RGBSQ = this.RGBSQ;
            ls9960.BrightMaxValue = this.BrightMaxValue;
            ls9960.ConpensationValue = this.ConpensationValue;
            // With a null source array, the target's scan line bytes are left as they were rather
            // than cleared. A non-null source still needs a non-null target array at least as
            // long.
            if (this.ScanLineArray != null)
            {
                Array.Copy(this.ScanLineArray, ls9960.ScanLineArray, this.ScanLineArray.Length);
            }
            ls9960.IsSelfMode = this.IsSelfMode;
            ls9960.MoudleHeight = this.MoudleHeight;
            ls9960.MoudleWeidth = this.MoudleWeidth;

            ls9960.ScanNum = this.ScanNum;

            ls9960.GammaStepupLength = this.GammaStepupLength;
            ls9960.GammaModulus = this.GammaModulus;
            ls9960.RgbSeq = this.RgbSeq;
            ls9960.FirstDarkertoeliminateR = this.FirstDarkertoeliminateR;
            ls9960.FirstDarkertoeliminateG = this.FirstDarkertoeliminateG;
            ls9960.FirstDarkertoeliminateB = this.FirstDarkertoeliminateB;
            ls9960.Vol_blkl = this.Vol_blkl;
            ls9960.Mode_blkl = this.Mode_blkl;
            ls9960.MinPulseR = this.MinPulseR;
            ls9960.MinPulseG = this.MinPulseG;
            ls9960.MinPulseB = this.MinPulseB;
            ls9960.BlkIC = this.BlkIC;
            ls9960.ColBankingMode = this.ColBankingMode;
            ls9960.PllMode= this.PllMode;
            ls9960.NVersion = this.NVersion;
            ls9960.TableMode = this.TableMode;


            // The order of assignments does not change the result, because every setter only
            // stores its value. FriedFreuquance ends the same here as it would if copied first.
            ls9960.FriedFreuquance = this.FriedFreuquance;
            ls9960.CutTime = this.CutTime;
            ls9960.LowPower = this.LowPower;
            ls9960.PreVoltageRed = this.PreVoltageRed;
            ls9960.PreVoltageGreen = this.PreVoltageGreen;
            ls9960.PreVoltageBlue = this.PreVoltageBlue;
            ls9960.Pre96Port = this.Pre96Port;


            // True is reached only after every copy above has run without throwing.
            return true;
        }
        #endregion

        #region ICloneable 成员

        /// <summary>
        /// ICloneable Member
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new instance has default-sized arrays (2048, 512 and 32 bytes) and an empty
            // list, so CopyTo fills them in place. A source array set longer than these makes the
            // copy throw instead of returning a clone.
            LS9960Data ls9960Data = new LS9960Data();
            // CopyTo on a new, non-null LS9960Data passes both of its checks. Afterward the clone
            // shares no array or list with this instance: its arrays are its own, filled byte by
            // byte, and its list is a fresh copy or null.
            if (this.CopyTo(ls9960Data))
            {
                return ls9960Data;
            }
            return null;
        }

        #endregion
   }

}
