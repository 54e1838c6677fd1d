/*
 * Empty base for per-sender port regions, handed on to the package helper.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class SendersPortRegionBase
    {
    }
}
