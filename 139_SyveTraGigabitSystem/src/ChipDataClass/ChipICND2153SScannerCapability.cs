/*
 * Computes the scan timing limits for a board driven by this chip. The public UpdateParameters
 * first works out the shift units per subfield from the board and module geometry, then stores the
 * board and calls the private overload. That overload sets the clock cycles, field period and
 * blanking, then runs CaculateAllParameters. The calculation derives refs per field, GCLK units
 * per scan, units per subfield and the M2 transfer count, and writes several of them back into the
 * board property and its chip extension. The read-only properties only report results once
 * UpdateParameters has run, and a failed calculation shows only in the method's return value.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2153SScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Ref count per field before the cap of 256 is applied; it can therefore be larger than
        /// RealRefNumPerVs.
        /// </summary>
        public int realRefNumPerVsTemp;

        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Blanking time used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        private float _vsFreq = 60.0f;

        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// Subtracted from the field period in milliseconds. The private UpdateParameters resets it
        /// to 0.02 or 0.1 before each calculation, so the constructor's 0.05 is replaced before it
        /// is ever used there.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        protected int _gclkNumPerRef;

        protected int _refNumPerVs;

        private int _realRefNumPerVs;

        protected int _totalGclkUintNumPerScan;

        private byte _dclkUnitCycle;

        private byte _gclkUnitCycle;

        private int _scanCount;

        private float _fieldPeriod;

        private int _shiftNumPerSubField;

        private float _brightEfficiency;

        private int _blackingTime;

        /// <summary>
        /// Both transfer counts are reset to 3 on every update. Earlier formulas in the calculation
        /// use that 3, and only the last step recomputes _m2TranCntNum.
        /// </summary>
        private int _m1TranCntNum = 3;

        private int _m2TranCntNum = 3;
        /// <summary>
        /// Set to false only by the catch in CaculateAllParameters, and returned by the public
        /// UpdateParameters.
        /// </summary>
        private bool _calcSucceeded = true;

        public int _gclkNumPerScan;

        private ScanBoardProperty _scanBdProperty;

        private ChipICND2153SCaculator _chipCaculator = new ChipICND2153SCaculator();

        /// <summary>
        /// 构造
        /// </summary>
        public ChipICND2153SScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }

        /// <summary>
        /// 每子场移动单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 装载像素的最大个数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units are held back from the subfield budget, so 100 units per subfield
                // allow 97 loaded pixels.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否占空比调整模式
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小占空比
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// Ref组数
        /// </summary>
        /// <returns></returns>
        public int RefGroupNum()
        {
            // Asks the calculator directly instead of reading the stored _refNumPerVs.
            return _chipCaculator.GetRefNumPerVs();
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 场Ref数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// Same as the stored ref count after it is capped at 256 in the calculation.
        /// </summary>
        public int RealRefNumPerVs
        {
            get { return _realRefNumPerVs; }
        }

        /// <summary>
        /// 每场总GCLK单元数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每子场光照周期
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                // Fixed value; it does not depend on the computed timing.
                return 2500;
            }
        }

        /// <summary>
        /// 总光照结果周期
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 亮线光照周期
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns false if the timing calculation threw, but the board property still gets the
        /// gamma value and transfer counts.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty standLedModProp = scanBdProperty.StandardLedModuleProp;

            // Regular boards derive the shift count from geometry, while irregular boards take the
            // value stored on the board.
            if (scanBdProperty.IsIrRegular == false)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(standLedModProp.ModulePixelCols,
                                                            standLedModProp.ModulePixelRows,
                                                            standLedModProp.TotalPointInTable,
                                                            standLedModProp.DataDirectType,
                                                            scanBdProperty.Width,
                                                            scanBdProperty.Height);

                if (standLedModProp.ScreenDriveType == ScreenDriveType.ICND2092)
                {
                    int colorNum = standLedModProp.SerialColorNum;
                    // ICND2092 modules shift each colour serially, so with 3 colours a shift count
                    // of 4096 becomes 12288.
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output splits the shift across two halves using integer
                    // division, so 4097 becomes 2048.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // This must be stored before the overload below, which reads
            // _scanBdProperty.IsOpenClearBlankLine and the chip extension.
            _scanBdProperty = scanBdProperty;

            // RefNumPerVs and GrayDepth are passed by reference, and the calculation also writes
            // them through _scanBdProperty, which is the same object.
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth,
                _scanBdProperty);

            // Runs after the calculation so it reads the chip extension's freshly set RefNumPerVs.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);

            // _m2TranCntNum now holds the value solved at the end of the calculation, while
            // _m1TranCntNum stays at 3.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return _calcSucceeded;
        }

        /// <summary>
        /// For vertical data the modules are counted across the width, otherwise down the height.
        /// For example, a 256 wide cabinet of 64 wide modules with 1024 points each gives 4 × 1024
        /// = 4096.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int shiftNum = 0;

            if (directionType == DataDirectionType.Vertical)
            {
                shiftNum = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftNum = cabinetRealHeight / modHeight;
            }

            return shiftNum * modTotalPointInTable;
        }

        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                // Gray value is refs × GCLK count × 4, clamped to 65535. For example, 100 refs ×
                // 128 × 4 = 51200, while 200 refs gives 102400, which clamps to 65535.
                int refNum = (scanBoardProp.ChipPropey as ChipICND2153SRGBVExtendProperty).RefNumPerVs;
                int gclkNum = (scanBoardProp.ChipPropey as ChipICND2153SRGBVExtendProperty).RedProperty.GclkNum;
                int grayValue = refNum * gclkNum * 4;

                if (grayValue >= 65536)
                {
                    return 65535;
                }
                return grayValue;
            }

            return 65535;
        }

        private void UpdateParameters(
            byte dclkUnitCycle,
            byte gclkUnitCycle,
            int scanCnt,
            float vsFreq,
            int blackTime,
            int partNumPerRef,
            ref int refNumPerVs,
            ref byte grayScale,
            ScanBoardProperty scanBdProperty)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds; 60 Hz gives about 16.667 ms.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // With a single scan the blanking is fixed at 5 and the ref count starts at 1.
            // _refNumPerVs, which backs RefNumPerVs, is assigned only in this branch.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs, partNumPerRef);

            ChipICND2153SRGBVExtendProperty chipLegacyextendProp = _scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty ?? new ChipICND2153SRGBVExtendProperty();
            // Built from the board's own DCLK cycle and GCLK P/M/N values, whereas the calculation
            // uses the chip extension's P/M/N.
            double period = (125.0 / _scanBdProperty.DclkUnitCycle) * ((float)_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));
            // Efficiency = SubField × 4 × refs × scan count × field rate ÷ (period × 1,000,000).
            _brightEfficiency = (float)((chipLegacyextendProp.SubField * 4 * _scanBdProperty.RefNumPerVs * _scanCount * _vsFreq) / (period * 1000000));
        }

        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            _calcSucceeded = true;
            try
            {
                float temp, temp2, temp3, temp4;
                // A fresh default extension is used when the board carries none of this type, so
                // any writes to it below are then lost.
                ChipICND2153SRGBVExtendProperty chipLegacyextendProp = new ChipICND2153SRGBVExtendProperty();

                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICND2153SRGBVExtendProperty)
                {
                    chipLegacyextendProp = (ChipICND2153SRGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                // GCLK cycle is forced equal to the DCLK cycle, whatever value the caller passed.
                _gclkUnitCycle = _dclkUnitCycle;
                // The P ÷ M ÷ N ratio is rounded to 4 decimals before the calculator uses it.
                double gclkPeriod = Math.Round((double)chipLegacyextendProp.GclkFreqP / chipLegacyextendProp.GclkFreqM / chipLegacyextendProp.GclkFreqN, 4);
                _scanBdProperty.GclkNumPerScan = (UInt16)_chipCaculator.GetMaxGCLKNumPerScan(gclkPeriod, chipLegacyextendProp, _scanBdProperty);

                // Usable field time (period minus wait) is turned from ms into µs and scaled by
                // 125, then fixed overheads are removed. At 60 Hz with a 0.1 wait, DCLK 4 and M2
                // 3: 2,070,833 − 116 − 4 − 12 = 2,070,701.
                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                temp2 = ((_scanBdProperty.GclkNumPerScan + _blackingTime) * _scanCount) * _dclkUnitCycle;
                temp3 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);

                // Cycles per ref are (GCLK per scan + blanking) × scans × DCLK plus a transfer
                // term. With 512, 5, 32 and 4 that is 66,176 + 264 = 66,440, and 2,070,701 ÷
                // 66,440 ≈ 31.17, which truncates to 31 refs.
                float rowPeriod = temp / (temp2 + temp3);

                realRefNumPerVsTemp = (int)rowPeriod;

                // Truncated and capped at 256, so 300 becomes 256 while 31 stays 31.
                rowPeriod = _realRefNumPerVs = (int)rowPeriod > 256 ? 256 : (int)rowPeriod;

                _scanBdProperty.RefNumPerVs = _realRefNumPerVs;

                // Above 128 refs, or in insert-frame mode, the chip is given half the count
                // rounded down, so 201 gives 100. Otherwise it gets the full count.
                if (rowPeriod > 128 || chipLegacyextendProp.InsertFrameMode)
                {
                    if (_realRefNumPerVs % 2 == 0)
                    {
                        chipLegacyextendProp.RefNumPerVs = (UInt16)(_realRefNumPerVs / 2);
                    }
                    else
                    {
                        chipLegacyextendProp.RefNumPerVs = (UInt16)((_realRefNumPerVs - 1) / 2);
                    }
                }
                else
                {
                    chipLegacyextendProp.RefNumPerVs = (UInt16)(_realRefNumPerVs);
                }

                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000
                                          - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                temp2 = _dclkUnitCycle + (_m2TranCntNum + 1);
                temp3 = 2 * (_m2TranCntNum + 1);

                // Reverses the ref formula to find GCLK units per scan. With the numbers above:
                // 2,070,701 ÷ 31 − 8 = 66,788.8, then ÷ 32 − 8 ≈ 2,079.15, then ÷ 4 − 5 ≈ 514.8,
                // which truncates to 514.
                _totalGclkUintNumPerScan
                    = (int)(((temp / _scanBdProperty.RefNumPerVs - temp2) / _scanCount - temp3)
                            / _dclkUnitCycle - _blackingTime);

                _scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

                // Same time budget, but with the M1 transfer count in the overhead term.
                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m1TranCntNum + 1));
                temp2 = temp / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;

                // (cycles ÷ DCLK − 50 − 5 × shift units) ÷ (16 × scans), rounded to the nearest
                // integer by Convert.ToInt32.
                _totalUnitNumPerSubField = Convert.ToInt32(temp2 / (16 * _scanCount));

                temp = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle);
                temp2 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanBdProperty.RefNumPerVs * _scanCount;
                temp3 = _scanBdProperty.RefNumPerVs * _dclkUnitCycle;
                temp4 = (2 * _scanCount + 1) * _scanBdProperty.RefNumPerVs + 3;

                // Solves for the M2 transfer count that fits the cycles left after the GCLK and
                // per-ref DCLK costs, then truncates.
                _m2TranCntNum = (int)((temp - temp2 - temp3) / temp4 - 1);

                // Gray depth is looked up by the calculator from the GCLK count per scan set
                // above.
                _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
            }
            catch (Exception)
            {
                // Any values assigned before the failure stay in the fields and on the board
                // property.
                _calcSucceeded = false;
            }
        }
    }
}
