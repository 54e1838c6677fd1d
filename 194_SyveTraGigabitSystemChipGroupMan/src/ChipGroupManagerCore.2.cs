/*
 * Static entry point for chip groups keyed by ChipType. It exposes the UI, hardware and strategy
 * singletons and forwards group queries to SpecifiedChipGroups. It also derives member indexes,
 * display names and strategy conditions. Its static constructor runs on first use of any member,
 * initializes the decode-side manager and hooks language loading so chip-type names reach the
 * ProtocolEnum_Interface table. A string-keyed dictionary lets callers park values with SetData
 * and read them back typed with GetData.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipGroupManager.Define;
    using System.Collections;
    using Nova.Resource.Language;
    using SyveTra.GigabitSystem.ChipMaker;
    using SyveTra.GigabitSystem.ChipDataClass;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

    /// <summary>
    /// 芯片相关芯片架核心统一入口
    /// </summary>
    public static class ChipGroupManagerCore
    {
        /// <summary>
        /// 自定义数据字典
        /// </summary>
        static readonly Dictionary<string, object> dataMap = new Dictionary<string, object>();

        /// <summary>
        /// 获取「芯片界面适配器」实例对象
        /// </summary>
        public static ChipUIAdapter UIAdapter => ChipUIAdapter.Instance;

        /// <summary>
        /// 获取「硬件适配器」实例对象
        /// </summary>
        public static HardwareSupports Hardware => HardwareSupports.Instance;

        /// <summary>
        /// 获取「策略模式」相关实例对象
        /// </summary>
        public static SpecifiedChipGroupStrategies Strategies => SpecifiedChipGroupStrategies.Instance;

        /// <summary>
        /// 获取带Decode屏组模组属性
        /// </summary>
        public static LEDModuleProperty ScanBoardProp { get; set; }

        /// <summary>
        /// Field initializers such as dataMap run before this body. The language event's sender is
        /// turned into the form name with ToString.
        /// </summary>
        static ChipGroupManagerCore()
        {
            // Calling Init first triggers DecodeChipGroupManagerCore's own static constructor, so
            // its decoder callbacks are registered before its groups are initialized.
            DecodeChipGroupManagerCore.Init();

            //统一加载语言
            MultiLanguageUtils.ReadLanguageResourceFinished += (s, hs) => ReadLanguageResourceInternal(s.ToString(), hs);
        }

        /// <summary>
        /// 是否是主芯片类型的芯片组中
        /// </summary>
        /// <param name="majorChipType">当前芯片组的主芯片类型</param>
        /// <param name="currentChipType">当前芯片</param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(ChipType majorChipType, ChipType currentChipType)
        {
            return SpecifiedChipGroups.IsChipTypeInMajorChipGroup(majorChipType, currentChipType);
        }

        /// <summary>
        /// 获取关联的芯片组
        /// 用于展示界面控件
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipGroup GetChipGroup(ChipType chipType)
        {
            return SpecifiedChipGroups.GetChipGroup(chipType);
        }

        /// <summary>
        /// 获取指定芯片组中的芯片成员
        /// 一般是用于统一插入index值
        /// </summary>
        /// <param name="mainChipType">指定芯片组</param>
        /// <param name="index">芯片成员索引</param>
        /// <returns></returns>
        public static ChipGroupMember GetChipMember(ChipType mainChipType, int index)
        {
            return SpecifiedChipGroups.GetChipMember(mainChipType, index);
        }

        /// <summary>
        /// 获取某种芯片类型在芯片组中的 Index
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static int GetChipIndex(ChipType chipType)
        {
            // A chip outside any group gives -1. Otherwise the result comes from FindChipIdIndex:
            // 0 for the main chip, 1 and up for attaching chips.
            var chipgroup = SpecifiedChipGroups.GetChipGroup(chipType);
            if (chipgroup == null)
            {
                return -1;
            }
            return chipgroup.FindChipIdIndex(chipType);
        }

        /// <summary>
        /// 获取所有芯片索引组合对象
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<ChipGroupMember> GetChipMembers()
        {
            return SpecifiedChipGroups.GetChipTypeMembers();
        }

        /// <summary>
        /// 获取指定芯片组中的芯片成员
        /// </summary>
        /// <param name="memberChipType">成员成员芯片类型</param>
        /// <param name="index">芯片成员索引</param>
        /// <returns></returns>
        public static ChipType GetChipByIndex(ChipType memberChipType, int index)
        {
            // The member type selects the group and the index selects within it, so any member can
            // reach its siblings. An unknown type or an out-of-range index yields null.
            var chipgroup = SpecifiedChipGroups.GetChipGroup(memberChipType);
            if (chipgroup == null)
            {
                return null;
            }

            return chipgroup.GetChipIdByIndex(index);
        }

        /// <summary>
        /// 获取芯片名称
        /// 主芯片及特殊芯片，直接返回芯片名称；
        /// 次级的芯片，返回参考主芯片的名称，后续可能程序需要其他辨别方式;
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static string GetChipName(ChipType chipType)
        {
            // 非芯片组管理类的芯片，直接返回空
            if (IsVaildGroupManagerChip(chipType) == false)
            {
                return string.Empty;
            }

            string chipName = 
                SpecifiedChipGroups.FindChipMember(chipType).ChipName;
            //示例Chip_CXD2211, 目前只有这种格式过来时才会处理，别的格式直接返回
            if (chipName.Contains("Chip_"))
            {
                // Contains matches anywhere in the name, and Last keeps only the text after the
                // final underscore. So "Chip_CXD2211" becomes "CXD2211" and "X_Chip_A_B" becomes
                // "B".
                return chipName.Split(new char[] { '_' }).Last();
            }
            else
            {
                return chipName;
            }
        }

        /// <summary>
        /// 获得芯片是否是芯片组管理类芯片
        /// 无定义的芯片，全部归类为标准芯片；
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool IsVaildGroupManagerChip(ChipType chipType)
        {
            return SpecifiedChipGroups.IsVaildGroupManagerChip(chipType);
        }

        /// <summary>
        /// 读取芯片组所在的语言资源
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="langHashtable"></param>
        public static void ReadLanguageResourceInternal(string formName, System.Collections.Hashtable langHashtable)
        {
            // Only the ProtocolEnum_Interface resource set is touched. Keys are lowercased
            // chip-type names, and each value overwrites any existing entry under that key.
            if (formName == "ProtocolEnum_Interface")
            {
                var infos = SpecifiedChipGroups.GetChipTypeInfos();
                foreach (var info in infos)
                {
                    langHashtable[info.Item1.ToLower()] = info.Item2;
                }
            }
        }

        /// <summary>
        /// 检查芯片版本是否属于特定集合子项
        /// 属于则返回实际的Decode芯片
        /// 一般用于一些读取属性的方法
        /// 非将会返回原始值
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVer"></param>
        /// <returns></returns>
        public static ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVer)
        {
            return SpecifiedChipGroups.GetActualChipInfo(chipType, chipLibVer);
        }

        /// <summary>
        /// 检查芯片版本是否属于特定集合子项
        /// 属于则返回实际的Decode芯片
        /// 一般用于一些读取属性的方法
        /// </summary>
        /// <returns></returns>
        public static ChipType GetMainChipIfExisted(ChipType currentChipType)
        {
            return SpecifiedChipGroups.GetMainChipIfExisted(currentChipType);
        }

        /// <summary>
        /// 获取芯片（支持分组的）类型信息
        /// Common层方法更名适配
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<Tuple<string, string>> GetChipTypeInfos() => SpecifiedChipGroups.GetChipTypeInfos();

        #region Data API

        /// <summary>
        /// 存储数据；
        /// 该方法会覆盖原来存储的值（如果存在）；
        /// </summary>
        /// <param name="key">Data存储的键</param>
        /// <param name="val">Data数据的值</param>
        public static void SetData(string key, object val)
        {
            // Both branches leave exactly one entry for the key. A null value is stored, while a
            // null key makes the dictionary throw ArgumentNullException.
            if (dataMap.ContainsKey(key))
            {
                dataMap[key] = val;
            }
            else
            {
                dataMap.Add(key, val);
            }
        }

        /// <summary>
        /// 获取Data字典中的数据，返回泛型数据
        /// 如果泛型数据与字典中的类型不匹配则返回null
        /// </summary>
        /// <param name="key">Data存储的键</param>
        public static T GetData<T>(string key)
        {
            T data = default(T);

            if (dataMap.ContainsKey(key))
            {
                var val = dataMap[key];
                // A stored null fails the is test and takes the mismatch branch. Both failure
                // paths return default(T), which for a value type is zero or false rather than
                // null.
                if (val is T)
                {
                    data = (T)val;
                }
                else
                {
                    Console.WriteLine("存储的数据类型与泛型参数不匹配 SrcType:" + (dataMap[key]?.GetType().Name ?? "null") + " DstType:" + typeof(T).Name);
                    return default(T);
                }

                return data;
            }
            else
            {
                Console.WriteLine("未能查询到数据类型 Key:" + key);
                return default(T);
            }
        }

        /// <summary>
        /// 读取键值对的方法
        /// Key是参数的键
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public static KeyValuePair<string, TValue> GetDataKeyValuePair<TValue>(string key)
        {
            // The pair always carries the requested key, even when the lookup missed and the value
            // is default.
            return new KeyValuePair<string, TValue>(key, GetData<TValue>(key));
        }

        #endregion

        /// <summary>
        /// 构造芯片Index判断条件
        /// 在芯片组场景下，主芯片的类型组别是不变，而芯片索引是其次在变化的。
        /// 设计中，会存在只想更改软件的芯片索引。
        /// </summary>
        /// <returns>芯片组的策略条件</returns>
        public static ChipStrategyCondition ChipTypeCondition(ChipType majorChipType, ChipType memberChipType)
        {
            // Items that are not IChipGroupMember are rejected before any cast. GetChipIndex runs
            // inside the predicate, so the member index is worked out each time the condition is
            // evaluated, not when it is built. A member type outside any group gives -1 and
            // matches only an item whose ChipMemberIndex is -1.
            var c = new ChipStrategyCondition(x => (x is Interfaces.IChipGroupMember) &&
                                                    (((Interfaces.IChipGroupMember)x).ChipType == majorChipType &&
                                                    ((Interfaces.IChipGroupMember)x).ChipMemberIndex == GetChipIndex(memberChipType))
                );
            return c;
        }
    }
}
