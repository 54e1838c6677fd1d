using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// CFD335B计算: the GCLK counts per scan that its sub-field register gives and the field
    /// arithmetic of its CFD955C sibling (159), without that sibling's PLL gray-clock factor (the
    /// CFD335B has no gray-clock select; factor 1).
    /// </summary>
    public class ChipCFD335BCaculator : ICommonCaculator
    {
        private const int M2_TRAN_CNT_NUM = 3;

        /// <summary>
        /// The smallest gray depth n (11 to 16) whose 2^n holds the GCLK count.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 11;
            while (grayScale < 16 && gclkNumPerRef > (1 << grayScale))
            {
                grayScale++;
            }
            return grayScale;
        }

        /// <summary>
        /// GCLKs per scan (with the 8 overhead clocks) and lit GCLKs per scan by the chip's
        /// sub-field count (2, 4, 8, 16; others as 2).
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipCFD335BRGBVExtendProperty chip = scanBdProp == null ? null : scanBdProp.ChipPropey as ChipCFD335BRGBVExtendProperty;
            int subField = chip == null ? 2 : chip.SubField;
            switch (subField)
            {
                case 4: brightGclkNumPerScan = 256; break;
                case 8: brightGclkNumPerScan = 128; break;
                case 16: brightGclkNumPerScan = 64; break;
                default: brightGclkNumPerScan = 512; break;
            }
            validGclkNumPerScan = brightGclkNumPerScan;
            gclkNumPerScan = brightGclkNumPerScan + 8;
            return true;
        }

        /// <summary>
        /// Refreshes per field: the field less 0.1 ms (0.03 ms with clear blank lines) in 8 ns
        /// units, less the frame overhead, over the units of one refresh (GCLKs and blanking of
        /// every scan).
        /// </summary>
        public int GetRefNumPerVs(ScanBoardProperty scanBdProp, float vsFreq, int gclkNumPerScan)
        {
            float fieldUnits = FieldUnits(scanBdProp, vsFreq);
            int dclk = scanBdProp.DclkUnitCycle;
            int scans = (int)scanBdProp.StandardLedModuleProp.ScanType;
            float overhead = 5 * dclk + 41 * dclk + 3 * (M2_TRAN_CNT_NUM + 1);
            float perScan = (gclkNumPerScan + scanBdProp.BlankUnitNumPerScan) * dclk + 2 * (M2_TRAN_CNT_NUM + 1);
            return (int)((fieldUnits - overhead) / (perScan * scans + dclk + M2_TRAN_CNT_NUM + 1));
        }

        /// <summary>
        /// GCLK units per scan that the refreshes leave (the blanking units excluded).
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ScanBoardProperty scanBdProp, float vsFreq, int refNumPerVs)
        {
            float fieldUnits = FieldUnits(scanBdProp, vsFreq);
            int dclk = scanBdProp.DclkUnitCycle;
            int scans = (int)scanBdProp.StandardLedModuleProp.ScanType;
            float overhead = 5 * dclk + 41 * dclk + 3 * (M2_TRAN_CNT_NUM + 1);
            return (int)((((fieldUnits - overhead) / refNumPerVs - (dclk + M2_TRAN_CNT_NUM + 1)) / scans - 2 * (M2_TRAN_CNT_NUM + 1)) / dclk
                         - scanBdProp.BlankUnitNumPerScan);
        }

        private static float FieldUnits(ScanBoardProperty scanBdProp, float vsFreq)
        {
            float waitTime = scanBdProp.IsOpenClearBlankLine ? 0.03f : 0.1f;
            return 125 * (1000f / vsFreq - waitTime) * 1000;
        }
    }
}
