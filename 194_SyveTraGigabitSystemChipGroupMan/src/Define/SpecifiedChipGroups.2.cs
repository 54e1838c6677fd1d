/*
 * Keeps one static list of chip groups, each made of a main chip and its attached chips. The
 * static constructor fills the list once, and AddChipGroup is the only shown way it grows. Most
 * queries first check IsVaildGroupManagerChip. That check counts a chip when it equals a group's
 * Id cast to ChipType or when the group's ContainsChip reports it. Queries then fetch the group
 * with the same predicate, so a chip found by the check always gets a non-null group.
 * GetMainChipIfExisted and GetActualChipInfo map any grouped chip to its group's main chip. Chip
 * info from ChipDataMaker is then requested for the main type, so attached chips share their main
 * chip's parser.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    /// <summary>
    /// 指定的芯片组，该类定义一个静态芯片组集合 所有的分组管理都基于芯片组集合完成
    /// </summary>
    static class SpecifiedChipGroups
    {
        /// <summary>
        /// 指定芯片组集合
        /// </summary>
        static readonly List<ChipGroup> defineChipGroups;

        /// <summary>
        /// The list must exist before Initialization runs, so that anything Initialization triggers
        /// through AddChipGroup finds a non-null list.
        /// </summary>
        static SpecifiedChipGroups()
        {
            defineChipGroups = new List<ChipGroup>();
            Initialization();
        }


        /// <summary>
        /// 是否是支持分组管理的芯片
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns>true:支持 false:不支持</returns>
        public static bool IsVaildGroupManagerChip(ChipType chipType)
        {
            // Returns false on an empty list. Both main and attached chips count, and the match
            // uses ChipType's equality after the explicit int conversion of Id.
            return defineChipGroups.Exists(x => ((ChipType)x.Id == chipType) || x.ContainsChip(chipType));
        }

        /// <summary>
        /// 某个芯片是主芯片类型的组成员
        /// </summary>
        /// <param name="majorChipType">主芯片类型</param>
        /// <param name="currentChipType">子芯片类型</param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(ChipType majorChipType, ChipType currentChipType)
        {
            // Only main chips are searched here, so passing an attached chip as majorChipType
            // finds no group and returns false.
            var group = defineChipGroups.Find(x => (ChipType)x.Id == majorChipType);
            if (group == null) return false;

            return ((ChipType)group.Id == currentChipType) || group.ContainsChip(currentChipType);
        }

        /// <summary>
        /// 获取该芯片所在的组
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns>芯片组</returns>
        public static ChipGroup GetChipGroup(ChipType chipType)
        {
            // When no group matches, the method writes a console message and returns null instead
            // of throwing.
            if (!IsVaildGroupManagerChip(chipType)) { Console.WriteLine(string.Format("不存在该芯片 ChipId：{0}属于的组，或是该芯片不支持分组管理。", chipType.ChipCode)); return null; }

            // Find returns the first group in registration order, so a chip listed in several
            // groups always resolves to the earliest one.
            return defineChipGroups.Find(x => ((ChipType)x.Id == chipType) || x.ContainsChip(chipType));
        }

        /// <summary>
        /// 获取该芯片主芯片对应的成员
        /// </summary>
        /// <param name="mainChipType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static ChipGroupMember GetChipMember(ChipType mainChipType, int index)
        {
            // The check also passes attached chips.
            if (!IsVaildGroupManagerChip(mainChipType)) { Console.WriteLine(string.Format("不存在该主芯片 ChipId：{0}，或是该芯片不支持分组管理。", mainChipType.ChipCode)); return null; }

            // The group lookup compares Id with ChipCode and so matches main chips only. An
            // attached chip that passed the check finds no group, and the null-conditional returns
            // null without a message. Index lookup is handled by GetChipMemberByIndex.
            return defineChipGroups.Find(x => x.Id == mainChipType.ChipCode)?.GetChipMemberByIndex(index);
        }

        /// <summary>
        /// 寻找指定的芯片
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns></returns>
        internal static ChipGroupMember FindChipMember(ChipType chipType)
        {
            // This is the same predicate GetChipGroup uses, so once it passes, group below cannot
            // be null. Unlike GetChipGroup, this path writes no message for unknown chips.
            if (!IsVaildGroupManagerChip(chipType)) return null;

            var group = GetChipGroup(chipType);
            return group.GetChipMember(chipType);
        }

        /// <summary>
        /// 芯片信息；芯片被创建的时候，需要获取芯片名称
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
        {
            // Yields (ChipName, ChipDesc) pairs for new-style members only, in the order
            // GetChipTypeMembers produces them.
            return GetChipTypeMembers().Select(x => new Tuple<string, string>(x.ChipName, x.ChipDesc));
        }

        /// <summary>
        /// 获取所有芯片成员
        /// </summary>
        /// <returns>芯片成员集合</returns>
        internal static IEnumerable<ChipGroupMember> GetChipTypeMembers()
        {
            // Main chips of every group come first, in group order, followed by all attached
            // chips. The query is deferred, so groups added through AddChipGroup before
            // enumeration are included.
            IEnumerable<ChipGroupMember> membersChips =
                defineChipGroups.Select(x => x.MainChip).Concat(
                defineChipGroups.SelectMany(x => x.AttachingChips));

            //仅获取新式芯片，老式芯片复用以前的逻辑
            var betweenChips = membersChips.Where(chip => chip.ChipId >= (ChipType)Constants.NewChipIdBegin);

            // Members with ChipId below 270 are dropped. For example, attached 273 (CFD835A) and
            // 270 (LS9929C, equal to the bound) are kept, while main 219 (DP3264) is left out.
            // Main chips with enum-named types pass only if their value is at least 270.
            return betweenChips;
        }

        /// <summary>
        /// 仅判断是否是支持的分组芯片类型<br />
        /// 如果是主芯片返回主芯片类型<br />
        /// 如果是子芯片返回子芯片类型<br />
        /// 其非支持芯片类型返回NULL
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns>芯片类型</returns>
        internal static ChipType GetMainChipIfExisted(ChipType chipType)
        {
            // Unsupported chips return null. A main chip returns itself, and an attached chip
            // returns its main. For example, 345 (TX1812) returns Chip_RZ.
            if (!IsVaildGroupManagerChip(chipType)) return null;
            var chipGroup = GetChipGroup(chipType);
            // GetChipGroup cannot return null here because the check above already passed.
            return chipGroup.MainChip.ChipId;
        }

        /// <summary>
        /// 仅用于管理模块获取对应的解析芯片，主要用于扫描屏体的情况，因为屏体不具有创建芯片的条件; 
        /// 其他地方\<br />
        /// 该设置会使用主芯片类型获取对应的芯片解析类(原理是更新(匹配)芯片动态库版本
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="chipLibVer">芯片库版本</param>
        /// <returns>芯片信息类</returns>
        internal static ChipInfoBase GetActualChipInfo(ChipType chipType, byte chipLibVer)
        {
            ChipInfoBase chipInfo = null;
            // Grouped chips take the main chip's info. For example, 296 (DP3269) asks
            // ChipDataMaker for type 241 (DP3265) with the same chipLibVer. Ungrouped chips are
            // looked up directly.
            if (IsVaildGroupManagerChip(chipType))
            {
                ChipType main = GetMainChipIfExisted(chipType);

                if (main == null) return null; 
                return ChipDataMaker.GetChipInfo(main, chipLibVer); 
            }
            else
            {
                chipInfo = ChipDataMaker.GetChipInfo(chipType, chipLibVer);
                return chipInfo;
            }
        }

        /// <summary>
        /// 外部使用，用于反射指定芯片类型使用
        /// </summary>
        /// <param name="chipGroup">芯片组</param>
        internal static void AddChipGroup(ChipGroup chipGroup) { defineChipGroups.Add(chipGroup); }

        /// <summary>
        /// 定义芯片组：所有依赖关系在此实现<br />
        /// LIB NAME : Module_Version_DeivceChipType<br />
        /// 插入主芯片A 后在插入芯片B<br />
        /// Module_2015_CFD5B<br />
        /// </summary>
        private static void Initialization()
        {
            // Each call hands Extensions.InitGroup a main member together with a callback that
            // adds the attached members to the group. The order of calls is the registration order
            // that all Find-based lookups depend on.
            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_CFD135A, "Chip_CFD135A")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)273, "Chip_CFD835A", "CFD835A"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_RZ, "Chip_RZ")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)345, "Chip_TX1812", "TX1812"));
                });

            Extensions.InitGroup(new ChipGroupMember((ChipType)281, "Chip_CFD455C")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)311, "Chip_C8455", "C8455"));
                });

            Extensions.InitGroup(new ChipGroupMember((ChipType)322, "Chip_CFD555B")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)335, "Chip_CFD535A", "CFD535A"));
                });

            Extensions.InitGroup(new ChipGroupMember((ChipType)219, "Chip_DP3264")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)328, "Chip_DP3256", "DP3256"));
                });


            // A group may carry several attached chips, and each of the four resolves to main 241
            // through GetMainChipIfExisted.
            Extensions.InitGroup(new ChipGroupMember((ChipType)241, "Chip_DP3265")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)286, "Chip_DP3265I", "DP3265"));
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)296, "Chip_DP3269", "DP3269"));
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)329, "Chip_DP3356", "DP3356"));
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)330, "Chip_DP3364", "DP3364"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICN2038A, "Chip_ICN2038A")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_FM6142, "Chip_FM6124", "FM6124"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICN2038S, "Chip_ICN2038S")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)360, "Chip_DP5125h", "DP5125H"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICN2050, "Chip_ICN2050")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_ICND2150, "Chip_ICND2150", "ICND2150"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICN2053, "Chip_ICN2053")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_ICND2153, "Chip_ICND2153", "ICND2153"));
                });

            // Chip_ICND2055 is also the main of the group registered last. GetChipGroup and
            // GetChipMember reach this earlier group first.
            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICND2055, "Chip_ICN2055/ICND2059")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_ICN2065, "Chip_ICND2065/ICND2069", "ICND2065"));
                });

            // Main 274 is at least 270, so this main member, as well as its attached 275 and 302,
            // is returned by GetChipTypeMembers.
            Extensions.InitGroup(new ChipGroupMember((ChipType)274, "Chip_ICND2165")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)275, "Chip_ICND2055S", "ICND2055S"));
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)302, "Chip_ICND1069", "ICND1069"));
                });

            Extensions.InitGroup(new ChipGroupMember((ChipType)262, "Chip_ICND2263")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)283, "Chip_ICND1063", "ICND1063"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_LS9930, "Chip_LS9930")
                , (group) =>
                {
                    // Attached ids may be listed without enum members. Both 270 and 271 pass the
                    // NewChipIdBegin filter.
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)270, "Chip_LS9929C", "LS9929C"));
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)271, "Chip_LS9933", "LS9933"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_MBI5153, "Chip_MBI5153")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_FM6153, "Chip_FM6153", "FM6153"));
                });

            Extensions.InitGroup(new ChipGroupMember((ChipType)242, "Chip_MBI5269")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)297, "Chip_MBI5262", "Chip_MBI5269"));
                });

            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_SM16237, "Chip_SM16237")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_SM16237DS, "Chip_SM16237DS", "SM16237DS"));
                });

            // Only the first attached member carries a raw numeric id; the second uses an enum
            // member.
            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_GW6205, "Chip_GW6205")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember((ChipType)768, "Chip_TestChip", "YH"));
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_UCS512C, "Chip_UCS512C", "UCS512C"));
                });

            // This group repeats the main and attached types of the earlier ICND2055 group.
            // Find-based lookups return the earlier group, while GetChipTypeMembers lists both
            // groups' members if their ids pass the filter.
            Extensions.InitGroup(new ChipGroupMember(ChipType.Chip_ICND2055, "Chip_ICND2055/ICND2059")
                , (group) =>
                {
                    group.AttachingChips.Add(new ChipGroupMember(ChipType.Chip_ICN2065, "Chip_ICND2065/ICND2069", "ICND2065/ICND2069"));
                });
            
        }
    }

   
}
