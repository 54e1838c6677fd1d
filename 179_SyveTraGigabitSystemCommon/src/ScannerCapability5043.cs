/*
 * Adds a COLOR_DIMMING operating mode on top of the base scan timing. In that mode the public
 * UpdateParameters runs its own private UpdateParameter and CaculateAllParameter. These use the
 * base CaculateAllParameters fit whatever IsOpenClearBlankLine says, a grey-depth rule with 2^n +
 * 1 thresholds and, for static boards, the grey clock count less 1024. In any other mode it falls
 * through to the inherited protected UpdateParameters. Either way the transfer counts are then
 * copied to the board as in the base class, and MaxLoadedPixels grows by a factor of 1.6 in
 * COLOR_DIMMING.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICN2053扫描板扫描信息
    /// </summary>
    public class ScannerCapability5043 : ScannerCapability5042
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
        private void UpdateParameter(byte dclkUnitCycle,ref byte gclkUnitCycle, ref int refreshNum, int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            // Same sequence as the base protected overload, except that CaculateAllParameter is
            // always used and OperatingMode is read from _currentScanBdProp below.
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

                // Thresholds sit one above the base class: 65 or more gives 16. Otherwise the
                // first i with 2^i + 1 above refreshNum gives i + 9. For example, 5 stops at 9 (i
                // = 3) and gives 12, and 4 stops at 5 (i = 2) and gives 11.
                if(refreshNum >= 65)
                {
                    grayScale=16;
                    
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

                // In COLOR_DIMMING the divisor test can replace the loop's result: 6 first gets 12
                // from the loop, then 11 because 3 divides it. 4 matches no divisor and keeps 11.
                if (_currentScanBdProp.OperatingMode == ChipOperatingMode.COLOR_DIMMING)
                {
                    GetGrayScaleByGclkNumPerRef(refreshNum, ref grayScale);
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
        /// 更新参数方法
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq) 
        {
            // Set first because UpdateParameter and GetMaxLoadedPixels read OperatingMode from it.
            _currentScanBdProp = scanBdProp;
            //5043设置
            if (scanBdProp.OperatingMode == ChipOperatingMode.COLOR_DIMMING)
            {  //计算出不同扫描形式下、在自动模式下的刷新率、扫描方式和灰度级数、亮度效率
                UpdateParameter(scanBdProp.DclkUnitCycle,ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType,
                     vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            }
            else
            { //计算出不同扫描形式下、在自动模式下的刷新率、扫描方式和灰度级数、亮度效率
                // Other modes use the base overload, which picks CaculateAllParametersNew or
                // CaculateAllParameters from IsOpenClearBlankLine.
                UpdateParameters(scanBdProp.DclkUnitCycle,ref scanBdProp.GCLKRate, ref scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType,
                     vsFreq, scanBdProp.BlankUnitNumPerScan, ref scanBdProp.GrayDepth);
            }

            // Same transfer-count rule as the base class: counts of 3 with the flag off when
            // blank-line clearing is off.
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

            // Same fit as the base CaculateAllParameters; 60 Hz, dclk 10, scan 16, refresh 4 and
            // blanking 5 give 197 units. CaculateAllParameter leaves the transfer counts
            // unchanged.
            x1 = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle);
            x2 = (_blackingTime * (_refreshNum * _scanCount + 1));
            x3 = (16 * (_refreshNum * _scanCount + 1) + 1);
            _totalUnitNumPerSubField = Convert.ToInt32(((x1) - (x2) - 30) / x3) - 2;
      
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
                int tm = _dclkUnitCycle * _totalUnitNumPerSubField * 16; //总时间
                // The quotient is held within the byte range and kept at least 1.
                _gclkUnitCycle = (byte)Math.Max(1, Math.Min(byte.MaxValue, tm / 1027));
                _brightEfficiency = (1024 / (tm * 1.0f / _gclkUnitCycle));
            }
            else
            {
                _gclkNumPerRef = _totalUnitNumPerSubField * 16 * _dclkUnitCycle / _gclkUnitCycle;
                _brightEfficiency = ((_fieldPeriod - 0.1F) * _totalUnitNumPerSubField * 16 / (_fieldPeriod * ((_totalUnitNumPerSubField * 16+_blackingTime))));

            }
        }
        /// <summary>
        /// In COLOR_DIMMING the load is 1.6 times the units, truncated, less 3: 197 gives
        /// (int)315.2 - 3 = 312, otherwise 194. It reads _currentScanBdProp, so UpdateParameters
        /// must have run first.
        /// </summary>
        protected override void GetMaxLoadedPixels()
        {
            if (_currentScanBdProp.OperatingMode == ChipOperatingMode.COLOR_DIMMING)
            {
                _maxLoadedPixels = (int)(_totalUnitNumPerSubField*1.6)-3;
            }
            else
            {
                _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            }
        }
    }
}
