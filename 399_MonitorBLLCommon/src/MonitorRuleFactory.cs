/*
 * Builds rules for a monitor type from the reading class mapped to it and the
 * RulePropertyAttribute marks on that class's properties. Both public methods rebuild the type map
 * and pick the first public property carrying at least one such mark. They return null when the
 * type is unmapped or when no property is marked. CreateMonitorRule returns a bare rule named
 * after that property, and GetDefineRules collects the default rules from its marks, grouped by
 * alarm level.
 */
using Monitor.Rule;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace Monitor.BLL.Common {
    public class MonitorRuleFactory {
        /// <summary>
        /// Only the first marked property counts; GetProperties does not promise any order, so a
        /// class with several marked properties should not rely on which one is chosen.
        /// </summary>
        public static Rule.Rule CreateMonitorRule(SystemMonitorType type) {
            var classMap = GetSystemMonitorMap();
            if (classMap.ContainsKey(type)) {
                var classtype = classMap[type];
                var propertyArray = classtype.GetProperties();
                foreach (var item in propertyArray) {
                    var custom = item.GetCustomAttributes(typeof(RulePropertyAttribute), false);
                    if (custom != null && custom.Length > 0) {
                        return new Rule.Rule(item.Name);
                    }
                    else {
                        continue;
                    }
                }
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取默认规则
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Dictionary<AlarmConfig.AlarmLevel, List<Rule.Rule>> GetDefineRules(SystemMonitorType type) {

            // Example: a property marked twice, once for Warning and once for Error, with
            // IsUsedDedineRule set on both, gives {Warning: [rule], Error: [rule]}; two marks at
            // the same level give that level a list of two. Marks without IsUsedDedineRule are
            // skipped, so a marked property can yield an empty dictionary rather than null.
            var classMap = GetSystemMonitorMap();
            if (classMap.ContainsKey(type)) {
                var classtype = classMap[type];
                var propertyArray = classtype.GetProperties();
                foreach (var item in propertyArray) {
                    var custom = item.GetCustomAttributes(typeof(RulePropertyAttribute), false);
                    if (custom != null && custom.Length > 0) {
                        Dictionary<AlarmConfig.AlarmLevel, List<Rule.Rule>> defineRule = new Dictionary<AlarmConfig.AlarmLevel, List<Rule.Rule>>();
                        List<Rule.Rule> rules = new List<Rule.Rule>();
                        foreach (var c in custom) {
                            // The type filter given to GetCustomAttributes means every element is
                            // a RulePropertyAttribute, so this cast yields an instance.
                            RulePropertyAttribute attr = c as RulePropertyAttribute;
                            if (attr.IsUsedDedineRule) {
                                if (!defineRule.ContainsKey(attr.Level)) {
                                    defineRule.Add(attr.Level, new List<Rule.Rule>());
                                }
                                if (defineRule[attr.Level] == null) {
                                    defineRule[attr.Level] = new List<Rule.Rule>();
                                }
                                // Each rule takes the property name, the operator, the default
                                // value, the custom verify name and the rules operator from the
                                // same attribute instance.
                                defineRule[attr.Level].Add(new Rule.Rule(item.Name, attr.OP, attr.DefineValue, attr.CustomVerifyName, attr.RulesOperator));
                            }
                        }
                        // Returns inside the loop, so properties after the first marked one are
                        // never read.
                        return defineRule;
                    }
                    else {
                        continue;
                    }
                }
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds a new dictionary on each call, so every lookup pays for 31 Add calls; the keys
        /// must stay distinct because Add throws on a duplicate. MonitorExCardVoltage has no entry,
        /// so both factory methods return null for it.
        /// </summary>
        private static Dictionary<SystemMonitorType, System.Type> GetSystemMonitorMap() {
            Dictionary<SystemMonitorType, System.Type> dic = new Dictionary<SystemMonitorType, Type>();
            dic.Add(SystemMonitorType.SenderDVIState, typeof(DVIStateValue));
            dic.Add(SystemMonitorType.SenderWorkStatus, typeof(SenderWorkState));
            dic.Add(SystemMonitorType.SenderVoltage, typeof(SenderVoltage));
            dic.Add(SystemMonitorType.SenderTemperature, typeof(SenderTemperature));
            dic.Add(SystemMonitorType.SenderPortLinkState, typeof(SenderPortLink));
            dic.Add(SystemMonitorType.SenderPortReduState, typeof(SenderReduState));
            dic.Add(SystemMonitorType.SenderHardwareVersion, typeof(SenderVersion));
            dic.Add(SystemMonitorType.ScanBDWorkStatus, typeof(ScanBDWorkState));
            dic.Add(SystemMonitorType.ScanBDVoltage, typeof(ScamBDWorkVoltage));
            dic.Add(SystemMonitorType.ScanBDTemperature, typeof(ScanBDTemperature));
            dic.Add(SystemMonitorType.ScanBDHumidity, typeof(ScanBDDumidity));
            dic.Add(SystemMonitorType.Brightness, typeof(ScanBDBrightness));
            dic.Add(SystemMonitorType.ScanBDSubWorkState, typeof(ScanBDSubWorkState));
            dic.Add(SystemMonitorType.ScanBDBackPower, typeof(ScanBDBackPowerState));
            dic.Add(SystemMonitorType.ScanBDVersion, typeof(ScanBDFirmwareVersion));
            dic.Add(SystemMonitorType.DoorStatus, typeof(DoorStatus));
            dic.Add(SystemMonitorType.FanSpeed, typeof(FanSpeedStatus));
            dic.Add(SystemMonitorType.Smoke, typeof(SmokeState));

            dic.Add(SystemMonitorType.MonitorExCardFlatCableStatus, typeof(MonitorExCardFlatCableState));
            dic.Add(SystemMonitorType.MonitorExCardWorkStatus, typeof(MonitorExCardWorkStatus));
            dic.Add(SystemMonitorType.MonitorHubWorkStatus, typeof(MonitorHUBWorkStatus));
            dic.Add(SystemMonitorType.MonitorExCardTemperature, typeof(MonitorExCardTemperature));
            dic.Add(SystemMonitorType.MonitorExCardHumidity, typeof(MonitorExCardHumidity));
            dic.Add(SystemMonitorType.MonitorExCardMonitorVoltage, typeof(MonitorExCardMonitorVoltage));

            dic.Add(SystemMonitorType.SmartModelWorkState, typeof(SmartModelWorkStatus));

            dic.Add(SystemMonitorType.SmartModelVoltage, typeof(SmartModelVoltage));
            dic.Add(SystemMonitorType.SmartModelWorkTime, typeof(SmartModelWorkTime));
            dic.Add(SystemMonitorType.SmartModelTemperature, typeof(SmartModelTemperature));
            dic.Add(SystemMonitorType.SmartModelFlatCableStatus, typeof(SmartModelFlatCableStatus));
            dic.Add(SystemMonitorType.EnvironmentBrightness, typeof(EnvironmentBrightness));

            dic.Add(SystemMonitorType.ComputeStatus, typeof(ComputeState));
            return dic;
        }
    }
}
