/*
 * Replaces the SUM2030 four-argument calculation of sub-field units, refreshes per frame, GCLK
 * units per scan and transfer counts, using its own constants and a 0.05 ms field wait. The base
 * class reaches this override only through CaculateAllParametersNew, that is when the board's
 * clear-blank-line flag is on; otherwise the base three-argument calculation runs. The chip's GCLK
 * table is read with the multiplier flag on.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单串口双动态MY9266属于多余扫描板类型， 能支持单扫
    /// </summary>
    public class ScannerCapabilityMY9266 : ScannerCapabilitySUM2030
    {
        public ScannerCapabilityMY9266()
        {
            _fieldWaitTime = 0.05f;
        }

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            // Time budget for one field: about 2,077,083 at 60 Hz.
            float con = (float)Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
            float dividend = con / _dclkUnitCycle - (17 * _scanCount) - 40.0f;

            //单扫描或多扫描都得计算
            int partNumPerVs, outputEnablePerRef, outputEnablePerVs;
            bool isGclkMulti = true;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, isGclkMulti, true, out partNumPerVs, out outputEnablePerRef, out outputEnablePerVs);

            // Convert.ToInt32 rounds: 60 Hz, DCLK 2 and 16 scans give 1,038,230 / 257 − 27 ≈
            // 4012.8, stored as 4013.
            _totalUnitNumPerSubField = Convert.ToInt32(dividend / (16 * _scanCount + 1) - 27);

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            //最大级联数
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            if (_scanCount == 1)
            {
                // Only the field is set here; the caller's refNumPerVs keeps the value it came in
                // with.
                _refNumPerVs = 1;
            }
            else
            {
                float con0 = 125 * (_fieldPeriod - 0.02f) * 1000;
                float extVal1 = (_m1TranCntNum + 1) * 2;
                float extVal2 = _dclkUnitCycle * 10;
                float denominator = _gclkUnitCycle * (partNumPerVs + 4 + _blackingTime) * _scanCount 
                    + (_m1TranCntNum + 1) * (2 * _scanCount + 1);
                float factor0 = (con0 - extVal1 - extVal2) / denominator;
                
                _refNumPerVs = (int)factor0;
                // A budget too small for one refresh yields 0, which stops the calculation below.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }
            
            if (_refNumPerVs == 0)
            {
                // The GCLK units per scan, GCLK total per refresh and brightness efficiency keep
                // the previous call's values.
                return;
            }

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = partNumPerVs;
                // 125 / GCLK cycle is computed in floating point; a cycle of 3 gives 41.67.
                // A cycle of 0 throws.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float exponent1 = 125 * (_fieldPeriod - 0.02f) * 1000;
                float factor1 = _dclkUnitCycle * 10;
                float factor2 = (_m1TranCntNum + 1);
                float factor3 = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float factor4 = _gclkUnitCycle * _scanCount * _refNumPerVs;
                //物理刷新率超限完全取决于每扫总灰度级数 2014/11/20
                _totalGclkUintNumPerScan = (int)((exponent1 - factor1 - factor2 * factor3) / factor4 - _blackingTime);

                //单扫单屏总灰度级数
                _gclkNumPerRef = _refNumPerVs * outputEnablePerRef;

                _m2TranCntNum = (int)((exponent1 - factor1 - (_totalGclkUintNumPerScan + _blackingTime) * factor4) / factor3 - 1);
            }

            //亮度效率计算修改
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * outputEnablePerVs / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
