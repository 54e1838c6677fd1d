using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3230计算类: the gray depth and the GCLK counts per scan that the host asks the chip's
    /// info for.
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no DP3230 calculator. It follows its DP sibling DP3264's
    /// (ChipDP3264Caculator): the depth is the bit width of the GCLK count (11 below 2048 up to
    /// 16 at 65536), and the GCLKs per scan halve with each doubling of the subfields, ten
    /// GCLKs more than the valid ones.
    /// </remarks>
    public class ChipDP3230Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 11;
            for (int limit = 2048; grayScale < 16 && gclkNumPerRef >= limit; limit *= 2)
            {
                grayScale++;
            }
            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subField = scanBdProperty.SubFields;
            validGclkNumPerScan = subField <= 1 ? 1024 : subField <= 2 ? 512 : subField <= 4 ? 256 : 128;
            brightGclkNumPerScan = validGclkNumPerScan;
            gclkNumPerScan = validGclkNumPerScan + 10;
            return true;
        }
    }
}
