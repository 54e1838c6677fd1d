/*
 * Models the ICN2065 chip settings twice: as 47 sixteen-bit register words, held both in per-word
 * fields and in the _regValue array, and as friendly values such as gain, coupling or clock
 * dividers, each packed into a bit field of one or two words. A converter per word compares its
 * bit field with the linked friendly value and, on a mismatch, copies one way: in advanced mode
 * the word wins, otherwise the friendly value is packed in. The GCLK divider converters choose the
 * direction from an IsMain flag, and several converters recompute DclkNumPerScanRegPart. CopyTo
 * replays values through a target's setters after copying IsAdvancedMode.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICN2065芯片扩展属性
    /// </summary>
    public class ChipICN2065ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 扫描类型
        /// </summary>
        private ScanType _scanType = ScanType.Scan_static;

        public ScanType ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                if (_scanType == value)
                    return;

                _scanType = value;

                // SecondRegValueConvert ignores the mode and packs (int)ScanType - 1 into the low
                // 6 bits of the word later mirrored into _regValue[2]. The array copy must follow
                // the converter, because converters only change the word fields through their ref
                // parameters.
                SecondRegValueConvert(_isAdvancedMode, ref _threeRegValue, ref _scanType);
                _regValue[2] = _threeRegValue;
                NotifyPropertyChanged("ScanType");
            }
        }
        /// <summary>
        /// 刷新组数
        /// </summary>
        private byte _refreshTheNumberOfClusters = 0x1f;

        public byte RefreshTheNumberOfClusters
        {
            get
            {
                return _refreshTheNumberOfClusters;
            }
            set
            {
                if (_refreshTheNumberOfClusters == value)
                    return;

                // Values above 127 are clamped, so 200 is stored as 127. The count shares the
                // 7-bit field (mask 0x7F) of word 3 with Group_Num - 1.
                if (value > 127)
                    _refreshTheNumberOfClusters = 127;
                else
                    _refreshTheNumberOfClusters = value;


                // ThreeRegValueConvert ties this count to Group_Num. In simple mode, with the
                // default word 0x31F and Group_Num 32, setting 15 rewrites the word to 0x30F and
                // Group_Num to 16. In advanced mode the word's bits overwrite both values, so the
                // count just set is replaced by 31.
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num,ref _refreshTheNumberOfClusters);
                _regValue[3] = _fourRegValue;
                NotifyPropertyChanged("RefreshTheNumberOfClusters");
            }
        }
        /// <summary>
        /// 子场数
        /// </summary>
        private byte _subFields = 4;

        /// <summary>
        /// Only stores the value and notifies. No register word is derived from SubFields in this
        /// class.
        /// </summary>
        public byte SubFields
        {
            get
            {
                return _subFields;
            }
            set
            {
                if (_subFields == value)
                    return;

                _subFields = value;
            
                NotifyPropertyChanged("SubFields");
            }
        }
        /// <summary>
        /// 显示模式
        /// </summary>
        private byte _displayMode = 0x0;

        public byte DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                if (_displayMode == value)
                    return;

                // Clamped to 0 or 1 because it maps to the single bit 3 of word 19.
                // NineteenRegValueConvert handles that bit separately from the energy-saving bits
                // in the same word.
                if (value > 1)
                    _displayMode = 1;
                else
                    _displayMode = value;


                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);
                _regValue[19] = _twentyRegValue;
                NotifyPropertyChanged("DisplayMode");

            }
        }
        /// <summary>
        /// 阴影消除程度
        /// </summary>
        private byte _shadowEliminationLevel = 29;

        public byte ShadowEliminationLevel
        {
            get
            {
                return _shadowEliminationLevel;
            }
            set
            {
                if (_shadowEliminationLevel == value)
                    return;

                // Clamped to 5 bits. ThirtyRegValueConvert stores the level inverted as 31 -
                // level: the default 29 matches the low bits 2 of word 0x1E42, and a level of 31
                // is written as 0.
                if (value > 31)
                {
                    value = 31;
                }

                _shadowEliminationLevel = value;

                // In advanced mode a mismatch makes the word win, so the level just set is
                // replaced by 31 minus the word's low 5 bits.
                ThirtyRegValueConvert(_isAdvancedMode, ref _thirtyOneRegValue, ref _shadowEliminationLevel);
                _regValue[30] = _thirtyOneRegValue;
                NotifyPropertyChanged("ShadowEliminationLevel");
            }
        }
        /// <summary>
        /// 阴影消除时间
        /// </summary>
        private byte _shadowEliminationTime = 1;

        public byte ShadowEliminationTime
        {
            get
            {
                return _shadowEliminationTime;
            }
            set
            {
                if (_shadowEliminationTime == value)
                    return;

                // The time occupies the low 5 bits of word 13, so larger values are clamped to 31.
                if (value > 31)
                {
                    value = 31;
                }

                _shadowEliminationTime = value;

                // ThirteenRegValueConvert syncs those bits and recomputes DclkNumPerScanRegPart in
                // every branch. Changing this time therefore changes the per-scan clock count:
                // each unit adds 2 to the sum before the P/(N*M) division.
                ThirteenRegValueConvert(_isAdvancedMode, ref _forteenRegValue, ref _shadowEliminationTime, ref _dclkNumPerScanRegPart);
                _regValue[13] = _forteenRegValue;
                NotifyPropertyChanged("ShadowEliminationTime");


            }
        }
        /// <summary>
        /// 低灰均匀度
        /// </summary>
        private byte _lowAshUniformity =0x2;

        public byte LowAshUniformity
        {
            get
            {
                return _lowAshUniformity;
            }
            set
            {
                if (_lowAshUniformity == value)
                    return;

                // Uniformity lives in bits 7..6 of word 16, so it is clamped to 0..3. In simple
                // mode, setting 3 on the default 0x1082 gives (0x1082 & 0xFF3F) | (3 << 6) =
                // 0x10C2.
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
        /// <summary>
        /// 第一行换扫暗补偿
        /// </summary>
        private byte _theFirstSweepDarkCompensation = 0x8;

        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                return _theFirstSweepDarkCompensation;
            }
            set
            {
                // The early return compares against whichever field the fine-tuning flag selects.
                // This setter writes the coarse value when fine tuning is off and the fine value
                // when it is on, but the getter always returns the coarse value.
                if (_theFirstSweepDarkCompensation == value
                    && !_fineTuningTheFirstSweepDarkCompensationEnable)
                    return;
                else if (_fineTuningTheFirstSweepDarkCompensation == value && _fineTuningTheFirstSweepDarkCompensationEnable)
                    return;

                // The coarse value and the fine value are both 5-bit fields, so 31 is the upper
                // limit for either.
                if (value > 31)
                {
                    value = 31;
                }


                if (!_fineTuningTheFirstSweepDarkCompensationEnable)
                    _theFirstSweepDarkCompensation = value;
                else
                    _fineTuningTheFirstSweepDarkCompensation = value;

                // The coarse 5-bit value is split across two words: bits 4..3 go to bits 5..4 of
                // word 24, and bits 2..0 go to bits 7..5 of word 25. For 21 (0b10101) in simple
                // mode, word 24 goes from 0x181F to 0x182F and word 25 from 0x1900 to 0x19A0. With
                // fine tuning on, the split is skipped and the fine value fills bits 4..0 of word
                // 25 instead.
                TwentyFourRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentyFiveRegValue, ref _theFirstSweepDarkCompensation);
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                // These copies come after both converters have run. The converters only change the
                // word fields, so without the copies the array would keep the previous words.
                _regValue[24] = _twentyFiveRegValue;
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("TheFirstSweepDarkCompensation");
            }
        }

        private bool _fineTuningTheFirstSweepDarkCompensationEnable = false;

        public bool FineTuningTheFirstSweepDarkCompensationEnable
        {
            get
            {
                return _fineTuningTheFirstSweepDarkCompensationEnable;
            }
            set
            {
                if (_fineTuningTheFirstSweepDarkCompensationEnable == value)
                    return;

                _fineTuningTheFirstSweepDarkCompensationEnable = value;

                // Toggling the flag reruns only the word 25 converter. With the flag on, bits 4..0
                // take the fine value; with it off, bits 7..5 are resynced to the coarse value's
                // low 3 bits. Word 24 is not touched here.
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("FineTuningTheFirstSweepDarkCompensationEnable");
            }
        }

        private byte _fineTuningTheFirstSweepDarkCompensation = 0;

        /// <summary>
        /// 微调一行换扫暗补偿
        /// </summary>
        public byte FineTuningTheFirstSweepDarkCompensation
        {
            get
            {
                return _fineTuningTheFirstSweepDarkCompensation;
            }
            set
            {
                if (_fineTuningTheFirstSweepDarkCompensation == value)
                    return;

                if (value > 31)
                {
                    value = 31;
                }

                _fineTuningTheFirstSweepDarkCompensation = value;

                // The fine value reaches word 25 only while the fine-tuning flag is set; otherwise
                // TwentyFiveRegValueConvert leaves bits 4..0 unchanged. In advanced mode with the
                // flag set, a mismatch replaces the value just stored with the word's bits 4..0.
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);
                _regValue[25] = _twentySixRegValue;
                NotifyPropertyChanged("FineTuningTheFirstSweepDarkCompensation");
            }
        }
        /// <summary>
        /// 首行斜线顿挫补偿时间
        /// </summary>
        private byte _theFirstLineSlantsDarkCompensationTime = 4;

        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                return _theFirstLineSlantsDarkCompensationTime;
            }
            set
            {
                if (_theFirstLineSlantsDarkCompensationTime == value)
                    return;

                // The slant compensation time uses the low 5 bits of word 14, hence the clamp at
                // 31.
                if (value > 31)
                {
                    value = 31;
                }


                _theFirstLineSlantsDarkCompensationTime = value;

                // ForteenRegValueConvert also recomputes DclkNumPerScanRegPart, where this time
                // contributes twice its value to the numerator.
                ForteenRegValueConvert(_isAdvancedMode, ref _fifteenRegValue, ref _theFirstLineSlantsDarkCompensationTime, ref _dclkNumPerScanRegPart);
                _regValue[14] = _fifteenRegValue;
                NotifyPropertyChanged("TheFirstLineSlantsDarkCompensationTime");

            }
        }
        /// <summary>
        /// 低灰颜色补偿
        /// </summary>
        private byte _lowAshColorCompensation = 0x0;

        public byte LowAshColorCompensation
        {
            get
            {
                return _lowAshColorCompensation;
            }
            set
            {
                if (_lowAshColorCompensation == value)
                    return;

                // Colour compensation uses the low 4 bits of word 46 (mask 0x0F), so values above
                // 15 are clamped. FortySevenRegValueConvert keeps the high 12 bits of the word.
                if (value > 15)
                {
                    value = 15;
                }
                _lowAshColorCompensation = value;

                FortySevenRegValueConvert(_isAdvancedMode,ref _fortySevenRegValue,ref _lowAshColorCompensation);
                _regValue[46] = _fortySevenRegValue;
                NotifyPropertyChanged("LowAshColorCompensation");

            }
        }
        /// <summary>
        /// 耦合调节
        /// </summary>
        private byte _couplingToAdjust = 8;

        public byte CouplingToAdjust
        {
            get
            {
                return _couplingToAdjust;
            }
            set
            {
                if (_couplingToAdjust == value)
                    return;

                if (value > 31)
                {
                    value = 31;
                }

                _couplingToAdjust = value;

                // Coupling adjust is the low 5 bits of word 32, the same word whose bit 6 holds
                // CouplingEnhancedMode. ThirtyTwoRegValueConvert1 masks with 0xFFE0, so bit 6
                // survives.
                ThirtyTwoRegValueConvert1(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingToAdjust);

                _regValue[32] = _thirtyThreeRegValue;
                NotifyPropertyChanged("CouplingToAdjust");

            }
        }
        /// <summary>
        /// 使能耦合调节
        /// </summary>
        private bool _enableCouplingToAdjust = false;

        public bool EnableCouplingToAdjust
        {
            get
            {
                return _enableCouplingToAdjust;
            }
            set
            {
                if (_enableCouplingToAdjust == value)
                    return;
                _enableCouplingToAdjust = value;

                // The flag is bit 5 of word 31. In simple mode, true turns the default 0x1F04 into
                // 0x1F24, and false clears the bit again.
                ThirtyOneRegValueConvert(_isAdvancedMode, ref _thirtyTwoRegValue, ref _enableCouplingToAdjust);
                _regValue[31] = _thirtyTwoRegValue;
                NotifyPropertyChanged("EnableCouplingToAdjust");

            }
        }
        /// <summary>
        /// 耦合增强模式
        /// </summary>
        private bool _couplingEnhancedMode = false;

        public bool CouplingEnhancedMode
        {
            get
            {
                return _couplingEnhancedMode;
            }
            set
            {
                if (_couplingEnhancedMode == value)
                    return;

                _couplingEnhancedMode = value;

                // Enhanced mode is bit 6 (0x40) of word 32. Setting it to true in simple mode
                // turns the default 0x2008 into 0x2048 and leaves the coupling adjust value 8 in
                // bits 4..0 intact.
                ThirtyTwoRegValueConvert(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingEnhancedMode);
                _regValue[32] = _thirtyThreeRegValue;
                NotifyPropertyChanged("CouplingEnhancedMode");

            }
        }
        /// <summary>
        /// P对N的交叉耦合调节
        /// </summary>
        private byte _crossCouplingToAdjust = 0x01;

        public byte CrossCouplingToAdjust
        {
            get
            {
                return _crossCouplingToAdjust;
            }
            set
            {
                if (_crossCouplingToAdjust == value)
                    return;

                if (_crossCouplingToAdjust > 0xFF)
                {
                    _crossCouplingToAdjust = 0xFF;
                }

                _crossCouplingToAdjust = value;

                // The whole low byte of word 12 holds this value. In simple mode, 0x80 turns the
                // default 0xC01 into 0xC80; in advanced mode the word's low byte replaces the
                // value just stored.
                TwelveRegValueConvert(_isAdvancedMode, ref _thirteenRegValue, ref _crossCouplingToAdjust);
                _regValue[12] = _thirteenRegValue;
                NotifyPropertyChanged("CrossCouplingToAdjust");
            }
        }
        /// <summary>
        /// N对P的交叉耦合调节
        /// </summary>
        private byte _crossCouplingToAdjustN = 0x00;

        public byte CrossCouplingToAdjustN
        {
            get
            {
                return _crossCouplingToAdjustN;
            }
            set
            {
                if (_crossCouplingToAdjustN == value)
                    return;

                // Only stored and notified. No register word is derived from the N-to-P value in
                // this class.
                _crossCouplingToAdjustN = value;
                NotifyPropertyChanged("CrossCouplingToAdjustN");
            }
        }
        /// <summary>
        /// 缓慢开启
        /// </summary>
        private byte _slowlyOpening = 1;

        public byte SlowlyOpening
        {
            get
            {
                return _slowlyOpening;
            }
            set
            {
                if (_slowlyOpening == value)
                    return;

                _slowlyOpening = value;

                // Slow opening and knee voltage share word 29. Slow opening is stored as (value -
                // 1) * 4 in bits 7..4 and read back as nibble / 4 + 1, so 1..4 round-trip: 3 is
                // written as 8 and read as 8 / 4 + 1 = 3. Knee voltage occupies bits 3..2. Both
                // fields are passed so either setter can repack the whole word.
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);
                _regValue[29] = _thirtyRegValue;

                NotifyPropertyChanged("SlowlyOpening");
            }
        }
        /// <summary>
        /// 膝点电压
        /// </summary>
        private byte _kneeVoltage = 0;

        public byte KneeVoltage
        {
            get
            {
                return _kneeVoltage;
            }
            set
            {
                if (_kneeVoltage == value)
                    return;

                _kneeVoltage = value;

                // Rewrites the same word as SlowlyOpening. TwentyNineRegValueConvert treats the
                // word as matching only when both fields agree, so in simple mode a change to
                // either field repacks both bit groups.
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);
                _regValue[29] = _thirtyRegValue;
                NotifyPropertyChanged("KneeVoltage");
            }
        }
        /// <summary>
        /// 一次扫描的时钟数
        /// </summary>
        private int _dclkNumPerScanRegPart = 77;

        public int DclkNumPerScanRegPart
        {
            get
            {
                return _dclkNumPerScanRegPart;
            }
            set
            {
                // The setter only stores the value. The clock-divider, GclkNum and compensation
                // converters overwrite the backing field through a ref after computing it, and
                // they raise no notification for this property.
                if (_dclkNumPerScanRegPart == value)
                    return;
                _dclkNumPerScanRegPart = value;

                NotifyPropertyChanged("DclkNumPerScanRegPart");
            }
        }
        /// <summary>
        /// 省电模式
        /// </summary>
        private byte _energySavingMode = 0x0;

        public byte EnergySavingMode
        {
            get
            {
                return _energySavingMode;
            }
            set
            {
                if (_energySavingMode == value)
                    return;


                // Unlike DisplayMode, any value above 1 becomes 0, not 1.
                if (value > 1)
                {
                    value = 0;
                }

                _energySavingMode = value;

                // NineteenRegValueConvert represents energy saving twice in word 19, in bit 4 and
                // in bit 2. In simple mode, 1 sets both bits (the default 0x1300 becomes 0x1314)
                // and 0 clears both; in advanced mode only bit 2 is read back.
                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);
                _regValue[19] = _twentyRegValue;
                NotifyPropertyChanged("EnergySavingMode");
            }
        }
        /// <summary>
        /// 使能坏点消除
        /// </summary>
        private bool _enableToRemoveBadPoints = false;

        public bool EnableToRemoveBadPoints
        {
            get
            {
                return _enableToRemoveBadPoints;
            }
            set
            {
                if (_enableToRemoveBadPoints == value)
                    return;
                _enableToRemoveBadPoints = value;

                // Bit 1 of word 22 carries the flag; the slot matches the static
                // EnableToRemoveBadPointsReg.
                TwentyTwoRegValueConvert(_isAdvancedMode, ref _twentyThreeRegValue, ref _enableToRemoveBadPoints);
                _regValue[22] = _twentyThreeRegValue;
                NotifyPropertyChanged("EnableToRemoveBadPoints");
            }
        }
        /// <summary>
        /// 行信号范围
        /// </summary>
        private ushort _gain = 185;

        public ushort Gain
        {
            get
            {
                return _gain;
            }
            set
            {
                if (_gain == value)
                    return;
                _gain = value;

                // Gain is not stored in the word directly. TwentyEightRegValueConvert maps it
                // through GetGainRegFromGain, so the default 185 becomes low byte 208 (0xD0) of
                // word 28, matching the default 0x1CD0. No range check is done in this setter.
                TwentyEightRegValueConvert(_isAdvancedMode, ref _twentyNineRegValue, ref _gain);
                _regValue[28] = _twentyNineRegValue;
                NotifyPropertyChanged("Gain");
            }
        }
        /// <summary>
        /// GClk频率参数P
        /// </summary>
        private byte _gclkFreqP = 0x0C;

        public byte GclkFreqP
        {
            get
            {
                return _gclkFreqP;
            }
            set
            {
                if (_gclkFreqP == value)
                    return;
                _gclkFreqP = value;

                // A zero P is stored as 1.
                if (_gclkFreqP == 0)
                    _gclkFreqP = 1;
                // The final true makes FiveRegValueConvert push P into the low 5 bits of word 5
                // whatever the mode. It then recomputes DclkNumPerScanRegPart with the new P/(N*M)
                // ratio.
                FiveRegValueConvert(_isAdvancedMode, ref _sixRegValue, ref _gclkFreqP, ref _dclkNumPerScanRegPart, true);
                _regValue[5] = _sixRegValue;

                NotifyPropertyChanged("GclkFreqP");

            }
        }
        /// <summary>
        /// GClk频率参数M
        /// </summary>
        private byte _gclkFreqM = 0x3;

        public byte GclkFreqM
        {
            get
            {
                return _gclkFreqM;
            }
            set
            {
                if (_gclkFreqM == value)
                    return;
                _gclkFreqM = value;

                // As with P, zero is stored as 1.
                if (_gclkFreqM == 0)
                    _gclkFreqM = 1;
                // With IsMain true, FourRegValueConvert writes M into the low 5 bits of word 4.
                // Raising M from 3 to 6 with the defaults gives word 0x406 and halves P/(N*M) from
                // 2 to 1, so the clock count becomes 140 / 1 + 1 = 141.
                FourRegValueConvert(_isAdvancedMode, ref _fiveRegValue, ref _gclkFreqM, ref _dclkNumPerScanRegPart, true);
                _regValue[4] = _fiveRegValue;
                NotifyPropertyChanged("GclkFreqM");

            }
        }
        /// <summary>
        /// GClk频率参数N
        /// </summary>
        private byte _gclkFreqN = 0x2;

        public byte GclkFreqN
        {
            get
            {
                return _gclkFreqN;
            }
            set
            {
                if (_gclkFreqN == value)
                    return;
                _gclkFreqN = value;

                // Zero is stored as 1.
                if (_gclkFreqN == 0)
                    _gclkFreqN = 1;
                // SixRegValueConvert stores N in the low 2 bits of word 6, with 4 encoded as 3.
                // With IsMain true the word takes N and the clock count is recomputed.
                SixRegValueConvert(_isAdvancedMode, ref _sevenRegValue, ref _gclkFreqN, ref _dclkNumPerScanRegPart, true);
                _regValue[6] = _sevenRegValue;

                NotifyPropertyChanged("GclkFreqN");

            }
        }
        /// <summary>
        /// 扫描方式
        /// </summary>
        private byte _group_Num = 32;

        public byte Group_Num
        {
            get
            {
                return _group_Num;
            }
            set
            {
                if (_group_Num == value)
                    return;

                _group_Num = value;
                // Zero is stored as 1, which keeps Group_Num - 1 at zero or above.
                if (_group_Num == 0)
                    _group_Num = 1;

                // ThreeRegValueConvert puts Group_Num - 1 in the low 7 bits of word 3 and, in
                // simple mode, sets RefreshTheNumberOfClusters to the same number. In advanced
                // mode both values are taken back from the word instead.
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num ,ref _refreshTheNumberOfClusters);
                _regValue[3] = _fourRegValue;

                NotifyPropertyChanged("Group_Num");
            }
        }
        /// <summary>
        /// 一行的扫描N
        /// </summary>
        private ushort _gclkNum = 128;

        public ushort GclkNum
        {
            get
            {
                return _gclkNum;
            }
            set
            {
                if (_gclkNum == value)
                    return;

                _gclkNum = value;

                // Zero is stored as 1.
                if (_gclkNum == 0)
                    _gclkNum = 1;

                // Words 7 and 8 each store GclkNum / 4 in their low byte, so the remainder is
                // dropped: 130 is written as 32, and an advanced-mode read of that word gives 128.
                // Both converters run, and each one mirrors its low byte into the other word.
                EightRegValueConvert(_isAdvancedMode, ref _eightRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);
                NineRegValueConvert(_isAdvancedMode, ref _nineRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);

                // Assigning through the properties works because the converters have already
                // updated the fields by ref. Each setter therefore sees an equal value and takes
                // its branch that writes the word into _regValue[7] and _regValue[8].
                EightRegValue = _eightRegValue;
                NineRegValue = _nineRegValue;
                NotifyPropertyChanged("GclkNum");
            }
        }
        /// <summary>
        /// 寄存器数值
        /// </summary>
        [XmlIgnoreAttribute]
        private ushort []  _regValue = new ushort[RegLength];

        /// <summary>
        /// The getter returns the array object itself, not a copy. The setter keeps the given array
        /// and then pushes entries 0..46 through the per-word setters, so a null array or one
        /// shorter than RegLength throws inside SetRegValue.
        /// </summary>
        [XmlIgnoreAttribute]
        public ushort[] RegValue
        {
            get
            {
                return _regValue;
            }

            set
            {
                _regValue = value;
                SetRegValue();

            }
        }

        /// <summary>
        /// Writing one entry reruns SetRegValue over all 47 words, so any per-word setter and its
        /// converter can fire, not just the one at i. An index outside 0..46 throws from the array
        /// access.
        /// </summary>
        [XmlIgnoreAttribute]
        public ushort this[int i]
        {
            get
            {
                return _regValue[i];
            }
            set
            {
                _regValue[i] = value;
                SetRegValue();
            }
        }

        /// <summary>
        /// Feeds each array entry to the property of the same word in ascending order. A setter
        /// whose field already equals the entry only rewrites its array slot; otherwise it stores
        /// the entry and runs its converter, which in advanced mode updates the linked friendly
        /// value. Several converters recompute DclkNumPerScanRegPart, so the value left at the end
        /// comes from the last of them to run.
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
        /// These are the _regValue slots for energy saving (19), the bad-point flag (22) and the
        /// gain code (28); they match the slots the friendly setters write. Being public, static
        /// and not readonly, they can be changed for all instances at once.
        /// </summary>
        [XmlIgnoreAttribute]
        public static byte EnergyModeReg = 19;

        [XmlIgnoreAttribute]
        public static byte EnableToRemoveBadPointsReg = 22;

        [XmlIgnoreAttribute]
        public static byte GainReg = 28;

        /// <summary>
        /// Number of register words, used to size _regValue. Indexes 0..46 are the only valid ones.
        /// </summary>
        [XmlIgnoreAttribute]
        public static int RegLength = 47;

        //以下为寄存器即时设置的定义
        /// <summary>
        /// 是它代表界面从简易模式还是高级模式，从防止变更的时候，立即重新换算
        /// </summary>
        [XmlIgnoreAttribute]
        private bool _isAdvancedMode = false;

        [XmlIgnoreAttribute]
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }
            set
            {
                // Setting the mode resyncs nothing by itself. It only decides the direction of
                // later converter calls: word to friendly value when true, friendly value to word
                // when false.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _firstRegValue = 0x55;

        [XmlIgnoreAttribute]
        public ushort FirstRegValue
        {
            get
            {
                return _firstRegValue;
            }
            set
            {
                // This is the pattern shared by the per-word setters. An equal value is copied
                // into its array slot, and the setter returns without a notification. A new value
                // updates only the field and leaves the array slot unchanged. Words 0 and 1 have
                // no converter, so nothing else follows.
                if (_firstRegValue == value)
                {
                    _regValue[0] = value;
                    return;
                }
                _firstRegValue = value;

                NotifyPropertyChanged("FirstRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _secondRegValue = 0x155;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _threeRegValue = 0x21f;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fourRegValue = 0x31f;

        [XmlIgnoreAttribute]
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

                // This path depends on the mode flag. In advanced mode the new word sets Group_Num
                // to its low 7 bits + 1 and RefreshTheNumberOfClusters to those bits. In simple
                // mode the word is rewritten from Group_Num, so the incoming bits can be replaced.
                ThreeRegValueConvert(_isAdvancedMode, ref _fourRegValue, ref _group_Num, ref _refreshTheNumberOfClusters);

                NotifyPropertyChanged("FourRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _fiveRegValue = 0x403;

        [XmlIgnoreAttribute]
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

                // IsMain false makes FourRegValueConvert treat the word as the source regardless
                // of mode. M is read from the low 5 bits, and the clock count is recomputed with
                // it.
                FourRegValueConvert(_isAdvancedMode, ref _fiveRegValue, ref _gclkFreqM, ref _dclkNumPerScanRegPart,false);

                NotifyPropertyChanged("FiveRegValue");

            }
        }

        [XmlIgnoreAttribute]
        private ushort _sixRegValue = 0x50c;

        [XmlIgnoreAttribute]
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

                // As with word 4, the word is the source whatever the mode: P is read from bits
                // 4..0 of word 5, and the clock count is recomputed.
                FiveRegValueConvert(_isAdvancedMode, ref _sixRegValue, ref _gclkFreqP, ref _dclkNumPerScanRegPart, false);

                NotifyPropertyChanged("SixRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _sevenRegValue = 0x602;

        [XmlIgnoreAttribute]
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

                // N is decoded from bits 1..0 of word 6: 3 reads as 4, 0 reads as 1, and 1 and 2
                // read as themselves.
                SixRegValueConvert(_isAdvancedMode, ref _sevenRegValue, ref _gclkFreqN, ref _dclkNumPerScanRegPart, false);


                NotifyPropertyChanged("SevenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _eightRegValue = 0x720;

        [XmlIgnoreAttribute]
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

                // EightRegValueConvert syncs GclkNum, using low byte * 4 in advanced mode and
                // rewriting the word from GclkNum / 4 in simple mode. It then copies the low byte
                // into word 8 through NineRegValue, so the two words keep equal low bytes.
                EightRegValueConvert(_isAdvancedMode, ref _eightRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);

                NotifyPropertyChanged("EightRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _nineRegValue = 0x820;

        [XmlIgnoreAttribute]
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


                // Mirrors the word 7 path. NineRegValueConvert syncs GclkNum from this word and,
                // if word 7's low byte differs, copies this low byte into EightRegValue and
                // recomputes the clock count.
                NineRegValueConvert(_isAdvancedMode, ref _nineRegValue, ref _gclkNum, ref _dclkNumPerScanRegPart);

                NotifyPropertyChanged("NineRegValue");
            }
        }


        [XmlIgnoreAttribute]
        private ushort _tenRegValue = 0x908;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _elevenRegValue = 0xa08;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _twelveRegValue = 0xb80;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirteenRegValue = 0xC01;

        [XmlIgnoreAttribute]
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
                
                // The low byte syncs with CrossCouplingToAdjust, and the high byte is kept in both
                // directions.
                TwelveRegValueConvert(_isAdvancedMode, ref _thirteenRegValue, ref _crossCouplingToAdjust);

                NotifyPropertyChanged("ThirteenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _forteenRegValue = 0xD01;

        [XmlIgnoreAttribute]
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

                // Bits 4..0 sync with ShadowEliminationTime, and the word also feeds the first
                // term of the clock count.
                ThirteenRegValueConvert(_isAdvancedMode, ref _forteenRegValue, ref _shadowEliminationTime, ref _dclkNumPerScanRegPart);

                NotifyPropertyChanged("ForteenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _fifteenRegValue = 0xE04;

        [XmlIgnoreAttribute]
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

                // Bits 4..0 sync with TheFirstLineSlantsDarkCompensationTime, and the clock count
                // is recomputed with the new word.
                ForteenRegValueConvert(_isAdvancedMode, ref _fifteenRegValue, ref _theFirstLineSlantsDarkCompensationTime, ref _dclkNumPerScanRegPart);

                NotifyPropertyChanged("FifteenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _sixteenRegValue = 0xF01;

        [XmlIgnoreAttribute]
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

                // No friendly value is linked to this word. Only DclkNumPerScanRegPart is
                // recomputed, using bits 3..0 of the new word.
                FifteenRegValueConvert(_isAdvancedMode, ref _sixteenRegValue, ref _dclkNumPerScanRegPart);

                NotifyPropertyChanged("SixteenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _seveteenRegValue = 0x1082;

        [XmlIgnoreAttribute]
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

                // Bits 7..6 sync with LowAshUniformity, and the other bits are kept.
                SixteenRegValueConvert(_isAdvancedMode, ref _seveteenRegValue, ref _lowAshUniformity);

                NotifyPropertyChanged("SeveteenRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _eighteenRegValue = 0x1121;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _nineteenRegValue = 0x1201;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _twentyRegValue = 0x1300;

        [XmlIgnoreAttribute]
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

                // Bits 4, 3 and 2 sync energy saving and display mode. In advanced mode, energy
                // saving is read from bit 2 alone.
                NineteenRegValueConvert(_isAdvancedMode, ref _twentyRegValue, ref _energySavingMode, ref _displayMode);

                NotifyPropertyChanged("TwentyRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _twentyOneRegValue = 0x1400;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _twentyTwoRegValue = 0x1500;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _twentyThreeRegValue = 0x1600;

        [XmlIgnoreAttribute]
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

                // Bit 1 syncs with EnableToRemoveBadPoints.
                TwentyTwoRegValueConvert(_isAdvancedMode, ref _twentyThreeRegValue, ref _enableToRemoveBadPoints);

                NotifyPropertyChanged("TwentyThreeRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _twentyFourRegValue = 0x17F0;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _twentyFiveRegValue = 0x181F;

        [XmlIgnoreAttribute]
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

               

                // Only bits 5..4 are synced, and only while fine tuning is off; they hold bits
                // 4..3 of TheFirstSweepDarkCompensation. In advanced mode, the word 0x182F turns a
                // coarse value of 8 into 16.
                TwentyFourRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable, ref _twentyFiveRegValue, ref _theFirstSweepDarkCompensation);

                NotifyPropertyChanged("TwentyFiveRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _twentySixRegValue = 0x1900;

        [XmlIgnoreAttribute]
        public ushort TwentySixRegValue
        {
            get
            {
                return _twentySixRegValue;
            }
            set
            {
                if (_twentySixRegValue == value)
                {
                    _regValue[25] = value;
                    return;
                }
                _twentySixRegValue = value;
               

                // Bits 7..5 sync with the coarse value's low 3 bits while fine tuning is off; bits
                // 4..0 sync with the fine value while it is on.
                TwentyFiveRegValueConvert(_isAdvancedMode, _fineTuningTheFirstSweepDarkCompensationEnable,ref _twentySixRegValue, ref _theFirstSweepDarkCompensation, ref _fineTuningTheFirstSweepDarkCompensation);

                NotifyPropertyChanged("TwentySixRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _twentySevenRegValue = 0x1A1F;

        [XmlIgnoreAttribute]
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

        private ushort _twentyEightRegValue = 0x1B10;

        [XmlIgnoreAttribute]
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

        private ushort _twentyNineRegValue = 0x1CD0;

        [XmlIgnoreAttribute]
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

                // Before comparing, TwentyEightRegValueConvert lifts low bytes 128..169 to 170 and
                // 0..37 to 38. An incoming word can therefore be altered even in advanced mode,
                // where it is the source.
                TwentyEightRegValueConvert(_isAdvancedMode, ref _twentyNineRegValue, ref _gain);
                NotifyPropertyChanged("TwentyNineRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _thirtyRegValue = 0x1D0A;

        [XmlIgnoreAttribute]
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

                // The slow-opening nibble and the knee-voltage bits 3..2 are compared together
                // and, on any difference, synced together.
                TwentyNineRegValueConvert(_isAdvancedMode, ref _thirtyRegValue, ref _slowlyOpening, ref _kneeVoltage);

                NotifyPropertyChanged("ThirtyRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _thirtyOneRegValue = 0x1E42;

        [XmlIgnoreAttribute]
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

                // Bits 4..0 hold the shadow level inverted, as 31 - level.
                ThirtyRegValueConvert(_isAdvancedMode, ref _thirtyOneRegValue, ref _shadowEliminationLevel);
                NotifyPropertyChanged("ThirtyOneRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _thirtyTwoRegValue = 0x1F04;

        [XmlIgnoreAttribute]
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

                ThirtyOneRegValueConvert(_isAdvancedMode, ref _thirtyTwoRegValue,ref _enableCouplingToAdjust);

                NotifyPropertyChanged("ThirtyTwoRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _thirtyThreeRegValue = 0x2008;

        [XmlIgnoreAttribute]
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

                // Word 32 has two linked values, bit 6 for CouplingEnhancedMode and bits 4..0 for
                // CouplingToAdjust, so both converters run in turn. Each converter masks only its
                // own bits.
                ThirtyTwoRegValueConvert(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingEnhancedMode);
                ThirtyTwoRegValueConvert1(_isAdvancedMode, ref _thirtyThreeRegValue, ref _couplingToAdjust);

                NotifyPropertyChanged("ThirtyThreeRegValue");
            }
        }

        [XmlIgnoreAttribute]
        private ushort _thirtyFourRegValue = 0x2101;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirtyFiveRegValue = 0x221C;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirtySixRegValue = 0x7000;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirtySevenRegValue = 0x7100;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirtyEightRegValue = 0x7200;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _thirtyNineRegValue = 0x7300;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyRegValue = 0x7400;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyOneRegValue = 0xF000;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyTwoRegValue = 0xF100;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyThreeRegValue = 0xf200;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyFourRegValue = 0xf300;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortyFiveRegValue = 0xf400;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortySixRegValue = 0xf500;

        [XmlIgnoreAttribute]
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

        [XmlIgnoreAttribute]
        private ushort _fortySevenRegValue = 0x2300;

        [XmlIgnoreAttribute]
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

                // Bits 3..0 sync with LowAshColorCompensation.
                FortySevenRegValueConvert(_isAdvancedMode, ref _fortySevenRegValue,ref _lowAshColorCompensation);
                NotifyPropertyChanged("FortySevenRegValue");
            }
        }


        private void FirstRegValueConvert()
        {

        }

        /// <summary>
        /// Ignores isadvance and reads the ScanType property rather than the ref parameter, then
        /// replaces the low 6 bits of the word with ScanType - 1 (the 0xFFC0 mask keeps the rest).
        /// Its one caller here is the ScanType setter, after the new type is stored.
        /// </summary>
        private void SecondRegValueConvert(bool isadvance,ref ushort threeRegValue,ref ScanType scantype)
        {
            int scanindex =  (int)ScanType - 1;
            threeRegValue = (ushort)((threeRegValue & 0xFFC0) | scanindex);
        }

        private bool ThreeRegValueConvert(bool isadvancemode, ref ushort ThreeRegValue, ref byte Group_Num,ref byte RefreshTheNumberOfClusters)
        {
            bool isConvert = false;


            // A match means the word's low 7 bits equal both Group_Num - 1 and
            // RefreshTheNumberOfClusters, so Group_Num == RefreshTheNumberOfClusters + 1 already
            // holds. Any other case returns true after syncing.
            if (((byte)(ThreeRegValue & 0x7f) == (Group_Num - 1)) && ((byte)(ThreeRegValue & 0x7f) == RefreshTheNumberOfClusters))
            {
                isConvert = false;
            }
            else
            {
                isConvert = true;

                // In advanced mode the word is the source, and both values are derived from the
                // same 7 bits: 0x31F gives Group_Num 32 and RefreshTheNumberOfClusters 31.
                if (isadvancemode)
                {
                    Group_Num = (byte)((ThreeRegValue & 0x7f) + 1);
                    RefreshTheNumberOfClusters = (byte)(ThreeRegValue & 0x7f);
                }
                else
                {
                    // Simple mode resolves a Group_Num change first. The word takes Group_Num - 1,
                    // and the refresh count follows, which makes the next check pass.
                    if ((ThreeRegValue & 0x7f) != (Group_Num - 1))
                    {
                        ThreeRegValue = (ushort)((ThreeRegValue & 0xFF80) | (Group_Num - 1));
                        RefreshTheNumberOfClusters = (byte)(Group_Num - 1);
                    }

                    // This branch finds a difference only when the refresh count changed and
                    // Group_Num did not. The refresh count then wins, and Group_Num becomes that
                    // count plus 1.
                    if ((ThreeRegValue & 0x7f) != RefreshTheNumberOfClusters)
                    {
                        ThreeRegValue = (ushort)((ThreeRegValue & 0xFF80) | (RefreshTheNumberOfClusters));
                        Group_Num = (byte)(RefreshTheNumberOfClusters + 1);
                    }


                }
            }
            return isConvert;

        }

        private bool FourRegValueConvert(bool isadvancemode, ref ushort FourRegValue,ref byte GclkFreqM,ref int DclkNumPerScanRegPart,bool IsMain)
        {
            bool isConvert = false;
            // The clock count is (2*w13[4:0] + 2*w15[3:0] + 2*w14[4:0] + 4*w7[7:0]) / (P / (N*M))
            // + 1, computed in float and truncated, where wn is the field mirrored into
            // _regValue[n]. With the defaults: (2 + 2 + 8 + 128) / (12 / 6) + 1 = 71.
            float gclkpn = GclkFreqP / (float)(GclkFreqN * GclkFreqM);
                float Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;


            // The isadvancemode argument is not read anywhere in this method; the direction comes
            // from IsMain.
            if ((byte)(FourRegValue & 0x1f) == GclkFreqM)
            {
                isConvert = false;
                // Even when M matches, the clock count is rewritten from the current words and
                // ratio.
                DclkNumPerScanRegPart = (int)Freqparam;
            }
            else
            {
                isConvert = true;


                // IsMain false means the word's setter called, so M is read from bits 4..0 and the
                // ratio is recomputed with it. IsMain true means the friendly setter called, so M
                // overwrites those bits, and the ratio computed above, which already uses the new
                // M, is kept.
                if(!IsMain)
                {
                    GclkFreqM = (byte)(FourRegValue & 0x1f);

                    gclkpn = GclkFreqP / (float)(GclkFreqN * GclkFreqM);
                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

                    DclkNumPerScanRegPart = (int)Freqparam;
                }
                else
                {
                    FourRegValue = (ushort)((FourRegValue & 0xFFE0) | GclkFreqM);

                    DclkNumPerScanRegPart = (int)Freqparam;
                }


             
            }
            return isConvert;

        }

        /// <summary>
        /// Follows the same scheme as FourRegValueConvert, for P in bits 4..0 of word 5; M comes
        /// from the _gclkFreqM field and N from the GclkFreqN property. Because P is the numerator
        /// of the ratio, doubling P from 12 to 24 with the defaults gives 140 / 4 + 1 = 36.
        /// </summary>
        private bool FiveRegValueConvert(bool isadvancemode, ref ushort FiveRegValue, ref byte GclkFreqP, ref int DclkNumPerScanRegPart,bool IsMain)
        {
            bool isConvert = false;


            float gclkpn = GclkFreqP / (float)(GclkFreqN * _gclkFreqM);
            float Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                + ((SixteenRegValue & 0xF) * 2)
                + ((FifteenRegValue & 0x1F) * 2)
                + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

            if ((byte)(FiveRegValue & 0x1f) == GclkFreqP)
            {
                isConvert = false;

                DclkNumPerScanRegPart = (int)Freqparam;
            }
            else
            {
                isConvert = true;

                if(!IsMain)
                {
                    GclkFreqP = (byte)(FiveRegValue & 0x1f);

                    gclkpn = GclkFreqP / (float)(GclkFreqN * _gclkFreqM);
                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

                    DclkNumPerScanRegPart = (int)Freqparam;
                }
                else
                {
                    FiveRegValue = (ushort)((FiveRegValue & 0xFFE0) | GclkFreqP);

                    DclkNumPerScanRegPart = (int)Freqparam;
                }



              
               
            }

            return isConvert;
        }


        private bool SixRegValueConvert(bool isadvancemode, ref ushort SixRegValue, ref byte GclkFreqN, ref int DclkNumPerScanRegPart, bool IsMain)
        {
            bool isConvert = false;

            float gclkpn = GclkFreqP / (float)(GclkFreqN * _gclkFreqM);
            float Freqparam = ((((ForteenRegValue & 0x1F) * 2)
            + ((SixteenRegValue & 0xF) * 2)
            + ((FifteenRegValue & 0x1F) * 2)
            + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

            // A word holding 3 counts as matching N = 4, because 4 cannot be stored in 2 bits.
            if ((byte)(SixRegValue & 0x3) == GclkFreqN
                || ((byte)(SixRegValue & 0x3) == 0x3 && GclkFreqN == 4))
            {
                isConvert = false;
                DclkNumPerScanRegPart = (int)Freqparam;
            }
            else
            {
                isConvert = true;
                if(!IsMain)
                {
                    // Decodes N from the word (3 → 4, 0 → 1, 1 and 2 unchanged) and then
                    // recomputes the ratio with the decoded N.
                    if ((byte)(SixRegValue & 0x3) == 0x3)
                        GclkFreqN = 4;
                    else if ((byte)(SixRegValue & 0x3) == 0x0)
                        GclkFreqN = 1;
                        else
                        GclkFreqN = (byte)(SixRegValue & 0x3);

                    gclkpn = GclkFreqP / (float)(GclkFreqN * _gclkFreqM);
                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

                    DclkNumPerScanRegPart = (int)Freqparam;
                }
                else
                {
                    // Encoding keeps bits 15..2 (mask 0xFFFC) and maps 4 → 3 and 0 → 1; other
                    // values are ORed in as they are. For N = 4 with the defaults, the word
                    // becomes 0x603 and the count 140 / (12 / 12) + 1 = 141.
                    if (GclkFreqN == 0x4)
                    {
                        SixRegValue = (ushort)((SixRegValue & 0xFFFC) | 0x3);
                    }
                    else if(GclkFreqN == 0x0)
                    {
                        SixRegValue = (ushort)((SixRegValue & 0xFFFC) | 0x1);
                    }
                    else
                    {
                        SixRegValue = (ushort)((SixRegValue & 0xFFFC) | GclkFreqN);
                    }

                    gclkpn = GclkFreqP / (float)(GclkFreqN * _gclkFreqM);
                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

                    DclkNumPerScanRegPart = (int)Freqparam;
                }
               
            }

            return isConvert;
        }

        private bool EightRegValueConvert(bool isadvancemode, ref ushort EightRegValue, ref ushort GclkNum, ref int DclkNumPerScanRegPart)
        {
            bool isConvert = false;

            float gclkpn =GclkFreqP / (float)(_gclkFreqN * _gclkFreqM);
            float Freqparam = ((((ForteenRegValue & 0x1F) * 2)
            + ((SixteenRegValue & 0xF) * 2)
            + ((FifteenRegValue & 0x1F) * 2)
            + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;

            // GclkNum is four times the low byte of word 7, so a match means byte * 4 equals
            // GclkNum. The parameter EightRegValue hides the property here, so the formula reads
            // the word being converted.
            if ((ushort)((EightRegValue & 0xFF) * 4) == GclkNum)
            {
                isConvert = false;
                DclkNumPerScanRegPart = (int)Freqparam;
            }
            else
            {
                isConvert = true;

                if (isadvancemode)
                {
                    GclkNum = (ushort)((EightRegValue & 0xFF) * 4);
                    DclkNumPerScanRegPart = (int)Freqparam;
                }
                else
                {
                    // Simple mode drops the lowest 2 bits of GclkNum. For 200, the low byte
                    // becomes 50 (0x32), turning 0x720 into 0x732, and the count is recomputed
                    // from the new byte: (2 + 2 + 8 + 200) / 2 + 1 = 107.
                    EightRegValue = (ushort)((EightRegValue & 0xFF00) | (GclkNum / 4));
                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1;
                    DclkNumPerScanRegPart = (int)Freqparam;
                }


            }

            // Word 8 must carry the same low byte as word 7. Assigning through the NineRegValue
            // property also runs that word's setter and converter.
            if ((NineRegValue & 0xff) == (EightRegValue & 0xff))
            {
            }
            else
            {
                NineRegValue = (ushort)((NineRegValue & 0xFF00) | (EightRegValue & 0xff));
            }
            return isConvert;
        }

        /// <summary>
        /// Works like EightRegValueConvert with the roles of words 7 and 8 swapped. Its parameter
        /// hides the NineRegValue property, while EightRegValue here is the property.
        /// </summary>
        private bool NineRegValueConvert(bool isadvancemode, ref ushort NineRegValue, ref ushort GclkNum, ref int DclkNumPerScanRegPart)
        {
            bool isConvert = false;

            float gclkpn = GclkFreqP / (float)(_gclkFreqN * _gclkFreqM);
            float Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                + ((SixteenRegValue & 0xF) * 2)
                + ((FifteenRegValue & 0x1F) * 2)
                + (NineRegValue & 0xFF) * 4) / gclkpn) + 1;

            if ((ushort)((NineRegValue & 0xFF) * 4) == GclkNum)
            {
                isConvert = false;

                DclkNumPerScanRegPart = (int)Freqparam;
            }
            else
            {
                isConvert = true;


                if (isadvancemode)
                {
                    GclkNum = (ushort)((NineRegValue & 0xFF) * 4);

                    DclkNumPerScanRegPart = (int)Freqparam;
                }
                else
                {
                    NineRegValue = (ushort)((NineRegValue & 0xFF00) | (GclkNum / 4));

                    Freqparam = ((((ForteenRegValue & 0x1F) * 2)
                    + ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (NineRegValue & 0xFF) * 4) / gclkpn) + 1;
                    DclkNumPerScanRegPart = (int)Freqparam;
                }


            }

            // When word 7 disagrees, it takes this low byte through its property, and the clock
            // count is recomputed from word 8's byte.
            if ((NineRegValue & 0xff) == (EightRegValue & 0xff))
            {
            }
            else
            {
                EightRegValue = (ushort)((EightRegValue & 0xFF00) | (NineRegValue & 0xff));

                DclkNumPerScanRegPart =(int)(((((ForteenRegValue & 0x1F) * 2)
                + ((SixteenRegValue & 0xF) * 2)
                + ((FifteenRegValue & 0x1F) * 2)
                + (NineRegValue & 0xFF) * 4) / gclkpn) + 1);
            }

            return isConvert;
        }

        private void NineRegValueConvert()
        {

        }

        private void TenRegValueConvert()
        {

        }

        private bool ElevenRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;
            return isConvert;
        }

        /// <summary>
        /// Compares the whole low byte with CrossCouplingToAdjust. The parameter is the word
        /// mirrored into _regValue[12].
        /// </summary>
        private bool TwelveRegValueConvert(bool isadvancemode, ref ushort TeleveRegValue, ref byte CrossCouplingToAdjust)
        {
            bool isConvert = false;

            if ((byte)(TeleveRegValue) == (CrossCouplingToAdjust))
            {
                isConvert = false;
            }
            else
            {
                isConvert = true;

                if (isadvancemode)
                {
                    CrossCouplingToAdjust = (byte)TeleveRegValue;
                }

                else
                {
                    TeleveRegValue = (ushort)((TeleveRegValue & 0xFF00) | CrossCouplingToAdjust);
                }
            }
            return isConvert;
        }

        /// <summary>
        /// Shadow time is bits 4..0 of the word passed in, which is the one mirrored into
        /// _regValue[13]; the parameter hides the ThirteenRegValue property, which is word 12.
        /// Every branch recomputes the clock count with this word in the first term.
        /// </summary>
        private bool ThirteenRegValueConvert(bool isadvancemode, ref ushort ThirteenRegValue, ref byte ShadowEliminationTime, ref int DclkNumPerScanRegPart)
        {
            bool isConvert = false;

            float gclkpn =  GclkFreqP / (float)(_gclkFreqN * _gclkFreqM);

            // A match only refreshes the count. A mismatch copies the bits one way according to
            // the mode, using mask 0xFFE0 so bits 15..5 survive in simple mode.
            if ((ThirteenRegValue & 0x1F) == ShadowEliminationTime)
            {
                isConvert = false;

                DclkNumPerScanRegPart = (int)(((((ThirteenRegValue & 0x1F) * 2) +
                ((SixteenRegValue & 0xF) * 2)
                + ((FifteenRegValue & 0x1F) * 2)
                + (EightRegValue & 0xFF) * 4) / gclkpn) + 1);

            }
            else
            {
                isConvert = true;



                if (isadvancemode)
                {
                    ShadowEliminationTime = (byte)(ThirteenRegValue & 31);
                    DclkNumPerScanRegPart = (int)(((((ThirteenRegValue & 0x1F) * 2) +
                    ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1);

                }
                else
                {
                    ThirteenRegValue = (ushort)((ThirteenRegValue & 0xFFE0) | (ShadowEliminationTime));
                    DclkNumPerScanRegPart = (int)(((((ThirteenRegValue & 0x1F) * 2) +
                    ((SixteenRegValue & 0xF) * 2)
                    + ((FifteenRegValue & 0x1F) * 2)
                    + (EightRegValue & 0xFF) * 4) / gclkpn) + 1);

                }
            }

            return isConvert;
        }

        /// <summary>
        /// ForteenRegValue1 is word 14, while ForteenRegValue inside the formula is the property
        /// for word 13, and both feed the clock count. The time occupies bits 4..0 of word 14 and
        /// is synced according to the mode.
        /// </summary>
        private bool ForteenRegValueConvert(bool isadvancemode, ref ushort ForteenRegValue1, ref byte TheFirstLineSlantsDarkCompensationTime, ref int DclkNumPerScanRegPart)
        {
            bool isConvert = false;
            float gclkpn = GclkFreqP / (float)(_gclkFreqN * _gclkFreqM);

            if ((ForteenRegValue1 & 0x1F) == TheFirstLineSlantsDarkCompensationTime)
            {
                isConvert = false;
                DclkNumPerScanRegPart = (int)(((((ForteenRegValue & 0x1F) * 2) +
                ((SixteenRegValue & 0xF) * 2)
                + ((ForteenRegValue1 & 0x1F) * 2)
                + ((EightRegValue & 0xFF) * 4)) / gclkpn) + 1);
            }
            else
            {
                if (isadvancemode)
                {
                    TheFirstLineSlantsDarkCompensationTime = (byte)(ForteenRegValue1 & 0x1F);
                    DclkNumPerScanRegPart = (int)(((((ForteenRegValue & 0x1F) * 2) +
               ((SixteenRegValue & 0xF) * 2)
               + ((ForteenRegValue1 & 0x1F) * 2)
               + ((EightRegValue & 0xFF) * 4)) / gclkpn) + 1);

                }
                else
                {
                    ForteenRegValue1 = (ushort)((ForteenRegValue1 & 0xFFE0) | TheFirstLineSlantsDarkCompensationTime);


                    DclkNumPerScanRegPart = (int)(((((ForteenRegValue & 0x1F) * 2) +
               ((SixteenRegValue & 0xF) * 2)
               + ((ForteenRegValue1 & 0x1F) * 2)
               + ((EightRegValue & 0xFF) * 4)) / gclkpn) + 1);
                }
            }

            return isConvert;
        }

        /// <summary>
        /// Word 15 carries no linked friendly value. This method only recomputes the clock count
        /// with bits 3..0 of the passed word and returns false.
        /// </summary>
        private bool FifteenRegValueConvert(bool isadvancemode, ref ushort FifteenRegValue1, ref int DclkNumPerScanRegPart)
        {
            bool isConvert = false;

            float gclkpn =  GclkFreqP / (float)(_gclkFreqN * _gclkFreqM);
            DclkNumPerScanRegPart = (int)(((((ForteenRegValue & 0x1F) * 2) +
                ((FifteenRegValue1 & 0xF) * 2)
                + ((FifteenRegValue & 0x1F) * 2)
                + (EightRegValue & 0xFF) * 4) / gclkpn) + 1);

            return isConvert;
        }

        private bool SixteenRegValueConvert(bool isadvancemode, ref ushort SixteenRegValue, ref byte LowAshUniformity)
        {
            bool isConvert = false;

            // Bits 7..6 hold the uniformity. Advanced mode reads (word & 0xC0) >> 6, and simple
            // mode keeps every other bit through the mask 0xFF3F.
            if ((SixteenRegValue & 0xC0) >> 6 == LowAshUniformity)
            {
                isConvert = false;
            }
            else
            {
                isConvert = true;
                if (isadvancemode)
                {
                    LowAshUniformity = (byte)((SixteenRegValue & 0xC0) >> 6);
                }
                else
                {
                    SixteenRegValue = (ushort)((SixteenRegValue & 0xFF3F) | (LowAshUniformity << 6));
                }
            }

            return isConvert;
        }

        private bool SeveteenRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool EighteenRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        public bool NineteenRegValueConvert(bool isadvancemode, ref ushort NineteenRegValue, ref byte EnergySavingMode, ref byte DisplayMode)
        {
            bool isConvert = false;

            // Energy saving counts as matching only when bits 4 and 2 agree with each other and
            // with EnergySavingMode. A word with just one of those bits set is treated as a
            // mismatch.
            if ((((NineteenRegValue & 0x10) >> 4 == 0) && (NineteenRegValue & 0x4) >> 2 == 0 && EnergySavingMode == 0)
                || ((NineteenRegValue & 0x10) >> 4 == 1 && (NineteenRegValue & 0x4) >> 2 == 1 && EnergySavingMode == 1))
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    // Advanced mode reads energy saving from bit 2 only; bit 4 is not consulted.
                    EnergySavingMode = (byte)((NineteenRegValue >> 2) & 0x1);
                }
                else
                {
                    if (EnergySavingMode == 1)
                    {
                        // The mask 0xFFEB clears bits 4 and 2. Energy saving 1 sets both (0x10 |
                        // 0x04), and 0 leaves both clear.
                        NineteenRegValue = (ushort)((NineteenRegValue & 0xffeb) | 0x10 | (EnergySavingMode << 2));
                    }
                    else
                    {
                        NineteenRegValue = (ushort)((NineteenRegValue & 0xffeb) | (EnergySavingMode << 2));
                    }
                }
            }

            // Display mode is bit 3 and is handled separately, after energy saving, following the
            // same mode rule. In simple mode it is written back with the mask 0xFFF7.
            if (((NineteenRegValue >> 3) & 0x1) == DisplayMode)
            {
            }
            else
            {
                if (isadvancemode)
                {
                    DisplayMode = (byte)((NineteenRegValue >> 3) & 0x1);
                }
                else
                {
                    NineteenRegValue = (ushort)((NineteenRegValue & 0xfff7) | (DisplayMode << 3));
                }
            }

            return isConvert;
        }

        private bool TwentyRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool TwentyOneRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }


        private bool TwentyTwoRegValueConvert(bool isadvancemode, ref ushort TwentyTwoRegValue,ref bool EnableToRemoveBadPoints)
        {
            bool isConvert = false;

            // Bit 1 of word 22 is compared with the flag as 0 or 1. Simple mode writes it back
            // with the mask 0xFFFD, and advanced mode reads it into the flag.
            if (((TwentyTwoRegValue >> 1) & 0x1) == (EnableToRemoveBadPoints ? 1 : 0))
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    EnableToRemoveBadPoints = (((TwentyTwoRegValue >> 1) & 0x1) == 1) ? true : false;
                }
                else
                {
                    TwentyTwoRegValue = (ushort)((TwentyTwoRegValue & 0xfffd) | ((EnableToRemoveBadPoints ? 1 : 0) << 1 & 0x0002));
                }
            }

            return isConvert;
        }

        private bool TwentyThreeRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool TwentyFourRegValueConvert(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFourRegValue, ref byte TheFirstSweepDarkCompensation)
        {
            bool isConvert = false;
            // Handles only bits 4..3 of the coarse value, stored in bits 5..4 of word 24, and does
            // nothing while fine tuning is on.
            if (((TwentyFourRegValue & 0x30) >> 4) == (((TheFirstSweepDarkCompensation & 0x18) >> 3)) || FineTuningTheFirstSweepDarkCompensationEnable)
            {
                isConvert = false;
            }
            else
            {
                isConvert = true;



                if (isadvancemode)
                {
                    // Advanced mode rewrites only bits 4..3 of the coarse value. (value & 0xE7)
                    // keeps its other bits, and (word & 0x30) >> 1 moves word bits 5..4 to
                    // positions 4..3.
                    TheFirstSweepDarkCompensation = (byte)((TheFirstSweepDarkCompensation & 0xE7) | ((TwentyFourRegValue & 0x30) >> 1));
                }
                else
                {
                    // Simple mode shifts coarse bits 4..3 up by one into word bits 5..4; the other
                    // word bits survive the 0xFFCF mask.
                    TwentyFourRegValue = (ushort)((TwentyFourRegValue & 0xffcf) | ((TheFirstSweepDarkCompensation & 0x18) << 1));
                }
            }

            return isConvert;
        }

        private bool TwentyFiveRegValueConvert(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFiveRegValue, ref byte TheFirstSweepDarkCompensation, ref byte FineTuningTheFirstSweepDarkCompensation)
        {
            bool isConvert = false;

            // The method has two independent sections. The first compares bits 7..5 with the
            // coarse value's bits 2..0 and is skipped while fine tuning is on; the second compares
            // bits 4..0 with the fine value and is skipped while it is off.
            if ((((TwentyFiveRegValue & 0xE0) >> 5) == (((TheFirstSweepDarkCompensation & 0x07)))) || FineTuningTheFirstSweepDarkCompensationEnable)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    TheFirstSweepDarkCompensation = (byte)((TheFirstSweepDarkCompensation & 0x18) | ((TwentyFiveRegValue & 0xE0) >> 5));
                }
                else
                {
                    TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0xff1f) | ((TheFirstSweepDarkCompensation & 0x7) << 5));
                }
            }

            // The fine section works on the same word, so the coarse bits written above are kept
            // by the 0xFFE0 mask.
            if (((TwentyFiveRegValue & 0x1F) == FineTuningTheFirstSweepDarkCompensation) || !FineTuningTheFirstSweepDarkCompensationEnable)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    FineTuningTheFirstSweepDarkCompensation = (byte)(TwentyFiveRegValue & 0x1f);
                }
                else
                {
                    if (FineTuningTheFirstSweepDarkCompensationEnable)
                    {
                        TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0xffe0) | (FineTuningTheFirstSweepDarkCompensation));
                    }
                }
            }

            return isConvert;
        }


        private bool TwentyFiveRegValueConvert1(bool isadvancemode, bool FineTuningTheFirstSweepDarkCompensationEnable, ref ushort TwentyFiveRegValue, ref byte FineTuningTheFirstSweepDarkCompensation)
        {
            bool isConvert = false;



            if (((TwentyFiveRegValue & 0x1F) == FineTuningTheFirstSweepDarkCompensation) && !FineTuningTheFirstSweepDarkCompensationEnable)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    FineTuningTheFirstSweepDarkCompensation = (byte)(TwentyFiveRegValue & 0x1f);
                }
                else
                {
                    if (FineTuningTheFirstSweepDarkCompensationEnable)
                    {
                        TwentyFiveRegValue = (ushort)((TwentyFiveRegValue & 0xffe0) | (FineTuningTheFirstSweepDarkCompensation));
                    }
                }
            }

            return isConvert;
        }

        private bool TwentySixRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool TwentySevenRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        public bool TwentyEightRegValueConvert(bool isadvancemode, ref ushort TwentyNineRegValue, ref ushort Gain)
        {
            bool isConvert = false;


            ushort RegGain = 42;

            // GetGainRegFromGain never produces low bytes 128..169 or 0..37: gain 127 maps to 127,
            // gain 128 to 170, and gain 0 to 38. Such bytes are therefore first lifted to 170 or
            // 38, in both modes and before the comparison.
            if ((TwentyNineRegValue & 0xff) < 170 && ((TwentyNineRegValue & 0xff) >= 128))
            {
                TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0xff00) | 0xAA);
            }
            else if ((TwentyNineRegValue & 0xff) < 38 && ((TwentyNineRegValue & 0xff) >= 0))
            {
                TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0xff00) | 0x26);
            }


            // The expected byte comes from Gain. In advanced mode a different byte is turned back
            // into Gain through GetGainFromGainReg, so 208 gives 185; in simple mode the byte is
            // replaced. The high byte is kept either way.
            RegGain = GetGainRegFromGain(Gain);

            if ((TwentyNineRegValue & 0xff) == RegGain)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                   
                    RegGain = (byte)(TwentyNineRegValue & 0xff);

                    Gain = GetGainFromGainReg(RegGain);
                }
                else
                {
                    TwentyNineRegValue = (ushort)((TwentyNineRegValue & 0xff00) | RegGain);
                }
            }

            return isConvert;
        }

        private bool TwentyNineRegValueConvert(bool isadvancemode, ref ushort ThirtyRegValue, ref byte SlowlyOpen, ref byte KneeVlotage)
        {
            bool isConvert = false;

            // Matches only if both bit groups agree. Slow opening is decoded as ((word & 0xF0) >>
            // 4) / 4 + 1, so nibbles 0..3 read as 1, 4..7 as 2, 8..11 as 3 and 12..15 as 4.
            if (((((ThirtyRegValue & 0xF0) >> 4) / 4) + 1) == SlowlyOpen && ((ThirtyRegValue & 0xC) >> 2) == KneeVlotage)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    // The division truncates, so an incoming nibble of 9 reads as 3, and simple
                    // mode would later write that value back as nibble 8.
                    SlowlyOpen = (byte)(((((ThirtyRegValue & 0xF0) >> 4) / 4) + 1));
                    KneeVlotage = (byte)((ThirtyRegValue & 0xC) >> 2);
                }
                else
                {
                    // Bits 1..0 and the high byte are kept. Each value is masked to its own field.
                    ThirtyRegValue = (ushort)((ThirtyRegValue & 0xFF03) | (((SlowlyOpen - 1) * 4 << 4) & 0xF0) | ((KneeVlotage << 2) & 0x0C));
                }
            }

            return isConvert;
        }

        private bool ThirtyRegValueConvert(bool isadvancemode, ref ushort ThirtyRegValue, ref byte ShadowEliminationLevel)
        {
            bool isConvert = false;

            // The level is stored inverted: bits 4..0 hold 31 - ShadowEliminationLevel, so level
            // 29 is stored as 2 and a stored 0 reads as level 31.
            if ((ThirtyRegValue & 0x1F) == (31 - ShadowEliminationLevel))
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    ShadowEliminationLevel = (byte)(31 - (ThirtyRegValue & 0x1F));
                }
                else
                {
                    ThirtyRegValue = (ushort)((ThirtyRegValue & 0xFFE0) | (31 - ShadowEliminationLevel));
                }
            }

            return isConvert;
        }

        private bool ThirtyOneRegValueConvert(bool isadvancemode,ref ushort ThirtyOneRegValue, ref bool EnableCouplingToAdjust)
        {
            bool isConvert = false;

            // Bit 5 (0x20) is compared with the flag shifted into the same position. Simple mode
            // writes it with the mask 0xFFDF, and advanced mode reads it back.
            if ((ThirtyOneRegValue & 0x20) == (EnableCouplingToAdjust ? 1 : 0)<<5)
            {
                isConvert =false;
            }
            else
            {
                if (isadvancemode)
                {
                    EnableCouplingToAdjust = ((((ThirtyOneRegValue & 0x20) >> 5) == 1) ? true : false);
                }
                else
                {
                    ThirtyOneRegValue = (ushort)((ThirtyOneRegValue & 0xffdf) | ((EnableCouplingToAdjust ? 1 : 0) << 5 & 0x20));
                }
            }

            return isConvert;
        }

        private bool ThirtyTwoRegValueConvert(bool isadvancemode,ref ushort ThirtyTwoRegValue, ref bool CouplingEnhancedMode)
        {
            bool isConvert = false;

            // Bit 6 (0x40) carries CouplingEnhancedMode. The mask 0xFFBF leaves coupling adjust in
            // bits 4..0 untouched.
            if ((ThirtyTwoRegValue & 0x0040) == (CouplingEnhancedMode ? 1 : 0) << 6)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    CouplingEnhancedMode = (((ThirtyTwoRegValue & 0x40) >> 6) == 1) ? true : false;
                }
                else
                {
                    ThirtyTwoRegValue = (ushort)((ThirtyTwoRegValue & 0xffbf) | ((CouplingEnhancedMode ? 1 : 0) << 6 & 0x0040));
                }
            }

            return isConvert;
        }

        private bool ThirtyTwoRegValueConvert1(bool isadvancemode, ref ushort ThirtyTwoRegValue, ref byte CouplingToAdjust)
        {
            bool isConvert = false;

            // Bits 4..0 carry CouplingToAdjust. The mask 0xFFE0 keeps bit 6 and the high byte.
            if ((ThirtyTwoRegValue & 0x1F) == CouplingToAdjust)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    CouplingToAdjust = (byte)(ThirtyTwoRegValue & 0x1f);
                }
                else
                {
                    ThirtyTwoRegValue = (ushort)((ThirtyTwoRegValue & 0xffe0) | (CouplingToAdjust));
                }
            }

            return isConvert;
        }

        private bool ThirtyThreeRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;
            return isConvert;
        }

        private bool ThirtyFourRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool ThirtyFiveRegValueConvert(bool isadvancemode)
        {
            bool isConvert = false;

            return isConvert;
        }

        private bool FortySevenRegValueConvert(bool isadvancemode, ref ushort FortySevenRegValue,ref byte LowAshColorCompensation)
        {
            bool isConvert = false;

            // Bits 3..0 carry LowAshColorCompensation. Simple mode ORs the value in after clearing
            // them with the mask 0xFFF0.
            if ((FortySevenRegValue & 0x0f) == LowAshColorCompensation)
            {
                isConvert = false;
            }
            else
            {
                if (isadvancemode)
                {
                    LowAshColorCompensation = (byte)(FortySevenRegValue & 0x0f);
                }
                else
                {
                    FortySevenRegValue = (ushort)((FortySevenRegValue & 0xfff0) | (LowAshColorCompensation));
                }
            }

            return isConvert;
        }


        /// <summary>
        /// 通过倍率系数获取Gain_reg值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public ushort GetGainRegFromGain(ushort gain)
        {
            // Maps a gain to its register code using two linear pieces, rounded up. Gains of 128
            // and above give 0.6640625 * (gain - 128) + 170, and lower gains give 0.6953125 * gain
            // + 38. One is added unless the fractional part is at most 0.0001, so 185 gives 207.85
            // → 208 and 100 gives 107.53 → 108.
            ushort gainValue = 0x2A;
            float gainValue1 = 0.0f;

            if (gain >= 128)
            {
                gainValue1 = (float)0.6640625 * ((float)gain - 128) + 42 + 128;
                gainValue = (ushort)(0.6640625 * ((float)gain - 128) + 42 + 128);
                if (gainValue1 - gainValue > 0.0001)
                    gainValue++;
            }
            else
            {
                gainValue1 = (float)0.6953125 * gain + 38;
                gainValue = (ushort)(0.6953125 * gain + 38);
                if (gainValue1 - gainValue > 0.0001)
                    gainValue++;
            }

            return gainValue;
        }

        /// <summary>
        /// 通过Gain_reg值转换为倍率系数
        /// </summary>
        /// <param name="gainreg"></param>
        /// <returns></returns>
        public ushort GetGainFromGainReg(ushort gainreg)
        {
            // Inverse of GetGainRegFromGain, with truncation. Codes of 128 and above give (code -
            // 170) / 0.6640625 + 128, capped at 255 (code 255 would give 256); lower codes give
            // (code - 38) / 0.6953125. So 208 gives back 185 and 108 gives back 100.
            ushort gainValue = 0xB8;
            if (gainreg >= 128)
            {
                gainValue = (ushort)(((float)gainreg - 42 - 128) / 0.6640625 + 128);
                if (gainValue > 255)
                    gainValue = 255;
            }
            else
            {
                gainValue = (ushort)(((float)gainreg - 38) / 0.6953125);
            }

            return gainValue;
        }


        public override bool CopyTo(object obj)
        {
            // Returns false without copying when obj is null or not this chip type.
            if (obj == null)
                return false;

            if (!(obj is ChipICN2065ExtendProperty))
                return false;

            ChipICN2065ExtendProperty gclNewExtend = obj as ChipICN2065ExtendProperty;


            // The mode is copied first, so every converter run by the following setters in the
            // target uses this instance's mode. The friendly values are then assigned through
            // setters, which also rewrite the target's words.
            gclNewExtend.IsAdvancedMode = IsAdvancedMode;
            gclNewExtend.ScanType = _scanType;
            gclNewExtend.ShadowEliminationLevel = _shadowEliminationLevel;
            gclNewExtend.ShadowEliminationTime = _shadowEliminationTime;
            gclNewExtend.LowAshUniformity = _lowAshUniformity;
            gclNewExtend.TheFirstSweepDarkCompensation = _theFirstSweepDarkCompensation;

            gclNewExtend.FineTuningTheFirstSweepDarkCompensationEnable = _fineTuningTheFirstSweepDarkCompensationEnable;
            gclNewExtend.FineTuningTheFirstSweepDarkCompensation = _fineTuningTheFirstSweepDarkCompensation;

            gclNewExtend.TheFirstLineSlantsDarkCompensationTime = _theFirstLineSlantsDarkCompensationTime;
            gclNewExtend.LowAshColorCompensation = _lowAshColorCompensation;
            gclNewExtend.CouplingToAdjust = _couplingToAdjust;
            gclNewExtend.EnableCouplingToAdjust = _enableCouplingToAdjust;
            gclNewExtend.CouplingEnhancedMode = _couplingEnhancedMode;
            gclNewExtend.CrossCouplingToAdjust = _crossCouplingToAdjust;
            gclNewExtend.CrossCouplingToAdjustN = _crossCouplingToAdjustN;
            gclNewExtend.SlowlyOpening = SlowlyOpening;
            gclNewExtend.KneeVoltage = KneeVoltage;
            gclNewExtend.EnergySavingMode = _energySavingMode;
            gclNewExtend.EnableToRemoveBadPoints = _enableToRemoveBadPoints;
            gclNewExtend.DclkNumPerScanRegPart = _dclkNumPerScanRegPart;

            // Gain is written straight to the field, so no gain conversion or notification runs in
            // the target for it.
            gclNewExtend._gain = _gain;
            gclNewExtend.GclkFreqP = _gclkFreqP;
            gclNewExtend.GclkFreqM = _gclkFreqM;
            gclNewExtend.GclkFreqN = _gclkFreqN;
            gclNewExtend.Group_Num = _group_Num;
            gclNewExtend.GclkNum = _gclkNum;
            gclNewExtend.SubFields = SubFields;
            gclNewExtend.RefreshTheNumberOfClusters = _refreshTheNumberOfClusters;
            gclNewExtend.DisplayMode = _displayMode;
            // This assigns a copy of the array, so after the copy each instance keeps its own
            // register array.
            gclNewExtend._regValue = (ushort[])_regValue.Clone();

            // The register words are pushed through their setters. Where a word equals the
            // target's current value, the setter writes it into the copied array. Where it
            // differs, the converter syncs the linked friendly value in the target's current mode.
            gclNewExtend.FirstRegValue = FirstRegValue;
            gclNewExtend.SecondRegValue = SecondRegValue;
            gclNewExtend.ThreeRegValue = ThreeRegValue;
            gclNewExtend.FourRegValue = _fourRegValue;
            gclNewExtend.FiveRegValue = _fiveRegValue;
            gclNewExtend.SixRegValue = _sixRegValue;
            gclNewExtend.SevenRegValue = _sevenRegValue;
            gclNewExtend.EightRegValue = _eightRegValue;
            gclNewExtend.NineRegValue = _nineRegValue;
            gclNewExtend.TenRegValue = _tenRegValue;
            gclNewExtend.ElevenRegValue = _elevenRegValue;
            gclNewExtend.TwelveRegValue = _twelveRegValue;
            gclNewExtend.ThirteenRegValue = _thirteenRegValue;
            gclNewExtend.ForteenRegValue = _forteenRegValue;
            gclNewExtend.FifteenRegValue = _fifteenRegValue;
            gclNewExtend.SixteenRegValue = _sixteenRegValue;
            gclNewExtend.SeveteenRegValue = _seveteenRegValue;
            gclNewExtend.EighteenRegValue = _eighteenRegValue;
            gclNewExtend.NineteenRegValue = _nineteenRegValue;
            gclNewExtend.TwentyRegValue = _twentyRegValue;
            gclNewExtend.TwentyOneRegValue = _twentyOneRegValue;
            gclNewExtend.TwentyTwoRegValue = _twentyTwoRegValue;
            gclNewExtend.TwentyThreeRegValue = _twentyThreeRegValue;
            gclNewExtend.TwentyFourRegValue = _twentyFourRegValue;
            gclNewExtend.TwentyFiveRegValue = _twentyFiveRegValue;
            gclNewExtend.TwentySixRegValue = _twentySixRegValue;
            gclNewExtend.TwentySevenRegValue = _twentySevenRegValue;
            gclNewExtend.TwentyEightRegValue = _twentyEightRegValue;
            gclNewExtend.TwentyNineRegValue = _twentyNineRegValue;
            gclNewExtend.ThirtyRegValue = _thirtyRegValue;
            gclNewExtend.ThirtyOneRegValue = _thirtyOneRegValue;
            gclNewExtend.ThirtyTwoRegValue = _thirtyTwoRegValue;
            gclNewExtend.ThirtyThreeRegValue = _thirtyThreeRegValue;
            gclNewExtend.ThirtyFourRegValue = _thirtyFourRegValue;
            gclNewExtend.ThirtyFiveRegValue = _thirtyFiveRegValue;
            gclNewExtend.ThirtySixRegValue = _thirtySixRegValue;
            gclNewExtend.ThirtySevenRegValue = _thirtySevenRegValue;
            gclNewExtend.ThirtyEightRegValue = _thirtyEightRegValue;
            gclNewExtend.ThirtyNineRegValue = _thirtyNineRegValue;
            gclNewExtend.FortyRegValue = _fortyRegValue;
            gclNewExtend.FortyOneRegValue = _fortyOneRegValue;
            gclNewExtend.FortyTwoRegValue = _fortyTwoRegValue;
            gclNewExtend.FortyThreeRegValue = _fortyThreeRegValue;
            gclNewExtend.FortyFourRegValue = _fortyFourRegValue;
            gclNewExtend.FortyFiveRegValue = _fortyFiveRegValue;
            gclNewExtend.FortySixRegValue = _fortySixRegValue;
            // Word 46 is assigned to its field directly, so its setter and converter do not run;
            // the cloned array already carries this word in slot 46.
            gclNewExtend._fortySevenRegValue = _fortySevenRegValue;

            // The base class's copy result becomes the result of this method.
            return base.CopyTo(obj);
        }

        public override object Clone()
        {
            // Builds a fresh instance with default values and copies into it, returning null if
            // CopyTo reports failure.
            ChipICN2065ExtendProperty gclNewExtend = new ChipICN2065ExtendProperty();
            if (CopyTo(gclNewExtend))
                return gclNewExtend;
            else
                return null;
        }
    }
}
