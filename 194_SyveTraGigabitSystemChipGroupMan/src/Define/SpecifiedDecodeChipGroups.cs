/*
 * Holds the static list of decode chip groups and answers questions about it: whether a decode
 * type belongs to any group, which group it belongs to, which member sits at a position, and which
 * main type a member maps to. A type belongs to a group when it equals the group's main type,
 * compared as integers through Id, or appears among its attaching members. Initialization hands
 * the RT5958_V2 group definition to Extensions.InitDecodeGroup.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    public static class SpecifiedDecodeChipGroups
    {
        #region 字段和属性
        /// <summary>
        /// 定义的芯片群组列表
        /// </summary>
        private static readonly List<DecodeChipGroup> defineChipGroups = new List<DecodeChipGroup>();
        #endregion

        #region 芯片群组列表外部接口
        /// <summary>
        /// 传入的芯片类型是不是有效的芯片群组，即芯片群组类型是否被包含
        /// </summary>
        /// <param name="DecodechipType"></param>
        /// <returns></returns>
        public static bool IsVaildGroupManagerChip(DecodeType DecodechipType)
        {
            // Main types match through Id and attaching types through ContainsChip. A type that
            // sits in several groups still gives true.
            return defineChipGroups.Exists(x => x.Id == (int)DecodechipType || x.ContainsChip(DecodechipType));
        }

        /// <summary>
        /// 判断当前芯片类型是否在主芯片类型的芯片群组中
        /// </summary>
        /// <param name="majorChipType"></param>
        /// <param name="currentChipType"></param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(DecodeType majorChipType, DecodeType currentChipType)
        {
            // Only main types select a group, so passing an attaching type as majorChipType
            // returns false.
            DecodeChipGroup decodeChipGroup = defineChipGroups.Find(x => x.Id == (int)majorChipType);//找到主芯片类型的芯片群组信息
            if (decodeChipGroup != null)
            {
                return decodeChipGroup.Id == (int)currentChipType || decodeChipGroup.ContainsChip(currentChipType);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取芯片群组的信息
        /// </summary>
        /// <param name="decodechipType">验证时有可能无芯片类型</param>
        /// <returns></returns>
        public static DecodeChipGroup GetChipGroup(DecodeType decodechipType)
        {
            if (!IsVaildGroupManagerChip(decodechipType))
            {
                return null;
            }
            // When several groups contain the type, the first one added wins.
            return defineChipGroups.Find(x => x.Id == (int)decodechipType || x.ContainsChip(decodechipType));
        }

        /// <summary>
        /// 获取芯片群组中的的芯片信息
        /// </summary>
        /// <param name="mainChipType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DecodeChipGroupMember GetChipMember(DecodeType mainChipType, int index)
        {
            if (!IsVaildGroupManagerChip(mainChipType))
            {
                return null;
            }
            // Find matches main chip ids only, so mainChipType must be a group's main chip type,
            // otherwise null is returned.
            DecodeChipGroup mainChipGroup = defineChipGroups.Find(x => x.Id == (int)mainChipType);
            // Once the RT5958_V2 group is registered, index 0 gives RT5958_V2 and index 2 gives
            // RT5988. Index 9 falls back to RT5958_V2, because GetChipMemberByIndex returns the
            // main member past the end.
            return mainChipGroup == null ? null : mainChipGroup.GetChipMemberByIndex(index);
        }
        #endregion

        internal static DecodeChipGroupMember FindChipMember(DecodeType decodechipType)
        {
            if (!IsVaildGroupManagerChip(decodechipType))
            {
                return null;
            }
            // The validity check above means GetChipGroup finds a group here, so the returned
            // member is the one whose type equals decodechipType.
            return GetChipGroup(decodechipType).GetChipMember(decodechipType);
        }

        /// <summary>
        /// 获取所有芯片类型信息
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
        {
            return GetChipTypeMembers().Select(x => new Tuple<string, string>(x.DecodeChipName, x.DecodeChipDesc));
        }

        /// <summary>
        /// 获取所有芯片类型
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<DecodeChipGroupMember> GetChipTypeMembers()
        {
            // All main members come first, in registration order, followed by every group's
            // attaching members.
            return defineChipGroups.Select(x => x.MainDecodeChip).Concat(defineChipGroups.SelectMany(x => x.AttachingDecodeChips));
        }

        /// <summary>
        /// 如果芯片属于某个群组则返回该群组的主芯片，否则返回默认值
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        internal static DecodeType GetMainChipIfExisted(DecodeType chipType)
        {
            // Types outside every group give default(DecodeType), not the input type. With the
            // RT5958_V2 group registered, RT5990 maps to RT5958_V2.
            if (!IsVaildGroupManagerChip(chipType)) return default(DecodeType);
            return GetChipGroup(chipType).MainDecodeChip.DecodeChipId;
        }

        /// <summary>
        /// 获取真实的芯片类型信息
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVer"></param>
        /// <returns></returns>
        internal static DecodeChipParamBase GetActualChipInfo(DecodeType chipType, byte chipLibVer)
        {
            if (IsVaildGroupManagerChip(chipType))
            {
                // Group members are resolved to their main type first, so once that group is
                // registered RT5960 is looked up as RT5958_V2. Types outside every group are
                // looked up as given.
                return ChipMaker.ChipDataMaker.GetDecodeChipParamBase(GetMainChipIfExisted(chipType));
            }
            return ChipMaker.ChipDataMaker.GetDecodeChipParamBase(chipType);
        }

        internal static void AddChipGroup(DecodeChipGroup chipGroup)
        {
            // There is no duplicate check. If two groups have the same main type, every Find by Id
            // returns the one added first.
            defineChipGroups.Add(chipGroup);
        }

        internal static void Initialization()
        {

            #region RT5958
            // RT5958_V2 is the main member. The four attaching members take positions 1 to 4 in
            // the order added: RT5960, RT5988, RT5990, RT5992.
            Extensions.InitDecodeGroup(new DecodeChipGroupMember(DecodeType.RT5958_V2, "RT5958_V2", "RT5958_V2"), group =>
            {
                group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5960, "RT5960", "RT5960"));
                group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5988, "RT5988", "RT5988"));
                group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5990, "RT5990", "RT5990"));
                group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5992, "RT5992", "RT5992"));
            });
            #endregion
        }

    }
}
