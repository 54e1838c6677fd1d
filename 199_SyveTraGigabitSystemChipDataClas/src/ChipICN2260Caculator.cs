/*
 * Supplies three ICN2260 figures for scan-board setup. The first is the gray-scale bit depth,
 * chosen from the GCLK count per refresh. The second is the three GCLK-per-scan counts, chosen
 * from the board's SubFields setting. The third is the shift-pulse count, taken from the chip
 * count and the drive type. The methods do not depend on each other, and only CaculateShiftUnitNum
 * changes its argument, by writing LogicalShiftUnitNum before it returns.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片计算器
    /// </summary>
    public class ChipICN2260Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每刷新周期内GCLK数计算灰度
        /// </summary>
        /// <param name="scanPop">屏体扫描属性</param>
        /// <param name="gclkNumPerRef">每刷新周期内GCLK数</param>
        /// <returns>灰度</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The starting 13 is never returned, because the five branches cover every int; zero
            // and negative counts fall into the first band and give 12.
            byte grayScale = 13;
            // Each band doubles the upper bound and adds one bit: 5000 falls in (4096, 8192] and
            // gives 13, while 40000 is above 32768 and gives 16.
            if (gclkNumPerRef <= 4096)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef > 4096 && gclkNumPerRef <= 8192)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef > 8192 && gclkNumPerRef <= 16384)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef > 16384 && gclkNumPerRef <= 32768)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }

            return grayScale;
        }

        /// <summary>
        /// 各个芯片根据SubFields得到对应的参数
        /// </summary>
        /// <param name="scanBdProperty">屏体扫描属性</param>
        /// <param name="gclkNumPerScan">每扫描周期GCLK数{含隐藏Gclk扫描周期}</param>
        /// <param name="validGclkNumPerScan">每扫描周期GCLK数{含无效扫描的Gclk扫描周期}</param>
        /// <param name="brightGclkNumPerScan">每扫描周期GCLK数{有效亮灯的扫描周期}</param>
        /// <returns>获取芯片相关计数是否成功</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProperty != null)
            {
                // The cast keeps only the low byte of SubFields. For 2, 4 and 8 the valid and
                // bright counts are 1024 divided by SubFields (512, 256, 128), and the per-scan
                // count adds 3 to that.
                byte uSubFields = (byte)scanBdProperty.SubFields;

                if (uSubFields == 2)
                {
                    gclkNumPerScan = 515;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (uSubFields == 4)
                {
                    gclkNumPerScan = 259;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (uSubFields == 8)
                {
                    gclkNumPerScan = 131;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    // Any other SubFields value gets 64 valid and bright GCLKs and 67 per scan,
                    // the same values used when the property is null.
                    gclkNumPerScan = 4 * 16 + 3;// 4 subfields
                    validGclkNumPerScan = 4 * 16;
                    brightGclkNumPerScan = 4 * 16;
                }
            }
            else
            {
                gclkNumPerScan = 4 * 16 + 3;// 4 subfields
                validGclkNumPerScan = 4 * 16;
                brightGclkNumPerScan = 4 * 16;
            }

            // Every path returns true, including a null property, so the return value cannot tell
            // a caller that SubFields was unknown.
            return true;
        }

        /// <summary>
        /// 移位脉冲数
        /// </summary>
        /// <param name="scanBdProperty">屏体扫描属性</param>
        /// <returns>移位脉冲数</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            // The logical count is always 40 per chip. The returned count is three times that
            // unless the drive is parallel (1:1), so 4 chips give 160 logical and 480 returned.
            scanBdProperty.LogicalShiftUnitNum = 40 * scanBdProperty.ICNumber;
            // Precondition: scanBdProperty and its StandardLedModuleProp must be non-null, since
            // both are used without a check.
            if (scanBdProperty.StandardLedModuleProp.ScreenDriveType != ScreenDriveType.Concurrent)
            {
                return 40 * scanBdProperty.ICNumber * 3;
            }

            return 40 * scanBdProperty.ICNumber;
        }
    }
}
