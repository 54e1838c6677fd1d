/*
 * Derives GCLK-based figures for this chip from plain numbers: a gray depth from the GCLK count
 * per sub-field, fixed per-scan GCLK counts chosen by RefNumPerVs, and a shift-unit count from
 * cabinet and module size. The three methods keep no state and don't call each other.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description:ChipLS9932Caculator
    /// </summary>
    public class ChipLS9932Caculator : ICommonCaculator
    {
        /// <summary>
        /// 获取灰度等级
        /// </summary>
        /// <param name="scanPop">扫描板参数</param>
        /// <param name="gclkNumPerRef">子场的GCLK个数</param>
        /// <returns>灰度等级</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale;
            // The count is doubled before the strict greater-than tests, and the result caps at 16
            // above 32768. Example: 3000 doubles to 6000, which is above 4096, giving 13; 512
            // doubles to 1024, which is not above 1024, giving 10. An input above int.MaxValue / 2
            // overflows to a negative value and also gets 10.
            gclkNumPerRef = gclkNumPerRef * 2;
            if (gclkNumPerRef > (1024 * 64))
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef > (1024 * 32))
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef > (1024 * 16))
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef > (1024 * 8))
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef > (1024 * 4))
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef > (1024 * 2))
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef > (1024 * 1))
            {
                grayScale = 11;
            }
            else
            {
                grayScale = 10;
            }

            return grayScale;
        }

        /// <summary>
        /// 根据子场分配因子计算相关UnitPerRef信息
        /// </summary>
        /// <param name="scanBdProp">ScanBoardProperty参数</param>
        /// <param name="gclkNumPerScan">GCLK个数</param>
        /// <param name="validGclkNumPerScan">有效GCLK个数</param>
        /// <param name="brightGclkNumPerScan">亮显GCLK个数</param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Each tier gives valid and bright counts of 1024, 512, 256 or 128, with the total 10
            // higher. Values of 1 or less, including 0 and negatives, take the first tier, and 3
            // or 4 take the third. The last tier's total of 138 equals the GclkNumPerScan default
            // in ChipLS9932AutoSetProperty.
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan = 16 * 64 + 10;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan = 8 * 64 + 10;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
            {
                gclkNumPerScan = 4 * 64 + 10;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 2 * 64 + 10;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        /// <summary>
        /// 计算标准的偏移单位数
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">模组固定亮点数</param>
        /// <param name="directionType">控制IC的数据方向</param>
        /// <param name="cabinetRealWidth">实际箱体宽度</param>
        /// <param name="cabinetRealHeight">实际箱体高度</param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // MODE_0003, which the auto-set defaults use, counts modules across the cabinet width;
            // any other direction counts down its height, using integer division. Example: a
            // 512-wide cabinet with 128-wide modules and 32 points per table gives 4 x 32 = 128. A
            // module size of 0 throws DivideByZeroException.
            int mexNum;
            if (directionType == DataDirectionType.MODE_0003)
            {
                mexNum = cabinetRealWidth / modWidth;
            }
            else
            {
                mexNum = cabinetRealHeight / modHeight;
            }
            return mexNum * modTotalPointInTable;
        }
    }
}
