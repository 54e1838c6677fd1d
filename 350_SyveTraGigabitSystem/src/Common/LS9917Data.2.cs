/*
 * Holds one set of LS9917 chip settings: four 2048-byte PM and DM buffers, a 512-byte OE buffer, a
 * 512-byte gamma table, many int, double and bool tuning values, and several option lists. All of
 * these are exposed through plain get/set properties that store whatever they are given, with no
 * range checks. CopyTo and Clone copy the settings. Byte arrays are copied element by element into
 * the target's own arrays, except the third DM array, which is reallocated to the source's length.
 * Scalars are assigned, and List fields are assigned by reference, so a copy and its source share
 * those lists. Clone creates a default instance and fills it through CopyTo, so it depends on the
 * array sizes the field initializers give a new object.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LS9917芯片数据结构
    /// </summary>

    [Serializable]
    public class LS9917Data : ICloneable, ICopy
    {
        /// <summary>
        /// Copies this instance's state into obj and returns true. It returns false, changing
        /// nothing, when obj is null or not an LS9917Data. Byte arrays go into the target's
        /// existing arrays, so the target keeps its own buffers (the third DM array is the
        /// exception). Value-type settings are assigned, and List properties are assigned by
        /// reference. An exception from Array.Copy, such as a null or too-short array, propagates
        /// to the caller, and any arrays already copied before it stay changed in the target.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // A null target is reported through the return value rather than by an exception.
            if (obj == null) return false;
            // Anything that isn't an LS9917Data or a type derived from it returns false here, so
            // the cast on the next line can't throw.
            if (!(obj is LS9917Data)) return false;
            LS9917Data des = (LS9917Data)obj;
            // Copies this.PmData.Length bytes from index 0, so des.PmData must be at least that
            // long or Array.Copy throws ArgumentException. With both arrays at the default 2048
            // bytes, all 2048 are copied. Bytes of des beyond the source length would be left
            // unchanged.
            Array.Copy(this.PmData, des.PmData, PmData.Length);
            // Same length rule as the PM copy: the count comes from this instance, so
            // des.DmFirstData must be at least as long as this.DmFirstData.
            Array.Copy(this.DmFirstData, des.DmFirstData, DmFirstData.Length);
            // Same rule again: a 2048-byte source fits a 2048-byte target, but a longer source
            // would make this call throw after the PM and first DM arrays were already
            // overwritten.
            Array.Copy(this.DmSecondData, des.DmSecondData, DmSecondData.Length);
            // Unlike the three arrays above, des gets a fresh array sized to this one. This copy
            // therefore can't fail on length, and it works even if des's old third DM array was
            // shorter or null. Any outside reference to des's previous array no longer tracks des
            // after this line.
            des.DmThridData = new byte[this.DmThridData.Length];
            // Fills the newly allocated array; the two lengths match by construction, so the whole
            // source buffer is copied.
            Array.Copy(this.DmThridData, des.DmThridData, DmThridData.Length);
            // Here the count comes from the destination: des.GameTable.Length bytes are read from
            // this.GameTable, so the source must be at least as long as the target. With both at
            // 512, all 512 bytes are copied. A 256-byte source copied into a 512-byte target would
            // throw ArgumentException.
            Array.Copy(this.GameTable, 0, des.GameTable, 0, des.GameTable.Length);
            // The OE copy count ends up as the shorter of the two OE array lengths, so this copy
            // never reads or writes past either array.
            int count = 512;
            // Example: des 512 and this 256 takes this branch, so count is 256. Des 256 and this
            // 512 takes the else branch, so count is 256. Both 512 takes the else branch, so count
            // is 512.
            if (des.LS9917OEData.Length > this.LS9917OEData.Length)
            {
                count = this.LS9917OEData.Length;
            }
            else
            {
                count = des.LS9917OEData.Length;
            }
            // Copies the first count bytes; any bytes of des past count keep their old values.
            // With two default 512-byte buffers, the whole buffer is copied.
            Array.Copy(this.LS9917OEData, 0, des.LS9917OEData, 0, count);

            // From here on, value-type settings are plain assignments, so the copy's scalars are
            // independent of this instance afterwards.
            des.BitsNum = this.BitsNum;
            des.SubFrameNum = this.SubFrameNum;
            des.Factor = this.Factor;
            des.FrequenceDivsion = this.FrequenceDivsion;
            des.Select32Port = this.Select32Port;
            des.FriedFreuquance = this.FriedFreuquance;

            des.SystemClock = this.SystemClock;
            des.ShiftClock = this.ShiftClock;
            // Assigning a List copies the reference, not the items. After CopyTo, adding to
            // des.ShiftClockList also changes this.ShiftClockList. The same sharing applies to the
            // refresh-rate, high-number, mode, duty-cycle and line-duty-cycle lists assigned
            // below.
            des.ShiftClockList = this.ShiftClockList;
            des.StarRefreshRate = this.StarRefreshRate;
            des.StarRefreshRateList = this.StarRefreshRateList;
            des.MaxRefreshRate = this.MaxRefreshRate;
            des.MaxRefreshRateList = this.MaxRefreshRateList;
            des.HighNumber = this.HighNumber;
            des.HighNumberList = this.HighNumberList;
            des.FirstLineRed = this.FirstLineRed;
            des.FirstLineBlue = this.FirstLineBlue;
            des.FirstLineGreen = this.FirstLineGreen;
            des.RDataPhase = this.RDataPhase;
            des.BDataPhase = this.BDataPhase;
            des.GDataPhase = this.GDataPhase;
            des.BrightnessEfficiency = this.BrightnessEfficiency;
            des.ShiftLenth = this.ShiftLenth;
            des.ScanType = this.ScanType;
            des.GammaStartValue = this.GammaStartValue;
            des.GammaMaxValue = this.GammaMaxValue;
            des.GammaShift = this.GammaShift;
            des.ContrastValue = this.ContrastValue;
            // MaxBrightness is copied as an int, while the Jump values that follow are doubles, so
            // fractional segment values carry over unchanged.
            des.MaxBrightness = this.MaxBrightness;

            des.RGBSQ = this.RGBSQ;

            des.IsSimplyfy = this.IsSimplyfy;
            des.RedJumpOne = this.RedJumpOne;
            des.RedJumpTwo = this.RedJumpTwo;
            des.RedJumpThree = this.RedJumpThree;
            des.RedJumpFour = this.RedJumpFour;

            des.GreenJumpOne = this.GreenJumpOne;
            des.GreenJumpTwo = this.GreenJumpTwo;
            des.GreenJumpThree = this.GreenJumpThree;
            des.GreenJumpFour = this.GreenJumpFour;

            des.BlueJumpOne = this.BlueJumpOne;
            des.BlueJumpTwo = this.BlueJumpTwo;
            des.BlueJumpThree = this.BlueJumpThree;
            des.BlueJumpFour = this.BlueJumpFour;
            des.CompensateValue = this.CompensateValue;

            des.MinWidth = this.MinWidth;
            des.OEHiLevel = this.OEHiLevel;
            des.OELoLevel = this.OELoLevel;
            des.ClockPhase = this.ClockPhase;
            des.ShadowZone = this.ShadowZone;
            des.ShadowZeroVal0 = this.ShadowZeroVal0;
            des.ShadowZeroVal1 = this.ShadowZeroVal1;
            des.ShadowZeroVal2 = this.ShadowZeroVal2;
            des.RowShadow = this.RowShadow;
            des.LineCharge = this.LineCharge;
            des.ShadowThree = this.ShadowThree;
            des.ErrorBegin = this.ErrorBegin;
            des.IsNewPcbVersion = this.IsNewPcbVersion;
            des.ModeValue = this.ModeValue;
            // ModeList is shared the same way as the other lists; clearing it through either
            // object empties it for both.
            des.ModeList = this.ModeList;
            des.IsLineShadowOK = this.IsLineShadowOK;
            des.IsRowSwitch = this.IsRowSwitch;
            des.PositiveScan = this.PositiveScan;
            des.NegetiveScan = this.NegetiveScan;
            des.HighFrequenceStatus = this.HighFrequenceStatus;
            des.Mode9739 = this.Mode9739;
            des.PassThroughMode = this.PassThroughMode;
            des.FixValue = this.FixValue;
            des.ROScale = this.ROScale;

            des.ColEliminateUpPointOne = this.ColEliminateUpPointOne;
            des.ColEliminateUpPointTwo = this.ColEliminateUpPointTwo;
            des.ColEliminateUpPointThree = this.ColEliminateUpPointThree;
            des.ColUpVoltageOne = this.ColUpVoltageOne;
            des.ColUpVoltageTwo = this.ColUpVoltageTwo;
            des.ColUpVoltageThree = this.ColUpVoltageThree;
            des.CurrentThresholdVoltateOne = this.CurrentThresholdVoltateOne;
            des.CurrentThresholdVoltateTwo = this.CurrentThresholdVoltateTwo;
            des.CurrentThresholdVoltateThree = this.CurrentThresholdVoltateThree;
            des.ColUpDriveOne = this.ColUpDriveOne;
            des.ColUpDriveTwo = this.ColUpDriveTwo;
            des.ColUpDriveThree = this.ColUpDriveThree;
            des.ModePinControlOne = this.ModePinControlOne;
            des.ModePinControlTwo = this.ModePinControlTwo;
            des.ModePinControlThree = this.ModePinControlThree;
            des.RowEliminateModeOne = this.RowEliminateModeOne;
            des.RowEliminateModeTwo = this.RowEliminateModeTwo;
            des.RowEliminateModeThree = this.RowEliminateModeThree;
            des.RowDownVoltagePointOne = this.RowDownVoltagePointOne;
            des.RowDownVoltagePointTwo = this.RowDownVoltagePointTwo;
            des.RowDownVoltagePointThree = this.RowDownVoltagePointThree;
            des.RowDownVoltageClampPointOne = this.RowDownVoltageClampPointOne;
            des.RowDownVoltageClampPointTwo = this.RowDownVoltageClampPointTwo;
            des.RowDownVoltageClampPointThree = this.RowDownVoltageClampPointThree;
            des.StartColorOne = this.StartColorOne;
            des.StartColorTwo = this.StartColorTwo;
            des.StartColorThree = this.StartColorThree;
            des.StartColorFour = this.StartColorFour;
            des.StartScanOne = this.StartScanOne;
            des.StartScanTwo = this.StartScanTwo;
            des.StartScanThree = this.StartScanThree;
            des.StartScanFour = this.StartScanFour;
            des.DutyRation = this.DutyRation;
            des.DutyRationList = this.DutyRationList;
            des.RowMergeMode = this.RowMergeMode;
            des.RowBankVoltageRed = this.RowBankVoltageRed;
            des.RowBankVoltageGreen = this.RowBankVoltageGreen;
            des.RowBankVoltageBlue = this.RowBankVoltageBlue;
            des.BackMode = this.BackMode;
            des.LineClockPhase = this.LineClockPhase;
            des.LineDutyCycle = this.LineDutyCycle;
            des.LineOutPutDalay = this.LineOutPutDalay;
            des.TotalNumber = this.TotalNumber;
            des.LineDutyCycleList = this.LineDutyCycleList;
            des.RowJiangPing = this.RowJiangPing;
            des.CurFlashIndex = this.CurFlashIndex;
            des.CurFlashTotal = this.CurFlashTotal;
            des.CurLeakageIndex = this.CurLeakageIndex;
            des.CurLeakageTotal = this.CurLeakageTotal;
            des.CurGrayIndex = this.CurGrayIndex;
            des.CurGrayTotal = this.CurGrayTotal;
            // Reached only when none of the Array.Copy calls above threw, so true means des now
            // holds this instance's values.
            return true;
        }
        /// <summary>
        /// Implements ICloneable by creating a default instance and filling it through CopyTo. The
        /// new instance starts with default-sized arrays, so the copy succeeds only while this
        /// instance's PM and first two DM arrays are at most 2048 bytes and its gamma table is at
        /// least 512 bytes. Otherwise CopyTo throws, and Clone does not catch it. The result has
        /// its own byte arrays but shares every List object with this instance.
        /// </summary>
        public object Clone()
        {
            // Default construction runs the field initializers, which give newData the buffer
            // sizes that CopyTo's length rules are measured against.
            LS9917Data newData = new LS9917Data();
            // Exceptions raised inside CopyTo pass straight out of Clone; only a false return
            // leads to the null result.
            if (CopyTo(newData))
            {
                return newData;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Size in bytes of the PM buffer and the three DM buffers. Being static, it is read by the
        /// instance field initializers, so each new instance's buffers take the value current at
        /// construction time.
        /// </summary>
        private static int DataLength = 2048;
        /// <summary>
        /// Size in bytes of the gamma table allocated for each new instance. The OE buffer is sized
        /// with a literal 512 instead, so changing this value does not resize it.
        /// </summary>
        private static int GamaDataLength = 512;

        /// <summary>
        /// Backing field for IsSimplyfy; new instances start with the flag off (false).
        /// </summary>
        private bool _isSimplyfy = false;//是否精简模式
        /// <summary>
        /// Backing field for RGBSQ; a plain int starting at 0 and copied by value in CopyTo.
        /// </summary>
        private int _rgbsq = 0;
        /// <summary>
        /// PM数据
        /// </summary>
        private Byte[] _pmData =new byte[DataLength];
        /// <summary>
        /// 第一组DM数据
        /// </summary>
        private Byte[] _dmFirstData = new byte[DataLength];
        /// <summary>
        /// 第二组DM数据  
        /// </summary>
        private Byte[] _dmSecondData = new byte[DataLength];
        /// <summary>
        /// 第三组DM数据
        /// </summary>
        private Byte[] _dmThridData = new byte[DataLength];
        /// <summary>
        /// 9917 OE数据
        /// </summary>
        private Byte[] _ls9917OEData = new byte[512];
        /// <summary>
        /// 调试参数:单通道数位
        /// </summary>
        private int _nBitsNum = 2;
        /// <summary>
        /// 调试参数:子场个数
        /// </summary>
        private int _nSubFrameNum = 3;
        /// <summary>
        /// 调试参数:计算多耗因子
        /// </summary>
        private int _nFactor = 0;
        /// <summary>
        /// 调试参数:分频系数
        /// </summary>
        private int _frequenceDivsion = 0;
        /// <summary>
        /// 调试参数:方波频率
        /// </summary>
        private int _friedFreuquance = 60;
        /// <summary>
        /// 调试参数:系统时钟
        /// </summary>
        private int _systemClock = 0;
        /// <summary>
        /// 系统时钟调试参数列表
        /// </summary>
        private List<double> _shiftClockList=new List<double>();
        /// <summary>
        /// 调试参数:移位时钟
        /// </summary>
        private double _shiftClock = 0;

        /// <summary>
        /// 调试参数：起始刷新率
        /// </summary>
        private int _starRefreshRate = 0;
        /// <summary>
        /// 起始刷新率列表
        /// </summary>
        private List<int> _starRefreshRateList = new List<int>();
        /// <summary>
        /// 调试参数:目标刷新率
        /// </summary>
        private int _maxRefreshRate = 0;
        /// <summary>
        /// 目标刷新率列表
        /// </summary>
        private List<int> _maxRefreshRateList = new List<int>();
        /// <summary>
        /// Backing field for HighNumber, starting at 0. The class does not link it to
        /// _highNumberList, so keeping the two consistent is up to callers.
        /// </summary>
        private int _highNumber = 0;
        /// <summary>
        /// Each instance starts with its own empty list, but CopyTo and Clone make the copy share
        /// this list object instead of copying its items.
        /// </summary>
        private List<int> _highNumberList=new List<int>();
        /// <summary>
        /// 调试参数:正向扫描
        /// </summary>
        private int _positiveScan = 0;
        /// <summary>
        /// 调试参数:反向扫描
        /// </summary>
        private int _negetiveScan = 0;
        /// <summary>
        /// 调试参数:亮度线性度
        /// </summary>
        private int _brightnessEfficiency = 0;
        /// <summary>
        /// 调试参数:移位长度
        /// </summary>
        private int _shiftLength = 0;
        /// <summary>
        /// 调试参数:扫描类型
        /// </summary>
        private int _scanType = 0;

        /// <summary>
        /// 调试参数：起始伽玛
        /// </summary>
        private int _gammaStartValue = 0;
        /// <summary>
        /// 调试参数
        /// </summary>
        private int _gammaMaxValue = 0;

        /// <summary>
        /// 调试参数:伽玛移位
        /// </summary>
        private int _gammaShift = 0;
        /// <summary>
        /// 伽玛数据
        /// </summary>
        private Byte[] _gameTable = new Byte[GamaDataLength];
        /// <summary>
        /// Backing field for ContrastValue; starts at 0.
        /// </summary>
        private int _contrastValue = 0;
        /// <summary>
        /// 最大亮度
        /// </summary>
        private int _maxBrightness = 0;
        //Jump 按灰度分段
        /// <summary>
        /// 红色第1段
        /// </summary>
        private double _redJumpOne = 0;
        /// <summary>
        /// 红色第2段
        /// </summary>
        private double _redJumpTwo = 0;
        /// <summary>
        /// 红色第3段
        /// </summary>
        private double _redJumpThree = 0;
        /// <summary>
        /// 红色第4段
        /// </summary>
        private double _redJumpFour = 0;

        /// <summary>
        /// 绿色第1段
        /// </summary>
        private double _greenJumpOne = 0;
        /// <summary>
        /// 绿色第2段
        /// </summary>
        private double _greenJumpTwo = 0;
        /// <summary>
        /// 绿色第3段
        /// </summary>
        private double _greenJumpThree = 0;
        /// <summary>
        /// 绿色第4段
        /// </summary>
        private double _greenJumpFour = 0;
        /// <summary>
        /// 蓝色第1段
        /// </summary>
        private double _blueJumpOne = 0;
        /// <summary>
        /// 蓝色第2段
        /// </summary>
        private double _blueJumpTwo = 0;
        /// <summary>
        /// 蓝色第3段
        /// </summary>
        private double _blueJumpThree = 0;
        /// <summary>
        /// 蓝色第4段
        /// </summary>
        private double _blueJumpFour = 0;
        /// <summary>
        /// Backing field for CompensateValue; a double, so fractional values pass through CopyTo
        /// unchanged.
        /// </summary>
        private double _compensateValue = 0;

        /// <summary>
        /// Backing field for MinWidth; starts at 0 and has no range check in its setter.
        /// </summary>
        private int _minWidth = 0;
        /// <summary>
        /// OE高电平数据输出时间(n*5ns)
        /// </summary>
        private int _OEHiLevel = 0;
        /// <summary>
        /// OE低电平数据输出时间(n*5ns)
        /// </summary>
        private int _OELoLevel = 0;
        /// <summary>
        /// Backing field for ClockPhase; starts at 0.
        /// </summary>
        private int _clockPhase = 0;
        /// <summary>
        /// 暗区长度(-1行为启用行暗区自动消隐，0~100行为暗区长度)
        /// </summary>
        private int _shadowZone = 0;
        
        /// <summary>
        /// 第0组暗区消隐值
        /// </summary>
        private int _shadowZeroVal0 = 0;
        /// <summary>
        /// 第1组暗区消隐值
        /// </summary>
        private int _shadowZeroVal1 = 0;
        /// <summary>
        /// 第2组暗区消隐值
        /// </summary>
        private int _shadowZeroVal2 = 0;
       
        /// <summary>
        /// These four ints back RowShadow, LineCharge, ShadowThree and ErrorBegin. Each starts at 0
        /// and is stored without validation.
        /// </summary>
        private int _rowShadow = 0;
        private int _lineCharge = 0;
        private int _shadowThree = 0;
        private int _errorBegin = 0;
        /// <summary>
        /// Backing field for IsNewPcbVersion; new instances start with false.
        /// </summary>
        private bool _isNewPcbVersion = false;
        
        /// <summary>
        /// 用于存放Combox的选择项,要保存Conbox选择项,取消文件保存Input。电流倍数。16电流模式时生效(需为OE偶数)
        /// </summary>
        private int _modeValue = 0;

        /// <summary>
        /// 电流模式数据内容转换成对应项的字符串
        /// </summary>
        private List<string> _modeList=new List<string>();

        /// <summary>
        /// 配置暗区线性度
        /// </summary>
        private bool _isLineShadowOK = false;//是否已经配置暗区线性度
        /// <summary>
        /// Backing field for IsRowSwitch; starts false.
        /// </summary>
        private bool _isRowSwitch = false;
        //逻辑列切换
        /// <summary>
        /// 选择32通道索引
        /// </summary>
        private int _select32Port = 0;
        /// <summary>
        /// These six ints back the per-color FirstLine and DataPhase properties in the 数据过渡 region.
        /// All start at 0 and are copied independently.
        /// </summary>
        private int _firstLineRed = 0;
        private int _firstLineGreen = 0;
        private int _firstLineBlue = 0;
        private int _rDataPhase = 0;
        private int _gDataPhase = 0;
        private int _bDataPhase = 0;
        /// <summary>
        /// Backing field for HighFrequenceStatus in the 数据调整 region; starts at 0.
        /// </summary>
        private int _highFrequenceStatus = 0;
        /// <summary>
        /// Backing field for Mode9739; starts at 0.
        /// </summary>
        private int _mode9739 = 0;
        /// <summary>
        /// 透传模式
        /// </summary>
        private int _passThroughMode = 0;
        /// <summary>
        /// 补偿值
        /// </summary>
        private int _fixValue = 0;
      
        /// <summary>
        /// Backing field for ROScale; a double starting at 0.
        /// </summary>
        private double _roscale = 0;

        

        /// <summary>
        /// 列切换降级时间点1
        /// </summary>
        private int _colEliminateUpPointOne = 0;
        /// <summary>
        /// 列切换降级时间点2
        /// </summary>
        private int _colEliminateUpPointTwo = 0;
        /// <summary>
        /// 列切换降级时间点3
        /// </summary>
        private int _colEliminateUpPointThree = 0;

        /// <summary>
        /// 列升压电压1
        /// </summary>
        private int _colUpVoltageOne = 0;
        /// <summary>
        /// 列升压电压2
        /// </summary>
        private int _colUpVoltageTwo = 0;
        /// <summary>
        /// 列升压电压3
        /// </summary>
        private int _colUpVoltageThree = 0;

        /// <summary>
        /// 电流门限电压1
        /// </summary>
        private int _currentThresholdVoltateOne = 0;
        /// <summary>
        /// 电流门限电压2
        /// </summary>
        private int _currentThresholdVoltateTwo = 0;
        /// <summary>
        /// 电流门限电压3
        /// </summary>
        private int _currentThresholdVoltateThree = 0;

        /// <summary>
        /// 列升压驱动强度1
        /// </summary>
        private int _colUpDriveOne = 0;
        /// <summary>
        /// 列升压驱动强度2
        /// </summary>
        private int _colUpDriveTwo = 0;
        /// <summary>
        /// 列升压驱动强度3
        /// </summary>
        private int _colUpDriveThree = 0;

        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        private int _modePinControlOne = 0;
        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        private int _modePinControlTwo = 0;
        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        private int _modePinControlThree = 0;

        /// <summary>
        /// 行降级方式1
        /// </summary>
        private int _rowEliminateModeOne = 0;
        /// <summary>
        /// 行降级方式2
        /// </summary>
        private int _rowEliminateModeTwo = 0;
        /// <summary>
        /// 行降级方式3
        /// </summary>
        private int _rowEliminateModeThree = 0;

        /// <summary>
        /// 行降级电压1
        /// </summary>
        private int _rowDownVoltagePointOne = 0;
        /// <summary>
        /// 行降级电压2
        /// </summary>
        private int _rowDownVoltagePointTwo = 0;
        /// <summary>
        /// 行降级电压3
        /// </summary>
        private int _rowDownVoltagePointThree = 0;

        /// <summary>
        /// 行降级供电电压箝位值1
        /// </summary>
        private int _rowDownVoltageClampPointOne = 0;
        /// <summary>
        /// 行降级供电电压箝位值2
        /// </summary>
        private int _rowDownVoltageClampPointTwo = 0;
        /// <summary>
        /// 行降级供电电压箝位值3
        /// </summary>
        private int _rowDownVoltageClampPointThree = 0;
       

        /// <summary>
        /// 起始开屏点(跳帧)1
        /// </summary>
        private int _startColorOne = 0;
        /// <summary>
        /// 起始开屏点(跳帧)2
        /// </summary>
        private int _startColorTwo = 0;
        /// <summary>
        /// 起始开屏点(跳帧)3
        /// </summary>
        private int _startColorThree = 0;
        /// <summary>
        /// 起始开屏点(跳帧)4
        /// </summary>
        private int _startColorFour = 0;


        /// <summary>
        /// 起始开屏点(跳行)1
        /// </summary>
        private int _startScanOne = 0;
        /// <summary>
        /// 起始开屏点(跳行)2
        /// </summary>
        private int _startScanTwo = 0;
        /// <summary>
        /// 起始开屏点(跳行)3
        /// </summary>
        private int _startScanThree = 0;
        /// <summary>
        /// 起始开屏点(跳行)4
        /// </summary>
        private int _startScanFour = 0;


        /// <summary>
        /// 占空比
        /// </summary>
        private int _dutyRation = 0;
        /// <summary>
        /// 占空比列表
        /// </summary>
        private List<double> _dutyRationList = new List<double>();
        /// <summary>
        /// 行合并使能
        /// </summary>
        private int _rowMergeMode = 0;

       
        /// <summary>
        /// 行Bank供电电压，red
        /// </summary>
        private int _rowBankVoltageRed = 0;
        /// <summary>
        /// 行Bank供电电压，green
        /// </summary>
        private int _rowBankVoltageGreen = 0;
        /// <summary>
        /// 行Bank供电电压，blue
        /// </summary>
        private int _rowBankVoltageBlue = 0;
        /// <summary>
        /// 行空经模式
        /// </summary>
        private int _backMode = 0;
        /// <summary>
        /// Backing field for LineClockPhase; starts at 0.
        /// </summary>
        private int _lineClockPhase = 0;
        /// <summary>
        /// 行空占空比
        /// </summary>
        private int _lineDutyCycle = 0;
        /// <summary>
        /// 行空占空比列表
        /// </summary>
        private List<double> _lineDutyCycleList = new List<double>();
        /// <summary>
        /// 行空输出延时
        /// </summary>
        private int _lineOutPutDalay = 0;


        /// <summary>
        /// Backing field for TotalNumber; starts at 0.
        /// </summary>
        private int _totalNumber = 0;

        
        /// <summary>
        /// 行兼容
        /// </summary>
        private int _rowJiangPing = 0;
        /// <summary>
        /// 当前IC解码类型
        /// </summary>
        private int curFlashIndex = 0;
        /// <summary>
        /// IC解码类型总数
        /// </summary>
        private int curFlashTotal = 0;
        /// <summary>
        /// 当前IC解码类型
        /// </summary>
        private int curLeakageIndex = 0;
        /// <summary>
        /// IC解码类型总数
        /// </summary>
        private int curLeakageTotal = 0;
        /// <summary>
        /// 当前灰度
        /// </summary>
        private int curGrayIndex = 0;
        /// <summary>
        /// 灰度总数
        /// </summary>
        private int curGrayTotal = 0;


        /// <summary>
        /// 当前IC解码类型
        /// </summary>
        public int CurFlashIndex
        {
            get { return curFlashIndex; }
            // Accepts any int. Nothing checks it against CurFlashTotal, so keeping the index
            // inside the total is left to callers.
            set { curFlashIndex = value; }
        }
        /// <summary>
        /// IC解码类型总数
        /// </summary>
        public int CurFlashTotal
        {
            get { return curFlashTotal; }
            // Stored independently of CurFlashIndex: lowering the total does not adjust an index
            // that is now past it.
            set { curFlashTotal = value; }
        }
        /// <summary>
        /// 当前IC解码类型
        /// </summary>
        public int CurLeakageIndex
        {
            get { return curLeakageIndex; }
            // Same pattern as the flash pair: the index is stored as given, with no comparison to
            // CurLeakageTotal.
            set { curLeakageIndex = value; }
        }
        /// <summary>
        /// IC解码类型总数
        /// </summary>
        public int CurLeakageTotal
        {
            get { return curLeakageTotal; }
            // Changing the leakage total leaves CurLeakageIndex untouched.
            set { curLeakageTotal = value; }
        }

        /// <summary>
        /// 当前灰度
        /// </summary>
        public int CurGrayIndex
        {
            get { return curGrayIndex; }
            // Stored without bounds, so a gray index of 10 with CurGrayTotal of 4 is kept as is.
            set { curGrayIndex = value; }
        }
        /// <summary>
        /// 灰度总数
        /// </summary>
        public int CurGrayTotal
        {
            get { return curGrayTotal; }
            // Independent of CurGrayIndex; both are copied separately by CopyTo.
            set { curGrayTotal = value; }
        }

        /// <summary>
        /// Plain int accessor. Any value set is kept and copied unchanged by CopyTo.
        /// </summary>
        public int RGBSQ
        {
            get { return _rgbsq; }
            set { _rgbsq = value; }
        }
      
       
        /// <summary>
        /// PM数据
        /// </summary>
        public Byte[] PmData
        {
            get
            {
                // Returns the live buffer, not a copy, so writes into the returned array change
                // this instance's PM data directly.
                return _pmData;
            }
            set
            {
                // Replaces the buffer reference with no copy and no size check. The new length
                // becomes CopyTo's count for this array, so a PM array longer than 2048 can no
                // longer be copied into a default-sized target, and Clone would then throw.
                _pmData = value;
            }
        }
        /// <summary>
        /// 第一组DM数据
        /// </summary>
        public Byte[] DmFirstData
        {
            get
            {
                // Returns the live first DM buffer; editing it edits this instance.
                return _dmFirstData;
            }
            set
            {
                // Same rule as PmData: the reference is stored as given, and its length becomes
                // the number of bytes CopyTo writes into the target's first DM array.
                _dmFirstData = value;
            }
        }
        /// <summary>
        /// 第二组DM数据  
        /// </summary>
        public Byte[] DmSecondData
        {
            get
            {
                // Returns the live second DM buffer.
                return _dmSecondData;
            }
            set
            {
                // Same length rule as the first DM array: the target's array must be at least as
                // long as the one stored here.
                _dmSecondData = value;
            }
        }
        /// <summary>
        /// 第三组DM数据
        /// </summary>
        public Byte[] DmThridData
        {
            get
            {
                // Returns the live third DM buffer. After a CopyTo, the target holds a separate
                // array of the same length.
                return _dmThridData;
            }
            set
            {
                // For CopyTo, this buffer may have any length, because CopyTo allocates the
                // target's third DM array to match it. A null here would make that allocation
                // throw.
                _dmThridData = value;
            }
        }
        /// <summary>
        /// 9917 OE数据
        /// </summary>
        public Byte[] LS9917OEData
        {
            get
            {
                // Returns the live OE buffer; callers editing it change this instance.
                return _ls9917OEData;
            }
            set
            {
                // CopyTo tolerates any length here because it copies only the shorter of the two
                // lengths. For example, a 1024-byte buffer copied into a default target moves just
                // its first 512 bytes.
                _ls9917OEData = value;
            }
        }
        /// <summary>
        /// 调试参数:单通道数位
        /// </summary>
        public int BitsNum
        {
            get
            {
                return _nBitsNum;
            }
            set
            {
                // New instances start at 2; the setter stores any value, including zero or
                // negatives, without checking.
                _nBitsNum = value;
            }
        }
        /// <summary>
        /// 调试参数:子场个数
        /// </summary>
        public int SubFrameNum
        {
            get
            {
                return _nSubFrameNum;
            }
            set
            {
                // New instances start at 3; no validation is done here.
                _nSubFrameNum = value;
            }
        }
        /// <summary>
        /// 调试参数:计算多耗因子
        /// </summary>
        public int Factor
        {
            get
            {
                return _nFactor;
            }
            set
            {
                // Starts at 0. This class never changes Factor when IsSimplyfy changes.
                _nFactor = value;
            }
        }
        /// <summary>
        /// 调试参数:分频系数
        /// </summary>
        public int FrequenceDivsion
        {
            get
            {
                return _frequenceDivsion;
            }
            set
            {
                // Stored as given; a value of 0, the default, is not rejected here.
                _frequenceDivsion = value;
            }
        }
        /// <summary>
        /// 调试参数:方波频率
        /// </summary>
        public int FriedFreuquance
        {
            get
            {
                return _friedFreuquance;
            }
            set
            {
                // Starts at 60, unlike most numeric settings, which start at 0.
                _friedFreuquance = value;
            }
        }
        /// <summary>
        /// 调试参数:系统时钟
        /// </summary>
        public int SystemClock
        {
            get
            {
                return _systemClock;
            }
            set
            {
                // An int, while ShiftClock is a double; the class keeps them independent.
                _systemClock = value;
            }
        }
        /// <summary>
        /// 系统时钟调试参数列表
        /// </summary>
        public List<double> ShiftClockList
        {
            get
            {
                // Returns the live list. Adding to it changes this instance and any copy that
                // shares the same list after CopyTo.
                return _shiftClockList;
            }
            set
            {
                // Stores the caller's list reference itself, so later changes to that list show
                // through this property. Null is accepted.
                _shiftClockList = value;
            }
        }
        /// <summary>
        /// 调试参数:移位时钟
        /// </summary>
        public double ShiftClock
        {
            get
            {
                return _shiftClock;
            }
            set
            {
                // A double, so fractional clock values survive CopyTo exactly.
                _shiftClock = value;
            }
        }

        /// <summary>
        /// 调试参数：起始刷新率
        /// </summary>
        public int StarRefreshRate
        {
            get
            {
                return _starRefreshRate;
            }
            set
            {
                // Stored independently of StarRefreshRateList; nothing checks that the value
                // appears in the list.
                _starRefreshRate = value;
            }
        }
        /// <summary>
        /// 起始刷新率列表
        /// </summary>
        public List<int> StarRefreshRateList
        {
            get
            {
                return _starRefreshRateList;
            }
            set
            {
                // The reference is stored, and a copy made afterwards will share whatever list is
                // set here.
                _starRefreshRateList = value;
            }
        }
        /// <summary>
        /// 调试参数:目标刷新率
        /// </summary>
        public int MaxRefreshRate
        {
            get
            {
                return _maxRefreshRate;
            }
            set
            {
                // Not compared with StarRefreshRate, so a target lower than the start value is
                // stored as is.
                _maxRefreshRate = value;
            }
        }
        /// <summary>
        /// 目标刷新率列表
        /// </summary>
        public List<int> MaxRefreshRateList
        {
            get
            {
                return _maxRefreshRateList;
            }
            set
            {
                // Stored by reference, like the other lists; CopyTo makes the copy share it.
                _maxRefreshRateList = value;
            }
        }
        /// <summary>
        /// Plain int accessor for _highNumber; its value is not tied to HighNumberList by this
        /// class.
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
        /// <summary>
        /// 用于存放高位占用的扩展数据
        /// </summary>
        public List<int> HighNumberList
        {
            get
            {
                return _highNumberList;
            }
            set
            {
                // Stores the reference as given; null is accepted and would also be passed on to a
                // copy.
                _highNumberList = value;
            }
        }

        /// <summary>
        /// 调试参数:正向扫描
        /// </summary>
        public int PositiveScan
        {
            get
            {
                return _positiveScan;
            }
            set
            {
                // Stored independently of NegetiveScan; both can be set at once without conflict
                // checks.
                _positiveScan = value;
            }
        }
        /// <summary>
        /// 调试参数:反向扫描
        /// </summary>
        public int NegetiveScan
        {
            get
            {
                return _negetiveScan;
            }
            set
            {
                // Plain int accessor; copied by CopyTo alongside PositiveScan.
                _negetiveScan = value;
            }
        }

        /// <summary>
        /// 调试参数:亮度线性度
        /// </summary>
        public int BrightnessEfficiency
        {
            get
            {
                return _brightnessEfficiency;
            }
            set
            {
                // Stored without range limits.
                _brightnessEfficiency = value;
            }
        }
        /// <summary>
        /// 调试参数:移位长度
        /// </summary>
        public int ShiftLenth
        {
            get
            {
                return _shiftLength;
            }
            set
            {
                // Backs onto _shiftLength; CopyTo transfers it through this property.
                _shiftLength = value;
            }
        }
        /// <summary>
        /// 调试参数:扫描类型
        /// </summary>
        public int ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                // Any int is stored; the class does not map scan types to other settings.
                _scanType = value;
            }
        }

        /// <summary>
        /// 调试参数：起始伽玛
        /// </summary>
        public int GammaStartValue
        {
            get
            {
                return _gammaStartValue;
            }
            set
            {
                // Not compared with GammaMaxValue, so a start above the maximum is kept.
                _gammaStartValue = value;
            }
        }
        /// <summary>
        /// 调试参数
        /// </summary>
        public int GammaMaxValue
        {
            get
            {
                return _gammaMaxValue;
            }
            set
            {
                // Plain int accessor; no link to the contents of GameTable is maintained here.
                _gammaMaxValue = value;
            }
        }

        /// <summary>
        /// 调试参数:伽玛移位
        /// </summary>
        public int GammaShift
        {
            get
            {
                return _gammaShift;
            }
            set
            {
                // Stored without checks; changing it does not rewrite GameTable.
                _gammaShift = value;
            }
        }
        /// <summary>
        /// 伽玛数据
        /// </summary>
        public Byte[] GameTable
        {
            get
            {
                // Returns the live table. Its length matters to CopyTo, which reads as many bytes
                // from the source's table as the target's table holds.
                return _gameTable;
            }
            set
            {
                // Setting a table shorter than 512 bytes stops this instance from serving as a
                // CopyTo source for a default target. As a target, a longer table needs a source
                // at least as long.
                _gameTable = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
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
        /// <summary>
        /// 最大亮度
        /// </summary>
        public int MaxBrightness
        {
            get
            {
                return _maxBrightness;
            }
            set
            {
                // Stored as given; nothing scales other values from it.
                _maxBrightness = value;
            }
        }
        /// <summary>
        /// 是否精简，2Cp//去除CP Clock，data在CP 下降沿输出，Mult 由G/M/H/F 选择，Factor 不用再根据mult 多耗。参考(04.2开发要点_Cp去除_0714\\)CP 移除功能修改要点
        /// </summary>
        public bool IsSimplyfy
        {
            get
            {
                return _isSimplyfy;
            }
            set
            {
                // Only stores the flag. This class does not change Factor or any other value when
                // it flips.
                _isSimplyfy = value;
            }
        }
        //Jump 按灰度分段
        /// <summary>
        /// 红色第1段
        /// </summary>
        public double RedJumpOne
        {
            get
            {
                // Jump values are doubles, four segments each for red, green and blue. No ordering
                // between segments is enforced, so segment 2 may be set below segment 1.
                return _redJumpOne;
            }
            set
            {
                _redJumpOne = value;
            }
        }
        /// <summary>
        /// 红色第2段
        /// </summary>
        public double RedJumpTwo
        {
            get
            {
                return _redJumpTwo;
            }
            set
            {
                _redJumpTwo = value;
            }
        }
        /// <summary>
        /// 红色第3段
        /// </summary>
        public double RedJumpThree
        {
            get
            {
                return _redJumpThree;
            }
            set
            {
                _redJumpThree = value;
            }
        }
        /// <summary>
        /// 红色第4段
        /// </summary>
        public double RedJumpFour
        {
            get
            {
                return _redJumpFour;
            }
            set
            {
                _redJumpFour = value;
            }
        }
        /// <summary>
        /// 绿色第1段
        /// </summary>
        public double GreenJumpOne
        {
            get
            {
                // Green segments follow the same four-part layout as red, and each is copied
                // separately.
                return _greenJumpOne;
            }
            set
            {
                _greenJumpOne = value;
            }
        }
        /// <summary>
        /// 绿色第2段
        /// </summary>
        public double GreenJumpTwo
        {
            get
            {
                return _greenJumpTwo;
            }
            set
            {
                _greenJumpTwo = value;
            }
        }
        /// <summary>
        /// 绿色第3段
        /// </summary>
        public double GreenJumpThree
        {
            get
            {
                return _greenJumpThree;
            }
            set
            {
                _greenJumpThree = value;
            }
        }
        /// <summary>
        /// 绿色第4段
        /// </summary>
        public double GreenJumpFour
        {
            get
            {
                return _greenJumpFour;
            }
            set
            {
                _greenJumpFour = value;
            }
        }
        /// <summary>
        /// 蓝色第1段
        /// </summary>
        public double BlueJumpOne
        {
            get
            {
                // Blue segments complete the three-by-four set that CopyTo copies field by field.
                return _blueJumpOne;
            }
            set
            {
                _blueJumpOne = value;
            }
        }
        /// <summary>
        /// 蓝色第2段
        /// </summary>
        public double BlueJumpTwo
        {
            get
            {
                return _blueJumpTwo;
            }
            set
            {
                _blueJumpTwo = value;
            }
        }
        /// <summary>
        /// 蓝色第3段
        /// </summary>
        public double BlueJumpThree
        {
            get
            {
                return _blueJumpThree;
            }
            set
            {
                _blueJumpThree = value;
            }
        }
        /// <summary>
        /// 蓝色第4段
        /// </summary>
        public double BlueJumpFour
        {
            get
            {
                return _blueJumpFour;
            }
            set
            {
                _blueJumpFour = value;
            }
        }
        /// <summary>
        /// 亮度补偿比例
        /// </summary>
        public double CompensateValue
        {
            get
            {
                return _compensateValue;
            }
            set
            {
                // Stored as a double without clamping; this class does not restrict the ratio to
                // any range.
                _compensateValue = value;
            }
        }

        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int MinWidth
        {
            get
            {
                return _minWidth;
            }
            set
            {
                _minWidth = value;
            }
        }
        /// <summary>
        /// OE高电平数据输出时间(n*5ns)
        /// </summary>
        public int OEHiLevel
        {
            get
            {
                return _OEHiLevel;
            }
            set
            {
                // Stores the count n. Per the summary, the time is n×5 ns, so 20 stands for 100
                // ns. No range is checked.
                _OEHiLevel = value;
            }
        }

        /// <summary>
        /// OE低电平数据输出时间(n*5ns)
        /// </summary>
        public int OELoLevel
        {
            get
            {
                return _OELoLevel;
            }
            set
            {
                // Same n×5 ns unit as OEHiLevel: 7 stands for 35 ns. Any int is accepted.
                _OELoLevel = value;
            }
        }


        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int ClockPhase
        {
            get
            {
                return _clockPhase;
            }
            set
            {
                _clockPhase = value;
            }
        }
        /// <summary>
        /// 暗区长度(-1行为启用行暗区自动消隐，0~100行为暗区长度)
        /// </summary>
        public int ShadowZone
        {
            get
            {
                return _shadowZone;
            }
            set
            {
                // Accepts any int. The -1 and 0–100 meanings in the summary are not enforced here,
                // so values like 150 or -5 are stored as is.
                _shadowZone = value;
            }
        }
        /// <summary>
        /// 第0组暗区消隐值
        /// </summary>
        public int ShadowZeroVal0
        {
            get
            {
                return _shadowZeroVal0;
            }
            set
            {
                // Groups 0, 1 and 2 are independent ints, each copied by CopyTo.
                _shadowZeroVal0 = value;
            }
        }
        /// <summary>
        /// 第1组暗区消隐值
        /// </summary>
        public int ShadowZeroVal1
        {
            get
            {
                return _shadowZeroVal1;
            }
            set
            {
                _shadowZeroVal1 = value;
            }
        }
        /// <summary>
        /// 第2组暗区消隐值
        /// </summary>
        public int ShadowZeroVal2
        {
            get
            {
                return _shadowZeroVal2;
            }
            set
            {
                _shadowZeroVal2 = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int RowShadow
        {
            get
            {
                return _rowShadow;
            }
            set
            {
                _rowShadow = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int LineCharge
        {
            get
            {
                return _lineCharge;
            }
            set
            {
                _lineCharge = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int ShadowThree
        {
            get
            {
                return _shadowThree;
            }
            set
            {
                _shadowThree = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
        public int ErrorBegin
        {
            get
            {
                return _errorBegin;
            }
            set
            {
                _errorBegin = value;
            }
        }
        /// <summary>
        /// Starts false; copied by value in CopyTo.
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
        /// <summary>
        /// 用于存放Combox的选择项,要保存Conbox选择项,取消文件保存Input。电流倍数。16电流模式时生效(需为OE偶数)
        /// </summary>
        public int ModeValue
        {
            get
            {
                return _modeValue;
            }
            set
            {
                // Stores the selection as is; the even-OE condition in the summary is not checked
                // here.
                _modeValue = value;
            }
        }
        /// <summary>
        /// 电流模式数据内容转换成对应项的字符串
        /// </summary>
        public List<string> ModeList
        {
            get
            {
                return _modeList;
            }
            set
            {
                // Stored by reference; CopyTo makes the target share this list.
                _modeList = value;
            }
        }

        /// <summary>
        /// 配置暗区线性度
        /// </summary>
        public bool IsLineShadowOK
        {
            get
            {
                return _isLineShadowOK;
            }
            set
            {
                // Only a flag; setting it does not change any shadow value.
                _isLineShadowOK = value;
            }
        }
        /// <summary>
        /// Starts false; copied by value.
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
        /// <summary>
        /// 选择32通道索引
        /// </summary>
        public int Select32Port
        {
            get
            {
                return _select32Port;
            }
            set
            {
                // Stores the index without bounds checks.
                _select32Port = value;
            }
        }
        #region 数据过渡
        /// <summary>
        /// FirstLineRed, FirstLineGreen and FirstLineBlue, along with the R, G and B DataPhase
        /// values, are independent ints. Each starts at 0 and is copied by CopyTo.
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
        #endregion
        #region 数据调整
        /// <summary>
        /// Plain int accessor starting at 0.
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
        #endregion

        /// <summary>
        /// Plain int accessor starting at 0.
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

        /// <summary>
        /// 透传模式
        /// </summary>
        public int PassThroughMode
        {
            get
            {
                return _passThroughMode;
            }
            set
            {
                // Stored as an int without checks on which modes are valid.
                _passThroughMode = value;
            }
        }
        /// <summary>
        /// 补偿值
        /// </summary>
        public int FixValue
        {
            get
            {
                return _fixValue;
            }
            set
            {
                // An int, unlike CompensateValue, which is a double.
                _fixValue = value;
            }
        }
       
        /// <summary>
        /// PCB版常用调试项ro 这个是调试ro时自己保存的数据
        /// </summary>
        public double ROScale
        {
            get
            {
                return _roscale;
            }
            set
            {
                // A double with no range limits.
                _roscale = value;
            }
        }
        
        /// <summary>
        /// 列切换降级时间点1
        /// </summary>
        public int ColEliminateUpPointOne
        {
            get
            {
                return _colEliminateUpPointOne;
            }
            set
            {
                // The column and row elimination settings come in sets of three (One, Two, Three),
                // each stored independently. Nothing here keeps the time points in order.
                _colEliminateUpPointOne = value;
            }
        }
        /// <summary>
        /// 列切换降级时间点2
        /// </summary>
        public int ColEliminateUpPointTwo
        {
            get
            {
                return _colEliminateUpPointTwo;
            }
            set
            {
                _colEliminateUpPointTwo = value;
            }
        }
        /// <summary>
        /// 列切换降级时间点3
        /// </summary>
        public int ColEliminateUpPointThree
        {
            get
            {
                return _colEliminateUpPointThree;
            }
            set
            {
                _colEliminateUpPointThree = value;
            }
        }

        /// <summary>
        /// 列升压电压1
        /// </summary>
        public int ColUpVoltageOne
        {
            get
            {
                return _colUpVoltageOne;
            }
            set
            {
                // The three column boost voltages are separate ints with no cross-checks.
                _colUpVoltageOne = value;
            }
        }
        /// <summary>
        /// 列升压电压2
        /// </summary>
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
        /// <summary>
        /// 列升压电压3
        /// </summary>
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

        /// <summary>
        /// 电流门限电压1
        /// </summary>
        public int CurrentThresholdVoltateOne
        {
            get
            {
                return _currentThresholdVoltateOne;
            }
            set
            {
                // The three threshold voltages are stored and copied independently.
                _currentThresholdVoltateOne = value;
            }
        }
        /// <summary>
        /// 电流门限电压2
        /// </summary>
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
        /// <summary>
        /// 电流门限电压3
        /// </summary>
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

        /// <summary>
        /// 列升压驱动强度1
        /// </summary>
        public int ColUpDriveOne
        {
            get
            {
                return _colUpDriveOne;
            }
            set
            {
                // The three drive strengths are stored as given.
                _colUpDriveOne = value;
            }
        }
        /// <summary>
        /// 列升压驱动强度2
        /// </summary>
        public int ColUpDriveTwo
        {
            get
            {
                return _colUpDriveTwo;
            }
            set
            {
                _colUpDriveTwo = value;
            }
        }
        /// <summary>
        /// 列升压驱动强度3
        /// </summary>
        public int ColUpDriveThree
        {
            get
            {
                return _colUpDriveThree;
            }
            set
            {
                _colUpDriveThree = value;
            }
        }

        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        public int ModePinControlOne
        {
            get
            {
                return _modePinControlOne;
            }
            set
            {
                // The three entries share the same summary text but are separate values, each
                // copied by CopyTo.
                _modePinControlOne = value;
            }
        }
        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        public int ModePinControlTwo
        {
            get
            {
                return _modePinControlTwo;
            }
            set
            {
                _modePinControlTwo = value;
            }
        }
        /// <summary>
        /// 与MODE脚配合控制所选eliminate mode 功能2
        /// </summary>
        public int ModePinControlThree
        {
            get
            {
                return _modePinControlThree;
            }
            set
            {
                _modePinControlThree = value;
            }
        }

        /// <summary>
        /// 行降级方式1
        /// </summary>
        public int RowEliminateModeOne
        {
            get
            {
                return _rowEliminateModeOne;
            }
            set
            {
                // Row elimination modes One to Three are independent ints.
                _rowEliminateModeOne = value;
            }
        }
        /// <summary>
        /// 行降级方式2
        /// </summary>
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
        /// <summary>
        /// 行降级方式3
        /// </summary>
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

        /// <summary>
        /// 行降级电压1
        /// </summary>
        public int RowDownVoltagePointOne
        {
            get
            {
                return _rowDownVoltagePointOne;
            }
            set
            {
                // Nothing relates a drop voltage point to its clamp value here; each is stored as
                // given.
                _rowDownVoltagePointOne = value;
            }
        }
        /// <summary>
        /// 行降级电压2
        /// </summary>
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
        /// <summary>
        /// 行降级电压3
        /// </summary>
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

        /// <summary>
        /// 行降级供电电压箝位值1
        /// </summary>
        public int RowDownVoltageClampPointOne
        {
            get
            {
                return _rowDownVoltageClampPointOne;
            }
            set
            {
                // Clamp values are separate from the voltage points, with no ordering checks.
                _rowDownVoltageClampPointOne = value;
            }
        }
        /// <summary>
        /// 行降级供电电压箝位值2
        /// </summary>
        public int RowDownVoltageClampPointTwo
        {
            get
            {
                return _rowDownVoltageClampPointTwo;
            }
            set
            {
                _rowDownVoltageClampPointTwo = value;
            }
        }
        /// <summary>
        /// 行降级供电电压箝位值3
        /// </summary>
        public int RowDownVoltageClampPointThree
        {
            get
            {
                return _rowDownVoltageClampPointThree;
            }
            set
            {
                _rowDownVoltageClampPointThree = value;
            }
        }

        /// <summary>
        /// 起始开屏点(跳帧)1
        /// </summary>
        public int StartColorOne
        {
            get
            {
                return _startColorOne;
            }
            set
            {
                // Four frame-skip start points, and four row-skip ones below, are stored
                // independently.
                _startColorOne = value;
            }
        }
        /// <summary>
        /// 起始开屏点(跳帧)2
        /// </summary>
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
        /// <summary>
        /// 起始开屏点(跳帧)3
        /// </summary>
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
        /// <summary>
        /// 起始开屏点(跳帧)4
        /// </summary>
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

        /// <summary>
        /// 起始开屏点(跳行)1
        /// </summary>
        public int StartScanOne
        {
            get
            {
                return _startScanOne;
            }
            set
            {
                // The row-skip start points are ints copied field by field, like the frame-skip
                // ones.
                _startScanOne = value;
            }
        }
        /// <summary>
        /// 起始开屏点(跳行)2
        /// </summary>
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
        /// <summary>
        /// 起始开屏点(跳行)3
        /// </summary>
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
        /// <summary>
        /// 起始开屏点(跳行)4
        /// </summary>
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

        /// <summary>
        /// 占空比
        /// </summary>
        public int DutyRation
        {
            get
            {
                return _dutyRation;
            }
            set
            {
                // An int, while DutyRationList holds doubles; this class does not relate the two.
                _dutyRation = value;
            }
        }
        /// <summary>
        /// 占空比列表
        /// </summary>
        public List<double> DutyRationList
        {
            get
            {
                return _dutyRationList;
            }
            set
            {
                // Stored by reference and shared with any copy made by CopyTo.
                _dutyRationList = value;
            }
        }
        /// <summary>
        /// 行合并使能
        /// </summary>
        public int RowMergeMode
        {
            get
            {
                return _rowMergeMode;
            }
            set
            {
                // Plain int accessor starting at 0.
                _rowMergeMode = value;
            }
        }

        
        /// <summary>
        /// 行Bank供电电压，red
        /// </summary>
        public int RowBankVoltageRed
        {
            get
            {
                return _rowBankVoltageRed;
            }
            set
            {
                // Red, green and blue bank voltages are separate ints with no shared limit.
                _rowBankVoltageRed = value;
            }
        }
        /// <summary>
        /// 行Bank供电电压，green
        /// </summary>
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
        /// <summary>
        /// 行Bank供电电压，blue
        /// </summary>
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
        /// <summary>
        /// 行空经模式
        /// </summary>
        public int BackMode
        {
            get
            {
                return _backMode;
            }
            set
            {
                // Plain int accessor starting at 0.
                _backMode = value;
            }
        }
        /// <summary>
        /// Plain int accessor starting at 0.
        /// </summary>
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
        /// <summary>
        /// 行空占空比
        /// </summary>
        public int LineDutyCycle
        {
            get
            {
                return _lineDutyCycle;
            }
            set
            {
                // An int, while LineDutyCycleList holds doubles; nothing relates the two here.
                _lineDutyCycle = value;
            }
        }

        /// <summary>
        /// 行空占空比列表
        /// </summary>
        public List<double> LineDutyCycleList
        {
            get
            {
                return _lineDutyCycleList;
            }
            set
            {
                // Stored by reference; a copy shares this list.
                _lineDutyCycleList = value;
            }
        }
        /// <summary>
        /// 行空输出延时
        /// </summary>
        public int LineOutPutDalay
        {
            get
            {
                return _lineOutPutDalay;
            }
            set
            {
                // Plain int accessor starting at 0.
                _lineOutPutDalay = value;
            }
        }

        /// <summary>
        /// Plain int accessor starting at 0.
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
        /// <summary>
        /// 行兼容
        /// </summary>
        public int RowJiangPing
        {
            get
            {
                return _rowJiangPing;
            }
            set
            {
                // Plain int accessor starting at 0.
                _rowJiangPing = value;
            }
        }

      /// <summary>
      /// Does nothing beyond the field initializers. These allocate 2048-byte PM and DM buffers, a
      /// 512-byte OE buffer, a 512-byte gamma table and empty lists, and set BitsNum to 2,
      /// SubFrameNum to 3 and FriedFreuquance to 60. Clone depends on this parameterless
      /// constructor.
      /// </summary>
      public LS9917Data()
        {
        }
    }
}
