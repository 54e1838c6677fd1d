/*
 * Names the two output control kinds.
 */
namespace SyveTra.GigabitSystem.UI
{
    public enum OutputUCType
    {
        UC_CutMove,
        UC_picZoomMove
    }
}
