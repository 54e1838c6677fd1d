/*
 * Groups a screen-wide operation mode with a combined display description; both properties are
 * freely settable and start at their type defaults.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class CommonScreenInfo
    {
        /// <summary>
        /// 屏整体操作模式
        /// </summary>
        public ScreenOperationMode ScreenType { get; set; }

        public DisplayCombScreenInfo DisplayInfo { get; set; }
    }
}
