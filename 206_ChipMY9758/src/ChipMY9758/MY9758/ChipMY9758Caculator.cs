/*
 * Converts a scan board's sub-field count into GCLK counts per scan and into a gray-scale bit
 * depth for the MY9758. GetGclkInfoByPartNumPerRef halves a 1024 GCLK budget as the sub-field
 * count steps up. Both GetGrayScaleByGclkNumPerRef overloads add log2 of the segment count from
 * ChipMY9758RGBVExtendProperty.GetSeg_num to a base that depends on the sub-field count, plus the
 * property's GrayScaleElevate, and clamp the result to 12 to 16. The overloads differ only in
 * whether the frame rate and time come from the caller or are fixed at 60 and 20000.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace ChipMY9758.MY9758
{
    public class ChipMY9758Caculator : ICommonCaculator
    {
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subFieldNum = scanBdProp.SubFields;
            // All three outputs always get the same value: 1024 for one sub-field or fewer (zero
            // and negatives included), 512 for two, 256 for three or four, and 128 above four.
            if (subFieldNum <= 1)
            {
                int gclkNum = brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan = 1024;
            }
            else if (subFieldNum <= 2)
            {
                int gclkNum = brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan = 512;
            }
            else if (subFieldNum <= 4)
            {
                int gclkNum = brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan = 256;
            }
            else
            {
                int gclkNum = brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan = 128;
            }
            return true;
        }
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte subFieldGrayScale = 12;
            if (scanPop.ChipPropey != null)
            {
                // Sub-field counts 1, 2, 4 and 8 lower the base by 0, 1, 2 and 3. Any other count
                // keeps 0, so it gets the same base as a single sub-field.
                int specialPropery = 0;
                byte num = (byte)scanPop.SubFields;
                switch (num)
                {
                    case 1:
                        specialPropery = 0;
                        break;
                    case 2:
                        specialPropery = 1;
                        break;
                    case 4:
                        specialPropery = 2;
                        break;
                    case 8:
                        specialPropery = 3;
                        break;
                }
                // Requires ChipPropey to be a ChipMY9758RGBVExtendProperty, otherwise the cast
                // throws. Example with GetSeg_num returning 8, SubFields 4 and GrayScaleElevate 0:
                // 3 + 8 + 2 = 13. The byte cast truncates the whole sum, so a result of 6 gives
                // 12.58, which becomes 12.
                var info = ((ChipMY9758RGBVExtendProperty)scanPop.ChipPropey).GetSeg_num(scanPop, 60f, 20000);
                subFieldGrayScale = (byte)(Math.Log(info, 2) + (10 - specialPropery) + (((ChipMY9758RGBVExtendProperty)scanPop.ChipPropey).GrayScaleElevate + 2));
                // The result is kept within 12 to 16 bits. Without ChipPropey the method returns
                // 12 directly.
                if (subFieldGrayScale > 16)
                {
                    subFieldGrayScale = 16;
                }
                else if (subFieldGrayScale < 12)
                {
                    subFieldGrayScale = 12;
                }
            }
            return subFieldGrayScale;
        }
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, float vsFreq, int time)
        {
            byte subFieldGrayScale = 12;
            if (scanPop.ChipPropey != null)
            {
                int specialPropery = 0;
                byte num = (byte)scanPop.SubFields;
                switch (num)
                {
                    case 1:
                        specialPropery = 0;
                        break;
                    case 2:
                        specialPropery = 1;
                        break;
                    case 4:
                        specialPropery = 2;
                        break;
                    case 8:
                        specialPropery = 3;
                        break;
                }
                // Same formula and clamp as the other overload, but GetSeg_num receives the
                // caller's frame rate and time instead of 60 and 20000.
                var info = ((ChipMY9758RGBVExtendProperty)scanPop.ChipPropey).GetSeg_num(scanPop, vsFreq, time);
                subFieldGrayScale = (byte)(Math.Log(info, 2) + (10 - specialPropery) + (((ChipMY9758RGBVExtendProperty)scanPop.ChipPropey).GrayScaleElevate + 2));
                if (subFieldGrayScale > 16)
                {
                    subFieldGrayScale = 16;
                }
                else if (subFieldGrayScale < 12)
                {
                    subFieldGrayScale = 12;
                }
            }
            return subFieldGrayScale;
        }
    }
}
