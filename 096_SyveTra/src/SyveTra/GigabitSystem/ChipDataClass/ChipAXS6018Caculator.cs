/*
 * Supplies the chip's calculation rules: a grey-scale bit depth chosen from the GCLK count per
 * refresh, a fixed set of GCLK counts per scan, and the number of shift units a cabinet needs
 * along its data direction.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXS6018Caculator : ICommonCaculator
    {
        /// <summary>
        /// Picks the depth from power-of-two bands of gclkNumPerRef alone. For example, 10000 falls
        /// in (8192, 16384] and gives 14. Anything above 32768 gives 16, and 1024 or less,
        /// including zero or negative counts, gives 10.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop,int gclkNumPerRef)
        {
            byte result = 13;           //默认扫描板GCLK设为8192，对应扫描灰度为13bit

            if (gclkNumPerRef > 65536)
            {
                result = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                result = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                result = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                result = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                result = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                result = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                result = 11;
            }
            else
            {
                result = 10;
            }

            return result;
        }
		
		/// <summary>
		/// Always returns true with the same counts, whatever property is passed: 257 GCLKs per
		/// scan, of which 256 are valid and 256 are bright.
		/// </summary>
		public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 257 ;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return true;
        }

        /// <summary>
        /// Counts whole modules along the data direction with integer division, then multiplies by
        /// the points per module. A 330-wide cabinet of 64-wide modules gives 5 modules, and with
        /// 1024 points that is 5120 units. A zero module width or height throws
        /// DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int loadShiftUnitNum = 0;
            if (directionType == DataDirectionType.Horizontal)
            {
                loadShiftUnitNum = cabinetRealWidth / modWidth;
            }
            else
            {
                loadShiftUnitNum = cabinetRealHeight / modHeight;
            }
            return loadShiftUnitNum * modTotalPointInTable;
        }
    }
}
