/*
 * Models a decode chip group as one main chip plus a lazily created list of attached chips,
 * identified by the main chip's type. Members are addressed by a position index where 0 is the
 * main chip and 1 upward are the attached chips in list order. FindChipIdIndex,
 * GetChipMemberByIndex and GetChipIdByIndex all use this numbering. Chip type alone decides member
 * equality.
 */
using System.Collections.Generic;
using System.Linq;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 解码芯片组。
    /// </summary>
    public sealed class DecodeChipGroup
    {
        private List<DecodeChipGroupMember> m_AttachingDecodeChips;

        /// <summary>
        /// 组id。
        /// </summary>
        public int Id
        {
            // The group id is the main chip's type as an int, so it reads MainDecodeChip and
            // requires it to be set.
            get => (int)MainDecodeChip.DecodeChipId;
        }

        /// <summary>
        /// 芯片组中的主解码芯片。
        /// </summary>
        public DecodeChipGroupMember MainDecodeChip { get; private set; }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="mainDecoideChip">主解码芯片。</param>
        public DecodeChipGroup(DecodeChipGroupMember mainDecoideChip)
        {
            MainDecodeChip = mainDecoideChip;
        }

        /// <summary>
        /// 查找属于该芯片组的芯片。
        /// </summary>
        /// <param name="DecodechipType">检索的芯片类型。</param>
        /// <returns>是否属于。</returns>
        public bool ContainsChip(DecodeType DecodechipType)
        {
            // Checks attached chips only, so the main chip's type returns false here.
            return AttachingDecodeChips.Exists(x => x.DecodeChipId == DecodechipType);
        }

        public int FindChipIdIndex(DecodeType decodechipType)
        {
            if (MainDecodeChip.DecodeChipId == decodechipType)
            {
                return 0;
            }

            // Returns an attached chip's list position plus one. For example, with attached chips
            // RT5960 and RT5988, asking for RT5988 finds index 1 and returns 2.
            return AttachingDecodeChips.FindIndex(x => x.DecodeChipId == decodechipType) + 1;
        }

        public DecodeType GetChipIdByIndex(int index)
        {
            // When the member lookup gives null, reading Value throws InvalidOperationException.
            return (GetChipMemberByIndex(index)?.DecodeChipId).Value;
        }

        public DecodeChipGroupMember GetChipMemberByIndex(int index)
        {
            if (index == 0)
            {
                return MainDecodeChip;
            }

            // An index equal to Count is the last attached chip. For Count 4, index 4 reads list
            // position 3 and index 5 gives null. Negative indexes reach the indexer and throw.
            if (index > AttachingDecodeChips.Count)
            {
                return null;
            }

            return AttachingDecodeChips[index - 1];
        }

        /// <summary>
        /// 芯片组中的附属解码芯片。
        /// </summary>
        public List<DecodeChipGroupMember> AttachingDecodeChips
        {
            get
            {
                // Created on first read, so callers can add to the list directly and never see
                // null.
                if (m_AttachingDecodeChips == null)
                {
                    m_AttachingDecodeChips = new List<DecodeChipGroupMember>();
                }

                return m_AttachingDecodeChips;
            }
        }

        internal DecodeChipGroupMember GetChipMember(DecodeType DecodechipType)
        {
            // Checks the main chip first, then the attached chips, and returns the first match or
            // null.
            if (MainDecodeChip != null && MainDecodeChip.DecodeChipId == DecodechipType)
            {
                return MainDecodeChip;
            }

            if (AttachingDecodeChips.Exists(x => x.DecodeChipId == DecodechipType))
            {
                return AttachingDecodeChips.First(x => x.DecodeChipId == DecodechipType);
            }

            return null;
        }
    }

    /// <summary>
    /// 解码芯片组中的芯片。
    /// </summary>
    public sealed class DecodeChipGroupMember : System.IEquatable<DecodeChipGroupMember>
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="DecodechipId">芯片类型。</param>
        /// <param name="DecodechipName">芯片名称。</param>
        public DecodeChipGroupMember(DecodeType DecodechipId, string DecodechipName)
        {
            DecodeChipId = DecodechipId;
            DecodeChipName = DecodechipName;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="DecodechipId">芯片类型。</param>
        /// <param name="DecodechipName">芯片名称。</param>
        /// <param name="DecodechipDesc">芯片描述。</param>
        public DecodeChipGroupMember(DecodeType DecodechipId, string DecodechipName, string DecodechipDesc)
            : this(DecodechipId, DecodechipName)
        {
            DecodeChipDesc = DecodechipDesc;
        }

        /// <summary>
        /// 芯片类型。
        /// </summary>
        public DecodeType DecodeChipId { get; set; }

        /// <summary>
        /// 芯片名称。
        /// </summary>
        public string DecodeChipName { get; private set; }

        /// <summary>
        /// 芯片描述。
        /// </summary>
        public string DecodeChipDesc { get; private set; }

        /// <summary>
        /// 判断芯片相等。
        /// </summary>
        public bool Equals(DecodeChipGroupMember other)
        {
            // Names and descriptions are ignored, so two members with the same type are equal.
            return this.DecodeChipId == other.DecodeChipId;
        }
    }
}
