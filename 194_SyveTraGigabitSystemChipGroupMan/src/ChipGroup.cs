/*
 * Models a chip group as one main member plus an ordered list of attaching members, and maps
 * between chip types and positions in that group. Position 0 is the main chip and position n is
 * the attaching member at list index n-1, so FindChipIdIndex and GetChipMemberByIndex share one
 * numbering. The group id is the integer value of the main chip's type.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 芯片类型群组
    /// 暂时用于兰科芯片
    /// </summary>
    public sealed class ChipGroup
    {
        public ChipGroup(ChipGroupMember mainChip)
        {
            MainChip = mainChip;
        }
        /// <summary>
        /// 群组Id
        /// </summary>
        public int Id { get { return (int)MainChip.ChipId; } }

        /// <summary>
        /// 主芯片信息
        /// </summary>
        public ChipGroupMember MainChip { get; private set; }

        /// <summary>
        /// 群组中是否包含该类型芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public bool ContainsChip(ChipType chipType)
        {
            // Only attaching members are searched here and the main chip is not counted, so
            // callers that also need it compare against Id or MainChip.
            return AttachingChips.Exists(x => x.ChipId == chipType);
        }

        /// <summary>
        /// 获取Attaching芯片的索引
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public int FindChipIdIndex(ChipType chipType)
        {
            if (MainChip.ChipId == chipType) return 0;
            // Attaching members are numbered from 1. For example, the second attaching member has
            // FindIndex 1 and so gets position 2.
            return AttachingChips.FindIndex(x => x.ChipId == chipType) + 1;
        }

        /// <summary>
        /// 通过索引查找Id
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ChipType GetChipIdByIndex(int index)
        {
            return GetChipMemberByIndex(index)?.ChipId;
        }

        /// <summary>
        /// 获取指定Index位置的成员元素
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ChipGroupMember GetChipMemberByIndex(int index)
        {
            if (index == 0) return MainChip;
            // Count itself is still a valid index because positions run from 1 to Count. With two
            // attaching members, index 2 returns list item 1 and index 3 returns null.
            if (index > AttachingChips.Count) return null;
            return AttachingChips[index - 1];
        }

        /// <summary>
        /// Created on the first read of AttachingChips, so callers fill the group by adding to that
        /// list.
        /// </summary>
        List<ChipGroupMember> m_AttachingChips;
        public List<ChipGroupMember> AttachingChips
        {
            get
            {
                if (m_AttachingChips == null)
                {
                    m_AttachingChips = new List<ChipGroupMember>();
                }
                return m_AttachingChips;
            }
        }

        /// <summary>
        /// 获取芯片列表中的芯片信息
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        internal ChipGroupMember GetChipMember(ChipType chipType)
        {
            if (MainChip != null && MainChip.ChipId == chipType) return MainChip;
            // When several attaching members share the type, the first one is returned. The result
            // is null when neither the main member nor any attaching member matches.
            if (AttachingChips.Exists(x => x.ChipId == chipType)) return AttachingChips.First(x => x.ChipId == chipType);
            return null;
        }
    }
}
