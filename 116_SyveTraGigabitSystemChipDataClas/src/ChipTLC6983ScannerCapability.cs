using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TLC6983的扫描板能力：GCLK频率为移位时钟（125 MHz / 数据时钟周期 / 2）乘以GCLK倍频R，与能力页
    /// 显示的一致；每场的PWM时间为每行PWM的GCLK个数 × 扫描行数 × 子场数。
    /// PLACEHOLDER: the tree gives no capability for this chip: the brightness efficiency is that PWM
    /// time over the field period, and the grey depth the calculator's bits of PWM GCLKs × sub-fields.
    /// </summary>
    public class ChipTLC6983ScannerCapability : IScanBoardNewCapability
    {
        private readonly ChipTLC6983Caculator _caculator = new ChipTLC6983Caculator();
        private float _brightEfficiency;
        private int _gclkNumPerRef;

        public int TotalUnitNumPerSubField { get { return 0; } }

        public int MaxLoadedPixels { get { return 0; } }

        public float BrightEfficiency { get { return _brightEfficiency; } }

        public bool IsHasMinimumOE { get { return false; } }

        public int MinimumOE { get { return 0; } }

        public int TotalGclkUnitNumPerScan { get { return 0; } }

        public int LightTimePerSubField { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            ChipTLC6983RGBVExtendProperty chip = scanBdProp == null ? null : scanBdProp.ChipPropey as ChipTLC6983RGBVExtendProperty;
            if (chip == null || scanBdProp.DclkUnitCycle == 0 || vsFreq <= 0)
            {
                return false;
            }
            int pwmNum = _caculator.GetPWMNum(chip.PWMNum);
            _gclkNumPerRef = pwmNum * chip.SubField;
            float gclkMHz = 125f / scanBdProp.DclkUnitCycle / 2f * chip.GclkFreqR;
            float pwmMicroseconds = (float)pwmNum * (int)scanBdProp.StandardLedModuleProp.ScanType * chip.SubField / gclkMHz;
            _brightEfficiency = pwmMicroseconds * vsFreq / 1e6f;
            scanBdProp.GrayDepth = _caculator.GetGrayScaleByGclkNumPerRef(scanBdProp, _gclkNumPerRef);
            return true;
        }
    }
}
