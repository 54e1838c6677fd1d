using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip-specific timing rules for SM16388: maps GCLK counts to gray depth and gives GCLK counts
    /// per scan for each sub-field count.
    /// PLACEHOLDER: written after the sibling SM16369's calculator (363); the GCLK counts are its.
    /// </summary>
    public class ChipSM16388Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte tmpGrayScale = 10;
            // Bands are powers of two times 512 GCLKs; e.g. 20000 falls in (16384, 32768] and
            // gives 15 bits. Anything above 65536 is capped at 16 bits, and 1024 or fewer
            // (including zero or negative) gives 10.
            if (gclkNumPerRef > (512 * 128))
            {
                tmpGrayScale = 16;
            }
            else if (gclkNumPerRef <= (512 * 128) && gclkNumPerRef > (512 * 64))
            {
                tmpGrayScale = 16;
            }
            else if (gclkNumPerRef <= (512 * 64) && gclkNumPerRef > (512 * 32))
            {
                tmpGrayScale = 15;
            }
            else if (gclkNumPerRef <= (512 * 32) && gclkNumPerRef > (512 * 16))
            {
                tmpGrayScale = 14;
            }
            else if (gclkNumPerRef <= (512 * 16) && gclkNumPerRef > (512 * 8))
            {
                tmpGrayScale = 13;
            }
            else if (gclkNumPerRef <= (512 * 8) && gclkNumPerRef > (512 * 4))
            {
                tmpGrayScale = 12;
            }
            else if (gclkNumPerRef <= (512 * 4) && gclkNumPerRef > (512 * 2))
            {
                tmpGrayScale = 11;
            }
            else
            {
                tmpGrayScale = 10;
            }

            return tmpGrayScale;
        }

        /// <summary>
        /// Always returns true; a null property yields the 1/16 defaults. Sub-field counts other
        /// than 2, 4 or 8 also take the 1/16 row, where only 64 of the 67 GCLKs count as valid.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if(null != scanBdProp)
            {
                byte tmpSubFields = (byte)scanBdProp.SubFields;
                if(2 == tmpSubFields)
                {//1/2
                    gclkNumPerScan = 515;
                    validGclkNumPerScan = 515;
                    brightGclkNumPerScan = 515;
                }
                else if(4 == tmpSubFields)
                {//1/4
                    gclkNumPerScan = 259;
                    validGclkNumPerScan = 259;
                    brightGclkNumPerScan = 259;
                }
                else if(8 == tmpSubFields)
                {//1/8
                    gclkNumPerScan = 131;
                    validGclkNumPerScan = 131;
                    brightGclkNumPerScan = 131;
                }
                else
                {//1/16  1/17
                    gclkNumPerScan = 67;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 67;
                }
            }
            else
            {
                gclkNumPerScan = 67;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 67;
            }
            return true;
        }

    }



}
