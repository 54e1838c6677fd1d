/*
 * Works out the CS2033 scan board timing from a ScanBoardProperty and a frame rate: data units per
 * subfield, gray-clock units per scan, refreshes per frame, the M2 transfer count and a brightness
 * efficiency. The public UpdateParameters first finds the shift count, stores the property and
 * picks the field wait time. It then calls the private overload, which sets the clock and scan
 * fields and runs CaculateAllParameters, and finally copies the results back into the property.
 * The methods pass inputs and results through instance fields, so they must run in that order, and
 * the getters only report what the last update computed.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCS2033ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        protected int _totalUnitNumPerSubField = 0;     //行数据单元数
        protected int _totalGclkUintNumPerScan = 0;     //行消隐单元数
        protected int _gclkNumPerRef = 0;               //每屏刷新消隐单元数
        protected int _refNumPerVs = 0;                 //刷新次数， 刷新周期
        /// <summary>
        /// Blanking units used instead of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;       //行移位数, 对扫描卡来说实际就是行数据单元数
        private int _maxUnitNumPerScan = 0;
        private int _maxGclkNumPerRef = 0;
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;                              //行消隐单元时间
        private float _fieldWaitTime = 0.1f;								//场等待时间
        private int _gclkNumPerScan = 0;
        /// <summary>
        /// Both transfer counts start at 3 and are reset to 3 at the start of every calculation.
        /// Only M2 can then rise above 3.
        /// </summary>
        private int _m1TranCntNum = 3;
		private int _m2TranCntNum = 3;
		private ScanBoardProperty _scanBdProperty = null;
		private ChipCS2033Caculator _chipCaculator = new ChipCS2033Caculator();

        public ChipCS2033ScannerCapability()
        {

        }

        #region IScanBoardNewCapability 成员

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units fewer than the total; for example, 4040 units allow 4037 pixels.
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

        /// <summary>
        /// 根据优化调整的晒度，老化调整扫描板数据
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // A regular layout derives the shift count from the module geometry, while an
            // irregular one takes the count stored on the board.
            if (scanBdProperty.IsIrRegular == false)
            {
                LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType._1_and_1)
                {
                    //1:1下计算方法相同，但实际物理列要乘以串行颜色数
                    int seriColorNum = ledModuleProp.SerialColorNum;
                    // For example, 64 shift units with 3 serial colors become 192.
                    _shiftNumPerSubField = seriColorNum * _shiftNumPerSubField;
                }
                //对称输出模式时，移位数要减半
                if (scanBdProperty.IsSymmetricalOutputMode == true)
                {
                    // Integer halving rounds down, so 193 becomes 96.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Stored before the private overload runs, because the calculator calls inside it read
            // _scanBdProperty.
            _scanBdProperty = scanBdProperty;
            //场等待时间
            if (scanBdProperty.IsOpenClearBlankLine == true)
            {
                // The wait is subtracted from the field period in milliseconds, so the shorter
                // wait leaves more clock time in each frame.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
			
            // RefNumPerVs and GrayDepth are passed by reference, so the overload writes the
            // refresh count and gray depth straight into the property. SubFields is passed in as
            // partNumPerRef.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, 
				scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, 
				vsFreq, scanBdProperty.BlankUnitNumPerScan, 
				scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The ushort casts keep only the low 16 bits, so a negative count or one above 65535
            // wraps around instead of failing.
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;

            // The computed transfer counts are enabled and copied only when clear-blank-line is
            // on; otherwise both are fixed at 3.
            if (scanBdProperty.IsOpenClearBlankLine == true)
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

        #endregion

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle,
			byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
			int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // The field period is in milliseconds; for example, 60 Hz gives 16.67. The division is
            // done in float, so a vsFreq of 0 gives infinity rather than an exception.
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;

            //静态扫描时行消隐为5
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                // A static scan has exactly one refresh per frame, written both to the field and
                // to the caller's ref.
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
			// Skipped when the refresh count came out 0. In that case the early return has left
			// the gray clock count from the earlier call, so the gray depth keeps its value.
			if (_refNumPerVs != 0)
			{
				grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
			}
        }

        private void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // Converts the field time left after the wait into clock ticks. For example, 60 Hz
            // with a 0.1 wait gives 125 × 16.567 × 1000 ≈ 2,070,833.
            float fieldDclkTotalTime = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);

            // Fixed frame overhead for data shifting. For example, 64 shift units with a data
            // clock cycle of 2 give (9 + 4 × 92) × 2 + 2 + 40 + 10 = 806.
            float frameTime1 = (9 + 4 * (_shiftNumPerSubField + 8 + 20)) * _dclkUnitCycle +
                _dclkUnitCycle + 10 * (_m1TranCntNum + 1) + 10;
            float subFieldTime1 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            int gclkNumPerScanTmp;
            int gclkNumTmp;
            int partTmp;
            // The calculator reads the stored board property and returns the gray clocks per scan,
            // a per-refresh gray clock count and a part count.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty,
                out gclkNumPerScanTmp, out gclkNumTmp, out partTmp);
            // The unit count that follows splits the ticks left after frameTime1 over the scans,
            // subtracts the subfield overhead, divides by 16 and then by the data clock cycle,
            // truncating. For example, 2,070,833 ticks, 806 overhead, 16 scans and cycle 2 give
            // 4040 units.
            _gclkNumPerScan = gclkNumPerScanTmp;

            //单元时长
            _totalUnitNumPerSubField = (int)((((fieldDclkTotalTime - frameTime1) / _scanCount - subFieldTime1) / 16 - (_m1TranCntNum + 1) - 1)
                / _dclkUnitCycle);

            if (_scanCount == 1)
            {
                // A static scan gives up a further 160 units from this result.
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                fieldDclkTotalTime = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);

                float frameTime2 = 31 * _dclkUnitCycle + _gclkUnitCycle + 8 * (_m2TranCntNum + 1) + 8 + 16 * _dclkUnitCycle;
                float subFieldTime2 = (gclkNumPerScanTmp + _blackingTime) * _scanCount * _gclkUnitCycle + 2 * (_m2TranCntNum + 1 + 1) * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;

                // Refreshes per frame are the ticks left after frame overhead divided by the ticks
                // one refresh needs, truncated. For example, with cycles of 2, 512 gray clocks per
                // scan, 20 blanking units and 16 scans, (2,070,833 − 136) / 17,191 gives 120.
                _refNumPerVs = (int)((fieldDclkTotalTime - frameTime2) / subFieldTime2);
                // When the overhead exceeds the field time, the count is clamped to 0 rather than
                // going negative.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With no refreshes, the method stops here. This avoids the division by _refNumPerVs
            // below, and the per-scan gray clocks, gray clocks per refresh and brightness
            // efficiency keep the values from the previous call.
            if (_refNumPerVs == 0)
            {
                return;
            }

            if (_scanCount == 1)
            {
                // In a static scan, the gray-clock units per scan are taken directly from the
                // calculator's per-scan count.
                _totalGclkUintNumPerScan = gclkNumPerScanTmp;
                // 125f / _gclkUnitCycle is floating-point division, so the clock factor keeps its
                // fraction before scaling; for example a cycle of 3 gives 41.67.
                _gclkNumPerRef = Convert.ToInt32(125f / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float frameTime2 = 31 * _dclkUnitCycle + _gclkUnitCycle + 8 * (_m2TranCntNum + 1) + 8 + 16 * _gclkUnitCycle;
                float subFieldTime2 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // Splits the remaining ticks over refreshes and scans, then removes per-scan
                // overhead and blanking. With the same example, ((2,070,697 / 120 − 7) / 16 − 10)
                // / 2 − 20 gives 514.
                _totalGclkUintNumPerScan = (int)(((((fieldDclkTotalTime - frameTime2) / _refNumPerVs - subFieldTime2) / _scanCount
                    - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle) - _blackingTime);
                // Gray clocks per frame are the refresh count times the calculator's per-refresh
                // gray clocks.
                _gclkNumPerRef = _refNumPerVs * gclkNumTmp;

                frameTime2 = 31 * _dclkUnitCycle + _gclkUnitCycle + 16 * _gclkUnitCycle;
                subFieldTime2 = (_refNumPerVs) * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) *
                    _gclkUnitCycle * _scanCount * _refNumPerVs;
                float caculateNumPerRef = (8 + _refNumPerVs + 2 * _refNumPerVs * _scanCount);
                // Spreads the ticks left over after all refreshes across the per-refresh transfer
                // slots. In the example, (2,070,833 − 96 − 2,050,800) / 3968 − 2 is about 3.
                _m2TranCntNum = (int)((fieldDclkTotalTime - frameTime2 - subFieldTime2) / caculateNumPerRef - 2);
                // M2 never falls below its starting value of 3.
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }

            // This always uses 0.1 ms rather than _fieldWaitTime. For example, at 60 Hz with a
            // part count of 512 and 514 + 20 units, 16.567 / 16.667 × 512 / 534 ≈ 0.953.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod
                * partTmp /
                    (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
