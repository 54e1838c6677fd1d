/*
 * Derives XM11202G figures from a scan board's settings: a gray depth read from the chip's
 * register array, fixed clock counts per scan, and shift units per subfield from module geometry.
 * The methods keep no state between calls.
 */
using System;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipXM11202GCaculator : ChipInterface.ICommonCaculator
    {       
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, System.Int32 gclkNumPerRef)
        {
            ChipXM11202GRGBVExtendProperty chipPop = new ChipXM11202GRGBVExtendProperty();
            if (scanPop != null && scanPop.ChipPropey != null)
            {
                chipPop = (scanPop.ChipPropey as ChipXM11202GRGBVExtendProperty);
            }
            // Entries 24 and 25 supply the high and low byte of a 16-bit count, which is
            // multiplied by entry 21's value; for example 2 and 0 give 512, and 512 times 40 gives
            // 20480, which falls in the depth-15 band.
            Int32 gclkNum = ((Byte)UlongOperation.GetBitsValue(chipPop.RegisterArray[24], 39, 32) << 8 | (Byte)UlongOperation.GetBitsValue(chipPop.RegisterArray[25], 39, 32)) * (Byte)UlongOperation.GetBitsValue(chipPop.RegisterArray[21], 39, 32);
            // This starting value is also the result for counts of 4096 or less, which no branch
            // below matches.
            Byte grayScale = 13;
            // Depth is 16 above 32768, 15 above 16384, 14 above 8192 and 13 at 8192 or less.
            if (gclkNum > 32768)
                grayScale = 16;
            else if (gclkNum > 16384 && gclkNum <= 32768)
                grayScale = 15;
            else if (gclkNum > 8192 && gclkNum <= 16384)
                grayScale = 14;
            else if (gclkNum > 4096 && gclkNum <= 8192)
                grayScale = 13;

            return grayScale; 
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out Int32 gclkNumPerScan, out Int32 validGclkNumPerScan, out Int32 brightGclkNumPerScan)
        {
            Boolean isScanBoard1Irregular = false;
            
            brightGclkNumPerScan = 0;

            // The flag is fixed to false, so callers get 1024 clocks per scan, 1024 valid clocks,
            // 0 bright clocks and true.
            if (isScanBoard1Irregular)
            {
                gclkNumPerScan = 512;
                validGclkNumPerScan = 1024; 
            }
            else
            {
                gclkNumPerScan = 1024;
                validGclkNumPerScan = 1024; 
            }

            return true;
        }

        public Int32 GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            Int32 shiftNumPerSubField;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (scanBdProperty.IsIrRegular == false)
            {
                Int32 shiftNumPerGroup = 0;
                if (ledModuleProp.DataDirectType == DataDirectionType.Horizontal)
                {
                    // Integer division counts whole modules along the data direction: a
                    // 256-pixel-wide board of 64-column modules gives 4, and 32 table points make
                    // that 128 shift units.
                    shiftNumPerGroup = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    shiftNumPerGroup = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }

                shiftNumPerSubField = shiftNumPerGroup * ledModuleProp.TotalPointInTable;

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Decoder3ToEnb8)
                {
                    Int32 serialColorNum = ledModuleProp.SerialColorNum;
                    // With 3 serial colors, 128 becomes 384.
                    shiftNumPerSubField = serialColorNum * shiftNumPerSubField;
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
