/*
 * Derives scan timing for 5253B driver chips from a scan-board description and a frame rate, and
 * writes the results back into that board object. The public UpdateParameters sets the shift
 * count, the board reference and the per-frame wait time. It then calls the private overload,
 * which stores the clock and scan fields and runs either CaculateAllParametersNew or the override
 * below, depending on IsOpenClearBlankLine. The override works out units per sub-field, refreshes
 * per field, GCLKs per scan, an M2 transfer count and a brightness efficiency, all kept in
 * inherited fields. Afterwards the board receives the GCLK total and the transfer counts.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5253B : ScannerCapability5153
    {    
        /// <summary>
        /// Holds the board's ReduceHighContrast value from the latest public UpdateParameters call.
        /// </summary>
        private int _reduceHighGclkNumX = 0;

        /// <summary>
        /// Must run after _scanBdProperty and _fieldWaitTime are set, because the calculation reads
        /// both. refNumPerVs and grayScale are passed by ref from board fields, so RefNumPerVs and
        /// GrayDepth change in place.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
                                     int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                     ref int refNumPerVs, ref byte grayScale)
        {
            // Frame period in milliseconds; for example, 60 Hz gives 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            // With a single scan, blanking is fixed and one refresh per field is forced before the
            // calculation, which then takes its single-scan branches too.
            if (_scanCount == 1)
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            }

            // Gray depth follows from _gclkNumPerRef as the calculation left it.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                // Example: 64 shift units with BT1512 and SerialColorNum 3 become 192, and
                // symmetrical output halves that to 96. The halving is integer division, so 97
                // would give 48.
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
            // Stored before the calculation runs, because the private overload reads
            // IsOpenClearBlankLine and the low-gray compensation values through this field.
            _scanBdProperty = scanBdProperty;
            _reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // The wait time is taken off the frame period in each timing formula of the
                // calculation, so this mode leaves more of the frame for scanning than the 0.1
                // branch.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f; //N卡控制器WR25需要减小单帧系数为0.1
            }
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                             (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                             ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The (ushort) cast keeps only the low 16 bits, so a total above 65535 or below zero
            // wraps.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;//这两行代码很关键作用等源于注释
            // In clear-blank-line mode the board gets the counts the calculation produced.
            // Otherwise IsEnableTranCntNum is cleared and both counts are written as 3, whatever
            // was computed.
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

        /// <summary>
        /// 计算亮度延迟
        /// </summary>
        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanProp)
        {
            //1.先计算单场的单元数  
            float temp1 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 10000 * _gclkUnitCycle);
            // temp1 is the usable field time scaled by 125000, less 10000 per GCLK cycle. temp2
            // (shift data at 7 cycles per unit plus 16 M1 transfers) and temp3 (per-scan overhead)
            // are taken from it before units per sub-field are divided out.
            float temp2 = (9 + (20 + _shiftNumPerSubField + 8) * 7) * _dclkUnitCycle + _dclkUnitCycle + 16 * (_m1TranCntNum + 1) + 16;
            float temp3 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;
            int gclkNum;
            int gclkPerRef;
            int base_gclk;
            // The explicit casts throw InvalidCastException unless ChipPropey is a
            // Chip5253BRGBExtendPropety. Its double-refresh and GCLK-multiplier flags select
            // gclkNum, gclkPerRef and base_gclk.
            CommonCaculator.Get5253GclkInfoByPartNumPerRef(scanProp.StandardLedModuleProp.DriverChipType, scanProp.SubFields, 0, (((Chip5253BRGBExtendPropety)scanProp.ChipPropey).EnDoubleRefresh), ((Chip5253BRGBExtendPropety)scanProp.ChipPropey).EnGCLKMutiRate, false, out gclkNum, out gclkPerRef, out base_gclk);
            // The (int) cast truncates toward zero, so a fractional unit is dropped. A single scan
            // then loses another 160 units.
            _totalUnitNumPerSubField = (int)(((((temp1 - temp2) / _scanCount - temp3) / 16) - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            //2.计算场参数    
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                float fMultiple = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float partPeriod = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m1TranCntNum + 1) + 3;
                // Cost of one refresh: each scan spends gclkNum plus blanking minus one GCLK
                // cycles, plus M2 transfer and low-gray compensation terms. Each refresh adds one
                // GCLK cycle and one M2 transfer on top.
                float gclkNumPerRef = ((gclkNum + _blackingTime - 1) * _gclkUnitCycle + (2 * (_m2TranCntNum + 1) + 2 + _scanBdProperty.LowAshCompensationOne + _scanBdProperty.LowAshCompensationOne5253 + _scanBdProperty.LowAshCompensationTwo5253)) * _scanCount + _gclkUnitCycle + (_m2TranCntNum + 1) + 1;

                // refNum is how many refreshes fit in the field. For example, about 2,070,000
                // available over 40,000 per refresh gives 51.8, truncated to 51. A negative result
                // truncates and is then clamped to 0.
                float refNum = (fMultiple - partPeriod) / gclkNumPerRef;
                _refNumPerVs = (int)refNum;
                _refNumPerVs = Math.Max(0, _refNumPerVs); //最少为0行
                refNumPerVs = _refNumPerVs;
            }

            // When no refresh fits, the method stops here, and the GCLK totals, _gclkNumPerRef and
            // _brightEfficiency keep their earlier values.
            if (_refNumPerVs == 0)
            {
                return;
            }

            //3.计算非基色的GCLK数,为什么是一样的
            if (_scanCount == 1)
            {
                // A single scan uses the chip's GCLK count directly. Continuing the 31.25 example
                // at 60 Hz, 31.25 × 1000000 / 60 gives 520833.
                _totalGclkUintNumPerScan = gclkNum;
                // 125.0 / _gclkUnitCycle keeps the fraction, e.g. 125.0/4 gives 31.25.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {               
                float fMultiple1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float partPeriod1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3;
                float gclkNumPerRef1 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // Shares the field time among the refreshes and scans found above, and removes
                // transfer and blanking terms to leave GCLK cycles per scan.
                _totalGclkUintNumPerScan = (int)((((fMultiple1 - partPeriod1) / _refNumPerVs - gclkNumPerRef1) / _scanCount - 2 * (_m2TranCntNum + 1) - 2) / _gclkUnitCycle - _blackingTime);

                // Scales the per-refresh GCLK count by the refresh number;
                // GetGrayScaleByGclkNumPerRef later turns this into the gray depth.
                _gclkNumPerRef = _refNumPerVs * gclkPerRef;

                partPeriod1 = 9 * _dclkUnitCycle + _gclkUnitCycle + _refNumPerVs * _gclkUnitCycle;
                gclkNumPerRef1 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float m2Tran = refNumPerVs + 3 + 2 * _scanCount * _refNumPerVs;
                // Whatever field time the GCLK and refresh terms leave is shared out as M2
                // transfer cycles, with a floor of 3. This method does not reset _m2TranCntNum, so
                // the next run's refresh estimate starts from this value.
                _m2TranCntNum = (int)((fMultiple1 - partPeriod1 - gclkNumPerRef1) / m2Tran - 2);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }

            // Example: a 16.667 ms period gives a ratio of 0.994. With base_gclk 256 and 250 GCLKs
            // plus 6 blanking, that yields 0.994 × 256 / 256 ≈ 0.994.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * base_gclk / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
