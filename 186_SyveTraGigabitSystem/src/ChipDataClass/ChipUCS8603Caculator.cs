/*
 * Gives the UCS8603 chip's timing arithmetic: a step table that maps clock counts per refresh to a
 * gray bit depth, fixed per-scan clock counts, and the shift-unit count for one cabinet. The
 * methods share no state, so one instance can be made per owner and its methods called in any
 * order.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS8603Caculator : ICommonCaculator
    {
        /// <summary>
        /// Thresholds are powers of two. Anything above 32768 gives 16, and each halving below that
        /// drops one step. 1024 or less, including zero or negative values, gives 10. For example,
        /// 10000 falls in 8193..16384 and returns 14. The initial 13 is always overwritten, and
        /// scanPop is not read.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {//查表得的灰阶
            byte gray = 13;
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
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The outputs are fixed at 257 clocks per scan, with 256 valid and 256 bright, and the
            // false result does not depend on scanBdProp.
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNumPerCabinet = 0;
            // Integer division counts only whole modules. A 320-wide cabinet with 64-wide modules
            // gives 5, and 5 × 1024 table points returns 5120. A zero module size throws
            // DivideByZeroException.
            if (directionType == DataDirectionType.DataHorizontal)
            {
                modNumPerCabinet = cabinetRealWidth / modWidth;
            }
            else
            {
                modNumPerCabinet = cabinetRealHeight / modHeight;
            }
            return modNumPerCabinet * modTotalPointInTable;
        }
    }
}
