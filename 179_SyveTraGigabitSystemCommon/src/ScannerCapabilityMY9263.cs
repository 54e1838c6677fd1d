/*
 * Sizes scan-card timing for the MY9263 chip. The protected UpdateParameters fills the shared
 * fields. It then picks the inherited CaculateAllParametersNew or this class's
 * CaculateAllParameters, depending on blank-line clearing. For several scans, the result's GCLK
 * cycle is written back and gray depth is taken from a private band lookup. With one scan, neither
 * the GCLK cycle nor the gray depth is touched here.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityMY9263 : ScannerCapability5042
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

            // The member _currentScanBdProp may be null, and then the path without blank-line clearing is used.
            if (_currentScanBdProp != null && _currentScanBdProp.IsOpenClearBlankLine)
            {
                CaculateAllParametersNew();
            }
            else
            {
                CaculateAllParameters();
            }

            // With one scan, neither gclkUnitCycle nor grayScale is assigned, so the caller's
            // values stay as they were.
            if (_scanCount != 1)
            {
                gclkUnitCycle = _gclkUnitCycle;
                grayScale = GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            }
        }

        protected override void CaculateAllParameters()
        {
            // Time for 16 plus 64 units per refresh of each scan is taken off before dividing by
            // the DCLK cycle. The shift count and 8 more are removed after the division.
            float fTotalTime = Convert.ToSingle((Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000 - (16 + 64 * _scanCount * _refreshNum)) / _dclkUnitCycle - _shiftNumPerSubField - 8);
            float fTotalBlackTime = _blackingTime * (_refreshNum * _scanCount);
            float fUnitRefreshNum = 16 * (_refreshNum * _scanCount + 1) + 3;
            _totalUnitNumPerSubField = Convert.ToInt32((fTotalTime - fTotalBlackTime - 30) / fUnitRefreshNum);
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            else if (_scanCount == 2)
            {
                _totalUnitNumPerSubField += 2;
            }

            // With one scan, the GCLK count depends only on cycle and rate: cycle 5 at 60 gives 25
            // * 1000000 / 60, about 416667.
            if (_scanCount == 1)
            {
                _gclkNumPerRef = (int)(125F / _gclkUnitCycle * 1000000 / (1000 / _fieldPeriod));
            }
            else
            {
                int iTotalTime = _dclkUnitCycle * _totalUnitNumPerSubField * 16;
                // The cycle is sized so that one sub-field holds about 515 GCLKs. The quotient is held
                // within the byte range and kept at least 1.
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(iTotalTime / 515, byte.MaxValue));
                // For DCLK 4 and 500 units, 32000/515 gives cycle 62, and 32000/62 gives 516
                // GCLKs.
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
            }

            _brightEfficiency = ((_fieldPeriod - 0.100F) * _totalUnitNumPerSubField * 16) / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
        }

        /// <summary>
        /// Maps counts to depth in doubling bands from 1024: [1024,2048) gives 11, up to 16 for
        /// 32768 and above. Anything below 1024, including zero or negatives, gives 10. A count of
        /// 5000 falls in [4096,8192) and gives 13.
        /// </summary>
        private byte GetGrayScaleByGclkNumPerRef(int gclkNumPerRef)
        {
            int grayScale = 16;
            if (gclkNumPerRef>=1024*32)
            {
                grayScale = 16;
            }
            else if(gclkNumPerRef < 1024 * 32 &&gclkNumPerRef >= 1024 * 16)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef < 1024 * 16 && gclkNumPerRef >= 1024 * 8)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef < 1024 * 8 && gclkNumPerRef >= 1024 * 4)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef < 1024 * 4 && gclkNumPerRef >= 1024 * 2)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef < 1024 * 2 && gclkNumPerRef >= 1024)
            {
                grayScale = 11;
            }
            else 
            {
                grayScale = 10;
            }

            return (byte)grayScale;
        }
    }
}
