/*
 * Maps a clock count per refresh to a gray-scale bit depth, reports fixed clock counts per scan,
 * and sizes the shift chain from module and cabinet dimensions. The class keeps no state, so its
 * three methods can be called in any order and share nothing between calls.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
public class ChipUCS5603Caculator : ICommonCaculator
    {
        #region ICommonCaculator Members

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The starting value of 13 is always replaced, because every branch below assigns
            // grayScale.
            byte grayScale = 13;
            // Each doubling of the clock count above 1024 adds one bit. For example, 5000 falls in
            // (4096, 8192] and gives 13. Anything above 32768, including values above 65536, gives
            // 16. A count of 1024 or less, including zero and negatives, gives 10.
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

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // These outputs are fixed and do not depend on scanBdProp: 257 clocks per scan, 256 of
            // them valid and bright. The method returns false.
            gclkNumPerScan = 256 + 1;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        public int CaculateShiftUnitNum(int modWidth, 
            int modHeight, 
            int modTotalPointInTable, 
            DataDirectionType directionType, 
            int cabinetRealWidth, 
            int cabinetRealHeight)
        {
            int modNumInCabinet = 0;
            // Integer division counts only whole modules along the data direction. For example, a
            // cabinet 256 wide with 64-wide modules gives 4 modules, and 4 × 1024 points gives
            // 4096. A zero module size throws DivideByZeroException.
            if (directionType == DataDirectionType.Horizontal)
            {
                modNumInCabinet = cabinetRealWidth / modWidth;
            }
            else
            {
                modNumInCabinet = cabinetRealHeight / modHeight;
            }
            return modNumInCabinet * modTotalPointInTable;
        }


        #endregion ICommonCaculator Members
    }
}
