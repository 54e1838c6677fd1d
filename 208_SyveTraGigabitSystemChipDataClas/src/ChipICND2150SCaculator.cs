/*
 * Supplies the chip-specific arithmetic behind ICommonCaculator for the ICND2150S: the shift-unit
 * count of one data group, gclk counts per scan picked from the scan board's SubFields, and a
 * gray-scale depth derived from a gclk count. Each method computes only from its arguments and
 * keeps no state, so they can be called in any order.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    public class ChipICND2150SCaculator : ICommonCaculator
    {
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts whole modules along the data direction. For example, in
            // OneHorizontalGroup a 256-wide cabinet with 64-wide modules gives 4, and 4 × 1024
            // table points returns 4096. A zero module width or height throws
            // DivideByZeroException.
            int modNumPerDataGroup = 0;
            if (directionType == DataDirectionType.OneHorizontalGroup)
            {
                modNumPerDataGroup = cabinetRealWidth / modWidth;
            }
            else
            {
                modNumPerDataGroup = cabinetRealHeight / modHeight;
            }
            return modNumPerDataGroup * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // SubFields selects one of four tiers. The valid and bright counts halve from tier to
            // tier, and the total is always the valid count plus 10. For example, SubFields 3
            // falls in the ≤4 tier and yields 266, 256 and 256. The method returns true in every
            // case.
            int partNumRef = scanBdProp.SubFields;
            if(partNumRef <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if(partNumRef <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if(partNumRef <= 4)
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

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns the depth n whose range (2^(n-1), 2^n] holds the count, limited to 10–16.
            // For example, 1034 lies in 1025–2048 and gives 11, any count of 1024 or less gives
            // 10, and anything above 32768 gives 16.
            byte gray = 10;
            if (gclkNumPerRef > 65536)
            {
                gray = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                gray = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                gray = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                gray = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                gray = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                gray = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                gray = 11;
            }
            else
            {
                gray = 10;
            }

            return gray;
        }

    }
}
