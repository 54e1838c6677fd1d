/*
 * Describes one decode type in a group: its type, a name and an optional description, with
 * equality based on the type alone.
 */
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 芯片类型群组中的成员(仅包含外观设置中显示的Type)
    /// </summary>
    public sealed class DecodeChipGroupMember : IEquatable<DecodeChipGroupMember>
    {
        /// <summary>
        /// The description stays null when this two-argument constructor is used, so
        /// GetChipTypeInfos yields a null description for such members.
        /// </summary>
        public DecodeChipGroupMember(DecodeType DecodechipId, string DecodechipName)
        {
            DecodeChipId = DecodechipId;
            DecodeChipName = DecodechipName;
        }

        public DecodeChipGroupMember(DecodeType DecodechipId, string DecodechipName, string DecodechipDesc)
            : this(DecodechipId, DecodechipName)
        {
            DecodeChipDesc = DecodechipDesc;
        }
        /// <summary>
        /// ChipType的Id
        /// </summary>
        public DecodeType DecodeChipId { get; set; }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public string DecodeChipName { get; private set; }

        /// <summary>
        /// 芯片描述信息
        /// </summary>
        public string DecodeChipDesc { get; private set; }

        /// <summary>
        /// 解码芯片是否等值
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DecodeChipGroupMember other)
        {
            // Name and description are ignored, so two members with the same decode type compare
            // equal.
            return DecodeChipId == other.DecodeChipId;
        }
    }
}
