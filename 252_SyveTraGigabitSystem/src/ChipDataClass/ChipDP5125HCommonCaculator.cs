using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP5125H通用工程的计算类，与DP5125H芯片相同：每扫GCLK数随子场数减半（有效数加10个为总数），
    /// 灰度等级为容纳每刷新GCLK数的2的幂次（11-16）。
    /// </summary>
    public class ChipDP5125HCommonCaculator : ICommonCaculator
    {
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int sub = scanBdProp.SubFields;
            if (sub <= 1)
            {
                validGclkNumPerScan = 1024;
            }
            else if (sub <= 2)
            {
                validGclkNumPerScan = 512;
            }
            else if (sub <= 4)
            {
                validGclkNumPerScan = 256;
            }
            else
            {
                validGclkNumPerScan = 128;
            }
            brightGclkNumPerScan = validGclkNumPerScan;
            gclkNumPerScan = validGclkNumPerScan + 10;
            return true;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Counts above 65536 keep 12, as the DP5125H calculator does.
            if (gclkNumPerRef > 65536)
            {
                return 12;
            }
            byte grayScale = 11;
            while (grayScale < 16 && gclkNumPerRef > (1 << grayScale))
            {
                grayScale++;
            }
            return grayScale;
        }
    }
}
