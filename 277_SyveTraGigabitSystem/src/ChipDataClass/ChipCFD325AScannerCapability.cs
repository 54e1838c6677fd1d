/*
 * Computes the CFD325A scan board timing limits from a ScanBoardProperty and a vertical sync
 * frequency, then writes the results back into that same property. The public UpdateParameters
 * first works out the shift unit count per subfield, stores the property and picks the field wait
 * time. It then calls the private overload, which sets the field period, scan count and clock
 * cycles and runs CaculateAllParameters. That method fills the unit, refresh, GCLK and brightness
 * fields that the read-only getters expose, and the gray depth is then derived from the GCLK count
 * per refresh. The getters reflect the last call to UpdateParameters.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD325AScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        protected int _totalUnitNumPerSubField;
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        public int MaxLoadedPixels
        {
            // Leaves three units of the subfield unused, so a subfield total of 2019 allows 2016
            // loaded pixels.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }



        protected int _gclkNumPerRef;
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        protected int _refNumPerVs;
        public int RefNumPerVs { get { return _refNumPerVs; } }

        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        public int LightTimePerSubField { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        //CFD325A依赖于传入的vsfreq
        private float _vsFreq = 60f;

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;

        /// <summary>
        /// Milliseconds subtracted from the field period before any timing budget is computed;
        /// UpdateParameters sets it to 0.03 when clear blank line is on and 0.1 otherwise.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        /// <summary>
        /// Both start at 3; CaculateAllParameters resets them to 3 on every run and may raise the
        /// M2 count afterwards.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;



        private int _shiftNumPerSubField;

        protected static readonly int BLACKTIME_STATIC = 5;

        private float _brightEfficiency;
        private int _blackingTime;

        private int _gclkNumPerScan;

        public ChipCFD325AScannerCapability()
        {
        }

        /// <summary>
        /// Always returns true; the computed values come back through the fields and through writes
        /// into scanBdProperty.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            if (!scanBdProperty.IsIrRegular)
            {
                var ledModuleProp = scanBdProperty.StandardLedModuleProp;
                // Regular boards derive the count from the standard module layout and the board
                // size; irregular boards take ShiftUnitNum as given, with no further scaling.
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                ledModuleProp.ModulePixelRows,
                ledModuleProp.TotalPointInTable,
                ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                // The serial drive type multiplies the count by the color line count, so 64 units
                // with 3 lines become 192.
                if (ledModuleProp.ScreenDriveType == ScreenDriveType._50pin_SERIAL_125)
                {
                    int x = ledModuleProp.SerialColorNum; // Number of parallel data input lines
                    _shiftNumPerSubField = x * _shiftNumPerSubField;
                }

                // Integer halving, so 193 units become 96.
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be stored before the private overload runs, because CaculateAllParameters and
            // the gray scale lookup both read this property.
            _scanBdProperty = scanBdProperty;

            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // RefNumPerVs and GrayDepth are passed by ref so the computed refresh count and gray
            // depth land directly in the board property.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);

            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;

            // Only with clear blank line on are the computed transfer counts published; otherwise
            // the property gets the fixed value 3 and the feature flag is cleared.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            return true;
        }

        private ChipCFD325ACaculator _chipCaculator = new ChipCFD325ACaculator();

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
            int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Field period in milliseconds, so 60 Hz gives about 16.67 ms.
            _fieldPeriod = 1000f / vsFreq; //ms
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;

            // A scan count of 1 uses the fixed blanking time of 5 and exactly one refresh per
            // vsync, ignoring the blank time passed in.
            if (_scanCount == 1) // Static brush
            {
                _blackingTime = BLACKTIME_STATIC;

                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
            // Gray depth depends on the GCLK count per refresh, so it can only be looked up after
            // CaculateAllParameters, and it is mirrored into the extended chip property.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);

            (_scanBdProperty.ChipPropey as ChipCFD325ARGBVExtendProperty).GrayDepth = grayScale;
        }

        private ScanBoardProperty _scanBdProperty;

        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Reset first so the M2 maximum found on a previous run does not feed this run's
            // budget formulas.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            int lineBlankingBeginTime = (_scanBdProperty.ChipPropey as ChipCFD325ARGBVExtendProperty).LineBlankingBeginTime;

        //=======================================calculate _totalUnitNumPerSubField===================================================
            float subTotalTime = Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime)) * 1000);
            // Buffer cost of shifting the subfield data in DCLK cycles, plus the M1 transfer
            // overhead.
            float tBufTotalTime = (9 + 4 * (_shiftNumPerSubField + 8 + 20)) * _dclkUnitCycle + _dclkUnitCycle + 10 * (_m1TranCntNum + 1) + 10;
            float tLaTotalTime = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            int partNumPerScanForCalRows, partNumPerRef_4calRows, scanContorPerScan;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty,out partNumPerScanForCalRows, out partNumPerRef_4calRows,out scanContorPerScan);
            _gclkNumPerScan = partNumPerScanForCalRows;

            // The budget minus buffer time is shared across scans, reduced by the latch time,
            // split into 16 parts, reduced by M1+1, then converted to DCLK units and truncated; at
            // 60 Hz, 0.1 ms wait, DCLK 4, 64 shift units and 16 scans this gives
            // (2070833-1562)/16=129329.4, -9, /16=8082.5, -4, /4, so 2019.
            _totalUnitNumPerSubField = (int)((((subTotalTime - tBufTotalTime)
                / _scanCount
                - tLaTotalTime)
                / 16
                - (_m1TranCntNum + 1))
                / _dclkUnitCycle);

            if (_scanCount == 1) // Static brush
            {
                // The static case reserves a further 160 units.
                _totalUnitNumPerSubField -= 160;
            }


        //============================================caculate refnum and gclknum========================
            if (_scanCount == 1) // Static brush
            {
                _refNumPerVs = 1;
            }
            else
            {
                //(125 × (1000 / Hfreq -100)-31XDCLK-GCLK -3*(REF TRAN CNT +1))
                subTotalTime = Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime)) * 1000);
                tBufTotalTime = 31 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                // Time for one refresh: each scan costs its GCLK count plus the blanking
                // adjustment (blanking-17 plus line blanking begin) in GCLK cycles, plus two M2
                // transfers per scan and one final transfer.
                tLaTotalTime = (partNumPerScanForCalRows + (_blackingTime - 17 + lineBlankingBeginTime)) * _scanCount * _gclkUnitCycle
                    + 2 * (_m2TranCntNum + 1) * _scanCount + (_m2TranCntNum + 1) + _gclkUnitCycle;

                //保证扫描数据完全打入
                _refNumPerVs = (int)((subTotalTime - tBufTotalTime) / tLaTotalTime);
                // A budget too small for one refresh is clamped to 0 rather than going negative.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes the GCLK counts and brightness efficiency keep their values from
            // the previous run, and the divisions by _refNumPerVs below are never reached.
            if (_refNumPerVs == 0) return;

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = partNumPerScanForCalRows;
                // 125 / _gclkUnitCycle is float division before the multiply, so e.g. a
                // cycle of 3 gives 41.67.
                _gclkNumPerRef = Convert.ToInt32((125f / _gclkUnitCycle * 1000000f) / _vsFreq);
            }
            else
            {
                //每扫前模块要完成的操作为31×DCLK + GCLK + (3×(Ref Tran Cnt+1)
                //计算GCLK数目
                tBufTotalTime = 31 * _dclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                tLaTotalTime = _gclkUnitCycle + (_m2TranCntNum + 1);
                // Per refresh time, less latch time, is split across scans, the two M2 transfers
                // are removed, and the result is converted to GCLK units minus the blanking
                // adjustment.
                _totalGclkUintNumPerScan = (int)(((((subTotalTime - tBufTotalTime) / _refNumPerVs)
                    - tLaTotalTime) / _scanCount - 2 * (_m2TranCntNum + 1)) /
                    _gclkUnitCycle - (_blackingTime - 17 + lineBlankingBeginTime));

                //计算灰度数
                //每帧的CLK数目
                _gclkNumPerRef = _refNumPerVs * partNumPerRef_4calRows;


                //计算M2 TRAN CNT最大值
                tBufTotalTime = 31 * _dclkUnitCycle + _gclkUnitCycle;
                // Fixed refresh and GCLK time, so the remaining budget can be divided by the
                // number of M2 transfers per field to find the largest count that still fits.
                tLaTotalTime = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + (_blackingTime - 17 +
                    lineBlankingBeginTime)) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float denomintor = 3 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;
                _m2TranCntNum = (int)((subTotalTime - tBufTotalTime - tLaTotalTime) / denomintor - 1);
                // Never goes below the starting value of 3.
                if (_m2TranCntNum < 3) _m2TranCntNum = 3;
            }

            // Share of the field that is not wait time, scaled by the scan counter and divided by
            // the GCLK units per scan including blanking.
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod * scanContorPerScan) /
                (_totalGclkUintNumPerScan + (_blackingTime - 17 + lineBlankingBeginTime));
        }
    }
}
