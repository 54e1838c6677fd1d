/*
 * Plain data holders: one records video sync settings and a sender rectangle for one sender, the
 * other pairs a screen index with a scan board region.
 */
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    internal class SyncVideoData
    {
        internal byte senderIndex { get; set; }

        internal bool IsSync { get; set; }

        // 跨箱时用到的属性
        internal int TotalScreenWidth { get; set; }

        internal int TotalScreenHeight { get; set; }

        internal Rectangle RectSender { get; set; }

    }

    internal class ScreenScanBdMapping
    {
        internal int ScreenIndex;

        internal Common.ScanBoardRegionInfo ScanBdRegionInfo;
    }
}
