/*
 * Derives the DP3369S timing budget for one field from scan board settings. UpdateCalParameters
 * caches the field period, clock unit, scan count, blank units, shift count and wait time, and
 * each Get method spends that budget on refreshes, scan lines and clock units. Some results feed
 * later calls through shared fields: GetRefNumPerVs stores _refNumPerVs, which
 * GetTotalGclkUnitNumPerScan divides by before storing _totalGclkNumPerScan, and
 * GetBrightEfficiency and GetM2TranCntNum then read that value. These calls must therefore run in
 * that order after UpdateCalParameters, as the capability class runs them.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片计算类
    /// </summary>
    public class ChipDP3369SCaculator : ChipDataClass.ChipInterface.ICommonCaculator
    {

        #region 字段成员

        /// <summary>
        /// GetTotalGclkUnitNumPerScan replaces this value; until then it holds the value read from
        /// the scan board in UpdateCalParameters.
        /// </summary>
        private int _totalGclkNumPerScan;

        private int _blankUnitNum = 0;

        int _dclkUnitCycle = 0;

        float _fieldPeriod = 0;



        /// <summary>
        /// Milliseconds held back from each field before the budget is computed.
        /// UpdateCalParameters resets it to 0.3 or 0.1 on every call, so this initial value matters
        /// only if a Get method runs first.
        /// </summary>
        float _fieldWaitTime = 0.1F;

        int _refNumPerVs = 0; //场周期内的刷新次数

        int _scanCount = 0;

        int _shiftUnitNum = 0;

        /// <summary>
        /// Fixed at 3, so every (_m2TranCntNum + 1) term is 4. GetM2TranCntNum solves for a new
        /// count but does not write it back here.
        /// </summary>
        readonly int _m2TranCntNum = 3;
        #endregion

        #region 更新参数

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProp">显示屏属性</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="shiftUnitNum">移位时钟个数</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Period in milliseconds: 60 Hz gives 16.667.
            _fieldPeriod = 1000 / vsFreq;  //场时间（唯一参数来源）
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            _totalGclkNumPerScan = scanBdProp.TotalGclkUnitNumPerScan;
            // The enum's numeric value is used directly as the scan count divisor in every budget
            // formula.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // Opening blank line clearing reserves 0.3 ms of the field instead of 0.1 ms, which
            // shrinks every budget computed below.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.3F;
            }
            else
            {
                _fieldWaitTime = 0.1F;
            }
        }

        #endregion

        #region 刷新率，全黑时间，有效子场，总子场数等更新

        /// <summary>
        /// 获取每个子场的总时钟个数
        /// </summary>
        /// <returns>计算得到的结果</returns>
        public int GetTotalUnitNumPerSubfield()
        {
            int i1 = _dclkUnitCycle;
            // Field budget in clock ticks at 125,000 per millisecond. At 60 Hz with a 0.1 ms wait,
            // (16.667 - 0.1) * 125000 is about 2,070,833. From that it subtracts the shifted units
            // plus 59 fixed units, each scaled by the clock unit, and then further fixed overhead.
            float i2 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000
                - (_shiftUnitNum + 8 + 21 + 9 + 21) * _dclkUnitCycle - _dclkUnitCycle - 5 * (i1 + 1);
            int i3 = _dclkUnitCycle + i1 + 1;
            // Splits the remainder across the scan lines and removes the per-line overhead. It
            // then divides by 16 subfields before the next step converts to clock units, and the
            // int cast truncates toward zero.
            double i4 = (i2 / _scanCount - i3) / 16 - (i1 + 1);
            i4 = (float)i4 / _dclkUnitCycle;
            return (int)i4;
        }

        /// <summary>
        /// 获取刷新次数
        /// </summary>
        /// <param name="extendProp">扩展参数</param>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <returns>计算得到的结果</returns>
        public int GetRefNumPerVs(ChipDP3369SRGBVExtendProperty extendProp, ScanBoardProperty scanBdProp)
        {
            // The largest shadow elimination moment and the largest time among red, green and blue
            // set the cost for all three colours.
            byte ShadownMoment = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowMoment,
                extendProp.GreenProperty.EliminateShadowMoment), extendProp.BlueProperty.EliminateShadowMoment);
            byte ShadownTime = Math.Max(Math.Max(extendProp.RedProperty.EliminateShadowTime,
                extendProp.GreenProperty.EliminateShadowTime), extendProp.BlueProperty.EliminateShadowTime);

            // Same field budget as the other methods, but with 31 clock units and three (M2 + 1)
            // transfer slots reserved.
            float i2 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000
                - 30 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            // Cost of one refresh per scan line: shadow moment, shadow time and four times the
            // line gray depth. The sum is doubled when DrivedDclkMode is nonzero, divided by the
            // Gclk frequency coefficient plus one, and then the blank units are added.
            float i3 = (2 * (ShadownMoment + 1) + 2 * (ShadownTime + 1) +
                        4 * (extendProp.LineGraydepth + 1)) *
                       (scanBdProp.DrivedDclkMode == 0 ? 1 : 2) / (extendProp.GclkFrequencyCoefficient + 1)
                       + _blankUnitNum;
            i3 *= _scanCount * _dclkUnitCycle;
            // Fixed transfer overhead per refresh. With the M2 count of 3, that is 8 per scan
            // line, plus one clock unit, plus 4.
            float i4 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
            // Number of refreshes that fit in the field; the casts below truncate any fraction.
            float i5 = i2 / (i3 + i4);
            _refNumPerVs = (int)i5;
            // Written into the extension record as a side effect, capped at 128.
            extendProp.AsynchronousMaxRefresh = (int)((i5 > 128) ? 128 : i5);
            // Mode 3 leaves DisplayRefreshRate untouched, so the caller's MaxGammaValue then uses
            // whatever value the record already held.
            if (extendProp.HighGrayIndependentRefresh != 3)
            {
                ushort Ref = (ushort)((i5 > 128) ? 128 : i5);
                // 0 once the capped count reaches 64 and 1 below it; for example, 80 gives 0 and
                // 40 gives 1.
                extendProp.RefunmperEn = (ushort)((Ref >= 64) ? 0 : 1);
                extendProp.DisplayRefreshRate = Ref;
            }
            // The returned count is capped at 128 only in mode 0. In other modes a count above 128
            // is stored and returned uncapped.
            if (extendProp.HighGrayIndependentRefresh == 0)
            {
                i5 = (byte)((_refNumPerVs > 128) ? 128 : _refNumPerVs);        //如果是全局时,取最小值作为整体的设置低刷
            }

            // Stored so that GetTotalGclkUnitNumPerScan and GetM2TranCntNum can use this count.
            _refNumPerVs = (int)i5;
            return _refNumPerVs;
        }

        /// <summary>
        /// 获取每次刷新的Gclk个数
        /// </summary>
        /// <param name="extendProp">扩展参数</param>
        /// <returns>计算得到的结果</returns>
        public int GetTotalGclkUnitNumPerScan(ChipDP3369SRGBVExtendProperty extendProp)
        {
            float i2 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000
                - 30 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            float i6 = _dclkUnitCycle + (_m2TranCntNum + 1);
            float i7 = 2 * (_m2TranCntNum + 1);
            // Inverts the refresh formula. It takes the budget per refresh, subtracts one clock
            // unit plus 4, divides by the scan count and subtracts 8, giving ticks per scan line.
            float i8 = (i2 / _refNumPerVs - i6) / _scanCount - i7;
            // Converts to clock units and removes the blank units, leaving the Gclk count per
            // scan. This relies on GetRefNumPerVs having already set _refNumPerVs.
            i8 = i8 / _dclkUnitCycle - _blankUnitNum;
            _totalGclkNumPerScan = (int)i8;
            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <param name="extendProp">扩展参数</param>
        /// <returns>计算得到的结果</returns>
        public float GetBrightEfficiency(ChipDP3369SRGBVExtendProperty extendProp)
        {
            // Lit fraction of the field: (period - wait) / period, times 4 * (LineGraydepth + 1)
            // over the scan's Gclk plus blank units, divided by the coefficient plus one. For
            // example, 16.667 ms, a 0.1 ms wait, depth 15, 1000 units and coefficient 0 give about
            // 0.994 * 64 / 1000, roughly 0.064.
            float brightEfficience =
                (Convert.ToSingle(_fieldPeriod - _fieldWaitTime)
                 *
                 Convert.ToSingle(Convert.ToSingle(4 * (extendProp.LineGraydepth + 1))
                                  /
                                  Convert.ToSingle(_totalGclkNumPerScan + _blankUnitNum)
                                  /
                                  Convert.ToSingle((extendProp.GclkFrequencyCoefficient + 1))))
                /
                Convert.ToSingle(_fieldPeriod);
            return brightEfficience;
        }

        /// <summary>
        /// 获取灰度级
        /// </summary>
        /// <param name="maxGammaValue">最大Gamma值</param>
        /// <returns>计算得到的结果</returns>
        public byte GetGrayDepth(int maxGammaValue)
        {
            // Maps the gamma maximum to a bit depth. Below 2048 gives 11 and each doubling adds
            // one, so 5000 gives 13. Values above 65536 match no branch and keep this initial 12.
            byte grayScale = 12;
            if (maxGammaValue < 2048)
            {
                grayScale = 11;
            }
            else if (maxGammaValue < 4096)
            {
                grayScale = 12;
            }
            else if (maxGammaValue < 8192)
            {
                grayScale = 13;
            }
            else if (maxGammaValue < 16384)
            {
                grayScale = 14;
            }
            else if (maxGammaValue < 32768)
            {
                grayScale = 15;
            }
            else if (maxGammaValue <= 65536)
            {
                grayScale = 16;
            }

            return grayScale;
        }

        /// <summary>
        /// 获取M2转换次数
        /// </summary>
        /// <returns>计算得到的结果</returns>
        public int GetM2TranCntNum()
        {
            // This budget has no M2 reservation because the M2 count is the unknown being solved
            // for here.
            float i2 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000
                - 30 * _dclkUnitCycle - _dclkUnitCycle;

            // Ticks spent on scan units across all lines and refreshes, using the results of the
            // two earlier Get calls.
            float unusedTime = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            float eliminateTime = _refNumPerVs * _dclkUnitCycle;
            float multipleTime = (2 * _scanCount + 1) * _refNumPerVs + 3;
            // The refresh formula spends (m2 + 1) * ((2 * scans + 1) * refreshes + 3) on
            // transfers. Dividing the leftover by that multiple and subtracting one gives m2,
            // which the int cast truncates.
            float m2Num = (i2 - unusedTime - eliminateTime) / multipleTime - 1;
            return (int)m2Num;
        }

        #endregion

        #region 常规屏1属性

        /// <summary>
        /// 计算每行或列所的每子场移位个数
        /// </summary>
        /// <param name="modWidth">模组宽</param>
        /// <param name="modHeight">模组高</param>
        /// <param name="modTotalPointInTable">模组总点阵</param>
        /// <param name="directionType">方向</param>
        /// <param name="cabinetRealWidth">屏宽</param>
        /// <param name="cabinetRealHeight">屏高</param>
        /// <returns>每行或列所的每子场移位个数</returns>
        public int CaculateShiftUnitNum(
            int modWidth,
            int modHeight,
            int modTotalPointInTable,
            DataDirectionType directionType,
            int cabinetRealWidth,
            int cabinetRealHeight)
        {
            int modCount;
            // TopToDown counts modules across the width; any other direction counts them down the
            // height. For example, a width of 256 with a module width of 64 gives 4 modules,
            // multiplied by the module's point count.
            if (directionType == DataDirectionType.TopToDown)
            {
                modCount = cabinetRealWidth / modWidth;
            }
            else
            {
                modCount = cabinetRealHeight / modHeight;
            }

            return modCount * modTotalPointInTable;
        }

        #endregion 常规屏1属性

        #region 常规屏2属性

        /// <summary>
        /// 获取有效点数信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">每次刷新的Gclk个数</param>
        /// <param name="validGclkNumPerScan">每次刷新的有效Gclk个数</param>
        /// <param name="brightGclkNumPerScan">每次刷新的亮Gclk个数</param>
        /// <returns>计算得到的结果</returns>
        public bool GetGclkInfoByPartNumPerRef(
            ScanBoardProperty scanBdProp,
            out int gclkNumPerScan,
            out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        /// <summary>
        /// 获取灰度级数
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每次刷新的Gclk个数</param>
        /// <returns>计算得到的结果</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
        #endregion 常规屏2属性
    }
}
