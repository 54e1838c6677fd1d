/*
 * Sizes scan-card timing for the 5040 chip with the same entry path as the 2028 card, but with its
 * own constants in the per-sub-field formula. The GCLK cycle handed in is used as given. Gray
 * depth always comes from the computed GCLK count per refresh, whatever the scan count.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5040 : ScannerCapability5042
    {

        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            _fieldPeriod = 1000 / vsFreq;
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // Unlike the 2028 card, gclkUnitCycle is never written back, and gray depth comes from
            // _gclkNumPerRef even with several scans.
            CaculateAllParameters();
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);      //由物理参数TotalGclkNumPerRef得到Grayscale
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        { 
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        protected override void CaculateAllParameters()
        {
            //专用算法
            float fTotalTime = Convert.ToSingle(Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000 / _dclkUnitCycle); //整屏数据时间
            // Blanking is charged once per refresh of every scan plus once more. The divisor adds
            // a fixed 17, and 30 further units are removed before dividing.
            float fTotalBlackTime = _blackingTime * (_refreshNum * _scanCount + 1);
            float fUnitRefreshNum = 16 * (_refreshNum * _scanCount + 1) + 17;
            _totalUnitNumPerSubField = Convert.ToInt32((fTotalTime - fTotalBlackTime-30) / fUnitRefreshNum) - 2;
            //扣除7个PS数据
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
            _brightEfficiency = ((_fieldPeriod - 0.100F) * _totalUnitNumPerSubField * 16) / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
        }
    }







}
