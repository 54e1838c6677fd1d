/*
 * Works out the FM6518's timing numbers. It maps a GCLK count per reference period to a gray depth
 * in bits, reports fixed GCLK counts per scan, and derives the shift count per subfield from the
 * scan-board and module geometry. ChipFM6518ScannerCapability keeps its own instance of this class
 * and calls all three methods while it recomputes its timing.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6518Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte retValue = 10;

            // Both branches above 32768 give 16, so the depth is capped at 16 bits. Any count at
            // or below 1024, including zero or a negative value, stays at 10. Example: 5000 falls
            // in (4096, 8192] and gives 13.
            if (gclkNumPerRef > 65536)
            {
                retValue = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                retValue = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                retValue = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                retValue = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                retValue = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                retValue = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                retValue = 11;
            }
            else
            {
                retValue = 10;
            }

            return retValue;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The scan-board argument is ignored: each scan always reports 74 total GCLKs, with 64
            // valid and 64 bright, and the call always succeeds.
            gclkNumPerScan = 74;
            validGclkNumPerScan = 64;
            brightGclkNumPerScan = 64;

            return true;
        }

        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int retValue;

            LEDModuleProperty modProperty = scanBdProperty.StandardLedModuleProp;

            // Regular layout: the number of modules along the data direction times the points per
            // module table. Example: width 256 / 64 cols = 4, times 16 points = 64. FalseCL with
            // SerialColorNum 3 makes 192, and symmetrical output halves that to 96.
            if (scanBdProperty.IsIrRegular == false)
            {
                int effWidth = 0;
                //单个模组宽度
                if (modProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    // This is integer division, so a partial module is dropped, and a module size
                    // of zero throws DivideByZeroException.
                    effWidth = scanBdProperty.Width / modProperty.ModulePixelCols;
                }
                else
                {
                    effWidth = scanBdProperty.Height / modProperty.ModulePixelRows;
                }

                retValue = effWidth * modProperty.TotalPointInTable;

                //若为伪CL
                if (modProperty.ScreenDriveType == ScreenDriveType.FalseCL)
                {
                    int serialColorNum = modProperty.SerialColorNum;
                    retValue = serialColorNum * retValue;
                }

                //若为双扫
                if (scanBdProperty.IsSymmetricalOutputMode == true)
                {
                    retValue = retValue / 2;
                }
            }
            else
            {
                // Irregular screens skip the geometry and use the board's configured ShiftUnitNum
                // unchanged.
                retValue = scanBdProperty.ShiftUnitNum; //不规则屏
            }

            return retValue;
        }
    }
}
