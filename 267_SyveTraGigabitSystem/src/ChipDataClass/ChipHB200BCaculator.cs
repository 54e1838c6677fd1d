using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // HB200B is one of the single-wire chips whose scanner capability and calculator are the same code
    // (AP6111L in 016, GS8208 in 187: DCLK cycle plus 255 at GCLK rate 128, which the HB200B capability page
    // uses too); written here after those.
    public class ChipHB200BCaculator : ICommonCaculator
    {
        /// <summary>
        /// Each band maps to the number of bits needed to count the clocks. For example, 5000 falls
        /// in (4096, 8192] and gives 13. Counts above 32768, including those over 65536, give 16,
        /// and counts of 1024 or fewer, including zero and negatives, give 10. The first value,
        /// 0x0d, is always overwritten.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte GrayLevel = 0x0d;
            if (gclkNumPerRef > 65536)
            {
                GrayLevel = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                GrayLevel = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                GrayLevel = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                GrayLevel = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                GrayLevel = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                GrayLevel = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                GrayLevel = 11;
            }
            else
            {
                GrayLevel = 10;
            }
            return GrayLevel;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // These are fixed values, and the false return tells callers no part-number-based
            // timing was computed.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        /// <summary>
        /// Integer division drops any partial module. For example, a cabinet 250 wide with modules
        /// 64 wide gives 3 modules. A module width or height of 0 throws DivideByZeroException.
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, Common.DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNum = 0;
             if (directionType == DataDirectionType.DataDirection_Horizental)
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
