/*
 * Derives ICND1065 timing figures from a scan board's settings: a gray-scale depth, the GCLK
 * counts per scan and the shift count per subfield. The two timing methods read chip settings from
 * the board's ChipPropey when it holds a ChipICND1065RGBVExtendProperty. Otherwise they use a
 * newly built default instance, so they still return a result for boards configured with another
 * chip property. The methods keep no state and can be called in any order.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.ChipDataClass;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065Caculator : ChipInterface.ICommonCaculator
    {
        public ChipICND1065Caculator()
        {
        }

        /// <summary>
        /// 灰度值计算
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale;

            // Default instance used when the board carries no ChipICND1065RGBVExtendProperty; a
            // property of any other type is ignored rather than converted.
            ChipICND1065RGBVExtendProperty extendProperty = new ChipICND1065RGBVExtendProperty();
            if (scanPop.ChipPropey != null && scanPop.ChipPropey is ChipICND1065RGBVExtendProperty)
            {
                extendProperty = (ChipICND1065RGBVExtendProperty)scanPop.ChipPropey;
            }
            // The base is 11 when RefNumPerVs is exactly 32 and 12 otherwise, and SubField is
            // added to it; e.g. RefNumPerVs 32 with SubField 1 gives 12, and RefNumPerVs 64 with
            // SubField 2 gives 14.
            if (extendProperty.RefNumPerVs == 32)
            {
                grayScale = (byte)(11 + extendProperty.SubField);
            }
            else
            {
                grayScale = (byte)(12 + extendProperty.SubField);
            }

            return grayScale;
        }

        /// <summary>
        /// GCLK的计算
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipICND1065RGBVExtendProperty extendProperty = new ChipICND1065RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
            {
                extendProperty = (ChipICND1065RGBVExtendProperty)scanBdProperty.ChipPropey;
            }
            int subFileds = scanBdProperty.SubFields;
            // The chip's SubField picks the shadow GCLK count: 0 gives 32, 1 gives 64 and any
            // other value gives 128. Only the two computed branches below use it.
            byte shadowTime = 0;
            if (extendProperty.SubField == 0)
            {
                shadowTime = 32;
            }
            else if (extendProperty.SubField == 1)
            {
                shadowTime = 64;
            }
            else
            {
                shadowTime = 128;
            }
            // The board's SubFields, not the chip's SubField, selects the branch; zero or negative
            // values fall into the first one, giving 1034 total and 1024 valid GCLKs.
            if (subFileds <= 1)
            {
                gclkNumPerScan = 1024 + 2 + 8;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (subFileds <= 2)
            {
                gclkNumPerScan = 512 + 2 + 8;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subFileds <= 4)
            {
                // Casting M to double makes the whole P / M / N chain floating point, so e.g. P
                // 100, M 10, N 2 give 5.0 rather than an integer quotient; the ratio is rounded to
                // four decimals.
                double pllClockOfGclk = Math.Round(extendProperty.GclkFreqP / (double)extendProperty.GclkFreqM / extendProperty.GclkFreqN, 4);

                // Each time value is divided by the clock ratio and the sum is truncated by the
                // int cast. With ratio 5.0, dark compensation 20, shadow 64, elimination 10 and
                // begin 5, the total is 4 + 64 + 2 + 1 = 71.
                gclkNumPerScan = (int)((extendProperty.TheFirstSweepDarkCompensation / pllClockOfGclk)
                                        + shadowTime
                                        + extendProperty.ShadowEliminationTime / pllClockOfGclk
                                        + extendProperty.BeginTime / pllClockOfGclk);
                validGclkNumPerScan = 512 / 2;
                brightGclkNumPerScan = 512 / 2;
            }
            else
            {
                double pllClockOfGclk = Math.Round(extendProperty.GclkFreqP / (double)extendProperty.GclkFreqM / extendProperty.GclkFreqN, 4);

                gclkNumPerScan = (int)((extendProperty.TheFirstSweepDarkCompensation / pllClockOfGclk)
                                        + shadowTime
                                        + extendProperty.ShadowEliminationTime / pllClockOfGclk
                                        + extendProperty.BeginTime / pllClockOfGclk);
                // More than four subfields differs from the previous branch only in the valid and
                // bright counts.
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }

            // Every branch assigns all three outputs, so the method reports success for any input.
            return true;
        }

        /// <summary>
        /// 获取每场的移位数
        /// </summary>
        /// <returns></returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNumPerSubField;
            SyveTra.GigabitSystem.Common.LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the count from module geometry; irregular boards use the
            // board's configured ShiftUnitNum as is.
            if (!scanBdProperty.IsIrRegular)
            {
                int value = 0;
                if (moduleProp.DataDirectType == Common.DataDirectionType.X)
                {
                    // Integer division counts whole modules along the data direction, and a
                    // partial module is dropped.
                    value = scanBdProperty.Width / moduleProp.ModulePixelCols;
                }
                else
                {
                    value = scanBdProperty.Height / moduleProp.ModulePixelRows;
                }
                // Example: width 256 with 64-pixel modules gives 4 modules, and a table of 512
                // points gives 2048. For the IcnD1064R64S9P drive type with SerialColorNum 3, that
                // becomes 6144.
                shiftNumPerSubField = value * moduleProp.TotalPointInTable;
                if (moduleProp.ScreenDriveType == ScreenDriveType.IcnD1064R64S9P)
                {
                    shiftNumPerSubField = moduleProp.SerialColorNum * shiftNumPerSubField;
                }
            }
            else
            {
                shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            return shiftNumPerSubField;
        }
    }
}
