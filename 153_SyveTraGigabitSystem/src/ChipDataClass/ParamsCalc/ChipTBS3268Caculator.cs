/*
 * Gives fixed clock figures for scan calculations. The GCLK query returns true with 1024 GCLKs per
 * scan, 1024 valid and 0 bright. The gray scale is 16 for any property and GCLK count.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ParamsCalc
{
    public  class ChipTBS3268Caculator : ICommonCaculator
    {
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            bool nPar = false;
            brightGclkNumPerScan = 0;
            if (nPar)
            {
                gclkNumPerScan = 512;
                validGclkNumPerScan = 1024;
            }
            else
            {
                gclkNumPerScan = 1024;
                validGclkNumPerScan = 1024;
            }
            return true;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 16 ;
        }
    }
}
