using System;

namespace RalsaTia.Data
{
    /// <summary>
    /// 寄存器写入目标：寄存器名、下标和位范围
    /// </summary>
    internal struct RegisterTargetKey : IEquatable<RegisterTargetKey>
    {
        public RegisterTargetKey(string regName, int regIndex, byte beginIndex, byte endIndex)
        {
            RegName = regName;
            RegIndex = regIndex;
            BeginIndex = beginIndex;
            EndIndex = endIndex;
        }

        public string RegName { get; }

        public int RegIndex { get; }

        public byte BeginIndex { get; }

        public byte EndIndex { get; }

        public bool Equals(RegisterTargetKey other) => RegName == other.RegName && RegIndex == other.RegIndex
            && BeginIndex == other.BeginIndex && EndIndex == other.EndIndex;

        public override bool Equals(object obj) => obj is RegisterTargetKey other && Equals(other);

        public override int GetHashCode() => ((RegName?.GetHashCode() ?? 0) * 397) ^ (RegIndex << 16) ^ (BeginIndex << 8) ^ EndIndex;

        public override string ToString() => $"[{RegName}-{RegIndex}-{BeginIndex}-{EndIndex}]";
    }
}
