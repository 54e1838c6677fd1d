/*
 * Derives XM10480G driver-chip settings from scan-board data: a gray depth from chip register
 * fields, fixed GCLK counts per scan, and the number of shift units per sub-field. The methods
 * keep no state and do not call each other, so they can be used in any order.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    public class ChipXM10480GCaculator : ICommonCaculator
    {
        /// <summary>
        /// Builds a 16-bit value from the byte-sized fields of registers 0x18 (high byte) and 0x19
        /// (low byte). It multiplies that by the field of register 0x15 and by GrayCount, then maps
        /// the product to a depth; gclkNumPerRef is not read. Example: 0x0100 × 4 × 16 = 0x4000,
        /// which gives 15.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            ChipXM10480GRGBVExtendProperty property = new ChipXM10480GRGBVExtendProperty();
            if ((scanPop != null) && (scanPop.ChipPropey != null))
            {
                property = scanPop.ChipPropey as ChipXM10480GRGBVExtendProperty;
            }
            int n1 = (((byte) UlongOperation.GetBitsValue(property.RegisterArray[0x18], 0x27, 0x20)) << 8) | (((byte) UlongOperation.GetBitsValue(property.RegisterArray[0x19], 0x27, 0x20)));
            int num = n1 * ((byte) UlongOperation.GetBitsValue(property.RegisterArray[0x15], 0x27, 0x20)) * property.GrayCount;
            byte grayDepth = 15;
            // Ranges: above 0x7FFF gives 16, 0x4000–0x7FFF gives 15 and 0x2001–0x3FFF gives 14.
            // Anything up to 0x2000 gives 13, including zero or negative products.
            if (num > 0x7fff)
            {
                grayDepth = 0x10;
                return grayDepth;
            }
            if ((num > 0x3fff) && (num <= 0x7fff))
            {
                grayDepth = 15;
                return grayDepth;
            }
            if ((num > 0x2000) && (num <= 0x3fff))
            {
                grayDepth = 14;
                return grayDepth;
            }
            if ((num > 0x1000) && (num <= 0x2000))
            {
                grayDepth = 13;
                return grayDepth;
            }
            grayDepth = 13;
            return grayDepth;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // num is fixed at 0, so the outputs are always 0x400 GCLKs per scan, 0x400 valid and 0
            // bright, and the result is always true.
            int num = 0;
            brightGclkNumPerScan = 0;
            if (num != 0)
            {
                gclkNumPerScan = 0x200;
                validGclkNumPerScan = 0x400;
            }
            else
            {
                gclkNumPerScan = 0x400;
                validGclkNumPerScan = 0x400;
            }
            return true;
        }

        /// <summary>
        /// For a regular layout, counts whole modules along the data direction, multiplies by the
        /// points in each module table, and for serial drive also by the colour count. Irregular
        /// layouts use ShiftUnitNum as given. Example: width 256, 64-pixel columns, 128 points and
        /// 3 serial colours give 4 × 128 × 3 = 1536.
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNum;
            LEDModuleProperty standardLedModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int moduleCount = 0;
                if (standardLedModuleProp.DataDirectType == DataDirectionType.Row)
                {
                    moduleCount = scanBdProperty.Width / standardLedModuleProp.ModulePixelCols;
                }
                else
                {
                    moduleCount = scanBdProperty.Height / standardLedModuleProp.ModulePixelRows;
                }
                shiftNum = moduleCount * standardLedModuleProp.TotalPointInTable;
                if (standardLedModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shiftNum = standardLedModuleProp.SerialColorNum * shiftNum;
                }
                return shiftNum;
            }
            return scanBdProperty.ShiftUnitNum;
        }
    }
}
