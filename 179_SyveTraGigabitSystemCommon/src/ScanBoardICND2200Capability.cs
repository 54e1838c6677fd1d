/*
 * Derives the timing parameters for an ICND2200 scan board from a scan board property and a
 * vertical sync frequency. The public UpdateParameters stores the property and passes its fields
 * into the protected overload, partly by ref. That overload records the inputs, forces single-scan
 * boards to a fixed blanking time and one refresh, and calls CaculateAllParameters. It then writes
 * the resulting grayscale depth back into the property.
 */
using System;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.Common
{
    public class ScanBoardICND2200Capability : ScannerCapability5042
    {
        #region ScannerCapability成员
        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, 
            float vsFreq, int blackTime, ref byte grayScale)
        {
             _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            //VsFreq单位Hz，场周期单位ms
            _fieldPeriod = 1000f / vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                // With one scan line, the refresh count is forced to 1, and the caller's value is
                // overwritten too because it is passed by ref.
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            CaculateAllParameters();
            // This branch reads _currentScanBdProp, so the public overload must have assigned it before this method
            // runs.
            if (_currentScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                // For ICND2200 chips, the grayscale comes from the board's GCLK count per scan
                // times its refresh count, not from the computed _gclkNumPerRef.
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef
                                    (_currentScanBdProp.GclkNumPerScan * _currentScanBdProp.RefNumPerVs);
            }
            else
            {
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            }

           
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _currentScanBdProp = scanBdProp;
            // RefNumPerVs and GrayDepth are updated in place through the ref arguments.
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs,
                (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan,
                ref scanBdProp.GrayDepth);
            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        protected override void CaculateAllParameters()
        {

            //125/ 1000为了防止误差可能造成消隐时间不足的问题以及ms到us的转换，ms转us乘1000即可
            float fieldperiod = Convert.ToSingle((125 * (_fieldPeriod - 0.1)) * 1000 / _dclkUnitCycle);
            // Example: blanking 2, refresh 4 and 8 scans give 2 × (4 × 8 + 1) = 66.
            float blackreftime = _blackingTime * (_refreshNum * _scanCount + 1);

            //16是12us固定值+4us来自黑色消隐块,17是消隐行影响
            float reftime = 16 * (_refreshNum * _scanCount + 1) + 17;

            // The usable field time, minus blanking and a margin of 30, is divided by the time per
            // refresh and reduced by 2.
            _totalUnitNumPerSubField = Convert.ToInt32((fieldperiod - blackreftime - 30) / reftime) - 2;
			
		    //Dclk77/Gclk75优化
            if(_scanCount == 1) 
            {
                _totalUnitNumPerSubField -= 160;
            }

            //每行扫描dclk个数 * 16 * dclk单元周期/gclk周转时钟的周期
            _gclkNumPerRef = (_totalUnitNumPerSubField * 16 * _dclkUnitCycle) / _gclkUnitCycle;
            // _currentScanBdProp is null only if no property was stored earlier, so the else
            // branch then applies.
            if (_currentScanBdProp != null &&
                _currentScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                //扫描板输出动能块数目 * 每个动能块dclk数 * dclk周期(us) * （单位r扫描内eb波动的次数）  / 场时间
                int baseNum = 0;
                int ebNum = 0;
                int validGrayScan = 0;
                float dclkPeriop = (1f / ((_dclkUnitCycle * _currentScanBdProp.GclkFreqP) / _currentScanBdProp.GclkFreqM)); //单位要换成微秒
                _brightEfficiency = ((ebNum * 4 + baseNum * 2) * dclkPeriop * _scanCount * validGrayScan) / (125 * (_fieldPeriod - 0.1f) * 1000 / _dclkUnitCycle); 
            }
            else
            {
                // Recomputes the same count as above, including the 160 deduction for a single
                // scan.
                _totalUnitNumPerSubField = Convert.ToInt32((fieldperiod - blackreftime - 30) / reftime) - 2 - (_scanCount == 1 ? 160 : 0);
            }
        }
        #endregion
    }


}
