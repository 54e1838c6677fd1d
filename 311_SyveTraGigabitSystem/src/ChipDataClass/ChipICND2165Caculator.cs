/*
 * Turns ICND2165 register fields and scan-board settings into a gray depth, GCLK counts per scan
 * and a shift count per subfield. Each method reads only its arguments and keeps no state. When no
 * ICND2165 extension property is present, the first two methods fall back to fixed defaults.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.Common;

    public class ChipICND2165Caculator : ICommonCaculator
    {
        /// <summary>
        /// 计算最大灰度等级
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // These defaults apply when scanPop or its extension is missing or of another type.
            // 256 x 256 = 65536, which falls to the final branch and gives GDT_16.
            int phaseModulation = 256;
            int graySpread = 256;

            if ((scanPop != null) &&
                (scanPop.ChipPropey != null) &&
                (scanPop.ChipPropey is ChipICND2165RGBVExtendProperty))
            {
                // The field read with GetBitsValue(..., 7, 0) from red register 5 is multiplied by
                // 4. For example, 0x40 gives 256.
                phaseModulation = Convert.ToInt32(
                    UShortOperation.GetBitsValue(
                        (scanPop.ChipPropey as ChipICND2165RGBVExtendProperty).RedProperty.RegValue[5],
                        7,
                        0)) * 4;

                // The field read with GetBitsValue(..., 6, 0) from red register 1 is incremented
                // by 1, so a raw 0 still counts as 1.
                graySpread = Convert.ToInt32(
                    UShortOperation.GetBitsValue(
                        (scanPop.ChipPropey as ChipICND2165RGBVExtendProperty).RedProperty.RegValue[1],
                        6,
                        0)) + 1;
            }

            // The product selects a depth by powers of two. Up to 2048 gives GDT_11, and each
            // doubling adds one level. For example, 256 x 16 = 4096 gives GDT_12.
            int totalGrayLevel = phaseModulation * graySpread;
            byte scanDeptn = 12;
            if (totalGrayLevel <= 2048)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_11);
            }
            else if (totalGrayLevel > 2048 && totalGrayLevel <= 4096)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_12);
            }
            else if (totalGrayLevel > 4096 && totalGrayLevel <= 8192)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_13);
            }
            else if (totalGrayLevel > 8192 && totalGrayLevel <= 16384)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_14);
            }
            else if (totalGrayLevel > 16384 && totalGrayLevel <= 32768)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_15);
            }
            else if (totalGrayLevel > 32768 && totalGrayLevel < 65536)
            {
                scanDeptn = (byte)(GrayDepthType.GDT_16);
            }
            else
            {
                // Products of 65536 or more also give GDT_16, so both of the last branches give
                // the same depth.
                scanDeptn = (byte)(GrayDepthType.GDT_16);
            }

            return scanDeptn;
        }


        /// <summary>
        /// ICND2165独有
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Always returns true and fills all three outputs on every path.
            ChipICND2165RGBVExtendProperty drvExtProp = scanBdProperty.ChipPropey as ChipICND2165RGBVExtendProperty;
            if (drvExtProp != null)
            {
                if (drvExtProp.GclkNumberEn)
                {
                    // With GclkNumberEn set, all three counts equal the red GclkNumber times 4.
                    // For example, 32 gives 128.
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = drvExtProp.RedProperty.GclkNumber * 4;
                }
                else
                {
                    // Without GclkNumberEn, more subfields mean fewer GCLKs per scan. Each row's
                    // total exceeds its valid and bright counts by 10. For example, SubFields 8
                    // selects 138/128/128.
                    var refNum = scanBdProperty.SubFields;
                    if (refNum <= 1)
                    {
                        gclkNumPerScan = 1034;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (refNum <= 2)
                    {
                        gclkNumPerScan = 522;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (refNum <= 4)
                    {
                        gclkNumPerScan = 266;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 138;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
            }
            else
            {
                // Boards whose ChipPropey is not an ICND2165 extension get the same values as the
                // many-subfield case.
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }

            return true;
        }




        /// <summary>
        /// 获得每场的TotalPoint数(当串行+扫描时,TotalPointInTable和ShiftUnitNum是不一样的值)
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int iShiftNumPerSubField;
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;

            // Regular layouts compute the count from module geometry, and irregular ones use
            // ShiftUnitNum as it stands.
            if (scanBdProperty.IsIrRegular == false)
            {
                // 先计算点数
                int iPointNumPerModeule = 0;
                if (moduleProperty.DataDirectType == DataDirectionType.HIGH_PRIOR)
                {
                    // The module count is taken along the data direction. For example, Width 256
                    // with 128-pixel modules gives 2, so 2 x 128 table points is 256. A zero
                    // module pixel size throws DivideByZeroException.
                    iPointNumPerModeule = scanBdProperty.Width / moduleProperty.ModulePixelCols;
                }
                else
                {
                    iPointNumPerModeule = scanBdProperty.Height / moduleProperty.ModulePixelRows;
                }

                iShiftNumPerSubField = iPointNumPerModeule * moduleProperty.TotalPointInTable;

                // 逻辑芯片点数不是真正输出的点数
                if (moduleProperty.ScreenDriveType == ScreenDriveType.DT_DRIVERCHIP_NEW)
                {
                    // For DT_DRIVERCHIP_NEW the logical count is scaled by SerialColorNum to give
                    // the points actually shifted out. For example, 256 with 3 colours gives 768.
                    iShiftNumPerSubField = moduleProperty.SerialColorNum * iShiftNumPerSubField;
                }
            }
            else
            {
                // 等于芯片点数
                iShiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            return iShiftNumPerSubField;
        }
    }
}
