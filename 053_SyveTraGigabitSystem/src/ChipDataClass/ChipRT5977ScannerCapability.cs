/*
 * Computes the frame timing limits for this chip: shift units per subfield, refreshes per frame,
 * GCLK units per scan, brightness efficiency and the second transfer count. The public
 * UpdateParameters derives the shift count from the layout, stores the property, and calls the
 * private overload, which sets cycles and the field period before CaculateAllParameters. Results
 * are kept in fields and also written back into the same ScanBoardProperty (RefNumPerVs,
 * GclkNumPerScan, TotalGclkUnitNumPerScan, M1TranCntNum, M2TranCntNum). Getters therefore only
 * hold meaningful values after an update, and several return constants.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5977ScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipRT5977Caculator _chipCaculator = new ChipRT5977Caculator();
        public static readonly float SUBDIFF = 0.15f;
        /// <summary>
        /// The blanking count used instead of the board value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalUnitNumPerSubField = 0;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private int _shiftNumPerSubField = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        /// <summary>
        /// Time in milliseconds taken off the field period: 0.1 by default, or 0.03 when clearing
        /// of blank lines is switched on.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// Three units below the computed subfield capacity.
        /// </summary>
        public int MaxLoadedPixels
        {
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

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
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

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Both transfer counts return to 3 on every call, so an m2 value recomputed last time
            // does not carry into the new timing.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            LEDModuleProperty modeProp = scanBdProp.StandardLedModuleProp;
            // For a regular layout the shift count is modules along the data direction times
            // points; HD_A multiplies it by the serial colours and symmetric output halves it
            // using integer division. For an irregular layout the property's ShiftUnitNum is used
            // as it stands.
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(modeProp.ModulePixelCols, modeProp.ModulePixelRows, modeProp.TotalPointInTable,
                                                                           modeProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (modeProp.ScreenDriveType == ScreenDriveType.HD_A)
                {
                    int serialColorNum = modeProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // The property must be stored before the overload runs, because both the overload and
            // CaculateAllParameters read and write _scanBdProperty.
            _scanBdProperty = scanBdProp;
            _fieldWaitTime = _scanBdProperty.IsOpenClearBlankLine ? 0.03f : 0.1f;
            UpdateParameters(scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.DclkUnitCycle, scanBdProp.GCLKRate, (int)scanBdProp.StandardLedModuleProp.ScanType,
                             vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);

            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            // The m2 count copied here is the value CaculateAllParameters may have raised above 3.
            scanBdProp.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        //根据算法计算出参数
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
                                      int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = scanCnt;
            // The field period is in milliseconds, so 60 Hz gives about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _m2TranCntNum = 3;

            // A scan count of 1 forces the fixed blanking and a single refresh, both in this
            // object and in the caller's ref value.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                _refNumPerVs = refNumPerVs = 1;

            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
        }

        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Capacity calculation, for example at 60 Hz with wait 0.1, 256 shift units, dclk 10,
            // m1 3 and scan 16: TotalTime is 2,045,833, ShiftTime is 5356 and LATTime is 14. That
            // gives ((2,040,477 / 16 − 14) / 16 − 4) / 10 ≈ 796.6, truncated to 796.
            float TotalTime = 125f * (_fieldPeriod - _fieldWaitTime * 3f) * 1000f;
            float ShiftTime = (5 + 2 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_m1TranCntNum + 1);
            float LATTime = _dclkUnitCycle + (_m1TranCntNum + 1);
            _totalUnitNumPerSubField = (int)((((TotalTime - ShiftTime) / _scanCount - LATTime) / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            // The GCLK count comes from the chip extension registers and is stored on the property
            // before the refresh count depends on it.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Refreshes are the usable time divided by the time one refresh takes, truncated
                // and floored at 0. For example, with GCLK 39, 38 GCLKs and blanking 7, 2,065,448
                // / (1763 × 16 + 43) ≈ 73.1, which gives 73.
                double fromTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - (5 + 2 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle - _gclkUnitCycle - 4 * (_m2TranCntNum + 1);
                double watiTime = (gclkNumPerScan + _blackingTime) * (double)(_gclkUnitCycle) + 2 * (_m2TranCntNum + 1);
                double latDly = _gclkUnitCycle + (_m2TranCntNum + 1);
                double tempResult = fromTime / (watiTime * _scanCount + latDly);
                _refNumPerVs = (int)tempResult;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                _scanBdProperty.RefNumPerVs = _refNumPerVs;
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes the GCLK total and efficiency are cleared;
            // returning here also avoids dividing by zero below.
            if (_refNumPerVs == 0)
            {
                _totalGclkUintNumPerScan = 0;
                _brightEfficiency = 0;
                return;
            }

            // With several scans the time per refresh is spread across the scans. Continuing the
            // example, ((2,065,448 / 73 − 43) / 16 − 8) / 39 − 7 ≈ 38.07, which gives 38.
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkNumPerScan;
            }
            else
            {
                double fromTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - (5 + 2 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle - _gclkUnitCycle - 4 * (_m2TranCntNum + 1);
                double afterLatTime = _gclkUnitCycle + (_m2TranCntNum + 1);
                _totalGclkUintNumPerScan = (int)(((fromTime / _refNumPerVs - afterLatTime) / _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime);
            }

            // Efficiency is the usable share of the field times lit GCLKs over total units plus
            // blanking; for the example, 0.994 × 38 / 45 ≈ 0.839.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * gclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime);

            // With several scans, m2 is recomputed from the time left over after the GCLK units,
            // and is never allowed below 3.
            if (_scanCount != 1)
            {
                //重新计算m2
                double calTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f -
                                 (5 + 2 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle -
                                 (4 + _refNumPerVs) * _gclkUnitCycle;
                double tempt = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs +
                               _gclkUnitCycle * _refNumPerVs;
                double tempb = 2 * _scanCount * _refNumPerVs + _refNumPerVs + 4;
                _m2TranCntNum = (int)((calTime - tempt) / tempb - 1);
                if (_m2TranCntNum < 3)
                    _m2TranCntNum = 3;
            }
        }
    }
}
