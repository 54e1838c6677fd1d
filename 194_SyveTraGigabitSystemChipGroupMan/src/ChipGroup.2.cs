/*
 * Models one chip group as a main chip plus an ordered list of attaching chips, all sharing one
 * index space. Index 0 is the main chip and indexes 1 to Count are the attaching chips in list
 * order. FindChipIdIndex turns a chip type into that index, and GetChipMemberByIndex or
 * GetChipIdByIndex turn an index back into a member or type. The attaching list is handed out by
 * reference, so callers fill a group by adding to AttachingChips directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using ChipType = Common.ChipType;

    /// <summary>
    /// 芯片组【锁定核心类】
    /// </summary>
    public sealed class ChipGroup
    {
        /// <summary>
        /// 芯片组成员集合
        /// </summary>
        List<ChipGroupMember> m_AttachingChips;
        /// <summary>
        /// 声明芯片组的信息；
        /// 声明成员指定的主芯片，在解码、硬件中是主芯片数据；
        /// 其他为特殊处理成员列表；
        /// </summary>
        /// <param name="mainChip"></param>
        public ChipGroup(ChipGroupMember mainChip)
        {
            this.MainChip = mainChip;
        }

        /// <summary>
        /// 即芯片类型值
        /// </summary>
        public int Id => (int)this.MainChip.ChipId;

        /// <summary>
        /// 主要芯片
        /// </summary>
        public ChipGroupMember MainChip { get; private set; }

        /// <summary>
        /// 判断芯片Id是否在附加芯片集合中
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public bool ContainsChip(ChipType chipType)
        {
            // Only the attaching list is searched, so the main chip's own type gives false here.
            return this.AttachingChips.Exists(x => x.ChipId == chipType);
        }

        /// <summary>
        /// 查找芯片Id顺序
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public int FindChipIdIndex(ChipType chipType)
        {
            if (this.MainChip.ChipId == chipType)
            {
                return 0;
            }
            else
            {
                // FindIndex is zero-based and returns -1 on a miss, so adding 1 puts attaching
                // chips at 1-based positions after the main chip. For example, the second
                // attaching chip gives 1+1=2, and a type absent from the group gives -1+1=0.
                return this.AttachingChips.FindIndex(x => x.ChipId == chipType) + 1;
            }
        }

        /// <summary>
        /// 通过索引获取芯片Id
        /// 无效索引返回null
        /// 否则返回芯片Id值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ChipType GetChipIdByIndex(int index)
        {
            // A null member from an invalid index becomes a null chip type through the ?. operator
            // instead of throwing.
            return GetChipMemberByIndex(index)?.ChipId;
        }

        /// <summary>
        /// 通过索引获取芯片成员
        /// 无效索引返回null
        /// 否则返回芯片成员
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ChipGroupMember GetChipMemberByIndex(int index)
        {
            //主芯片控制在索引中是0
            //附属芯片应该1>=
            if (index == 0)
            {
                return this.MainChip;
            }
            //访问不越界
            else if (index < 0 || index > this.AttachingChips.Count)
            {
                return null;
            }
            //返回匹配项
            else
            {
                return this.AttachingChips[index - 1];
            }
        }
        
        /// <summary>
        /// 附加芯片集合引用
        /// </summary>
        public List<ChipGroupMember> AttachingChips
        {
            get
            {
                // The list is created on first read, so a group built with only a main chip
                // exposes an empty list rather than null, and every later call sees the same
                // instance.
                if (this.m_AttachingChips == null)
                {
                    this.m_AttachingChips = new List<ChipGroupMember>();
                }
                return this.m_AttachingChips;
            }
        }

        /// <summary>
        /// 内部使用
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        internal ChipGroupMember GetChipMember(ChipType chipType)
        {
            //判断是否是主芯片
            if (this.MainChip != null && this.MainChip.ChipId == chipType)
            {
                return this.MainChip;
            }
            //判断是否能找到成员
            else if (this.AttachingChips.Exists(x => x.ChipId == chipType))
            {
                return this.AttachingChips.First(x => x.ChipId == chipType);
            }
            else
            {
                return null;
            }
        }
    }
}
