/*
 * Composite key of chip id, target type and chip version, with value equality over all three
 * fields and ordering by chip id alone.
 */
using System;

namespace RalsaTia.Common
{
    internal struct ChipIdTargetTypeUnionKey:IEquatable<ChipIdTargetTypeUnionKey>,IComparable<ChipIdTargetTypeUnionKey>
    {
        public ChipIdTargetTypeUnionKey(int chipid, Type type ,string chipVersion)
        {
            ChipId = chipid;
            TargetType = type;
            ChipVersion = chipVersion;
        }
        public int ChipId
        {
            get;
            private set;
        }
        public Type TargetType
        {
            get;
            private set;
        }
        public string ChipVersion
        {
            get;
            private set;
        }

        public int CompareTo(ChipIdTargetTypeUnionKey other)
        {
            // Only ChipId is compared here, so keys that differ just in type or version compare as
            // 0 even though Equals returns false for them.
            if (other.ChipId == ChipId)
                return 0;
            else if (other.ChipId > ChipId)
                return -1;
            else
                return 1;
        }

        public bool Equals(ChipIdTargetTypeUnionKey other)
        {
            // A null TargetType or ChipVersion on this key, as in
            // default(ChipIdTargetTypeUnionKey), makes this call throw NullReferenceException.
            return this.ChipId.Equals(other.ChipId) && this.TargetType.Equals(other.TargetType) && this.ChipVersion.Equals(other.ChipVersion);
        }

        public override string ToString()
        {
            return String.Format("[{0},{1},Version:{2}]", ChipId, TargetType,ChipVersion);
        }
    }
}
