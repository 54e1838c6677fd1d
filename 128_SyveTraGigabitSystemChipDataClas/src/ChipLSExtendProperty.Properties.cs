/*
 * Holds one chip's parameter set: four register byte arrays (PmData, DmFirstData, DmSecondData,
 * DmThridData) and a long list of tuning values, many of them declared in other parts of the class
 * or in the base class. CopyTo is the central copier: it resizes and fills the destination's
 * arrays, then assigns every listed property, and Clone builds on it. FromLSChipPMDataBytes writes
 * read-back bytes into PmData before asking ReadParamaters to decode them. GetScanParamPackageList
 * turns the four arrays into register write commands. LoadTestMode and GetDataFrom9935IC exchange
 * data with the native SDK through pinned buffers.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
        public int ChipId { get; set; }

        /// <summary>
        /// 存放IC内部寄存器数据
        /// </summary>
        public byte[] PmData
        {
            // FromLSChipPMDataBytes copies into this existing array rather than replacing it, so
            // it must be at least ReadPMDataLen bytes long. GetScanParamPackageList sends it last,
            // at high address 0x1000.
            get => _pmData; set => _pmData = value;
        }
        /// <summary>
        /// ICN5131参数数据 存储第一帧参数
        /// </summary>
        public byte[] DmFirstData
        {
            // GetScanParamPackageList sends this array first, at high address 0x1300, and only
            // when it is non-null and non-empty.
            get => _dmFirstData; set => _dmFirstData = value;
        }

        /// <summary>
        /// 存放Gamma表格数据
        /// </summary>
        public byte[] DmSecondData
        {
            // Sent second by GetScanParamPackageList, at high address 0x1100, and skipped when
            // null or empty.
            get => _dmSecondData; set => _dmSecondData = value;
        }

        /// <summary>
        /// 存放电流表数据
        /// </summary>
        public byte[] DmThridData
        {
            // Sent third by GetScanParamPackageList, at high address 0x0F00. CopyTo always gives
            // the destination a fresh array of exactly this length.
            get => _dmThridData; set => _dmThridData = value;
        }

        /// <summary>
        /// Gamma值
        /// </summary>
        public float GammaValue
        {
            get => _gammaValue;
            set
            {
                // The value is scaled by ten and truncated toward zero, and the result must lie
                // between 10 and 40. For example, 2.2 gives 22 and is kept, while 0.95 gives 9 and
                // 4.5 gives 45, and both are replaced.
                if ((int)(value * 10.0) < 10 || (int)(value * 10.0) > 40)
                {
                    // Any out-of-range input falls back to 2.8 instead of throwing, so a caller
                    // cannot tell from the setter whether its value was accepted.
                    _gammaValue = 2.8f;
                }
                else
                {
                    _gammaValue = value;
                }
            }
        }

        /// <summary>
        /// 电流档位所对应的大电阻值（自动生成配置文件中计算用到）
        /// </summary>
        public int GearCurrent { get; set; }

        /// <summary>
        /// Gamma简易模式
        /// </summary>
        public bool IsSimplyfy { get; set; }

        /// <summary>
        /// 定制Gamma标志
        /// </summary>
        public bool CustomGammaFlag { get; set; }

        /// <summary>
        /// OE位置调整数据
        /// </summary>
        public byte[] OEData
        {
            // CopyTo never resizes the destination's array. It copies only the shorter of the two
            // lengths, so unmatched trailing bytes on either side are left alone.
            get => _oEData; set => _oEData = value;
        }

        /// <summary>
        /// 灰度值比特位宽  注意：只有5181芯片才有此位
        /// </summary>
        public int BitsNum
        {
            get => _nBitsNum; set => _nBitsNum = value;
        }

        /// <summary>
        /// 分割帧数
        /// </summary>
        public int SubFrameNum
        {
            get => _nSubFrameNum; set => _nSubFrameNum = value;
        }

        /// <summary>
        /// 系数
        /// </summary>
        public int Factor
        {
            get => _nFactor; set => _nFactor = value;
        }

        /// <summary>
        /// IC驱动版本
        /// </summary>
        public int IPVersion { get; set; }

        /// <summary>
        /// 原始数据型
        /// </summary>
        public bool IsOld { get; set; }

        public int FrequenceDivsion
        {
            get => _frequenceDivsion; set => _frequenceDivsion = value;
        }

        public int StartColorOne { get => _startColorOne; set => _startColorOne = value; }
        public int StartColorTwo { get => _startColorTwo; set => _startColorTwo = value; }
        public int StartColorThree { get => _startColorThree; set => _startColorThree = value; }
        public int StartColorFour { get => _startColorFour; set => _startColorFour = value; }

        public int StartScanOne { get => _startScanOne; set => _startScanOne = value; }
        public int StartScanTwo { get => _startScanTwo; set => _startScanTwo = value; }
        public int StartScanThree { get => _startScanThree; set => _startScanThree = value; }
        public int StartScanFour { get => _startScanFour; set => _startScanFour = value; }

        /// <summary>
        ///占空比
        /// </summary>
        public int DutyRation { get => _dutyRation; set => _dutyRation = value; }
        /// <summary>
        /// CopyTo assigns this list by reference, so a copy and its source share one list, and
        /// adding to it through either object changes both.
        /// </summary>
        public List<double> DutyRationList { get => _dutyRationList; set => _dutyRationList = value; }

        /// <summary>
        /// 行合并模式
        /// </summary>
        public int RowMergeMode
        {
            get => _rowMergeMode; set => _rowMergeMode = value;
        }

        /// <summary>
        /// 预设组合
        /// </summary>
        public int BankPreset { get => _bankPreset; set => _bankPreset = value; }
        /// <summary>
        /// Shared by reference between an object and its CopyTo destination, like the other
        /// list-valued properties.
        /// </summary>
        public List<string> BankPresetList { get => _bankPresetList; set => _bankPresetList = value; }

        public string BankPresetStr { get => _bankPresetStr; set => _bankPresetStr = value; }
        /// <summary>
        /// 行电压
        /// </summary>
        public int RowBankVoltageRed { get => _rowBankVoltageRed; set => _rowBankVoltageRed = value; }
        public int RowBankVoltageGreen { get => _rowBankVoltageGreen; set => _rowBankVoltageGreen = value; }
        public int RowBankVoltageBlue { get => _rowBankVoltageBlue; set => _rowBankVoltageBlue = value; }

        /// <summary>
        /// 行Clock相位
        /// </summary>
        public int LineClockPhase
        {
            get => _lineClockPhase; set => _lineClockPhase = value;
        }

        /// <summary>
        /// 行Clock占空比
        /// </summary>
        public int LineDutyCycle { get => _lineDutyCycle; set => _lineDutyCycle = value; }

        /// <summary>
        /// Shared by reference after CopyTo, so editing the list on a clone also edits the source's
        /// list.
        /// </summary>
        public List<double> LineDutyCycleList { get => _lineDutyCycleList; set => _lineDutyCycleList = value; }
        /// <summary>
        /// 行Clock延时 //也叫OE相位
        /// </summary>
        public int LineOutPutDalay { get => _lineOutPutDalay; set => _lineOutPutDalay = value; }

        /// <summary>
        /// 行 江波 条纹 消除
        /// </summary>
        public int RowJiangPing { get => _rowJiangPing; set => _rowJiangPing = value; }

        /// <summary>
        /// 总驱动个数
        /// </summary>

        public int TotalNumber { get => _totalNumber; set => _totalNumber = value; }


        /// <summary>
        /// 背光模式
        /// </summary>
        public int BackMode { get => _backMode; set => _backMode = value; }

        /// <summary>
        /// 频率分频OE
        /// </summary>
        public int CurFlashIndex { get => curFlashIndex; set => curFlashIndex = value; }
        public int CurFlashTotal { get => curFlashTotal; set => curFlashTotal = value; }
        public int CurLeakageIndex { get => curLeakageIndex; set => curLeakageIndex = value; }
        public int CurLeakageTotal { get => curLeakageTotal; set => curLeakageTotal = value; }
        public int CurGrayIndex { get => curGrayIndex; set => curGrayIndex = value; }
        public int CurGrayTotal { get => curGrayTotal; set => curGrayTotal = value; }

        /// <summary>
        /// 3D调试参数
        /// </summary>
        public int Value3D { get => _value3D; set => _value3D = value; }
        public int Value3DMax { get => _value3DMax; set => _value3DMax = value; }

        /// <summary>
        /// 低灰255首行点亮
        /// </summary>
        public int RedLowGrayFirstLine { get => _redLowGrayFirstLine; set => _redLowGrayFirstLine = value; }
        public int GreenLowGrayFirstLine { get => _greenLowGrayFirstLine; set => _greenLowGrayFirstLine = value; }
        public int BlueLowGrayFirstLine { get => _blueLowGrayFirstLine; set => _blueLowGrayFirstLine = value; }

        /// <summary>
        /// 防误亮点电压配置
        /// </summary>
        public int NoColUpVoltateR { get => _noColUpVoltateR; set => _noColUpVoltateR = value; }
        public int NoColUpVoltateG { get => _noColUpVoltateG; set => _noColUpVoltateG = value; }
        public int NoColUpVoltateB { get => _noColUpVoltateB; set => _noColUpVoltateB = value; }

        /// <summary>
        /// 切换行噪点prep修复功能
        /// </summary>
        public bool LineNoiseCheck { get => _lineNoiseCheck; set => _lineNoiseCheck = value; }
        public int LineNoiseNum { get => _lineNoiseNum; set => _lineNoiseNum = value; }
        public int LineNoiseLab { get => _lineNoiseLab; set => _lineNoiseLab = value; }

        /// <summary>
        /// 电容参数
        /// </summary>
        public int RedPresentGain { get => _redPresentGain; set => _redPresentGain = value; }
        public int GreenPresentGain { get => _greenPresentGain; set => _greenPresentGain = value; }
        public int BluePresentGain { get => _bluePresentGain; set => _bluePresentGain = value; }

        /// <summary>
        /// 是否加载预设扫描电流 预设扫描电流
        /// </summary>
        public bool PreParamEnable { get => _preParamEnable; set => _preParamEnable = value; }
        public double PreParamValue { get => _preParamValue; set => _preParamValue = value; }

        /// <summary>
        /// 低功耗
        /// </summary>
        public bool IsLowPower { get => _isLowPower; set => _isLowPower = value; }

        /// <summary>
        /// 电阻切换
        /// </summary>
        public int RedResistance { get => _redResistance; set => _redResistance = value; }
        public int GreenResistance { get => _greenResistance; set => _greenResistance = value; }
        public int BlueResistance { get => _blueResistance; set => _blueResistance = value; }

        /// <summary>
        /// IC数量
        /// </summary>
        public int ICNumber { get; set; }

        /// <summary>
        /// IC数量每行
        /// </summary>
        public int ICNumPerLine { get; set; }

        /// <summary>
        /// 闪烁 值
        /// </summary>
        public int Flicker { get; set; }

        /// <summary>
        /// 双倍时钟
        /// </summary>
        public int DoubleClk { get => _doubleClk; set => _doubleClk = value; }

        /// <summary>
        /// 亮度模式
        /// </summary>
        public int BrightMode { get => _brightMode; set => _brightMode = value; }

        /// <summary>
        /// 连接单元个数 每链芯片数量
        /// </summary>
        public int ConnnectUnitCount
        {
            get => _connnectUnitCount;
            set => _connnectUnitCount = value;
        }

        /// <summary>
        /// 组内芯片数
        /// </summary>
        public int UnitIcCount
        {
            get => _unitIcCount;
            set => _unitIcCount = value;
        }

        /// <summary>
        /// IC级连顺序
        /// </summary>
        public string ICNumberOrder
        {
            get => _iCNumberOrder; set => _iCNumberOrder = value;
        }

        /// <summary>
        /// 校正系数
        /// </summary>
        public float CorrectionDispersionOne { get; set; }
        public float CorrectionDispersionTwo { get; set; }
        public float CorrectionDispersionThree { get; set; }

        /// <summary>
        /// 校正系数
        /// </summary>
        public float CalibrationcorrectionparametersOne { get; set; }
        public float CalibrationcorrectionparametersTwo { get; set; }
        public float CalibrationcorrectionparametersThree { get; set; }

        /// <summary>
        /// 续行级数
        /// </summary>
        public int NCoutCon { get; set; }

        /// <summary>
        /// 双向扫描
        /// </summary>
        public int NLR { get; set; }

        public int PowerOnTimeA { get; set; }
        public int PowerOnTimeB { get; set; }
        public int PowerOnTimeC { get; set; }
        public int PowerOnCycle { get; set; }
        /// <summary>
        /// Fixed to true for this class; the override has no setter, so the value cannot be changed
        /// per instance.
        /// </summary>
        public override bool IsUseNewModule { get => true; }
        /// <summary>
        /// Copies this object's state into an existing ChipLSExtendProperty. The arrays are copied
        /// element by element, and scalars and lists are assigned directly. The destination's five
        /// byte arrays must be non-null, because their lengths are read before anything is copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // A null target is rejected before any state is touched, so a false result leaves
            // nothing half-copied.
            if (obj == null)
            {
                return false;
            }

            // A target of any other type is also rejected. A subclass instance passes this check,
            // since the is test accepts derived types.
            if (!(obj is ChipLSExtendProperty))
            {
                return false;
            }

            ChipLSExtendProperty dest = (ChipLSExtendProperty)obj;
            // The destination array is replaced only when it is shorter. With a 512-byte
            // destination and a 256-byte source, the first 256 bytes are overwritten and the last
            // 256 keep their old values.
            if (dest.PmData.Length < PmData.Length)
            {
                dest.PmData = new byte[PmData.Length];
            }

            if (dest.DmFirstData.Length < DmFirstData.Length)
            {
                dest.DmFirstData = new byte[DmFirstData.Length];
            }

            if (dest.DmSecondData.Length < DmSecondData.Length)
            {
                dest.DmSecondData = new byte[DmSecondData.Length];
            }

            if (dest.DmThridData.Length < DmThridData.Length)
            {
                dest.DmThridData = new byte[DmThridData.Length];
            }

            // GammaTable gets the same grow-only rule, and its copy below then writes the source's
            // full length from index 0.
            if (dest.GammaTable.Length < GammaTable.Length)
            {
                dest.GammaTable = new byte[GammaTable.Length];
            }

            Array.Copy(PmData, dest.PmData, PmData.Length);
            Array.Copy(DmFirstData, dest.DmFirstData, DmFirstData.Length);
            Array.Copy(DmSecondData, dest.DmSecondData, DmSecondData.Length);

            // Unlike the other arrays, the third data array is always reallocated at exactly the
            // source length, so after the copy its length matches the source even if the
            // destination's was longer.
            dest.DmThridData = new byte[DmThridData.Length];
            Array.Copy(DmThridData, dest.DmThridData, DmThridData.Length);

            Array.Copy(GammaTable, 0, dest.GammaTable, 0, GammaTable.Length);

            int copyDataLen;
            // This picks the smaller of the two OEData lengths. A 16-byte source into a 12-byte
            // destination copies 12 bytes, and into a 20-byte destination copies 16.
            if (dest.OEData.Length > OEData.Length)
            {
                copyDataLen = OEData.Length;
            }
            else
            {
                copyDataLen = dest.OEData.Length;
            }
            Array.Copy(OEData, 0, dest.OEData, 0, copyDataLen);

            dest.BitsNum = BitsNum;
            dest.SubFrameNum = SubFrameNum;
            dest.Factor = Factor;
            dest.FrequenceDivsion = FrequenceDivsion;
            // Several of the assigned properties, such as the row switch and 32-port selections,
            // belong to other parts of the class or to the base class. A new property needs its
            // own line here, or clones silently lose it.
            dest.SelectRowSwitch = SelectRowSwitch;
            dest.SelectRowSwitchG = SelectRowSwitchG;
            dest.SelectRowSwitchB = SelectRowSwitchB;
            dest.Select32Port = Select32Port;
            dest.GearCurrent = GearCurrent;

            dest.FriedFreuquance = FriedFreuquance;
            dest.SystemClock = SystemClock;
            dest.ShiftClock = ShiftClock;
            // List- and array-valued settings such as ShiftClockList are assigned by reference,
            // not duplicated.
            dest.ShiftClockList = ShiftClockList;
            dest.StarRefreshRate = StarRefreshRate;
            dest.StarRefreshRateList = StarRefreshRateList;
            dest.MaxRefreshRate = MaxRefreshRate;
            dest.MaxRefreshRateList = MaxRefreshRateList;
            dest.HighNumber = HighNumber;
            dest.VoltageClamp = VoltageClamp;
            dest.VoltageClampEn = VoltageClampEn;
            dest.CouplingOptimization = CouplingOptimization;
            dest.HighNumberList = HighNumberList;
            dest.BrightnessEfficiency = BrightnessEfficiency;
            dest.ShiftLenth = ShiftLenth;
            dest.ScanType = ScanType;
            dest.GammaStartValue = GammaStartValue;
            dest.GammaMaxValue = GammaMaxValue;
            dest.GammaShift = GammaShift;
            // The copy passes through the GammaValue setter, so it is range-checked again. A value
            // that is already valid arrives unchanged.
            dest.GammaValue = GammaValue;
            dest.ContrastValue = ContrastValue;
            dest.MaxBrightness = MaxBrightness;
            dest.RGBSeq = RGBSeq;
            dest.IsSimplyfy = IsSimplyfy;
            dest.CompensateValue = CompensateValue;
            dest.MinWidth = MinWidth;
            dest.OEHiLevel = OEHiLevel;
            dest.OELoLevel = OELoLevel;
            dest.ClockPhase = ClockPhase;
            dest.ShadowZone = ShadowZone;
            dest.ShadowZeroVal0 = ShadowZeroVal0;
            dest.ShadowZeroVal1 = ShadowZeroVal1;
            dest.ShadowZeroVal2 = ShadowZeroVal2;
            dest.ChannelNum = ChannelNum;
            dest.DryJointNum = DryJointNum;
            dest.RowShadow = RowShadow;
            dest.LineCharge = LineCharge;
            dest.ShadowThree = ShadowThree;
            dest.ErrorBegin = ErrorBegin;
            dest.IsNewPcbVersion = IsNewPcbVersion;
            dest.ModeValue = ModeValue;
            dest.ModeList = ModeList;
            dest.IsLineShadowOK = IsLineShadowOK;
            dest.IsRowSwitch = IsRowSwitch;
            dest.LowPowerMode = LowPowerMode;
            dest.FirstLineRed = FirstLineRed;
            dest.FirstLineGreen = FirstLineGreen;
            dest.FirstLineBlue = FirstLineBlue;
            dest.Flicker = Flicker;
            dest.CurrentRed = CurrentRed;
            dest.CurrentGreen = CurrentGreen;
            dest.CurrentBlue = CurrentBlue;
            dest.RDataPhase = RDataPhase;
            dest.GDataPhase = GDataPhase;
            dest.BDataPhase = BDataPhase;
            dest.PositiveScan = PositiveScan;
            dest.NegetiveScan = NegetiveScan;
            dest.HighFrequenceStatus = HighFrequenceStatus;
            dest.Mode9739 = Mode9739;
            dest.PassThroughMode = PassThroughMode;
            dest.FixValue = FixValue;
            dest.ROScale = ROScale;
            dest.ColEliminateUpPointOne = ColEliminateUpPointOne;
            dest.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            dest.ColEliminateUpPointThree = ColEliminateUpPointThree;
            dest.ColUpVoltageOne = ColUpVoltageOne;
            dest.ColUpVoltageTwo = ColUpVoltageTwo;
            dest.ColUpVoltageThree = ColUpVoltageThree;
            dest.CurrentThresholdVoltateOne = CurrentThresholdVoltateOne;
            dest.CurrentThresholdVoltateTwo = CurrentThresholdVoltateTwo;
            dest.CurrentThresholdVoltateThree = CurrentThresholdVoltateThree;
            dest.ColUpDriveOne = ColUpDriveOne;
            dest.ColUpDriveTwo = ColUpDriveTwo;
            dest.ColUpDriveThree = ColUpDriveThree;
            dest.ModePinControlOne = ModePinControlOne;
            dest.ModePinControlTwo = ModePinControlTwo;
            dest.ModePinControlThree = ModePinControlThree;
            dest.RowEliminateModeOne = RowEliminateModeOne;
            dest.RowEliminateModeTwo = RowEliminateModeTwo;
            dest.RowEliminateModeThree = RowEliminateModeThree;
            dest.RowDownVoltagePointOne = RowDownVoltagePointOne;
            dest.RowDownVoltagePointTwo = RowDownVoltagePointTwo;
            dest.RowDownVoltagePointThree = RowDownVoltagePointThree;
            dest.RowDownVoltageClampPointOne = RowDownVoltageClampPointOne;
            dest.RowDownVoltageClampPointTwo = RowDownVoltageClampPointTwo;
            dest.RowDownVoltageClampPointThree = RowDownVoltageClampPointThree;

            dest.StartColorOne = StartColorOne;
            dest.StartColorTwo = StartColorTwo;
            dest.StartColorThree = StartColorThree;
            dest.StartColorFour = StartColorFour;
            dest.StartScanOne = StartScanOne;
            dest.StartScanTwo = StartScanTwo;
            dest.StartScanThree = StartScanThree;
            dest.StartScanFour = StartScanFour;
            dest.DutyRation = DutyRation;
            dest.DutyRationList = DutyRationList;
            dest.RowMergeMode = RowMergeMode;
            dest.BankPreset = BankPreset;
            dest.BankPresetList = BankPresetList;
            dest.BankPresetStr = BankPresetStr;
            dest.RowBankVoltageRed = RowBankVoltageRed;
            dest.RowBankVoltageGreen = RowBankVoltageGreen;
            dest.RowBankVoltageBlue = RowBankVoltageBlue;

            dest.BackMode = BackMode;
            dest.LineClockPhase = LineClockPhase;
            dest.LineDutyCycle = LineDutyCycle;
            dest.LineOutPutDalay = LineOutPutDalay;
            dest.TotalNumber = TotalNumber;
            dest.LineDutyCycleList = LineDutyCycleList;
            dest.RowJiangPing = RowJiangPing;

            dest.CurFlashIndex = CurFlashIndex;
            dest.CurFlashTotal = CurFlashTotal;
            dest.CurLeakageIndex = CurLeakageIndex;
            dest.CurLeakageTotal = CurLeakageTotal;
            dest.CurGrayIndex = CurGrayIndex;
            dest.CurGrayTotal = CurGrayTotal;
            dest.Value3D = Value3D;
            dest.Value3DMax = Value3DMax;

            dest.RedJumpOne = RedJumpOne;
            dest.RedJumpTwo = RedJumpTwo;
            dest.RedJumpThree = RedJumpThree;
            dest.RedJumpFour = RedJumpFour;
            dest.RedJumpFive = RedJumpFive;
            dest.GreenJumpOne = GreenJumpOne;
            dest.GreenJumpTwo = GreenJumpTwo;
            dest.GreenJumpThree = GreenJumpThree;
            dest.GreenJumpFour = GreenJumpFour;
            dest.GreenJumpFive = GreenJumpFive;
            dest.BlueJumpOne = BlueJumpOne;
            dest.BlueJumpTwo = BlueJumpTwo;
            dest.BlueJumpThree = BlueJumpThree;
            dest.BlueJumpFour = BlueJumpFour;
            dest.BlueJumpFive = BlueJumpFive;

            dest.IsClickDetection = IsClickDetection;
            dest.ModuleSwitch = ModuleSwitch;
            dest.RedOpenDetection = RedOpenDetection;
            dest.GreenOpenDetection = GreenOpenDetection;
            dest.BlueOpenDetection = BlueOpenDetection;

            dest.PowerLazy1 = PowerLazy1;
            dest.PowerLazy2 = PowerLazy2;
            dest.DryJointEn = DryJointEn;
            dest.DryJointLevel = DryJointLevel;

            dest.RedLowGrayFirstLine = RedLowGrayFirstLine;
            dest.GreenLowGrayFirstLine = GreenLowGrayFirstLine;
            dest.BlueLowGrayFirstLine = BlueLowGrayFirstLine;
            dest.NoColUpVoltateR = NoColUpVoltateR;
            dest.NoColUpVoltateG = NoColUpVoltateG;
            dest.NoColUpVoltateB = NoColUpVoltateB;

            dest.LineNoiseCheck = LineNoiseCheck;
            dest.LineNoiseNum = LineNoiseNum;
            dest.LineNoiseLab = LineNoiseLab;

            dest.RedPresentGain = RedPresentGain;
            dest.GreenPresentGain = GreenPresentGain;
            dest.BluePresentGain = BluePresentGain;

            dest.PreParamEnable = PreParamEnable;
            dest.PreParamValue = PreParamValue;
            dest.IsLowPower = IsLowPower;
            dest.RedResistance = RedResistance;
            dest.GreenResistance = GreenResistance;
            dest.BlueResistance = BlueResistance;

            // Version16To16List, like the other lists, ends up as the same instance on both
            // objects.
            dest.Version16To16List = Version16To16List;
            dest.Version16To16 = Version16To16;
            dest.ICNumberOrder = ICNumberOrder;
            dest.UnitIcCount = UnitIcCount;
            dest.ConnnectUnitCount = ConnnectUnitCount;

            dest.DoubleClk = DoubleClk;
            dest.BrightMode = BrightMode;
            dest.ICNumber = ICNumber;
            dest.ICNumPerLine = ICNumPerLine;
            dest.ShiftLenth = ShiftLenth;        //解决多次保存颠倒问题
            dest.CorrectionState = CorrectionState;

            dest.TakePicturesOptimization = TakePicturesOptimization;

            dest.TimeDivisionOpenOne = TimeDivisionOpenOne;
            dest.TimeDivisionOpenTwo = TimeDivisionOpenTwo;
            dest.TimeDivisionOpenThree = TimeDivisionOpenThree;
            dest.LowGrayColorCompensationOne = LowGrayColorCompensationOne;
            dest.LowGrayColorCompensationTwo = LowGrayColorCompensationTwo;
            dest.LowGrayColorCompensationThree = LowGrayColorCompensationThree;
            dest.CalibrationcorrectionparametersOne = CalibrationcorrectionparametersOne;
            dest.CalibrationcorrectionparametersTwo = CalibrationcorrectionparametersTwo;
            dest.CalibrationcorrectionparametersThree = CalibrationcorrectionparametersThree;
            dest.CorrectionDispersionOne = CorrectionDispersionOne;
            dest.CorrectionDispersionTwo = CorrectionDispersionTwo;
            dest.CorrectionDispersionThree = CorrectionDispersionThree;
            dest.JumpGrayCompensationOne = JumpGrayCompensationOne;
            dest.JumpGrayCompensationTwo = JumpGrayCompensationTwo;
            dest.MidGrayColorCompensationOne = MidGrayColorCompensationOne;
            dest.GainStepEn = GainStepEn;
            dest.GainStepVal = GainStepVal;
            dest.GainEditEn = GainEditEn;
            dest.GainEditVal = GainEditVal;
            dest.MidGrayColorCompensationTwo = MidGrayColorCompensationTwo;
            dest.MidGrayColorCompensationThree = MidGrayColorCompensationThree;
            dest.HighGraySacleCompensationOne = HighGraySacleCompensationOne;
            dest.HighGraySacleCompensationTwo = HighGraySacleCompensationTwo;
            dest.HighGraySacleCompensationThree = HighGraySacleCompensationThree;
            dest.CaterpillarOptimizationOne = CaterpillarOptimizationOne;
            dest.CaterpillarOptimizationTwo = CaterpillarOptimizationTwo;
            dest.CaterpillarOptimizationThree = CaterpillarOptimizationThree;
            dest.CouplingOptimizationOneOne = CouplingOptimizationOneOne;
            dest.CouplingOptimizationOneTwo = CouplingOptimizationOneTwo;
            dest.CouplingOptimizationOneThree = CouplingOptimizationOneThree;
            dest.BlankingLevelOne = BlankingLevelOne;
            dest.BlankingLevelTwo = BlankingLevelTwo;
            dest.BlankingLevelThree = BlankingLevelThree;
            dest.VC1One = VC1One;
            dest.VC1Two = VC1Two;
            dest.VC1Three = VC1Three;
            dest.SlowOpen1One = SlowOpen1One;
            dest.SlowOpen1Two = SlowOpen1Two;
            dest.SlowOpen1Three = SlowOpen1Three;
            dest.SlowOpen2One = SlowOpen2One;
            dest.SlowOpen2Two = SlowOpen2Two;
            dest.SlowOpen2Three = SlowOpen2Three;
            dest.SlowOpen3One = SlowOpen3One;
            dest.SlowOpen3Two = SlowOpen3Two;
            dest.SlowOpen3Three = SlowOpen3Three;

            dest.LowAshClampSwitchR = LowAshClampSwitchR;
            dest.LowAshClampSwitchG = LowAshClampSwitchG;
            dest.LowAshClampSwitchB = LowAshClampSwitchB;
            dest.LowAshClampOpenPositionR = LowAshClampOpenPositionR;
            dest.LowAshClampOpenPositionG = LowAshClampOpenPositionG;
            dest.LowAshClampOpenPositionB = LowAshClampOpenPositionB;
            dest.LowAshClampClosePositionR = LowAshClampClosePositionR;
            dest.LowAshClampClosePositionG = LowAshClampClosePositionG;
            dest.LowAshClampClosePositionB = LowAshClampClosePositionB;

            dest.M_MREFR = M_MREFR;
            dest.M_MREFG = M_MREFG;
            dest.M_MREFB = M_MREFB;
            dest.SV_DETR = SV_DETR;
            dest.SV_DETG = SV_DETG;
            dest.SV_DETB = SV_DETB;
            dest.V_DET1_OPEN_R = V_DET1_OPEN_R;
            dest.V_DET1_OPEN_G = V_DET1_OPEN_G;
            dest.V_DET1_OPEN_B = V_DET1_OPEN_B;
            dest.V_DET2_OPEN_R = V_DET2_OPEN_R;
            dest.V_DET2_OPEN_G = V_DET2_OPEN_G;
            dest.V_DET2_OPEN_B = V_DET2_OPEN_B;

            dest.ColumnClampSwitchOne = ColumnClampSwitchOne;
            dest.ColumnClampSwitchTwo = ColumnClampSwitchTwo;
            dest.ColumnClampSwitchThree = ColumnClampSwitchThree;
            dest.ColumnBlankingModeOne = ColumnBlankingModeOne;
            dest.ColumnBlankingModeTwo = ColumnBlankingModeTwo;
            dest.ColumnBlankingModeThree = ColumnBlankingModeThree;
            dest.LineBlankingPotentialZero = LineBlankingPotentialZero;
            dest.LineBlankingPotentialOne = LineBlankingPotentialOne;

            dest.PowerOnCycle = PowerOnCycle;
            dest.PowerOnTimeA = PowerOnTimeA;
            dest.PowerOnTimeB = PowerOnTimeB;
            dest.PowerOnTimeC = PowerOnTimeC;
            dest.NoSkipPointsSwitch = NoSkipPointsSwitch;
            // Reaching this line means the type checks passed and every listed member was written.
            return true;
        }
        public override object Clone()
        {
            // A fresh default instance is the target, so CopyTo's resizing rules decide the final
            // array lengths. Arrays that start shorter than the source's are grown, and any that
            // start longer keep their extra bytes, except the third data array, which is
            // reallocated at exactly the source length.
            ChipLSExtendProperty dest = new ChipLSExtendProperty();
            if (CopyTo(dest))
            {
                return dest;
            }

            // CopyTo returns false only for a null or differently typed target, and neither can
            // happen with this new instance. In practice this line is reached only in theory;
            // otherwise CopyTo returns true or throws.
            return null;
        }
        /// <summary>
        /// Hands the file path to the SDK as a pinned char buffer, then reads the parameters again
        /// so this object reflects the loaded test data. The SDK call must come first. The path
        /// is passed as a null-terminated ANSI string.
        /// </summary>
        public unsafe void LoadTestMode(string path)
        {
            // The appended terminator makes the array at least one byte long, so taking the
            // address of element 0 below works even for an empty path.
            byte[] pathChars = System.Text.Encoding.Default.GetBytes(path + "\0");
            // Pinning keeps the garbage collector from moving the buffer while the native call
            // reads it.
            fixed (byte* pPath = &pathChars[0])
            {
                // The byte pointer is only cast to the char pointer type the SDK signature
                // expects. The bytes themselves are not converted.
                SDK.SetTestData((char*)pPath);
            }
            UpdateParamaters(true);
        }
        /// <summary>
        /// 从IC获取参数
        /// </summary>
        /// <param name="nPara"></param>
        /// <param name="nTotalByte"></param>
        /// <param name="tempCount"></param>
        /// <param name="index"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public unsafe byte[] GetDataFrom9935IC(int[] nPara, int nTotalByte, int tempCount, int index, string filePath)
        {
            // The output holds nPara[tempCount] bytes, and tempCount picks which entry of nPara
            // gives the length. Bytes index through index + nPara[tempCount] - 1 of the SDK buffer
            // must exist, or the loop below throws.
            byte[] pBuf = new byte[nPara[tempCount]];
            // The SDK fills the whole nTotalByte buffer. nTotalByte must be at least 1 for the
            // element-0 address taken next.
            byte[] dataFrom9935IC = new byte[nTotalByte];

            fixed (byte* pPtr = &dataFrom9935IC[0])
            {
                SDK.GetGenParamToBuf6619(pPtr, nTotalByte);
            }

            // Create truncates an existing file, so each dump fully replaces the previous one.
            FileStream sw1 = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // Closing this writer at the end flushes the text and also closes the underlying
            // FileStream.
            StreamWriter sr1 = new StreamWriter(sw1);

            string wordHex = "";
            int nTotal = 0;
            // The loop walks the requested slice one byte at a time and completes a word every
            // fourth byte. When the count is not a multiple of four, the last one to three bytes
            // are neither written to the file nor copied into pBuf, so pBuf's tail stays zero.
            for (int m = 0; m < nPara[tempCount]; m++)
            {
                // Each byte's hex is put in front of the string, so after four bytes wordHex holds
                // the word with its last byte first. The bytes 01 02 03 04 give "04030201".
                wordHex = dataFrom9935IC[m + index].ToString("X2") + wordHex;
                // m is zero-based, so a word completes after bytes 3, 7, 11 and so on, and nTotal
                // counts completed words.
                if ((m + 1) % 4 == 0)
                {
                    if (4 * nTotal + 3 < pBuf.Length)
                    {
                        // Reading the reversed string from its right end restores the original
                        // byte order. For "04030201", Substring(6,2) is "01" and goes to pBuf[4n],
                        // and Substring(0,2) is "04" and goes to pBuf[4n+3], so pBuf holds the
                        // same bytes as the SDK buffer.
                        pBuf[4 * nTotal] = Convert.ToByte(int.Parse(wordHex.Substring(6, 2).ToString(), System.Globalization.NumberStyles.HexNumber));
                        pBuf[4 * nTotal + 1] = Convert.ToByte(int.Parse(wordHex.Substring(4, 2).ToString(), System.Globalization.NumberStyles.HexNumber));
                        pBuf[4 * nTotal + 2] = Convert.ToByte(int.Parse(wordHex.Substring(2, 2).ToString(), System.Globalization.NumberStyles.HexNumber));
                        pBuf[4 * nTotal + 3] = Convert.ToByte(int.Parse(wordHex.Substring(0, 2).ToString(), System.Globalization.NumberStyles.HexNumber));
                    }
                    nTotal++;

                    // Each completed word becomes one file line of eight hex digits followed by a
                    // comma. The string is then reset so the next word starts empty.
                    wordHex = wordHex + ",\r\n";
                    sr1.Write(wordHex);
                    wordHex = "";
                }
            }
            sr1.Close();
            sw1.Close();

            // The file gets the reversed hex words, while the returned buffer keeps the raw bytes
            // in SDK order.
            return pBuf;
        }

        /// <summary>
        /// This is the exact length FromLSChipPMDataBytes requires. It is virtual, so a subclass
        /// can change the accepted size.
        /// </summary>
        public virtual int ReadPMDataLen => Constants.DataLength * 2;

        /// <summary>
        /// A constant register address for reading PM data back. It does not depend on any instance
        /// state.
        /// </summary>
        public uint ReadPMDataRegisterAddr => 0x10000000;

        /// <summary>
        /// 从PM数据数组中获取数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool FromLSChipPMDataBytes(byte[] data, DecodeType decodeType)
        {
            // Input is accepted only when its length equals ReadPMDataLen. A null, shorter or
            // longer array returns false and leaves PmData untouched.
            if (data == null || data.Length != ReadPMDataLen)
            {
                return false;
            }
            // The bytes go into the existing PmData array, so PmData must be at least as long as
            // data, or Array.Copy throws.
            Array.Copy(data, PmData, data.Length);
            // ReadParamaters runs only after PmData holds the new bytes, so it sees this read-back
            // rather than the previous one.
            ReadParamaters(false, decodeType);
            return true;
        }


        /// <summary>
        /// 获取芯片扫描参数数据集合
        /// </summary> 
        /// <returns></returns>
        public List<ScanParamRegisterSendCmd> GetScanParamPackageList()
        {
            // The command list can come back empty if all four arrays are null or empty. Callers
            // get one command per non-empty array, in a fixed order.
            List<ScanParamRegisterSendCmd> SendCmdList = new List<ScanParamRegisterSendCmd>();

            // Each command holds a reference to the property's array, not a copy, so changing the
            // array before the commands are sent changes what is sent.
            if ((DmFirstData != null) && (DmFirstData.Length != 0))
            {
                ScanParamRegisterSendCmd SendCmd = new ScanParamRegisterSendCmd();
                // Every command uses low address 0 and no delay. Only the high address tells the
                // four blocks apart.
                SendCmd.Address = new RegisterAddress() { HightAddress = 0x1300, LowAddress = 0x0000 };
                SendCmd.DelayTimeMilllSecond = 0;
                SendCmd.ScanParamDataBytes = DmFirstData;
                SendCmdList.Add(SendCmd);
            }

            if ((DmSecondData != null) && (DmSecondData.Length != 0))
            {
                ScanParamRegisterSendCmd SendCmd = new ScanParamRegisterSendCmd();
                SendCmd.Address = new RegisterAddress() { HightAddress = 0x1100, LowAddress = 0x0000 };
                SendCmd.DelayTimeMilllSecond = 0;
                SendCmd.ScanParamDataBytes = DmSecondData;
                SendCmdList.Add(SendCmd);
            }

            if ((DmThridData != null) && (DmThridData.Length != 0))
            {
                ScanParamRegisterSendCmd SendCmd = new ScanParamRegisterSendCmd();
                SendCmd.Address = new RegisterAddress() { HightAddress = 0x0F00, LowAddress = 0x0000 };
                SendCmd.DelayTimeMilllSecond = 0;
                SendCmd.ScanParamDataBytes = DmThridData;
                SendCmdList.Add(SendCmd);
            }
            // The PM block is added last, after the three DM blocks.
            if ((PmData != null) && (PmData.Length != 0))
            {
                ScanParamRegisterSendCmd SendCmd = new ScanParamRegisterSendCmd();
                SendCmd.Address = new RegisterAddress() { HightAddress = 0x1000, LowAddress = 0x0000 };
                SendCmd.DelayTimeMilllSecond = 0;
                SendCmd.ScanParamDataBytes = PmData;
                SendCmdList.Add(SendCmd);
            }
            // The order is first data, second data, third data, then PM, and missing blocks are
            // skipped without leaving a gap.
            return SendCmdList;
        }

        public void SetGammaMaxAndGrayDepth(Common.ScanBoardProperty scanBdProp)
        {
            // Gamma表和灰度显示值一致无需转换
            scanBdProp.MaxGammaValue = GammaMaxValue;
            ChipLSCaculator caculator = new ChipLSCaculator();
            // Gray depth is derived from the gamma maximum by ChipLSCaculator, so changing
            // GammaMaxValue without calling this method leaves the scan board's GrayDepth stale.
            scanBdProp.GrayDepth = caculator.GetGrayScaleByMaxGammaValue(GammaMaxValue);
            scanBdProp.AshValue = GammaStartValue;
            scanBdProp.StepValue = GammaShift;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null buffer or one shorter than 256 bytes returns false.
            if ((data == null) || data.Length < 256)
            {
                return false;
            }

            return true;
        }
    }
}
