/*
 * Derives DP3265 timing figures from clock counts. One method maps the number of gray clocks per
 * refresh to a gray-scale bit depth, and the other picks per-scan gclk counts from the board's
 * virtual line ratio (SubFields). Both are pure calculations over their inputs with no shared
 * state.
 */
using SyveTra.GigabitSystem.Common;
using System.Diagnostics.Contracts;

namespace SyveTra.GigabitSystem.ChipDataClass
{
   /// <summary>
    ///通用目前没有用到，对于各个芯片都需要实例化特定的计算类 ,类将作为基类扩展
   /// </summary>

    public class ChipDP3265Caculator : ChipInterface.ICommonCaculator
    {
        #region ICommonCaculator 成员

        /// <summary>
        /// The bit depth is the power-of-two bucket that holds gclkNumPerRef. Below 2048 gives 11,
        /// and each doubling adds one, up to 16 for 32768..65536; for example, 5000 falls in
        /// 4096..8191 and returns 13. Counts above 65536 match no branch and keep the initial 12.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            int gclkCount = gclkNumPerRef;
            byte bitCfgOut = 12;
            if (gclkCount< 2048)
            {
                bitCfgOut = 11;
            }
            else if (gclkCount>= 2048 && gclkCount < 4096)
            {
                bitCfgOut = 12;
            }
            else if (gclkCount >= 4096 && gclkCount < 8192)
            {
                bitCfgOut = 13;
            }
            else if (gclkCount >= 8192 && gclkCount < 16384)
            {
                bitCfgOut = 14;
            }
            else if (gclkCount >= 16384 && gclkCount < 32768)
            {
                bitCfgOut = 15;
            }
            else if (gclkCount >= 32768 && gclkCount <= 65536)
            {
                bitCfgOut = 16;
            }
            return bitCfgOut;
        }
        /// <summary>
        /// 根据虚拟行倍率(subfields)计算相关显示gclk的相关信息,返回成功，否则为不成功
        /// </summary>
        /// <param name="scanBdProp">扫描属性信息</param>
        /// <param name="gclkNumPerScan">Ref下显示gclk总数</param>
        /// <param name="validGclkNumPerScan">Ref下行时序显示gclk数</param>
        /// <param name="brightGclkNumPerScan">Ref下亮度显示gclk数</param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // A ratio of 1 or less, including 0, uses the full 1024-clock table; 2 halves it, 3 or
            // 4 quarters it, and anything above 4 uses 128. Each total is the valid count plus 10,
            // e.g. SubFields 3 gives 266/256/256, and the valid and bright counts are always
            // equal.
            int virRatio = scanBdProp.SubFields;

            if (virRatio <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (virRatio <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (virRatio <= 4)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }
    }
    #endregion
}
