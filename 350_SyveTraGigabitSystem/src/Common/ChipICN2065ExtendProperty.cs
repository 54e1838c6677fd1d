/*
 * Keeps 47 sixteen-bit register words for a chip and, next to them, named settings that are
 * decoded from bit fields inside those words. The class keeps the two views in step. Each named
 * setter clamps its input, hands it with the matching word to a converter, copies the word into
 * the shared _regValue array and passes its own name to NotifyPropertyChanged. Each register
 * property's setter runs the same converter the other way. IsAdvancedMode decides which side wins
 * a mismatch: true lets the register bits overwrite the named value, false writes the named value
 * into the bits. Several converters also recompute DclkNumPerScanRegPart from the P, M and N clock
 * factors and four register fields.
 */
using System;
using System.Collections.Generic;
using Nova.Xml.Serialization.XmlSerializableObject;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Each converter is numbered one below the register property it serves, and that number is
    /// also the _regValue index the owning setter writes: ThreeRegValueConvert edits FourRegValue,
    /// which is stored in _regValue[3]. All converters follow one pattern. They compare the field
    /// bits with the named value and leave both alone when they agree; otherwise one side
    /// overwrites the other. The write masks, such as 0xFF80, 0xFFE0 or 0xFF00, keep the high byte
    /// of each word. In the word defaults that high byte equals the slot index.
    /// </summary>
    public class ChipICN2065ExtendProperty :ChipBaseExtendPropey
    {
        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set
            {
                if (_scanType == value)
                {
                    return;
                }
                _scanType = value;
                // SecondRegValueConvert places the scan type in the low six bits of
                // _threeRegValue. The word then goes straight into _regValue[2] rather than
                // through ThreeRegValue, so that setter's path and its notification are skipped.
                SecondRegValueConvert(_isAdvancedMode,ref _threeRegValue, ref _scanType);
                _regValue[2] = _threeRegValue;
                NotifyPropertyChanged("ScanType");
            }
        }
        private ScanType _scanType = ScanType.ThirtyTwo_S;

        /// <summary>
        /// 刷新组数
        /// </summary>
        public byte RefreshTheNumberOfClusters
        {
            get { return _refreshTheNumberOfClusters; }

            set
            {
                if (_refreshTheNumberOfClusters == value)
                {
                    return;
                }
                // The refresh count shares a seven-bit field (mask 0x7F) with Group_Num - 1 in
                // _fourRegValue, so anything above 127 is cut to 127 before it is encoded.
                if (value > 127)
                {
                    _refreshTheNumberOfClusters = 127;
                }
                else
                {
                    _refreshTheNumberOfClusters = value;
                }
                // ThreeRegValueConvert may also rewrite _group_Num here. Outside advanced mode,
                // setting the refresh count to 10 while Group_Num is 32 passes the first check
                // (field 31 equals 32 - 1). The second check then writes 10 into the field and
                // sets Group_Num to 11. No Group_Num notification is raised for that side change.
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num, ref _refreshTheNumberOfClusters);
                _regValue[3] = _fourRegValue;
                NotifyPropertyChanged("RefreshTheNumberOfClusters");
            }
        }
        private byte _refreshTheNumberOfClusters = (byte)31;

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields
        {
            get { return _subFields; }
            set
            {
                if (_subFields == value)
                {
                    return;
                }
                // SubFields is not encoded into any register word. The setter only stores the byte
                // and notifies, and CopyTo carries the value across.
                _subFields = value;
                NotifyPropertyChanged("SubFields");
            }
        }
        private byte _subFields = 4;

        /// <summary>
        /// 显示模式fiveReg--->0x13(19D)<br />
        /// D[3:3] = 0：为消影模式，[debug功效消影波形&不消影波形]<br />
        ///       = 1: disp_mode=1为正常显示波形。
        /// </summary>
        public byte DisplayMode
        {
            get { return _displayMode; }
            set
            {
                if (_displayMode == value)
                {
                    return;
                }
                // The display mode is a single bit (bit 3 of _twentyRegValue), so values above 1
                // become 1. EnergySavingMode below instead turns out-of-range input into 0.
                if (value > 1)
                {
                    _displayMode = 1;    //范围是0、1
                }
                else
                {
                    _displayMode = value;
                }
                // NineteenRegValueConvert receives both the energy-saving and display-mode fields.
                // Changing the display mode therefore also re-checks the energy-saving bits of the
                // same word before the word is stored in _regValue[19].
                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);
                _regValue[19] = _twentyRegValue;
                NotifyPropertyChanged("DisplayMode");
            }
        }
        private byte _displayMode;

        /// <summary>
        /// 消除等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get { return _shadowEliminationLevel; }
            set
            {
                if (_shadowEliminationLevel == value)
                {
                    return;
                }
                // Capped at 31 because ThirtyRegValueConvert stores the level inverted in a
                // five-bit field as 31 - level. The default 29 gives 2, which matches the low bits
                // of the initial word 0x1E42.
                if (value > 31)
                {
                    value = 31;
                }
                _shadowEliminationLevel = value;
                ThirtyRegValueConvert(_isAdvancedMode, ref _thirtyOneRegValue, ref _shadowEliminationLevel);
                _regValue[30] = _thirtyOneRegValue;
                NotifyPropertyChanged("ShadowEliminationLevel");
            }
        }
        private byte _shadowEliminationLevel = 29;

        /// <summary>
        ///  消影时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get { return _shadowEliminationTime; }
            set
            {
                if (_shadowEliminationTime == value)
                {
                    return;
                }
                if (value > 31)
                {
                    value = 31;
                }
                _shadowEliminationTime = value;
                // The time sits in the low five bits of _forteenRegValue, which is also a term of
                // the DCLK count, so this call recomputes _dclkNumPerScanRegPart as well. With the
                // initial words, time 1 contributes 2 to a sum of 140, and with freq 2 the count
                // is 140 / 2 + 1 = 71.
                ThirteenRegValueConvert(_isAdvancedMode, ref _forteenRegValue, ref _shadowEliminationTime, ref _dclkNumPerScanRegPart);
                _regValue[13] = _forteenRegValue;
                NotifyPropertyChanged("ShadowEliminationTime");
            }
        }
        private byte _shadowEliminationTime = 1;

        /// <summary>
        /// 低灰平坦度
        /// </summary>
        public byte LowAshUniformity
        {
            get { return _lowAshUniformity; }
            set
            {
                if (_lowAshUniformity == value)
                {
                    return;
                }
                // Two bits wide (bits 7:6 of _seveteenRegValue), hence the cap at 3. The default 2
                // corresponds to 0x80 in the low byte of 0x1082.
                if (value > 3)
                {
                    value = 3;
                }
                _lowAshUniformity = value;
                SixteenRegValueConvert(_isAdvancedMode, ref _seveteenRegValue, ref _lowAshUniformity);
                _regValue[16] = _seveteenRegValue;
                NotifyPropertyChanged("LowAshUniformity");
            }
        }
        private byte _lowAshUniformity = 2;

        /// <summary>
        ///  第一行走黑补偿 
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get { return _theFirstSweepDarkCompensation; }
            set
            {
                // The incoming value goes to one of two fields, chosen by
                // FineTuningTheFirstSweepDarkCompensationEnable, so the no-change test compares
                // against whichever field is active. The getter always returns the coarse field.
                if ((_theFirstSweepDarkCompensation == value && !_fineTuningTheFirstSweepDarkCompensationEnable)
                    || (_fineTuningTheFirstSweepDarkCompensation == value && _fineTuningTheFirstSweepDarkCompensationEnable))
                {
                    return;
                }
                if (value > 31)
                {
                    value = 31;
                }
                if (!_fineTuningTheFirstSweepDarkCompensationEnable)
                {
                    _theFirstSweepDarkCompensation = value;
                }
                else
                {
                    _fineTuningTheFirstSweepDarkCompensation = value;
                }
                // The five-bit coarse value is split across two words: bits 4:3 go to bits 5:4 of
                // _twentyFiveRegValue, and bits 2:0 go to bits 7:5 of _twentySixRegValue. The
                // default 8 (binary 01000) puts 01 in the first word, matching 0x181F, and 000 in
                // the second. While fine tuning is enabled, both converters leave the coarse bits
                // alone, and the second writes the fine value into its low five bits instead.
                TwentyFourRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentyFiveRegValue, ref _theFirstSweepDarkCompensation);
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                _regValue[24] = _twentyFiveRegValue;
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("TheFirstSweepDarkCompensation");
            }
        }
        private byte _theFirstSweepDarkCompensation = 8;  //以芯片为准 FR_OffsetLSB 默认值：[8] 与 LED实际值有关，5位有效

        /// <summary>
        /// 微调第一行走黑补偿是否使能
        /// </summary>
        public bool FineTuningTheFirstSweepDarkCompensationEnable
        {
            get { return _fineTuningTheFirstSweepDarkCompensationEnable; }
            set
            {
                if (_fineTuningTheFirstSweepDarkCompensationEnable == value)
                {
                    return;
                }
                // Only the second word is re-encoded here. Switching on writes the fine value into
                // bits 4:0. Switching off re-checks bits 7:5 against the coarse value's low three
                // bits and leaves the fine bits in bits 4:0 as they were. Bits 5:4 of
                // _twentyFiveRegValue are not touched.
                _fineTuningTheFirstSweepDarkCompensationEnable = value;
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("FineTuningTheFirstSweepDarkCompensationEnable");
            }
        }
        private bool _fineTuningTheFirstSweepDarkCompensationEnable;

        /// <summary>
        /// 微调第一行走黑补偿 
        /// </summary>
        public byte FineTuningTheFirstSweepDarkCompensation
        {
            get { return _fineTuningTheFirstSweepDarkCompensation; }
            set
            {
                if (_fineTuningTheFirstSweepDarkCompensation == value)
                {
                    return;
                }
                if (value > 31)
                {
                    value = 31;
                }
                // The value is stored even while fine tuning is off. TwentyFiveRegValueConvert
                // then ignores bits 4:0, so the value reaches the register only after the enable
                // flag is set.
                _fineTuningTheFirstSweepDarkCompensation = value;
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("FineTuningTheFirstSweepDarkCompensation");
            }
        }
        private byte _fineTuningTheFirstSweepDarkCompensation; 

        /// <summary>
        /// 第一行斜率走黑补偿时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get { return _theFirstLineSlantsDarkCompensationTime; }
            set
            {
                if (_theFirstLineSlantsDarkCompensationTime == value)
                {
                    return;
                }
                // Five-bit field, the low bits of _fifteenRegValue (the initial 0xE04 gives 4).
                if (value > 31)
                {
                    value = 31;
                }
                _theFirstLineSlantsDarkCompensationTime = value;
                // This field is one of the DCLK terms and is counted twice. With the initial
                // words, raising it from 4 to 10 adds 12 to the sum, so the count becomes 152 / 2
                // + 1 = 77.
                ForteenRegValueConvert(_isAdvancedMode, ref _fifteenRegValue, ref _theFirstLineSlantsDarkCompensationTime,ref _dclkNumPerScanRegPart);
                _regValue[14] = _fifteenRegValue;
                NotifyPropertyChanged("TheFirstLineSlantsDarkCompensationTime");
            }
        }
        private byte _theFirstLineSlantsDarkCompensationTime = 4;

        /// <summary>
        /// 低灰颜色补偿
        /// </summary>
        public byte LowAshColorCompensation
        {
            get { return _lowAshColorCompensation; }
            set
            {
                if (_lowAshColorCompensation == value)
                {
                    return;
                }
                // Four bits (the low nibble of _fortySevenRegValue, kept in _regValue[46]), so the
                // cap is 15.
                if (value > 15)
                {
                    value = 15;
                }
                _lowAshColorCompensation = value;
                FortySevenRegValueConvert(_isAdvancedMode, ref _fortySevenRegValue, ref _lowAshColorCompensation);
                _regValue[46] = _fortySevenRegValue;
                NotifyPropertyChanged("LowAshColorCompensation");
            }
        }
        private byte _lowAshColorCompensation;

        /// <summary>
        ///  亮度耦合调节
        /// </summary>
        public byte CouplingToAdjust
        {
            get { return _couplingToAdjust; }
            set
            {
                if (_couplingToAdjust == value)
                {
                    return;
                }
                if (value > 31)
                {
                    value = 31;
                }
                _couplingToAdjust = value;
                // Shares _thirtyThreeRegValue with CouplingEnhancedMode. This value is the low
                // five bits and the enhanced flag is bit 6. Each setter re-encodes only its own
                // field and leaves the other field in place.
                ThirtyTwoRegValueConvert1(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingToAdjust);
                _regValue[32] = _thirtyThreeRegValue;
                NotifyPropertyChanged("CouplingToAdjust");
            }

        }
        private byte _couplingToAdjust = 8;

        /// <summary>
        ///  是否修复亮度耦合
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get { return _enableCouplingToAdjust; }
            set
            {
                if (_enableCouplingToAdjust == value)
                {
                    return;
                }
                _enableCouplingToAdjust = value;
                // The flag is bit 5 of _thirtyTwoRegValue: true corresponds to 0x20 and false to
                // 0.
                ThirtyOneRegValueConvert(_isAdvancedMode, ref _thirtyTwoRegValue, ref _enableCouplingToAdjust);
                _regValue[31] = _thirtyTwoRegValue;
                NotifyPropertyChanged("EnableCouplingToAdjust");
            }
        }
        private bool _enableCouplingToAdjust;

        /// <summary>
        ///  亮度耦合增强模式
        /// </summary>
        public bool CouplingEnhancedMode
        {
            get { return _couplingEnhancedMode; }
            set
            {
                if (_couplingEnhancedMode == value)
                {
                    return;
                }
                _couplingEnhancedMode = value;
                ThirtyTwoRegValueConvert(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingEnhancedMode);
                _regValue[32] = _thirtyThreeRegValue;
                NotifyPropertyChanged("CouplingEnhancedMode");
            }
        }
        private bool _couplingEnhancedMode;

        /// <summary>
        ///  串扰修复调节
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get { return _crossCouplingToAdjust; }
            set
            {
                if (_crossCouplingToAdjust == value)
                {
                    return;
                }
                if (_crossCouplingToAdjust > 255)
                {
                    _crossCouplingToAdjust = 255;
                }
                _crossCouplingToAdjust = value;
                // The whole byte is used. TwelveRegValueConvert compares it with, and writes it
                // into, the low byte of _thirteenRegValue (the initial 0xC01 gives 1) and keeps
                // the high byte.
                TwelveRegValueConvert(_isAdvancedMode, ref _thirteenRegValue, ref _crossCouplingToAdjust);
                _regValue[12] = _thirteenRegValue;
                NotifyPropertyChanged("CrossCouplingToAdjust");
            }

        }
        private byte _crossCouplingToAdjust = 1;

        /// <summary>
        ///  串扰修复调节(左右两个灯的串扰)
        /// </summary>
        public byte CrossCouplingToAdjustN
        {
            get { return _crossCouplingToAdjustN; }
            set
            {
                if (_crossCouplingToAdjustN == value)
                {
                    return;
                }
                // Not tied to any register word. The value is only stored, notified and carried
                // over by CopyTo.
                _crossCouplingToAdjustN = value;
                NotifyPropertyChanged("CrossCouplingToAdjustN");
            }
        }
        private byte _crossCouplingToAdjustN;

        /// <summary>
        /// 开启缓慢度
        /// </summary>
        public byte SlowlyOpening
        {
            get { return _slowlyOpening; }
            set
            {
                if (_slowlyOpening == value)
                {
                    return;
                }
                _slowlyOpening = value;
                // SlowlyOpening and KneeVoltage share the low byte of _thirtyRegValue and are
                // always encoded together. SlowlyOpening is stored as (value - 1) * 4 in bits 7:4
                // and read back as bits / 4 + 1, so only 1 to 4 survive a round trip. For example,
                // 3 becomes 8 and reads back as 3, while 5 needs 16, is masked to 0 and reads back
                // as 1.
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);
                _regValue[29] = _thirtyRegValue;
                NotifyPropertyChanged("SlowlyOpening");
            }
        }
        private byte _slowlyOpening = 1;

        /// <summary>
        /// 起亮义度
        /// </summary>
        public byte KneeVoltage
        {
            get { return _kneeVoltage; }
            set
            {
                if (_kneeVoltage == value)
                {
                    return;
                }
                _kneeVoltage = value;
                // KneeVoltage occupies bits 3:2 and is masked to 0..3 on write. The initial word
                // 0x1D0A holds 2 there while the field starts at 0, so the first conversion of
                // this word settles that difference in whichever direction the mode flag picks.
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);
                _regValue[29] = _thirtyRegValue;
                NotifyPropertyChanged("KneeVoltage");
            }
        }
        private byte _kneeVoltage;

        /// <summary>
        ///  多dclk个数在此处理
        /// </summary>
        public int DclkNumPerScanRegPart
        {
            get { return _dclkNumPerScanRegPart; }
            set
            {
                if (_dclkNumPerScanRegPart == value)
                {
                    return;
                }
                // This count is derived: the clock and timing converters overwrite it through
                // their ref parameter each time they run, without a notification for this
                // property. A value assigned here therefore lasts only until the next such
                // conversion, and the setter encodes nothing.
                _dclkNumPerScanRegPart = value;
                NotifyPropertyChanged("DclkNumPerScanRegPart");
            }
        }
        private int _dclkNumPerScanRegPart = 77;

        /// <summary>
        ///  节能模式
        /// </summary>
        public byte EnergySavingMode
        {
            get { return _energySavingMode; }
            set
            {
                if (_energySavingMode == value)
                {
                    return;
                }
                // Unlike DisplayMode, an out-of-range value becomes 0 here rather than the
                // maximum.
                if (value > 1)
                {
                    value = 0;
                }
                _energySavingMode = value;
                // Energy saving is written into two bits at once, bits 4 and 2 of _twentyRegValue.
                // NineteenRegValueConvert lists which bit states count as consistent.
                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);
                _regValue[19] = _twentyRegValue;
                NotifyPropertyChanged("EnergySavingMode");
            }
        }
        /// <summary>
        /// Equals the _regValue index that the EnergySavingMode setter writes. The setter uses the
        /// literal 19, not this field. Being static, the field is shared by all instances.
        /// </summary>
        public static byte EnergyModeReg = 19;
        private byte _energySavingMode;

        /// <summary>
        ///  坏点是否删除
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get { return _enableToRemoveBadPoints; }
            set
            {
                if (_enableToRemoveBadPoints == value)
                {
                    return;
                }
                _enableToRemoveBadPoints = value;
                // The flag is bit 1 of _twentyThreeRegValue. The word is stored in _regValue[22],
                // the index EnableToRemoveBadPointsReg holds.
                TwentyTwoRegValueConvert(_isAdvancedMode, ref _twentyThreeRegValue, ref _enableToRemoveBadPoints);
                _regValue[22] = _twentyThreeRegValue;
                NotifyPropertyChanged("EnableToRemoveBadPoints");
            }
        }
        public static byte EnableToRemoveBadPointsReg = 22;
        private bool _enableToRemoveBadPoints;          

        /// <summary>
        /// 灰度值
        /// </summary>
        public ushort Gain
        {
            get { return _gain; }
            set
            {
                if (_gain == value)
                {
                    return;
                }
                _gain = value;
                // No range check here: the gain is converted through GetGainRegFromGain inside
                // TwentyEightRegValueConvert. For example, 185 gives register byte 208 (0xD0),
                // which is the low byte of the initial _twentyNineRegValue 0x1CD0.
                TwentyEightRegValueConvert(_isAdvancedMode, ref _twentyNineRegValue, ref _gain);
                _regValue[28] = _twentyNineRegValue;
                NotifyPropertyChanged("Gain");
            }
        }
        public static byte GainReg = 28;
        private ushort _gain = (ushort)185;

        /// <summary>
        /// 倍频系数 p
        /// </summary>
        public byte GclkFreqP
        {
            get { return _gclkFreqP; }
            set
            {
                if (_gclkFreqP == value)
                {
                    return;
                }
                _gclkFreqP = value;
                // Zero is replaced by 1 because P, M and N all feed freq = P / (N * M), which
                // every DCLK computation divides by. A zero N or M would make that divisor zero.
                if (_gclkFreqP == 0)
                {
                    _gclkFreqP = 1;
                }
                // Passing IsMain true makes the property the source, so P is written into the low
                // five bits of _sixRegValue. The clock converters choose their direction by
                // IsMain, not by the advanced-mode flag. SixRegValue's setter uses the other
                // direction (IsMain false).
                FiveRegValueConvert(_isAdvancedMode, ref _sixRegValue, ref _gclkFreqP, ref _dclkNumPerScanRegPart,true);
                _regValue[5] = _sixRegValue;
                NotifyPropertyChanged("GclkFreqP");
            }
        }
        private byte _gclkFreqP = 12;

        /// <summary>
        /// 倍频系数 M
        /// </summary>
        public byte GclkFreqM
        {
            get { return _gclkFreqM; }
            set
            {
                if (_gclkFreqM == value)
                {
                    return;
                }
                _gclkFreqM = value;
                if (_gclkFreqM == 0)
                {
                    _gclkFreqM = 1;
                }
                // M is the low five bits of _fiveRegValue (the initial 0x403 gives 3). The DCLK
                // count is recomputed with the new M.
                FourRegValueConvert(_isAdvancedMode, ref _fiveRegValue, ref _gclkFreqM, ref _dclkNumPerScanRegPart,true);
                _regValue[4] = _fiveRegValue;

                NotifyPropertyChanged("GclkFreqM");
            }
        }
        private byte _gclkFreqM = 3;

        /// <summary>
        /// 倍频系数 N
        /// </summary>
        public byte GclkFreqN
        {
            get { return _gclkFreqN; }
            set
            {
                if (_gclkFreqN == value)
                {
                    return;
                }
                _gclkFreqN = value;
                if (_gclkFreqN == 0)
                {
                    _gclkFreqN = 1;
                }
                // N is stored in two bits, so SixRegValueConvert encodes N = 4 as 3. The default 2
                // matches the initial word 0x602.
                SixRegValueConvert(_isAdvancedMode, ref _sevenRegValue, ref _gclkFreqN, ref _dclkNumPerScanRegPart,true);
                _regValue[6] = _sevenRegValue;
                NotifyPropertyChanged("GclkFreqN");
            }
        }
        private byte _gclkFreqN = 2;

        /// <summary>
        /// Group编址个数
        /// </summary>
        public byte Group_Num
        {
            get { return _group_Num; }
            set
            {
                if (_group_Num == value)
                {
                    return;
                }
                _group_Num = value;
                // Zero becomes 1 because the shared seven-bit field stores Group_Num - 1; the
                // default 32 gives 31 (0x1F, the low bits of 0x31F). Outside advanced mode,
                // setting Group_Num also moves RefreshTheNumberOfClusters to Group_Num - 1.
                if (_group_Num == 0)
                {
                    _group_Num = 1;
                }
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num, ref _refreshTheNumberOfClusters);
                _regValue[3] = _fourRegValue;
                NotifyPropertyChanged("Group_Num");
            }
        }
        private byte _group_Num = (byte)32;

        /// <summary>
        ///  目前支持16~255,就是一组多少gclk clk就是锁相环生成的像素时钟
        /// </summary>
        public ushort GclkNum
        {
            get { return _gclkNum; }
            set
            {
                if (_gclkNum == value)
                {
                    return;
                }
                _gclkNum = value;
                if (_gclkNum == 0)
                {
                    _gclkNum = 1;
                }
                // Both _eightRegValue and _nineRegValue hold GclkNum / 4 in their low byte, so
                // both converters run. 128 gives 32 (0x20), matching the initial 0x720 and 0x820.
                // A value that is not a multiple of 4, such as 130, is stored as 32 and reads back
                // as 128.
                EightRegValueConvert(_isAdvancedMode, ref _eightRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);
                NineRegValueConvert(_isAdvancedMode, ref _nineRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);
                // Assigning each property its own current field value takes the equal-value path
                // of its setter. That path copies the word into _regValue[7] and _regValue[8]; the
                // converters only change the fields, so this is how those slots are refreshed.
                EightRegValue = _eightRegValue;
                NineRegValue = _nineRegValue;
                NotifyPropertyChanged("GclkNum");
            }
        }
        private ushort _gclkNum = 128;

        /// <summary>
        /// 寄存器值
        /// </summary>
        public ushort[] RegValue
        {
            get { return _regValue; }
            set
            {
                // The caller's array is kept by reference rather than copied, so later writes
                // through it change this object's slots without running any setter. SetRegValue
                // then pushes every slot through its register property. A null array throws
                // NullReferenceException at the first read in SetRegValue, and an array shorter
                // than RegLength throws IndexOutOfRangeException; in both cases the reference has
                // already been replaced.
                _regValue = value;
                SetRegValue();
            }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="i">索引下标</param>
        public ushort this[int i]
        {
            get { return _regValue[i]; }
            set
            {
                // Writing one slot re-runs SetRegValue for all 47 words, so converters and DCLK
                // recomputation fire for every word whose property differs from its slot. An index
                // outside the array throws IndexOutOfRangeException before anything else changes.
                _regValue[i] = value;
                SetRegValue();
            }
        }

        /// <summary>
        /// 寄存器个数
        /// </summary>
        public static int RegLength = 47;

        /// <summary>
        /// The array is sized from RegLength when the instance is created, so a later change to the
        /// static RegLength affects only new instances. Slot i is mirrored by the (i+1)-th register
        /// property, from FirstRegValue for slot 0 to FortySevenRegValue for slot 46.
        /// </summary>
        private ushort[] _regValue = new ushort[RegLength];              //从02h开始

        /// <summary>
        /// Properties are assigned in index order. Several setters on the way recompute
        /// _dclkNumPerScanRegPart from EightRegValue, ForteenRegValue, FifteenRegValue and
        /// SixteenRegValue, so early recomputations still see older values of the later words. The
        /// count left at the end comes from the last setter that saw a changed word and runs a
        /// recomputing converter. Setters whose value is unchanged only rewrite the same slot.
        /// </summary>
        private void SetRegValue()
        {
            FirstRegValue = RegValue[0];
            SecondRegValue = RegValue[1];
            ThreeRegValue = RegValue[2];
            FourRegValue = RegValue[3];
            FiveRegValue = RegValue[4];
            SixRegValue = RegValue[5];
            SevenRegValue = RegValue[6];
            EightRegValue = RegValue[7];
            NineRegValue = RegValue[8];
            TenRegValue = RegValue[9];
            ElevenRegValue = RegValue[10];
            TwelveRegValue = RegValue[11];
            ThirteenRegValue = RegValue[12];
            ForteenRegValue = RegValue[13];
            FifteenRegValue = RegValue[14];
            SixteenRegValue = RegValue[15];
            SeveteenRegValue = RegValue[16];
            EighteenRegValue = RegValue[17];
            NineteenRegValue = RegValue[18];
            TwentyRegValue = RegValue[19];
            TwentyOneRegValue = RegValue[20];
            TwentyTwoRegValue = RegValue[21];
            TwentyThreeRegValue = RegValue[22];
            TwentyFourRegValue = RegValue[23];
            TwentyFiveRegValue = RegValue[24];
            TwentySixRegValue = RegValue[25];
            TwentySevenRegValue = RegValue[26];
            TwentyEightRegValue = RegValue[27];
            TwentyNineRegValue = RegValue[28];
            ThirtyRegValue = RegValue[29];
            ThirtyOneRegValue = RegValue[30];
            ThirtyTwoRegValue = RegValue[31];
            ThirtyThreeRegValue = RegValue[32];
            ThirtyFourRegValue = RegValue[33];
            ThirtyFiveRegValue = RegValue[34];
            ThirtySixRegValue = RegValue[35];
            ThirtySevenRegValue = RegValue[36];
            ThirtyEightRegValue = RegValue[37];
            ThirtyNineRegValue = RegValue[38];
            FortyRegValue = RegValue[39];
            FortyOneRegValue = RegValue[40];
            FortyTwoRegValue = RegValue[41];
            FortyThreeRegValue = RegValue[42];
            FortyFourRegValue = RegValue[43];
            FortyFiveRegValue = RegValue[44];
            FortySixRegValue = RegValue[45];
            FortySevenRegValue = RegValue[46];
        }
        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                // Only stores the flag and notifies; no converter runs. Fields and register words
                // that disagree stay that way until the next setter call settles them in the new
                // direction.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }

        }

        private bool _isAdvancedMode;

        /// <summary>
        /// All register properties share one setter pattern. An equal value is copied into the
        /// property's _regValue slot and nothing else happens. A different value updates the field,
        /// may run a converter and notifies, but leaves the slot alone. Code that changes a field
        /// therefore refreshes the slot either by writing _regValue itself or by assigning the
        /// property its own value. No converter decodes FirstRegValue or SecondRegValue.
        /// </summary>
        public ushort FirstRegValue
        {
            get
            {
                return _firstRegValue;
            }
            set
            {
                if (_firstRegValue == value)
                {
                    _regValue[0] = value;
                    return;
                }
                _firstRegValue = value;
                NotifyPropertyChanged("FirstRegValue");
            }
        }
        private ushort _firstRegValue = 0X55;

        private void FirstRegValueConvert()
        {
        }

        public ushort SecondRegValue
        {
            get
            {
                return _secondRegValue;
            }
            set
            {
                if (_secondRegValue == value)
                {
                    _regValue[1] = value;
                    return;
                }
                _secondRegValue = value;
                NotifyPropertyChanged("SecondRegValue");
            }
        }

        /// <summary>
        /// 扫描方式写入寄存器
        /// </summary>
        private void SecondRegValueConvert(bool isadvance, ref ushort threeRegValue,ref ScanType scantype)
        {
            // Reads the ScanType property, not the scantype argument, and does not consult the
            // mode flag. The enum's numeric value minus one is ORed into the low six bits after
            // the 0xFFC0 mask clears them.
            int temp = (int)ScanType - 1;
            threeRegValue = (ushort)((threeRegValue & 0XFFC0) | temp);
        }
        private ushort _secondRegValue = 0X155;

        /// <summary>
        /// Holds the scan-type bits written by the ScanType setter. Assigning this property does
        /// not decode them back into ScanType.
        /// </summary>
        public ushort ThreeRegValue
        {
            get
            {
                return _threeRegValue;
            }
            set
            {
                if (_threeRegValue == value)
                {
                    _regValue[2] = value;
                    return;
                }
                _threeRegValue = value;
                NotifyPropertyChanged("ThreeRegValue");
            }
        }
        private ushort _threeRegValue = 0X21F;

        //group
        public ushort FourRegValue
        {
            get
            {
                return _fourRegValue;
            }
            set
            {
                if (_fourRegValue == value)
                {
                    _regValue[3] = value;
                    return;
                }
                _fourRegValue = value;
                // A new word runs the group/refresh converter. In advanced mode it sets Group_Num
                // and RefreshTheNumberOfClusters from the low seven bits without notifying either;
                // for example, 0x30A gives a refresh count of 10 and Group_Num 11.
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num, ref _refreshTheNumberOfClusters);
                NotifyPropertyChanged("FourRegValue");
            }
        }
        private ushort _fourRegValue = 0X31F;

        /// <summary>
        /// Group编址个数,刷新组数
        /// </summary>
        private bool ThreeRegValueConvert(bool isadvancemode, ref ushort ThreeRegValue, ref byte Group_Num, ref byte RefreshTheNumberOfClusters)
        {
            // Returns true when the seven-bit field did not already equal both Group_Num - 1 and
            // the refresh count, and false otherwise. The callers in this class discard the
            // result.
            bool flag = false;
            //一直以来group值等于refresh-1 所以必须检查能否存储
            if (((byte)(ThreeRegValue & 0X7F) == Group_Num - 1) && ((byte)(ThreeRegValue & 0X7F) == RefreshTheNumberOfClusters))
            {
                flag = false;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    // Advanced mode takes both values from the register: Group_Num becomes field +
                    // 1 and the refresh count becomes the field itself, so afterwards they always
                    // differ by one.
                    Group_Num = (byte)((ThreeRegValue & 0X7F) + 1);
                    RefreshTheNumberOfClusters = (byte)(ThreeRegValue & 0X7F);
                }
                else
                {
                    // Outside advanced mode the two checks run in order. A new Group_Num is caught
                    // by the first check, which also resets the refresh count, so the second check
                    // finds them equal. A new refresh count passes the first check unchanged and
                    // is caught by the second, which derives Group_Num as refresh + 1.
                    if ((ThreeRegValue & 0X7F) != Group_Num - 1)
                    {
                        ThreeRegValue = (ushort)((ThreeRegValue & 0XFF80) | (Group_Num - 1));
                        RefreshTheNumberOfClusters = (byte)(Group_Num - 1);
                    }
                    if ((ThreeRegValue & 0X7F) != RefreshTheNumberOfClusters)
                    {
                        ThreeRegValue = (ushort)((ThreeRegValue & 0XFF80) | RefreshTheNumberOfClusters);
                        Group_Num = (byte)(RefreshTheNumberOfClusters + 1);
                    }
                }
            }

            return flag;
        }
        //freq
        public ushort FiveRegValue
        {
            get
            {
                return _fiveRegValue;
            }
            set
            {
                if (_fiveRegValue == value)
                {
                    _regValue[4] = value;
                    return;
                }
                _fiveRegValue = value;
                // With IsMain false, the register is the source whatever the mode flag says. M is
                // read from the low five bits and the DCLK count is recomputed with it.
                FourRegValueConvert(_isAdvancedMode, ref _fiveRegValue, ref _gclkFreqM, ref _dclkNumPerScanRegPart, false);
                NotifyPropertyChanged("FiveRegValue");
            }
        }
        private ushort _fiveRegValue = 0X403;

        /// <summary>
        /// 倍频系数 gclk_freq_m
        /// </summary>
        private bool FourRegValueConvert(bool isadvancemode, ref ushort FourRegValue, ref byte GclkFreqM, ref int DclkNumPerScanRegPart, bool IsMain)
        {
            bool flag = false;
            // freq is P / (N * M) as a float. The count is (2 * ForteenRegValue[4:0] + 2 *
            // SixteenRegValue[3:0] + 2 * FifteenRegValue[4:0] + 4 * EightRegValue[7:0]) / freq,
            // truncated, plus 1. With the initial words that is 2 + 2 + 8 + 128 = 140 and freq =
            // 12 / (2 * 3) = 2, giving 71. P and N are read through their properties; M is the ref
            // parameter, which is the _gclkFreqM field.
            float freq = (float)GclkFreqP / (GclkFreqN * GclkFreqM);
            // Returns true only when the low five bits differed from M. The DCLK count is
            // recomputed in every branch.
            if ((byte)(FourRegValue & 0X1F) == GclkFreqM)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
            }
            else
            {
                flag = true;
                if (!IsMain)
                {
                    // After the register supplies M, freq is recomputed before the count;
                    // otherwise the count would still divide by the old factor.
                    GclkFreqM = (byte)(FourRegValue & 0X1F);
                    freq = (float)GclkFreqP / (GclkFreqN * GclkFreqM);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
                else
                {
                    // The property supplies M, which is written into the low five bits while
                    // 0xFFE0 keeps the rest. The freq computed at the top already used this M.
                    FourRegValue = (ushort)((FourRegValue & 0XFFE0) | GclkFreqM);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
            }
            return flag;
        }
        //freq
        public ushort SixRegValue
        {
            get
            {
                return _sixRegValue;
            }
            set
            {
                if (_sixRegValue == value)
                {
                    _regValue[5] = value;
                    return;
                }
                _sixRegValue = value;
                FiveRegValueConvert(_isAdvancedMode, ref _sixRegValue, ref _gclkFreqP, ref _dclkNumPerScanRegPart, false);
                NotifyPropertyChanged("SixRegValue");
            }
        }
        private ushort _sixRegValue = 0X50C;

        /// <summary>
        /// 倍频系数 gclk_freq_p
        /// </summary>
        private bool FiveRegValueConvert(bool isadvancemode, ref ushort FiveRegValue, ref byte GclkFreqP, ref int DclkNumPerScanRegPart, bool IsMain)
        {
            bool flag = false;
            // Same scheme as FourRegValueConvert, with P in the low five bits of _sixRegValue (the
            // initial 0x50C gives 12). M is read from the _gclkFreqM field and N through its
            // property.
            float freq = (float)GclkFreqP / (GclkFreqN * _gclkFreqM);
            if ((byte)(FiveRegValue & 0X1F) == GclkFreqP)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
            }
            else
            {
                flag = true;
                if (!IsMain)
                {
                    // The register supplies P and freq is recomputed. A larger P lowers the count:
                    // with P = 24 and the initial words, freq is 4 and the count is 140 / 4 + 1 =
                    // 36.
                    GclkFreqP = (byte)(FiveRegValue & 0X1F);
                    freq = (float)GclkFreqP / (GclkFreqN * _gclkFreqM);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
                else
                {
                    FiveRegValue = (ushort)((FiveRegValue & 0XFFE0) | GclkFreqP);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
            }
            return flag;
        }

        public ushort SevenRegValue
        {
            get
            {
                return _sevenRegValue;
            }
            set
            {
                if (_sevenRegValue == value)
                {
                    _regValue[6] = value;
                    return;
                }
                _sevenRegValue = value;
                SixRegValueConvert(_isAdvancedMode, ref _sevenRegValue, ref _gclkFreqN, ref _dclkNumPerScanRegPart, false);
                NotifyPropertyChanged("SevenRegValue");
            }
        }
        private ushort _sevenRegValue = 0X602;

        /// <summary>
        /// 倍频系数 gclk_freq_n
        /// </summary>
        private bool SixRegValueConvert(bool isadvancemode, ref ushort SixRegValue, ref byte GclkFreqN, ref int DclkNumPerScanRegPart, bool IsMain)
        {
            bool flag = false;
            float freq = (float)GclkFreqP / (GclkFreqN * _gclkFreqM);
            // N lives in two bits of _sevenRegValue, where code 3 stands for N = 4, so a field of
            // 3 with N = 4 counts as a match.
            if (((byte)(SixRegValue & 0X3) == GclkFreqN)
                || ((byte)(SixRegValue & 0X3) == 3 && GclkFreqN == 4))
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
            }
            else
            {
                flag = true;
                if (!IsMain)
                {
                    // Decoding maps 3 to 4 and 0 to 1, so an N read from the register is always 1,
                    // 2 or 4.
                    if ((byte)(SixRegValue & 0X3) == 3)
                        GclkFreqN = 4;
                    else if ((byte)(SixRegValue & 0X3) == 0)
                        GclkFreqN = 1;
                    else
                        GclkFreqN = (byte)(SixRegValue & 0X3);
                    freq = (float)GclkFreqP / (GclkFreqN * _gclkFreqM);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
                else
                {
                    // Encoding maps 4 to 3 and 0 to 1; other values are ORed in as they are. For
                    // example, N = 4 turns a low byte of 0x02 into 0x03.
                    if (GclkFreqN == 4)
                        SixRegValue = (ushort)((SixRegValue & 0XFFFC) | 3);
                    else if (GclkFreqN == 0)
                        SixRegValue = (ushort)((SixRegValue & 0XFFFC) | 1);
                    else
                        SixRegValue = (ushort)((SixRegValue & 0XFFFC) | GclkFreqN);
                    freq = (float)GclkFreqP / (GclkFreqN * _gclkFreqM);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + 2 * (SixteenRegValue & 0XF) + 2 * (FifteenRegValue & 0X1F) + (int)((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
            }
            return flag;
        }
        //GCLK_num
        public ushort EightRegValue
        {
            get
            {
                return _eightRegValue;
            }
            set
            {
                if (_eightRegValue == value)
                {
                    _regValue[7] = value;
                    return;
                }
                _eightRegValue = value;
                // A new word either decodes GclkNum from it or re-encodes GclkNum into it,
                // depending on the mode flag. The converter then mirrors the word's low byte into
                // NineRegValue.
                EightRegValueConvert(_isAdvancedMode, ref _eightRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);
                NotifyPropertyChanged("EightRegValue");
            }
        }
        private ushort _eightRegValue = 0X720;


        /// <summary>
        /// 转换八号寄存器值和 gclk_num
        /// </summary>
        private bool EightRegValueConvert(bool isadvancemode, ref ushort EightRegValue, ref ushort GclkNum, ref int DclkNumPerScanRegPart)
        {
            bool flag = false;
            float freq = (float)GclkFreqP / (_gclkFreqN * _gclkFreqM);

            // The low byte holds GclkNum / 4, so the match test multiplies it back by 4. The DCLK
            // formula is the same as in the frequency converters, with this word's low byte as the
            // GCLK term.
            if ((ushort)((EightRegValue & 0XFF) * 4) == GclkNum)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((EightRegValue & 0XFF) * 4)) / freq) + 1;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    GclkNum = (ushort)((EightRegValue & 0XFF) * 4);
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
                else
                {
                    // Basic mode writes GclkNum / 4 using integer division, which drops any
                    // remainder: 255 becomes 63 and reads back as 252.
                    EightRegValue = (ushort)((EightRegValue & 0XFF00) | (GclkNum / 4));
                    DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((EightRegValue & 0XFF) * 4)) / freq) + 1;
                }
            }

            // The mirror goes through the NineRegValue property, so NineRegValueConvert runs once.
            // By then both low bytes agree, so its own mirror step does not call back into
            // EightRegValue.
            if ((NineRegValue & 0Xff) != (EightRegValue & 0XFF)) //复用导致上下位机都要赋值
            {
                NineRegValue = (ushort)((NineRegValue & 0XFF00) | (EightRegValue & 0XFF));
            }
            return flag;
        }

        public ushort NineRegValue
        {
            get
            {
                return _nineRegValue;
            }
            set
            {
                if (_nineRegValue == value)
                {
                    _regValue[8] = value;
                    return;
                }
                _nineRegValue = value;
                NineRegValueConvert(_isAdvancedMode, ref _nineRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);
                NotifyPropertyChanged("NineRegValue");
            }
        }
        private ushort _nineRegValue = 0X820;

        /// <summary>
        /// 转换九号寄存器值和 gclk_num(reginit_clk寄存器的值按8寄存器进行)
        /// </summary>
        private bool NineRegValueConvert(bool isadvancemode, ref ushort NineRegValue, ref ushort GclkNum, ref int DclkNumPerScanRegPart)
        {
            bool flag = false;

            // Works like EightRegValueConvert for the second word that carries GclkNum / 4. Here
            // the GCLK term of the DCLK count comes from this word's low byte.
            float freq = (float)GclkFreqP / (_gclkFreqN * _gclkFreqM);

            if ((ushort)((NineRegValue & 0XFF) * 4) == GclkNum)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((2 * ((ForteenRegValue) & 0X1F) + (2 * ((SixteenRegValue & 0xF)) + 2 * ((FifteenRegValue & 0X1F))) + ((NineRegValue & 0XFF) * 4)) / freq) + 1;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    GclkNum = (ushort)((NineRegValue & 0XFF) * 4);
                    DclkNumPerScanRegPart = (int)((2 * ((ForteenRegValue) & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((NineRegValue & 0XFF) * 4)) / freq) + 1;
                }
                else
                {
                    NineRegValue = (ushort)((NineRegValue & 0XFF00) | (GclkNum / 4));
                    DclkNumPerScanRegPart = (int)((2 * ((ForteenRegValue) & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((NineRegValue & 0XFF) * 4)) / freq) + 1;
                }
            }

            // Copies the low byte into EightRegValue through its property. That property's
            // converter then finds the two words equal and stops. The count is recomputed once
            // more with the final values.
            if ((NineRegValue & 0Xff) != (EightRegValue & 0XFF)) //复用导致上下位机都要赋值
            {
                EightRegValue = (ushort)((EightRegValue & 0XFF00) | (NineRegValue & 0XFF));
                DclkNumPerScanRegPart = (int)((2 * (ForteenRegValue & 0X1F) + (2 * ((SixteenRegValue & 0XF)) + 2 * ((FifteenRegValue & 0X1F))) + ((NineRegValue & 0XFF) * 4)) / freq) + 1;
            }
            return flag;
        }
        private void NineRegValueConvert()
        {
        }

        /// <summary>
        /// TenRegValue, ElevenRegValue and TwelveRegValue carry no named setting and no converter
        /// reads them. Their setters only store the word or sync the slot.
        /// </summary>
        public ushort TenRegValue
        {
            get
            {
                return _tenRegValue;
            }
            set
            {
                if (_tenRegValue == value)
                {
                    _regValue[9] = value;
                    return;
                }
                _tenRegValue = value;
                NotifyPropertyChanged("TenRegValue");
            }
        }
        private ushort _tenRegValue = 0X908;
        private void TenRegValueConvert()
        {
        }
        public ushort ElevenRegValue
        {
            get
            {
                return _elevenRegValue;
            }
            set
            {
                if (_elevenRegValue == value)
                {
                    _regValue[10] = value;
                    return;
                }
                _elevenRegValue = value;
                NotifyPropertyChanged("ElevenRegValue");
            }
        }
        private ushort _elevenRegValue = 0XA08;
        private bool ElevenRegValueConvert(bool isadvancemode)
        {
            bool flag = false;
            return flag;
        }

        public ushort TwelveRegValue
        {
            get
            {
                return _twelveRegValue;
            }
            set
            {
                if (_twelveRegValue == value)
                {
                    _regValue[11] = value;
                    return;
                }
                _twelveRegValue = value;
                NotifyPropertyChanged("TwelveRegValue");
            }
        }
        private ushort _twelveRegValue = 0XB80;

        /// <summary>
        /// 串扰
        /// </summary>
        public ushort ThirteenRegValue
        {
            get
            {
                return _thirteenRegValue;
            }
            set
            {
                if (_thirteenRegValue == value)
                {
                    _regValue[12] = value;
                    return;
                }
                _thirteenRegValue = value;
                TwelveRegValueConvert(_isAdvancedMode, ref _thirteenRegValue, ref _crossCouplingToAdjust);
                NotifyPropertyChanged("ThirteenRegValue");
            }
        }
        private ushort _thirteenRegValue = 0XC01;
        private bool TwelveRegValueConvert(bool isadvancemode, ref ushort TeleveRegValue,ref byte CrossCouplingToAdjust)
        {
            bool flag = false;

            // Casting to byte compares the whole low byte with CrossCouplingToAdjust. Returns true
            // only on a mismatch.
            if ((byte)TeleveRegValue == CrossCouplingToAdjust)
            {
                flag = false;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    CrossCouplingToAdjust = (byte)TeleveRegValue;
                }
                else
                {
                    TeleveRegValue = (ushort)((TeleveRegValue & 0XFF00) | CrossCouplingToAdjust);
                }
            }
            return flag;
        }

        /// <summary>
        /// 消影时间
        /// </summary>
        public ushort ForteenRegValue
        {
            get
            {
                return _forteenRegValue;
            }
            set
            {
                if (_forteenRegValue == value)
                {
                    _regValue[13] = value;
                    return;
                }
                _forteenRegValue = value;
                ThirteenRegValueConvert(_isAdvancedMode, ref _forteenRegValue, ref _shadowEliminationTime, ref _dclkNumPerScanRegPart);
                NotifyPropertyChanged("ForteenRegValue");
            }
        }
        private ushort _forteenRegValue = 0XD01;
        private bool ThirteenRegValueConvert(bool isadvancemode, ref ushort ThirteenRegValue, ref byte ShadowEliminationTime, ref int DclkNumPerScanRegPart)
        {
            bool flag = false;
            float freq = (float)GclkFreqP / (_gclkFreqN * _gclkFreqM);
            // Treats the low five bits of ForteenRegValue as ShadowEliminationTime. Every branch
            // recomputes the DCLK count from the word passed in, which is the _forteenRegValue
            // field itself, so the count reflects the new bits at once.
            if ((ThirteenRegValue & 0X1F) == ShadowEliminationTime)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)(((ThirteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (FifteenRegValue & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    ShadowEliminationTime = (byte)(ThirteenRegValue & 0X1F);
                    DclkNumPerScanRegPart = (int)(((ThirteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (FifteenRegValue & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1; //与TOP DCLKNUM一致
                }
                else
                {
                    ThirteenRegValue = (ushort)((ThirteenRegValue & 0XFFE0) | ShadowEliminationTime);
                    DclkNumPerScanRegPart = (int)(((ThirteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (FifteenRegValue & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1; //与TOP DCLKNUM一致
                }
            }
            return flag;
        }
        public ushort FifteenRegValue
        {
            get
            {
                return _fifteenRegValue;
            }
            set
            {
                if (_fifteenRegValue == value)
                {
                    _regValue[14] = value;
                    return;
                }
                _fifteenRegValue = value;
                ForteenRegValueConvert(_isAdvancedMode, ref _fifteenRegValue, ref _theFirstLineSlantsDarkCompensationTime,  ref _dclkNumPerScanRegPart);
                NotifyPropertyChanged("FifteenRegValue");
            }
        }
        private ushort _fifteenRegValue = 0XE04;

        /// <summary>
        /// 第一行斜率走黑补偿时间
        /// </summary>
        private bool ForteenRegValueConvert(bool isadvancemode, ref ushort ForteenRegValue1, ref byte TheFirstLineSlantsDarkCompensationTime,ref int DclkNumPerScanRegPart)
        {
            bool flag = false;
            float freq = (float)GclkFreqP / (_gclkFreqN * _gclkFreqM);
            // Here the parameter is the FifteenRegValue word. The count takes its low five bits
            // from the parameter and the shadow-time term from the ForteenRegValue property, so
            // the formula matches the other converters term for term. Returns false on every path.
            if ((ForteenRegValue1 & 0X1F) == TheFirstLineSlantsDarkCompensationTime)
            {
                flag = false;
                DclkNumPerScanRegPart = (int)((float)((ForteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (ForteenRegValue1 & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1;
            }
            else if (isadvancemode)
            {
                TheFirstLineSlantsDarkCompensationTime = (byte)(ForteenRegValue1 & 0X1F);
                DclkNumPerScanRegPart = (int)((float)((ForteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (ForteenRegValue1 & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1; //与TOP DCLKNUM一致
            }
            else
            {
                ForteenRegValue1 = (ushort)((ForteenRegValue1 & 0XFFE0) | TheFirstLineSlantsDarkCompensationTime);
                DclkNumPerScanRegPart = (int)((float)((ForteenRegValue & 0X1F) * 2 + (SixteenRegValue & 0XF) * 2 + (ForteenRegValue1 & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1; //与TOP DCLKNUM一致
            }
            return flag;
        }
        public ushort SixteenRegValue
        {
            get
            {
                return _sixteenRegValue;
            }
            set
            {
                if (_sixteenRegValue == value)
                {
                    _regValue[15] = value;
                    return;
                }
                _sixteenRegValue = value;
                FifteenRegValueConvert(_isAdvancedMode, ref _sixteenRegValue, ref _dclkNumPerScanRegPart);
                NotifyPropertyChanged("SixteenRegValue");
            }
        }
        private ushort _sixteenRegValue = 0XF01;
        //低灰平坦度低灰亮色补偿
        private bool FifteenRegValueConvert(bool isadvancemode, ref ushort FifteenRegValue1, ref int DclkNumPerScanRegPart)
        {
            bool flag = false;
            float freq = (float)GclkFreqP / (_gclkFreqN * _gclkFreqM);
            // No decoding happens: a new SixteenRegValue only feeds its low four bits into the
            // DCLK count. Returns false on every path.
            DclkNumPerScanRegPart = (int)((float)((ForteenRegValue & 0X1F) * 2 + (FifteenRegValue1 & 0XF) * 2 + (FifteenRegValue & 0X1F) * 2 + (EightRegValue & 0XFF) * 4) / freq) + 1;
            return flag;
        }
        public ushort SeveteenRegValue
        {
            get
            {
                return _seveteenRegValue;
            }
            set
            {
                if (_seveteenRegValue == value)
                {
                    _regValue[16] = value;
                    return;
                }
                _seveteenRegValue = value;
                SixteenRegValueConvert(_isAdvancedMode, ref _seveteenRegValue, ref _lowAshUniformity);
                NotifyPropertyChanged("SeveteenRegValue");
            }
        }
        private ushort _seveteenRegValue = 0X1082;

        /// <summary>
        /// 低灰平坦度
        /// </summary>
        private bool SixteenRegValueConvert(bool isadvancemode, ref ushort SixteenRegValue, ref byte LowAshUniformity)
        {
            bool flag = false;
            // Uses bits 7:6 of SeveteenRegValue. Writing clears them with 0xFF3F and ORs in the
            // value shifted left by 6, so 3 gives 0xC0 in the low byte.
            if (((SixteenRegValue & 0XC0) >> 6) == LowAshUniformity)
            {
                flag = false;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    LowAshUniformity = (byte)((SixteenRegValue & 0XC0) >> 6);
                }
                else
                {
                    SixteenRegValue = (ushort)((SixteenRegValue & 0XFF3F) | (LowAshUniformity << 6));
                }
            }
            return flag;
        }

        public ushort EighteenRegValue
        {
            get
            {
                return _eighteenRegValue;
            }
            set
            {
                if (_eighteenRegValue == value)
                {
                    _regValue[17] = value;
                    return;
                }
                _eighteenRegValue = value;
                NotifyPropertyChanged("EighteenRegValue");
            }
        }
        private ushort _eighteenRegValue = 0X1121;
        private bool SeveteenRegValueConvert(bool isadvancemode)
        {
            bool flag = false;
            return flag;
        }
        private bool EighteenRegValueConvert(bool isadvancemode)
        {
            bool flag = false;
            return flag;
        }

        public ushort NineteenRegValue
        {
            get
            {
                return _nineteenRegValue;
            }
            set
            {
                if (_nineteenRegValue == value)
                {
                    _regValue[18] = value;
                    return;
                }
                _nineteenRegValue = value;
                NotifyPropertyChanged("NineteenRegValue");
            }
        }
        private ushort _nineteenRegValue = 0X1201;
        /// <summary>
        /// 节能/有效显示倍数显示
        /// </summary>
        public ushort TwentyRegValue
        {
            get
            {
                return _twentyRegValue;
            }
            set
            {
                if (_twentyRegValue == value)
                {
                    _regValue[19] = value;
                    return;
                }
                _twentyRegValue = value;
                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);
                NotifyPropertyChanged("TwentyRegValue");

            }
        }
        private ushort _twentyRegValue = 0X1300;


        /// <summary>
        /// 节能/有效显示
        /// </summary>
        public bool NineteenRegValueConvert(bool isadvancemode, ref ushort NineteenRegValue, ref byte EnergySavingMode, ref byte DisplayMode)
        {
            bool flag = false;
            // Energy saving counts as consistent only when bits 4 and 2 are both 0 with mode 0, or
            // both 1 with mode 1; any other combination is settled. Advanced mode takes the mode
            // from bit 2 alone. Basic mode clears both bits with 0xFFEB and sets both for mode 1,
            // so 0x1300 becomes 0x1314.
            if (((NineteenRegValue & 0X10) >> 4) == 0 && ((NineteenRegValue & 0X04) >> 2) == 0 && EnergySavingMode == 0
              || ((NineteenRegValue & 0X10) >> 4) == 1 && ((NineteenRegValue & 0X04) >> 2) == 1 && EnergySavingMode == 1)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                EnergySavingMode = (byte)((NineteenRegValue >> 2) & 0X1);
            }
            else
            {
                if (EnergySavingMode == 1)
                {
                    NineteenRegValue = (ushort)((NineteenRegValue & 0XFFEB) | 0X0010 | EnergySavingMode << 2);
                }
                else
                {
                    NineteenRegValue = (ushort)((NineteenRegValue & 0XFFEB) | (EnergySavingMode << 2));
                }
            }
            // Display mode is bit 3 and is checked independently of the energy-saving result;
            // display mode 1 turns 0x1314 into 0x131C. The method returns false on every path.
            if (((NineteenRegValue >> 3) & 0X1) != DisplayMode)
            {
                if (isadvancemode)
                {
                    DisplayMode = (byte)((NineteenRegValue >> 3) & 0X1);
                }
                else
                {
                    NineteenRegValue = (ushort)((NineteenRegValue & 0XFFF7) | (DisplayMode << 3));
                }
            }
            return flag;
        }
        public ushort TwentyOneRegValue
        {
            get
            {
                return _twentyOneRegValue;
            }
            set
            {
                if (_twentyOneRegValue == value)
                {
                    _regValue[20] = value;
                    return;
                }
                _twentyOneRegValue = value;
                NotifyPropertyChanged("TwentyOneRegValue");
            }
        }
        private ushort _twentyOneRegValue = 0X1400;
        private bool TwentyRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }

        public ushort TwentyTwoRegValue
        {
            get
            {
                return _twentyTwoRegValue;
            }
            set
            {
                if (_twentyTwoRegValue == value)
                {
                    _regValue[21] = value;
                    return;
                }
                _twentyTwoRegValue = value;
                NotifyPropertyChanged("TwentyTwoRegValue");
            }
        }
        private ushort _twentyTwoRegValue = 0X1500;
        private bool TwentyOneRegValueConvert(bool isadvancemode)
        {
            bool flag = false;
            return flag;
        }
        public ushort TwentyThreeRegValue
        {
            get
            {
                return _twentyThreeRegValue;
            }
            set
            {
                if (_twentyThreeRegValue == value)
                {
                    _regValue[22] = value;
                    return;
                }
                _twentyThreeRegValue = value;
                TwentyTwoRegValueConvert(_isAdvancedMode, ref _twentyThreeRegValue, ref _enableToRemoveBadPoints);
                NotifyPropertyChanged("TwentyThreeRegValue");
            }
        }
        private ushort _twentyThreeRegValue = 0X1600;
        private bool TwentyTwoRegValueConvert(bool isadvancemode, ref ushort TwentyTwoRegValue, ref bool EnableToRemoveBadPoints)
        {
            bool flag = false;
            // Compares bit 1 of TwentyThreeRegValue with the flag converted to 0 or 1. Basic mode
            // clears the bit with 0xFFFD and sets it for true, so 0x1600 becomes 0x1602.
            if (((TwentyTwoRegValue >> 1) & 0X1) == Convert.ToInt32(EnableToRemoveBadPoints))
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                EnableToRemoveBadPoints = (((TwentyTwoRegValue >> 1) & 0X1) == 0X1 ? true : false);
            }
            else
            {
                TwentyTwoRegValue = (ushort)((TwentyTwoRegValue & 0XFFFD) | ((Convert.ToInt32(EnableToRemoveBadPoints)) << 1 & 0X2));
            }
            return flag;
        }
        private bool TwentyThreeRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }
        public ushort TwentyFourRegValue
        {
            get
            {
                return _twentyFourRegValue;
            }
            set
            {
                if (_twentyFourRegValue == value)
                {
                    _regValue[23] = value;
                    return;
                }
                _twentyFourRegValue = value;
                NotifyPropertyChanged("TwentyFourRegValue");
            }
        }
        private ushort _twentyFourRegValue = 0X17F0;

        private bool TwentyFourRegValueConvert(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFourRegValue, ref byte TheFirstSweepDarkCompensation)
        {
            bool flag = false;
            // Because == binds tighter than |, the test reads (field matches) |
            // fine-tuning-enabled, so with fine tuning on this converter changes nothing. The
            // field is bits 5:4 of the word and holds bits 4:3 of the coarse value.
            if (((TwentyFourRegValue & 0X30) >> 4) == ((TheFirstSweepDarkCompensation & 0x18) >> 3) | FineTuningTheFirstSweepDarkCompensationEnable)
            {
                flag = false;
            }
            else
            {
                flag = true;
                if (isadvancemode)
                {
                    // Register to value: bits 5:4 shifted right by one land in bits 4:3, while
                    // 0xE7 keeps the value's other bits. A word with 0x20 in those bits turns 8
                    // into 16.
                    TheFirstSweepDarkCompensation = (byte)((TheFirstSweepDarkCompensation & 0XE7) | (TwentyFourRegValue & 0x30) >> 1);
                }
                else
                {
                    // Value to register: bits 4:3 shifted left by one fill bits 5:4. A value of 16
                    // (binary 10000) gives 0x20.
                    TwentyFourRegValue = (ushort)((TwentyFourRegValue & 0XFFCF) | ((TheFirstSweepDarkCompensation & 0x18) << 1));
                }
            }
            return flag;
        }
        public ushort TwentyFiveRegValue
        {
            get
            {
                return _twentyFiveRegValue;
            }
            set
            {
                if (_twentyFiveRegValue == value)
                {
                    _regValue[24] = value;
                    return;
                }
                _twentyFiveRegValue = value;
                TwentyFourRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentyFiveRegValue, ref _theFirstSweepDarkCompensation);
                NotifyPropertyChanged("TwentyFiveRegValue");
            }
        }
        private ushort _twentyFiveRegValue = 0X181F;
        private bool TwentyFiveRegValueConvert(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFiveRegValue, ref byte TheFirstSweepDarkCompensation, ref byte FineTuningTheFirstSweepDarkCompensation)
        {
            bool flag = false;
            // The word has two fields used one at a time. Bits 7:5 carry the coarse value's low
            // three bits while fine tuning is off, and bits 4:0 carry the fine value while it is
            // on; each half skips itself when its field is inactive. For coarse 13 (binary 01101)
            // with fine tuning off, basic mode writes 101 into bits 7:5, giving 0xA0 in the low
            // byte.
            if (((TwentyFiveRegValue & 0XE0) >> 5) == (TheFirstSweepDarkCompensation & 0X7) || FineTuningTheFirstSweepDarkCompensationEnable) //二进制逐位编码 
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                // Only the low three bits come from this word. Bits 4:3 (mask 0x18) come from the
                // other word through TwentyFourRegValueConvert.
                TheFirstSweepDarkCompensation = (byte)((TheFirstSweepDarkCompensation & 0X18) | ((TwentyFiveRegValue & 0XE0) >> 5));
            }
            else
            {
                TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0XFF1F) | ((TheFirstSweepDarkCompensation & 0X7) << 5));
            }
            // Second half: with fine tuning on, the fine value and bits 4:0 are compared and one
            // overwrites the other according to the mode. The coarse bits 7:5 are kept.
            if ((TwentyFiveRegValue & 0X1F) == FineTuningTheFirstSweepDarkCompensation || !FineTuningTheFirstSweepDarkCompensationEnable)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                FineTuningTheFirstSweepDarkCompensation = (byte)(TwentyFiveRegValue & 0X1F);
            }
            else if (FineTuningTheFirstSweepDarkCompensationEnable)
            {
                TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0XFFE0) | FineTuningTheFirstSweepDarkCompensation);
            }
            return flag;
        }
        /// <summary>
        /// Handles only the fine field in bits 4:0. Its skip test requires both a match and fine
        /// tuning off, so with fine tuning on it always goes on to the mode-dependent copy.
        /// </summary>
        private bool TwentyFiveRegValueConvert1(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFiveRegValue, ref byte FineTuningTheFirstSweepDarkCompensation)
        {
            bool flag = false;
            if ((TwentyFiveRegValue & 0X1F) == FineTuningTheFirstSweepDarkCompensation && !FineTuningTheFirstSweepDarkCompensationEnable)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                FineTuningTheFirstSweepDarkCompensation = (byte)(TwentyFiveRegValue & 0X1F);
            }
            else if (FineTuningTheFirstSweepDarkCompensationEnable)
            {
                TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0XFFE0) | FineTuningTheFirstSweepDarkCompensation);
            }
            return flag;
        }
        public ushort TwentySixRegValue
        {
            get
            {
                return _twentySixRegValue;
            }
            set
            {
                if (value == _twentySixRegValue)
                {
                    _regValue[25] = value;
                    return;
                }
                _twentySixRegValue = value;
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                NotifyPropertyChanged("TwentySixRegValue");
            }
        }
        private ushort _twentySixRegValue = 0X1900;
        private bool TwentySixRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }
        public ushort TwentySevenRegValue
        {
            get
            {
                return _twentySevenRegValue;
            }
            set
            {
                if (_twentySevenRegValue == value)
                {
                    _regValue[26] = value;
                    return;
                }
                _twentySevenRegValue = value;
                NotifyPropertyChanged("TwentySevenRegValue");
            }
        }
        private ushort _twentySevenRegValue = 0X1A1F;
        private bool TwentySevenRegValueConvert(bool isadvancemode) 
        {
            bool flag = false;
            return flag;
        }
        public ushort TwentyEightRegValue
        {
            get
            {
                return _twentyEightRegValue;
            }
            set
            {
                if (_twentyEightRegValue == value)
                {
                    _regValue[27] = value;
                    return;
                }
                _twentyEightRegValue = value;
                NotifyPropertyChanged("TwentyEightRegValue");
            }
        }
        private ushort _twentyEightRegValue = 0X1B10;

        /// <summary>
        /// 灰度值寄存器
        /// </summary>
        public ushort TwentyNineRegValue
        {
            get
            {
                return _twentyNineRegValue;
            }
            set
            {
                if (_twentyNineRegValue == value)
                {
                    _regValue[28] = value;
                    return;
                }
                _twentyNineRegValue = value;
                TwentyEightRegValueConvert(_isAdvancedMode, ref _twentyNineRegValue, ref _gain);
                NotifyPropertyChanged("TwentyNineRegValue");
            }
        }
        private ushort _twentyNineRegValue = 0X1CD0;

        public bool TwentyEightRegValueConvert(bool isadvancemode, ref ushort TwentyNineRegValue, ref ushort Gain)
        {
            bool flag = false;
            ushort hardreg = 42;
            // GetGainRegFromGain produces 38..127 for gains 0..127 and 170 or more for gains from
            // 128, so a low byte in 128..169 or below 38 matches no gain. Such bytes are moved to
            // 170 or 38 in the word itself, before any comparison and in both modes.
            if ((TwentyNineRegValue & 0xFF) < 170 && (TwentyNineRegValue & 0xFF) >= 128) //异常值处理
            {
                TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0xff00) | 170);
            }
            else if ((TwentyNineRegValue & 0XFF) < 38 && (TwentyNineRegValue & 0XFF) >= 0)
            {
                TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0xff00) | 38);
            }
            // The gain's register code is compared with the low byte. Advanced mode decodes the
            // byte into Gain through GetGainFromGainReg; basic mode writes the code into the low
            // byte. For example, Gain 185 gives code 208, matching the initial 0x1CD0, so nothing
            // changes.
            hardreg = GetGainRegFromGain(Gain);

            if ((TwentyNineRegValue & 0XFF) == hardreg)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                hardreg = (byte)(TwentyNineRegValue & 0XFF);
                Gain = GetGainFromGainReg(hardreg);
            }
            else
            {
                TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0XFF00) | hardreg);
            }
            return flag;
        }

        /// <summary>
        /// 开启缓慢度参数
        /// </summary>
        private bool TwentyNineRegValueConvert(bool isadvancemode, ref ushort ThirtyRegValue, ref byte SlowlyOpen, ref byte KneeVlotage)
        {
            bool flag = false;
            // The word is left alone only when both fields match; on a mismatch both are decoded
            // or both are encoded. SlowlyOpen is bits 7:4 / 4 + 1 and KneeVlotage is bits 3:2.
            // Because of the division by 4, a nibble of 5 decodes to 2, while encoding 2 produces
            // 4.
            if ((((ThirtyRegValue & 0XF0) >> 4) / 4 + 1) == SlowlyOpen && ((ThirtyRegValue & 0XC) >> 2) == KneeVlotage)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                SlowlyOpen = (byte)(((ThirtyRegValue & 0XF0) >> 4) / 4 + 1);
                KneeVlotage = (byte)((ThirtyRegValue & 0XC) >> 2);
            }
            else
            {
                ThirtyRegValue = (ushort)((ThirtyRegValue & 0XFF03) | (((SlowlyOpen - 1) * 4 << 4) & 0XF0) | ((KneeVlotage << 2) & 0XC));
            }
            return flag;
        }
        public ushort ThirtyRegValue
        {
            get
            {
                return _thirtyRegValue;
            }
            set
            {
                if (_thirtyRegValue == value)
                {
                    _regValue[29] = value;
                    return;
                }
                _thirtyRegValue = value;
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);
                NotifyPropertyChanged("ThirtyRegValue");
            }
        }
        private ushort _thirtyRegValue = 0X1D0A;

        /// <summary>
        /// 消影等级
        /// </summary>
        public ushort ThirtyOneRegValue
        {
            get
            {
                return _thirtyOneRegValue;
            }
            set
            {
                if (_thirtyOneRegValue == value)
                {
                    _regValue[30] = value;
                    return;
                }
                _thirtyOneRegValue = value;
                ThirtyRegValueConvert(_isAdvancedMode, ref _thirtyOneRegValue, ref _shadowEliminationLevel);
                NotifyPropertyChanged("ThirtyOneRegValue");
            }
        }
        private ushort _thirtyOneRegValue = 0X1E42;

        //消影等级
        private bool ThirtyRegValueConvert(bool isadvancemode, ref ushort ThirtyRegValue, ref byte ShadowEliminationLevel)
        {
            bool flag = false;
            // The level is stored inverted as field = 31 - level, so level 29 gives 2 and level 0
            // gives 31. Advanced mode applies the same subtraction in reverse.
            if ((ThirtyRegValue & 0X1F) == (31 - ShadowEliminationLevel))
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                ShadowEliminationLevel = (byte)(31 - (ThirtyRegValue & 0X1F));
            }
            else
            {
                ThirtyRegValue = (ushort)((ThirtyRegValue & 0XFFE0) | (31 - ShadowEliminationLevel));
            }
            return flag;
        }
        public ushort ThirtyTwoRegValue
        {
            get
            {
                return _thirtyTwoRegValue;
            }
            set
            {
                if (_thirtyTwoRegValue == value)
                {
                    _regValue[31] = value;
                    return;
                }
                _thirtyTwoRegValue = value;
                ThirtyOneRegValueConvert(_isAdvancedMode, ref _thirtyTwoRegValue, ref _enableCouplingToAdjust);
                NotifyPropertyChanged("ThirtyTwoRegValue");
            }
        }
        private ushort _thirtyTwoRegValue = 0X1F04;


        /// <summary>
        /// 调节耦合亮色恢复亮度等级
        /// </summary>
        private bool ThirtyOneRegValueConvert(bool isadvancemode, ref ushort ThirtyOneRegValue, ref bool EnableCouplingToAdjust)
        {
            bool flag = false;
            // Compares bit 5 with the flag shifted into the same position, so true matches 0x20
            // and false matches 0. Basic mode clears the bit with 0xFFDF before setting it.
            if (((ThirtyOneRegValue & 0X20)) == (Convert.ToInt32(EnableCouplingToAdjust) << 5))
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                EnableCouplingToAdjust = (((ThirtyOneRegValue & 0X20) >> 5) == 1 ? true : false);
            }
            else
            {
                ThirtyOneRegValue = (ushort)((ThirtyOneRegValue & 0XFFDF) | ((Convert.ToInt32(EnableCouplingToAdjust) << 5)));
            }
            return flag;
        }
        /// <summary>
        /// 亮度耦合增强模式
        /// </summary>
        private bool ThirtyTwoRegValueConvert(bool isadvancemode, ref ushort ThirtyTwoRegValue, ref bool CouplingEnhancedMode)
        {
            bool flag = false;
            // Same scheme for bit 6: true matches 0x40, and basic mode clears the bit with 0xFFBF
            // before setting it.
            if ((ThirtyTwoRegValue & 0X40) == (Convert.ToInt32(CouplingEnhancedMode) << 6))
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                CouplingEnhancedMode = (((ThirtyTwoRegValue & 0X40) >> 6) == 1 ? true : false);
            }
            else
            {
                ThirtyTwoRegValue = (ushort)((ThirtyTwoRegValue & 0XFFBF) | ((Convert.ToInt32(CouplingEnhancedMode) << 6)));
            }
            return flag;
        }

        private bool ThirtyTwoRegValueConvert1(bool isadvancemode, ref ushort ThirtyTwoRegValue, ref byte CouplingToAdjust)
        {
            bool flag = false;
            // Uses the low five bits of the word that also holds bit 6 above. The initial 0x2008
            // gives 8, the CouplingToAdjust default.
            if ((ThirtyTwoRegValue & 0X1f) == CouplingToAdjust)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                CouplingToAdjust = (byte)(ThirtyTwoRegValue & 0X1f);
            }
            else
            {
                ThirtyTwoRegValue = (ushort)((ThirtyTwoRegValue & 0XFFE0) | CouplingToAdjust);
            }
            return flag;
        }
        public ushort ThirtyThreeRegValue
        {
            get
            {
                return _thirtyThreeRegValue;
            }
            set
            {
                if (_thirtyThreeRegValue == value)
                {
                    _regValue[32] = value;
                    return;
                }
                _thirtyThreeRegValue = value;
                // A new word is checked for both fields it carries, first the enhanced-mode bit 6
                // and then the five-bit coupling value. Neither converter touches the other's
                // bits.
                ThirtyTwoRegValueConvert(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingEnhancedMode);
                ThirtyTwoRegValueConvert1(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingToAdjust);
                NotifyPropertyChanged("ThirtyThreeRegValue");
            }
        }
        private ushort _thirtyThreeRegValue = 0X2008;
        private bool ThirtyThreeRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }
        /// <summary>
        /// ThirtyFourRegValue through FortySixRegValue carry no named setting and no converter
        /// reads them. Their setters only store the word or sync the slot.
        /// </summary>
        public ushort ThirtyFourRegValue
        {
            get
            {
                return _thirtyFourRegValue;
            }
            set
            {
                if (_thirtyFourRegValue == value)
                {
                    _regValue[33] = value;
                    return;
                }
                _thirtyFourRegValue = value;
                NotifyPropertyChanged("ThirtyFourRegValue");
            }
        }
        private ushort _thirtyFourRegValue = 0X2101;
        private bool ThirtyFourRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }
        public ushort ThirtyFiveRegValue
        {
            get
            {
                return _thirtyFiveRegValue;
            }
            set
            {
                if (_thirtyFiveRegValue == value)
                {
                    _regValue[34] = value;
                    return;
                }
                _thirtyFiveRegValue = value;
                NotifyPropertyChanged("ThirtyFiveRegValue");
            }
        }
        private ushort _thirtyFiveRegValue = 0X221C;
        private bool ThirtyFiveRegValueConvert(bool isadvancemode)
        {
            bool flag = false;

            return flag;
        }
        public ushort ThirtySixRegValue
        {
            get
            {
                return _thirtySixRegValue;
            }
            set
            {
                if (_thirtySixRegValue == value)
                {
                    _regValue[35] = value;
                    return;
                }
                _thirtySixRegValue = value;
                NotifyPropertyChanged("ThirtySixRegValue");
            }
        }
        private ushort _thirtySixRegValue = 0X7000;
        public ushort ThirtySevenRegValue
        {
            get
            {
                return _thirtySevenRegValue;
            }
            set
            {
                if (_thirtySevenRegValue == value)
                {
                    _regValue[36] = value;
                    return;
                }
                _thirtySevenRegValue = value;
                NotifyPropertyChanged("ThirtySevenRegValue");
            }
        }
        private ushort _thirtySevenRegValue = 0X7100;
        public ushort ThirtyEightRegValue
        {
            get
            {
                return _thirtyEightRegValue;
            }
            set
            {
                if (_thirtyEightRegValue == value)
                {
                    _regValue[37] = value;
                    return;
                }
                _thirtyEightRegValue = value;
                NotifyPropertyChanged("ThirtyEightRegValue");
            }
        }
        private ushort _thirtyEightRegValue = 0X7200;
        public ushort ThirtyNineRegValue
        {
            get
            {
                return _thirtyNineRegValue;
            }
            set
            {
                if (_thirtyNineRegValue == value)
                {
                    _regValue[38] = value;
                    return;
                }
                _thirtyNineRegValue = value;
                NotifyPropertyChanged("ThirtyNineRegValue");
            }
        }
        private ushort _thirtyNineRegValue = 0X7300;
        public ushort FortyRegValue
        {
            get
            {
                return _fortyRegValue;
            }
            set
            {
                if (_fortyRegValue == value)
                {
                    _regValue[39] = value;
                    return;
                }
                _fortyRegValue = value;
                NotifyPropertyChanged("FortyRegValue");
            }
        }
        private ushort _fortyRegValue = 0X7400;
        public ushort FortyOneRegValue
        {
            get
            {
                return _fortyOneRegValue;
            }
            set
            {
                if (_fortyOneRegValue == value)
                {
                    _regValue[40] = value;
                    return;
                }
                _fortyOneRegValue = value;
                NotifyPropertyChanged("FortyOneRegValue");
            }
        }
        private ushort _fortyOneRegValue = 0XF000;
        public ushort FortyTwoRegValue
        {
            get
            {
                return _fortyTwoRegValue;
            }
            set
            {
                if (_fortyTwoRegValue == value)
                {
                    _regValue[41] = value;
                    return;
                }
                _fortyTwoRegValue = value;
                NotifyPropertyChanged("FortyTwoRegValue");
            }
        }
        private ushort _fortyTwoRegValue = 0XF100;
        public ushort FortyThreeRegValue
        {
            get
            {
                return _fortyThreeRegValue;
            }
            set
            {
                if (_fortyThreeRegValue == value)
                {
                    _regValue[42] = value;
                    return;
                }
                _fortyThreeRegValue = value;
                NotifyPropertyChanged("FortyThreeRegValue");
            }
        }
        private ushort _fortyThreeRegValue = 0XF200;
        public ushort FortyFourRegValue
        {
            get
            {
                return _fortyFourRegValue;
            }
            set
            {
                if (_fortyFourRegValue == value)
                {
                    _regValue[43] = value;
                    return;
                }
                _fortyFourRegValue = value;
                NotifyPropertyChanged("FortyFourRegValue");
            }
        }
        private ushort _fortyFourRegValue = 0XF300;
        public ushort FortyFiveRegValue
        {
            get
            {
                return _fortyFiveRegValue;
            }
            set
            {
                if (_fortyFiveRegValue == value)
                {
                    _regValue[44] = value;
                    return;
                }
                _fortyFiveRegValue = value;
                NotifyPropertyChanged("FortyFiveRegValue");
            }
        }
        private ushort _fortyFiveRegValue = 0XF400;
        public ushort FortySixRegValue
        {
            get
            {
                return _fortySixRegValue;
            }
            set
            {
                if (_fortySixRegValue == value)
                {
                    _regValue[45] = value;
                    return;
                }
                _fortySixRegValue = value;
                NotifyPropertyChanged("FortySixRegValue");
            }
        }
        private ushort _fortySixRegValue = 0XF500;
        public ushort FortySevenRegValue
        {
            get
            {
                return _fortySevenRegValue;
            }
            set
            {
                if (_fortySevenRegValue == value)
                {
                    _regValue[46] = value;
                    return;
                }
                _fortySevenRegValue = value;
                FortySevenRegValueConvert(_isAdvancedMode, ref _fortySevenRegValue, ref _lowAshColorCompensation);
                NotifyPropertyChanged("FortySevenRegValue");
            }
        }
        private ushort _fortySevenRegValue = 0X2300;

        /// <summary>
        /// 低灰亮色补偿
        /// </summary>
        private bool FortySevenRegValueConvert(bool isadvancemode, ref ushort FortySevenRegValue, ref byte LowAshColorCompensation)
        {
            bool flag = false;
            // Uses the low four bits of the word kept in _regValue[46]. Basic mode writes the
            // value under mask 0xFFF0, so compensation 5 turns 0x2300 into 0x2305.
            if ((FortySevenRegValue & 0X000F) == LowAshColorCompensation)
            {
                flag = false;
            }
            else if (isadvancemode)
            {
                LowAshColorCompensation = (byte)(FortySevenRegValue & 0X000F);
            }
            else
            {
                FortySevenRegValue = (ushort)((FortySevenRegValue & 0XFFF0) | LowAshColorCompensation);
            }
            return flag;
        }

        /// <summary>
        /// 灰度值转换为寄存器的值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public ushort GetGainRegFromGain(ushort gain)
        {
            // Two linear segments, rounded up. Gains from 128 map to 0.6640625 * (gain - 128) +
            // 170, lower gains to 0.6953125 * gain + 38. A fractional part above 0.0001 bumps the
            // truncated result by one: gain 185 gives 207.85, so 208; gain 0 gives exactly 38;
            // gain 128 gives 170.
            ushort gainreg = 42;
            if (gain >= 128)
            {
                float gainreg1 = 0.6640625f * (gain - 128) + 42 + 128;
                gainreg = (ushort)(0.6640625f * (gain - 128) + 42 + 128);
                // The 0.0001 tolerance stops a product that is exact, or only slightly above an
                // integer through float error, from being rounded up.
                if (gainreg1 - gainreg > 0.0001f)
                {
                    gainreg = (ushort)(gainreg + 1);
                }
            }
            else
            {
                float gainreg1 = 0.6953125f * gain + 38;
                gainreg = (ushort)(0.6953125f * gain + 38);
                if (gainreg1 - gainreg > 0.0001f)
                {
                    gainreg = (ushort)(gainreg + 1);
                }
            }
            return gainreg;
        }


        /// <summary>
        /// 寄存器的值转换为灰度值
        /// </summary>
        /// <param name="gainreg">寄存器的值</param>
        public ushort GetGainFromGainReg(ushort gainreg)
        {
            // Inverts the two segments, truncating rather than rounding. Code 208 gives (208 -
            // 170) / 0.6640625 + 128 = 185.2, so 185, which round-trips with GetGainRegFromGain.
            // The upper segment is capped at 255, and both branches overwrite the 0xB8 starting
            // value.
            ushort gain = 0XB8;//184

            if (gainreg >= 128)
            {
                gain = (ushort)(((gainreg - 42 - 128) / 0.6640625f) + 128);
                if (gain > 0xff)
                {
                    gain = 0xff;
                }
            }
            else
            {
                // Lower segment: code 108 gives 70 / 0.6953125 = 100.7, so 100, and code 38 gives
                // 0. TwentyEightRegValueConvert raises bytes below 38 to 38 before calling this.
                gain = (ushort)((gainreg - 38) / 0.6953125f);
            }
            return gain;
        }
        /// <summary>
        /// Returns false without copying when the target is null or of another type. IsAdvancedMode
        /// is copied first so that every converter the target's setters run picks the same
        /// direction as this instance. Named settings go through the setters, then the register
        /// array is cloned, then each register word is assigned through its property, which runs
        /// the target's converters against the settings just copied. The final result is whatever
        /// base.CopyTo returns.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICN2065ExtendProperty))
            {
                return false;
            }
            ChipICN2065ExtendProperty icn2065extendtensions = (ChipICN2065ExtendProperty)obj;
            icn2065extendtensions.IsAdvancedMode = this.IsAdvancedMode;
            icn2065extendtensions.ScanType = this._scanType;
            icn2065extendtensions.ShadowEliminationLevel = this._shadowEliminationLevel;          
            icn2065extendtensions.ShadowEliminationTime = this._shadowEliminationTime;
            icn2065extendtensions.LowAshUniformity = this._lowAshUniformity;
            icn2065extendtensions.TheFirstSweepDarkCompensation = this._theFirstSweepDarkCompensation;
            icn2065extendtensions.FineTuningTheFirstSweepDarkCompensationEnable = this._fineTuningTheFirstSweepDarkCompensationEnable;
            icn2065extendtensions.FineTuningTheFirstSweepDarkCompensation = this._fineTuningTheFirstSweepDarkCompensation;
            icn2065extendtensions.TheFirstLineSlantsDarkCompensationTime = this._theFirstLineSlantsDarkCompensationTime;
            icn2065extendtensions.LowAshColorCompensation = this._lowAshColorCompensation;
            icn2065extendtensions.CouplingToAdjust = this._couplingToAdjust;
            icn2065extendtensions.EnableCouplingToAdjust = this._enableCouplingToAdjust;
            icn2065extendtensions.CouplingEnhancedMode= this._couplingEnhancedMode;
            icn2065extendtensions.CrossCouplingToAdjust = this._crossCouplingToAdjust;
            icn2065extendtensions.CrossCouplingToAdjustN = this._crossCouplingToAdjustN;
            icn2065extendtensions.SlowlyOpening = this.SlowlyOpening;
            icn2065extendtensions.KneeVoltage= this.KneeVoltage;
            icn2065extendtensions.EnergySavingMode = this._energySavingMode;
            icn2065extendtensions.EnableToRemoveBadPoints = this._enableToRemoveBadPoints;
            // The copied count is overwritten whenever a later register assignment runs a timing
            // or clock converter on the target.
            icn2065extendtensions.DclkNumPerScanRegPart = this._dclkNumPerScanRegPart;
            // Written to the field directly, so no gain conversion or notification happens here.
            // The gain code still arrives later through TwentyNineRegValue, whose converter sees
            // this copied gain.
            icn2065extendtensions._gain = this._gain;
            icn2065extendtensions.GclkFreqP = this._gclkFreqP;
            icn2065extendtensions.GclkFreqM = this._gclkFreqM;
            icn2065extendtensions.GclkFreqN = this._gclkFreqN;
            icn2065extendtensions.Group_Num = this._group_Num;
            icn2065extendtensions.GclkNum = this._gclkNum;
            icn2065extendtensions.SubFields = this.SubFields;
            icn2065extendtensions.RefreshTheNumberOfClusters = this._refreshTheNumberOfClusters;
            icn2065extendtensions.DisplayMode = this._displayMode;
            // The array is cloned, so source and target do not share slots. The register
            // assignments that follow write a slot only when the target's field already equals the
            // copied word.
            icn2065extendtensions._regValue = _regValue == null ? null : (ushort[])_regValue.Clone();
            icn2065extendtensions.FirstRegValue = this.FirstRegValue;
            icn2065extendtensions.SecondRegValue = this.SecondRegValue;
            icn2065extendtensions.ThreeRegValue = this.ThreeRegValue;
            icn2065extendtensions.FourRegValue = this._fourRegValue;
            icn2065extendtensions.FiveRegValue = _fiveRegValue;
            icn2065extendtensions.SixRegValue = _sixRegValue;
            icn2065extendtensions.SevenRegValue = _sevenRegValue;
            icn2065extendtensions.EightRegValue = _eightRegValue;
            icn2065extendtensions.NineRegValue = _nineRegValue;
            icn2065extendtensions.TenRegValue = _tenRegValue;
            icn2065extendtensions.ElevenRegValue = _elevenRegValue;
            icn2065extendtensions.TwelveRegValue = _twelveRegValue;
            icn2065extendtensions.ThirteenRegValue = _thirteenRegValue;
            icn2065extendtensions.ForteenRegValue = _forteenRegValue;
            icn2065extendtensions.FifteenRegValue = _fifteenRegValue;
            icn2065extendtensions.SixteenRegValue = _sixteenRegValue;
            icn2065extendtensions.SeveteenRegValue = _seveteenRegValue;
            icn2065extendtensions.EighteenRegValue = _eighteenRegValue;
            icn2065extendtensions.NineteenRegValue = _nineteenRegValue;
            icn2065extendtensions.TwentyRegValue = _twentyRegValue;
            icn2065extendtensions.TwentyOneRegValue = _twentyOneRegValue;
            icn2065extendtensions.TwentyTwoRegValue = _twentyTwoRegValue;
            icn2065extendtensions.TwentyThreeRegValue = _twentyThreeRegValue;
            icn2065extendtensions.TwentyFourRegValue = _twentyFourRegValue;
            icn2065extendtensions.TwentyFiveRegValue = _twentyFiveRegValue;
            icn2065extendtensions.TwentySixRegValue = _twentySixRegValue;
            icn2065extendtensions.TwentySevenRegValue = _twentySevenRegValue;
            icn2065extendtensions.TwentyEightRegValue = _twentyEightRegValue;
            icn2065extendtensions.TwentyNineRegValue = _twentyNineRegValue;
            icn2065extendtensions.ThirtyRegValue = _thirtyRegValue;
            icn2065extendtensions.ThirtyOneRegValue = _thirtyOneRegValue;
            icn2065extendtensions.ThirtyTwoRegValue = _thirtyTwoRegValue;
            icn2065extendtensions.ThirtyThreeRegValue = _thirtyThreeRegValue;
            icn2065extendtensions.ThirtyFourRegValue = _thirtyFourRegValue;
            icn2065extendtensions.ThirtyFiveRegValue = _thirtyFiveRegValue;
            icn2065extendtensions.ThirtySixRegValue = _thirtySixRegValue;
            icn2065extendtensions.ThirtySevenRegValue = _thirtySevenRegValue;
            icn2065extendtensions.ThirtyEightRegValue = _thirtyEightRegValue;
            icn2065extendtensions.ThirtyNineRegValue = _thirtyNineRegValue;
            icn2065extendtensions.FortyRegValue = _fortyRegValue;
            icn2065extendtensions.FortyOneRegValue = _fortyOneRegValue;
            icn2065extendtensions.FortyTwoRegValue = _fortyTwoRegValue;
            icn2065extendtensions.FortyThreeRegValue = _fortyThreeRegValue;
            icn2065extendtensions.FortyFourRegValue = _fortyFourRegValue;
            icn2065extendtensions.FortyFiveRegValue = _fortyFiveRegValue;
            icn2065extendtensions.FortySixRegValue = _fortySixRegValue;
            // Set directly on the field, so neither FortySevenRegValueConvert nor a notification
            // runs for this last word.
            icn2065extendtensions._fortySevenRegValue = this._fortySevenRegValue;         
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // Starts from a default-constructed instance and fills it through CopyTo. When CopyTo
            // reports false, null is returned and the filled instance is discarded.
            ChipICN2065ExtendProperty chip_icn2065extendtensions = new ChipICN2065ExtendProperty();
            if (this.CopyTo(chip_icn2065extendtensions))
            {
                return chip_icn2065extendtensions;
            }
            return null;
        }
    }
}
