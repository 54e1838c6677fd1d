using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TLC6983芯片参数计算类。
    /// PLACEHOLDER: the tree gives no formula for this chip. The PWM register holds the GCLK count
    /// of one line's PWM period less one, as this chip's other count registers do (sub-fields,
    /// GCLK divider); the grey depth is the bits of the GCLKs of one refresh (PWM GCLKs times
    /// sub-fields).
    /// </summary>
    public class ChipTLC6983Caculator : ICommonCaculator
    {
        /// <summary>
        /// PWM寄存器值换算为每行PWM的GCLK个数
        /// </summary>
        public int GetPWMNum(ushort pwmNum)
        {
            return pwmNum + 1;
        }

        /// <summary>
        /// 能容纳每刷新GCLK个数的灰度位数
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 1;
            while ((1L << grayScale) < gclkNumPerRef)
            {
                grayScale++;
            }
            return grayScale;
        }

        /// <summary>
        /// 每扫描的GCLK个数：PWM的GCLK个数，全部有效、全部为亮时间
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipTLC6983RGBVExtendProperty chip = scanBdProp == null ? null : scanBdProp.ChipPropey as ChipTLC6983RGBVExtendProperty;
            gclkNumPerScan = chip == null ? 0 : GetPWMNum(chip.PWMNum);
            validGclkNumPerScan = gclkNumPerScan;
            brightGclkNumPerScan = gclkNumPerScan;
            return chip != null;
        }
    }
}
