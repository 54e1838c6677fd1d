/*
 * Identifies a chip by a numeric id plus a version string. Equality needs both parts to match,
 * while ordering looks only at the id.
 */
using System;

namespace RalsaTia.Common
{
    /// <summary>  
    /// 这个类型用于生成与匹配版本  
    /// </summary>  
    struct ChipVersionKey : IEquatable<ChipVersionKey>,IComparable<ChipVersionKey>
    {
        public ChipVersionKey(int chipId, string version)
        {
            ChipId = chipId;
            ChipVersion = version;
        }

        public int ChipId { get; private set; }

        public string ChipVersion { get; private set; }

        /// <summary>
        /// Orders by ChipId alone. Keys with the same id but different versions therefore compare
        /// as 0 here, yet are unequal under Equals.
        /// </summary>
        public int CompareTo(ChipVersionKey other)
        {
            if (other.ChipId == ChipId)
                return 0;
            else if (other.ChipId > ChipId)
                return -1;
            return 1;
        }

        public bool Equals(ChipVersionKey other) => ChipId.Equals(other.ChipId) && ChipVersion.Equals(other.ChipVersion);

        public override string ToString() => $"[ChipId:{ChipId},Version:{ChipVersion}]";
    }
}
