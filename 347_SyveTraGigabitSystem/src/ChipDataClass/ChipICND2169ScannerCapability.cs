/*
 * Turns a scan board's geometry and timing settings into the refresh count, GCLK units per scan,
 * transfer counts, brightness efficiency and gamma limit for this chip, and writes the results
 * back into the board property. The public UpdateParameters is the entry point. It derives the
 * shift units per subfield, stores the board property, then calls the private overload, which
 * resets the timing fields and runs CaculateAllParameters. The fields are shared state that each
 * update overwrites. The board property must be stored before the private overload runs, because
 * that overload and the calculation both read it.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2169ScannerCapability : IScanBoardNewCapability
    {
        public const float SUBDIFF = 0.15f;
        /// <summary>
        /// Blanking time used in place of the board's BlankUnitNumPerScan when the scan count is 1.
        /// </summary>
        protected const int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        /// <summary>
        /// GCLK units per scan line computed in CaculateAllParameters. It is exposed through
        /// TotalGclkUnitNumPerScan and copied into the board property.
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        /// <summary>
        /// Refresh count per field as the truncated quotient, before the power-of-two reduction.
        /// The later timing formulas use this value, so it can differ from _refNumPerVs when the
        /// count exceeds 128.
        /// </summary>
        private int _realRefNumPerVs;

        private float _fieldWaitTime = 0.1f;
        private ChipICND2169Caculator _chipCaculator = new ChipICND2169Caculator();
        private ScanBoardProperty _scanBdProperty = null;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0;

        private int _blackingTime = 0;

        /// <summary>
        /// Both transfer counts are reset to 3 at the start of every update. Only the M2 count is
        /// then recomputed, and it never drops below 3.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        public ChipICND2169ScannerCapability()
        {
            // The private UpdateParameters replaces this with 0.02 or 0.1 before any calculation,
            // so 0.05 holds only until the first update.
            _fieldWaitTime = 0.05f;
        }

        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units fewer than the per-subfield count, so this gives -3 before any update
            // has run.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// These light-time members and MinimumOE always return 0, and IsHasMinimumOE always
        /// returns false, for this class.
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RealRefNumPerVs
        {
            get { return _realRefNumPerVs; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledProp = scanBdProperty.StandardLedModuleProp;
            // Irregular boards take the shift unit count directly from the property. Regular
            // boards derive it from the module count along the data direction. For example, a
            // board 256 wide with 64-wide modules, left-to-right, and 2 points in the table gives
            // 4*2=8. With 3 serial colours on a 4488 board that becomes 24, and symmetrical output
            // halves it to 12.
            if (!scanBdProperty.IsIrRegular)
            {
                //计算LED模组一个点在LED数据表里有多少字
                _shiftNumPerSubField = CaculateShiftUnitNum(ledProp.ModulePixelCols, ledProp.ModulePixelRows,
                    ledProp.TotalPointInTable, ledProp.DataDirectType, scanBdProperty.Width
                                                , scanBdProperty.Height);
                if (ledProp.ScreenDriveType == ScreenDriveType.Board_4488)
                {
                    int serialColorNumber = ledProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNumber * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division, so an odd count loses its remainder.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // This must be stored before the private overload runs, because that overload reads
            // IsOpenClearBlankLine and ChipPropey from it.
            _scanBdProperty = scanBdProperty;
            // SubFields is passed as partNumPerRef. RefNumPerVs and GrayDepth are passed by ref,
            // so the board property receives the new refresh count and gray depth.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields
                , ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // This runs after RefNumPerVs has been updated, so the gamma limit reflects the newly
            // computed refresh count.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            // The ushort cast keeps only the low 16 bits of the computed unit count.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        #endregion

        /// <summary>
        /// 计算所有控制量
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Any exception is swallowed, so fields assigned before the failure keep their new
            // values and the rest keep the values from the previous update.
            try
            {
                // A default extended property is used when the board's chip property is missing or
                // of another type.
                ChipICND2169RGBVExtendProperty extendProp = new ChipICND2169RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null
                    && _scanBdProperty.ChipPropey is ChipICND2169RGBVExtendProperty)
                {
                    extendProp = (ChipICND2169RGBVExtendProperty)_scanBdProperty.ChipPropey;
                }
                float tempGclkEqualTimes = 1;
                // GCLK multiplier ratio P/(N*M). Casting P to float makes this a float division,
                // so a zero N*M produces infinity rather than throwing.
                tempGclkEqualTimes = (float)extendProp.GclkFreqP / (extendProp.GclkFreqN * extendProp.GclkFreqM);
                _gclkUnitCycle = _dclkUnitCycle;
                int dclkGclkCounter = GetDcllkNumPerScanRegPart(extendProp);

                // Usable field time is the field period minus the wait time in ms, scaled by 1000
                // and 125. At 60 Hz with a 0.1 ms wait this gives (16.667-0.1)*125000 ≈ 2,070,833.
                float tempFiledLen = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
                float w = tempFiledLen / _dclkUnitCycle - 6.25f * 8 - 5 * _shiftNumPerSubField;
                float RefPre2onV51 = 0;

                int firLoadCnt, perLoadCnt, lastLoadCnt;
                _chipCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty, out firLoadCnt, out perLoadCnt, out lastLoadCnt);

                // Convert.ToInt32 rounds to the nearest integer, with ties going to even, rather
                // than truncating.
                _totalUnitNumPerSubField = Convert.ToInt32(w / (16 * _scanCount));
                {
                    // The budget is recomputed without the shift term. It subtracts 30 DCLK cycles
                    // and three transfer slots of (M2+1).
                    tempFiledLen = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000
                         - 29 * _dclkUnitCycle - _dclkUnitCycle * 1 - 3 * (_m2TranCntNum + 1));
                    // Time for one refresh across all scan lines: (DCLK-GCLK counter + blanking)
                    // per line, times the scan count and the DCLK cycle.
                    w = (dclkGclkCounter + _blackingTime) * _scanCount * _dclkUnitCycle;
                    RefPre2onV51 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);


                    // The number of whole refreshes that fit in the field budget, truncated.
                    float tmpNum = tempFiledLen / (w + RefPre2onV51);
                    _realRefNumPerVs = (int)tmpNum;
                    int tmpRefNumPerVs = (int)tmpNum;


                    // Counts above 128 are reduced to the quotient by the smallest power of two
                    // that brings it to 128 or below, then multiplied back. For example, 301
                    // halves to 150.5, which becomes 150 and is still too large; dividing by 4
                    // gives 75, so the result is 300, a multiple of 4.
                    if ((int)tmpNum > 128)
                    {
                        for (int i = 1; ; i++)
                        {
                            ushort refcnt = (ushort)((int)tmpNum / Math.Pow(2, i));
                            if (refcnt <= 128)
                            {
                                tmpRefNumPerVs = (int)(refcnt * Math.Pow(2, i));
                                break;
                            }
                        }
                    }
                    this._refNumPerVs = Math.Max(0, tmpRefNumPerVs);

                    refNumPerVs = this._refNumPerVs;

                    // When no refresh fits, the method returns early, and the GCLK count, M2 count
                    // and efficiency keep their earlier values.
                    if (this._refNumPerVs == 0)
                    {
                        return;
                    }


                    tempFiledLen = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000
                        - 29 * _dclkUnitCycle - _dclkUnitCycle * 1 - 3 * (_m2TranCntNum + 1));
                    w = _dclkUnitCycle + (_m2TranCntNum + 1);
                    RefPre2onV51 = 2 * (_m2TranCntNum + 1);
                    // Per-refresh time minus one DCLK and transfer slot, shared across scan lines.
                    // Each line's two transfer slots are removed, then the result is converted to
                    // DCLK units and the blanking is removed.
                    _totalGclkUintNumPerScan = (int)(((tempFiledLen / _realRefNumPerVs - w) / _scanCount - RefPre2onV51) / _dclkUnitCycle - _blackingTime);

                    tempFiledLen = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000
                       - 29 * _dclkUnitCycle - _dclkUnitCycle);
                    w = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _realRefNumPerVs * _scanCount;
                    RefPre2onV51 = _realRefNumPerVs * _dclkUnitCycle;
                    float RefPre2onV51Num = (2 * _scanCount + 1) * _realRefNumPerVs + 3;
                    // Whatever time remains after GCLK, blanking and per-refresh DCLK cycles is
                    // spread over (2*scans+1)*refreshes+3 transfer slots. The result is floored at
                    // 3.
                    _m2TranCntNum = (int)((tempFiledLen - w - RefPre2onV51) / RefPre2onV51Num - 1);
                    if (_m2TranCntNum < 3)
                    {
                        _m2TranCntNum = 3;
                    }
                    // The fraction of the field not spent waiting, multiplied by GclkNum per (GCLK
                    // units + blanking), then divided by the GCLK multiplier.
                    this._brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * ((float)extendProp.GclkNum / (_totalGclkUintNumPerScan + _blackingTime) / tempGclkEqualTimes);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 计算LED模组一个点在LED数据表里有多少字
        /// </summary>
        /// <param name="modWidth">LED模组宽度单位“点”</param>
        /// <param name="modHeight">LED模组高度单位”点“</param>
        /// <param name="modTotalPointInTable">LED模组数据表一个点的字数</param>
        /// <param name="directionType">LED模组数据表里面的字的排布</param>
        /// <param name="cabinetRealWidth">LED屏体的宽</param>
        /// <param name="cabinetRealHeight">LED屏体的高</param>
        /// <returns>返回 LED模组一个点在LED数据表里所绑定的字的总个数</returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
             DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts whole modules across the width for left-to-right data, and
            // down the height otherwise.
            int tmpCount = directionType == DataDirectionType.LeftToRight ?
                (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight);
            return tmpCount * modTotalPointInTable;
        }

        //获取16 bit最大的Gamma值
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                int refNum = scanBoardProp.RefNumPerVs;
                // Four times the red channel's GCLK number.
                int tempGclkNum = (((scanBoardProp.ChipPropey as ChipICND2169RGBVExtendProperty)).RedProperty.GclkNumber) * 4;

                // Clamps the product to 65535. For example, 32 refreshes with a GclkNumber of 128
                // gives 32*512-1 = 16383, which is under the limit.
                return refNum * tempGclkNum - 1 >= (Math.Pow(2, 16) - 1) ?
                    (int)(Math.Pow(2, 16) - 1) : refNum * tempGclkNum - 1;
            }
            return (int)(Math.Pow(2, 16)) - 1;
        }

        /// <summary>
        /// 计算每行灯需要多少个输出时钟
        /// </summary>
        /// <param name="extendProp">重要参数，参数已经经过初步计算、没有算checksum等参数</param>
        /// <returns></returns>
        private int GetDcllkNumPerScanRegPart(ChipICND2169RGBVExtendProperty extendProp)
        {
            if (extendProp != null)
            {
                try
                {
                    float gclkEqualTimes = 1;
                    gclkEqualTimes = extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN);
                    //计算DCLK_GCLK_COUNTER_per_Scan
                    float gclkPreT2OFall = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[8], 4, 0) * 2;
                    // Four bit fields are read from red-channel registers 8, 5, 9 and 7. Each is
                    // doubled, except register 5, which is multiplied by 4.
                    int gclkPreT2OGven = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[5], 7, 0) * 4;
                    int gclkHAfterT2OFall = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 3, 0) * 2;
                    float gclkHPositive = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[7], 4, 0) * 2;

                    // The sum is divided by the GCLK multiplier, truncated, and incremented. For
                    // example, fields 3, 10, 2 and 4 with a multiplier of 1 give 6+40+4+8=58, so
                    // the result is 59.
                    int dclkGclkCounter = (int)((gclkPreT2OFall + gclkPreT2OGven + gclkHAfterT2OFall + gclkHPositive) / gclkEqualTimes) + 1;
                    return dclkGclkCounter;
                }
                catch (Exception ex)
                {
                    // Any exception, such as a register array that is too short, yields 0 and does
                    // not propagate.
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK的周期</param>
        /// <param name="gclkUnitCycle">GCLK的周期</param>
        /// <param name="scanCnt">用来处理一屏数据的扫描数</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">每行消隐控制</param>
        /// <param name="partNumPerRef">分段刷新</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            // Field period in ms. For example, 60 Hz gives about 16.667.
            this._fieldPeriod = 1000 / vsFreq;
            this._vsFreq = vsFreq;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            if (_scanCount == 1)
            {
                this._blackingTime = BLACKTIME_STATIC;
                // CaculateAllParameters overwrites this 1 with its computed count unless it throws
                // before that assignment.
                refNumPerVs = this._refNumPerVs = 1;
            }
            else
            {
                this._blackingTime = blackTime;
            }
            if ((_scanBdProperty.IsOpenClearBlankLine) )
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            this.CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            this._scanBdProperty.RefNumPerVs = refNumPerVs;
            ChipICND2169RGBVExtendProperty chipExtendProp = this._scanBdProperty.ChipPropey as ChipICND2169RGBVExtendProperty;
            // The chip property stores the count as ushort, so only its low 16 bits are kept.
            if (chipExtendProp != null) chipExtendProp.RefNumPerVs = (ushort)refNumPerVs;
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }
    }
}
