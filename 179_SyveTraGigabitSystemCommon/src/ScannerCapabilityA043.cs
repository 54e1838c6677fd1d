/*
 * Scan timing for A0 display modules. The public UpdateParameters keeps its own reference to the
 * board and always runs the private UpdateParameter and CaculateAllParameter, whatever the
 * operating mode or blank-line setting. It then copies the transfer counts as the base class does.
 * Grey depth follows the 2^n + 1 threshold rule, static boards look up the grey clock count less
 * 1024, and MaxLoadedPixels depends on COLOR_DIMMING.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// A0显示模块扫描信息
    /// </summary>
    public class ScannerCapabilityA043 : ScannerCapability5042
    {


        /// <summary>
        /// 更新参数方法
        /// </summary>
        /// <param name="dclkUnitCycle">时钟</param>
        /// <param name="gclkUnitCycle">灰度时钟</param>
        /// <param name="refreshNum">刷新率</param>
        /// <param name="scanCnt">扫描类型</param>
        /// <param name="vsFreq">刷新频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="grayScale">灰度 -出参</param>
        private void UpdateParameter(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            // Same sequence as the base protected overload, except that CaculateAllParameter is
            // always used.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            _fieldPeriod = (1000) / vsFreq;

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

            //更新灰度级数 为了满足F2版本码流
            if (_scanCount != 1)
            {
                //灰度时钟算法不同,需要重新赋值
                gclkUnitCycle = _gclkUnitCycle;
            
                // Threshold rule: 65 or more gives 16, otherwise the first i with 2^i + 1 above
                // refreshNum gives i + 9. For example, refreshNum 16 stops at 17 (i = 4) and gives
                // 13. No divisor test follows, unlike the COLOR_DIMMING path of
                // ScannerCapability5043.
                if (refreshNum >= 65)
                {
                    grayScale = 16;
                }
                else
                {
                    for (int i = 0; i < 64; i++)
                    {

                        if (Math.Pow(2, i)+1 > refreshNum)
                        {
                            grayScale = (byte)(i - 1 + 10);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Static boards subtract 1024 from the grey clock count before the lookup; the ref
                // gclkUnitCycle is left as passed.
                grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef-1024);
            }
        }

        /// <summary>
        /// Separate from the inherited _currentScanBdProp, which this class never sets.
        /// GetMaxLoadedPixels reads this one, so UpdateParameters must run first.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// 更新参数方法
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq) 
        {
            _scanBdProp = scanBdProp;

            //计算出不同扫描形式下、在自动模式下的刷新率、扫描方式和灰度级数、亮度效率
            UpdateParameter(scanBdProp.DclkUnitCycle, ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType,
                 vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);


            // CaculateAllParameter leaves the transfer counts unchanged, so the board receives
            // whatever the fields hold (3 by default). When clearing is off it gets 3 with the
            // flag off.
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            //不是清除拖影时，传递3
            if (!scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;
            }
            return true;
        }

        /// <summary>
        /// 计算扫描信息
        /// </summary>
        private void CaculateAllParameter()
        {
            float x1;
            float x2;
            float x3;
            // Fit at 60 Hz, dclk 10, scan 2, refresh 4 and blanking 5: x1 = 207083.3, x2 = 5 × 9 =
            // 45 and x3 = 16 × 9 + 1 = 145. (x1 - 75) / 145 = 1427.64 rounds to 1428, minus 2 is
            // 1426, and scan count 2 adds the 2 back to 1428.
            x1= Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000/ _dclkUnitCycle);
            x2 = (_blackingTime  * (_refreshNum*_scanCount + 1));
            x3 = (16 * (_refreshNum*_scanCount + 1) + 1);
            _totalUnitNumPerSubField = Convert.ToInt32(( (x1) -(x2) -30)/x3) -2;
            
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            else if (_scanCount == 2)
            {
                _totalUnitNumPerSubField += 2;
            }

            if (_scanCount != 1)
            {
                // With 1428 units: tm = 228480, and 228480 / 1027 = 222 as the cycle. Efficiency
                // is 1024 / 1029.2 = 0.995.
                int tm = _dclkUnitCycle * _totalUnitNumPerSubField * 16; //总时间
                // The grayscale clock cycle is the sub-field time divided by 1027, held within the
                // byte range and kept at least 1.
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, tm / 1027));
                _brightEfficiency = (1024 / (tm * 1.0f / _gclkUnitCycle));
            }
            else
            {
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.1F) * _totalUnitNumPerSubField * 16 / (_fieldPeriod *((_totalUnitNumPerSubField * 16+_blackingTime))));

            }
        }
        protected override void  GetMaxLoadedPixels()
        {

            if (_scanBdProp.OperatingMode == ChipOperatingMode.COLOR_DIMMING)
            {
                // COLOR_DIMMING: 1428 units give (int)2284.8 - 3 = 2281; other modes give 1425.
                _maxLoadedPixels = (int)(_totalUnitNumPerSubField * 1.6) - 3;
            }
            else
            {
                _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            }
        }
    }
}
