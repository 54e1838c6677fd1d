/*
 * Helpers that build a chip group or a decode chip group around its main member, let the caller
 * populate it, then register it with the matching registry.
 */
using System;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using Define;
    using Common;

    public static class Extensions
    {
        /// <summary>
        /// 初始化芯片组（部分）
        /// 礼貌的扩展当前芯片组的方法
        /// </summary>
        /// <param name="mainChip">主芯片成员</param>
        /// <param name="initializer">初始化器</param>
        public static ChipGroup InitGroup(ChipGroupMember mainChip, Action<ChipGroup> initializer)
        {
            var group = new ChipGroup(mainChip);
            // The initializer may be null. It runs before registration, so any members it adds are
            // already present when AddChipGroup receives the group.
            initializer?.Invoke(group);

            SpecifiedChipGroups.AddChipGroup(group);

            return group;
        }

        /// <summary>
        /// 初始化解码芯片组（部分）
        /// 礼貌的扩展当前芯片组的方法
        /// </summary>
        /// <param name="mainDecodeChip">主解码芯片成员</param>
        /// <param name="initializer">初始化器</param>
        /// <returns></returns>
        public static DecodeChipGroup InitDecodeGroup(DecodeChipGroupMember mainDecodeChip, Action<DecodeChipGroup> initializer)
        {
            var group = new DecodeChipGroup(mainDecodeChip);
            // Same order as InitGroup, but the group goes into the decode registry.
            initializer?.Invoke(group);

            SpecifiedDecodeChipGroups.AddChipGroup(group);

            return group;
        }
    }
}
