/*
 * Repeat options for the timed detection, coded 0 for EveryDay, 1 for EveryWeek and 2 for
 * EveryMouth.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 定时检测显示的选项
    /// </summary>
    public enum TimePointDetectModel
    {
        EveryDay = 0,
        EveryWeek = 1,
        EveryMouth = 2
    }
}
