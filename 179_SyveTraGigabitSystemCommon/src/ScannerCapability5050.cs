/*
 * Replaces the inherited calculation with one that fits light units into the field period less a
 * wait time. It then solves the refresh count, the grey clocks per scan and the M2 transfer count
 * in turn. Each step reads the results of the earlier ones, and a refresh count of 0 stops the
 * calculation before the grey clock and efficiency steps.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 051X扫描板扫描信息
    /// </summary>
    public class ScannerCapability5050 : ScannerCapabilitySUM2030
    {
        public ScannerCapability5050()
        {
            // Wait time subtracted from the field period when sizing the light units; the refresh
            // and grey clock steps subtract 0.02 instead.
            _fieldWaitTime = 0.05f;
        }

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            // Example at 60 Hz, dclk 10 and scan 16: a = 2077083.3 and b = 207708.3 - 272 - 40 =
            // 207396.3. Then 207396.3 / 257 - 27 = 779.99, which rounds to 780 units.
            float a = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000);
            float b = a / _dclkUnitCycle - 17 * _scanCount - 40;
            //5050更改为10 + 16 + 11 顶部预留，降低对前期调到的亮度效果的冲击
            _totalUnitNumPerSubField = Convert.ToInt32(b / (16 * _scanCount + 1) - 27);
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;//预留更新屏幕参数和最小oe时间
            }
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            #region 刷新率
            //  EGclkUnitNumPerRef:整个刷新率 总的灰度时钟数目
            int temp;
            int fieldBlackPerPart;        //  总单元灰度时钟次数
            int EGclkNumPerRef;           //  (2^n＋1，n∈｛4...9｝)
            // Supplies temp, fieldBlackPerPart and EGclkNumPerRef from the chip type and parts per
            // refresh. Static boards use temp directly as their grey clocks per scan.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, true, out temp, out fieldBlackPerPart, out EGclkNumPerRef);
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                float f1 = 125 * (_fieldPeriod - 0.02f) * 1000;
                float f2 = (_m1TranCntNum + 1) * 2;
                float f3 = _dclkUnitCycle * 10;
                float f4 = _gclkUnitCycle * (temp + 4 + _blackingTime) * _scanCount + (_m1TranCntNum + 1) * (2 * _scanCount + 1);
                float f5 = (f1 - f2 - f3) / f4;
                // The refresh count is truncated, clamped at 0 and then written back to the
                // caller's refNumPerVs.
                _refNumPerVs = (int)f5;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            #endregion
            // On 0, the grey clocks per scan, grey clocks per refresh, M2 and efficiency keep
            // their values from the previous call.
            if (_refNumPerVs == 0) //如果计算出的扫描刷新率为０，不进行计算
            {
                return;
            }
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = temp;

                // 125.0 / _gclkUnitCycle keeps the fractional part before scaling. For example,
                // a cycle of 8 gives 15.625.
                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);

            }
            else
            {
                float aaa = 125 * (_fieldPeriod - 0.02f) * 1000;
                float bbb = _dclkUnitCycle * 10;   //m1 以外的参数。
                float ccc = (_m1TranCntNum + 1) * 1;
                float ddd = (2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs);
                float eee = _gclkUnitCycle * _scanCount * _refNumPerVs;

                // Grey clocks per scan fill the time left after the fixed and per-refresh transfer
                // costs, minus blanking. M2 is then re-solved from what remains once those grey
                // clocks are placed.
                _totalGclkUintNumPerScan = (int)((aaa - bbb - ccc * ddd) / eee - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * fieldBlackPerPart;


                //修改M2的值，发送给加载芯片的时候需要



                _m2TranCntNum = (int)((aaa - bbb - ((_totalGclkUintNumPerScan) + _blackingTime) * eee) / ddd - 1);
            }
            // Efficiency scales (period - 0.1) / period by EGclkNumPerRef over grey clocks plus
            // blanking per scan.
            _brightEfficiency = (((_fieldPeriod - 0.1f) / _fieldPeriod) * EGclkNumPerRef / ((_totalGclkUintNumPerScan) + _blackingTime));
        }
    }
}
