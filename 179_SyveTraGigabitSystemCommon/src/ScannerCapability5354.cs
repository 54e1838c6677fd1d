/*
 * Computes scan timing for 5354 driver chips from a scan-board description and a frame rate, and
 * stores the results in that board. The public UpdateParameters fills the shift count, the board
 * reference and the wait time. The private overload then sets the clock and scan fields and
 * chooses CaculateAllParametersNew when IsOpenClearBlankLine is on, or the override below
 * otherwise. The override restarts both transfer counts at 3 and works out units per sub-field,
 * refreshes per field, GCLKs per scan, a new M2 count and a brightness efficiency. The GCLK total
 * and the counts are copied to the board afterwards.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5354 : ScannerCapability5153
    {
        /// <summary>
        /// Reads _scanBdProperty and _fieldWaitTime, so the public method sets both first. The ref
        /// parameters are the board's RefNumPerVs and GrayDepth fields, written in place.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
                                     int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                     ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            // A single scan takes fixed blanking and one refresh per field before either
            // calculation runs.
            if (_scanCount == 1)
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Clear-blank-line mode uses CaculateAllParametersNew instead of the override below;
            // both leave their results in the same inherited fields.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            }

            // Gray depth comes from _gclkNumPerRef as whichever calculation ran left it.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // Example: 64 units with BT1512 and SerialColorNum 3 give 192, and symmetrical
                // output gives 96. The integer halving turns an odd 97 into 48.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows, module.TotalPointInTable, module.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (module.ScreenDriveType == ScreenDriveType.BT1512)
                {
                    int serialColorNum = module.SerialColorNum;
                    _shiftNumPerSubField *= serialColorNum;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;//如果开启对称模式，则同SPIN送2个芯片对应的数据
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must come before the private overload, which reads IsOpenClearBlankLine and chip
            // data through this field.
            _scanBdProperty = scanBdProperty;

            // The counts written here come from the previous run, and the writes after the
            // calculation replace them. IsEnableTranCntNum is true in both branches.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                // This shorter wait leaves more field time in every formula that subtracts
                // _fieldWaitTime from the frame period.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                _fieldWaitTime = 0.1f; //N卡控制器WR25需要减小单帧系数为0.1
            }

            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                             (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                             ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The value is cast to ushort, so anything outside 0 to 65535 wraps to its low 16
            // bits.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;//这两行代码很关键作用等源于注释
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        /// <summary>
        /// 计算亮度延迟
        /// </summary>
        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            // Both counts restart at 3, so refresh and unit estimates do not depend on an M2 count
            // left by an earlier run.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            float temp1 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 10000 * _gclkUnitCycle);
            // Example: 96 shift units, DCLK cycle 4 and M1 count 3 give (9 + 124 × 4) × 4 + 4 + 40
            // + 10 = 2074.
            float temp2 = (9 + (20 + _shiftNumPerSubField + 8) * 4) * _dclkUnitCycle + _dclkUnitCycle + 10 * (_m1TranCntNum + 1) + 10;
            float temp3 = _dclkUnitCycle + (_m1TranCntNum + 1);
            int gclkNum, gclkPerRef;
            int base_gclk;
            bool EnableGCLKMutiplier = false;
            // The multiplier is enabled only for a Chip5354RGBVExtendPropey with
            // EnableGCLKMutiplier set; any other type or null keeps it false.
            if (scanBdProperty.ChipPropey is Chip5354RGBVExtendPropey)
            {
                if ((scanBdProperty.ChipPropey as Chip5354RGBVExtendPropey).EnableGCLKMutiplier)
                {
                    EnableGCLKMutiplier = true;
                }
            }
            // Supplies gclkNum, gclkPerRef and base_gclk, which drive the refresh estimate, the
            // GCLK totals and the efficiency.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, EnableGCLKMutiplier, true, out gclkNum, out gclkPerRef, out base_gclk);
            // Rounds to nearest with ties to even, so 12.5 becomes 12 and 12.6 becomes 13; a
            // single scan then loses 160 units.
            _totalUnitNumPerSubField = Convert.ToInt32((((temp1 - temp2) / _scanCount - temp3) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);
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
                float fMultiple = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float partPeriod = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3;
                // Per-refresh cost is the scan cost, including MBI515xDhT and both low-gray
                // compensations, times the scan count, plus one GCLK cycle and one M2 transfer.
                float gclkNumPerRef = ((gclkNum + _blackingTime - 1) * _gclkUnitCycle + (2 * (_m2TranCntNum + 1) + 2+ scanBdProperty.MBI515xDhT + scanBdProperty.LowAshCompensationOne + scanBdProperty.LowAshCompensationTwo)) * _scanCount + _gclkUnitCycle + (_m2TranCntNum + 1) + 1;

                float refNum = (fMultiple - partPeriod) / gclkNumPerRef;
                // Truncation drops the fraction, so 51.8 becomes 51. A negative quotient would
                // give a negative count, which is clamped to 0.
                _refNumPerVs = (int)refNum;
                _refNumPerVs = Math.Max(0, _refNumPerVs); //最少为0行
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes nothing further is computed, so the GCLK totals, _gclkNumPerRef
            // and _brightEfficiency keep their previous values.
            if (_refNumPerVs == 0)
            {
                return;
            }

            //3.计算非基色的GCLK数,为什么是一样的
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkNum;
                // Example: GCLK cycle 4 and 60 Hz give 125.0 / 4 × 1000000 / 60, which rounds to
                // 520833.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float fMultiple1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float partPeriod1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3;
                float gclkNumPerRef1 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                float tmp = (fMultiple1 - partPeriod1) / refNumPerVs - gclkNumPerRef1;
                tmp /= _scanCount;
                // Field time is shared among refreshes and scans, and transfer and blanking terms
                // are removed, leaving the GCLK cycles per scan.
                _totalGclkUintNumPerScan = (int)((tmp - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

                _gclkNumPerRef = _refNumPerVs * gclkPerRef;

                partPeriod1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + refNumPerVs * _gclkUnitCycle;
                gclkNumPerRef1 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * refNumPerVs;
                float m2Tran = 3 + refNumPerVs + 2 * _scanCount * refNumPerVs;
                // Leftover field time after GCLK and refresh costs becomes the M2 transfer count,
                // never below 3.
                _m2TranCntNum = (int)((fMultiple1 - partPeriod1 - gclkNumPerRef1) / m2Tran - 2);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }

            // Example: a 16.667 ms period and base_gclk equal to GCLKs plus blanking give about
            // 0.994.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * base_gclk / (_totalGclkUintNumPerScan + _blackingTime);

        }
    }
}
