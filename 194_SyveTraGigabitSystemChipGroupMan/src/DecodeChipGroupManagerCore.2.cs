/*
 * Decode-side counterpart of the chip-group manager, keyed by DecodeType and backed by
 * SpecifiedDecodeChipGroups. Its static constructor installs callbacks on StoredDecodeLogic and
 * HardwareStoredDecodeLogic. One callback turns a main decode type plus member index into the real
 * member type, and the other turns a member type back into its group's main type and index, so
 * decoders can move between both forms. ChipGroupManagerCore's static constructor calls Init,
 * which fills the groups. The rest forwards lookups and keeps its own data dictionary.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipGroupManager.Define;
    using System.Collections;
    using SyveTra.GigabitSystem.ChipMaker;
    using SyveTra.GigabitSystem.ChipDataClass;

    /// <summary>
    /// Decode相关芯片架核心统一入口
    /// </summary>
    public static class DecodeChipGroupManagerCore
    {
        /// <summary>
        /// 自定义数据字典
        /// </summary>
        static readonly Dictionary<string, object> dataMap = new Dictionary<string, object>();

        /// <summary>
        /// 获取「芯片界面适配器」实例对象
        /// </summary>
        public static DecodeChipUIAdapter DecodeUIAdapter => DecodeChipUIAdapter.Instance;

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
        /// The language callback given to decoders is the same ReadLanguageResourceInternal, so
        /// decoder language loading also fills the ProtocolEnum_Interface names.
        /// </summary>
        static DecodeChipGroupManagerCore()
        {
            // 给解码器提供初始化方法
            StoredDecodeLogic.DecodesInitAction = (str, ht) => ReadLanguageResourceInternal(str, ht);
            // 给解码器提供QueryHostInformation回调方法
            StoredDecodeLogic.GetTrueDecodeChipType = new Func<DecodeType, byte, DecodeType>((decodeType, decodeTypePro) =>
            {
                // 针对 「芯片组功能」需要的真实芯片获取; 需要和UN100系列一起使用检测
                if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(decodeType))
                {
                    // Only a main decode type is expanded, into the member that
                    // SpecifiedDecodeChipGroups reports at index decodeTypePro. A non-main member
                    // or an ungrouped type is returned unchanged.
                    var group = DecodeChipGroupManagerCore.GetChipGroup(decodeType);
                    if (group.MainDecodeChip.DecodeChipId == decodeType)
                    {
                        return DecodeChipGroupManagerCore.GetChipMember(decodeType, decodeTypePro).DecodeChipId;
                    }
                    else
                    {
                        return decodeType;
                    }
                }
                else
                {
                    return decodeType;
                }
            });

            // 给解码器提供 bool IndexChangedHandler(DecodeType decodeType)
            // 设置Index后续需要读取DecodeType所需的DecodeType和芯片Index
            StoredDecodeLogic.IndexChangedHandlerDecodeChipGetter = new Func<DecodeType, Tuple<DecodeType, byte>>((decodeType) =>
            {
                // 针对 「芯片组功能」需要的处理; 需要和UN100系列一起使用检测
                if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(decodeType))
                {
                    // Returns the group's main type, taken from group.Id, paired with the member's
                    // position from FindChipIdIndex. Casting that position to byte keeps only its
                    // low eight bits.
                    var group = GetChipGroup(decodeType);

                    var mainDecodetype = (DecodeType)group.Id;
                    var chipId = (byte)group.FindChipIdIndex(decodeType);
                    return new Tuple<DecodeType, byte>(mainDecodetype, chipId);
                }
                else
                {
                    // Ungrouped decode types keep their own type with index 0.
                    return new Tuple<DecodeType, byte>(decodeType, 0);
                }
            }
            );

            // 硬件读取，给解码器提供QueryHostInformation回调方法
            HardwareStoredDecodeLogic.GetTrueDecodeChipType = new Func<DecodeType, byte, DecodeType>((decodeType, decodeTypePro) =>
            {
                // 针对 「芯片组功能」需要的真实芯片获取; 需要和UN100系列一起使用检测
                if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(decodeType))
                {
                    // This repeats the expansion of the StoredDecodeLogic callback for the
                    // hardware path, so both paths resolve group members the same way.
                    var group = DecodeChipGroupManagerCore.GetChipGroup(decodeType);
                    if (group.MainDecodeChip.DecodeChipId == decodeType)
                    {
                        return DecodeChipGroupManagerCore.GetChipMember(decodeType, decodeTypePro).DecodeChipId;
                    }
                    else
                    {
                        return decodeType;
                    }
                }
                else
                {
                    return decodeType;
                }
            });

            // 给解码器提供 bool IndexChangedHandler(DecodeType decodeType)
            // 设置Index后续需要读取DecodeType所需的DecodeType和芯片Index
            HardwareStoredDecodeLogic.IndexChangedHandlerDecodeChipGetter = new Func<DecodeType, Tuple<DecodeType, byte>>((decodeType) =>
            {
                // 针对 「芯片组功能」需要的处理; 需要和UN100系列一起使用检测
                if (DecodeChipGroupManagerCore.IsVaildGroupManagerChip(decodeType))
                {
                    // This mirrors the StoredDecodeLogic index getter for the hardware path.
                    var group = GetChipGroup(decodeType);

                    var mainDecodetype = (DecodeType)group.Id;
                    var chipId = (byte)group.FindChipIdIndex(decodeType);
                    return new Tuple<DecodeType, byte>(mainDecodetype, chipId);
                }
                else
                {
                    return new Tuple<DecodeType, byte>(decodeType, 0); //无变更
                }
            }
        );
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            // Calling this static method runs the static constructor first, so the decoder
            // callbacks are already installed when the groups are registered.
            SpecifiedDecodeChipGroups.Initialization();
        }

        /// <summary>
        /// 是否是主芯片类型的芯片组中
        /// </summary>
        /// <param name="majorChipType">当前芯片组的主芯片类型</param>
        /// <param name="currentChipType">当前芯片</param>
        /// <returns></returns>
        public static bool IsChipTypeInMajorChipGroup(DecodeType majorChipType, DecodeType currentChipType)
        {
            return SpecifiedDecodeChipGroups.IsChipTypeInMajorChipGroup(majorChipType, currentChipType);
        }

        /// <summary>
        /// 获取关联的芯片组
        /// 用于展示界面控件
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static DecodeChipGroup GetChipGroup(DecodeType chipType)
        {
            return SpecifiedDecodeChipGroups.GetChipGroup(chipType);
        }

        /// <summary>
        /// 获取指定芯片组中的芯片成员
        /// 一般是用于统一插入index值
        /// </summary>
        /// <param name="mainChipType">指定芯片组</param>
        /// <param name="index">芯片成员索引</param>
        /// <returns></returns>
        public static DecodeChipGroupMember GetChipMember(DecodeType mainChipType, int index)
        {
            return SpecifiedDecodeChipGroups.GetChipMember(mainChipType, index);
        }

        /// <summary>
        /// 获取某种芯片类型在芯片组中的 Index
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static int GetChipIndex(DecodeType chipType)
        {
            // Returns -1 when the type belongs to no group, otherwise the group's FindChipIdIndex
            // result for it.
            var chipgroup = SpecifiedDecodeChipGroups.GetChipGroup(chipType);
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
        public static IEnumerable<DecodeChipGroupMember> GetChipMembers()
        {
            return SpecifiedDecodeChipGroups.GetChipTypeMembers();
        }

        /// <summary>
        /// 获取指定芯片组中的芯片成员
        /// </summary>
        /// <param name="memberChipType">成员成员芯片类型</param>
        /// <param name="index">芯片成员索引</param>
        /// <returns></returns>
        public static DecodeType GetChipByIndex(DecodeType memberChipType, int index)
        {
            var chipgroup = SpecifiedDecodeChipGroups.GetChipGroup(memberChipType);
            // The member type picks the group and the index selects within it, so any member can
            // address its siblings.
            return chipgroup.GetChipIdByIndex(index);
        }

        /// <summary>
        /// 获取芯片名称
        /// 主芯片及特殊芯片，直接返回芯片名称；
        /// 次级的芯片，返回参考主芯片的名称，后续可能程序需要其他辨别方式;
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static string GetChipName(DecodeType chipType)
        {
            // 非芯片组管理类的芯片，直接返回空
            if (IsVaildGroupManagerChip(chipType) == false)
            {
                return string.Empty;
            }

            string chipName =
                SpecifiedDecodeChipGroups.FindChipMember(chipType).DecodeChipName;
            //示例Chip_CXD2211, 目前只有这种格式过来时才会处理，别的格式直接返回
            if (chipName.Contains("Chip_"))
            {
                // Contains matches anywhere in the name, and Last keeps only the text after the
                // final underscore, so "Chip_A_B" becomes "B".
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
        public static bool IsVaildGroupManagerChip(DecodeType chipType)
        {
            return SpecifiedDecodeChipGroups.IsVaildGroupManagerChip(chipType);
        }

        /// <summary>
        /// 读取芯片组所在的语言资源
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="langHashtable"></param>
        public static void ReadLanguageResourceInternal(string formName, System.Collections.Hashtable langHashtable)
        {
            if (formName == "ProtocolEnum_Interface")
            {
                var infos = SpecifiedDecodeChipGroups.GetChipTypeInfos();
                foreach(var info in infos)
                {
                    // Each name pair is also printed to the console before being stored under its
                    // lowercased key.
                    System.Console.WriteLine(info);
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
        public static DecodeChipParamBase GetChipInfo(DecodeType chipType, byte chipLibVer)
        {
            return SpecifiedDecodeChipGroups.GetActualChipInfo(chipType, chipLibVer);
        }

        /// <summary>
        /// 检查芯片版本是否属于特定集合子项
        /// 属于则返回实际的Decode芯片
        /// 一般用于一些读取属性的方法
        /// </summary>
        /// <returns></returns>
        public static DecodeType GetMainChipIfExisted(DecodeType currentChipType)
        {
            return SpecifiedDecodeChipGroups.GetMainChipIfExisted(currentChipType);
        }

        /// <summary>
        /// 获取芯片（支持分组的）类型信息
        /// Common层方法更名适配
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<Tuple<string, string>> GetChipTypeInfos() => SpecifiedDecodeChipGroups.GetChipTypeInfos();

        #region Data API

        /// <summary>
        /// 存储数据；
        /// 该方法会覆盖原来存储的值（如果存在）；
        /// </summary>
        /// <param name="key">Data存储的键</param>
        /// <param name="val">Data数据的值</param>
        public static void SetData(string key, object val)
        {
            // Overwrites an existing value or adds a new one. This dictionary is separate from
            // ChipGroupManagerCore's, so keys stored there are not visible here.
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
                // A stored null fails the is-test and reaches the mismatch branch, which returns
                // default(T).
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
                // A missing key and a type mismatch both return default(T), so only the console
                // line tells the two cases apart.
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
            // The key is always echoed back, even when the value is default from a missed lookup.
            return new KeyValuePair<string, TValue>(key, DecodeChipGroupManagerCore.GetData<TValue>(key));
        }

        #endregion

        /// <summary>
        /// 构造芯片Index判断条件
        /// 在芯片组场景下，主芯片的类型组别是不变，而芯片索引是其次在变化的。
        /// 设计中，会存在只想更改软件的芯片索引。
        /// </summary>
        /// <returns>芯片组的策略条件</returns>
        public static ChipStrategyCondition ChipTypeCondition(DecodeType majorChipType, DecodeType memberChipType)
        {
            // The index is recomputed by GetChipIndex on every evaluation, so groups registered
            // later change what matches. Items that do not implement IDecodeChipGroupMember never
            // match.
            var c = new ChipStrategyCondition(x => (x is Interfaces.IDecodeChipGroupMember) &&
                                                    (((Interfaces.IDecodeChipGroupMember)x).ChipType == majorChipType &&
                                                    ((Interfaces.IDecodeChipGroupMember)x).ChipMemberIndex == GetChipIndex(memberChipType))
                );
            return c;
        }
    }
}
