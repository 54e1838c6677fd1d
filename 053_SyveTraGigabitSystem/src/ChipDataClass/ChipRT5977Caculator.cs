/*
 * Timing helpers for this chip, used by the scanner capability class. They report a fixed grey
 * depth, a GCLK count per scan summed from the chip extension's registers, and the shift-unit
 * count from how many modules lie along the data direction.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5977Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The grey depth is always 13; neither argument is used.
            byte result = 13;
            return result;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // With no property or no extension object, all three outputs become 0x26 and the
            // method returns false.
            if (scanBdProp == null || scanBdProp.ChipPropey == null)
            {
                gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 0x26;
                return false;
            }
            byte grayscaleTime = (scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty).GclkTemp;
            byte openTimeAdd = (scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty).RedProperty.OpenTime;
            byte openTime = (scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty).RedProperty.AdditionalDisplayTime;
            byte grayScale = (scanBdProp.ChipPropey as ChipRT5977RGBVExtendProperty).GrayDepth;
            // The three byte registers are added as ints, so the sum cannot wrap; for example, 30
            // + 4 + 4 gives 38, and all three outputs take that value.
            gclkNumPerScan = grayscaleTime + openTimeAdd + openTime;
            brightGclkNumPerScan = validGclkNumPerScan = gclkNumPerScan;

            return true;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
                                        int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division drops any partial module: a 256-wide cabinet with 64-wide modules
            // and 64 points each gives 4 × 64 = 256.
            int moduleNumPerRow = (directionType == DataDirectionType.Horizontal) ?
                                  (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight);
            return moduleNumPerRow * modTotalPointInTable;
        }
    }
}
