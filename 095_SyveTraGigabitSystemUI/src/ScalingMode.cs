/*
 * Window scaling modes with explicit numeric values 0 to 2.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗口缩放模式
    /// </summary>
    public enum ScalingMode
    {
        Disable = 0,
        CustomZoom = 1,
        FullXZoom = 2
    }
}
