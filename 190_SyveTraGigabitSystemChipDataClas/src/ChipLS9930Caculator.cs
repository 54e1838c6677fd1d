/*
 * Maps LS9930 scan-board timing figures to chip settings, using fixed bands and lookup values and
 * keeping no state. It derives a gray-scale bit depth from a GCLK count per refresh, picks a fixed
 * set of GCLK counts per scan from the board's refresh count per frame, and counts shift units
 * along the data direction. The scanner capability class calls the last two while working out its
 * timing.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9930Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {

            // The count is doubled before banding, so 10000 becomes 20000, which falls in (16384,
            // 32768] and gives 15; inputs above int.MaxValue / 2 wrap negative here and end in the
            // last branch.
            gclkNumPerRef *= 2;
            byte grayScale = 10;
            // The first two branches both give 16, so 16 is the highest result; anything at or
            // below 1024 after doubling, including zero and negatives, gives 10.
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
        /// Each band's total GCLK count is ten above the valid count, and the bright count equals
        /// the valid count; RefNumPerVs 3 gives 266, 256 and 256, and zero or negative falls in the
        /// first band. The result is always true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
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
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNumWidthOrHeight = 0;
            // Only LeftToRight counts modules across the width; every other direction counts down
            // the height.
            if (directionType == DataDirectionType.LeftToRight)
            {
                // Integer division drops partial modules, so a width of 200 with 64-pixel modules
                // gives 3; a zero module size throws DivideByZeroException.
                modNumWidthOrHeight = cabinetRealWidth / modWidth;
            }
            else
            {
                modNumWidthOrHeight = cabinetRealHeight / modHeight;
            }
            return modNumWidthOrHeight * modTotalPointInTable;
        }
    }
}
