/*
 * Derives FM6363 scan-board timing figures from a ScanBoardProperty and a frame rate, keeps them
 * in fields for the read-only properties, and writes several of them back into that same
 * ScanBoardProperty. The public UpdateParameters works out the shift units per sub-field, stores
 * the board and picks the field wait time. It then calls the private overload, which records the
 * clock settings and runs CaculateAllParameters before asking ChipFM6363Caculator for the gray
 * depth. Values exposed here hold zero or their defaults until UpdateParameters has run, and the
 * three light-time members always return 0.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6363ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// This total and the other protected totals are set only by CaculateAllParameters.
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        public int TotalUnitNumPerSubField
        {
            get { return this._totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units below the last computed total, so it is -3 before any update and
            // negative whenever that total is below 3.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return this._brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        protected int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return this._gclkNumPerRef; }
        }

        protected int _refNumPerVs = 0;
        public int RefNumPerVs
        {
            get { return this._refNumPerVs; }
        }

        protected int _totalGclkUintNumPerScan;

        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0; // unit ms
        private float _vsFreq = 60f;

        private float _usBlackTime = 0f;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0f;
        public static float SUBDIFF = 0.15f;

        private int _blackingTime = 0;
        protected static readonly int BLACKTIME_STATIC = 5;

        private float _fieldWaitTime = 0.1f;     /// ms

        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;

        private ChipFM6363Caculator _chipCaculator = new ChipFM6363Caculator();

        /// <summary>
        /// Reads scanBdProperty and its StandardLedModuleProp before anything else, so both must be
        /// set. The method always returns true and changes scanBdProperty, including RefNumPerVs
        /// and GrayDepth through the ref arguments.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty stdLedModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {

                // Regular boards derive the shift count from the standard module's geometry and
                // the board size, while the else branch takes the board's own ShiftUnitNum
                // unchanged.
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(stdLedModuleProp.ModulePixelCols ,
                                                                            stdLedModuleProp.ModulePixelRows ,
                                                                            stdLedModuleProp.TotalPointInTable,
                                                                            stdLedModuleProp.DataDirectType ,
                                                                            scanBdProperty.Width ,
                                                                            scanBdProperty.Height);

                #region 任意接色箱经过此函数计算后不正确，需要多乘颜色个数
                if (stdLedModuleProp.ScreenDriveType == ScreenDriveType.SerialAnyone)
                {
                    int color = stdLedModuleProp.SerialColorNum;
                    _shiftNumPerSubField = color * _shiftNumPerSubField;
                }
                #endregion
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so an odd count
                    // such as 101 becomes 50.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // The board must be stored before the private overload runs, because
            // CaculateAllParameters and the gray-scale lookup read _scanBdProperty rather than a
            // parameter.
            this._scanBdProperty = scanBdProperty;
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                // A shorter wait enlarges the time budget that every formula in
                // CaculateAllParameters starts from, since each subtracts this wait from the field
                // period.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            UpdateParameters(scanBdProperty.DclkUnitCycle,
                                scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs,ref scanBdProperty.GrayDepth);

            // The int-to-ushort cast keeps only the low 16 bits, so a negative or oversized total
            // does not arrive unchanged.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            // M2 may have been raised by CaculateAllParameters, so the adjusted value is what gets
            // written; M1 stays at 3.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
                                        int scanCnt, float vsFreq, int blackTime, int partNumPerRef,ref int refNumPerVs,ref byte grayScale)
        {
            // Both counts are reset on every call, so an M2 value raised by an earlier update
            // never feeds into this one's formulas.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds; 60 Hz gives about 16.67 ms. This is float division, so
            // a zero rate does not throw here but makes the later formulas infinite.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;

            CaculateAllParameters(ref refNumPerVs);
            // Must follow CaculateAllParameters because it uses the _gclkNumPerRef just computed.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        private void CaculateAllParameters(ref int refNumPerVs)
        {
            int dividAddr = 0;
            int gclkNumPerAddr = 0;
            int disPlayRow = 0;
            
            // Supplies the divider, the GCLK count per address and the display row count for the
            // stored board; these feed the refresh count, GCLK per refresh and brightness
            // efficiency below.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out dividAddr, out gclkNumPerAddr, out disPlayRow);

            // Every formula starts from the same budget: field period minus wait time, times 125
            // and 1000. At 60 Hz with the 0.1 ms wait that is about 2,070,833.
            float numerator = Convert.ToSingle((125f * (_fieldPeriod - this._fieldWaitTime)) * (1000));
            float denominator = (5 * (_shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * _dclkUnitCycle + _dclkUnitCycle + 14 * (_m1TranCntNum + 1) + 14;
            // Step one subtracts fixed overhead, splits the rest across the scan count and 16,
            // then divides by the DCLK cycle. Convert.ToInt32 rounds to nearest even rather than
            // truncating, and it throws OverflowException if a zero scan count or DCLK cycle makes
            // the result infinite.
            float second = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            //第一步，计算M1
            _totalUnitNumPerSubField = Convert.ToInt32((((numerator - denominator) / _scanCount - second) / 16f - (_m1TranCntNum + 1) - 1f) / _dclkUnitCycle);

            //第二步，动态调整M2刷新率

            numerator = (125f * (_fieldPeriod - this._fieldWaitTime)) * (1000);
            // Step two sizes the refresh count without using step one's result. It removes the
            // fixed GCLK-side overhead, then divides by the time one refresh of all scan lines
            // needs, including the divider and blanking units per line.
            denominator = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
            second = (dividAddr + _blackingTime) * _scanCount * _gclkUnitCycle + (_m2TranCntNum + 1 + 1) * 2 * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;

            float refNumPerVsfloat = (numerator - denominator) / (second);
            // The cast truncates toward zero, and the clamp turns any negative result into 0, so a
            // budget smaller than the overhead ends in the zero branch below; the value also goes
            // out through the ref parameter.
            _refNumPerVs = (int)refNumPerVsfloat;
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;

            // With zero refreshes, the GCLK count, efficiency and unit total are cleared to zero
            // rather than kept from the previous call.
            if (0 == _refNumPerVs)
            {
                // In this case the M2 count keeps the 3 set at the start of this update.
                _gclkNumPerRef = 0;
                _brightEfficiency = 0f;
                _totalGclkUintNumPerScan = 0;
            }
            else
            {
                numerator = (125f * (_fieldPeriod - this._fieldWaitTime)) * (1000);
                denominator = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
                // Time left for one refresh after its own overhead; dividing it by the scan count
                // and removing per-line costs and blanking gives the GCLK units per scan, which
                // the int cast truncates.
                second = (numerator - denominator) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1) - 1;


                _totalGclkUintNumPerScan = (int)((second / _scanCount - 2 * (_m2TranCntNum + 1) - 2f) / _gclkUnitCycle - _blackingTime);

                numerator = (125f * (_fieldPeriod - this._fieldWaitTime)) * (1000) - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
                second = (_refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs);
                var third = 4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;

                // Back-solves the M2 count from the budget that the chosen refresh count and GCLK
                // total leave unused, truncated and raised to 3 if smaller, so it never drops
                // below the default.
                _m2TranCntNum = (int)((numerator - second) / third - 2f);
                if (3 > _m2TranCntNum)
                {
                    _m2TranCntNum = 3;
                }

                // For example, 10 refreshes with 64 GCLKs per address give 640, which then decides
                // the gray depth.
                _gclkNumPerRef = _refNumPerVs * gclkNumPerAddr;
                // The share of the field outside the wait time, scaled by display rows over
                // GCLK-plus-blank units per scan; at 60 Hz with a 0.1 ms wait the first factor is
                // about 0.994.
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * disPlayRow / (_totalGclkUintNumPerScan + _blackingTime);
            }
        }

    }
}
