/*
 * Holds the static registry of decode chip groups and answers which group a chip type belongs to
 * and which chip speaks for it. A type counts as grouped when it is a group's main chip or one of
 * its attached chips. Grouped types are resolved to their group's main chip when chip parameters
 * are looked up. Initialization configures the RT5958 group with four attached chips through
 * Extensions.InitDecodeGroup; the list starts empty until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    internal static class SpecifiedDecodeChipGroups
    {
        private static readonly List<DecodeChipGroup> defineChipGroups;

        static SpecifiedDecodeChipGroups()
        {
            defineChipGroups = new List<DecodeChipGroup>();
        }

        public static bool IsVaildGroupManagerChip(DecodeType DecodechipType)
        {
            // Compares main chips through the group id, which is the main chip type as an int.
            return defineChipGroups.Exists(x => x.Id == (int)DecodechipType || x.ContainsChip(DecodechipType));
        }

        /// <summary>
        /// First finds the group whose main chip is majorChipType. For example, RT5958 with RT5992
        /// gives true, while RT5960 with RT5992 gives false because RT5960 is not a main chip.
        /// </summary>
        public static bool IsChipTypeInMajorChipGroup(DecodeType majorChipType, DecodeType currentChipType)
        {
            DecodeChipGroup findGroup = defineChipGroups.Find(x => x.Id == (int)majorChipType);

            if (findGroup == null)
            {
                return false;
            }

            return findGroup.Id == (int)currentChipType || findGroup.ContainsChip(currentChipType);
        }

        public static DecodeChipGroup GetChipGroup(DecodeType decodechipType)
        {
            if (!IsVaildGroupManagerChip(decodechipType))
            {
                Console.WriteLine($"不存在该芯片 ChipId：{decodechipType}属于的组，或是该芯片不支持分组管理。");
                return null;
            }

            // Uses the same test as the validity check, so once that check passes this returns the
            // first matching group.
            DecodeChipGroup findGroup = defineChipGroups.Find(x => x.Id == (int)decodechipType || x.ContainsChip(decodechipType));
            return findGroup;
        }

        /// <summary>
        /// The index follows the group numbering: 0 is the main chip and 1 upward are the attached
        /// chips.
        /// </summary>
        public static DecodeChipGroupMember GetChipMember(DecodeType mainChipType, int index)
        {
            if (!IsVaildGroupManagerChip(mainChipType))
            {
                Console.WriteLine($"不存在该主芯片 ChipId：{mainChipType}，或是该芯片不支持分组管理。");
                return null;
            }

            // Validity checks any membership, but this finds by main chip only. An attached chip
            // type passes the check, Find returns null, and this returns null.
            return defineChipGroups.Find(x => x.Id == (int)mainChipType)?.GetChipMemberByIndex(index);
        }

        internal static DecodeChipGroupMember FindChipMember(DecodeType decodechipType)
        {
            if (!IsVaildGroupManagerChip(decodechipType))
            {
                return null;
            }

            // The validity check above means this group is found and is not null.
            DecodeChipGroup group = GetChipGroup(decodechipType);

            return group.GetChipMember(decodechipType);
        }

        internal static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
        {
            // Returns names and descriptions in the same order as GetChipTypeMembers.
            return GetChipTypeMembers().Select(x => new Tuple<string, string>(x.DecodeChipName, x.DecodeChipDesc));
        }

        internal static IEnumerable<DecodeChipGroupMember> GetChipTypeMembers()
        {
            // Lists all main chips first in group order, then every attached chip. The query is
            // deferred, so it reflects any groups added before it is enumerated.
            IEnumerable<DecodeChipGroupMember> result = defineChipGroups.Select(x => x.MainDecodeChip).Concat(defineChipGroups.SelectMany(x => x.AttachingDecodeChips));
            return result;
        }

        internal static DecodeType GetMainChipIfExisted(DecodeType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
            {
                // An ungrouped type gives the enum's default value, not the input type.
                return default(DecodeType);
            }

            // For example, RT5990 resolves to its group's main chip, RT5958.
            return GetChipGroup(chipType).MainDecodeChip.DecodeChipId;
        }

        internal static DecodeChipParamBase GetActualChipInfo(DecodeType chipType, byte chipLibVer)
        {
            if (IsVaildGroupManagerChip(chipType))
            {
                // Any grouped chip uses its main chip's parameters; only ungrouped types are
                // looked up as themselves.
                return ChipMaker.ChipDataMaker.GetDecodeChipParamBase(GetMainChipIfExisted(chipType));
            }
            else
            {
                return ChipMaker.ChipDataMaker.GetDecodeChipParamBase(chipType);
            }
        }

        internal static void AddChipGroup(DecodeChipGroup chipGroup)
        {
            defineChipGroups.Add(chipGroup);
        }

        internal static void Initialization()
        {
            // The lambda receives the group and appends RT5960, RT5988, RT5990 and RT5992, which
            // take indexes 1 to 4 in that order.
            Extensions.InitDecodeGroup(new DecodeChipGroupMember(DecodeType.RT5958,"RT5958","RT5958"), group =>
                                                                                                                {
                                                                                                                    group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5960, "RT5960", "RT5960"));
                                                                                                                    group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5988, "RT5988", "RT5988"));
                                                                                                                    group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5990, "RT5990", "RT5990"));
                                                                                                                    group.AttachingDecodeChips.Add(new DecodeChipGroupMember(DecodeType.RT5992, "RT5992", "RT5992"));
                                                                                                                });
        }
    }
}
