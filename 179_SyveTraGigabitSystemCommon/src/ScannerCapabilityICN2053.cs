/*
 * Computes timing for ICN2050/ICN2053 and related driver chips on the SUM2030 capability path. The
 * public UpdateParameters first derives the shift units per subfield from the module layout, or
 * takes ShiftUnitNum for irregular boards. It then chooses a field wait time and transfer counts
 * and calls the private overload. That overload sets the clock, scan and blanking fields and runs
 * CaculateAllParameters. CaculateAllParameters works out units per subfield, refreshes per field,
 * gclk units per scan, the M2 transfer count and brightness efficiency. Results return to the
 * property through ref arguments and through assignments at the end of the override.
 */
using System;

using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2030能力集
    /// </summary>
    public class ScannerCapabilityICN2053 : ScannerCapabilitySUM2030
    {

        /// <summary>
        /// refNumPerVs and grayScale are refs to property fields, so the refresh count and gray
        /// depth are written straight back. For ICN2050/ICN2053, gray scale is looked up from one
        /// gclk fewer than the computed count.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
                                                                             int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // A single-scan board whose chip is not among the four listed uses the static blanking
            // constant and exactly one refresh per field; otherwise the caller's blanking time is
            // used.
            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2053) && (chipType != ChipType.Chip_ICN2050) &&
                                      (chipType != ChipType.Chip_VOD5153) && (chipType != ChipType.Chip_ICND2163)))
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);

            //20130624 简化 ICN2053 和 Icn2032 的计算
            if (chipType == ChipType.Chip_ICN2050 || chipType == ChipType.Chip_ICN2053)
            {
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef - 1);
            }
            else
            {
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            }
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledMdPy = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // Shift units come from module geometry and board size. They are multiplied by the
                // serial color count for serial drive and halved with truncation for symmetrical
                // output: 40 units with 3 colors and symmetrical output give 60.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    ledMdPy.ModulePixelCols, ledMdPy.ModulePixelRows,
                    ledMdPy.TotalPointInTable, ledMdPy.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);


                if (ledMdPy.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int serialColorNum = ledMdPy.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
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

            // Clearing blank lines shortens the reserved wait from 0.10 to 0.030 and keeps the
            // current M1/M2 transfer counts; otherwise both counts are reset to 3.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.030f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                _fieldWaitTime = 0.10f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // GCLKRate is passed as the gclk unit cycle, and the ref arguments let the private
            // overload update RefNumPerVs and GrayDepth on the property.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                                                                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                                                                                                    ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The ushort cast keeps only the low 16 bits, so a count above 65535 or below zero
            // wraps.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // Written again after the calculation, because CaculateAllParameters may have
            // recomputed _m2TranCntNum.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Usable field time, the field period minus the wait, scaled by 125000: 60 Hz with a
            // 0.10 wait gives 16.567 * 125000, about 2070833.
            float fieldPeriodNs = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);


            // Overhead that does not depend on the refresh count: five passes of the shift length
            // plus fixed counts in dclk cycles, one more cycle, and a term that grows with the M1
            // transfer count.
            float fiexed = (5 * (_shiftNumPerSubField + 8 + 20) + 20 + 20 + 8) * _dclkUnitCycle
                           + _dclkUnitCycle
                           + 14 * (_m1TranCntNum + 1)
                           + 14;

            float t23ns = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            int totalGclkUnitNumPerRef, gclkNumSend1stPartPerRef, gclkNumPerExt;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out totalGclkUnitNumPerRef, out gclkNumSend1stPartPerRef, out gclkNumPerExt);

            // The overhead is removed, the remainder is split per scan, the per-scan cost is
            // subtracted, and the result is divided by 16 and by the dclk cycle. Convert.ToInt32
            // rounds to nearest, with ties to even, instead of truncating.
            _totalUnitNumPerSubField
                = Convert.ToInt32((((fieldPeriodNs - fiexed) / _scanCount - t23ns) / 16.0f - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);

            // Single-scan boards on chips other than ICN2050/ICN2053 lose 160 units from the
            // subfield budget.
            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2053) && (chipType != ChipType.Chip_ICN2050)))
            {
                _totalUnitNumPerSubField -= 160;
            }


            // Refresh count: usable time minus the start-up term tNs, divided by the cost of one
            // refresh over all scans, then truncated, clamped at zero and written back through the
            // ref. ICND2163 uses 50 instead of 48 dclk cycles in tNs.
            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2053) && (chipType != ChipType.Chip_ICN2050) && (chipType != ChipType.Chip_VOD5153)
                                        && (chipType != ChipType.Chip_ICND2163)))
            {
                _refNumPerVs = 1;
            }
            else
            {
                float poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f;
                float tNs = 48 * _dclkUnitCycle + //TRESH T0
                            _gclkUnitCycle + //TRESH T1
                            4 * (_m2TranCntNum + 1) + 4 +
                            4 * _gclkUnitCycle;

                if (chipType == ChipType.Chip_ICND2163)
                {
                    tNs = 50 * _dclkUnitCycle + //TRESH T0
                            _gclkUnitCycle + //TRESH T1
                            4 * (_m2TranCntNum + 1) + 4 +
                            4 * _gclkUnitCycle;
                }

                float x6ns = (totalGclkUnitNumPerRef + _blackingTime) * _scanCount * _gclkUnitCycle +
                             (_m2TranCntNum + 1 + 1) * 2 * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;


                float y = (poNs - tNs) / x6ns;
                _refNumPerVs = (int)(y);
                _refNumPerVs = Math.Max(0, _refNumPerVs);

                refNumPerVs = _refNumPerVs;

            }

            // If no refresh fits, the gclk counts, the M2 transfer count and the efficiency keep
            // their previous values.
            if (_refNumPerVs == 0)
            {
                return;
            }


            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2053) && (chipType != ChipType.Chip_ICN2050) && (chipType != ChipType.Chip_VOD5153)
                                    && (chipType != ChipType.Chip_ICND2163)))
            {
                _totalGclkUintNumPerScan = totalGclkUnitNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {

                float poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
                float tNs = 48 * _dclkUnitCycle +
                              _gclkUnitCycle +
                              4 * (_m2TranCntNum + 1) + 4 +
                              4 * _gclkUnitCycle;

                if (chipType == ChipType.Chip_ICND2163)
                {
                    tNs = 50 * _dclkUnitCycle +
                                  _gclkUnitCycle +
                                  4 * (_m2TranCntNum + 1) + 4 +
                                  4 * _gclkUnitCycle;
                }

                // Time per refresh left after the start-up term and per-refresh overhead; dividing
                // it by scans and by the gclk cycle, then removing blanking, gives gclk units per
                // scan.
                float x3ns = (poNs - tNs) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1) - 1.0f;

                _totalGclkUintNumPerScan
                    = (int)((x3ns / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

                // Gclk count per refresh is the refresh count times the first-part gclk number
                // from GetGclkInfoByPartNumPerRef.
                _gclkNumPerRef = _refNumPerVs * gclkNumSend1stPartPerRef;

                poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
                if (chipType == ChipType.Chip_ICND2163)
                {
                    poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 50 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
                }

                float x6ns = _refNumPerVs * _gclkUnitCycle + (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle *
                       _scanCount * _refNumPerVs;

                float y = 4 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;
                // The field time left after gclk output is spread over 4 + R + 2RS transfer slots
                // and reduced by 2, with a floor of 3. With R = 10 and S = 16 there are 334 slots.
                _m2TranCntNum = (int)((poNs - x6ns) / y - 2.0f);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

            }

            // Efficiency: the fraction of the field not spent waiting, times gclkNumPerExt,
            // divided by gclk units plus blanking per scan.
            _brightEfficiency = ((_fieldPeriod - _fieldWaitTime) / _fieldPeriod) * gclkNumPerExt / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
