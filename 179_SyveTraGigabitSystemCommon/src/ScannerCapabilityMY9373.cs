/*
 * Computes MY9373 scan-board timing: shift units per sub-field, refreshes per frame, GCLK units
 * per scan, transfer counts and brightness efficiency. The public UpdateParameters derives the
 * shift count, stores the board in _scanBdProperty and picks the field wait from the
 * clear-blank-line flag. It then runs the private overload, which sets the cycle, scan and
 * blanking fields before CaculateAllParameters9373 does the arithmetic. Results go back onto the
 * same ScanBoardProperty, with refresh count and gray depth passed by ref.
 */
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityMY9373 : ScannerCapability5053
    {
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty screenProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)
            {
                // Regular layouts take the count from module size, table points, data direction
                // and board size; irregular ones use the board's stored count.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(screenProperty.ModulePixelCols, screenProperty.ModulePixelRows,
                                          screenProperty.TotalPointInTable, screenProperty.DataDirectType
                                        , scanBdProperty.Width, scanBdProperty.Height);

                //串行数据流驱动IC
                if (screenProperty.ScreenDriveType == ScreenDriveType.Serial_Input)
                {
                    int serialColorNum = screenProperty.SerialColorNum;
                    // Serial-input drivers scale it by the serial colour number, e.g. 3 × 64 =
                    // 192.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division: an odd count such as 75 becomes 37.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
			/// 记录扫描板属性, 方便传参.
            _scanBdProperty = scanBdProperty;

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                // A shorter wait leaves more of the field in every budget; the transfer counts
                // written here are replaced once the calculation finishes.
                _fieldWaitTime = 0.03f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
       
                _fieldWaitTime = 0.1f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;

            }

            // ChipPropey must be a Chip9373ExtendPropety; otherwise the as-cast gives null and
            // reading GclkMutiRate throws NullReferenceException.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)(scanBdProperty.StandardLedModuleProp.ScanType), vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth,(scanBdProperty.ChipPropey as Chip9373ExtendPropety).GclkMutiRate);

            // The ushort cast keeps only the low 16 bits, so a negative or oversized count wraps.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;


            return true;
        }
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale,bool isgclk)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // Single-scan boards use the fixed blanking of 5 and exactly one refresh per frame;
            // multi-scan boards take blanking from the board.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // 9373的计算方法.
            CaculateAllParameters9373(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            // Gray depth follows from the GCLK total per refresh, which after an early return is
            // the previous call's.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);

        }
        //9373的计算方法
        private void CaculateAllParameters9373(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            // Both counts restart at 3, so the refresh-count formula below always uses 4 for count
            // + 1.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            float con = (float)Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            float extVal = (9 + (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 3 * (_m1TranCntNum + 1) + 3;
            float divisor = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;
            int partNumPerScan, gclkNumPerRef, outputEnableNumPerVs;
            // 获取输出刷新时间.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out partNumPerScan, out gclkNumPerRef, out outputEnableNumPerVs,(_scanBdProperty.ChipPropey as Chip9373ExtendPropety).GclkMutiRate);
            // Convert.ToInt32 rounds; a DCLK cycle of 0 makes the value infinite and the call
            // throws OverflowException.
            _totalUnitNumPerSubField = Convert.ToInt32((((con - extVal) / _scanCount - divisor) / 16.0f - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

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
                float p1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000; //卡片单位时间
                float p2 = 9 * _dclkUnitCycle + _gclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;
                float p3 = (partNumPerScan + _blackingTime - 1) * _scanCount * _gclkUnitCycle;
                float p4 = (2 * (_m2TranCntNum + 1) + 2 + scanBdProperty.MBI515xDhT + scanBdProperty.MBI515xDeltaT) * _scanCount;
                float ff = ((_m2TranCntNum + 1) + 1 + (float)_gclkUnitCycle);
                float p = p4 + ff;
                // Truncated, then floored at 0; a result of 0 ends the calculation early.
                _refNumPerVs = (int)((p1 - p2) / (p3 + p));
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            if (_refNumPerVs == 0)
            {
                return;
            }

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = partNumPerScan;
                // GCLK cycle 4 at 60 Hz: 31,250,000 / 60 ≈ 520,833.3, rounded to 520833.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float p1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float p2 = 9 * _dclkUnitCycle + _gclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;
                float p3 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // With the refresh count fixed, the budget is solved for GCLK units per scan,
                // truncating any fraction.
                _totalGclkUintNumPerScan = (int)((((p1 - p2) / _refNumPerVs - p3) / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

                _gclkNumPerRef = _refNumPerVs * gclkNumPerRef;

                p1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                p2 = 9 * _dclkUnitCycle + _gclkUnitCycle;
                p3 = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float factor0 = (2 + _refNumPerVs + 2 * _refNumPerVs * _scanCount);

                // The time left after the GCLK phases is solved for the second transfer count,
                // kept at 3 or more.
                _m2TranCntNum = (int)((p1 - p2 - p3) / factor0 - 2);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }


            //30Hz, 同时4管需要串联6次
            if ((_scanBdProperty.ChipPropey as Chip9373ExtendPropety).GclkMutiRate)
            {
                // With the GCLK multiplier on, enabled output counts half, so efficiency halves
                // for the same per-scan total.
                _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * outputEnableNumPerVs / 2.0f / (_totalGclkUintNumPerScan + _blackingTime);
            }
            else
            {
                _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * outputEnableNumPerVs / (_totalGclkUintNumPerScan + _blackingTime);
            }
        }
    }
}
