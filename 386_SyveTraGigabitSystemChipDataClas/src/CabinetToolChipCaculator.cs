/*
 * Returns fixed gray clock counts and the board's stored gray depth, whatever the inputs are.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class CabinetToolChipCaculator : ICommonCaculator
    {
        /// <summary>
        /// Always reports 257 total, 256 valid and 256 bright clocks, yet returns false.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        ///     通过每参考点灰度时钟个数获取灰度
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // gclkNumPerRef is ignored; the result is the board's GrayDepth, 13 after the default
            // fill.
            return scanPop.GrayDepth;
        }
    }
}
