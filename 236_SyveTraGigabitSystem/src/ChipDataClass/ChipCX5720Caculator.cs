/*
 * Derives CX5720 timing figures from the chip's RGBV extend settings, and a shift-unit count from
 * scan board geometry. The three Get methods are lookups over a few flags of
 * ChipCX5720RGBVExtendProperty: ScanCount, grayscale enhancement, SPWM mode, GCLK multiplication
 * and double refresh. That class reads each of these from the red channel's first register.
 * CaculateShiftUnitNum does not use them and reads only ScanBoardProperty and its standard module.
 * The class holds no state, so the methods can be called in any order.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// ChipCX5720Caculator.cs文件
    /// </summary>
    public class ChipCX5720Caculator
    {
        /// <summary>
        /// 获取灰度
        /// </summary>
        /// <param name="extendProperty">扩展数据</param>
        /// <returns>灰度</returns>
        public byte GetGrayDepth(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // A null settings object yields 13, the same depth as ScanCount above 32 with
            // enhancement and SPWM mode both off.
            if (null == extendProperty)
            {
                return 13;
            }

            // The table works out to 14, plus 2 with grayscale enhancement, minus 1 when ScanCount
            // exceeds 32, and minus 1 in SPWM mode. For example, enhancement on, ScanCount 64 and
            // SPWM off give 14 + 2 - 1 = 15.
            int grayDepth;
            if (extendProperty.GrayScaleEnhancementEn)
            {
                if (extendProperty.ScanCount > 32)
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 14 : 15;
                }
                else
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 15 : 16;
                }
            }
            else
            {
                if (extendProperty.ScanCount > 32)
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 12 : 13;
                }
                else
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 13 : 14;
                }
            }

            // Every branch lands between 12 and 16, so the byte cast never truncates.
            return (byte)grayDepth;
        }

        /// <summary>
        /// 获取每扫GCLK数
        /// </summary>
        /// <param name="extendProperty">扩展数据</param>
        /// <returns>每扫GCLK</returns>
        public int GetGclkNumPerScan(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // Stays 0 when ScanCount is above 64, because neither range below matches.
            int gclkNumPerScan = 0;
            // Both ranges map to the same numbers, so within 1..64 only the three flags matter.
            // Enhancement adds 1 or 2 (263 to 264, 526 to 528), and either GCLK multiplication or
            // double refresh roughly halves the count. With all three off the result is 526.
            if (extendProperty.ScanCount <= 32)
            {
                if (extendProperty.GrayScaleEnhancementEn == false)
                {
                    if (extendProperty.GCLK_MultiFrequent == true)
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 135 : 263;
                    }
                    else
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 270 : 526;
                    }
                }
                else
                {
                    if (extendProperty.GCLK_MultiFrequent == true)
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 136 : 264;
                    }
                    else
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 272 : 528;
                    }
                }
            }
            else if (extendProperty.ScanCount >= 33 && extendProperty.ScanCount <= 64)
            {
                if (extendProperty.GrayScaleEnhancementEn == false)
                {
                    if (extendProperty.GCLK_MultiFrequent == true)
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 135 : 263;
                    }
                    else
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 270 : 526;
                    }
                }
                else
                {
                    if (extendProperty.GCLK_MultiFrequent == true)
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 136 : 264;
                    }
                    else
                    {
                        gclkNumPerScan = extendProperty.DoubleMultiRefresh ? 272 : 528;
                    }
                }
            }

            return gclkNumPerScan;
        }

        /// <summary>
        /// 获取每刷新所需GCLK数
        /// </summary>
        /// <param name="extendProperty">扩展数据</param>
        /// <returns>每刷新所需GCLK数</returns>
        public byte GetGclkNumPerRef(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // A null settings object yields 8, the smallest value the table produces.
            if (null == extendProperty)
            {
                return 8;
            }

            // Equivalent to 32, doubled with double refresh, halved in SPWM mode, and halved again
            // when ScanCount exceeds 32. For example, ScanCount 64 with double refresh on and SPWM
            // off gives 32 × 2 ÷ 2 = 32.
            int gclkNumPerRef;
            if (extendProperty.ScanCount > 32)
            {
                if (extendProperty.DoubleMultiRefresh)
                {
                        gclkNumPerRef = extendProperty.SpwmGrayMode ? 16 : 32;
                }
                else
                {
                        gclkNumPerRef = extendProperty.SpwmGrayMode ? 8 : 16;
                }
            }
            else
            {
                if (extendProperty.DoubleMultiRefresh)
                {
                        gclkNumPerRef = extendProperty.SpwmGrayMode ? 32 : 64;
                }
                else
                {
                    gclkNumPerRef = extendProperty.SpwmGrayMode ? 16 : 32;
                }
            }

            return (byte)gclkNumPerRef;
        }

        /// <summary>
        /// 计算芯片移位单元数
        /// </summary>
        /// <param name="scanBdProperty">模组数据</param>
        /// <returns>芯片移位单元数</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            LEDModuleProperty standardModuleProp = scanBdProperty.StandardLedModuleProp;
            int shiftUnitNum;
            // Regular boards compute the count from the module layout; irregular ones return the
            // stored ShiftUnitNum unchanged.
            if (!scanBdProperty.IsIrRegular)
            {
                int columnLedNumPerModule;

                // 如果数据方向为从左向右，则列驱动芯片数=宽度/每模组列像素数
                if (standardModuleProp.DataDirectType == DataDirectionType.LeftToRight)
                {
                    // 模组条拼接方式=横向拼接
                    columnLedNumPerModule = scanBdProperty.Width / standardModuleProp.ModulePixelCols;
                }
                else
                {
                    // 模组条拼接方式=纵向拼接
                    columnLedNumPerModule = scanBdProperty.Height / standardModuleProp.ModulePixelRows;
                }

                // The integer division above drops any partial module, and a zero ModulePixelCols
                // or ModulePixelRows throws DivideByZeroException. Example: Width 256 with 64
                // columns per module gives 4, and times TotalPointInTable 16 gives 64.
                shiftUnitNum = columnLedNumPerModule * standardModuleProp.TotalPointInTable;

                if (standardModuleProp.ScreenDriveType == ScreenDriveType.Line8Scan)
                {
                    // Line8Scan multiplies by the serial colour count, so the example's 64 becomes
                    // 192 with SerialColorNum 3.
                    shiftUnitNum = standardModuleProp.SerialColorNum * shiftUnitNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving turns 192 into 96, and an odd count such as 193 also into
                    // 96.
                    shiftUnitNum /= 2;
                }
            }
            else
            {
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }

            return shiftUnitNum;
        }
    }
}
