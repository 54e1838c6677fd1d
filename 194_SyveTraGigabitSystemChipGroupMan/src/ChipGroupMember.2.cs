using System;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 芯片组成员
    /// </summary>
    public sealed class ChipGroupMember : IEquatable<ChipGroupMember>
    {
        /// <summary>
        /// 初始化芯片组成员
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="chipName"></param>
        public ChipGroupMember(Common.ChipType chipId, string chipName)
        {
            this.ChipId = chipId;
            this.ChipName = chipName;
        }

        /// <summary>
        /// 初始化芯片组成员
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="chipName"></param>
        /// <param name="chipDesc"></param>
        public ChipGroupMember(Common.ChipType chipId, string chipName, string chipDesc)
            : this(chipId, chipName)
        {
            // Chains to the two-argument constructor so the id and name are set first.
            this.ChipDesc = chipDesc;
        }

        /// <summary>
        /// 芯片标识
        /// </summary>
        public Common.ChipType ChipId { get; set; }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public string ChipName { get; private set; }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public string ChipDesc { get; private set; }

        /// <summary>
        /// 判断方法（理论上应该用不到Object.Equals方法）
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ChipGroupMember other)
        {
            // Equality compares only ChipId; name and description are ignored, Equals(object) and
            // GetHashCode are not overridden, and a null other throws.
            return this.ChipId == other.ChipId;
        }
    }
}
