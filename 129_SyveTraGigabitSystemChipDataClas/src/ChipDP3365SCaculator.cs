using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3365S 通用计算类 (written for the build: the tree does not hold it). The timing follows
    /// its sibling DP3368 (121's ChipDP3368Caculator), whose register set this chip shares
    /// (PLACEHOLDER: the tree gives no DP3365S formulas).
    /// </summary>
    public class ChipDP3365SCaculator : ICommonCaculator
    {
        private const int M2TranCntNum = 3;
        private float _fieldPeriod;
        private float _fieldWaitTime = 0.1f;
        private int _dclkUnitCycle;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _blankUnitNum;
        private int _refNumPerVs;
        private int _totalGclkNumPerScan;

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // 验收数据时，高刷开黑场测试时间为300us
            _fieldWaitTime = scanBdProp.IsOpenClearBlankLine ? 0.3f : 0.1f;
        }

        /// <summary>
        /// 一个子场的单元总数：可用场时间的DCLK单元数减去固定开销与移位单元，按扫描分配
        /// </summary>
        public int GetTotalUnitNumPerSubfield()
        {
            float shift = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 / _dclkUnitCycle - 30 - (_shiftUnitNum + 8);
            return (int)(shift / (16 * _scanCount));
        }

        /// <summary>
        /// 每场刷新次数（最多64），同时写回芯片的异步最大刷新与显示刷新率
        /// </summary>
        public int GetRefNumPerVs(ChipDP3365SRGBVExtendProperty extendProp)
        {
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 33 * _dclkUnitCycle - 3 * (M2TranCntNum + 1);
            float deno2 = (GetGclkUnitsPerScan(extendProp, extendProp.LineGraydepth) + _blankUnitNum) * _scanCount * _dclkUnitCycle;
            float deno3 = (M2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (M2TranCntNum + 1);
            float result = deno1 / (deno2 + deno3);
            extendProp.AsynchronousMaxRefresh = (int)Math.Min(result, 64);
            if (extendProp.HighGrayIndependentRefresh != 3)
            {
                extendProp.DisplayRefreshRate = (ushort)Math.Min(result, 64);
            }
            _refNumPerVs = extendProp.HighGrayIndependentRefresh == 0 ? Math.Min((int)result, 64) : (int)result;
            return _refNumPerVs;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 33 * _dclkUnitCycle - 3 * (M2TranCntNum + 1);
            float result = ((deno1 / _refNumPerVs - (_dclkUnitCycle + M2TranCntNum + 1)) / _scanCount - 2 * (M2TranCntNum + 1)) / _dclkUnitCycle - _blankUnitNum;
            _totalGclkNumPerScan = (int)result;
            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// 每扫GCLK数：消影时刻、消影时间与行灰度深度之和，按GCLK倍频分配
        /// </summary>
        public int GetGclkUnitsPerScan(ChipDP3365SRGBVExtendProperty extendProp, int lineGrayDepth)
        {
            int moment = Math.Max(extendProp.RedProperty.EliminateShadowMoment, Math.Max(extendProp.GreenProperty.EliminateShadowMoment, extendProp.BlueProperty.EliminateShadowMoment));
            int time = Math.Max(extendProp.RedProperty.EliminateShadowTime, Math.Max(extendProp.GreenProperty.EliminateShadowTime, extendProp.BlueProperty.EliminateShadowTime));
            return (2 * (moment + 1) + 2 * (time + 1) + 4 * lineGrayDepth) / (extendProp.GclkFrequencyCoefficient + 1);
        }

        public float GetBrightEfficiency(ChipDP3365SRGBVExtendProperty extendProp)
        {
            return (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * (4f * extendProp.LineGraydepth / (_totalGclkNumPerScan + _blankUnitNum) / (extendProp.GclkFrequencyCoefficient + 1));
        }

        public int GetM2TranCntNum()
        {
            float deno1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 33 * _dclkUnitCycle;
            float deno2 = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            return (int)((deno1 - deno2 - _refNumPerVs * _dclkUnitCycle) / ((2 * _scanCount + 1) * _refNumPerVs + 3) - 1);
        }

        /// <summary>
        /// 灰度等级：能容纳最大Gamma值的最小位数（11到16位）
        /// </summary>
        public byte GetGrayDepth(int maxGammaValue)
        {
            byte grayDepth = 11;
            while (grayDepth < 16 && maxGammaValue >= (1 << grayDepth))
            {
                grayDepth++;
            }
            return grayDepth;
        }

        /// <summary>
        /// 移位单元数：数据方向上的模组数乘以模组的表格点数
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            int modCount = directionType == DataDirectionType.Horizontal ? cabinetRealWidth / modWidth : cabinetRealHeight / modHeight;
            return modCount * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
    }
}
