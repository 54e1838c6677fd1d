using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// YY6018能力集：由灰度实现方式定出16个位平面的权重（每个位平面分到几次刷新），
    /// 再由权重、扫描数、GCLK时钟和场频算出刷新倍数、每次刷新的GCLK个数、带载和亮度效率。
    /// PLACEHOLDER: 树中没有该芯片的计算方法，权重规则和时钟公式（GCLK = 125MHz * DCM_M / 128 / (ICLKDIVNum + 1)，
    /// 移位时钟 = 125MHz * DCM_D / 128 / 8，后者取自扩展界面）只是占位。
    /// </summary>
    public class ChipYY6018ScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        private int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0;
        private int _gclkNumPerRef = 0;

        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField; } }
        public float BrightEfficiency { get { return _brightEfficiency; } }
        public bool IsHasMinimumOE { get { return false; } }
        public int MinimumOE { get { return 0; } }
        public int TotalGclkUnitNumPerScan { get { return _gclkNumPerRef; } }
        public int LightTimePerSubField { get { return 0; } }
        public int LightTimeNum2 { get { return 0; } }
        public int TotalLightCdfResault { get { return 0; } }
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            ChipYY6018RGBVExtendProperty chip = scanBdProp == null ? null : scanBdProp.ChipPropey as ChipYY6018RGBVExtendProperty;
            if (chip == null || vsFreq <= 0)
            {
                return false;
            }
            int grayDepth = Math.Min((int)scanBdProp.GrayDepth, 16);
            byte[] weights = chip.WeightValueConfig;
            // 自定义(2)时用界面上的权重；灰度优先(0)每个位平面一次刷新显示完，刷新率优先(1)从第7位起每高一位分到加倍的刷新次数
            if (chip.GrayMode != 2)
            {
                for (int i = 0; i < weights.Length; i++)
                {
                    weights[i] = (byte)(i >= grayDepth ? 0 : (chip.GrayMode == 1 && i > 6 ? Math.Min(255, 1 << (i - 6)) : 1));
                }
                chip.WeightValueConfig = weights;
            }
            int refNumPerVs = 1;
            int gclkNumPerRef = 0;
            for (int i = 0; i < grayDepth; i++)
            {
                if (weights[i] == 0)
                {
                    continue;
                }
                refNumPerVs = Math.Max(refNumPerVs, weights[i]);
                gclkNumPerRef += ((1 << i) + weights[i] - 1) / weights[i];
            }
            int scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            if (scanCount < 1 || scanCount > 128)
            {
                scanCount = 1;
            }
            float gclkFreq = 125000000f * chip.DCM_M / 128 / (chip.ICLKDIVNum + 1);
            float shiftFreq = 125000000f * chip.DCM_D / 128 / 8;

            _gclkNumPerRef = gclkNumPerRef;
            _brightEfficiency = Math.Min(1f, gclkNumPerRef * refNumPerVs * scanCount * vsFreq / gclkFreq);
            _totalUnitNumPerSubField = (int)(shiftFreq / (vsFreq * refNumPerVs * scanCount));
            scanBdProp.RefNumPerVs = refNumPerVs;
            return true;
        }
    }
}
