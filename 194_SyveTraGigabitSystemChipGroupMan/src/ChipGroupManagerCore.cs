/*
 * Static facade for encoder chip groups (ChipType) that forwards queries to SpecifiedChipGroups,
 * keeps a string-keyed data store, and adds chip names to language tables. Its static constructor
 * first calls DecodeChipGroupManagerCore.Init, so any first use of this class also wires the
 * decode hooks and loads the decode groups. Index helpers return -1, null or an empty string when
 * a chip belongs to no group. Strategy conditions built here compare a candidate's group id and
 * member index against a chip's index, which is looked up each time the condition runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipGroupManager.Define;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 群组管理核心类
    /// </summary>
    public static class ChipGroupManagerCore
    {
        /// <summary>
        /// 存储数据
        /// </summary>
        private static readonly Dictionary<string, object> dataMap;

        /// <summary>
        /// 硬件支持类
        /// <para>使用<see cref="HardwareSupports.UseProtocol(EnumHardwareProtocolTypes)"/>设置使用的协议</para>
        /// <para>协议类型请查询<paramref name="EnumHardwareProtocolTypes"/>类型</para>
        /// </summary>
        public static HardwareSupports Hardware => HardwareSupports.Instance;

        /// <summary>
        /// 群组策略管理类
        /// </summary>
        public static SpecifiedChipGroupStrategies Strategies => SpecifiedChipGroupStrategies.Instance;

        /// <summary>
        /// 扫描版参数
        /// </summary>
        public static LEDModuleProperty ScanBoardProp { get; set; }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ChipGroupManagerCore()
        {
            // Touching DecodeChipGroupManagerCore runs its static constructor before Init, so its
            // hooks are registered before its group table is loaded.
            DecodeChipGroupManagerCore.Init();
            dataMap = new Dictionary<string, object>();
            // The handler is subscribed once, when the type initializes. It passes the sender's
            // text as the form name.
            MultiLanguageUtils.ReadLanguageResourceFinished += (s, hs) => ReadLanguageResourceInternal(s.ToString(), hs);
        }

        /// <summary>
        /// 指定的群组内是否存在对应芯片类型
        /// </summary>
        /// <param name="majorChipType">群组ID</param>
        /// <param name="currentChipType">群成员芯片</param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(ChipType majorChipType, ChipType currentChipType)
            => SpecifiedChipGroups.IsChipTypeInMajorChipGroup(majorChipType, currentChipType);

        /// <summary>
        /// 获取指定主芯片群组
        /// </summary>
        /// <param name="chipType">指定主芯片</param>
        /// <returns></returns>
        public static ChipGroup GetChipGroup(ChipType chipType)
            => SpecifiedChipGroups.GetChipGroup(chipType);

        /// <summary>
        /// 获取组成员
        /// </summary>
        public static ChipGroupMember GetChipMember(ChipType mainChipType, int index)
            => SpecifiedChipGroups.GetChipMember(mainChipType, index);

        /// <summary>
        /// 获取对应芯片的索引值
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns></returns>
        public static int GetChipIndex(ChipType chipType)
        {
            var group = SpecifiedChipGroups.GetChipGroup(chipType);
            // Gives -1 when the chip is in no group; otherwise it gives the group's own index for
            // the chip.
            return group?.FindChipIdIndex(chipType) ?? -1;
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<ChipGroupMember> GetChipMembers()
            => SpecifiedChipGroups.GetChipTypeMembers();

        //通过群组获取对应的芯片类型
        public static ChipType GetChipByIndex(ChipType memberChipType, int index)
        {
            // A chip that belongs to no group yields null instead of a lookup.
            var group = SpecifiedChipGroups.GetChipGroup(memberChipType);
            if (group == null)
            {
                return null;
            }
            return group.GetChipIdByIndex(index);
        }

        /// <summary>
        /// 获取芯片名字
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns></returns>
        public static string GetChipNameAndChip(ChipType chipType)
        {
            // Returns the full stored name, unlike GetChipName, and an empty string for chips
            // outside every group.
            return IsVaildGroupManagerChip(chipType) ? SpecifiedChipGroups.FindChipMember(chipType).ChipName : string.Empty;
        }

        public static string GetChipName(ChipType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
            {
                return string.Empty;
            }

            var chipName =  SpecifiedChipGroups.FindChipMember(chipType).ChipName;

            // Only the text after the last underscore is kept. "Chip_X" becomes "X" and "Chip_A_B"
            // becomes "B". Names without "Chip_" are returned whole.
            return chipName.Contains("Chip_") ? chipName.Split('_').Last() : chipName;
        }

        /// <summary>
        /// 检查指定的芯片是否有效
        /// </summary>
        /// <param name="chipType">指定的芯片类型</param>
        /// <returns><c>true</c> if this instance is vaild check chip the specified chipType; otherwise, <c>false</c>.</returns>
        public static bool IsVaildGroupManagerChip(ChipType chipType)
            => SpecifiedChipGroups.IsVaildGroupManagerChip(chipType);
        
        /// <summary>
        /// Only the "ProtocolEnum_Interface" form is filled. Each chip's lower-cased first value
        /// becomes a key mapped to its second value, overwriting an existing key. Every other form
        /// name leaves the table as it was.
        /// </summary>
        public static void ReadLanguageResourceInternal(string formName, Hashtable langHashtable)
        {
            switch (formName)
            {
               case "ProtocolEnum_Interface":
                   foreach (var chipType in SpecifiedChipGroups.GetChipTypeInfos())
                   {
                       langHashtable[chipType.Item1.ToLower()] = chipType.Item2;
                   }
                   break;
                default: break;
            }
        }

        /// <summary>
        /// 获取指定的芯片信息
        /// </summary>
        /// <param name="chipType">指定的芯片类型</param>
        /// <param name="chipLibVer">芯片库版本</param>
        public static ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVer)
            => SpecifiedChipGroups.GetActualChipInfo(chipType, chipLibVer);

        /// <summary>
        /// 获取真实的芯片类型（如果存在）
        /// </summary>
        /// <param name="currentChipType">当前类型</param>
        /// <returns></returns>
        public static ChipType GetMainChipIfExisted(ChipType currentChipType)
            => SpecifiedChipGroups.GetMainChipIfExisted(currentChipType);

        /// <summary>
        /// 获取扫描卡所有支持的芯片
        /// <para>实现<see cref="ISupportsScanBoard"/>接口</para>
        /// </summary>
        public static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
            => SpecifiedChipGroups.GetChipTypeInfos();

        //添加存储数据
        public static void SetData(string key, object val)
        {
            // Inserts or overwrites, so a key holds only the last value set. A null value is
            // accepted.
            if (dataMap.ContainsKey(key))
            {
                dataMap[key] = val;
            }
            else
            {
                dataMap.Add(key, val);
            }
        }

        //获取存储数据
        public static T GetData<T>(string key)
        {
            // A missing key or a stored value that is not a T gives default(T) and a debug log. A
            // stored null fails the "is T" test and is logged as "null". For value types, a
            // missing key and a stored 0 both return 0.
            if (dataMap.ContainsKey(key))
            {
                if (dataMap[key] is T)
                {
                    return (T)dataMap[key];
                }
                SystemLogCtrl.Debug("存储的数据类型与泛型参数不匹配 SrcType:" + (dataMap[key]?.GetType().Name ?? "null") + " DstType:" + typeof(T).Name);
                return default(T);
            }
            SystemLogCtrl.Debug("未能查询到数据类型 Key:" + key);
            return default(T);
        }

        public static KeyValuePair<string, TValue> GetDataKeyValuePair<TValue>(string key)
        {
            // Never throws for a missing key. The pair carries default(TValue) instead.
            return new KeyValuePair<string, TValue>(key, GetData<TValue>(key));
        }

        /// <summary>
        /// 创建芯片策略条件
        /// </summary>
        /// <param name="majorChipType">群组主芯片ID</param>
        /// <param name="memberChipType">指定群组成员中的芯片类型</param>
        /// <returns>ChipStrategyCondition.</returns>
        public static ChipStrategyCondition ChipTypeCondition(ChipType majorChipType, ChipType memberChipType)
        {
            // The member index is recomputed on every evaluation. Objects that are not
            // IChipGroupMember never match, and a member chip outside any group is compared as
            // index -1.
            return new ChipStrategyCondition(x =>
            {
                var grpMemInfo = x as IChipGroupMember;
                if (grpMemInfo != null)
                {
                    var memIndex = GetChipIndex(memberChipType);
                    return grpMemInfo.ChipType == majorChipType &&
                           grpMemInfo.ChipMemberIndex == memIndex;
                }
                return false;
            });
        }

    }
}
