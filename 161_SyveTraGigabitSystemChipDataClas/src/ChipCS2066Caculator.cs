using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2066灰度计算：每个显示周期共 1024 个有效 GCLK，按场数平分
    /// （1场→2^10，2场→2^9，4场→2^8，8场→2^7，与 ChipCS2066ScannerCapability.GetF 一致）。
    /// </summary>
    public class ChipCS2066Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每个显示周期的 GCLK 数求灰度位数（13～16bit）
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 13;
            if (gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef > 16384)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef > 8192)
            {
                grayScale = 14;
            }
            return grayScale;
        }

        /// <summary>
        /// 根据场数和每场周期数得到灰度
        /// </summary>
        /// <param name="subFields">场数</param>
        /// <param name="refNumPerVs">周期数</param>
        public byte GetGrayScale(int subFields, int refNumPerVs)
        {
            int gclkNumPerRef = 0;
            switch (subFields)
            {
                case 1:
                    gclkNumPerRef = 1024 * refNumPerVs;
                    break;
                case 2:
                    gclkNumPerRef = 512 * refNumPerVs;
                    break;
                case 4:
                    gclkNumPerRef = 256 * refNumPerVs;
                    break;
                case 8:
                    gclkNumPerRef = 128 * refNumPerVs;
                    break;
            }
            return GetGrayScaleByGclkNumPerRef(null, gclkNumPerRef);
        }

        /// <summary>
        /// 每行 GCLK 数：每场 2^f 个亮 GCLK 加 32 个，按 PLL 分频/倍频换算
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int brightNum = 1024 / Math.Max(1, scanBdProp.SubFields);
            int division = 1;
            int multiplier = 1;
            ChipCS2066RGBVExtendProperty extendProp = scanBdProp.ChipPropey as ChipCS2066RGBVExtendProperty;
            if (extendProp != null)
            {
                division = extendProp.PLLFreqDivision + 1;
                multiplier = extendProp.PLLFreqDoubling + 1;
            }
            gclkNumPerScan = (brightNum + 32) * division / multiplier;
            brightGclkNumPerScan = brightNum * division / multiplier;
            validGclkNumPerScan = brightNum;
            return true;
        }
    }
}
