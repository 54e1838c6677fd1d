/*
 * Holds process-wide registries of chip data: models, register configs, constructor rules, value
 * converters, shared formulas and operators, UI rules and layouts, data-driven UI items, gamma
 * configs and property interop delegates, each in a static concurrent dictionary keyed mostly by
 * chip id plus version. Every register method uses AddOrUpdate, so the last registration for a key
 * replaces the earlier one. Lookups differ by family: some return null or false, some throw a
 * key-not-found exception, and the data-driven item lookup posts an error message and returns an
 * empty sequence. The remaining classes are the stored data: register configs parsed from chip DSL
 * text, register bit-range attach items parsed from strings, converter pairs and the UI layout
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalsaTia.Data
{
    /// <summary>
    /// All members are static, so every caller in the process shares one set of registries.
    /// </summary>
    static internal class DataContainer
    {
        /// <summary>
        /// Register value converters, keyed by the two-part key built from a "first/second" route
        /// in GetRegisterConverter.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.PropertyFieldKey, RegisterConverter> _RegConverters
            = new System.Collections.Concurrent.ConcurrentDictionary<Common.PropertyFieldKey, RegisterConverter>();

        

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, ChipModel> _ChipModels
            = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, ChipModel>();

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, ChipRegistersConfig> _ChipRegisterConfigs
            = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, ChipRegistersConfig>();

        /// <summary>
        /// Constructor rules keyed by chip id, target type and chip version together, so one chip
        /// can hold a rule per target type and version.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipIdTargetTypeUnionKey, DataConstructorInternal> _ConstructorRules
            = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipIdTargetTypeUnionKey, DataConstructorInternal>();

        /// <summary>
        /// Shared formulas keyed by each formula's UniqueSign, which is the key
        /// GetSharedFormulaData expects.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, FormulaData> _SharedFormulas
            = new System.Collections.Concurrent.ConcurrentDictionary<string, FormulaData>();

        /// <summary>
        /// Exposes the live Values view of the dictionary, so enumerating it can reflect concurrent
        /// additions.
        /// </summary>
        public static IEnumerable<FormulaData> AllShardFormulas { get { return _SharedFormulas.Values; } }


        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, FormulaOperatorData> _SharedFormulaOperators
            = new System.Collections.Concurrent.ConcurrentDictionary<string, FormulaOperatorData>();

        public static IEnumerable<FormulaOperatorData> AllSharedFormulaOperators { get { return _SharedFormulaOperators.Values; } }


        #region ChipModel的管理

        /// <summary>
        /// The key comes from the model's own header, so the caller passes no id or version; a
        /// second model with the same id and version replaces the first.
        /// </summary>
        public static void UpdateChipModel(ChipModel chipModel)
        {
            // A blank version is rejected because the version is half of every lookup key; an id
            // on its own would not match anything.
            if (string.IsNullOrWhiteSpace(chipModel.Header.Version))
            {
                throw new ArgumentException("注册的芯片模型版本不能为空，请检查芯片配置");
            }
            Common.ChipVersionKey key = new Common.ChipVersionKey(chipModel.Header.Id, chipModel.Header.Version);
            _ChipModels.AddOrUpdate(key, chipModel, (k, val) => chipModel);
        }

        /// <summary>
        /// Returns null rather than throwing when no model is registered for this id and version.
        /// </summary>
        public static ChipModel GetChipModel(int id, string chipVersion)
        {
            Common.ChipVersionKey key = new Common.ChipVersionKey(id, chipVersion);
            if (_ChipModels.ContainsKey(key)) return _ChipModels[key]; else return null;
        }

        public static void ChipModelClear()
        {
            _ChipModels.Clear();
        }
        /// <summary>
        /// Keys by chip Id only, so when several versions of one chip are registered the name of
        /// one of them is returned for that Id.
        /// </summary>
        public static IDictionary<int, string> GetAllChipModelNames()
        {
            return _ChipModels.Values.GroupBy(x => x.Header.Id).ToDictionary(g => g.Key, g => g.First().Header.Name);
        }
        #endregion

        #region IDataConstruct的管理

        /// <summary>
        /// Replaces any existing rule with the same chip id, target type and version.
        /// </summary>
        public static void RegistChipConstructor(DataConstructorInternal dataConstructor)
        {
            if (dataConstructor == null)
            {
                throw new ArgumentNullException("数据构造规则为空！");
            }

            Common.ChipIdTargetTypeUnionKey key = new Common.ChipIdTargetTypeUnionKey(dataConstructor.ChipId, dataConstructor.TargetType, dataConstructor.ChipVersion);
            _ConstructorRules.AddOrUpdate(key, dataConstructor, (t, rule) => dataConstructor);
        }

        /// <summary>
        /// Returns null when nothing matches, so callers must check before using the rule.
        /// </summary>
        public static DataConstructorInternal GetChipConstructor(int chipid, Type type, string chipVersion)
        {
            Common.ChipIdTargetTypeUnionKey key = new Common.ChipIdTargetTypeUnionKey(chipid, type, chipVersion);
            if (!_ConstructorRules.ContainsKey(key))
            {
                return null;
            }
            else
                return _ConstructorRules[key];
        }

        

        #endregion

        #region ChipRegistersConfig的管理

        /// <summary>
        /// 注册芯片对应的寄存器配置
        /// </summary>
        /// <param name="chipid">芯片ID</param>
        /// <param name="version">芯片Version</param>
        /// <param name="chipRegistersConfig">芯片寄存器配置对象</param>
        /// <exception cref="System.ArgumentNullException"/>
        public static void RegistChipRegisterConfig(int chipid, string version, ChipRegistersConfig chipRegistersConfig)
        {
            // Only the config is checked for null; the id and version are used as given to build
            // the key.
            if (chipRegistersConfig == null)
            {
                throw new ArgumentNullException("寄存器配置对象为空！");
            }
            Common.ChipVersionKey key = new Common.ChipVersionKey(chipid, version);
            _ChipRegisterConfigs.AddOrUpdate(key, chipRegistersConfig, (t, config) => chipRegistersConfig);
        }

        public static ChipRegistersConfig GetChipRegisterConfig(int chipid, string version)
        {
            Common.ChipVersionKey key = new Common.ChipVersionKey(chipid, version);
            if (!_ChipRegisterConfigs.ContainsKey(key))
            {
                return null;
            }
            else
                return _ChipRegisterConfigs[key];
        }
        #endregion

        #region RegisterConverter的管理

        /// <summary>
        /// The key is taken from the converter itself, so registering a second converter with an
        /// equal key replaces the first.
        /// </summary>
        public static void AddRegisterConverter(RegisterConverter converter)
        {
            if (converter == null)
            {
                throw Diagnostics.Exceptions.ArgumentNull("RegisterConverter converter", "转换器对象为空！");
            }

            _RegConverters.AddOrUpdate(converter.PropertyFieldKey, converter, (t, config) => converter);
        }

        /// <summary>
        /// Expects exactly one '/' in the route, e.g. "Gamma/Red" gives the key ("Gamma", "Red");
        /// "Gamma" or "A/B/C" split into 1 or 3 parts and are rejected as invalid, and an unknown
        /// key throws instead of returning null.
        /// </summary>
        public static RegisterConverter GetRegisterConverter(string route)
        {
            if (string.IsNullOrWhiteSpace(route))
            {
                throw Diagnostics.Exceptions.ArgumentNull("string route", "查询寄存器数值转换器的路由字符串为空");
            }

            string[] values = route.Split('/');
            if (values.Length != 2)
            {
                throw Diagnostics.Exceptions.ArgumentInvaild("string route", "路由非法");
            }

            Common.PropertyFieldKey pfk = new Common.PropertyFieldKey(values[0], values[1]);
            if (!_RegConverters.ContainsKey(pfk))
            {
                throw Diagnostics.Exceptions.KeyNotFound("未能找到寄存器数值转换器", "PropertyFieldKey pfk");
            }
            return _RegConverters[pfk];
        }

        /// <summary>
        /// Non-throwing check with the same route rules as GetRegisterConverter: blank routes and
        /// routes that do not split into exactly two parts give false instead of an exception.
        /// </summary>
        public static bool IsRegisterConverterExists(string route)
        {
            if (string.IsNullOrWhiteSpace(route)) return false;

            string[] values = route.Split('/');
            if (values.Length != 2)
            {
                return false;
            }

            Common.PropertyFieldKey pfk = new Common.PropertyFieldKey(values[0], values[1]);
            return _RegConverters.ContainsKey(pfk);
        }
        #endregion

        #region FormulaData 共享公式的管理
        /// <summary>
        /// Stored under UniqueSign, not a separate name, so GetSharedFormulaData must be given that
        /// same value.
        /// </summary>
        public static void AddSharedFormulaData(FormulaData formulaData)
        {
            _SharedFormulas.AddOrUpdate(formulaData.UniqueSign, formulaData, (s, f) => formulaData);
        }

        /// <summary>
        /// Throws when the key is absent; callers without a guaranteed key should not rely on a
        /// null result.
        /// </summary>
        public static FormulaData GetSharedFormulaData(string formulaName)
        {
            if (!_SharedFormulas.ContainsKey(formulaName))
            {
                throw Diagnostics.Exceptions.KeyNotFound("寻找的公式Key不存在", formulaName);
            }
            return _SharedFormulas[formulaName];
        }

        /// <summary>
        /// Operators are keyed by Name; a later operator with the same name replaces the earlier
        /// one.
        /// </summary>
        public static void AddSharedFormulaOperatorData(FormulaOperatorData formulaOperatorData)
        {
            _SharedFormulaOperators.AddOrUpdate(formulaOperatorData.Name, formulaOperatorData, (s, f) => formulaOperatorData);
        }

        public static FormulaOperatorData GetSharedFormulaOperatorData(string formulaOpName)
        {
            if (!_SharedFormulaOperators.ContainsKey(formulaOpName))
            {
                throw Diagnostics.Exceptions.KeyNotFound("寻找的公式算子Key不存在", formulaOpName);
            }
            return _SharedFormulaOperators[formulaOpName];
        }
        #endregion

        #region UIGenerateRule的管理
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, UIGenerateRule> _ShardUIGenerateRules
            = new System.Collections.Concurrent.ConcurrentDictionary<string, UIGenerateRule>();
        /// <summary>
        /// Keyed by RuleName; re-adding a rule with the same name overwrites it.
        /// </summary>
        public static void AddUIGenerateRule(UIGenerateRule generateRule)
        {
            _ShardUIGenerateRules.AddOrUpdate(generateRule.RuleName, generateRule, (s, r) => generateRule);
        }
        /// <summary>
        /// Throws for an unknown rule name rather than returning null.
        /// </summary>
        public static UIGenerateRule GetUIGenerateRule(string ruleName)
        {
            if (!_ShardUIGenerateRules.ContainsKey(ruleName))
            {
                throw Diagnostics.Exceptions.KeyNotFound("寻找的公式算子Key不存在", ruleName);
            }
            return _ShardUIGenerateRules[ruleName];
        }
        #endregion

        #region UIConfig的管理

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, UIConfigData> _ChipUIConfigsMap
            = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, UIConfigData>();

        /// <summary>
        /// configData is stored as passed, with no null check.
        /// </summary>
        public static void AddChipUIConfigs(int chipId, string chipVersion, UIConfigData configData)
        {
            Common.ChipVersionKey key = new Common.ChipVersionKey(chipId, chipVersion);
            _ChipUIConfigsMap.AddOrUpdate(key, configData, (s, r) => configData);
        }

        

        /// <summary>
        /// Unlike the chip model and register config lookups, a missing UI config throws, with the
        /// key's string form in the exception.
        /// </summary>
        public static UIConfigData GetChipUIConfigs(int chipId, string chipVersion)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            if (!_ChipUIConfigsMap.ContainsKey(key))
            {
                throw Diagnostics.Exceptions.KeyNotFound("寻找的UI配置对象Key不存在", key.ToString());
            }
            return _ChipUIConfigsMap[key];
        }
        #endregion

        #region UIEngineDataDrivenItems的管理

        /// <summary>
        /// Nested map: chip id and version, then route, then the list of UI items bound to that
        /// route.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, Dictionary<string, List<Common.UIEngineDataDrivenItem>>>
            _UIEngineDataDrivenItemsMap = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, Dictionary<string, List<Common.UIEngineDataDrivenItem>>>();

        /// <summary>
        /// Creates the empty per-chip route map; TryAdd keeps an existing map, so calling this
        /// again does not discard items already added.
        /// </summary>
        public static void UpdateUIDataDrivenItemsClass(int chipId, string chipVersion)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            _UIEngineDataDrivenItemsMap.TryAdd(key, new Dictionary<string, List<Common.UIEngineDataDrivenItem>>());
        }
        /// <summary>
        /// Returns false without storing anything unless UpdateUIDataDrivenItemsClass was called
        /// first for this chip id and version.
        /// </summary>
        public static bool AddUIDataDrivenItem(int chipId, string chipVersion, string route, Common.UIEngineDataDrivenItem dataDrivenItem)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            if (!_UIEngineDataDrivenItemsMap.ContainsKey(key))
            {
                return false;
            }
            // Only the outer map is concurrent. The per-chip dictionary and its route lists are
            // plain collections, so every access to them locks the per-chip dictionary.
            var map = _UIEngineDataDrivenItemsMap[key];
            lock (map)
            {
                // The route list is created on first use, so routes need no separate registration.
                if (!map.ContainsKey(route))
                {
                    map.Add(route, new List<Common.UIEngineDataDrivenItem>());
                }
                var ueddis = map[route];
                // Items whose UIElement compares equal with == to the new item's are treated as
                // duplicates and skipped, and the method still returns true.
                if (!ueddis.Exists(x => x.UIElement == dataDrivenItem.UIElement))
                {
                    ueddis.Add(dataDrivenItem);
                }
            }
            return true;
        }

        /// <summary>
        /// A route whose list exists but is empty counts as not existing.
        /// </summary>
        public static bool IsUIDataDrivenItemsExisting(int chipId, string chipVersion, string route)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            if (!_UIEngineDataDrivenItemsMap.ContainsKey(key))
            {
                return false;
            }
            var map = _UIEngineDataDrivenItemsMap[key];
            lock (map)
            {
                return map.ContainsKey(route) && map[route].Count > 0;
            }
        }

        /// <summary>
        /// Missing chip or route data is reported through MessageCenter as an error and yields an
        /// empty sequence, so callers can enumerate the result without a null check.
        /// </summary>
        public static IEnumerable<Common.UIEngineDataDrivenItem> FindUIDataDrivenItems(int chipId, string chipVersion, string route)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            if (!_UIEngineDataDrivenItemsMap.ContainsKey(key))
            {
                MessageCenter.PushMessageByType(string.Format("未能寻找到芯片类型约束的数据驱动项列表 chipid:{0} chipVersion:{1}", chipId, chipVersion), EMessageClass.Error);
                return Enumerable.Empty<Common.UIEngineDataDrivenItem>();
            }

            var map = _UIEngineDataDrivenItemsMap[key];
            lock (map)
            {
                if (!map.ContainsKey(route))
                {
                    MessageCenter.PushMessageByType("未能寻找到路由约束的数据驱动项列表 route:" + route, EMessageClass.Error);
                    return Enumerable.Empty<Common.UIEngineDataDrivenItem>();
                }

                // Returns a copy taken at the time of the call, so later additions for this route
                // do not show up in it.
                return map[route].ToList();
            }
        }

        #endregion

        #region GammaDataConfigs的管理

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, Common.GammaDataConfigs>
            _GammaDataConfigsMap = new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey, Common.GammaDataConfigs>();

        /// <summary>
        /// Keys come from each item's own ChipId and ChipVersion; if two items in one call share a
        /// key, the later one wins. Always returns true, including for an empty array.
        /// </summary>
        public static bool RegistGammaDataConfigs(params Common.GammaDataConfigs[] gammaDataConfigs)
        {
            foreach (var item in gammaDataConfigs)
            {
                _GammaDataConfigsMap.AddOrUpdate(
                    new Common.ChipVersionKey(item.ChipId, item.ChipVersion),
                    item, (k, v) => item);
            }
            return true;
        }

        public static Common.GammaDataConfigs GetGammaDataConfigs(int chipId, string chipVersion)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            if (!_GammaDataConfigsMap.ContainsKey(key))
            {
                return null;
            }
            return _GammaDataConfigsMap[key];
        }
        #endregion

        #region ChipDataInterop的管理

        /// <summary>
        /// Per chip id and version, maps a property route to a setter delegate and a getter
        /// delegate that work on a ChipDataAccessor.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey,
            Dictionary<string, Tuple<Action<Shell.ChipDataAccessor, object>,
            Func<Shell.ChipDataAccessor, object>>>> _ChipPropertyInteropsMap =
            new System.Collections.Concurrent.ConcurrentDictionary<Common.ChipVersionKey,
                Dictionary<string, Tuple<Action<Shell.ChipDataAccessor, object>,
                    Func<Shell.ChipDataAccessor, object>>>>();

        /// <summary>
        /// Each item replaces the whole route map for its chip instead of merging into it;
        /// ToDictionary throws if one item holds the same route name twice.
        /// </summary>
        public static void RegistChipDataInteropItems(List<Common.ChipConvertersItem> chipConvertersItems)
        {
            foreach (var chipConvertersItem in chipConvertersItems)
            {
                // Item1 of each tuple is the route, Item2 the setter and Item3 the getter,
                // repacked as a two-element pair.
                var map = chipConvertersItem._ConvFunctionTuples.ToDictionary(x => x.Item1,
                        x => new Tuple<Action<Shell.ChipDataAccessor, object>,
                            Func<Shell.ChipDataAccessor, object>>(x.Item2, x.Item3));
                _ChipPropertyInteropsMap.AddOrUpdate(
                    new Common.ChipVersionKey(chipConvertersItem.ChipId, chipConvertersItem.ChipVersion),
                    map, (k, v) => map);
            }
        }

        /// <summary>
        /// convPair is set to null first so it is null on both false paths: unknown chip key or
        /// unknown route.
        /// </summary>
        public static bool GetChipDataInterop(int chipId, string chipVersion, string route,
            out Tuple<Action<Shell.ChipDataAccessor, object>, Func<Shell.ChipDataAccessor, object>> convPair)
        {
            convPair = null;
            Dictionary<string, Tuple<Action<Shell.ChipDataAccessor, object>,
                Func<Shell.ChipDataAccessor, object>>> map;
            if (!_ChipPropertyInteropsMap.TryGetValue(new Common.ChipVersionKey(chipId, chipVersion)
                , out map)) return false;

            if (!map.ContainsKey(route)) return false;
            convPair = map[route];
            return true;
        }

        /// <summary>
        /// Hands out the stored dictionary object itself, not a copy, so changes made through it
        /// affect later lookups.
        /// </summary>
        public static bool GetChipDataInteropsMap(int chipId, string chipVersion,
            out Dictionary<string, Tuple<Action<Shell.ChipDataAccessor, object>, Func<Shell.ChipDataAccessor, object>>> map)
        {
            var key = new Common.ChipVersionKey(chipId, chipVersion);
            return _ChipPropertyInteropsMap.TryGetValue(key, out map);
        }
        #endregion
    }


    /// <summary>
    /// Chip register defaults plus attach items, filled from chip DSL text by FromFile or
    /// FromBuffer.
    /// </summary>
    class ChipRegistersConfig : ICloneable
    {
        /// <summary>
        /// Stays null until InitRegisters is called; the parse path writes into this array but
        /// never creates it.
        /// </summary>
        private Common.HexRGBVItem[] m_DefaultRegisterValues;
        private List<RegisterAttachItem> m_AttachItems;
        public ChipRegistersConfig()
        {
        }

        public Common.HexRGBVItem[] DefaultRegisterValues
        {
            get { return m_DefaultRegisterValues; }
        }

        /// <summary>
        /// 寄存器附属项：用于指定一些特殊的芯片内部关联逻辑；例如WS2812B芯片的发送的0/1逻辑
        /// </summary>
        public List<RegisterAttachItem> RegAttachItems
        {
            // Created lazily so a config that never uses attach items still returns an empty list
            // rather than null.
            get
            {
                if (m_AttachItems == null) m_AttachItems = new List<RegisterAttachItem>();
                return m_AttachItems;
            }
        }

        /// <summary>
        /// Must run before FromBuffer with a count at least as large as the number of default
        /// values in the text, because DefaultValuesProcessor writes by index into this array; e.g.
        /// count 4 gives four all-zero items.
        /// </summary>
        public void InitRegisters(int count)
        {
            m_DefaultRegisterValues = new Common.HexRGBVItem[count];
            for (int i = 0; i < count; i++)
            {
                m_DefaultRegisterValues[i] = new Common.HexRGBVItem(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Returns false when the file cannot be read; otherwise the result of FromBuffer, with the
        /// file name passed on to the parser.
        /// </summary>
        public bool FromFile(string fileName)
        {
            byte[] buffer;
            if (!Common.FileUtils.ReadBytesFromFile(fileName, out buffer))
            {
                return false;
            }
            return FromBuffer(buffer, fileName);
        }

        public bool FromBuffer(byte[] buffer, string name)
        {
            // The bytes are decoded as UTF-8 and split on '\n'; trimming trailing '\r', spaces and
            // tabs makes CRLF and LF files give the same lines.
            string text = Encoding.UTF8.GetString(buffer);
            // 行 预处理; 去除无用尾部字符: 包括制表符 ' ' 换行符 '\r'
            var lines = (from st in text.Split('\n') select st.TrimEnd(new char[] { '\r', ' ', '\t' })).ToArray();
            // Only the first line, trimmed at both ends, is checked against the chip register file
            // rule; on a mismatch nothing is changed. An empty buffer still gives one empty line,
            // so First() has an element.
            if (!Common.FileUtils.IsVaildChipRegisterFileLinesByOneLine(lines.First().Trim(new char[] { ' ', '\t' }))) return false;

            // Cleared before parsing, so if the parse then fails the config is left with no attach
            // items but with its previous default values.
            RegAttachItems.Clear();

            Data.Scripts.DSLScript dslScript;
            if (!Data.Scripts.ChipDSLParser.ParseLines(lines, out dslScript, name)) return false;

            // Expects the parsed script to contain a "regvalues_default" registers block and,
            // below, an "attach_properties" block.
            var rvBlock = (dslScript.FindBlock("regvalues_default") as Data.Scripts.RegistersBlock);
            DefaultValuesProcessor(rvBlock.Registers);

            // 芯片属性块的处理
            var attachPropsBlock = (dslScript.FindBlock("attach_properties") as Data.Scripts.AttachRegItemsBlock);
            RegAttachItems.AddRange(attachPropsBlock.RegisterAttachItems);
            return true;
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the same default value array and attach
        /// item list as the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Copies parsed values to the same index positions, leaving any slots beyond the parsed
        /// count at their earlier values.
        /// </summary>
        private void DefaultValuesProcessor(List<Common.HexRGBVItem> defaultValuesTuples)
        {
            for (int i = 0; i < defaultValuesTuples.Count; i++)
            {
                this.DefaultRegisterValues[i] = defaultValuesTuples[i];
            }
        }
    }

    /// <summary>
    /// Ties a route to one or more register bit ranges.
    /// </summary>
    class RegisterAttachItem
    {
        private List<RegisterRangeItem> m_RangeItems;
        private string m_route;

        public RegisterAttachItem(string route, params RegisterRangeItem[] ranges)
        {
            m_route = route;
            // Goes through the lazy RangeItems getter so the list exists before the ranges are
            // added.
            this.RangeItems.AddRange(ranges);
        }

        public string Route { get { return m_route; } }

        public List<RegisterRangeItem> RangeItems
        {
            get
            {
                if (m_RangeItems == null) m_RangeItems = new List<RegisterRangeItem>();
                return m_RangeItems;
            }
        }

        /// <summary>
        /// Expects "route:ranges", where ranges are separated by '-' and each holds
        /// "type,index,bitMin,bitMax" between '[' and ']'; e.g. "R1:[A,3,0,7]-[A,4,0,3]" gives
        /// route "R1" with two ranges.
        /// </summary>
        public static bool TryParseBuffer(string buffer, out RegisterAttachItem attachItem)
        {
            attachItem = null;
            var tempItems = buffer.Split(':');
            // Any text that does not split into exactly two parts on ':' is reported through
            // MessageCenter and gives false with attachItem null.
            if (tempItems.Length != 2)
            {
                MessageCenter.PushMessageByType("无效的寄存器关联项字符串", EMessageClass.Error);
                return false;
            }
            attachItem = new RegisterAttachItem(tempItems[0]);
            // The query is lazy, so the number parsing runs inside AddRange; a range with bad
            // numbers or fewer than four fields throws there instead of returning false.
            var ranges = from item in tempItems[1].Split('-')
                         let bitsItemBuffers = Common.StringUtils.GetContentBetweenBracketsBuffer(item, '[', ']').Split(',')
                         let rangeItem = new RegisterRangeItem(bitsItemBuffers[0],
                             int.Parse(bitsItemBuffers[1]), byte.Parse(bitsItemBuffers[2]), byte.Parse(bitsItemBuffers[3]))
                         select rangeItem;
            attachItem.RangeItems.AddRange(ranges);
            return true;
        }

    }

    /// <summary>
    /// A route's key and its list of converter function pairs.
    /// </summary>
    sealed class RegisterConverter
    {
        public RegisterConverter(Common.PropertyFieldKey propertyFieldKey,
            List<Tuple<Func<object, object>, Func<object, object>>> convFunctionTuples)
        {
            this.PropertyFieldKey = propertyFieldKey;
            this.ConvFunctionTuples = convFunctionTuples;
        }

        public Common.PropertyFieldKey PropertyFieldKey { get; private set; }

        public List<Tuple<Func<object, object>, Func<object, object>>> ConvFunctionTuples { get; private set; }
    }

    /// <summary>
    /// One register of a given type and index, with a bit range built from bitMin and bitMax.
    /// </summary>
    class RegisterRangeItem : IEquatable<RegisterRangeItem>
    {
        public RegisterRangeItem(string registerType, int regIndex, byte bitMin, byte bitMax)
        {
            this.RegisterType = registerType;
            this.RegisterIndex = regIndex;
            this.BitRange = new Common.CustomRange(bitMin, bitMax);
        }

        public string RegisterType { get; private set; }

        public int RegisterIndex { get; private set; }

        public Common.CustomRange BitRange { get; private set; }

        /// <summary>
        /// Equality looks only at type and index, so two items on the same register with different
        /// bit ranges are equal.
        /// </summary>
        public bool Equals(RegisterRangeItem other)
        {
            return RegisterType.Equals(other.RegisterType)
                && RegisterIndex.Equals(other.RegisterIndex);
        }

        public override string ToString()
        {
            return string.Format("RegIndex:{0} BitRange:{1}", RegisterIndex, BitRange);
        }
    }

    /// <summary>
    /// Adds a value to a register range.
    /// </summary>
    class RegisterRangeValueItem : RegisterRangeItem
    {
        /// <summary>
        /// Without an explicit value, Value starts as a boxed int 0.
        /// </summary>
        public RegisterRangeValueItem(string registerType, int regIndex, byte bitMin, byte bitMax)
            : this(registerType, regIndex, bitMin, bitMax, 0)
        {
        }

        public RegisterRangeValueItem(string registerType, int regIndex, byte bitMin, byte bitMax, object val)
            : base(registerType, regIndex, bitMin, bitMax)
        {
            this.Value = val;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// One chip's UI layout: shared parameters plus a list of containers, both created in the
    /// constructor and never replaced.
    /// </summary>
    class UIConfigData
    {
        private readonly UIConfigParams m_ConfigParams;
        private readonly List<UIContainer> m_Containers;

        public UIConfigData()
        {
            m_ConfigParams = new UIConfigParams();
            m_Containers = new List<UIContainer>();
        }

        public UIConfigParams ConfigParams { get { return m_ConfigParams; } }

        public List<UIContainer> UIContainers { get { return m_Containers; } }
    }

    class UIConfigParams
    {
        public UIConfigParams()
        {
            this.DefaultParams = new UIConfigParamsDefault();
        }

        public UIConfigParamsDefault DefaultParams { get; private set; }

        public UIConfigReference UIReference { get; set; }

        public string LanguageReaderName { get; set; }
    }

    /// <summary>
    /// A struct, so a UIConfigReference read from UIConfigParams is a copy; setting ReferenceName
    /// on that copy does not change the stored value.
    /// </summary>
    internal struct UIConfigReference
    {
        public string ReferenceName { get; set; }
    }

    /// <summary>
    /// Holds layout settings for a group of elements together with its element and command lists,
    /// which are created empty in the constructor.
    /// </summary>
    sealed class UIContainer
    {
        public UIContainer()
        {
            this.Elements = new List<UIElement>();
            this.Commands = new List<UICommandDataItem>();
        }

        public string Name { get; set; }

        public ELayoutType LayoutType { get; set; }

        public float OriginX { get; set; }

        public float OriginY { get; set; }

        public int ItemsNumLine { get; set; }

        public float LayoutGapX { get; set; }

        public float LayoutGapY { get; set; }

        public float GridWidth { get; set; }

        public float GridHeight { get; set; }

        public List<UIElement> Elements { get; private set; }

        public List<UICommandDataItem> Commands { get; private set; }
    }


    /// <summary>
    /// The lists are created in the constructor and have private setters, so they are never null
    /// and callers add to them instead of replacing them.
    /// </summary>
    public sealed class UIElement
    {
        public UIElement()
        {
            this.Commands = new List<string>();
            this.CustomValues = new List<Common.ConfigValue>();
            this.Elements = new List<UIElement>();
        }

        public string Name { get; set; }

        public string ElementType { get; set; }


        public List<Common.ConfigValue> CustomValues { get; private set; }

        public List<string> Commands { get; private set; }


        public string RouteBinding { get; set; }

        /// <summary>
        /// Position, size, anchors, padding and dock have internal setters, so code outside this
        /// assembly can only read them.
        /// </summary>
        public float X { get; internal set; }

        public float Y { get; internal set; }

        public float Width { get; internal set; }

        public float Height { get; internal set; }

        public EAnchors Anchors { get; internal set; }

        public Common.UIElementPadding Padding { get; internal set; }

        public EDockStyle Dock { get; internal set; }

        /// <summary>
        /// Child elements, so elements form a tree under each container.
        /// </summary>
        public List<UIElement> Elements { get; private set; }
    }

}
