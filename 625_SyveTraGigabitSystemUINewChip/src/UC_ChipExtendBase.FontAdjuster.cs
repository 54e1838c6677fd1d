using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// The page's font adjuster; the MBI5759B page (219) attaches its auto-reset dialog to it so the
        /// dialog takes the page's font (as UC_ChipCurrentGain keeps one of its own).
        /// </summary>
        public FontAdjuster FontAdjuster { get; set; } = new FontAdjuster();
    }
}
