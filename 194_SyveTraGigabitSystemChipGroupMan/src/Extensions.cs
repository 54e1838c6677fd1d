/*
 * Builds a group around a main chip member, lets the caller fill it through the initializer, then
 * registers it with SpecifiedChipGroups or SpecifiedDecodeChipGroups and returns it. Registration
 * follows the initializer, so the group is complete when added.
 */
using System;
using SyveTra.GigabitSystem.ChipGroupManager.Define;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// Class Extensions.
    /// </summary>
    public static class Extensions
    {
        public static ChipGroup InitGroup(this ChipGroupMember mainChip, Action<ChipGroup> initializer)
        {
            var group = new ChipGroup(mainChip);
            // A null initializer still registers the group as the constructor built it.
            initializer?.Invoke(group);

            SpecifiedChipGroups.AddChipGroup(group);
            return group;
        }

        public static DecodeChipGroup InitDecodeGroup(this DecodeChipGroupMember mainDecodeChip, Action<DecodeChipGroup> initializer)
        {
            var group = new DecodeChipGroup(mainDecodeChip);
            initializer?.Invoke(group);

            SpecifiedDecodeChipGroups.AddChipGroup(group);
            return group;
        }
    }
}
