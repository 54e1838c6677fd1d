/*
 * Holds chip-id limits; NewChipIdBegin filters which grouped members GetChipTypeMembers returns.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    static class Constants
    {
        public const int OneByteChipIdMax = 254;
        public const int NewChipIdBegin = 270;
    }
}
