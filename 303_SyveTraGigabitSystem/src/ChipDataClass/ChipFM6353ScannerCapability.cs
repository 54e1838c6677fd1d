/*
 * Works out the FM6353 scan-board timing for one frame and writes the results back into the
 * ScanBoardProperty it is given. The public UpdateParameters derives the shift units per subfield
 * and the field wait time, stores the board, and then calls the private overload. That overload
 * records the clock and scan inputs and runs CaculateAllParameters. The calculation turns the
 * frame period into clock counts (units per subfield, refreshes per VS, GCLK units per scan, GCLK
 * per refresh, the M2 transfer count and brightness efficiency), which are kept in fields that the
 * read-only properties expose until the next call.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6353ScannerCapability : IScanBoardNewCapability
    {
        #region 公用

        #region 变量

        #region<<<xxxInMemory>>>
        protected int _totalUnitNumPerSubField = 0;
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// Reports three fewer than the unit count per subfield, so it reads -3 before any update
        /// has calculated that count.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _totalUnitNumPerSubField - 3;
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

        protected int _totalGclkUintNumPerScan = 0;
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        #endregion

        #region<<<xxxInScanBoard>>>

        /// <summary>
        /// Subfield与Subfield之间的额外时间
        /// </summary>
        public static float SUBDIFF = 0.15f;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60.0f;
        private float _usBlackTime = 0;
        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        protected static readonly int BLACKTIME_STATIC = 5;

        private float _brightEfficiency = 0;
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// This chip reports no minimum OE, and MinimumOE is fixed at 0 to match.
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;
        #endregion

        #region <<<PublicProperty>>>

        /// <summary>
        /// These light-time values are fixed at 0 for this chip.
        /// </summary>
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
        #endregion
        
        #endregion

        #region 方法

        ChipFM6353Caculator _chipCaculator = new ChipFM6353Caculator();
        /// <summary>
        /// Expects scanBdProperty and its StandardLedModuleProp to be present; it always returns
        /// true and writes RefNumPerVs, GrayDepth, TotalGclkUnitNumPerScan and both transfer counts
        /// back into the board.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

            // Regular layouts compute the shift count from module geometry and board size;
            // irregular ones take the count already stored on the board.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                        ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable,
                        ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.IndependentSerial)
                {
                    // Independent-serial modules scale the count by SerialColorNum, so 64 units
                    // with 3 colours become 192.
                    int nBy = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = nBy * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving drops any odd remainder, so 101 becomes 50.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be stored before the private overload runs, because CaculateAllParameters and
            // the gray-scale lookup both read _scanBdProperty.
            _scanBdProperty = scanBdProperty;

            // The wait time is subtracted from the frame period in milliseconds, so clearing blank
            // lines leaves 0.07 ms more of each frame for output.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {//20141127 修改消段问题
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // RefNumPerVs and GrayDepth are passed by ref so the calculation updates the board's
            // values directly.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

            // _m1TranCntNum is always 3 here, while _m2TranCntNum holds either the value
            // recalculated at the end of CaculateAllParameters (at least 3) or 3 if that method
            // returned early.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt,
            float vsFreq, int blackTime, int subFields, ref int refNumPerVs, ref byte grayScale)
        {
            // Both transfer counts are reset to 3 before each calculation, so the timing formulas
            // always start from 3 rather than from the count a previous run derived.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Frame period in milliseconds, for example 16.67 at 60 Hz; a vsFreq of 0 makes it
            // infinite.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;

            CaculateAllParameters(ref refNumPerVs);
            // Gray depth is looked up from _gclkNumPerRef, which keeps its previous value if the
            // calculation returned early.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        private void CaculateAllParameters(ref int refNumPerVs)
        {
            // Scales the usable part of the frame (period minus wait time, in ms) by 125000; at 60
            // Hz with the 0.1 ms wait this gives about 2,070,833.
            float _usFrameWaitTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f);

            float curDataPark = (5 * (_shiftNumPerSubField + 8 + 20)
                                                + 20 + 20 + 8)
                                                * _dclkUnitCycle + _dclkUnitCycle + 14 * (_m1TranCntNum + 1) + 14;
            float curScanTimeOffset = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            // The unit count per subfield computed below uses Convert.ToInt32, which rounds to
            // nearest with halves going to even, unlike the truncating casts further down; a
            // _dclkUnitCycle of 0 makes the quotient infinite, and Convert.ToInt32 then throws an
            // OverflowException.
            int pixels, gclksPerPart, grayValuesPerPix;
            // pixels, gclksPerPart and grayValuesPerPix come from the board's part configuration
            // and feed the per-refresh scan cost, the GCLK count per refresh and the brightness
            // efficiency.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out pixels, out gclksPerPart, out grayValuesPerPix);

            // Calculate the line number per Field.
            _totalUnitNumPerSubField = Convert.ToInt32((((_usFrameWaitTime - curDataPark)
                                                                                / _scanCount - (curScanTimeOffset))
                                                                / 16f - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

            float M2WaitTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float usM2DataPark = 48 * _dclkUnitCycle
                                + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4
                                + 4 * _gclkUnitCycle;
            // Cost of one refresh: pixels plus blanking in GCLK cycles for every scan line, plus
            // per-scan transfer overhead; dividing the usable time by it gives the refresh count.
            float usM2ScanTimeOffset = (pixels + _blackingTime) * _gclkUnitCycle
                            * _scanCount
                            + (_m2TranCntNum + 1 + 1) * 2 * _scanCount + (_m2TranCntNum + 1)
                            + 1 + _gclkUnitCycle;
            float M2Temp = (M2WaitTime - usM2DataPark) / usM2ScanTimeOffset;

            // The cast truncates toward zero and negatives are clamped, so a frame too short for
            // one refresh yields 0 and the method stops, leaving GCLK units, GCLK per refresh, the
            // M2 count and brightness efficiency at their previous values.
            _refNumPerVs = (int)M2Temp;
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            if (_refNumPerVs == 0)
            {
                return;
            }

            M2WaitTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            usM2DataPark = 48 * _dclkUnitCycle
                                + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4
                                + 4 * _gclkUnitCycle;
            // Splits the available time evenly over the refreshes, then removes per-refresh and
            // per-scan overhead to get the GCLK units per scan line after blanking.
            M2Temp = (M2WaitTime - usM2DataPark) / _refNumPerVs;
            M2Temp = M2Temp - _gclkUnitCycle - (_m2TranCntNum + 1) - 1;
            _totalGclkUintNumPerScan = (int)((M2Temp / _scanCount - 2 * (_m2TranCntNum + 1)
                                - 2)
                                / _gclkUnitCycle
                                - _blackingTime);
            _gclkNumPerRef = _refNumPerVs * gclksPerPart;

            M2WaitTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f
                                    - 48 * _dclkUnitCycle
                                    - _gclkUnitCycle - 4 * _gclkUnitCycle;
            M2Temp = _refNumPerVs * (_gclkUnitCycle) + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle
                         * _scanCount * _refNumPerVs;
            float M2TempDVS = (4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount);
            // Spreads the time left after the GCLK work over 4 + refs + 2 × refs × scans transfer
            // slots, subtracts 2, and never lets the count drop below 3.
            _m2TranCntNum = (int)((M2WaitTime - M2Temp) / M2TempDVS - 2);
            if (_m2TranCntNum < 3)
            {
                _m2TranCntNum = 3;
            }

            // Fraction of the frame not spent waiting, times gray values per pixel, over GCLK
            // units per scan including blanking; at 60 Hz with a 0.1 ms wait the first factor is
            // about 0.994.
            _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod
                                        * grayValuesPerPix / (_totalGclkUintNumPerScan + _blackingTime);
        }

        #endregion

        #endregion
    }
}
