/*
 * Holds one sender's sync flag, the total screen size and that sender's rectangle, with members
 * visible only inside the assembly.
 */
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public class SyncVideoData
    {
        internal byte senderIndex { get; set; }
        internal bool IsSync { get; set; }
        internal int TotalScreenWidth { get; set; }
        internal int TotalScreenHeight { get; set; }
        internal Rectangle RectSender { get; set; }
    }
}
