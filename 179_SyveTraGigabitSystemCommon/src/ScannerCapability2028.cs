/*
 * Sizes scan-card timing for the 2028 chip. The public UpdateParameters passes the board
 * property's fields by ref into the protected overload. That overload fills the shared inherited
 * fields, then calls CaculateAllParameters. The calculation turns the field period and DCLK cycle
 * into a unit count per sub-field and, for multi-scan layouts, picks a new GCLK cycle from it. The
 * gray depth is derived afterwards from the results, so the calculation has to run before the
 * write-back.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability2028 : ScannerCapability5042
    {
        /// <summary>
        /// GCLKRate, RefNumPerVs and GrayDepth go in by ref, so they are overwritten in place;
        /// blank-line clearing is then always switched off, and the result is always true.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            scanBdProp.IsOpenClearBlankLine = false;
            return true;
        }

        protected override void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            // 1000 is divided by a float, so the period keeps its fraction: 60 gives about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            // A single-scan layout takes the fixed static blanking and forces the refresh count to
            // 1, in the caller's field as well, before the calculation reads it.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters();

            if (_scanCount != 1)
            {
                gclkUnitCycle = _gclkUnitCycle;
                // Gray depth is the index of the first power of two above the refresh count, minus
                // 1, plus 10. A count of 5 stops at i=3 (8 > 5) and gives 12, 63 gives 15, and any
                // count from 64 up gives 16.
                if (_refreshNum >= 64)
                {
                    grayScale = 16;
                }
                else
                {
                    for (int i = 0; i < 64; i++)
                    {
                        if (System.Math.Pow(2, i) > _refreshNum)
                        {
                            grayScale = (byte)(i - 1 + 10);
                            break;
                        }
                    }
                }


            }
            else
            {
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);      //由物理参数TotalGclkNumPerRef得到Grayscale
            }
        }

        protected override void CaculateAllParameters()
        {
            //专用算法
            float fTotalTime = Convert.ToSingle(Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000 / _dclkUnitCycle); //整屏数据时间
            float fTotalBlackTime = (_blackingTime + 10) * (_refreshNum * _scanCount);
            float fUnitRefreshNum = 16 * (_refreshNum * _scanCount + 1) + 2;
            _totalUnitNumPerSubField = Convert.ToInt32((fTotalTime - fTotalBlackTime) / fUnitRefreshNum) - 2;
            _totalUnitNumPerSubField++;
            //扣除7个PS数据
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            else if(_scanCount == 2)
            {
                _totalUnitNumPerSubField += 2;
            }

            if (_scanCount != 1)
            {
                // With DCLK cycle 4 and 500 units this is 32000; 32000/1027 gives a GCLK cycle of
                // 31 and an efficiency of 1024/(32000/31), about 0.99.
                int iTotalTime = _dclkUnitCycle * _totalUnitNumPerSubField * 16;   //16clk=10ns
                // The quotient is held within the byte range and kept at least 1.
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, iTotalTime / 1027));
                _brightEfficiency = 1024 / (iTotalTime * 1F / _gclkUnitCycle) ;
            }
            else
            {
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.100F) * _totalUnitNumPerSubField * 16) / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
            }
        }
    }
}
