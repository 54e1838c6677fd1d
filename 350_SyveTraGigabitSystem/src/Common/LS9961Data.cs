using System; 
using System.Collections.Generic; 
 
namespace SyveTra.GigabitSystem.Common 
{ 
    /// <summary>
    /// Holds one chip's settings as plain get/set properties. No setter checks the ranges written
    /// in the summaries, so any int or double is stored exactly as given. Being Serializable, every
    /// field goes into the serialized form, including the byte blocks and lists.
    /// </summary>
    [Serializable] 
    public class LS9961Data : ICloneable, ICopy 
    { 
        /// <summary>
        /// Size of each of the four data blocks, 2048 bytes. It is static but not readonly, and is
        /// read only by field initializers. A change therefore affects only instances built
        /// afterwards, and existing arrays keep their length.
        /// </summary>
        static int DataLength = 2048; 
        /// <summary>
        /// Size of the gamma table, 512 bytes. Like DataLength, it is read only when an instance is
        /// constructed.
        /// </summary>
        static int GamaDataLength = 512; 
        /// <summary>
        /// Field initializers give each new instance its own zero-filled block.
        /// </summary>
        private Byte[] _pmData = new byte[DataLength]; 
        /// <summary>
        /// The getter returns the live array, not a copy, so writes through it change this instance
        /// directly. The setter stores the caller's array as is, without copying or checking its
        /// length. After a set the block may have any length and is shared with the caller. CopyTo
        /// needs the target's array to be at least this long.
        /// </summary>
        public Byte[] PmData 
        { 
            get { return _pmData; } 
            set { _pmData = value; } 
        }
 
        /// <summary>
        /// Same size, sharing and length rules as PmData.
        /// </summary>
        private Byte[] _dmFirstData = new byte[DataLength]; 
        public Byte[] DmFirstData 
        { 
            get { return _dmFirstData; } 
            set { _dmFirstData = value; } 
        }
 
        /// <summary>
        /// Same size, sharing and length rules as PmData.
        /// </summary>
        private Byte[] _dmSecondData = new byte[DataLength]; 
        public Byte[] DmSecondData 
        { 
            get { return _dmSecondData; } 
            set { _dmSecondData = value; } 
        }
 
        /// <summary>
        /// Same size and sharing rules as PmData. However, CopyTo replaces the target's array for
        /// this block instead of writing into it. A reference read from a target's getter before a
        /// copy is stale after it.
        /// </summary>
        private Byte[] _dmThridData = new byte[DataLength]; 
        public Byte[] DmThridData 
        { 
            get { return _dmThridData; } 
            set { _dmThridData = value; } 
        }
 
        /// <summary>
        /// 1024 / 2 = 512 bytes. This size is a literal, not DataLength. CopyTo copies only the
        /// overlap of the source and target lengths, so this block may differ in size between
        /// instances without a copy failing.
        /// </summary>
        private Byte[] _ls9961OEData = new Byte[1024 / 2]; 
        public Byte[] LS9961OEData 
        { 
            get { return _ls9961OEData; } 
            set { _ls9961OEData = value; } 
        }
 
        /// <summary> 
        /// 数据位数(2位或1位)，默认为2位 
        /// </summary> 
        private int _nBitsNum = 2; 
        public int BitsNum 
        { 
            get { return _nBitsNum; } 
            set { _nBitsNum = value; } 
        }
 
 
 
 
        /// <summary> 
        /// 子帧数，默认为3位 
        /// </summary> 
        private int _nSubFrameNum = 3; 
        public int SubFrameNum 
        { 
            get { return _nSubFrameNum; } 
            set { _nSubFrameNum = value; } 
        }
 
        /// <summary> 
        /// 分屏数 
        /// </summary> 
        private int _nFactor ; 
        public int Factor 
        { 
            get { return _nFactor; } 
            set { _nFactor = value; } 
        }
 
 
 
        /// <summary> 
        /// 分频系数 
        /// </summary> 
        private int _frequenceDivsion; 
        /// <summary> 
        /// 分频系数 
        /// </summary> 
        public int FrequenceDivsion 
        { 
            get { return _frequenceDivsion; } 
            set { _frequenceDivsion = value; } 
        }
 
 
        /// <summary> 
        /// 列切换设置一：IC倍增数--默认为0表示不倍增IC,1表示倍增1个IC，2表示倍增3个IC 
        /// </summary> 
        private int _selectRowSwitch ; 
        /// <summary> 
        /// 列切换设置一：IC倍增数--默认为0表示不倍增IC,1表示倍增1个IC，2表示倍增3个IC 
        /// </summary> 
        public int SelectRowSwitch 
        { 
            get { return _selectRowSwitch; } 
            set { _selectRowSwitch = value; } 
        }
 
 
        /// <summary> 
        /// 列切换设置二：32口芯片线选脚--默认为0表示1-16+17-32口脚位连线;1为 1-32口脚位连线 2为1-16口脚位连线 
        /// </summary> 
        private int _select32Port; 
        /// <summary> 
        /// 列切换设置二：32口芯片线选脚--默认为0表示1-16+17-32口脚位连线;1为 1-32口脚位连线 2为1-16口脚位连线 
        /// </summary> 
        public int Select32Port 
        { 
            get { return _select32Port; } 
            set { _select32Port = value; } 
        }
 
 
        /// <summary> 
        /// IC排列顺序  LSDS[3:0]=-->[63:0] C0H1=IC | C1H0=8265 C0H0=1632 C0H2= 6516 C0H3=64321 C1H1=8651 C1H2=51628 C1H3=51826 
        /// </summary> 
        private string _iCNumberOrder = string.Empty; 
        /// <summary> 
        /// IC排列顺序  LSDS[3:0]=-->[63:0] C0H1=IC | C1H0=8265 C0H0=1632 C0H2= 6516 C0H3=64321 C1H1=8651 C1H2=51628 C1H3=51826 
        /// </summary> 
        public string ICNumberOrder 
        { 
            // Starts as string.Empty, never null unless a caller sets null. Strings cannot be
            // changed in place, so the shared reference CopyTo hands over cannot let one instance
            // alter the other's value.
            get { return _iCNumberOrder; } 
            set { _iCNumberOrder = value; } 
        }
 
        /// <summary> 
        /// 单个接收卡带载IC的数量 
        /// </summary> 
        private int _unitIcCount; 
        public int UnitIcCount 
        { 
            get { return _unitIcCount; } 
            set { _unitIcCount = value; } 
        }
        /// <summary> 
        /// 8口驱动芯片的连接个数(1-7)--对应个数为2-8 
        /// </summary> 
        private int _connnectUnitCount = 1; 
        /// <summary> 
        /// 8口驱动芯片的连接个数(1-7)--对应个数为2-8 
        /// </summary> 
        public int ConnnectUnitCount 
        { 
            get { return _connnectUnitCount; } 
            set { _connnectUnitCount = value; } 
        }
 
