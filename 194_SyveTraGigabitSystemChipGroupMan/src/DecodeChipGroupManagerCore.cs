/*
 * Static facade for decode chip groups (DecodeType) over SpecifiedDecodeChipGroups, with its own
 * data store and language hook. Its static constructor installs identical mapping lambdas into
 * StoredDecodeLogic and HardwareStoredDecodeLogic. One lambda turns a decode type into its group
 * id plus in-group index, and the other turns a group's main chip plus index back into the member
 * type. Init must run to load the groups, and ChipGroupManagerCore's static constructor calls it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipGroupManager.Define;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// 解码芯片群组管理核心类
    /// </summary>
    public static class DecodeChipGroupManagerCore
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
        static DecodeChipGroupManagerCore()
        {
            // This dictionary is separate from ChipGroupManagerCore's, so keys set in one core are
            // not seen by the other.
            dataMap = new Dictionary<string, object>();

            // Nothing here subscribes to the language event. The table is filled only when the
            // holder of DecodesInitAction invokes it.
            StoredDecodeLogic.DecodesInitAction = (str, ht) => ReadLanguageResourceInternal(str, ht);

            // A type outside every group, or a group member that is not the main chip, is returned
            // unchanged. Only the main chip is expanded, using decodeTypePro as the member index.
            // For example, with main chip M, calling with (M, 1) returns member 1 of M's group.
            StoredDecodeLogic.GetTrueDecodeChipType = (decodeType, decodeTypePro) =>
            {
                if (!IsVaildGroupManagerChip(decodeType))
                {
                    return decodeType;
                }

                var group = GetChipGroup(decodeType);

                if (group.MainDecodeChip.DecodeChipId != decodeType) return decodeType;

                var member = GetChipMember(decodeType, decodeTypePro);

                return member.DecodeChipId;
            };

            // Grouped types map to (group id, the type's index in the group cast to byte).
            // Ungrouped types map to (itself, 0), the pair that GetTrueDecodeChipType returns
            // unchanged.
            StoredDecodeLogic.IndexChangedHandlerDecodeChipGetter = decodeType =>
                IsVaildGroupManagerChip(decodeType)
                    ? new Tuple<DecodeType, byte>((DecodeType)GetChipGroup(decodeType).Id, (byte)GetChipGroup(decodeType).FindChipIdIndex(decodeType))
                    : new Tuple<DecodeType, byte>(decodeType, 0);

            // These two lambdas repeat the StoredDecodeLogic ones exactly. Keeping both pairs
            // identical keeps both consumers mapping types the same way.
            HardwareStoredDecodeLogic.GetTrueDecodeChipType = (decodeType, decodeTypePro) =>
            {
                if (!IsVaildGroupManagerChip(decodeType))
                {
                    return decodeType;
                }

                var group = GetChipGroup(decodeType);

                if (group.MainDecodeChip.DecodeChipId != decodeType) return decodeType;

                var member = GetChipMember(decodeType, decodeTypePro);

                return member.DecodeChipId;
            };

            HardwareStoredDecodeLogic.IndexChangedHandlerDecodeChipGetter = decodeType =>
                IsVaildGroupManagerChip(decodeType)
                    ? new Tuple<DecodeType, byte>((DecodeType)GetChipGroup(decodeType).Id, (byte)GetChipGroup(decodeType).FindChipIdIndex(decodeType))
                    : new Tuple<DecodeType, byte>(decodeType, 0);

        }

        /// <summary>
        /// 初始化解码芯片群组
        /// </summary>
        public static void Init()
        {
            // The hooks above only query the groups when invoked, so loading the groups here after
            // they are installed is enough.
            SpecifiedDecodeChipGroups.Initialization();
        }

        /// <summary>
        /// 指定的群组内是否存在对应芯片类型
        /// </summary>
        /// <param name="majorChipType">群组ID</param>
        /// <param name="currentChipType">群成员芯片</param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(DecodeType majorChipType, DecodeType currentChipType)
            => SpecifiedDecodeChipGroups.IsChipTypeInMajorChipGroup(majorChipType, currentChipType);

        /// <summary>
        /// 获取指定主芯片群组
        /// </summary>
        /// <param name="chipType">指定主芯片</param>
        /// <returns></returns>
        public static DecodeChipGroup GetChipGroup(DecodeType chipType)
            => SpecifiedDecodeChipGroups.GetChipGroup(chipType);

        /// <summary>
        /// 获取组成员
        /// </summary>
        public static DecodeChipGroupMember GetChipMember(DecodeType mainChipType, int index)
            => SpecifiedDecodeChipGroups.GetChipMember(mainChipType, index);

        /// <summary>
        /// 获取对应芯片的索引值
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns></returns>
        public static int GetChipIndex(DecodeType chipType)
        {
            var group = SpecifiedDecodeChipGroups.GetChipGroup(chipType);
            // Gives -1 when the type belongs to no group.
            return group?.FindChipIdIndex(chipType) ?? -1;
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<DecodeChipGroupMember> GetChipMembers()
            => SpecifiedDecodeChipGroups.GetChipTypeMembers();

        /// <summary>
        /// 通过群组获取对应的芯片类型
        /// </summary>
        /// <param name="memberChipType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DecodeType GetChipByIndex(DecodeType memberChipType, int index)
        {
            // Expects memberChipType to be in a group. DecodePackageReader checks
            // IsVaildGroupManagerChip before calling.
            return SpecifiedDecodeChipGroups.GetChipGroup(memberChipType).GetChipIdByIndex(index);
        }
        
        /// <summary>
        /// 获取芯片名字
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns></returns>
        public static string GetChipName(DecodeType chipType)
        {
            if (!IsVaildGroupManagerChip(chipType))
            {
                return string.Empty;
            }

            var chipName = SpecifiedDecodeChipGroups.FindChipMember(chipType).DecodeChipName;

            // Trims names the same way as the encoder core, so "Chip_X" becomes "X", using the
            // decode member's name.
            return chipName.Contains("Chip_") ? chipName.Split('_').Last() : chipName;
        }

        /// <summary>
        /// 检查指定的芯片是否有效
        /// </summary>
        /// <param name="chipType">指定的芯片类型</param>
        /// <returns><c>true</c> if this instance is vaild check chip the specified chipType; otherwise, <c>false</c>.</returns>
        public static bool IsVaildGroupManagerChip(DecodeType chipType)
            => SpecifiedDecodeChipGroups.IsVaildGroupManagerChip(chipType);

        /// <summary>
        /// 读取语言资源
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="langHashtable"></param>
        public static void ReadLanguageResourceInternal(string formName, Hashtable langHashtable)
        {
           // Same rule as the encoder core: only "ProtocolEnum_Interface" is filled, with
           // lower-cased keys that overwrite existing ones.
           switch (formName)
            {
               case "ProtocolEnum_Interface":
                   foreach (var chipType in SpecifiedDecodeChipGroups.GetChipTypeInfos())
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
        public static DecodeChipParamBase GetChipInfo(DecodeType chipType, byte chipLibVer)
            => SpecifiedDecodeChipGroups.GetActualChipInfo(chipType, chipLibVer);

        /// <summary>
        /// 获取真实的芯片类型（如果存在）
        /// </summary>
        /// <param name="currentChipType">当前类型</param>
        /// <returns></returns>
        public static DecodeType GetMainChipIfExisted(DecodeType currentChipType)
            => SpecifiedDecodeChipGroups.GetMainChipIfExisted(currentChipType);

        /// <summary>
        /// 获取扫描卡所有支持的芯片
        /// <para>实现<see cref="ISupportsScanBoard"/>接口</para>
        /// </summary>
        public static IEnumerable<Tuple<string, string>> GetChipTypeInfos()
            => SpecifiedDecodeChipGroups.GetChipTypeInfos();

        //添加存储数据
        public static void SetData(string key, object val)
        {
            // Inserts or overwrites; the last value set for a key wins.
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
            // A missing key or a mismatched type gives default(T) after a debug log, and never an
            // exception.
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
            return new KeyValuePair<string, TValue>(key, GetData<TValue>(key));
        }

        /// <summary>
        /// 创建芯片策略条件
        /// </summary>
        /// <param name="majorChipType">群组主芯片ID</param>
        /// <param name="memberChipType">指定群组成员中的芯片类型</param>
        /// <returns>ChipStrategyCondition.</returns>
        public static ChipStrategyCondition ChipTypeCondition(DecodeType majorChipType, DecodeType memberChipType)
        {
            // Matches only IDecodeChipGroupMember objects whose ChipType is the major type and
            // whose member index equals the member type's current index, which is -1 when
            // ungrouped.
            return new ChipStrategyCondition(x =>
            {
                var grpMemInfo = x as IDecodeChipGroupMember;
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
