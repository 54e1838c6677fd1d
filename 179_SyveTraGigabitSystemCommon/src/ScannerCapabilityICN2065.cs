/*
 * Computes timing for ICN2065 boards on the SUM2030 capability path. The public UpdateParameters
 * derives shift units per subfield, picks a field wait time from IsOpenClearBlankLine, and calls a
 * private overload with GCLKRate2055 as the gclk cycle. That overload guards against zero cycles,
 * sets blanking, runs CaculateAllParameters, and derives the gray depth from the gclk count per
 * refresh. The refresh count is taken from the property rather than computed. Gclk units per scan
 * and efficiency finally come from the property's 2055 counters. CaculateGclkFreq is a standalone
 * static helper.
 */
using System;

using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICN2065能力集
    /// </summary>
    public class ScannerCapabilityICN2065 : ScannerCapabilitySUM2030
    {


        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, int gclkUnitCycle, int scanCnt, float vsFreq,
                                                              int blackTime, int partNumPerRef,  ref int refNumPerVs, ref byte grayScale)
        {
            // Zero cycles become 1 so the divisions by the dclk and gclk cycles stay finite.
            if (dclkUnitCycle == 0)
            {
                dclkUnitCycle = 1;
            }
            if (gclkUnitCycle == 0)
            {
                gclkUnitCycle = 1;
            }

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // On a single-scan board, any chip other than ICN2065 uses the static blanking
            // constant.
            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2065)))
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);

            // _gclkNumPerRef keeps its previous value when CaculateAllParameters returned early on
            // a zero refresh count.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledMdPy = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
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

            // Wait reserved per field: 0.050 when clearing blank lines, otherwise 0.100, in the
            // same unit as the field period.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.050f;
            }
            else
            {

                _fieldWaitTime = 0.100f;
            }


            // RefNumPerVs goes in as the refresh count to use, and GrayDepth receives the derived
            // gray scale.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, (int)scanBdProperty.GCLKRate2055, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                                                                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                                                                                                    ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);



            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            return true;
        }

        /// <summary>
        /// 计算2065增加gclk时，输出最大时钟频率
        /// </summary>
        /// <param name="scanBdProperty"></param>
        public static int CaculateGclkFreq(ref ScanBoardProperty scanBdProperty)
        {

            // DclkNumFor2055 * P / (M * N), truncated: 1000 * 3 / (2 * 1) gives 1500.
            int freq = 1;

            // Multiplies by P before dividing by (M x N), so only the final result is truncated.
            freq = (int)((long)scanBdProperty.DclkNumFor2055 * scanBdProperty.GclkFreqP / (scanBdProperty.GclkFreqM * scanBdProperty.GclkFreqN));
            return freq;
        }

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {

            // The refresh count comes from the caller and is not recomputed; a zero count skips
            // the gclk section.
            _refNumPerVs = refNumPerVs;

            float fieldPeriodNs = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);


            // Field time in dclk cycles minus 50 and five shift lengths, later split across 16
            // times the scan count to give units per subfield.
            float poNs = fieldPeriodNs / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;

            int totalGclkUnitNumPerRef, gclkNumSend1stPartPerRef, gclkNumPerExt;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out totalGclkUnitNumPerRef, out gclkNumSend1stPartPerRef, out gclkNumPerExt);

            _totalUnitNumPerSubField
                = Convert.ToInt32(poNs / (16 * _scanCount));

            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICN2065)))
            {
                _totalUnitNumPerSubField -= 160;
            }


            if (_refNumPerVs == 0)
            {
                return;
            }

            if ((_scanCount == 1) && (chipType != ChipType.Chip_ICN2065))
            {
                _totalGclkUintNumPerScan = totalGclkUnitNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                // Usable field time less the start-up term and 4 per scan per refresh, divided by
                // the gclk cycle and the refresh count and truncated, then split per scan less
                // blanking.
                poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f - (50) * _dclkUnitCycle - 4 * _scanCount * _refNumPerVs;

                float y = (int)(poNs / _gclkUnitCycle / _refNumPerVs);

                _totalGclkUintNumPerScan
                    = (int)(y / _scanCount - _blackingTime);

                _gclkNumPerRef = _totalGclkUintNumPerScan;
               
            }


            // Replaces the value just computed, so gclk units per scan always end up equal to
            // DclkNumFor2055.
            _totalGclkUintNumPerScan = _scanBdProperty.DclkNumFor2055;


            // Compares gclk time, GclkNumFor2055 / GCLKRate2055, with dclk time, DclkNumFor2055 *
            // DclkUnitCycle / 125. 1024 gclks at rate 4 against 2000 dclks at cycle 8 give 256 /
            // 128 = 2.
            _brightEfficiency = (float)((1.0 / _scanBdProperty.GCLKRate2055) * _scanBdProperty.GclkNumFor2055) / (float)(_scanBdProperty.DclkNumFor2055 * (1.0 / (125.0 / _scanBdProperty.DclkUnitCycle)));


        }
    }
}
