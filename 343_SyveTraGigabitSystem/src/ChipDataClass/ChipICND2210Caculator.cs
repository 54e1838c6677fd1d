/*
 * Maps an ICND2210 chip configuration to driver values. It derives a grayscale bit depth from the
 * chip's refresh group count and row gray level, reports fixed GCLK counts per scan, and computes
 * shift units per subfield for regular or irregular cabinets. The methods share no state and each
 * reads only the ScanBoardProperty it is given. ChipICND2210ScannerCapability calls the grayscale
 * method after it has computed its own timing fields.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2210Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据参考点刷新寄存器计算GRAYSCALE
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            if (scanPop == null || scanPop.ChipPropey == null)
            {
                // Without a scan board or chip property, the default depth of 12 is returned.
                return 12;
            }
            else
            {
                ChipICND2210RGBVExtendProperty theChipProp = scanPop.ChipPropey as ChipICND2210RGBVExtendProperty;

                // The count is (RefreshGroupNum + 1) * RowGrayLevel * 4, and each doubling above
                // 2048 adds one bit of depth; for example RefreshGroupNum 3 and RowGrayLevel 256
                // give 4 * 256 * 4 = 4096, which falls in the second band and returns 12.
                int refreshCount = (int)Convert.ToSingle((theChipProp.RefreshGroupNum + 1) * theChipProp.RowGrayLevel * 4);
                byte grayscale = 12;
                // Any count above 65536 matches no branch and keeps the default 12.
                if (refreshCount <= 2048)
                {
                    grayscale = 11;
                }
                else if (refreshCount > 2048 && refreshCount <= 4096)
                {
                    grayscale = 12;
                }
                else if (refreshCount > 4096 && refreshCount <= 8192)
                {
                    grayscale = 13;
                }
                else if (refreshCount > 8192 && refreshCount <= 16384)
                {
                    grayscale = 14;
                }
                else if (refreshCount > 16384 && refreshCount <= 32768)
                {
                    grayscale = 15;
                }
                else if (refreshCount > 32768 && refreshCount <= 65536)
                {
                    grayscale = 16;
                }

                return grayscale;
            }
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            bool isHalf = false;
            //是否要减半
            brightGclkNumPerScan = 0;
            // isHalf is fixed to false, so both counts always come out as 1024 and the method
            // always reports success.
            if (isHalf)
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

        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // 常规
            if (!(scanBdProperty.IsIrRegular))
            {
                int widthDivCols = 0;
                // Counts whole modules along the data direction; integer division drops a partial
                // module, so a width of 250 with 64-pixel columns gives 3.
                if (ledModuleProp.DataDirectType == DataDirectionType.Horizontal)
                {
                    widthDivCols = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    widthDivCols = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }
                // Example: 4 modules with 512 points in the table give 2048 shift units, and the
                // Sdt_1415_6 drive type then multiplies that by the serial color count.
                shiftUnitNum = widthDivCols * ledModuleProp.TotalPointInTable;
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Sdt_1415_6)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    shiftUnitNum = serialColorNum * shiftUnitNum;
                }
            }
            else// 异型/Demo
            {
                // Irregular layouts take the shift unit count already stored on the board instead
                // of deriving it.
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }
            return shiftUnitNum;
        }
    }
}