        /// <summary> 
        /// 扫描频率(9-180HZ)，默认为60 
        /// </summary> 
        private int _friedFreuquance=60; 
        /// <summary> 
        /// 扫描频率(9-180HZ)，默认为60 
        /// </summary> 
        public int FriedFreuquance 
        { 
            get { return _friedFreuquance; } 
            set { _friedFreuquance = value; } 
        }
 
        /// <summary> 
        /// 移位时钟差值  
        /// </summary> 
        private int _systemClock; 
        /// <summary> 
        /// 系统时钟差值 
        /// </summary> 
        public int SystemClock 
        { 
            get { return _systemClock; } 
            set { _systemClock = value; } 
        }
 
        /// <summary> 
        /// 移位时钟列表  
        /// </summary> 
        private List<double> _shiftClockList=new List<double>(); 
        /// <summary> 
        /// 移位时钟列表 
        /// </summary> 
        public List<double> ShiftClockList 
        { 
            // Starts as an empty list for each instance. CopyTo gives the target a new list with the
            // same items, so a clone and its source do not share it.
            get { return _shiftClockList; } 
            set { _shiftClockList = value; } 
        }
 
        /// <summary> 
        /// 最小的移位时钟频率(1-100Mhz)，单位：Mhz 
        /// </summary> 
        private double _shiftClock; 
        /// <summary> 
        /// 最小的移位时钟频率(1-100Mhz)，单位：Mhz 
        /// </summary> 
        public double ShiftClock 
        { 
            get { return _shiftClock; } 
            set { _shiftClock = value; } 
        }
 
        /// <summary> 
        /// 起始刷新率(1-99Hz),单位：Hz 
        /// </summary> 
        private int _starRefreshRate; 
        /// <summary> 
        /// 起始刷新率(1-99Hz),单位：Hz 
        /// </summary> 
        public int StarRefreshRate 
        { 
            get { return _starRefreshRate; } 
            set { _starRefreshRate = value; } 
        }
 
