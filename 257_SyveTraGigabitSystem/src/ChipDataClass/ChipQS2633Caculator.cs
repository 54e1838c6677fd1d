/*
 * Gives the QS2633 chip fixed gray-scale and GCLK answers through the shared calculator interface,
 * and computes one value from the inputs: how many shift units the cabinet holds, from module and
 * cabinet dimensions.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipQS2633Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 16;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 257;
            brightGclkNumPerScan = 256;
            validGclkNumPerScan = 256;
            return false;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int moduleNum = 0;
            if (directionType == DataDirectionType.Row)
            {
                moduleNum = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleNum = cabinetRealHeight / modHeight;
            }

            // Example: a 320-wide cabinet of 64-wide modules in Row direction gives 5 modules, and
            // 128 points per module table gives 640 units. Integer division drops a partial
            // module, and a zero module width or height throws DivideByZeroException.
            return moduleNum * modTotalPointInTable;
        }
    }
}
