/*
 * Supplies the GW6816 calculator used by the chip info and scanner capability classes, but both of
 * its calculations return fixed results. The grayscale lookup always gives 0. The GCLK query
 * zeroes all three outputs and reports failure, so callers get no timing data from it.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片计算工具。
    /// </summary>
    public class ChipGW6816Caculator : ICommonCaculator
    {
        #region ICommonCaculator 成员

        /// <summary>
        /// Ignores both arguments and always returns 0, whatever the scan settings or GCLK count.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan">输出：总的GCLK数目</param>
        /// <param name="validGclkNumPerScan"> 输出：发送的数据对应多少个有效的时钟；</param>
        /// <param name="brightGclkNumPerScan">输出：发送的数据对应多少个亮时间GCLK数目</param>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // All three outputs are set to 0 before returning false, so callers read zeros rather
            // than unassigned values even on this failure path.
            gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = 0;
            return false;
        }

        #endregion
    }
}
