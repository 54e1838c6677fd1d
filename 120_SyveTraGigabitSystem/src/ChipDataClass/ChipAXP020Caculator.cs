/*
 * Implements the common calculator interface for this chip with fixed results: the gray-scale
 * lookup returns 0 for any input. GetGclkInfoByPartNumPerRef zeroes all three out values and
 * returns false.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXP020Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
    }
}
