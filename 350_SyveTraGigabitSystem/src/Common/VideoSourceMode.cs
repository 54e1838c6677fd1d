/*
 * Names four video source modes coded 0 to 3, so Source12 is stored as 2, not 12.
 */
namespace SyveTra.GigabitSystem.Common
{
    public enum VideoSourceMode
    {
        Source8 = 0,
        Source10 = 1,
        Source12 = 2,
        Source16 = 3
    }
}
