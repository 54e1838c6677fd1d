/*
 * Fills the shared calculator interface for the MT100 with fixed results: the gray scale lookup
 * gives 0 for any input, and the gclk query zeroes its three outputs and reports failure.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMT100Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;            
        }
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, 
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
    }
}
