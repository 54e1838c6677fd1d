/*
 * Chip-library calculations over a ScanBoardProperty. One derives a gray-scale byte from a
 * gclk-per-ref count. The other returns three gclk counts per scan through out parameters, plus a
 * success flag.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    public interface ICommonCaculator
    {
        /// <summary>
        //// 验证灰度标记计算单元数的公式是否正确
        /// </summary>
        /// <param name="scanPop"></param>
        /// <returns></returns>
        byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef);

        /// <summary>
        ///利用gclkNumPerRef至gclkNumPerScan
        /// </summary>
        /// <returns></returns>
        bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan);
    }
}
