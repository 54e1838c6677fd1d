/*
 * Computes SM16380 scan-board timing for a given frame rate and writes the results back onto the
 * ScanBoardProperty. It works out shift units per sub-field, refreshes per frame, GCLK units per
 * scan, a brightness efficiency and the M2 transfer count. The public UpdateParameters derives the
 * shift-unit count from cabinet and module geometry, or takes it from the property for irregular
 * cabinets. It then stores the property and runs the private overload, which sets clocks and
 * blanking and calls CaculateAllParameters. The private overload reads the stored property, so
 * that field must be set first. Results persist in fields between calls, and ChipSM16380Caculator
 * supplies per-part counts and grey depth.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalGclkUintNumPerScan;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        //three common props
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;

        private int _scanCount = 0;

        //calculated
        private float _fieldPeriod = 0.0f;
        private float _vsFreq = 60.0f;
        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0.0f;
        private int _blackingTime = 0;
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// Frame time kept out of the refresh calculation, in the same millisecond unit as
        /// _fieldPeriod. Every update replaces the constructor value with 0.03 or 0.1, depending on
        /// IsOpenClearBlankLine.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Both transfer counts are reset to 3 at the start of each update. M2 is then recomputed
        /// from the frame time that remains.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;
        private ChipSM16380Caculator _chipCaculator = new ChipSM16380Caculator();

        /// <summary>
        /// Blanking unit count used in place of the board's setting when there is a single scan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        public ChipSM16380ScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return this._totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the per-sub-field total, so before the first update this
                // returns -3.
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return this._brightEfficiency;
            }
        }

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

        public int GclkNumPerRef
        {
            get
            {
                return this._gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return this._refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return this._totalGclkUintNumPerScan;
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
        /// Dereferences StandardLedModuleProp, so it must be set. RefNumPerVs and GrayDepth on the
        /// property are filled through ref arguments, and the unit totals and transfer counts are
        /// copied onto it afterwards. Always returns true.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModProp = scanBdProperty.StandardLedModuleProp;
            if (scanBdProperty.IsIrRegular == false)
            {
                _shiftNumPerSubField = this.CaculateShiftUnitNum(ledModProp.ModulePixelCols,
                    ledModProp.ModulePixelRows,
                    ledModProp.TotalPointInTable,
                    ledModProp.DataDirectType,
                    scanBdProperty.Width,
                    scanBdProperty.Height);

                //手动添加输出方向错误的代码，使得行扫动态刷新率的逆变器能够正常工作
                //以下代码除HM5048之外，均会工作              
                if (ledModProp.ScreenDriveType == ScreenDriveType.Series_Way)
                {
                    int iColor = ledModProp.SerialColorNum;
                    // Serial driving multiplies by the colour count. For example, 512 shift units
                    // with 3 serial colours become 1536, and symmetrical output below halves that
                    // to 768 by integer division.
                    _shiftNumPerSubField = iColor * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;

            this.UpdateParameters(scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);

            scanBdProperty.IsEnableTranCntNum = true;

            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int result = 0;
            // Counts modules along the data direction by integer division and multiplies by the
            // points per module table. A 256-pixel cabinet of 64-column modules gives 4 modules,
            // so with 128 points the result is 512. A partial module is dropped, and a module size
            // of 0 throws DivideByZeroException.
            if (directionType == DataDirectionType.X_Direction)
            {
                result = cabinetRealWidth / modWidth;
            }
            else
            {
                result = cabinetRealHeight / modHeight;
            }
            return result * modTotalPointInTable;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt,
                  float vsFreq, int blackTime, int partNumPerRef,
                  ref int refNumPerVs, ref byte grayScale)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;

            // Frame period in milliseconds, about 16.667 at 60 Hz.
            _fieldPeriod = 1000.0f / vsFreq;

            _vsFreq = vsFreq;

            // A single scan forces the fixed blanking and one refresh per frame, and writes that 1
            // back through the ref argument.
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
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            this.CaculateAllParameters(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                        ref refNumPerVs,
                                        partNumPerRef);

            // Runs last because grey depth is derived from the _gclkNumPerRef that
            // CaculateAllParameters has just computed.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            int totalUnitNumPerSubFieldDividePartNum = 0;
            int gclkNumPerRefDividePartNum = 0;
            int gclkNumBetweenTwoGpPulse = 0;

            // These per-part sub-field units, per-part GCLKs per refresh and the GCLK gap between
            // GP pulses feed the refresh count, the per-scan GCLK count and the efficiency.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out totalUnitNumPerSubFieldDividePartNum,
                                out gclkNumPerRefDividePartNum,out gclkNumBetweenTwoGpPulse);
            
            // Usable frame length minus shift, DCLK, transfer and GCLK overhead. At 60 Hz with a
            // 0.1 wait, 64 shift units, DCLK 2, GCLK 3 and M1 3, this gives 2070833.3 - 202 - 2 -
            // 16 - 30000 = 2040613.3.
            float time1 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (_shiftNumPerSubField + 8 + 20 + 9) * _dclkUnitCycle
                                -_dclkUnitCycle -4 * (_m1TranCntNum+1) - 10000 * _gclkUnitCycle);
            float time2 = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Continuing the example with 16 scans and time2 = 6: (2040613.3 / 16 - 6) / 16 - 4 =
            // 7966.8, and dividing by 2 gives 3983.4. Convert.ToInt32 rounds this to 3983 rather
            // than truncating. A DCLK cycle of 0 yields infinity or NaN, and the conversion throws
            // OverflowException.
            _totalUnitNumPerSubField = Convert.ToInt32(((time1 / _scanCount - time2) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);

            if (_scanCount == 1)
            {
                // A single scan reserves a further 160 units.
                _totalUnitNumPerSubField = _totalUnitNumPerSubField - 160;
            }

            float time1b, time2b;
            //ref num per Vs Pixel.
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Refreshes per frame are how many per-scan blocks of per-part units plus
                // blanking, in GCLK cycles, fit into the frame. With 512 per-part units, blanking
                // 5, GCLK 3, DCLK 2, M2 3 and 16 scans: time1b = 2070785.3 and time2b = 1559. Then
                // 2070785.3 / (1559 * 16 + 7) is about 82.99, which the cast truncates to 82.
                time1b = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle
                    - 3 * (_m2TranCntNum + 1);
                time2b = (totalUnitNumPerSubFieldDividePartNum + _blackingTime) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1);
                float time3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                float time6 = time1b / (time2b * _scanCount + time3);
                _refNumPerVs = (int)time6;
                // The clamp turns an overloaded frame into 0 refreshes instead of a negative
                // count.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes, the per-scan GCLK count, GCLK per refresh and efficiency keep
            // whatever the previous update left, or zero before the first update. The M2 count
            // stays at the reset value of 3.
            if (_refNumPerVs == 0)
            {
            }
            else
            {

                //Caculate others refresh rate depent resault.
                //tgl index per scan
                if (_scanCount == 1)
                {
                    _totalGclkUintNumPerScan = totalUnitNumPerSubFieldDividePartNum;
                    // The division is done in floating point. A GCLK cycle of 3 gives about
                    // 41.67, so the count at 60 Hz is about 694444. A cycle of 0
                    // throws.
                    _gclkNumPerRef = Convert.ToInt32(125.0f / _gclkUnitCycle * 1000000 / _vsFreq);
                }
                else
                {
                    time1b = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle
                        - _blackingTime * _gclkUnitCycle - _gclkUnitCycle
                        - 3 * (_m2TranCntNum + 1);

                    float time3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                    // Spreads the frame time left after one refresh overhead across refreshes and
                    // scans, then subtracts two transfer overheads. Dividing by the GCLK cycle and
                    // removing the blanking gives GCLK units per scan, truncated.
                    float time4 = (time1b / _refNumPerVs - time3) / _scanCount - 2 * (_m2TranCntNum + 1);
                    _totalGclkUintNumPerScan = (int)(time4 / _gclkUnitCycle - _blackingTime);
                    // For example, 82 refreshes of 8192 per-part GCLKs give 671744.
                    _gclkNumPerRef = _refNumPerVs * gclkNumPerRefDividePartNum;
                }

                // The division is in float, so a zero denominator gives infinity or NaN instead of
                // throwing.
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * gclkNumBetweenTwoGpPulse / 
                    (_totalGclkUintNumPerScan + _blackingTime);
                //calculating totoal bank shift. and m2.
                time1b = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle
                                                            - _gclkUnitCycle - _blackingTime * _gclkUnitCycle;

                float time5 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount
                    + _gclkUnitCycle * _refNumPerVs;
                // Divides the frame time left after all refreshes by the transfer slots: 3 fixed,
                // two per scan per refresh, and one per refresh. The result minus 1 is truncated.
                // The public UpdateParameters writes the value to the property again afterwards.
                _m2TranCntNum = (int)((time1b - time5) / (3 + _scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1.0f);

                _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
        }
    }

}
