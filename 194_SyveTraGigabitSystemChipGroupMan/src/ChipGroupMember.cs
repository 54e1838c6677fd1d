/*
 * Pairs a ChipType with a name and an optional description. Only the constructors set the name and
 * description, while ChipId stays writable.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    public sealed class ChipGroupMember : IEquatable<ChipGroupMember>
    {
        public ChipGroupMember(ChipType chipId, string chipName)
        {
            ChipId = chipId;
            ChipName = chipName;
        }

        public ChipGroupMember(ChipType chipId, string chipName, string chipDesc) : this(chipId, chipName)
        {
            ChipDesc = chipDesc;
        }

        public ChipType ChipId { get; set; }

        public string ChipName { get; private set; }

        public string ChipDesc { get; private set; }

        /// <summary>
        /// Names are ignored, so two members that share a ChipId are equal.
        /// </summary>
        public bool Equals(ChipGroupMember other) => ChipId == other.ChipId;
    }
}
