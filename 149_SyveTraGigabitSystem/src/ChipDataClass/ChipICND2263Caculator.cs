/*
 * Maps scan-board settings to gray-scale and clock-count figures for the ICND2263 through the two
 * ICommonCaculator methods. Neither method keeps state, so they can be called in any order. One
 * turns a maximum gray value into a bit depth. The other picks per-scan clock counts from the
 * board's sub-field count.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片计算器
    /// </summary>
    public class ChipICND2263Caculator : ICommonCaculator
    {
        #region ICommonCaculator成员

        /// <summary>
        /// 根据每行的Gclk个数计算灰度
        /// </summary>
        /// <param name="scanPop"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            //计算得到的最大值
            int maxGamma = maxValue;

            // Stays the result when maxValue is above 65536, because none of the branches below
            // matches in that case.
            byte validGraysclalePerRef = 12;//默认的12位灰度
            // Each branch covers one power-of-two range and returns the exponent of its upper
            // bound. For example, 5000 falls in 4097..8192 and gives 13. Zero or negative values
            // land in the first branch and give 11. The scanPop argument is not read.
            if (maxGamma <= 2048)
            {
                validGraysclalePerRef = 11;
            }
            else if (maxGamma > 2048 && maxGamma <= 4096)
            {
                validGraysclalePerRef = 12;
            }
            else if (maxGamma > 4096 && maxGamma <= 8192)
            {
                validGraysclalePerRef = 13;
            }
            else if (maxGamma > 8192 && maxGamma <= 16384)
            {
                validGraysclalePerRef = 14;
            }
            else if (maxGamma > 16384 && maxGamma <= 32768)
            {
                validGraysclalePerRef = 15;
            }
            else if (maxGamma > 32768 && maxGamma <= 65536)
            {
                validGraysclalePerRef = 16;
            }
            return validGraysclalePerRef;
        }

        /// <summary>
        /// 获取每行Gclk个数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // SubFields is split into four bands: 1 or less, 2, 3 to 4, and above 4. A value of 3
            // takes the 266/256/256 branch.
            int subField = scanBdProperty.SubFields;
            if (subField <= 1)
            {
                // In every branch the total count is the valid count plus 10, and the bright count
                // equals the valid count. Each band up halves the valid count: 1024, 512, 256,
                // 128.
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
            // The result is true for every sub-field value, so it cannot signal an unsupported
            // setting.
            return true;
        }
        #endregion
    }
}
