/*
 * Sizes scan-card timing for the 5041B chip and picks one of two paths by operating mode. In M20
 * mode the private UpdateParameter and CaculateAllParameter run. Otherwise the inherited
 * UpdateParameters overload runs. The board property is kept in _scanBoardProperty, so both
 * UpdateParameter and GetMaxLoadedPixels read the mode from it rather than from a parameter. After
 * either path, the transfer counts are copied onto the property, or reset when blank-line clearing
 * is off.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5041B : ScannerCapability5042
    {
        /// <summary>
        /// Reached only in M20 mode. It has the same setup as the 2028 card, but calls this class's
        /// CaculateAllParameter and can refine the gray depth afterwards.
        /// </summary>
        private void UpdateParameter(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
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

            CaculateAllParameter();

            if (_scanCount != 1)
            {
                gclkUnitCycle = _gclkUnitCycle;
                // The threshold here is 2^i + 1. A count of 5 stops at i=3 (9 > 5) and gives 12,
                // 64 stops at i=6 (65 > 64) and gives 15, and only counts of 65 and up give 16.
                if (_refreshNum >= 65)
                {
                    grayScale = 16;
                }
                else
                {
                    for (int i = 0; i < 64; i++)
                    {
                        if (System.Math.Pow(2, i) + 1 > _refreshNum)
                        {
                            grayScale = (byte)(i - 1+10);
                            break;
                        }
                    }
                }


                // In M20 mode the inherited GetGrayScaleByGclkNumPerRef receives the refresh count
                // and can replace the loop's value through its ref argument.
                if(_scanBoardProperty.OperatingMode == ChipOperatingMode.M20_800MHzMaxPixelPerPort)
                {
                    GetGrayScaleByGclkNumPerRef(_refreshNum, ref grayScale);
                }
                
            }
            else
            {
                // 1024 is taken off _gclkNumPerRef before the lookup, unlike the 2028 card.
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef-1024);      //由物理参数TotalGclkNumPerRef得到Grayscale
            }
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Stored first because UpdateParameter and GetMaxLoadedPixels read the mode from this
            // field.
            _scanBoardProperty = scanBdProp;
            if (scanBdProp.OperatingMode == ChipOperatingMode.M20_800MHzMaxPixelPerPort)
            {
                UpdateParameter(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            }
            else
            {
                UpdateParameters(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            }
            // The counts come from inherited fields. When blank-line clearing is off, they are
            // replaced with disabled and 3/3.
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            if (!scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }
            return true;
        }

        private void CaculateAllParameter()
        {
            //专用算法
            float fTotalTime = Convert.ToSingle(Convert.ToDouble(125 * (_fieldPeriod - 0.1)) * 1000 / _dclkUnitCycle); //整屏数据时间
            float fTotalBlackTime = _blackingTime * (_refreshNum * _scanCount + 1);
            // The divisor adds 1, against 2 on the 2028 card, and 30 units are removed before the
            // division.
            float fUnitRefreshNum = 16 * (_refreshNum * _scanCount + 1) + 1;

            _totalUnitNumPerSubField = Convert.ToInt32((fTotalTime - fTotalBlackTime - 30) / fUnitRefreshNum) - 2;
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
                int iTotalTime = _dclkUnitCycle * _totalUnitNumPerSubField * 16;   //16clk=10ns
                // Each sub-field is sized at 1027 GCLK cycles, 1024 of them lit. The quotient is
                // held within the byte range and kept at least 1.
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, iTotalTime / 1027));
                _brightEfficiency = 1024 / (iTotalTime * 1F / _gclkUnitCycle);
            }
            else
            {
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.100F) * _totalUnitNumPerSubField * 16) / (_fieldPeriod * (_totalUnitNumPerSubField * 16 + _blackingTime));
            }
        }

        protected override void GetMaxLoadedPixels()
        {
            // M20 mode allows 1.6 times the unit count, so 500 units give 797 pixels; the other
            // mode gives 497.
            if (_scanBoardProperty.OperatingMode == ChipOperatingMode.M20_800MHzMaxPixelPerPort)
            {
                _maxLoadedPixels = (int)(_totalUnitNumPerSubField * 1.6) - 3;
            }
            else
            {
                _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            }
        }

        private ScanBoardProperty _scanBoardProperty = null;
    }
}
