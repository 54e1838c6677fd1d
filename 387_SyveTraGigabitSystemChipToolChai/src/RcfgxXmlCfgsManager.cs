/*
 * Builds and looks up parse rules for chip configuration files, keyed by chip Id.
 * InitOldChipExtendPropXmlRules registers one rule for each listed chip by reflecting over that
 * chip's extended-property type. The rule collects public property names, the properties of its
 * "RedProperty" field, optional point-detection properties, and per-chip maps from Define.
 * GetRcfgxXmlCfg resolves a chip through ChipDomainChipGroups, so members of one group share the
 * rule registered under the group Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 芯片配置文件占位符与各个具体配置文件的对应关系 </summary>
    internal static class RcfgxXmlCfgsManager
    {
        /// <summary>
        /// Filled only through RegistRcfgxCfg, with one rule per registered chip Id.
        /// </summary>
        private static readonly Dictionary<int, RcfgxXmlCfg> _Rcfgxs = new Dictionary<int, RcfgxXmlCfg>();

        /// <summary> 从配置过的规则中匹配到正确的解析规则 </summary>
        /// <param name="chipId"> 匹配芯片Id信息 </param>
        /// <param name="rcfgxXmlCfg"> 搜索到的实例 </param>
        /// <returns> 搜索&匹配规则是否成功 </returns>
        public static bool GetRcfgxXmlCfg(int chipId, out RcfgxXmlCfg rcfgxXmlCfg)
        {
            // The out value is null whenever false is returned.
            rcfgxXmlCfg = null;
            // Example: a query for Chip_ICN2065 looks up the Chip_ICND2055 key, so only a rule
            // registered under that Id is found.
            var actId = ChipDomainChipGroups.GetActualId(chipId);
            if (!_Rcfgxs.ContainsKey(actId))
            {
                return false;
            }
            rcfgxXmlCfg = _Rcfgxs[actId];
            return true;
        }

        /// <summary> 根据真实芯片注册配置 </summary>
        public static void RegistRcfgxCfgByChip(int chipId)
        {
            // With no extended property for the Id, an error is logged and nothing is registered.
            ChipBaseExtendPropey oldChipProperty = ChipDataMaker.GetOriginChipExtendProperty(chipId);
            if (oldChipProperty == null)
            {
                ChipLog.LogError($"未能寻找到Id为[{chipId}]的老旧芯片，无法进行接收卡配置文件适配注册。");
                return;
            }
            Type chipType = oldChipProperty.GetType();
            // Property lists are lazy queries. They are evaluated inside the callback, which
            // RegistRcfgxCfg runs immediately.
            var props = chipType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.IsSimpleProperty());

            // The chip property type must declare a public instance field named "RedProperty": its
            // type is read on the next line without a null check.
            var redFieldInfo = chipType.GetField("RedProperty", BindingFlags.Public | BindingFlags.Instance);
            var rgbvProps = redFieldInfo.FieldType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.IsSimpleProperty());

            // "PointDetectParameter" is optional. Without it, pdpProps is null and the matching
            // list stays empty.
            var pdpFieldInfo = chipType.GetProperty("PointDetectParameter");
            var pdpProps = pdpFieldInfo?.PropertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            #region Add XmlRule

            RegistRcfgxCfg(chipId, (cfg) =>
            {
                cfg.Name = chipType.Name;
                cfg.Id = chipId;
                cfg.ParseRegistersStrategy = EParseRegistersStrategy.Array;
                cfg.ParseRGBVPropertyStrategy = EParseRGBVPropertyStrategy.RGBV;
                cfg.AttachProperties.AddRange(props.Select(x => x.Name));
                cfg.AttachPropertiesRGBV.AddRange(rgbvProps.Select(x => x.Name));
                if (pdpProps != null)
                {
                    cfg.AttachPointDetectParameterProperties.AddRange(pdpProps.Select(x => x.Name));
                }
                cfg.ChipPropertyType = chipType;
                // Applies extra rules from Define only when that map has an entry for this chip
                // Id.
                if (Define.SerializePropertyConvs.ContainsKey(cfg.Id))
                {
                    var tups = Define.SerializePropertyConvs[cfg.Id];
                    foreach (var tup in tups)
                    {
                        cfg.SpecialPropertySerializeNameMap.Add(tup.Item1, tup.Item2);
                        // The reverse map keeps the first property name seen for each serialized
                        // name, so a repeated serialized name does not throw here.
                        if (!cfg.SpecialPropertyDeserializeNameMap.ContainsKey(tup.Item2))
                        {
                            cfg.SpecialPropertyDeserializeNameMap.Add(tup.Item2, tup.Item1);
                        }
                    }
                }
                if (Define.BooleanRouteListMap.ContainsKey(cfg.Id))
                {
                    cfg.BooleanRouteList.AddRange(Define.BooleanRouteListMap[cfg.Id]);
                }
                if (Define.IgnoreSerializePropertyMap.ContainsKey(cfg.Id))
                {
                    cfg.NeedIgnoreRouteList.AddRange(Define.IgnoreSerializePropertyMap[cfg.Id]);
                }
            });

            #endregion
        }

        /// <summary>
        /// Each Id in the list is registered once per call. Calling this twice, or listing an Id
        /// twice, reaches a duplicate key in RegistRcfgxCfg.
        /// </summary>
        internal static void InitOldChipExtendPropXmlRules()
        {
            foreach (var chipId in Define.NeedAdaptOldChipList)
            {
                RegistRcfgxCfgByChip(chipId);
            }
        }

        /// <summary>
        /// Creates the rule, lets the callback fill it, then stores it.
        /// </summary>
        private static void RegistRcfgxCfg(int chipId, Action<RcfgxXmlCfg> action)
        {
            RcfgxXmlCfg rcfg = new RcfgxXmlCfg();
            action?.Invoke(rcfg);
            // Dictionary.Add throws ArgumentException when the chip Id is already registered.
            _Rcfgxs.Add(chipId, rcfg);
        }
    }
}
