/*
 * Groups decode types around one main decode member, with attaching members kept in an ordered
 * list. The main member has position 0 and attaching member n sits at list index n-1.
 * FindChipIdIndex maps a type to a position and GetChipMemberByIndex maps a position back to a
 * member. The group id is the integer value of the main member's decode type, which the static
 * registry compares against in its lookups.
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
    public sealed class DecodeChipGroup
    {
        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="mainDecoideChip"></param>
        public DecodeChipGroup(DecodeChipGroupMember mainDecoideChip)
        {
            MainDecodeChip = mainDecoideChip;
        }
        /// <summary>
        /// 群组Id
        /// </summary>
        public int Id { get { return (int)MainDecodeChip.DecodeChipId; } }

        /// <summary>
        /// 主芯片解码信息
        /// </summary>
        public DecodeChipGroupMember MainDecodeChip { get; private set; }

        /// <summary>
        /// 群组中是否包含该类型芯片
        /// </summary>
        /// <param name="DecodechipType"></param>
        /// <returns></returns>
        public bool ContainsChip(DecodeType DecodechipType)
        {
            // The main member is not searched here; registry lookups pair this check with a
            // comparison against Id.
            return AttachingDecodeChips.Exists(x => x.DecodeChipId == DecodechipType);
        }

        /// <summary>
        /// 获取Attaching芯片解码的索引
        /// </summary>
        /// <param name="decodechipType"></param>
        /// <returns></returns>
        public int FindChipIdIndex(DecodeType decodechipType)
        {
            if (MainDecodeChip.DecodeChipId == decodechipType) return 0;
            // Attaching members start at position 1: the first list item maps to 1 and the second
            // to 2.
            return AttachingDecodeChips.FindIndex(x => x.DecodeChipId == decodechipType) + 1;
        }

        /// <summary>
        /// 通过索引查找Id
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DecodeType GetChipIdByIndex(int index)
        {
            return (GetChipMemberByIndex(index)?.DecodeChipId).Value;
        }

        /// <summary>
        /// 获取指定Index位置的成员元素
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DecodeChipGroupMember GetChipMemberByIndex(int index)
        {
            // Unlike ChipGroup, an index past the end falls back to the main member instead of
            // null. With four attaching members, index 4 gives the last one and index 5 gives the
            // main member.
            if (index == 0 || index > AttachingDecodeChips.Count) return MainDecodeChip;
            return AttachingDecodeChips[index - 1];
        }

        /// <summary>
        /// Created on the first read, so members are added through AttachingDecodeChips.
        /// </summary>
        private List<DecodeChipGroupMember> m_AttachingDecodeChips;
        public List<DecodeChipGroupMember> AttachingDecodeChips
        {
            get
            {
                if (m_AttachingDecodeChips == null)
                {
                    m_AttachingDecodeChips = new List<DecodeChipGroupMember>();
                }
                return m_AttachingDecodeChips;
            }
        }

        /// <summary>
        /// 获取芯片解码列表中的芯片信息
        /// </summary>
        /// <param name="DecodechipType"></param>
        /// <returns></returns>
        internal DecodeChipGroupMember GetChipMember(DecodeType DecodechipType)
        {
            if (MainDecodeChip != null && MainDecodeChip.DecodeChipId == DecodechipType) return MainDecodeChip;
            if (AttachingDecodeChips.Exists(x => x.DecodeChipId == DecodechipType)) return AttachingDecodeChips.First(x => x.DecodeChipId == DecodechipType);
            // The result is null when neither the main member nor any attaching member has the
            // type. When there are duplicates, the first attaching match wins.
            return null;
        }
    }
}
