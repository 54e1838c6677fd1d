/*
 * Levels stored as their own numbers, from Level_OK at 0 up to Level5 at 5.
 */
namespace Monitor.HWAccesser.Common
{
    public enum IncreaseLevel
    {
        Level_OK = 0,
        Level1   = 1,
        Level2   = 2,
        Level3   = 3,
        Level4   = 4,
        Level5   = 5,
    }
}
