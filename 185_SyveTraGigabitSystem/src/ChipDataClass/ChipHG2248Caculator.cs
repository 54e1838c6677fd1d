/*
 * Maps a GCLK count between reference points to a gray bit depth, and reports fixed per-scan GCLK
 * counts for chip type 385. ChipHG2248Info creates one instance and exposes it as its
 * CommonCaculator, and neither method keeps any state.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description of ChipHG2248Caculator: 第二扫配置文件文件计算辅助类
    /// </summary>
    public class ChipHG2248Caculator : ChipDataClass.ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 参考点间隔内gclk个数,获取灰度的位数
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef">自适应参考点间隔内gclk个数</param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The thresholds run from largest to smallest. Above 32768 gives 16 (0x10), above
            // 16384 gives 15, and each halving gives one bit less, down to 10 at 1024 or below.
            // For example, 5000 first passes the 4096 test and returns 0x0D, which is 13. Only
            // gclkNumPerRef affects the result.
            if (gclkNumPerRef > 65536)
            {
                return 0x10;
            }
            if (gclkNumPerRef > 32768)
            {
                return 0x10;
            }
            if (gclkNumPerRef > 16384)
            {
                return 0x0F;
            }
            if (gclkNumPerRef > 8192)
            {
                return 0x0E;
            }
            if (gclkNumPerRef > 4096)
            {
                return 0x0D;
            }
            if (gclkNumPerRef > 2048)
            {
                return 0x0C;
            }
            if (gclkNumPerRef > 1024)
            {
                return 0x0B;
            }
            return 0x0A;
        }

        /// <summary>
        /// 根据点的分配方式，灰度模式，灰度层数获取显示一帧需要的Gclk数量
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan,out int brightGclkNumPerScan)
        {
            // The three counts are fixed whatever scanBdProp holds, and the method returns false
            // after filling them.
            gclkNumPerScan = 0x0101; //总的GCLK数 257
            brightGclkNumPerScan = 0x0100; //亮的GCLK数（有效的点） 256
            validGclkNumPerScan = 0x0100; //有效的 256
            return false;
        }
    }
}