        /// <summary> 
        /// 起始刷新率列表(1-99Hz),单位：Hz 
        /// </summary> 
        private List<int> _starRefreshRateList=new List<int>(); 
        /// <summary> 
        /// 起始刷新率列表(1-99Hz),单位：Hz 
        /// </summary> 
        public List<int> StarRefreshRateList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _starRefreshRateList; } 
            set { _starRefreshRateList = value; } 
        }
 
        /// <summary> 
        /// 最大刷新率的高位(60-255Hz),单位：Hz 
        /// </summary> 
        private int _maxRefreshRate; 
        /// <summary> 
        /// 最大刷新率的高位(60-255Hz),单位：Hz 
        /// </summary> 
        public int MaxRefreshRate 
        { 
            get { return _maxRefreshRate; } 
            set { _maxRefreshRate = value; } 
        }
 
        /// <summary> 
        /// 最大刷新率列表(60-255Hz),单位：Hz 
        /// </summary> 
        private List<int> _maxRefreshRateList=new List<int>(); 
        /// <summary> 
        /// 最大刷新率列表(60-255Hz),单位：Hz 
        /// </summary> 
        public List<int> MaxRefreshRateList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _maxRefreshRateList; } 
            set { _maxRefreshRateList = value; } 
        }
 
        /// <summary> 
        /// 刷新率的高位(60-255Hz),单位：Hz 
        /// </summary> 
        private int _highNumber; 
        /// <summary> 
        /// 刷新率的高位(60-255Hz),单位：Hz 
        /// </summary> 
        public int HighNumber 
        { 
            get { return _highNumber; } 
            set { _highNumber = value; } 
        }
 
        /// <summary> 
        /// 刷新率的高位列表(60-255Hz),单位：Hz 
        /// </summary> 
        private List<int> _highNumberList=new List<int>(); 
        /// <summary> 
        /// 刷新率的高位列表(60-255Hz),单位：Hz 
        /// </summary> 
        public List<int> HighNumberList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _highNumberList; } 
            set { _highNumberList = value; } 
        }
 
 
        /// <summary> 
        /// 正向扫描(1 or 2)，暂未启开放 0x50  
        /// </summary> 
        private int _positiveScan; 
        /// <summary> 
        /// 正向扫描(1 or 2)，暂未启开放 
        /// </summary> 
        public int PositiveScan 
        { 
            get { return _positiveScan; } 
            set { _positiveScan = value; } 
        }
 
        /// <summary> 
        /// 反向扫描(-1 or -2)，暂未启开放 
        /// </summary> 
        private int _negetiveScan; 
        /// <summary> 
        /// 反向扫描(-1 or -2)，暂未启开放 
        /// </summary> 
        public int NegetiveScan 
        { 
            get { return _negetiveScan; } 
            set { _negetiveScan = value; } 
        }
 
        /// <summary> 
        /// 亮度效率(0-100%)，暂未启开放 
        /// </summary> 
        private int _brightnessEfficiency; 
        /// <summary> 
        /// 亮度效率(0-100%)，暂未启开放 
        /// </summary> 
        public int BrightnessEfficiency 
        { 
            get { return _brightnessEfficiency; } 
            set { _brightnessEfficiency = value; } 
        }
 
        /// <summary> 
        /// 消隐长度(0-15)，暂未启开放 0x55 
        /// </summary> 
        private int _shiftLength; 
        /// <summary> 
        /// 消隐长度(0-15)，暂未启开放 
        /// </summary> 
        public int ShiftLenth 
        { 
            get { return _shiftLength; } 
            set { _shiftLength = value; } 
        }
 
        /// <summary> 
        /// 扫描类型，默认为1/16扫(单选和三选) 
        /// </summary> 
        private int _scanType; 
        /// <summary> 
        /// 扫描类型，默认为1/16扫(单选和三选) 
        /// </summary> 
        public int ScanType 
        { 
            get { return _scanType; } 
            set { _scanType = value; } 
        }
 
 
        /// <summary> 
        /// Gamma起始值(单选和三选)--0-255,原文解：Gamma 输出起始点与开始值--Grayscale start 
        /// </summary> 
        private int _gammaStartValue; 
        /// <summary> 
        /// Gamma起始值(单选和三选)--0-255,原文解：Gamma 输出起始点与开始值--Grayscale start 
        /// </summary> 
        public int GammaStartValue 
        { 
            get { return _gammaStartValue; } 
            set { _gammaStartValue = value; } 
        }
 
        /// <summary> 
        /// ValueMax(Gamma终止值)给出终止值的最大范围控制 --Value Max 
        /// </summary> 
        private int _gammaMaxValue; 
        /// <summary> 
        /// ValueMax(Gamma终止值)给出终止值的最大范围控制 --Value Max 
        /// </summary> 
        public int GammaMaxValue 
        { 
            get { return _gammaMaxValue; } 
            set { _gammaMaxValue = value; } 
        }
 
        /// <summary> 
        /// shifition控制绿色占空比(1-8，原写为2-8) 
        /// </summary> 
        private int _gammaShift; 
        /// <summary> 
        /// shifition控制绿色占空比(1-8，原写为2-8) 
        /// </summary> 
        public int GammaShift 
        { 
            get { return _gammaShift; } 
            set { _gammaShift = value; } 
        }
 
        /// <summary> 
        /// Gamma表数据来自表格  
        /// </summary> 
        private Byte[] _gameTable = new byte[GamaDataLength]; 
        /// <summary> 
        /// Gamma表数据来自表格  
        /// </summary> 
        public Byte[] GameTable 
        { 
            // CopyTo gives the target a new array of this table's length and copies all of it.
            // The setter stores the given array without a length check.
            get { return _gameTable; } 
            set { _gameTable = value; } 
        }
 
        /// <summary> 
        /// 对比值(0-255)，来自Gamma表中的部分数据  
        /// </summary> 
        private int _contrastValue; 
        /// <summary> 
        /// 对比值(0-255)，来自Gamma表中的部分数据  
        /// </summary> 
        public int ContrastValue 
        { 
            get { return _contrastValue; } 
            set { _contrastValue = value; } 
        }
 
        /// <summary> 
        /// 最大灰度(提到亮度)，来自Gamma表中的部分数据 
        /// </summary> 
        private int _maxBrightness; 
        /// <summary> 
        /// 最大灰度(提到亮度)，来自Gamma表中的部分数据 
        /// </summary> 
        public int MaxBrightness 
        { 
            get { return _maxBrightness; } 
            set { _maxBrightness = value; } 
        }
 
        /// <summary> 
        /// RGB死区--默认RGB都是暗区，可点击更改为RGB都是亮区,可屏蔽RGB中的单灯或者双灯  
        /// </summary> 
        private int _rgbsq = 0; 
        /// <summary> 
        /// RGB死区--默认RGB都是暗区，可点击更改为亮区，可屏蔽RGB中的单灯或者双灯  
        /// </summary> 
        public int RGBSQ 
        { 
            get { return _rgbsq; } 
            set { _rgbsq = value; } 
        }
 
        /// <summary> 
        /// 简化电流校正数据标记 0简化，1不简化 
        /// </summary> 
        private bool _isSimplyfy; 
        /// <summary> 
        /// 简化电流校正数据标记 0简化，1不简化 
        /// </summary> 
        public bool IsSimplyfy 
        { 
            get { return _isSimplyfy; } 
            set { _isSimplyfy = value; } 
        }
 
        /// <summary> 
        /// 错误开始值 
        /// </summary> 
        private int _errorBegin; 
        /// <summary> 
        /// 错误开始值 
        /// </summary> 
        public int ErrorBegin 
        { 
            get { return _errorBegin; } 
            set { _errorBegin = value; } 
        }
 
        /// <summary> 
        /// 四色修正数据(分颜色) 
        /// </summary> 
        #region 红色修正数据  
        private double _redJumpOne;//修正阶段点一的电平值(V) 
        public double RedJumpOne 
        { 
            get { return _redJumpOne; } 
            set { _redJumpOne = value; } 
        }
 
        private double _redJumpTwo;//修正阶段点一的电平值(V) 
        public double RedJumpTwo 
        { 
            get { return _redJumpTwo; } 
            set { _redJumpTwo = value; } 
        }
 
        private double _redJumpThree;//修正阶段点一的电平值(V) 
        public double RedJumpThree 
        { 
            get { return _redJumpThree; } 
            set { _redJumpThree = value; } 
        }
 
        private double _redJumpFour;//最大电平(V) 
        public double RedJumpFour 
        { 
            get { return _redJumpFour; } 
            set { _redJumpFour = value; } 
        }
        #endregion
 
        #region 绿色修正数据  
        private double _greenJumpOne;//修正阶段点一的电平值(V) 
        public double GreenJumpOne 
        { 
            get { return _greenJumpOne; } 
            set { _greenJumpOne = value; } 
        }
 
        private double _greenJumpTwo;//修正阶段点一的电平值(V) 
        public double GreenJumpTwo 
        { 
            get { return _greenJumpTwo; } 
            set { _greenJumpTwo = value; } 
        }
 
        private double _greenJumpThree;//修正阶段点一的电平值(V) 
        public double GreenJumpThree 
        { 
            get { return _greenJumpThree; } 
            set { _greenJumpThree = value; } 
        }
 
        private double _greenJumpFour;//最大电平(V) 
        public double GreenJumpFour 
        { 
            get { return _greenJumpFour; } 
            set { _greenJumpFour = value; } 
        }
        #endregion
 
        #region 蓝色修正数据  
        private double _blueJumpOne;//修正阶段点一的电平值(V) 
        public double BlueJumpOne 
        { 
            get { return _blueJumpOne; } 
            set { _blueJumpOne = value; } 
        }
 
        private double _blueJumpTwo;//修正阶段点一的电平值(V) 
        public double BlueJumpTwo 
        { 
            get { return _blueJumpTwo; } 
            set { _blueJumpTwo = value; } 
        }
 
        private double _blueJumpThree;//修正阶段点一的电平值(V) 
        public double BlueJumpThree 
        { 
            get { return _blueJumpThree; } 
            set { _blueJumpThree = value; } 
        }
 
        private double _blueJumpFour;//最大电平(V) 
        public double BlueJumpFour 
        { 
            get { return _blueJumpFour; } 
            set { _blueJumpFour = value; } 
        }
        #endregion
 
        /// <summary> 
        /// 简化电流校正时则需修改第2组值，默认补偿值只需要修改第二组值，想当时RGB三色占比均为1:1:1 
        /// </summary> 
        private double _compensateValue; 
        /// <summary> 
        /// 简化电流校正时则需修改第2组值，默认补偿值只需要修改第二组值，想当时RGB三色占比均为1:1:1 
        /// </summary> 
        public double CompensateValue 
        { 
            get { return _compensateValue; } 
            set { _compensateValue = value; } 
        }
 
 
 
        /// <summary> 
        /// 消影宽度(_5件数据区字节四)  
        /// </summary> 
        private int _minWidth; 
        public int MinWidth 
        { 
            get { return _minWidth; } 
            set { _minWidth = value; } 
        }
 
        /// <summary> 
        /// OE高电平  
        /// </summary> 
        private int _OEHiLevel; 
        public int OEHiLevel 
        { 
            get { return _OEHiLevel; } 
            set { _OEHiLevel = value; } 
        }
        /// <summary> 
        /// OE低电平  
        /// </summary> 
        private int _OELoLevel; 
        public int OELoLevel 
        { 
            get { return _OELoLevel; } 
            set { _OELoLevel = value; } 
        }
 
        /// <summary> 
        /// 时钟相位(0-14):有灯则按顺序调节到没有灯，再倒退4个即可   
        /// </summary> 
        private int _clockPhase;  
        public int ClockPhase 
        { 
            get { return _clockPhase; } 
            set { _clockPhase = value; } 
        }
 
        /// <summary> 
        /// ShadowZero为行消隐(LCT点击进去默认为0) 
        /// </summary> 
        private int _shadowZone; 
        /// <summary> 
        /// ShadowZero为行消隐(LCT点击进去默认为0) 
        /// </summary> 
        public int ShadowZone 
        { 
            get { return _shadowZone; } 
            set { _shadowZone = value; } 
        }
 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为0,组2值为1，组3值为2,暂未开放  
        /// </summary> 
        private int _shadowZeroVal0; 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为0,组2值为1，组3值为2,暂未开放  
        /// </summary> 
        public int ShadowZeroVal0 
        { 
            get { return _shadowZeroVal0; } 
            set { _shadowZeroVal0 = value; } 
        }
 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为1：--组1值为0,组2值为1，组3值为2 
        /// </summary> 
        private int _shadowZeroVal1; 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为0,组2值为1，组3值为2 
        /// </summary> 
        public int ShadowZeroVal1 
        { 
            get { return _shadowZeroVal1; } 
            set { _shadowZeroVal1 = value; } 
        }
 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为2：--组1值为0,组2值为1，组3值为2 
        /// </summary> 
        private int _shadowZeroVal2; 
        /// <summary> 
        /// 第(0,1,2)组值--组1值为0,组2值为1，组3值为2 
        /// </summary> 
        public int ShadowZeroVal2 
        { 
            get { return _shadowZeroVal2; } 
            set { _shadowZeroVal2 = value; } 
        }
 
        /// <summary> 
        /// LSBSEL为0：列消隐长度（扫描1/10，可40-4FF;扫描1/16,可40-6FF）--原文解为行消隐:3-15,双扫选20,三选4-5扫感官较好 
        /// </summary> 
        private int _rowShadow; 
        /// <summary> 
        /// LSBSEL为0：行消隐长度（扫描1/10，可40-4FF;扫描1/16,可40-6FF）--原文解为行消隐:3-15,双扫选20,三选4-5扫感官较好 
        /// </summary> 
        public int RowShadow 
        { 
            get { return _rowShadow; } 
            set { _rowShadow = value; } 
        }
 
        /// <summary> 
        /// LSBSEL为1：列充电时间(扫描1/10，可40-4C7；扫描1/16,可40-637)--范围160-120,双扫选中55即可，32扫选中195没有空白无效屏 
        /// </summary> 
        private int _lineCharge; 
        /// <summary> 
        /// LSBSEL为1：列充电时间(扫描1/10，可40-4C7；扫描1/16,可40-637) 
        /// </summary> 
        public int LineCharge 
        { 
            get { return _lineCharge; } 
            set { _lineCharge = value; } 
        }
 
        /// <summary> 
        /// LSBSEL为2：消影时间(扫描1/10，可40-4C7；扫描1/16,可40-637) 
        /// </summary> 
        private int _shadowThree; 
        /// <summary> 
        /// LSBSEL为2：消影时间(扫描1/10，可40-4C7；扫描1/16,可40-637) 
        /// </summary> 
        public int ShadowThree 
        { 
            get { return _shadowThree; } 
            set { _shadowThree = value; } 
        }
 
        /// <summary> 
        /// Mode控制字  
        /// </summary> 
        private int _modeValue; 
        /// <summary> 
        /// 通信中mode控制字   
        /// </summary> 
        public int ModeValue 
        { 
            get { return _modeValue; } 
            set { _modeValue = value; } 
        }
 
 
        /// <summary> 
        /// 字符串格式mode控制字   
        /// </summary> 
        private List<string> _modeList = new List<string>(); 
        /// <summary> 
        /// 字符串格式mode控制字   
        /// </summary> 
        public List<string> ModeList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList. A clone therefore does not see
            // later edits made to the source's mode list.
            get { return _modeList; } 
            set { _modeList = value; } 
        }
 
 
        /// <summary> 
        /// 行断点续传(默认未启用) 
        /// </summary> 
        private bool _isLineShadowOK; 
        /// <summary> 
        /// 行断点续传 
        /// </summary> 
        public bool IsLineShadowOK 
        { 
            get { return _isLineShadowOK; } 
            set { _isLineShadowOK = value; } 
        }
 
        /// <summary> 
        /// 判断列选通是否启用(默认不启用) 
        /// </summary> 
        private bool _isRowSwitch; 
        /// <summary> 
        /// 判断列选通是否启用 
        /// </summary> 
        public bool IsRowSwitch 
        { 
            get { return _isRowSwitch; } 
            set { _isRowSwitch = value; } 
        }
 
        /// <summary> 
        /// 首行点亮控制 
        /// </summary> 
        #region 首行点亮控制值  
        private int _firstLineRed; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int FirstLineRed 
        { 
            get { return _firstLineRed; } 
            set { _firstLineRed = value; } 
        }
 
        private int _firstLineGreen; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int FirstLineGreen 
        { 
            get { return _firstLineGreen; } 
            set { _firstLineGreen = value; } 
        }
 
        private int _firstLineBlue; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int FirstLineBlue 
        { 
            get { return _firstLineBlue; } 
            set { _firstLineBlue = value; } 
        }
 
        private int _currentRed; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int CurrentRed 
        { 
            get { return _currentRed; } 
            set { _currentRed = value; } 
        }
 
        private int _currentGreen; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int CurrentGreen 
        { 
            get { return _currentGreen; } 
            set { _currentGreen = value; } 
        }
 
        private int _currentBlue; 
        /// <summary> 
        /// 首行点亮控制值 
        /// </summary> 
        public int CurrentBlue 
        { 
            get { return _currentBlue; } 
            set { _currentBlue = value; } 
        }
        #endregion
 
        #region RGB数据相位--暂未开放
        /// <summary> 
        /// 地址595,RDATA的相位(0-3)暂未开放  
        /// </summary> 
        private int _rDataPhase; 
        /// <summary> 
        /// 地址595,RDATA的相位(0-3)暂未开放  
        /// </summary> 
        public int RDataPhase 
        { 
            get { return _rDataPhase; } 
            set { _rDataPhase = value; } 
        }
 
        /// <summary> 
        /// 地址596,GDATA的相位(0或7)暂未开放  
        /// </summary> 
        private int _gDataPhase; 
        /// <summary> 
        /// 地址596,GDATA的相位(0或7)暂未开放  
        /// </summary> 
        public int GDataPhase 
        { 
            get { return _gDataPhase; } 
            set { _gDataPhase = value; } 
        }
 
        /// <summary> 
        /// 地址597,BDATA的相位(0-5)暂未开放  
        /// </summary> 
        private int _bDataPhase; 
        /// <summary> 
        /// 地址597,BDATA的相位(0-5)暂未开放  
        /// </summary> 
        public int BDataPhase 
        { 
            get { return _bDataPhase; } 
            set { _bDataPhase = value; } 
        }
        #endregion
 
        #region 地址60E 
        /// <summary> 
        /// RO分辨率--暂未开放 
        /// </summary> 
        private int _highFrequenceStatus; 
        /// <summary> 
        /// RO分辨率 
        /// </summary> 
        public int HighFrequenceStatus 
        { 
            get { return _highFrequenceStatus; } 
            set { _highFrequenceStatus = value; } 
        }
 
        /// <summary> 
        /// 9739兼容模式--暂未开放  
        /// </summary> 
        private int _mode9739; 
        /// <summary> 
        /// 9739兼容模式--暂未开放 
        /// </summary> 
        public int Mode9739 
        { 
            get { return _mode9739; } 
            set { _mode9739 = value; } 
        }
 
        /// <summary> 
        /// 直通模式  --暂未开放 
        /// </summary> 
        private int _passThroughMode; 
        /// <summary> 
        /// 直通模式   
        /// </summary> 
        public int PassThroughMode 
        { 
            get { return _passThroughMode; } 
            set { _passThroughMode = value; } 
        }
 
        /// <summary> 
        /// 固定值(判断具体工作状态),可验证是否符合电源供电要求  --暂未开放--ADCSEL[2:0],--原文解为临界PWM个数设置  
        /// </summary> 
        private int _fixValue; 
        /// <summary> 
        /// ADCSEL[2:0]--固定值(判断具体工作状态),可验证是否符合电源供电要求 
        /// </summary> 
        public int FixValue 
        { 
            get { return _fixValue; } 
            set { _fixValue = value; } 
        }
 
        /// <summary> 
        /// ROSCALE控制PWM频率--暂未开放--ROSCALE:设置PWM频率--分辨率可调(在移位时钟40MHz往下,16对应1，12对应 0.5k) 
        /// </summary> 
        private double _roscale; 
        /// <summary> 
        /// ROSCALE控制PWM频率--暂未开放 
        /// </summary> 
        public double ROScale 
        { 
            get { return _roscale; } 
            set { _roscale = value; } 
        }
        #endregion
 
        #region 列调制模式控制  
        /// <summary> 
        /// 消去上拉点一,mode控制字和第一、二组需要一起修改--范围0到15 
        /// </summary> 
        private int _colEliminateUpPointOne; 
        /// <summary> 
        /// 消去上拉点一 
        /// </summary> 
        public int ColEliminateUpPointOne 
        { 
            get { return _colEliminateUpPointOne; } 
            set { _colEliminateUpPointOne = value; } 
        }
 
        /// <summary> 
        /// 消去上拉点二 
        /// </summary> 
        private int _colEliminateUpPointTwo = 0; 
        /// <summary> 
        /// 消去上拉点二 
        /// </summary> 
        public int ColEliminateUpPointTwo 
        { 
            get { return _colEliminateUpPointTwo; } 
            set { _colEliminateUpPointTwo = value; } 
        }
 
        /// <summary> 
        /// 消去上拉点三 
        /// </summary> 
        private int _colEliminateUpPointThree = 0; 
        /// <summary> 
        /// 消去上拉点三 
        /// </summary> 
        public int ColEliminateUpPointThree 
        { 
            get { return _colEliminateUpPointThree; } 
            set { _colEliminateUpPointThree = value; } 
        }
 
        /// <summary> 
        /// 上拉电压点一,mode控制字和第一、二组需要一起修改--范围0到3 
        /// </summary> 
        private int _colUpVoltageOne; 
        /// <summary> 
        /// 上拉电压点一,mode控制字和第一、二组需要一起修改 
        /// </summary> 
        public int ColUpVoltageOne 
        { 
            get { return _colUpVoltageOne; } 
            set { _colUpVoltageOne = value; } 
        }
 
        /// <summary> 
        /// 上拉电压点二 
        /// </summary> 
        private int _colUpVoltageTwo = 0; 
        /// <summary> 
        /// 上拉电压点二 
        /// </summary> 
        public int ColUpVoltageTwo 
        { 
            get { return _colUpVoltageTwo; } 
            set { _colUpVoltageTwo = value; } 
        }
 
        /// <summary> 
        /// 上拉电压点三 
        /// </summary> 
        private int _colUpVoltageThree = 0; 
        /// <summary> 
        /// 上拉电压点三 
        /// </summary> 
        public int ColUpVoltageThree 
        { 
            get { return _colUpVoltageThree; } 
            set { _colUpVoltageThree = value; } 
        }
 
 
        /// <summary> 
        /// 电流调整临界值点一,mode控制字和第一、二组需要一起修改--范围0到7 
        /// </summary> 
        private int _currentThresholdVoltateOne; 
        /// <summary> 
        /// 电流调整临界值点一,mode控制字和第一、二组需要一起修改 
        /// </summary> 
        public int CurrentThresholdVoltateOne 
        { 
            get { return _currentThresholdVoltateOne; } 
            set { _currentThresholdVoltateOne = value; } 
        }
 
        /// <summary> 
        /// 电流调整临界值点二 
        /// </summary> 
        private int _currentThresholdVoltateTwo = 0; 
        /// <summary> 
        /// 电流调整临界值点二 
        /// </summary> 
        public int CurrentThresholdVoltateTwo 
        { 
            get { return _currentThresholdVoltateTwo; } 
            set { _currentThresholdVoltateTwo = value; } 
        }
 
        /// <summary> 
        /// 电流调整临界值点三 
        /// </summary> 
        private int _currentThresholdVoltateThree = 0; 
        /// <summary> 
        /// 电流调整临界值点三 
        /// </summary> 
        public int CurrentThresholdVoltateThree 
        { 
            get { return _currentThresholdVoltateThree; } 
            set { _currentThresholdVoltateThree = value; } 
        }
 
 
        /// <summary> 
        /// 负方向驱动控制点一,mode控制字和第一、二组需要一起修改--范围0到1 
        /// </summary> 
        private int _colUpDriveOne; 
        /// <summary> 
        /// 负方向驱动控制点一,mode控制字和第一、二组需要一起修改 
        /// </summary> 
        public int ColUpDriveOne 
        { 
            get { return _colUpDriveOne; } 
            set { _colUpDriveOne = value; } 
        }
 
        /// <summary> 
        /// 负方向驱动控制点二 
        /// </summary> 
        private int _colUpDriveTwo = 0; 
        /// <summary> 
        /// 负方向驱动控制点二 
        /// </summary> 
        public int ColUpDriveTwo 
        { 
            get { return _colUpDriveTwo; } 
            set { _colUpDriveTwo = value; } 
        }
 
        /// <summary> 
        /// 负方向驱动控制点三 
        /// </summary> 
        private int _colUpDriveThree = 0; 
        /// <summary> 
        /// 负方向驱动控制点三 
        /// </summary> 
        public int ColUpDriveThree 
        { 
            get { return _colUpDriveThree; } 
            set { _colUpDriveThree = value; } 
        }
 
 
        /// <summary> 
        /// MODE控制点一,可适当修改和补偿，mode控制字和第一、二组需要一起修改--范围0到15 
        /// </summary> 
        private int _modePinControlOne; 
        /// <summary> 
        /// MODE控制点一,可适当修改和补偿，mode控制字和第一、二组需要一起修改 
        /// </summary> 
        public int ModePinControlOne 
        { 
            get { return _modePinControlOne; } 
            set { _modePinControlOne = value; } 
        }
 
        /// <summary> 
        /// MODE控制点二,可适当修改和补偿 
        /// </summary> 
        private int _modePinControlTwo = 0; 
        /// <summary> 
        /// MODE控制点二,可适当修改和补偿 
        /// </summary> 
        public int ModePinControlTwo 
        { 
            get { return _modePinControlTwo; } 
            set { _modePinControlTwo = value; } 
        }
 
        /// <summary> 
        /// MODE控制点三,可适当修改和补偿 
        /// </summary> 
        private int _modePinControlThree = 0; 
        /// <summary> 
        /// MODE控制点三,可适当修改和补偿 
        /// </summary> 
        public int ModePinControlThree 
        { 
            get { return _modePinControlThree; } 
            set { _modePinControlThree = value; } 
        }
 
 
        /// <summary> 
        /// 行消除mode--范围0到1 
        /// </summary> 
        private int _rowEliminateModeOne; 
        /// <summary> 
        /// 行消除mode 
        /// </summary> 
        public int RowEliminateModeOne 
        { 
            get { return _rowEliminateModeOne; } 
            set { _rowEliminateModeOne = value; } 
        }
 
        /// <summary> 
        /// 行消除mode 
        /// </summary> 
        private int _rowEliminateModeTwo = 0; 
        /// <summary> 
        /// 行消除mode 
        /// </summary> 
        public int RowEliminateModeTwo 
        { 
            get { return _rowEliminateModeTwo; } 
            set { _rowEliminateModeTwo = value; } 
        }
 
        /// <summary> 
        /// 行消除mode 
        /// </summary> 
        private int _rowEliminateModeThree = 0; 
        /// <summary> 
        /// 行消除mode 
        /// </summary> 
        public int RowEliminateModeThree 
        { 
            get { return _rowEliminateModeThree; } 
            set { _rowEliminateModeThree = value; } 
        }
 
 
        /// <summary> 
        /// 下拉电压点1--范围0到3 
        /// </summary> 
        private int _rowDownVoltagePointOne; 
        /// <summary> 
        /// 下拉电压点1 
        /// </summary> 
        public int RowDownVoltagePointOne 
        { 
            get { return _rowDownVoltagePointOne; } 
            set { _rowDownVoltagePointOne = value; } 
        }
 
        /// <summary> 
        /// 下拉电压点2 
        /// </summary> 
        private int _rowDownVoltagePointTwo = 0; 
        /// <summary> 
        /// 下拉电压点2 
        /// </summary> 
        public int RowDownVoltagePointTwo 
        { 
            get { return _rowDownVoltagePointTwo; } 
            set { _rowDownVoltagePointTwo = value; } 
        }
 
        /// <summary> 
        /// 下拉电压点3 
        /// </summary> 
        private int _rowDownVoltagePointThree = 0; 
        /// <summary> 
        /// 下拉电压点3 
        /// </summary> 
        public int RowDownVoltagePointThree 
        { 
            get { return _rowDownVoltagePointThree; } 
            set { _rowDownVoltagePointThree = value; } 
        }
 
 
        /// <summary> 
        /// 下拉电压钳位电压点1--范围0到2 
        /// </summary> 
        private int _rowDownVoltageClampPointOne; 
        /// <summary> 
        /// 下拉电压钳位电压点1 
        /// </summary> 
        public int RowDownVoltageClampPointOne 
        { 
            get { return _rowDownVoltageClampPointOne; } 
            set { _rowDownVoltageClampPointOne = value; } 
        }
 
        /// <summary> 
        /// 下拉电压钳位电压点2 
        /// </summary> 
        private int _rowDownVoltageClampPointTwo = 0; 
        /// <summary> 
        /// 下拉电压钳位电压点2 
        /// </summary> 
        public int RowDownVoltageClampPointTwo 
        { 
            get { return _rowDownVoltageClampPointTwo; } 
            set { _rowDownVoltageClampPointTwo = value; } 
        }
 
        /// <summary> 
        /// 下拉电压钳位电压点3 
        /// </summary> 
        private int _rowDownVoltageClampPointThree = 0; 
        /// <summary> 
        /// 下拉电压钳位电压点3 
        /// </summary> 
        public int RowDownVoltageClampPointThree 
        { 
            get { return _rowDownVoltageClampPointThree; } 
            set { _rowDownVoltageClampPointThree = value; } 
        }
 
        /// <summary> 
        /// 起始颜色--范围0到15,为1改进画面J，为0,20,17,22时，可能为偶尔画面闪烁,原文0出黑块，R，G，B启动电平失设 
        /// </summary> 
        private int _startColorOne; 
        /// <summary> 
        /// 起始颜色 
        /// </summary> 
        public int StartColorOne 
        { 
            get { return _startColorOne; } 
            set { _startColorOne = value; } 
        }
 
        /// <summary> 
        /// 起始颜色 
        /// </summary> 
        private int _startColorTwo; 
        /// <summary> 
        /// 起始颜色 
        /// </summary> 
        public int StartColorTwo 
        { 
            get { return _startColorTwo; } 
            set { _startColorTwo = value; } 
        }
 
        /// <summary> 
        /// 起始颜色 
        /// </summary> 
        private int _startColorThree; 
        /// <summary> 
        /// 起始颜色 
        /// </summary> 
        public int StartColorThree 
        { 
            get { return _startColorThree; } 
            set { _startColorThree = value; } 
        }
 
        /// <summary> 
        /// 下段起始颜色--暂未启用 
        /// </summary> 
        private int _startColorFour = 0; 
        /// <summary> 
        /// 下段起始颜色--暂未启用 
        /// </summary> 
        public int StartColorFour 
        { 
            get { return _startColorFour; } 
            set { _startColorFour = value; } 
        }
 
        /// <summary> 
        /// 扫描移位时钟起始值--为0点亮IC,1全灭 
        /// </summary> 
        private int _startScanOne; 
        /// <summary> 
        /// 扫描移位时钟起始值 
        /// </summary> 
        public int StartScanOne 
        { 
            get { return _startScanOne; } 
            set { _startScanOne = value; } 
        }
 
        /// <summary> 
        /// 扫描移位时钟起始值 
        /// </summary> 
        private int _startScanTwo = 0; 
        /// <summary> 
        /// 扫描移位时钟起始值 
        /// </summary> 
        public int StartScanTwo 
        { 
            get { return _startScanTwo; } 
            set { _startScanTwo = value; } 
        }
 
        /// <summary> 
        /// 扫描移位时钟起始值 
        /// </summary> 
        private int _startScanThree = 0; 
        /// <summary> 
        /// 扫描移位时钟起始值 
        /// </summary> 
        public int StartScanThree 
        { 
            get { return _startScanThree; } 
            set { _startScanThree = value; } 
        }
 
        /// <summary> 
        /// 扫描移位时钟起始值--暂未启用(下段) 
        /// </summary> 
        private int _startScanFour = 0; 
        /// <summary> 
        /// 扫描移位时钟起始值--暂未启用(下段) 
        /// </summary> 
        public int StartScanFour 
        { 
            get { return _startScanFour; } 
            set { _startScanFour = value; } 
        }
        #endregion
 
 
        /// <summary> 
        /// 占空比(10-95%) 
        /// </summary> 
        private int _dutyRation; 
        /// <summary> 
        /// 占空比(10-95%) 
        /// </summary> 
        public int DutyRation 
        { 
            get { return _dutyRation; } 
            set { _dutyRation = value; } 
        }
 
        /// <summary> 
        /// 占空比列表(10-95%) 
        /// </summary> 
        private List<double> _dutyRationList=new List<double>(); 
        /// <summary> 
        /// 占空比列表(10-95%) 
        /// </summary> 
        public List<double> DutyRationList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _dutyRationList; } 
            set { _dutyRationList = value; } 
        }
 
 
        /// <summary> 
        /// 行合并模式(设置行合并模式)--默认为0(D1-D32有效，已用12C取开始值代替)--range 0-15 
        /// </summary> 
        private int _rowMergeMode; 
        /// <summary> 
        /// 行合并模式(设置行合并模式) 
        /// </summary> 
        public int RowMergeMode 
        { 
            get { return _rowMergeMode; } 
            set { _rowMergeMode = value; } 
        }
 
 
        /// <summary> 
        /// Bank预充(省电模式，具体指12C地址584的数据参照手册)--默认为0 
        /// </summary> 
        private int _bankPreset; 
        /// <summary> 
        /// Bank预充(省电模式，具体指12C地址584的数据参照手册) 
        /// </summary> 
        public int BankPreset 
        { 
            get { return _bankPreset; } 
            set { _bankPreset = value; } 
        }
 
        /// <summary> 
        /// Bank预充(省电模式，具体指12C地址584的数据参照手册) 
        /// </summary> 
        private List<string> _bankPresetList = new List<string>(); 
        /// <summary> 
        /// Bank预充(省电模式，具体指12C地址584的数据参照手册) 
        /// </summary> 
        public List<string> BankPresetList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _bankPresetList; } 
            set { _bankPresetList = value; } 
        }
 
        private string _bankPresetStr = ""; 
        /// <summary> 
        /// Bank预充(省电模式，具体指12C地址584的数据参照手册) 
        /// </summary> 
        public string BankPresetStr 
        { 
            get { return _bankPresetStr; } 
            set { _bankPresetStr = value; } 
        }
 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        private int _rowBankVoltageRed; 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        public int RowBankVoltageRed 
        { 
            get { return _rowBankVoltageRed; } 
            set { _rowBankVoltageRed = value; } 
        }
 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        private int _rowBankVoltageGreen = 0; 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        public int RowBankVoltageGreen 
        { 
            get { return _rowBankVoltageGreen; } 
            set { _rowBankVoltageGreen = value; } 
        }
 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        private int _rowBankVoltageBlue = 0; 
        /// <summary> 
        /// ROW差异高压电平设置(ROW_BANK_VOL_RED值) 
        /// </summary> 
        public int RowBankVoltageBlue 
        { 
            get { return _rowBankVoltageBlue; } 
            set { _rowBankVoltageBlue = value; } 
        }
 
 
        /// <summary> 
        /// 时钟错开(对应1205寄存器数据--B[0]为0,时钟和OE相位错开--B[0]为1,时钟和OE相位不错开)--有灯就调为1 
        /// </summary> 
        private int _backMode; 
        /// <summary> 
        /// 时钟错开(对应1205寄存器数据--B[0]为0,时钟和OE相位错开--B[0]为1,时钟和OE相位不错开)--有灯就调为1 
        /// </summary> 
        public int BackMode 
        { 
            get { return _backMode; } 
            set { _backMode = value; } 
        }
 
 
        /// <summary> 
        /// 移位时钟与行时钟相位差(0-8)--与LINECCLK相位差(0-0x256)(地址1201的低8位和地址1204的低2位共10位数据)-有灯为无效调整范围； 
        /// 最底下一行从上往下的灯没有进一步亮了为临界值，向上减7个数为最佳,原文解：A:用于区分两个时钟--B[0]为0,时钟和OE相位错开--B[0]为1,时钟和OE相位不错开 
        /// </summary> 
        private int _lineClockPhase; 
        /// <summary> 
        /// 移位时钟与行时钟相位差(0-8) 
        /// </summary> 
        public int LineClockPhase 
        { 
            get { return _lineClockPhase; } 
            set { _lineClockPhase = value; } 
        }
 
        /// <summary> 
        /// 行时钟占空比(0.1-0.66%)--当OE前10个数据偏低时调节，结合八口芯片，32扫或者更弱的系统可适当调节 
        ///  原文解为应用于行时钟占空比(10-60%),行时钟的宽度--LINE CLK DUTY CYCLE 
        /// </summary> 
        private int _lineDutyCycle; 
        /// <summary> 
        /// 行时钟占空比(0.1-0.66%) 
        ///  原文解为应用于行时钟占空比(10-60%),行时钟的宽度 
        /// </summary> 
        public int LineDutyCycle 
        { 
            get { return _lineDutyCycle; } 
            set { _lineDutyCycle = value; } 
        }
 
        /// <summary> 
        /// 行时钟占空比列表(10-60%) 
        /// </summary> 
        private List<double> _lineDutyCycleList=new List<double>(); 
        /// <summary> 
        /// 行时钟占空比列表(10-60%) 
        /// </summary> 
        public List<double> LineDutyCycleList 
        { 
            // Copied into a new list by CopyTo, like ShiftClockList.
            get { return _lineDutyCycleList; } 
            set { _lineDutyCycleList = value; } 
        }
 
        /// <summary> 
        /// 行时钟输出延时(0-8)，灯偏右下斜移，数值0-8为延长移位时钟输出 
        /// </summary> 
        private int _lineOutPutDalay=0; 
        /// <summary> 
        /// 行时钟输出延时(0-8) 
        /// </summary> 
        public int LineOutPutDalay 
        { 
            get { return _lineOutPutDalay; } 
            set { _lineOutPutDalay = value; } 
        }
 
        /// <summary> 
        /// 行时钟最大值  
        /// </summary> 
        private int _totalNumber; 
        public int TotalNumber 
        { 
            get { return _totalNumber; } 
            set { _totalNumber = value; } 
        }
 
        /// <summary> 
        /// 扫描Pwm抖动模式默认--为0(g2515界面中序->间隔数据数值)，原文解为行抖动,0为2/16-7为3/25 
        /// </summary> 
        private int _rowJiangPing; 
        /// <summary> 
        /// 扫描Pwm抖动模式默认 
        /// </summary> 
        public int RowJiangPing 
        { 
            get { return _rowJiangPing; } 
            set { _rowJiangPing = value; } 
        }

        private bool _isLowPower=false; 
        public bool IsLowPower 
        { 
            get { return _isLowPower; } 
            set { _isLowPower = value; } 
        }
 
 
        /// <summary> 
        /// 地址0x053,mode2其中高一为1，例4，低为26,若为4，低3为26 
        /// </summary> 
        private int _value3D; 
        /// <summary> 
        /// 地址0x053,mode2其中高一为1，例4，低为26,若为4，低3为26,下值为0-4559 
        /// </summary> 
        public int Value3D 
        { 
            get { return _value3D; } 
            set { _value3D = value; } 
        }
 
        /// <summary> 
        /// 上值为0-4559 
        /// </summary> 
        private int _value3DMax =4559; 
        /// <summary> 
        /// 上值为0-4559 
        /// </summary> 
        public int Value3DMax 
        { 
            // The upper bound starts at 4559 while Value3D starts at 0. Both are carried over by
            // CopyTo, and neither setter holds Value3D within this bound.
            get { return _value3DMax; } 
            set { _value3DMax = value; } 
        }
 
        #region ICloneable Members 
        /// <summary> 
        /// 复制数据 
        /// </summary> 
        /// <param name="obj"></param> 
        /// <returns></returns> 
        public bool CopyTo(object obj) 
        { 
            // Copies every setting of this instance into obj and returns true. Returns false,
            // leaving obj unchanged, when obj is null or not an LS9961Data. Byte blocks are copied
            // element by element into the target's arrays, and each List property is copied into a
            // new list, so afterwards the two instances do not share list objects. Any property
            // added to the class must also be added below, or CopyTo and Clone will leave it at
            // its old or default value in the target.
            if (obj == null) 
                return false; 
 
            // The is test also accepts subclasses of LS9961Data. Only the properties declared in
            // this class are copied, and fields a subclass adds stay as they were.
            if (!(obj is LS9961Data)) 
                return false; 
 
            // The type was checked just above, so this cast cannot yield null.
            LS9961Data data = (obj as LS9961Data);


            // This copies this block's full length into the target's existing array, so the target
            // array must be at least as long as this one, and neither may be null. Otherwise
            // Array.Copy throws and the target is left partly updated. With both at the default
            // 2048 bytes the whole block is copied. A longer target keeps its own bytes past this
            // length.
            Array.Copy(this.PmData, data.PmData, this.PmData.Length);
            // Same length rule as PmData: the target array must be at least as long as this one.
            Array.Copy(this.DmFirstData, data.DmFirstData, this.DmFirstData.Length);
            // Same length rule as PmData.
            Array.Copy(this.DmSecondData, data.DmSecondData, this.DmSecondData.Length);

            // The target gets a new array sized to this block before the copy, so the lengths
            // always match and this copy cannot fail on length. Code that still holds the target's
            // earlier DmThridData array keeps the old bytes and sees none of the new data.
            data.DmThridData = new byte[this.DmThridData.Length];
            Array.Copy(this.DmThridData, data.DmThridData, this.DmThridData.Length);
            // Like DmThridData, GameTable gets a fresh array sized to this instance's, so the
            // whole table is copied whatever length the target had.
            data.GameTable = new byte[this.GameTable.Length];
            Array.Copy(this.GameTable, 0, data.GameTable, 0, this.GameTable.Length);
            // The 512 is only a starting value, because both branches below overwrite it.
            int len = 1024 / 2;
            // This takes the smaller of the two OE lengths, so neither side is read or written
            // past its end. Example: a 512-byte source into a 1024-byte target gives len 512,
            // filling the first 512 target bytes and leaving the rest. A 1024-byte source into a
            // 512-byte target also gives 512, and the last 512 source bytes are dropped. Equal
            // lengths take the else branch and give the same value.
            if (data.LS9961OEData.Length > this.LS9961OEData.Length)
            {
                len = this.LS9961OEData.Length;
            }
            else
            {
                len = data.LS9961OEData.Length;
            }
            Array.Copy(this.LS9961OEData, 0, data.LS9961OEData, 0, len);
            // From here on every value is a plain assignment through a setter, and no setter reads
            // another property. The order of these lines therefore has no effect on the result.
            // Value types, strings and the copied lists end up independent.
            data.BitsNum = this.BitsNum;
            data.SubFrameNum = this.SubFrameNum;
            data.Factor = this.Factor;
            data.FrequenceDivsion = this.FrequenceDivsion;
            data.SelectRowSwitch = this.SelectRowSwitch;
            data.Select32Port = this.Select32Port;
            data.ICNumberOrder = this.ICNumberOrder;
            data.UnitIcCount = this.UnitIcCount;
            data.ConnnectUnitCount = this.ConnnectUnitCount;
            data.FriedFreuquance = this.FriedFreuquance;
            data.SystemClock = this.SystemClock;
            data.ShiftClock = this.ShiftClock;
            // This copies the items into a new list rather than sharing the list object. The same
            // holds for every List property assigned below. Adding to or clearing such a list on
            // one instance does not show up in the other. A null list stays null.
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
            data.RowShadow = this.RowShadow;
            data.LineCharge = this.LineCharge;
            data.ShadowThree = this.ShadowThree;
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
            data.ShadowZeroVal0 = this.ShadowZeroVal0;
            data.ShadowZeroVal1 = this.ShadowZeroVal1;
            data.ShadowZeroVal2 = this.ShadowZeroVal2;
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
            data.IsLowPower = this.IsLowPower;
            data.IsSimplyfy = this.IsSimplyfy;
            data.ErrorBegin = this.ErrorBegin;
            data.Value3D = this.Value3D;
            data.Value3DMax = this.Value3DMax;
            return true; 
        } 
 
        /// <summary>
        /// Makes a new instance, whose blocks are sized from the current DataLength and
        /// GamaDataLength, and fills it through CopyTo. The target is always a non-null LS9961Data,
        /// so CopyTo returns true here and the null branch is not taken. CopyTo can still throw if
        /// this instance's PmData, DmFirstData or DmSecondData is longer than the new target's
        /// arrays. The result gets its own
        /// copy of every List property.
        /// </summary>
        public object Clone() 
        { 
            // The field initializers run here, so the new instance starts with zero-filled blocks,
            // empty lists and the declared defaults before CopyTo overwrites them.
            LS9961Data data = new LS9961Data(); 
            if (this.CopyTo(data)) 
            { 
                return data; 
            } 
            return null; 
        }

        private static List<T> CopyList<T>(List<T> list)
        {
            return list == null ? null : new List<T>(list);
        }
        #endregion
    } 
}
