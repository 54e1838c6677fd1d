using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3263特定计算类 (written for the build: the tree does not hold it). The DP3263 page picks
    /// the refresh count and gray depth together (32 refreshes 12 bits, 50 and 64 refreshes 13 bits),
    /// so a scan line needs 2^GrayDepth / RefNumPerVs GCLKs each refresh.
    /// </summary>
    public class ChipDP3263Caculator : ICommonCaculator
    {
        /// <summary>
        /// 灰度等级数: the bits that the GCLKs of all refreshes of one field give
        /// (128 GCLKs x 32 refreshes = 4096 = 12 bits).
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            long levels = (long)gclkNumPerRef * Math.Max(1, scanPop.RefNumPerVs);
            byte bits = 0;
            while (bits < 16 && (2L << bits) <= levels)
            {
                bits++;
            }
            return bits;
        }

        /// <summary>
        /// 每参考时钟内GCLK个数: 2^GrayDepth / RefNumPerVs, rounded up; all of them are valid and lit.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int refNumPerVs = Math.Max(1, scanBdProp.RefNumPerVs);
            gclkNumPerScan = ((1 << scanBdProp.GrayDepth) + refNumPerVs - 1) / refNumPerVs;
            validGclkNumPerScan = gclkNumPerScan;
            brightGclkNumPerScan = gclkNumPerScan;
            return true;
        }
    }
}
