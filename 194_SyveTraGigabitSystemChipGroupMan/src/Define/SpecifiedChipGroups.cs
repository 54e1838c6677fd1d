/*
 * Keeps a static registry of chip groups, each a main chip plus attaching chips, and answers
 * lookups that map any member chip type to its group, its member record or its main chip. The
 * static constructor creates the list and runs Initialization. Initialization builds each built-in
 * main chip and passes InitGroup a callback that fills its AttachingChips; entries reach the list
 * itself only through AddChipGroup. Lookups scan the list in insertion order and take the first
 * group whose Id or members match, so block order decides which group wins when a type matches
 * more than one. GetActualChipInfo uses the main-chip mapping to fetch chip data for an attaching
 * chip under its main chip's type.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;

#endregion

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{

    /// <summary>
    /// Every member is static and works on the one shared defineChipGroups list; nothing here
    /// removes a group, so a group stays for the life of the process once it is added.
    /// </summary>
    public static class SpecifiedChipGroups
    {
        /// <summary>
        /// Registry in insertion order: built-in groups first, then any group passed to
        /// AddChipGroup later; entries are not deduplicated.
        /// </summary>
        private static readonly List<ChipGroup> defineChipGroups;

        /// <summary>
        /// A static constructor runs once, before the class is first used. The list must exist
        /// before Initialization runs, because anything that reaches AddChipGroup during it would
        /// otherwise add to a null field.
        /// </summary>
        static SpecifiedChipGroups()
        {
            defineChipGroups = new List<ChipGroup>();
            Initialization();
        }

        #region internal public methods

        /// <summary>
        /// True when chipType is the Id of some group (its main chip) or is contained in one; false
        /// on an empty registry. GetChipGroup, GetChipMember, FindChipMember, GetMainChipIfExisted
        /// and GetActualChipInfo call it first and return null, or take the plain path, for types
        /// outside every group.
        /// </summary>
        public static bool IsVaildGroupManagerChip(ChipType chipType)
        {
            return defineChipGroups.Exists(
                x =>
                (ChipType)x.Id == chipType
                ||
                x.ContainsChip(chipType)
                );
        }

        /// <summary>
        /// Matches majorChipType against group Ids only, so passing an attaching chip as the major
        /// type finds no group and returns false. Example: once the RZ block is registered,
        /// (Chip_RZ, Chip_TX1812) gives true and (Chip_TX1812, Chip_TX1812) gives false.
        /// </summary>
        public static bool IsChipTypeInMajorChipGroup(ChipType majorChipType, ChipType currentChipType)
        {
            var find = defineChipGroups.Find(x => (ChipType)x.Id == majorChipType);

            if (find == null)
                return false;

            // The major chip counts as a member of its own group.
            return (ChipType)find.Id == currentChipType
                   ||
                   find.ContainsChip(currentChipType);
        }

        /// <summary>
        /// Returns the first group, in registry order, whose Id or member list matches, and null
        /// when none does. Example: Chip_TX1816 resolves to the group whose main chip is Chip_RZ.
        /// </summary>
        public static ChipGroup GetChipGroup(ChipType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
                return null;
            return
                defineChipGroups.Find(
                    x => (ChipType)x.Id == chipType || x.ContainsChip(chipType));
        }

        /// <summary>
        /// The validity guard accepts attaching chips, but the group is then found by main chip
        /// code only. An attaching chip therefore matches no Id, and the null-conditional call
        /// yields null instead of throwing. index is passed unchanged to GetChipMemberByIndex.
        /// </summary>
        public static ChipGroupMember GetChipMember(ChipType mainChipType, int index)
        {
            if (!IsVaildGroupManagerChip(mainChipType))
                return null;
            return defineChipGroups.Find(x => x.Id == mainChipType.ChipCode)?.GetChipMemberByIndex(index);
        }

        #endregion

        #region FindChipMember

        /// <summary>
        /// The validity guard ensures GetChipGroup finds a group, so its result is used without a
        /// null check; the member record itself comes from that group's GetChipMember.
        /// </summary>
        internal static ChipGroupMember FindChipMember(ChipType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
                return null;

            return GetChipGroup(chipType).GetChipMember(chipType);
        }

        #endregion

        #region GetChipTypes

        /// <summary>
        /// Pairs each listed member's ChipName with its ChipDesc. Like GetChipTypeMembers it is
        /// lazily evaluated, so it reflects the registry at the time it is enumerated.
        /// </summary>
        internal static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
        {
            return
                GetChipTypeMembers().Select(
                    x => new Tuple<string, string>(x.ChipName, x.ChipDesc));
        }

        /// <summary>
        /// Lists all main chips first, then every group's attaching chips in group order, keeping
        /// only ChipIds at or above Constants.NewChipIdBegin (270); members whose ids fall below
        /// 270 are left out. The query is deferred, so the filter runs at enumeration and includes
        /// groups added after the call.
        /// </summary>
        internal static IEnumerable<ChipGroupMember> GetChipTypeMembers()
        {
            return
                defineChipGroups.Select(x => x.MainChip)
                                .Concat(defineChipGroups.SelectMany(x => x.AttachingChips))
                                .Where(chip => chip.ChipId >= (ChipType)Constants.NewChipIdBegin);
        }

        #endregion

        #region GetMainChip

        /// <summary>
        /// Returns the main chip's ChipId for any group member, including the main chip itself:
        /// Chip_RZ maps to Chip_RZ and Chip_TX1812 to Chip_RZ. Returns null for types outside every
        /// group.
        /// </summary>
        internal static ChipType GetMainChipIfExisted(ChipType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
                return null;

            return GetChipGroup(chipType).MainChip.ChipId;
        }

        #endregion

        #region GetChipInfo

        /// <summary>
        /// Group members fetch chip data under their main chip's type at the given library version;
        /// every other type is fetched under its own type. Example: Chip_CFD835A queries
        /// ChipDataMaker with Chip_CFD135A.
        /// </summary>
        internal static ChipInfoBase GetActualChipInfo(ChipType chipType, byte chipLibVer)
        {
            ChipInfoBase chipInfo = null;

            if (IsVaildGroupManagerChip(chipType))
            {
                ChipType mainChipType = GetMainChipIfExisted(chipType);
                // Returns null without calling ChipDataMaker if the group's main chip has no
                // ChipId.
                if (mainChipType == null)
                    return null;
                chipInfo = ChipDataMaker.GetChipInfo(mainChipType, chipLibVer);
            }
            else
            {
                // Types outside every group, unknown ones included, go to ChipDataMaker unchanged.
                chipInfo = ChipDataMaker.GetChipInfo(chipType, chipLibVer);
            }

            return chipInfo;
        }

        #endregion

        /// <summary>
        /// Appends with no duplicate check. Lookups take the first match, so a later group is never
        /// returned for chip types that already belong to an earlier group.
        /// </summary>
        internal static void AddChipGroup(ChipGroup chipGroup)
        {
            defineChipGroups.Add(chipGroup);
        }


        #region initialization chipgroup

        /// <summary>
        /// Each block creates a main member from a chip type and a name, then hands InitGroup a
        /// callback that adds attaching members built from a type and two strings. mainChip is only
        /// a local handle reused per block; reassigning it does not change the member objects
        /// already passed to InitGroup.
        /// </summary>
        private static void Initialization()
        {
            //CFD135A-----------------------------------------------------------------------------
            ChipGroupMember mainChip = new ChipGroupMember(
                ChipType.Chip_CFD135A,
                "Chip_CFD135A");
            // The callback receives the group and fills its AttachingChips. Once this group is
            // registered, IsVaildGroupManagerChip(Chip_CFD835A) is true and
            // GetMainChipIfExisted(Chip_CFD835A) returns Chip_CFD135A.
            mainChip.InitGroup(
                group =>
                {
                    group.AttachingChips.Add(
                        new ChipGroupMember(
                            ChipType.Chip_CFD835A,
                            "Chip_CFD835A",
                            "CFD835A"));
                });

            //RZ-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_RZ,
                "Chip_RZ");
            // Attaching chips are added in the order written here, and GetChipTypeMembers lists
            // them in that order after all the main chips.
            mainChip.InitGroup(
                group =>
                {
                    group.AttachingChips.Add(
                        new ChipGroupMember(
                            ChipType.Chip_TX1812,
                            "Chip_TX1812",
                            "TX1812"));

                    group.AttachingChips.Add(
                        new ChipGroupMember(
                            ChipType.Chip_TX1816,
                            "Chip_TX1816",
                            "TX1816"));
                });


            //CFD455C-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_CFD455C,
                "Chip_CFD455C");
            mainChip.InitGroup(
                group =>
                {
                    group.AttachingChips.Add(
                        new ChipGroupMember(
                            ChipType.Chip_C8455,
                            "Chip_C8455",
                            "C8455"));
                });

            //CFD555B-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_CFD555B,
                "Chip_CFD555B");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_CFD535A,
                        "Chip_CFD535A",
                        "CFD535A"));
            });

            //DP3264-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_DP3264,
                "Chip_DP3264");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_DP3256,
                        "Chip_DP3256",
                        "DP3256"));
            });

            //DP3265-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_DP3265,
                "Chip_DP3265");
            // With four attaching chips, IsChipTypeInMajorChipGroup(Chip_DP3265, x) is true for
            // each of the five types in this block.
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_DP3265I,
                        "Chip_DP3265I",
                        "DP3265"));
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_DP3269,
                        "Chip_DP3269",
                        "DP3269"));
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_DP3356,
                        "Chip_DP3356",
                        "DP3356"));
                group.AttachingChips.Add(
                    new ChipGroupMember(
                        ChipType.Chip_DP3364,
                        "Chip_DP3364",
                        "DP3364"));
            });

            //ICN2038A-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICN2038A,
                "Chip_ICN2038A");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_FM6142,
                    "Chip_FM6124",
                    "FM6124"));
            });

            //ICN2038S-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICN2038S,
                "Chip_ICN2038S");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    (ChipType)769,
                    "Chip_DP5125h",
                    "TEST"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_DP5125h,
                    "Chip_DP5125h",
                    "DP5125H"));
            });

            //ICN2050-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICN2050,
                "Chip_ICN2050");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND2150,
                    "Chip_ICND2150",
                    "ICND2150"));
            });

            //ICN2053-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICN2053,
                "Chip_ICN2053");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND2153,
                    "Chip_ICND2153",
                    "ICND2153"));
            });

            //ICND2165-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICND2165,
                "Chip_ICND2165");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND2055S,
                    "Chip_ICND2055S",
                    "ICND2055S"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND1069,
                    "Chip_ICND1069",
                    "ICND1069"));
            });

            //ICND2263-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICND2263,
                "Chip_ICND2263");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND1063,
                    "Chip_ICND1063",
                    "ICND1063"));
            });

            //LS9930-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_LS9930,
                "Chip_LS9930");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_LS9929C,
                    "Chip_LS9929C",
                    "LS9929C"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_LS9933,
                    "Chip_LS9933",
                    "LS9933"));
            });

            //SM16380SH/SA-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_SM16380SH_SA,
                "Chip_SM16380SH/SA");
            // The largest block, with seven attaching chips; GetMainChipIfExisted resolves every
            // one of them to Chip_SM16380SH_SA.
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16380SW,
                    "Chip_SM16380SW",
                    "SM16380SW"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16169SW,
                    "Chip_SM16169SW",
                    "SM16169SW"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16386S,
                    "Chip_SM16386S",
                    "SM16386S"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16386SH,
                    "Chip_SM16386SH",
                    "SM16386SH"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16269SW,
                    "Chip_SM16269SW",
                    "SM16269SW"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16189SC,
                    "Chip_SM16189SC",
                    "SM16189SC"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16510SC,
                    "Chip_SM16510SC",
                    "SM16510SC"));
            });

            //MBI5153-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_MBI5153,
                "Chip_MBI5153");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_FM6153,
                    "Chip_FM6153",
                    "FM6153"));
            });

            //MBI5269-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_MBI5269,
                "Chip_MBI5269");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_MBI5262,
                    "Chip_MBI5262",
                    "Chip_MBI5269"));
            });

            //SM16237-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_SM16237,
                "Chip_SM16237");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16237DS,
                    "Chip_SM16237DS",
                    "SM16237DS"));
            });

            //GW6205-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_GW6205,
                "Chip_GW6205");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_TestChip,
                    "Chip_TestChip",
                    "YH"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_UCS512C,
                    "Chip_UCS512C",
                    "UCS512C"));
            });

            //ICND2055/ICND2059-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICND2055,
                "Chip_ICND2055/ICND2059");
            // Two of these entries reuse the same name and description strings with different
            // ChipType values, so GetChipTypeInfos yields two equal tuples if both ids pass the
            // 270 filter.
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICN2065,
                    "Chip_ICND2065/ICND2069",
                    "ICND2065/ICND2069"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SCK3079,
                    "Chip_SCK3079",
                    "SCK3079"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND2069_TEST,
                    "Chip_ICND2065/ICND2069",
                    "ICND2065/ICND2069"));
            });

            //DP3254-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_DP3254,
                "Chip_DP3254");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_DP3252,
                    "Chip_DP3252",
                    "DP3252"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_DP3357,
                    "Chip_DP3357",
                    "DP3357"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_xcolor999,
                    "Chip_xcolor999",
                    "xcolor999"));
            });

            //CFD325A-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_CFD325A,
                "Chip_CFD325A");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_CFD433,
                    "Chip_CFD433",
                    "CFD433"));
            });

            //MBI5264-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_MBI5264,
                "Chip_MBI5264");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_FM6864,
                    "Chip_FM6864",
                    "FM6864"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_FM6869,
                    "Chip_FM6869",
                    "FM6869"));
            });

            //DP3153-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_DP3153,
                "Chip_DP3153");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_xcolor888,
                    "Chip_xcolor888",
                    "xcolor888"));
            });

            //C8385-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_C8385,
                "Chip_C8385");
            // Both attaching chips map back to Chip_C8385, and GetActualChipInfo fetches
            // Chip_C8385's data for either of them.
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_CFD655,
                    "Chip_CFD655",
                    "CFD655"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_C8365,
                    "Chip_C8365",
                    "C8365"));
            });

            //SM16207S-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_SM16207S,
                "Chip_SM16207S");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16208,
                    "Chip_SM16208",
                    "SM16208"));
            });

            //DP3365S-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_DP3365S,
                "Chip_DP3365S");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_DP3367S,
                    "Chip_DP3367S",
                    "DP3367S"));
            });

            //ICND2076-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_ICND2076,
                "Chip_ICND2076");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_ICND7001,
                    "Chip_ICND7001",
                    "ICND7001"));
            });

            //TBS5266B-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_TBS5266B,
                "Chip_TBS5266B");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_TBS3266A,
                    "Chip_TBS3266A",
                    "TBS3266A"));
            });

            //SM16169SH/SL-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_SM16169SH_SL,
                "Chip_SM16169SH/SL");
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16269,
                    "Chip_SM16269",
                    "SM16269"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_SM16269S,
                    "Chip_SM16269S",
                    "SM16269S"));
            });

            //XM10486G-----------------------------------------------------------------------------
            mainChip = new ChipGroupMember(
                ChipType.Chip_XM10486G,
                "Chip_XM10486G");
            // As the last block, any type repeated here would lose first-match lookups to an
            // earlier group. XM11203G and XM11206G both resolve to Chip_XM10486G.
            mainChip.InitGroup(group =>
            {
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_XM11203G,
                    "Chip_XM11203G",
                    "XM11203G"));
                group.AttachingChips.Add(new ChipGroupMember(
                    ChipType.Chip_XM11206G,
                    "Chip_XM11206G",
                    "XM11206G"));
            });
        }

        #endregion
    }
}
