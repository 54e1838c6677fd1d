/*
 * Computes HX8864 scan timing from a ScanBoardProperty and a frame rate, then writes the results
 * back into that same property object. The public UpdateParameters copies its inputs into private
 * fields and calls the private overload. That overload runs CaculateAllParameters and then asks
 * ChipHX8864Caculator for the gray depth. CaculateAllParameters derives the units per sub-field,
 * the refreshes per frame, the GCLK counts and the brightness efficiency. Register values for
 * these steps are taken from the red, green and blue sub-properties of a
 * ChipHX8864RGBVExtendProperty. The read-only properties expose these results until the next
 * update.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8864ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0.0f;

        public int TotalUnitNumPerSubField
        {
            get 
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// Three less than the sub-field unit count; for example, 808 units give 805.
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return false;}
        }
        public int MinimumOE
        {
            get
            {
                return 0;  
            }
        }
        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }
        protected int _refNumPerVs = 0;
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 默认每场刷新次数 (the HX8864 auto-set's default, 3; its point-distribution step starts from it)
        /// </summary>
        public int DefaultRefNumPerVs
        {
            get { return 3; }
        }

        /// <summary>
        /// 默认灰度等级 (the HX8864 auto-set's default, 16 bits)
        /// </summary>
        public byte DefaultGrayDepth
        {
            get { return 16; }
        }

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0.0f;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private int _blackingTime = 0;
        /// <summary>
        /// Milliseconds taken off the field period. UpdateParameters sets it to 0.03 when
        /// blank-line clearing is on and to 0.1 otherwise.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _gclkNumPerScan = 0;
        /// <summary>
        /// These two private fields are never reassigned in this class, so both write-back branches
        /// store 3; only IsEnableTranCntNum differs between them.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Supplies the GCLK count per scan, the valid GCLK count per scan and the gray depth used
        /// by the calculation.
        /// </summary>
        private ChipHX8864Caculator _chipCaculator = new ChipHX8864Caculator();
        /// <summary>
        /// Copies the timing inputs from scanBdProp, computes the cycle counts and writes the
        /// results back into the same object. It returns true even when the calculation below
        /// stopped early, and false when the calculation threw.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Stored first, because the private overload and CaculateAllParameters read every
            // input through _scanBdProperty.
            _scanBdProperty = scanBdProp;
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            // The field period is in milliseconds; for example, 60 Hz gives 16.667 ms.
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            // The scan count is the integer value of the ScanType enum; a value of 1 selects the
            // static branches here and in CaculateAllParameters.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;

            _vsFreq = vsFreq;
            //当扫描类型是静态时，刷新时间内只有一个场，
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                // In the static case, both the cached count and the board property are forced to
                // 1.
                _scanBdProperty.RefNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }
            // Must run after the fields above are set, because the calculation reads them. A
            // failed calculation is reported as false, before any write-back.
            try
            {
                UpdateParameters(vsFreq);
            }
            catch (System.Exception)
            {
                return false;
            }

            // Copies the computed counts into the board property; the ushort casts keep only the
            // low 16 bits of each value.
            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan; //实际可写数据的Gclk个数
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerScan;
            if (scanBdProp.IsOpenClearBlankLine) //消隐线
            {
                scanBdProp.IsEnableTranCntNum = true;
                scanBdProp.M1TranCntNum = _m1TranCntNum;
                scanBdProp.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }
            return true;
        }

        private void UpdateParameters(float vsFreq)
        {
            // The ref argument is the board's own RefNumPerVs field, so the multi-scan branch
            // writes its refresh count straight into it. The gray depth must be computed
            // afterwards, because it uses the refresh count just set.
            CaculateAllParameters(ref _scanBdProperty.RefNumPerVs, _scanBdProperty.SubFields);
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _refNumPerVs);
        }
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Fills the sub-field unit count, refreshes per frame, GCLK counts and brightness
        /// efficiency. Any exception is written to the debug output and then passed on to the
        /// caller.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                //场时间内GCLK个数计算：125us减消隐线，消隐线：dclk * 60 + dclk
                float totalGclk = 0.0f;
                float divisor = 0.0f;
                float timePerRef = 0.0f;
                float gclkRate = 0.0f;

                // Computes the GCLK rate as P / (M * N) from the RGBV property. If ChipPropey is
                // another type, the cast throws InvalidCastException, which is logged, rethrown
                // and turned into false by the public UpdateParameters.
                gclkRate = ((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GclkFreqP
                                    / (float)(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GclkFreqM
                                    * ((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GclkFreqN);

                // Example: at 60 Hz with a 0.1 ms wait and _dclkUnitCycle 10, the result is 125 *
                // 16.567 * 1000 / 10 ≈ 207083.3.
                divisor = Convert.ToSingle((125) * (_fieldPeriod - _fieldWaitTime) * 1000 / _dclkUnitCycle);
                
                // Continuing the example with ShiftUnitNum 64 and 16 scans: (207083.3 - 49 - 72) /
                // 256 ≈ 808.45, which truncates to 808.
                _totalUnitNumPerSubField = (int)((divisor - 49
                                                        - (_scanBdProperty.ShiftUnitNum + 8))
                                                        / (16 * _scanCount));
                // With one scan the division is by 16 alone, and the result is then lowered by
                // 160.
                if (_scanCount == 1)
                {
                    _totalUnitNumPerSubField -= 160;
                }

                if (_scanCount == 1)
                {
                    _refNumPerVs = 1;
                }
                else
                {
                    // Continuing the example: 2070833.3 - 600 - 10 - 16 ≈ 2070207.3 is the budget
                    // that is divided by the time each refresh takes.
                    divisor = Convert.ToSingle((125) * (_fieldPeriod - _fieldWaitTime) * 1000 - (60) * _dclkUnitCycle) - _dclkUnitCycle - 16;
                    
                    ushort tempR = 0;
                    ushort tempG = 0;
                    ushort tempB = 0;
                    ushort tempROpenMax = 0;
                    // These spans, word 2 bits 4..0, word 4 bits 4..0 and word 5 bits 7..4, match
                    // CouplingStartTime, FirstLineCompensationTime and ShadowEliminationTime in
                    // ChipHX8864ExtendProperty. The largest value across red, green and blue is
                    // taken for each.
                    tempR = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).RedProperty.RegisterArray[2], 4, 0);
                    tempG = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GreenProperty.RegisterArray[2], 4, 0);
                    tempB = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).BlueProperty.RegisterArray[2], 4, 0);
                    tempROpenMax = Math.Max(Math.Max(tempR, tempG), tempB);
                    
                    ushort tempRClose = 0;
                    ushort tempGClose = 0;
                    ushort tempBClose = 0;
                    ushort tempRCloseMax = 0;
                    tempRClose = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).RedProperty.RegisterArray[4], 4, 0);
                    tempGClose = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GreenProperty.RegisterArray[4], 4, 0);
                    tempBClose = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).BlueProperty.RegisterArray[4], 4, 0);
                    tempRCloseMax = Math.Max(Math.Max(tempRClose, tempGClose), tempBClose);

                    ushort tempBlueShadow = 0;
                    ushort tempRedShadow = 0;
                    ushort tempGreenShadow = 0;
                    ushort tempMaxShadow = 0;
                    tempBlueShadow = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).BlueProperty.RegisterArray[5], 7, 4);
                    tempGreenShadow = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).GreenProperty.RegisterArray[5], 7, 4);
                    tempRedShadow = UShortOperation.GetBitsValue(((ChipHX8864RGBVExtendProperty)(_scanBdProperty.ChipPropey)).RedProperty.RegisterArray[5], 7, 4);
                    tempMaxShadow = Math.Max(Math.Max(tempRedShadow, tempBlueShadow), tempGreenShadow);

                    // Here 1024 / SubFields is integer division. Example: open 4, close 4, shadow
                    // 2, SubFields 8 and a GCLK rate of 1 give 16 + 8 + 8 + 128 + 8 = 168.
                    totalGclk = (16 + tempROpenMax * 2 + tempRCloseMax * 2 + 1024 / _scanBdProperty.SubFields
                        + tempMaxShadow * 4) / gclkRate;

                    // Continuing the example with 10 blank units: (168 + 10) * 16 * 10 + 128 + 14
                    // = 28622.
                    timePerRef = (totalGclk + _scanBdProperty.BlankUnitNumPerScan) * _scanCount * _dclkUnitCycle
                        + 4 * _scanCount * 2 + (_dclkUnitCycle + 4);

                    // 2070207.3 / 28622 ≈ 72.3 gives 72 refreshes. A negative quotient is clamped
                    // to 0, and the clamped value is also written through the ref parameter.
                    _refNumPerVs = (int)(divisor / timePerRef);
                    _refNumPerVs = refNumPerVs = Math.Max(0, _refNumPerVs);
                }
                // On a zero refresh count the GCLK counts and brightness efficiency keep whatever
                // an earlier call left, or their initial zeros. The public UpdateParameters still
                // writes those values back.
                if (_refNumPerVs == 0)
                {
                    return;
                }
                _gclkNumPerScan = _chipCaculator.GetGclkNumPerScan( _scanBdProperty.SubFields);

                if (_scanCount == 1)
                {
                    _totalGclkUintNumPerScan = _gclkNumPerScan;
                    // 125 / _gclkUnitCycle is integer division: 8 gives 15, not 15.625, and
                    // 15000000 / 60 gives 250000. A _gclkUnitCycle of 0 throws
                    // DivideByZeroException, which ends up as a false return.
                    _gclkNumPerRef = Convert.ToInt32(((125) / _gclkUnitCycle) * 1000 * 1000 / _vsFreq); //这里其实已经有小数的损失，建议芯片改成GCLK输出是125MHZ，这样gclk的个数就是8的倍数
                }
                else
                {
                    // Continuing the example: 2070207.3 - (10 + 4 + 128) * 72 ≈ 2059983.3. Divided
                    // by 10 * 16 * 72 = 11520, this gives about 178.8; after 10 blank units it
                    // truncates to 168.
                    divisor = Convert.ToSingle((125) * (_fieldPeriod - _fieldWaitTime) * 1000) - 60 * _dclkUnitCycle - _dclkUnitCycle - 16 -
                        (_dclkUnitCycle + 4 + 4 * _scanCount * 2) * _refNumPerVs ;
                    totalGclk = _dclkUnitCycle * _scanCount * _refNumPerVs;
                    _totalGclkUintNumPerScan = (int)(divisor / totalGclk - _scanBdProperty.BlankUnitNumPerScan);
                    
                    // The GCLK count per refresh frame is the refresh count times the calculator's
                    // valid GCLK count per scan.
                    _gclkNumPerRef = _refNumPerVs * _chipCaculator.GetValidGclkNunPerScan(_scanBdProperty.SubFields);
                }


                
                // The field wait time is taken off the field period here, as in the unit counts
                // above.
                divisor = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod;
                // Continuing the example: the ratio 16.567 / 16.667 ≈ 0.994, and 128 / (168 + 10)
                // ≈ 0.719. The efficiency is therefore about 0.715. In the static case the
                // blanking term is BLACKTIME_STATIC instead of the board's blank units.
                totalGclk = 1024 / _scanBdProperty.SubFields / gclkRate / (_totalGclkUintNumPerScan + _blackingTime);
                _brightEfficiency = divisor * totalGclk;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// In the static case this equals the GCLK count per scan; otherwise it is derived from the
        /// remaining field time. It is exposed through TotalGclkUnitNumPerScan and written back to
        /// the board property.
        /// </summary>
        protected int _totalGclkUintNumPerScan = 0;
    }
}
