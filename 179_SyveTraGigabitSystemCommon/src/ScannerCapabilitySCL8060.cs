/*
 * Computes SCL8060 board timing with one refresh per frame and a fixed 2052 GCLK units per scan;
 * only the sub-field unit count and the GCLK total per refresh vary with DCLK cycle, scan count
 * and frame rate. UpdateParameters stores the board's values, runs the calculation, then writes
 * refresh count, gray depth and GCLK units back and turns the clear-blank-line flag off.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilitySCL8060: ScannerCapability5050
    {
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {

            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = scanBdProperty.GCLKRate;
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
            }
            else
            {
                _blackingTime = scanBdProperty.BlankUnitNumPerScan;
            }
            CaculateAllParameters(ref scanBdProperty.RefNumPerVs);
            scanBdProperty.GrayDepth = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);

            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        protected void CaculateAllParameters(ref int refNumPerVs)
        {
            refNumPerVs = _refNumPerVs = 1;

            float con = (float)Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            //分子
            float dividend = con - (17 * _scanCount) - 40.0f;
            // Convert.ToInt32 rounds: 60 Hz, DCLK 2 and 16 scans give 1,035,105 / 257 − 7 ≈
            // 4020.6, stored as 4021; single-scan boards then lose 160 more.
            _totalUnitNumPerSubField = Convert.ToInt32(dividend / (16 * _scanCount + 1) - 7);

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            //总的刷新时间 2052 这个是关键
            _totalGclkUintNumPerScan = 2052;

            // This divides by the frame rate as the other chips do,
            // e.g. DCLK 2 at 60 Hz gives 4167.
            _gclkNumPerRef = Convert.ToInt32(125.0f / _dclkUnitCycle * 4.0f * 1000 / _vsFreq);

            _brightEfficiency = 0.99f;//扫描板输出过程中占空比是100%,视觉上远没有达到100%
        }
    }
}
