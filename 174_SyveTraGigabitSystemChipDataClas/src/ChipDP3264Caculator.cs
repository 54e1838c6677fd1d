/*
 * Maps DP3264 timing figures to display values. One method turns a maximum gamma value into a
 * gray-scale bit depth, and the other picks GCLK counts per scan from the board's sub-field count.
 * Both are plain lookups that keep no state. The capability calculation calls the gray-scale
 * method after it has computed MaxGammaValue.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3264特定计算类
    /// </summary>
    public class ChipDP3264Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每参考时钟内GCLK个数获取显示灰度等级数
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="maxGammaValue"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxGammaValue)
        {
            // Each band spans one power of two, so the result is the bit count that the value
            // needs: 8191 falls in 4096–8191 and gives 13, and 2048 gives 12. Anything below 2048,
            // negatives included, gives 11. Values above 65536 match no band and keep the initial
            // 12.
            int gammaValue = maxGammaValue;
            byte highGray = 12;
            if (gammaValue < 2048)
            {
                highGray = 11;
            }
            else if (gammaValue >= 2048 && gammaValue < 4096)
            {
                highGray = 12;
            }
            else if (gammaValue >= 4096 && gammaValue < 8192)
            {
                highGray = 13;
            }
            else if (gammaValue >= 8192 && gammaValue < 16384)
            {
                highGray = 14;
            }
            else if (gammaValue >= 16384 && gammaValue < 32768)
            {
                highGray = 15;
            }
            else if (gammaValue >= 32768 && gammaValue <= 65536)
            {
                highGray = 16;
            }
            return highGray;
        }

        /// <summary>
        /// 获取没参考时钟内GCLK相关信息（总GCLK个数，有效GCLK个数，真正显示GCLK个数）
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="gclkNumPerScan">GCLK总个数（包含无效GCLK）</param>
        /// <param name="validGclkNumPerScan">有效GCLK个数</param>
        /// <param name="brightGclkNumPerScan">真正显示GCLK个数</param>
        /// <returns>true:成功 false:失败</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The sub-field count picks one of four tiers. In each tier the total is the valid
            // count plus 10, and the valid and lit counts are equal. Example: SubFields 3 falls in
            // the <=4 tier and gives 266, 256, 256. Zero or negative counts land in the first
            // tier, counts above 4 land in the last, and the method returns true in every case.
            int subField = scanBdProperty.SubFields;
            if (subField <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (subField <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subField <= 4)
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
}
