/*
 * Computes the shift unit count for a scan board: irregular boards return their stored
 * ShiftUnitNum, and regular ones multiply the module count along the data direction by the
 * module's table points, then apply the direct-drive and symmetrical-output factors.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD135ACaculator
    {
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int b = 0;
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;
            if (scanBdProperty.IsIrRegular == false)
            {
                int sDn = 0;
                if (moduleProperty.DataDirectType == DataDirectionType.Rows)
                {
                    sDn = scanBdProperty.Width / moduleProperty.ModulePixelCols;
                }
                else
                {
                    sDn = scanBdProperty.Height / moduleProperty.ModulePixelRows;
                }
                // Example: with Rows, Width 128 and ModulePixelCols 32 there are 4 modules, and
                // TotalPointInTable 256 gives 1024. SerialColorNum 3 under direct drive gives
                // 3072, and symmetrical mode halves that to 1536. All divisions truncate.
                b = sDn * moduleProperty.TotalPointInTable;

                if (moduleProperty.ScreenDriveType == ScreenDriveType.DirectDrive)
                {
                    b = moduleProperty.SerialColorNum * b;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    b /= 2;
                }

            }
            else
            {
                b = scanBdProperty.ShiftUnitNum;
            }
            return b;
        }
    }
}
