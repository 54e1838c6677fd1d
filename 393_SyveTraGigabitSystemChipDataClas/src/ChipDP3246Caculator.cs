/*
 * Computes how many shift units one output port of a DP3246 scan board clocks per sub-field. It
 * uses the same rule as the capability class's private shift-unit step. Regular boards multiply
 * the whole-module count along the data direction by the module's table points. Irregular boards
 * take the stored ShiftUnitNum as it is.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    //自动模组计算类
    //2015/02/06
    public class ChipDP3246Caculator
    {
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                int singlePortPixelCount = 0;
                if (ledModuleProp.DataDirectType == DataDirectionType.X)
                {
                    singlePortPixelCount = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    singlePortPixelCount = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }
                // Example: width 128 with 32-column modules gives 4, and 64 table points give 256.
                // Dynamic drive then multiplies by the serial color count, and symmetrical output
                // halves the result, truncating odd values.
                shiftUnitNum = singlePortPixelCount * ledModuleProp.TotalPointInTable;

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DynamicManage_SD)
                {
                    shiftUnitNum = ledModuleProp.SerialColorNum * shiftUnitNum;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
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
