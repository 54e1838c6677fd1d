/*
 * Computes the largest width, height and shift-unit count a scan board supports within a given
 * maximum area.
 */
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    public interface IChipScannerMaxLoadSize
    {
        void CaculateMaxloadSize(ScanBoardProperty scanBdProp,
            object obj, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum);
    }

}
