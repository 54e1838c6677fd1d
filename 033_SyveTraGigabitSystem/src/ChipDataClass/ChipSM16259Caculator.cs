/*
 * Stateless lookup helpers for the SM16259 driver chip, used by the scanner-capability code. One
 * helper picks the per-scan GCLK counts from the chip's PWM mode and multiplier grade. The other
 * maps the number of refresh counts per field to a gray-scale depth. Both read the chip settings
 * from ScanBoardProperty.ChipPropey as a ChipSM16259RGBVExtendProperty and keep nothing between
 * calls. The gray-scale lookup reads scanPop.RefNumPerVs, so it must run after that count has been
 * computed.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16259Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每个扫描组中每个时候要遍历的regNum数目得到灰度值
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // 10 is returned only when the board or its chip property is null; every other path
            // overwrites it with a value from 11 to 15.
            byte grayScale = 10;

            if (scanPop != null && scanPop.ChipPropey != null)
            {
                ChipSM16259RGBVExtendProperty pro = scanPop.ChipPropey as ChipSM16259RGBVExtendProperty;
                byte[] bytesData = null;

                bytesData = pro.GetSecondGroupBytes();

                if (bytesData != null)
                {
                    // Bit 2 (0x04) of the first byte of the chip's second register group halves
                    // the refresh count before the lookup, using integer division, so 41 becomes
                    // 20.
                    byte extenMuitiGradeByte = (byte)(bytesData[0] & 0x04);
                    int refNumPerVs = scanPop.RefNumPerVs;

                    if (extenMuitiGradeByte == 0x04)
                    {
                        refNumPerVs = refNumPerVs / 2;
                    }

                    // The count is scaled by 60 before the band checks. RefNumPerVs 40 with bit 2
                    // clear gives 2400, which falls in 1920..3899 and yields 14. With bit 2 set it
                    // gives 20 × 60 = 1200 and yields 13. A count of 0 falls through to 11.
                    refNumPerVs = refNumPerVs * 60;

                    if (refNumPerVs >= 3900)
                    {
                        grayScale = 15;
                    }
                    else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
                    {
                        grayScale = 14;
                    }
                    else if (refNumPerVs < 1920 && refNumPerVs >= 960)
                    {
                        grayScale = 13;
                    }
                    else if (refNumPerVs < 960 && refNumPerVs >= 480)
                    {
                        grayScale = 12;
                    }
                    else
                    {
                        grayScale = 11;
                    }
                }
                else
                {
                    // Without second-group bytes the depth falls back to 11, the same as the
                    // lowest band.
                    grayScale = 11;
                }
            }

            return grayScale;
        }

        /// <summary>
        /// 设置完部份数后根据需要配置的Refresh Counter,Gclk Counter(包括设置完部份数后是否有影响)
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProp != null && scanBdProp.ChipPropey != null)
            {
                // This is a hard cast: a ChipPropey of another type throws InvalidCastException
                // instead of reaching the fallback values.
                ChipSM16259RGBVExtendProperty pro = (ChipSM16259RGBVExtendProperty)scanBdProp.ChipPropey;

                // In single PWM mode gclkNumPerScan is the valid count plus 3. For any other mode
                // it is plus 17, e.g. 1027 versus 1041 for OneGrade. Valid and bright counts are
                // equal on every path.
                if (pro.PWMModle == PWMModel.OneModel)
                {
                    if (pro.MultiplierGrade == MultiplierGrade.OneGrade)
                    {
                        gclkNumPerScan = 1027;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.TwoGrade)
                    {
                        gclkNumPerScan = 515;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.ThreeGrade)
                    {
                        // ThreeGrade and FourGrade map to the same counts in both PWM modes.
                        gclkNumPerScan = 259;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.FourGrade)
                    {
                        gclkNumPerScan = 259;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.SevenGrade)
                    {
                        gclkNumPerScan = 131;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        // EightGrade and any unlisted grade share the SevenGrade counts of 128
                        // valid clocks.
                        gclkNumPerScan = 131;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else
                {
                    if (pro.MultiplierGrade == MultiplierGrade.OneGrade)
                    {
                        gclkNumPerScan = 1041;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.TwoGrade)
                    {
                        gclkNumPerScan = 529;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.ThreeGrade)
                    {
                        gclkNumPerScan = 273;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.FourGrade)
                    {
                        gclkNumPerScan = 273;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (pro.MultiplierGrade == MultiplierGrade.SevenGrade)
                    {
                        gclkNumPerScan = 145;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 145;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
            }
            else
            {
                // With no board or chip property, the defaults equal the double-mode
                // ThreeGrade/FourGrade counts (273, 256, 256).
                gclkNumPerScan = 273;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }

            // Returns true on every path, including the fallback, so the result does not tell the
            // caller which branch supplied the counts.
            return true;
        }
    }
}
