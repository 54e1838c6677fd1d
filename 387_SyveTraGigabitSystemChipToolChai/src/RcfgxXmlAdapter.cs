/*
 * Rebuilds the children of a ChipProperty XML node for an rcfgx file from a per-chip config looked
 * up by chip id. ConstructChipPropertyNode first removes the node's element children, then sets
 * its first attribute to the config name and appends RGBV register and property nodes, flat
 * extend-property nodes and point-detect parameters, in that order. Property values are read from
 * MLCore, either for the selected chip or by chip id for a non-active chip, depending on
 * MLCore.IsChipSelected. Ignored routes and built-in receiving-card routes are answered before any
 * MLCore route lookup.
 */
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// ML模块Rcfgx文件xml节点构造，内部转换
    /// </summary>
    public static class RcfgxXmlAdapter
    {
        /// <summary>
        /// 构造配置文件中点 ChipProperty 属性节点
        /// </summary>
        /// <remarks>构造rcfgx文件时添加点检参数</remarks>
        /// <param name="node"><see cref="ChipProperty"/>节点对象</param>
        /// <param name="chipId">当前芯片唯一编码</param>
        /// <returns>成功?</returns>
        internal static bool ConstructChipPropertyNode(XmlNode node,int chipId)
        {
            // 1.清空已有页面子属性节点
            // 去除所有元素子节点
            Func<XmlNodeList, List<XmlNode>> selectOnlyElementList = nodes =>
            {
                // Keeps only XmlElement children, so text, whitespace and comment nodes under the
                // property node are not removed.
                var resultList = new List<XmlNode>();
                foreach (var t in nodes)
                {
                    if (t is XmlElement)
                    {
                        resultList.Add((XmlNode)t);
                    }
                }

                return resultList;
            };
            // The elements are copied into a separate list first, so the removals do not happen
            // while the live ChildNodes list is being enumerated.
            var propertyAttachNodes = selectOnlyElementList(node.ChildNodes);
            propertyAttachNodes.ForEach(n =>
            {
                node.RemoveChild(n);
            });

            // 2.按需序列化添加所需属性节点子项
            if (RcfgxXmlCfgsManager.GetRcfgxXmlCfg(chipId, out var cfg))
            {
                // The node must already carry at least one attribute; the first one is overwritten
                // with the config name, whatever that attribute is called.
                node.Attributes[0].Value = cfg.Name;

                // 2.1. 构造单帧数据RGBV相关性节点属性
                if (!SerializeRGBVNodes(node, cfg))
                {
                    ChipLog.LogError($"接收卡芯片RGBV属性节点构造时发生了异常 芯片id：{chipId}");
                    // Returning here leaves the node already emptied and possibly partly filled
                    // with RGBV nodes.
                    return false;
                }

                // 2.2. 构造属性扩展节点方式默认元素
                if (!SerializeSimpleNodes(node, cfg))
                {
                    ChipLog.LogError($"接收卡芯片常规属性节点构造时发生了异常 芯片id：{chipId}");
                    return false;
                }

                // 2.3. 构造点检参数节点属性
                if (!SerializePointDetectNode(node, cfg))
                {
                    // A point-detect failure is only logged, and the method still returns true
                    // below.
                    ChipLog.LogError($"接收卡芯片点检参数属性节点构造时发生了异常 可能是芯片不支持点检参数或点检参数异常 芯片id：{chipId}");
                    // 存在一些机型不提供读取点检参数接口,构造错误也不会打断主流程或者反馈报错到用户
                }

                // Reached only when both the RGBV nodes and the flat nodes were built.
                return true;
            }

            // With no config for chipId, the node stays emptied but is neither renamed nor
            // refilled.
            return false;
        }

        /// <summary>
        /// 构造有关RGBV相关性节点属性
        /// V是复用红色修改，可能不存在
        /// </summary>
        /// <param name="node"><see cref="ChipProperty"/>属性</param>
        /// <param name="cfg">生成配置</param>
        /// <returns>成功?</returns>
        private static bool SerializeRGBVNodes(XmlNode node, RcfgxXmlCfg cfg)
        {
            var xmlDocument = node.OwnerDocument;
            // 先获取当前各RGBV寄存器数据
            var regBufferList = MLCore.IsChipSelected
                                ? MLCore.GetCurrentRegistersBuffers()
                                : MLCore.GetNotActiveChipRegistersBuffers(cfg.Id);

            // 初始颜色头末尾为1，存Red;2存Green;3存Blue;4存V(Red帧数据)
            string[] endNames = { "Red", "Green", "Blue", "VRed" };
            // Suffixes appended to each RGBV property name to form its route, indexed like
            // endNames.
            string[] endNameRGB = { "R", "G", "B", "V" };
            switch (cfg.ParseRGBVPropertyStrategy)
            {
                case EParseRGBVPropertyStrategy.RGBV:
                    // Reads regBufferList[0] to [3], so the buffer list must hold at least four
                    // buffers, in the order Red, Green, Blue, V.
                    for (var i = 0; i < 4; i++)
                    {
                        var subNodeRGBVSerItem = node.AddNode($"{endNames[i]}Property");
                        var subNodeRegValue = subNodeRGBVSerItem.AddNode("RegValue");
                        var regBuffer = regBufferList[i];
                        // Example: for item "Gain" at i=3 the node is VRedProperty, but its route
                        // is built as params_extendproperty/GainR, the same as for Red.
                        var reIndex = i;
                        // V项(reIndex=3)属性同红色,使用i=0属性后缀
                        if (reIndex == 3)
                        {
                            reIndex = 0;
                        }
                        // Each register word becomes one unsignedShort child, in buffer order.
                        foreach (var shortValue in regBuffer)
                        {
                            subNodeRegValue.AddNode("unsignedShort", shortValue.ToString());
                        }

                        foreach (var item in cfg.AttachPropertiesRGBV)
                        {
                            // 检查此属性是否将值作静态映射
                            var isEnumRoute = Define.EnumTypeMap.ContainsKey(item);
                            var route = "params_extendproperty/" + item + endNameRGB[reIndex];
                            // A route listed in SpecialPropertySerializeNameMap is replaced before
                            // lookup, so both the fixed-value check and the MLCore read use the
                            // mapped route.
                            route = cfg.SpecialPropertySerializeNameMap.ContainsKey(route)
                                        ? cfg.SpecialPropertySerializeNameMap[route]
                                        : route;
                            // The enum type is looked up by the bare item name, so every colour
                            // suffix of one item shares the same enum mapping.
                            var enumType = isEnumRoute ? Define.EnumTypeMap[item] : null;

                            subNodeRGBVSerItem.AddNode(item,
                                                       MLCore.IsChipSelected
                                                           ? GetXmlNodeValueInnerText(cfg, isEnumRoute, route,
                                                                                      enumType)
                                                           : GetXmlNodeValueInnerText(cfg, cfg.Id, isEnumRoute, route,
                                                                                      enumType));
                        }
                    }

                    break;
                // No RGBV nodes are added, yet the method still reports success.
                case EParseRGBVPropertyStrategy.Undefined:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Routes answered from MLCore.MLScanBoardProperty instead of a route lookup; each delegate
        /// yields 0 when that property is null.
        /// </summary>
        private static readonly Dictionary<string, Func<object>> RecvcardParamsMap = new()
                                                                                     {
                                                                                         {
                                                                                             "params_extendproperty/RefNumPerVs",
                                                                                             () => MLCore
                                                                                                   .MLScanBoardProperty
                                                                                                   ?.RefNumPerVs ?? 0
                                                                                         },
                                                                                         {
                                                                                             "params_extendproperty/SubField",
                                                                                             () => MLCore
                                                                                                 .MLScanBoardProperty
                                                                                                 ?.SubFields??0
                                                                                         }
                                                                                     };
        /// <summary>
        /// 构造内部规定的平铺属性扩展节点
        /// </summary>
        /// <param name="node"><see cref="ChipProperty"/>属性</param>
        /// <param name="cfg">生成配置</param>
        /// <returns>成功?</returns>
        private static bool SerializeSimpleNodes(XmlNode node, RcfgxXmlCfg cfg)
        {
            // Flat properties go directly under the node, with no colour suffix and no
            // SpecialPropertySerializeNameMap remapping.
            foreach (var item in cfg.AttachProperties)
            {
                // 检查此属性是否将值作静态映射
                var isEnumRoute = Define.EnumTypeMap.ContainsKey(item);
                var route = "params_extendproperty/" + item;
                var enumType = isEnumRoute ? Define.EnumTypeMap[item] : null;
                node.AddNode(item,
                             MLCore.IsChipSelected
                                 ? GetXmlNodeValueInnerText(cfg, isEnumRoute, route, enumType)
                                 : GetXmlNodeValueInnerText(cfg, cfg.Id, isEnumRoute, route, enumType));
            }

            return true;
        }

        /// <summary>
        /// 构造点检参数属性节点
        /// </summary>
        /// <remarks>点检参数：重发检测使用参数</remarks>
        /// <param name="node"><see cref="ChipProperty"/>属性</param>
        /// <param name="cfg">生成配置</param>
        /// <returns>成功?</returns>
        private static bool SerializePointDetectNode(XmlNode node, RcfgxXmlCfg cfg)
        {
            // A chip without point-detect support adds nothing and returns false, which the caller
            // only logs.
            if (ChipDomainHWCore.DataSP.IsChipSupportPointDetect(cfg.Id))
            {
                // This node is added before the type check below, so if the extend property is not
                // a ChipDomainChipProperty an empty PointDetectParameter element remains and false
                // is returned.
                var pointParam = node.AddNode("PointDetectParameter");
                var chipProperty = ChipDataMaker.GetExtendProperty((ChipType)cfg.Id);
                if (chipProperty is ChipDomainChipProperty cProperty && ChipDomainHWCore.DataSP.IsChipSupportPointDetect(cfg.Id))
                {
                    PointDetectParameter pointDetectParameter = cProperty.PointDetectParameter;
                    pointParam.AddNode("DetectType", pointDetectParameter.DetectType.ToString());
                    // Booleans are lower-cased to give "true" or "false" instead of .NET's "True"
                    // or "False".
                    pointParam.AddNode("IsUseThreshold", pointDetectParameter.IsUseThreshold.ToString().ToLower());
                    pointParam.AddNode("Threshold", pointDetectParameter.Threshold.ToString());
                    pointParam.AddNode("ThresholdGradeCount", pointDetectParameter.ThresholdGradeCount.ToString());
                    pointParam.AddNode("IsNeedConfigRegister", pointDetectParameter.IsNeedConfigRegister.ToString().ToLower());
                    pointParam.AddNode("ConfigGroupType", pointDetectParameter.ConfigGroupType.ToString());
                    pointParam.AddNode("TheTallyMode", pointDetectParameter.TheTallyMode.ToString());
                    pointParam.AddNode("DetectTypeValue", pointDetectParameter.DetectTypeValue.ToString());
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Overload for a non-active chip, reading the route by chipId; fixed values from
        /// GetFixedXmlNodeValueInnerText take precedence over any MLCore read.
        /// </summary>
        private static string GetXmlNodeValueInnerText(RcfgxXmlCfg cfg, int chipId, bool isEnum, string route,
                                                       Type enumType)
        {
            if (GetFixedXmlNodeValueInnerText(cfg, route, out var value))
                return value;

            // 动态路由
            var invokeValue = isEnum
                              ? Enum.Parse(enumType,
                                           MLCore.GetNotActiveRouteValueAnonymous(chipId, route).ToString())
                              : MLCore.GetNotActiveRouteValueAnonymous(chipId, route);
            // Example: a raw numeric value 2 on an enum route is parsed with Enum.Parse(enumType,
            // "2") and written as the member name with value 2; on a boolean route a nonzero
            // number becomes "true" and 0 becomes "false".
            return cfg.BooleanRouteList.Contains(route)
                       ? Convert.ToBoolean(invokeValue).ToString().ToLower()
                       : invokeValue.ToString();
        }

        /// <summary>
        /// Overload for the selected chip; identical to the chip-id version except that it reads
        /// through GetCurrentRouteValueAnonymous.
        /// </summary>
        private static string GetXmlNodeValueInnerText(RcfgxXmlCfg cfg, bool isEnum, string route, Type enumType)
        {
            if (GetFixedXmlNodeValueInnerText(cfg, route, out var value))
                return value;

            // 动态路由
            var invokeValue = isEnum
                                  ? Enum.Parse(enumType, MLCore.GetCurrentRouteValueAnonymous(route).ToString())
                                  : MLCore.GetCurrentRouteValueAnonymous(route);
            // A route is treated as boolean only if it is listed in cfg.BooleanRouteList; anything
            // else uses the value's own ToString.
            return cfg.BooleanRouteList.Contains(route)
                       ? Convert.ToBoolean(invokeValue).ToString().ToLower()
                       : invokeValue.ToString();
        }
        /// <summary>
        /// 序列化路由值字符形式固定值报文内容
        /// </summary>
        /// <param name="cfg">生成配置</param>
        /// <param name="route">路由标识</param>
        /// <param name="innerText">值报文</param>
        /// <returns>固定?</returns>
        private static bool GetFixedXmlNodeValueInnerText(RcfgxXmlCfg cfg, string route, out string innerText)
        {
            // Ignored routes are still written as nodes, with the text "0".
            innerText = "0";
            // 忽略
            if (cfg.NeedIgnoreRouteList.Contains(route)) return true;
            
            // 内建接收卡属性
            if (RecvcardParamsMap.ContainsKey(route))
            {
                // The delegate is invoked on every call, so the text reflects the current
                // MLScanBoardProperty, and a null result is written as "0".
                innerText = RecvcardParamsMap[route].Invoke()?.ToString()??"0";
                return true;
            }
            // False tells the caller to fall through to the dynamic MLCore route lookup.
            return false;
        }
    }
}
