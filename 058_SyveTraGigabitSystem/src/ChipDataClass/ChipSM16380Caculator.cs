using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Timing rules for SM16380 (its info's CommonCaculator, its scanner capability): maps the
    /// GCLK count per refresh to a gray depth and gives the GCLK counts per scan for each
    /// sub-field count. The tree gives no SM16380 figures: the bands and counts are those of the
    /// sibling SM16369 (363), placeholders.
    /// </summary>
    public class ChipSM16380Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // One bit per doubling of 512 GCLKs: (1024, 2048] gives 11 bits, above 32768 gives 16.
            byte grayScale = 10;
            for (int limit = 512 * 2; grayScale < 16 && gclkNumPerRef > limit; limit *= 2)
            {
                grayScale++;
            }
            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subFields = (scanBdProp == null) ? 16 : scanBdProp.SubFields;
            switch (subFields)
            {
                case 2:
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = 515;
                    break;
                case 4:
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = 259;
                    break;
                case 8:
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = 131;
                    break;
                default:
                    // 1/16: 64 of the 67 GCLKs carry gray data.
                    gclkNumPerScan = brightGclkNumPerScan = 67;
                    validGclkNumPerScan = 64;
                    break;
            }
            return true;
        }
    }
}
