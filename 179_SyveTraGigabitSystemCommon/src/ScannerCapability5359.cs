/*
 * Computes scan timing for 5359 driver chips, whose clocks are derived from PLL settings in the
 * chip's extended property. The public UpdateParameters sets the shift count and the board
 * reference. The private overload then derives the PLL and GCLK frequencies, stores the clock and
 * scan fields, and runs either CaculateAllParametersNew or the override below. The override
 * combines the PLL frequency with chip fields to get units per sub-field, refreshes per field,
 * GCLKs per refresh and a brightness efficiency. Transfer counts are written to the board after
 * the calculation.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5359 : ScannerCapability5153
    {
        /// <summary>
        /// Holds the board's ReduceHighContrast value from the latest public update.
        /// </summary>
        private int _reduceHighGclkNumX = 0;
        float _pllFeq;
        float _gclkFeq;
        /// <summary>
        /// PllFeq and GclkFeq expose the values the private UpdateParameters last computed;
        /// anything a caller sets here is overwritten on the next update.
        /// </summary>
        public float PllFeq
        {
            get { return _pllFeq; }
            set { _pllFeq = value; }
        }
        public float GclkFeq
        {
            get { return _gclkFeq; }
            set { _gclkFeq = value; }
        }

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
                                     int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
                                     ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            // The as cast yields null for any other chip property type, and the following lines
            // then throw NullReferenceException, so the board must carry a
            // Chip5359RGBExtendProperty.
            Chip5359RGBExtendProperty chipPro = _scanBdProperty.ChipPropey as Chip5359RGBExtendProperty;
            float f = 125f / (_scanBdProperty.DclkUnitCycle*2);
            // Example: DclkUnitCycle 4 gives f = 125 / 8 = 15.625. With M 32, N 1 and Dvi 3, the
            // power is 2^0, so the PLL value is 500, and Gclk 3 then gives a GCLK value of 125.
            _pllFeq = (float)(f * chipPro.M/ (chipPro.N* Math.Pow(2, 3 - chipPro.Dvi)));
            _gclkFeq =_pllFeq/( chipPro.Gclk + 1);
            if (_scanCount == 1)
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Both calculation paths read _pllFeq, so the frequencies above must be set first.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);
            }
            else
            {
                CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            }
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows, module.TotalPointInTable, module.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (module.ScreenDriveType == ScreenDriveType.BT1512)
                {
                    int serialColorNum = module.SerialColorNum;
                    _shiftNumPerSubField *= serialColorNum;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // The private overload reads chip data and IsOpenClearBlankLine through this field, so
            // it is set before that call.
            _scanBdProperty = scanBdProperty;
            _reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;
            
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                             (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                             ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // In clear-blank-line mode the computed counts go to the board; otherwise both are 3
            // and IsEnableTranCntNum is cleared.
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

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanProp)
        {
            Chip5359RGBExtendProperty chipPro = _scanBdProperty.ChipPropey as Chip5359RGBExtendProperty;
            // Uses a fixed 0.1 ms wait. tmp1 is field time in DCLK units, tmp2 is per-scan
            // blanking scaled by the PLL divider ratio, and tmp3 is shift overhead at 9 cycles per
            // unit plus 70.
            float tmp1 = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            float tmp2 = Convert.ToSingle(chipPro.N * Math.Pow(2, 3 - chipPro.Dvi) * (_scanBdProperty.BlankUnitNumPerScan + 1) / chipPro.M * _scanCount);
            float tmp3 = 9 * (_shiftNumPerSubField + 8) + 70;
            int gclkNum, gclkPerRef,Base_gclk;
            // This overload takes the whole board and fills gclkNum, gclkPerRef and Base_gclk from
            // it.
            CommonCaculator.GetGclkInfoByPartNumPerRef(scanProp, out gclkNum, out gclkPerRef, out Base_gclk);

            // Convert.ToInt32 rounds ties to even; for example, 12.5 becomes 12.
            _totalUnitNumPerSubField = Convert.ToInt32((tmp1 - tmp2 - tmp3) / (16 * _scanCount));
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
                // Equals (period − 0.1) × 1000 × _pllFeq; for example, 16.567 × 1000 × 500 ≈
                // 8,283,333 PLL cycles.
                float temp1 = 125 * (_fieldPeriod - 0.1f) * 1000 / (125 / _pllFeq);
                // Per-refresh cost in PLL cycles: blanking + 1, ExcessiveTime + 1 and gclkPerRef ×
                // (Gclk + 1) for each scan.
                float temp2 = (_scanBdProperty.BlankUnitNumPerScan + 1 + (chipPro.ExcessiveTime + 1) + gclkPerRef * (chipPro.Gclk + 1)) * _scanCount;
                float refNum = temp1 / temp2;
                _refNumPerVs = (int)refNum;
                _refNumPerVs = Math.Max(0, _refNumPerVs); //最少为0行
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes, the method returns and the GCLK fields and efficiency keep
            // their earlier values.
            if (_refNumPerVs == 0)
            {
                return;
            }

            //3.计算非基色的GCLK数,为什么是一样的
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkNum;
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float temp1 = 125 * (_fieldPeriod - 0.1f) * 1000 / (125 / _pllFeq);
                float temp2 = (_scanBdProperty.BlankUnitNumPerScan + 1 + chipPro.ExcessiveTime + 1) * _scanCount * _refNumPerVs;

                _totalGclkUintNumPerScan = gclkNum;
                // The cast applies before the division, so integer division follows; for example,
                // 1000.7 becomes 1000, and 1000 / 3 gives 333.
                _gclkNumPerRef =(int)( temp1 - temp2)/_scanCount;
            }

            // Efficiency is the usable frame ratio times Base_gclk over GCLKs plus blanking per
            // scan.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * Base_gclk / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
