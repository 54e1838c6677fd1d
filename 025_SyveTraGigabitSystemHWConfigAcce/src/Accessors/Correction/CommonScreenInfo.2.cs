/*
 * Pairs a screen operation mode with combined display info; DisplayInfo starts null until
 * assigned.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 屏幕信息
    /// </summary>
    public class CommonScreenInfo
    {
        public ScreenOperationMode ScreenType { get; set; }

        public DisplayCombScreenInfo DisplayInfo { get; set; }
    }
}
