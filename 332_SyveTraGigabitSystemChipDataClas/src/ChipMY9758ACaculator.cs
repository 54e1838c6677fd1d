using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MY9758A计算类: GCLK counts and gray-scale depth from the subfield count on the scan board.
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no MY9758A calculator. It follows the sibling MY9758's
    /// (ChipMY9758Caculator): GCLKs per scan by subfield count, and the depth log2(segments) +
    /// (10 - subfield code) + (gray-scale elevation + 2), kept to 12..16 bits; the segment count
    /// (GCLKs of the field, less the frame read time, over the GCLKs of one scan line pass) is
    /// MY9758's GetSeg_num over the MY9758A channel registers.
    /// </remarks>
    public class ChipMY9758ACaculator : ICommonCaculator
    {
        /// <summary>
        /// 1 subfield gives 1024 GCLKs a scan, 2 give 512, up to 4 give 256, more give 128.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subFieldNum = scanBdProp.SubFields;
            gclkNumPerScan = subFieldNum <= 1 ? 1024 : subFieldNum <= 2 ? 512 : subFieldNum <= 4 ? 256 : 128;
            validGclkNumPerScan = gclkNumPerScan;
            brightGclkNumPerScan = gclkNumPerScan;
            return true;
        }

        /// <summary>
        /// The depth at 60 Hz with a frame read time of 20000 ns; gclkNumPerRef is not read.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return GetGrayScaleByGclkNumPerRef(scanPop, 60f, 20000);
        }

        /// <summary>
        /// 灰度等级: 12 when the board has no chip settings.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, float vsFreq, int time)
        {
            ChipMY9758ARGBVExtendProperty chip = scanPop.ChipPropey as ChipMY9758ARGBVExtendProperty;
            if (chip == null)
            {
                return 12;
            }
            // Only 1, 2, 4 and 8 subfields lower the depth.
            int subFieldCode = 0;
            switch (scanPop.SubFields)
            {
                case 2: subFieldCode = 1; break;
                case 4: subFieldCode = 2; break;
                case 8: subFieldCode = 3; break;
            }
            double depth = Math.Log(GetSegNum(chip, scanPop, vsFreq, time), 2) + (10 - subFieldCode) + (chip.GrayScaleElevate + 2);
            return (byte)Math.Max(12, Math.Min(16, depth));
        }

        /// <summary>
        /// Scan line passes that fit in one field.
        /// </summary>
        private static int GetSegNum(ChipMY9758ARGBVExtendProperty chip, ScanBoardProperty scanPop, float fieldRate, int time)
        {
            ChipMY9758AExtendProperty red = chip.RedExtendProperty;
            int segTime = Convert.ToInt32(((1000000000 / fieldRate) - time) / (1000 / (125f / scanPop.GCLKRate)));
            int lineTime = Convert.ToInt32((1024 / Math.Pow(2, red.RefreshRate) + 16 + 8 + 4 * red.VanishingShadowTime + 6 + 2 * red.CompensateTime)
                * (int)scanPop.StandardLedModuleProp.ScanType / Math.Pow(2, red.GCKDoubFrequency));
            return segTime / lineTime;
        }
    }
}
