/*
 * Pairs a screen index with one scan board's region information.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal class ScreenScanBdMapping
    {
        internal int ScreenIndex;
        internal ScanBoardRegionInfo ScanBdRegionInfo;
    }
}
