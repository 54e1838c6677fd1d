/*
 * Empty base for per-sender DVI regions; callers cast to SingleDVISendersDviRegion.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class SendersDviRegionBase
    {
    }
}
