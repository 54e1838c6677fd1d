/*
 * Maps LS9937D timing numbers to a gray-scale depth, to per-scan GCLK counts and to shift-unit
 * totals. It is the ICommonCaculator that ChipLS9937DInfo creates and exposes. Each method is a
 * pure calculation over its arguments and keeps no state between calls.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9937D参数计算类，此类声明为公开类
    /// </summary>
    public class ChipLS9937DCaculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The count is doubled before the lookup, so each band effectively starts at half its
            // listed bound: an input of 3000 becomes 6000, falls in (4096, 8192] and yields 13.
            gclkNumPerRef *= 2;
            byte grayScale;
            // Any doubled value above 32768 gives 16, so 16 is the ceiling. Anything at or below
            // 1024, including zero or negative input, falls through to 10.
            if (gclkNumPerRef > 65536)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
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
        /// 计算单PART数据对应的GCLK数、有效GCLK数、亮度GCLK数
        /// </summary>
        /// <param name="scanBdProp">模组属性类</param>
        /// <param name="gclkNumPerScan">返回的GCLK数</param>
        /// <param name="validGclkNumPerScan">返回的仅包括慢扫信息的有效GCLK数</param>
        /// <param name="brightGclkNumPerScan">返回的亮度GCLK数</param>
        /// <returns>成功或失败操作结果</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The per-scan count halves each time RefNumPerVs doubles, up to 4, and stays at 128
            // beyond that. The total always adds 10 to the valid count, and the bright count
            // equals the valid count. RefNumPerVs 3 gives 266, 256, 256. The method never reports
            // failure.
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan = 1024 + 10;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan = 512 + 10;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
            {
                gclkNumPerScan = 256 + 10;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 128 + 10;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts only whole modules across the cabinet: a width of 200 over a
            // module width of 64 gives 3, and 3 times 1024 points is 3072. A zero module width or
            // height throws DivideByZeroException.
            if (directionType == DataDirectionType.Horizontal)
            {
                return (cabinetRealWidth / modWidth) * modTotalPointInTable;

            }
            return (cabinetRealHeight / modHeight) * modTotalPointInTable;
        }
    }
}
