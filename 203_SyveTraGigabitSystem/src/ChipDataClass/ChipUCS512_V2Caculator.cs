/*
 * Converts a count of gray clocks per reference period into a gray depth. It also reports fixed
 * clock counts per scan and works out how many shift units a cabinet needs from its size and its
 * module size. Each method works only from its own arguments and keeps no state.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS512_V2Caculator : ICommonCaculator
    {
        /// <summary>
        /// 获得灰度时钟
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            //计算灰度值
            byte gray;
            // Each band halves the count and lowers the depth by one. Anything above 32768 gives
            // 16, and anything at or below 1024 gives 10, including zero and negative counts. For
            // example, 5000 falls in the range (4096, 8192] and gives 13.
            if (gclkNumPerRef >65536)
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

        /// <summary>
        /// Whatever the property holds, this sets 257 total clocks and 256 valid and 256 bright
        /// clocks per scan, then returns false.
        /// </summary>
        public  bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        /// Integer division drops the remainder. A cabinet width of 250 with 64-wide modules gives
        /// 3 modules, and 3 times the point count gives the result. A module width or height of
        /// zero on the chosen axis throws DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNum = 0;
            if (directionType == DataDirectionType.Horizontal)
            {
                modNum = cabinetRealWidth / modWidth;
            }
            else
            {
                modNum = cabinetRealHeight / modHeight;
            }
            return modNum * modTotalPointInTable;
        }
    }
}
