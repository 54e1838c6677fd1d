/*
 * Computes timing-based scan parameters for one LED driver chip from a scan board property and a
 * vertical-sync frequency, then writes the results back into that property. The public
 * UpdateParameters first works out the shift units per subfield. It then copies clock cycles, scan
 * count and blanking into fields and calls the private overload. That overload runs
 * CaculateAllParameters and then sets GrayDepth. CaculateAllParameters turns the field period into
 * clock ticks and solves, in order, for units per subfield, refresh count per frame, GCLK units
 * per scan, the M2 transfer count and brightness efficiency. The fields are shared state, so
 * CaculateAllParameters depends on UpdateParameters having filled them first.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2150SScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _lightTimeNum2;
        protected int _dclkUnitCycle;
        protected int _gclkUnitCycle;
        protected int _scanCount;
        protected float _fieldPeriod;
        protected float _usBlackTime;
        protected int _shiftNumPerSubField;
        protected int _maxUnitNumPerScan;
        protected int _maxGclkNumPerRef;
        protected int _blackingTime;
        protected int _maxLoadedPixels;
        protected SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;
        public static float SUBDIFF = 0.15f;
        protected float _vsFreq = 60;
        protected float _fieldWaitTime = 0.1f;
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// Calculator for shift unit counts, GCLK information per refresh and gray depth lookup.
        /// </summary>
        private ChipICND2150SCaculator _chipCaculator = new ChipICND2150SCaculator();




        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Derived from the most recently computed total, for example 1009 units gives 97 fewer
            // than nothing, namely 1006; before any update the field is 0, so this returns -3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// This chip reports no minimum OE, so this and MinimumOE return fixed values.
        /// </summary>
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

        /// <summary>
        /// Returns a fixed zero, as TotalLightCdfResault does.
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 扫描板控制器，刷新所有参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性结构体</param>
        /// <param name="vsFreq">行场频率</param>
        /// <returns>是否刷新成功</returns>
        public bool UpdateParameters(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            Common.LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;

            // Regular boards compute shift units from module columns, rows, point table size, data
            // direction and board size. Irregular boards use the stored ShiftUnitNum as it is.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows,
                   ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType,
                   scanBdProperty.Width, scanBdProperty.Height);

                // For this drive type the count is multiplied by the serial colour count, for
                // example 40 shifts times 3 colours gives 120.
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.ChipICN2065)
                {
                    int serialColorNum = ledModuleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if(scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so 121 becomes
                    // 60.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;
            // Field period in milliseconds, for example 60 Hz gives about 16.667 ms.
            _fieldPeriod = 1000.0F / vsFreq;
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _vsFreq = vsFreq;
            _blackingTime = scanBdProperty.BlankUnitNumPerScan;

            // Wait time in milliseconds taken off each field before the tick budget is computed.
            // Clear-blank-line mode reserves less, which leaves more ticks for display.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // 根据场频拿到 refnumperVs、GclkUNumPerField等值
            UpdateParameters(vsFreq);

            // Publishes the computed values to the caller's property. The ushort cast drops the
            // bits of any GCLK count above 65535.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            _scanBdProperty.RefNumPerVs = _refNumPerVs;

            // M2 may have been raised above 3 by CaculateAllParameters. M1 is always 3 here.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // There is no failure path, so the result is always true.
            return true;
        }

        #endregion

        /// <summary>
        /// 刷新所有参数
        /// </summary>
        /// <param name="vsFreq">行场频</param>
        private void UpdateParameters(float vsFreq)
        {
            // RefNumPerVs is passed by ref, so the computed refresh count is written straight into
            // the property. GrayDepth is then looked up from the _gclkNumPerRef that this call
            // produced.
            CaculateAllParameters(ref _scanBdProperty.RefNumPerVs, _scanBdProperty.SubFields);
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// 计算相关参数
        /// </summary>
        /// <param name="refNumPerVs">refNumPerVs</param>
        /// <param name="partNumPerRef">partNumPerRef</param>
        protected void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // Reset on every call so that an M2 raised by a previous run does not enter the tick
            // formulas below.
            _m1TranCntNum = 3; 
            _m2TranCntNum = 3; 

            // Usable field time as ticks, 125 per microsecond. For example (16.667 - 0.1) ms ×
            // 125000 ≈ 2,070,833.
            float fieldPeriod = System.Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000);

            float subtractor;
            // Fixed per-field data cost. With shift 64, DCLK 4 and M1 3: (5×92+48)×4 + 4 + 56 =
            // 2092 ticks.
            subtractor = ((5 * (_shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * _dclkUnitCycle + _dclkUnitCycle + 14 * (_m1TranCntNum + 1));

            float dividor = _dclkUnitCycle + (_m1TranCntNum + 1);

            int lcdSerial;
            int gclkNumPerRef;
            int trueGrayDepth;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out lcdSerial, out gclkNumPerRef, out trueGrayDepth);


            // The serial count returned by the calculator becomes the property's GCLK count per
            // scan.
            _scanBdProperty.GclkNumPerScan = (ushort)lcdSerial;

            // Continuing the example with 32 scans: (2,068,741/32 - 8)/16 - 5 ≈ 4035.01, divided
            // by 4 is ≈ 1008.75, and Convert.ToInt32 rounds that to 1009.
            _totalUnitNumPerSubField = System.Convert.ToInt32((((fieldPeriod - subtractor) / _scanCount - dividor) / 16f - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

            // Ref与Line部分
            fieldPeriod = 125f * (_fieldPeriod - _fieldWaitTime) * 1000;

            float refFixed = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1);
            float refUnit = (lcdSerial + _blackingTime) * _scanCount * _gclkUnitCycle + (_m2TranCntNum + 1) * 2 * _scanCount + (_m2TranCntNum + 1) + _gclkUnitCycle;
            // Truncating division. With GCLK 2, serial 512, blanking 10 and 32 scans, refUnit is
            // 33670 and refFixed is 210, so (2,070,833 - 210)/33670 ≈ 61.5 gives 61.
            _refNumPerVs = (int)((fieldPeriod - refFixed) / refUnit);
            _refNumPerVs = System.Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            // With zero refreshes the remaining outputs keep their previous values, and M2 stays
            // at 3.
            if (_refNumPerVs == 0)
            {
                return;
            }

            fieldPeriod = 125f * (_fieldPeriod - _fieldWaitTime) * 1000;

            float fixedTicks = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1);
            float extraFixedTicks = 4 + 4 * _gclkUnitCycle;
            float refTicks = (fieldPeriod - (fixedTicks + extraFixedTicks));
            float perRefOverhead = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
            float ticksPerRef = refTicks / _refNumPerVs - perRefOverhead;
            // Ticks per refresh are spread over the scans, M2 overhead is removed, and the result
            // is converted to GCLK units minus blanking. In the example (2,070,611/61 - 7)/32 - 10
            // ≈ 1050.5, then /2 - 10 gives 515.
            _totalGclkUintNumPerScan = (int)((ticksPerRef / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

            // Total GCLKs in a frame: the refresh count times the per-refresh count from the
            // calculator.
            _gclkNumPerRef = _refNumPerVs * gclkNumPerRef;

            float availableTicks = (fieldPeriod - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle);
            float usedTicks = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
            float ticksPerM2Step = 4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;
            // M2 absorbs the leftover ticks. In the example, with 525 GCLK units per scan,
            // (2,070,631 - 2,049,722)/3969 - 1 ≈ 4.27 gives 4.
            _m2TranCntNum = (int)((availableTicks - usedTicks) / ticksPerM2Step - 1);
            if (_m2TranCntNum < 3)//M2TranCntNum至少为3，遵照数据手册
            {
                _m2TranCntNum = 3;
            }

            //系数：直接计算亮度效率
            _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * trueGrayDepth / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
