/*
 * Holds chip-id thresholds; NewChipIdBegin bounds the chip-group member listing.
 */
#region


#endregion

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    internal static class Constants
    {
        public const int OneByteChipIdMax = 254;
        public const int NewChipIdBegin = 270;
    }
}
