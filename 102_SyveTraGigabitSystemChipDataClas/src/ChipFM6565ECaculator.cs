/*
 * Derives FM6565E timing figures from a scan board's properties: a gray depth from the Ref count
 * per VS times the gclks per Ref, and gclk counts per scan from the chip property's SubField.
 * ChipFM6565EScannerCapability calls both methods, so the board's RefNumPerVs and its chip
 * property's SubField must already hold the values to use when either is called.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6565ECaculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {//此处的gclkNumPerRef并不是实际的gclkNumPerRef而是理论上的gclkNumPerRef

            // Without a ChipFM6565ERGBVExtendProperty, 256 gclks per Ref are assumed; with one,
            // SubField * 4 is used with no 512 cap, unlike GetGclkInfoByPartNumPerRef.
            int gclkpref = 256;
            if (scanPop != null && scanPop.ChipPropey != null)
            {
                if (scanPop?.ChipPropey != null && scanPop.ChipPropey is ChipFM6565ERGBVExtendProperty)
                {
                    gclkpref = (scanPop.ChipPropey as ChipFM6565ERGBVExtendProperty).SubField * 4;
                }
            }
            var Ref_number = (int)Convert.ToSingle(scanPop.RefNumPerVs * gclkpref);
            Ref_number = Ref_number > 65535 ? 65535 : Ref_number;
            byte grayScalle = 12;
            // The result is the bit length of Ref_number with a floor of 11: e.g. RefNumPerVs 20
            // and SubField 64 give 20 * 256 = 5120, which falls in 4096..8191 and yields 13; the
            // clamp to 65535 above keeps every value inside one of these ranges.
            if (Ref_number < 2048)
            {
                grayScalle = 11;
            }
            else if (Ref_number >= 2048 && Ref_number < 4096)
            {
                grayScalle = 12;
            }
            else if (Ref_number >= 4096 && Ref_number < 8192)
            {
                grayScalle = 13;
            }
            else if (Ref_number >= 8192 && Ref_number < 16384)
            {
                grayScalle = 14;
            }
            else if (Ref_number >= 16384 && Ref_number < 32768)
            {
                grayScalle = 15;
            }
            else if (Ref_number >= 32768 && Ref_number <= 65536)
            {
                grayScalle = 16;
            }

            return grayScalle;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
                out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            //先获取置亮或消隐Gclk数
            int nSubField = (scanBdProp.ChipPropey as ChipFM6565ERGBVExtendProperty).SubField;
            gclkNumPerScan = nSubField * 4;
            // A SubField above 128 caps the count at 512, i.e. 128 * 4: SubField 100 gives 400 per
            // scan and 800 for both other outputs, while SubField 200 gives 512 and 1024.
            if (nSubField > 128)
            {
                gclkNumPerScan = 512;
            }

            validGclkNumPerScan = brightGclkNumPerScan = gclkNumPerScan * 2;

            return true;
        }
    }
}
