/*
 * Maps NT27003 scan-board settings to fixed clock figures through two lookups that share no state.
 * One gives a gray-scale bit count from a maximum value; the other gives per-scan GCLK counts from
 * the board's sub-field count.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27003Caculator : ICommonCaculator
    {
        /// <summary>
        /// Gives the smallest n with maxValue &lt;= 2^n, starting at 11 and capped at 16. For example,
        /// 3000 and 4096 give 12, 4097 gives 13 and anything above 65536 gives 16. Zero or negative
        /// input gives 11.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            int range = maxValue;
            byte grayScale = 12;
            if (range <= 2048)
            {
                grayScale = 11;
            }
            else if (range > 2048 && range <= 4096)
            {
                grayScale = 12;
            }
            else if (range > 4096 && range <= 8192)
            {
                grayScale = 13;
            }
            else if (range > 8192 && range <= 16384)
            {
                grayScale = 14;
            }
            else if (range > 16384 && range <= 32768)
            {
                grayScale = 15;
            }
            else
            {
                grayScale = 16;
            }
            // The initial 12 is always replaced before this return, because the branch chain
            // covers every int value.
            return grayScale;
        }


        /// <summary>
        /// Buckets SubFields into 1, 2, up to 4 and above 4. Each bucket halves the valid and
        /// bright counts and keeps the total 10 above the valid count; all outputs are always set
        /// and the result is always true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
            int partNum = scanBdProperty.SubFields;
           
            // Zero or negative sub-field counts fall into this first bucket too, giving
            // 1034/1024/1024.
            if (partNum <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (partNum <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (partNum <= 4)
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
