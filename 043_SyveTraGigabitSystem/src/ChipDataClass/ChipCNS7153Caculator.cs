/*
 * Computes CNS7153 timing values from a ScanBoardProperty: a gray depth chosen from the GCLK count
 * per reference cycle, GCLK counts per scan chosen from the sub-field count, and the number of
 * points shifted per sub-field. The class keeps no state, so its methods can be called in any
 * order.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7153芯片参数计算类
    /// </summary>
    public class ChipCNS7153Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据扫描类型和行反馈周期获取克模等级
        /// </summary>
        /// <param name="scanPop">芯片扫描类型</param>
        /// <param name="gclkNumPerRef">行反馈周期内GCLK数量</param>
        /// <returns>克模值</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The ranges halve at each step down: above 32768 gives Bit16, (16384, 32768] gives
            // Bit15, and so on down to (1024, 2048], which gives Bit11. 1024 or less, including
            // zero and negatives, gives Bit10, so the Bit11 start value is always overwritten. For
            // example, 5000 falls in (4096, 8192] and yields Bit13.
            byte tmpGray = (byte)GrayDepthType.Bit11;
            if (gclkNumPerRef > 65536)          // 克模32768<=line_len<65536 ? 克模16Bit : (line_len>65536 ? 克模16Bit : 克模12Bit)
            {
                tmpGray = (byte)GrayDepthType.Bit16;
            }
            else if ((gclkNumPerRef <= 65536) && (gclkNumPerRef > 32768))
            {
                tmpGray = (byte)GrayDepthType.Bit16;
            }
            else if ((gclkNumPerRef <= 32768) && (gclkNumPerRef > 16384))
            {
                tmpGray = (byte)GrayDepthType.Bit15;
            }
            else if ((gclkNumPerRef <= 16384) && (gclkNumPerRef > 8192))
            {
                tmpGray = (byte)GrayDepthType.Bit14;
            }
            else if ((gclkNumPerRef <= 8192) && (gclkNumPerRef > 4096))
            {
                tmpGray = (byte)GrayDepthType.Bit13;
            }
            else if ((gclkNumPerRef <= 4096) && (gclkNumPerRef > 2048))
            {
                tmpGray = (byte)GrayDepthType.Bit12;
            }
            else if ((gclkNumPerRef <= 2048) && (gclkNumPerRef > 1024))
            {
                tmpGray = (byte)GrayDepthType.Bit11;
            }
            else
            {
                tmpGray = (byte)GrayDepthType.Bit10;
            }

            return tmpGray;
        }

        /// <summary>
        /// 获取33脚， 66脚及以上芯片的GCLK信息
        /// </summary>
        /// <param name="scanBdProperty">芯片扫描类型</param>
        /// <param name="gclkNumPerScan">每频率VSYNC的GCLK个数，含DUMMY GCLK</param>
        /// <param name="validGclkNumPerScan">每频率VSYNC的有效GCLK个数</param>
        /// <param name="brightGclkNumPerScan">每频率VSYNC的全亮GCLK个数</param>
        /// <returns>true--成功，false--失败</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // A null property counts as one sub-field and yields 1034 / 1024 / 1024; SubFields is
            // cast to byte before the comparisons.
            byte tmpPart = 1;
            if (scanBdProperty != null)
            {
                tmpPart = (byte)scanBdProperty.SubFields;
            }

            if (tmpPart <= 1)
            {
                // Every bucket follows total = valid + 10, with valid = bright = 1024, 512, 256 or
                // 128 for up to 1, 2, 4 or more sub-fields. For example, the 8 sub-fields set by
                // FillScanBdPropDefaultContent give 138, matching its GclkNumPerScan.
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (tmpPart <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (tmpPart <= 4)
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

            return true;
        }

        /// <summary>
        /// 获取每次shift的灯珠个数=对应iic not加载全部点时这笔写的列数或行数
        /// </summary>
        /// <param name="scanBdProperty">芯片控制参数类</param>
        /// <returns>每次shift的个数</returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNumPerSubField;

            // Unlike GetGclkInfoByPartNumPerRef, this method does not handle a null argument.
            LEDModuleProperty standardModuleProperty = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int temp = 0;
                // This counts modules along the data direction: Width / ModulePixelCols for
                // left-to-right, otherwise Height / ModulePixelRows, and a zero pixel size throws
                // DivideByZeroException. For example, Width 256 over 64-pixel modules gives 4, and
                // 4 × 64 table points gives 256.
                if (standardModuleProperty.DataDirectType == DataDirectionType.LeftToRight)
                {
                    temp = scanBdProperty.Width / standardModuleProperty.ModulePixelCols;
                }
                else
                {
                    temp = scanBdProperty.Height / standardModuleProperty.ModulePixelRows;
                }

                shiftNumPerSubField = temp * standardModuleProperty.TotalPointInTable;

                // 并串分点的情况下，shift的灯珠个数应该整体*串数
                if (standardModuleProperty.ScreenDriveType == ScreenDriveType.Parallel)
                {
                    // Parallel drive multiplies by the serial colour count, for example 256 × 3 =
                    // 768, the same scaling FileAutoStepScanTypeScanBoardPropContent applies to
                    // ShiftUnitNum.
                    int colorNum = standardModuleProperty.SerialColorNum;
                    shiftNumPerSubField = colorNum * shiftNumPerSubField;
                }
            }
            else
            {
                // Irregular boards return the stored ShiftUnitNum without recomputing it.
                shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            return shiftNumPerSubField;
        }
    }
}
