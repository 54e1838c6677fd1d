/*
 * Maps the CX5721 extend-property settings to a gray depth and a GCLK count per scan, and derives
 * the shift units per sub-field from the board geometry. ChipCX5721ScannerCapability calls all
 * three methods during its parameter update, and none of them keeps state.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721Caculator
    {
        /// <summary>
        /// A null property gives 12. Otherwise PartNumRef 1, 2, 3 or 4 selects 12, 14, 11 or 13,
        /// and enabled gray enhancement adds 2, so PartNumRef 2 with enhancement gives 16. Any
        /// other PartNumRef returns 12 and skips the enhancement step.
        /// </summary>
        public byte GetGrayDepth(ChipCX5721RGBExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return 12;
            }

            byte extValue = 0;
            if (extendProperty.GrayScaleEnhancementEn)
            {
                extValue = 2;
            }

            switch (extendProperty.PartNumRef)
            {
                case 1:
                    return (byte)(12 + extValue);
                case 2:
                    return (byte)(14 + extValue);
                case 3:
                    return (byte)(11 + extValue);
                case 4:
                    return (byte)(13 + extValue);
            }
            return 12;
        }

        /// <summary>
        /// A null property gives 20. With GrayCutting64Sections 0, PartNumRef 1, 2, 3 and anything
        /// else give 36, 132, 20 and 68. With 1 they give 20, 68, 12 and 36, each equal to the
        /// section-0 value plus 4, halved. Any other section value returns 20.
        /// </summary>
        public int GetGclkNumPerScan(ChipCX5721RGBExtendProperty extendProperty)
        {
            if (extendProperty == null)
            {
                return 20;
            }

            switch (extendProperty.GrayCutting64Sections)
            {
                case 0:
                    {
                        if (extendProperty.PartNumRef == 1)
                        {
                            return 36;
                        }
                        if (extendProperty.PartNumRef == 2)
                        {
                            return 132;
                        }
                        if (extendProperty.PartNumRef == 3)
                        {
                            return 20;
                        }
                        return 68;
                    }
                case 1:
                    {
                        if (extendProperty.PartNumRef == 1)
                        {
                            return 20;
                        }
                        if (extendProperty.PartNumRef == 2)
                        {
                            return 68;
                        }
                        if (extendProperty.PartNumRef == 3)
                        {
                            return 12;
                        }
                        return 36;
                    }
                default:
                    break;
            }
            return 20;
        }

        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftPerSubFiled = 0;
            LEDModuleProperty std = scanBdProperty.StandardLedModuleProp;
            // Irregular boards skip the calculation and return the stored ShiftUnitNum.
            if (!scanBdProperty.IsIrRegular)
            {
                int outputNum = 0;   //一个数据组输出的点数
                if (std.DataDirectType == DataDirectionType.Horizontal)
                {
                    // Board size is divided by module size along the data direction using integer
                    // division; a 256-wide board of 64-column modules gives 4 outputs.
                    outputNum = scanBdProperty.Width / std.ModulePixelCols;
                }
                else
                {
                    outputNum = scanBdProperty.Height / std.ModulePixelRows;
                }

                // Continuing the example, 4 outputs times 128 table points gives 512. SenondULine
                // then multiplies this by SerialColorNum, and symmetrical output halves it with
                // integer division.
                shiftPerSubFiled = outputNum * std.TotalPointInTable;
                if (std.ScreenDriveType == ScreenDriveType.SenondULine)
                {
                    int monochromaticType = std.SerialColorNum;
                    shiftPerSubFiled = monochromaticType * shiftPerSubFiled;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    shiftPerSubFiled /= 2;
                }
            }
            else
            {
                shiftPerSubFiled = scanBdProperty.ShiftUnitNum;
            }

            return shiftPerSubFiled;
        }
    }
}
