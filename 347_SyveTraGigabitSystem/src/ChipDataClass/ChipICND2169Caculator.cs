/*
 * Computes three numbers from a ScanBoardProperty for ICND2169 boards. The first is a bit count,
 * found by bucketing the product of two red-channel register fields. The second is a set of
 * per-scan gclk counts, taken either from a register or from a table keyed by the subfield count.
 * The third is the shift count per subfield, worked out from module geometry. The methods keep no
 * state and can be called in any order. The first two read the board's ChipPropey and fall back to
 * fixed values when it is not a ChipICND2169RGBVExtendProperty.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2169Caculator : ICommonCaculator
    {
        #region ICommonCaculator 成员
        /// <summary>
        /// 该方法根据寄存器中的级联数和刷新簇数得到灰度寄存器位数，在计算行消隐参数和场消隐参数时有用到
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // These defaults stay in force when scanPop, its ChipPropey, or the property's type
            // does not match. That gives 256 * 256 = 65536, which lands in the last branch and
            // yields 16.
            int gclkNumber = 256;
            int refreshTheNumberOfClusters = 256;
            if (null != scanPop &&
                null != scanPop.ChipPropey &&
                scanPop.ChipPropey is ChipICND2169RGBVExtendProperty)
            {
                // The first field is register 5, bits 7..0, multiplied by 4. The second is
                // register 1, bits 6..0, plus 1, so a field value of 0 still counts as one
                // cluster. For example, fields 64 and 7 give 256 and 8.
                gclkNumber = UShortOperation.GetBitsValue((scanPop.ChipPropey as ChipICND2169RGBVExtendProperty).RedProperty.RegValue[5], 7, 0) * 4;
                refreshTheNumberOfClusters = UShortOperation.GetBitsValue((scanPop.ChipPropey as ChipICND2169RGBVExtendProperty).RedProperty.RegValue[1], 6, 0) + 1;
            }
            // From the example above, 256 * 8 = 2048.
            int result = gclkNumber * refreshTheNumberOfClusters;

            //根据规则获取灰度寄存器位数
            byte grayBitCount = 12;
            // Each bucket ends at a power of two with the upper end included. So 2048 gives 11,
            // 2049 and 4096 give 12, and 5000 gives 13. Any product of 65536 or more, and every
            // product above 32768, gives 16.
            if (result <= 2048)
            {
                grayBitCount = 11;
            }
            else if (result > 2048 && result <= 4096)
            {
                grayBitCount = 12;
            }
            else if (result > 4096 && result <= 8192)
            {
                grayBitCount = 13;
            }
            else if (result > 8192 && result <= 16384)
            {
                grayBitCount = 14;
            }
            else if (result > 16384 && result <= 32768)
            {
                grayBitCount = 15;
            }
            else if (result > 32768 && result < 65536)
            {
                grayBitCount = 16;
            }
            else
                grayBitCount = 16;

            return grayBitCount;
        }

        /// <summary>
        /// 该方法得到级联线数、有效级联线数和亮行线数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            //带当前场紧接簇数
            var propty = scanBdProperty.ChipPropey as ChipICND2169RGBVExtendProperty;
            if(propty != null)
            {
                // GclkNumberEn is bit 1 of VRed register 0. When it is set, all three outputs come
                // from the red GclkNumber field times 4, so a field of 256 gives 1024 for each.
                if (propty.GclkNumberEn)
                {
                    gclkNumPerScan = validGclkNumPerScan = brightGclkNumPerScan = propty.RedProperty.GclkNumber * 4;
                    return true;
                }
                else
                {
                    // Subfields of 1 or fewer (including 0 and negative values) map to 1024. A
                    // value of 2 maps to 512, 3 and 4 map to 256, and anything larger maps to 128.
                    // In every branch gclkNumPerScan is the valid count plus 10.
                    int subFields = scanBdProperty.SubFields;
                    if (subFields <= 1)
                    {
                        gclkNumPerScan = 1034;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (subFields <= 2)
                    {
                        gclkNumPerScan = 522;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (subFields <= 4)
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
                // A property of another chip type gets the same values as the
                // more-than-four-subfields case.
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            // Every path returns true, so the result carries no failure signal.
            return true;
        }

        /// <summary>
        /// 该方法得到每子场移位数，在计算行消隐参数和场消隐参数时有用到
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNumPerSubField;

            //标准屏
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the count from module geometry. Irregular boards take
            // ShiftUnitNum directly.
            if (!scanBdProperty.IsIrRegular)
            {
                //求出列排放的驱动芯片个数
                int driveChipCountPerCol = 0;
                if (ledModuleProperty.DataDirectType == DataDirectionType.DataLeftToRight)
                {
                    // This is integer division, so a partial module is dropped. The divisor
                    // (ModulePixelCols, or ModulePixelRows on the other branch) must be non-zero.
                    driveChipCountPerCol = scanBdProperty.Width / ledModuleProperty.ModulePixelCols;
                }
                else
                {
                    driveChipCountPerCol = scanBdProperty.Height / ledModuleProperty.ModulePixelRows;
                }

                // For example, a width of 128 with 16 module columns gives 8 chips. Times a
                // TotalPointInTable of 16, that is 128.
                shiftNumPerSubField = driveChipCountPerCol * ledModuleProperty.TotalPointInTable;

                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.PONE_TO_2T8S)
                {
                    // On PONE_TO_2T8S modules the count is multiplied by the number of serial
                    // colours, so 128 with 3 colours becomes 384.
                    int serialColorNum = ledModuleProperty.SerialColorNum;
                    shiftNumPerSubField = serialColorNum * shiftNumPerSubField;
                }
            }
            else
            {
                shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            return shiftNumPerSubField;
        }
        #endregion
    }
}
