/*
 * Derives timing figures for the ICND3065 chip from a scan board's settings, as an
 * ICommonCaculator. One method turns the red bank's GclkNumber, its Q exponent and its refresh
 * cluster count into a clock total per refresh, then maps that total to a grey-level bit depth
 * from 11 to 16. The other method picks GCLK counts per scan, either from a sub-field table or
 * from the red bank's GclkNumber. Both read the chip property only when it is a
 * ChipICND3065RGBVExtendProperty and otherwise use fixed values.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3065Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Fallback values for when no ICND3065 property is present: 256 × 256 = 65536 is
            // clamped below to 65535, which gives 16 grey bits.
            int gclkNumber = 256; int Q = 256;
            if (scanPop != null && scanPop.ChipPropey != null)
            {
                if (scanPop.ChipPropey is ChipICND3065RGBVExtendProperty prop)
                {
                    // The clock count is GclkNumber scaled by 2^Q and capped at 255; for example,
                    // GclkNumber 64 with Q 1 gives 128.
                    gclkNumber = (int)((prop.RedProperty.GclkNumber) * Math.Pow(2, prop.RedProperty.Q));
                    if (gclkNumber > 0xff)
                    {
                        gclkNumber = 0xff;
                    }

                    // Q is reused here as the multiplier: refresh cluster count times 4. For
                    // example, 16 clusters give 64, and 128 × 64 = 8192 falls in the 13-bit band.
                    Q = prop.RedProperty.RefreshTheNumberOfClusters * 4;
                }
            }

            // The clamp to 65535 keeps the top band (below 65536) able to catch the maximum; a
            // product of zero or less lands in the 11-bit band.
            int GclkNumberPerREF = (gclkNumber * Q) >= 65536 ? 65535 : (gclkNumber * Q);

            // 计算灰度
            // <=2048 灰度默认为11级

            byte gray = 12;

            if (GclkNumberPerREF <= 2048)
            {
                gray = 11;
            }
            else if (GclkNumberPerREF > 2048 && GclkNumberPerREF <= 4096)
            {
                gray = 12;
            }
            else if (GclkNumberPerREF > 4096 && GclkNumberPerREF <= 8192)
            {
                gray = 13;
            }
            else if (GclkNumberPerREF > 8192 && GclkNumberPerREF <= 16384)
            {
                gray = 14;
            }
            else if (GclkNumberPerREF > 16384 && GclkNumberPerREF <= 32768)
            {
                gray = 15;
            }
            else if (GclkNumberPerREF > 32768 && GclkNumberPerREF < 65536)
            {
                gray = 16;
            }

            return gray;
        }

        /// <summary>
        /// Always returns true. In each table row the total GCLK count per scan is the valid count
        /// plus 10; custom mode (GclkNumberEn set) puts GclkNumber × 4 into all three outputs
        /// instead.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProperty.ChipPropey is ChipICND3065RGBVExtendProperty extProp)
            {
                if (extProp.GclkNumberEn == false)
                {
                    int subFields = scanBdProperty.SubFields;
                    // A SubFields value of 0 or below is treated the same as 1.
                    if (subFields <= 1)
                    {
                        gclkNumPerScan = 1034;
                        brightGclkNumPerScan = validGclkNumPerScan = 1024;
                    }
                    else if (subFields <= 2)
                    {
                        gclkNumPerScan = 522;
                        brightGclkNumPerScan = validGclkNumPerScan = 512;
                    }
                    else if (subFields <= 4)
                    {
                        gclkNumPerScan = 266;
                        brightGclkNumPerScan = validGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 138;
                        brightGclkNumPerScan = validGclkNumPerScan = 128;
                    }
                }
                else
                {
                    gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = extProp.RedProperty.GclkNumber * 4;
                }
            }
            else
            {
                // A chip property of any other type gets the same counts as the case of more than
                // four sub-fields.
                gclkNumPerScan = 138;
                brightGclkNumPerScan = validGclkNumPerScan = 128;
            }

            return true;
        }
    }
}
