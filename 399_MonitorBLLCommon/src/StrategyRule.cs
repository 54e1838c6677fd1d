/*
 * Describes a strategy trigger as a monitor type, a rule type and a list of Rule.Rule comparisons,
 * and builds default triggers. CreateStrategyRule maps each of four rule types to its monitor type
 * and to rules naming a property of the matching value class: AveValue of TemperatureAveValue,
 * MaxValue of TemperatureMaxValue, AlarmCount of SmokeAlarmValue or BackPowerErrorCount of
 * BackPowerValue. The default rules set only PropertyName and Operator. Both enums serialize to
 * JSON as names through StringEnumConverter.
 */
using Monitor.Rule;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略规则
    /// </summary>
    public class StrategyRule:ICloneable
    {
        /// <summary>
        /// 监控类型
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public SystemMonitorType MonitorType { get; set; }

        /// <summary>
        /// 策略规则类型
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public StrategyRuleType RuleType { get; set; }

        /// <summary>
        /// 订阅的规则信息
        /// </summary>
        public List<Rule.Rule> Rules { get; set; }

        /// <summary>
        /// 更据规则类型创建默认的规则
        /// </summary>
        /// <param name="ruletype"></param>
        /// <returns></returns>
        public static StrategyRule CreateStrategyRule(StrategyRuleType ruletype)
        {
            // Aliases such as TemperatureAveValue or AverageTemperatureName share these four
            // values and land in the same cases; every other value, e.g. TimingRule or And,
            // returns null, so callers must check the result.
            switch (ruletype)
            {
                case StrategyRuleType.TemperatureAve:
                    // Temperature types get two rules on the same property, one GreaterThanOrEqual
                    // and one LessThanOrEqual, giving a lower and an upper comparison; each call
                    // builds new objects, so callers may change them freely.
                    var rTA = new StrategyRule()
                    {
                        MonitorType= SystemMonitorType.ScanBDTemperature,
                        RuleType= StrategyRuleType.TemperatureAve,
                        Rules=new List<Rule.Rule>() 
                        {
                            new Rule.Rule()
                            {
                                PropertyName="AveValue",
                                Operator=Rule.Operator.GreaterThanOrEqual
                            },
                            new Rule.Rule()
                            {
                                PropertyName="AveValue",
                                Operator=Rule.Operator.LessThanOrEqual
                            }
                        }
                    };
                    return rTA;
                case StrategyRuleType.TemperatureMax:
                    var rTM = new StrategyRule()
                    {
                        MonitorType = SystemMonitorType.ScanBDTemperature,
                        RuleType = StrategyRuleType.TemperatureMax,
                        Rules = new List<Rule.Rule>() 
                        {
                            new Rule.Rule()
                            {
                                PropertyName="MaxValue",
                                Operator=Rule.Operator.GreaterThanOrEqual
                            },
                            new Rule.Rule()
                            {
                                PropertyName="MaxValue",
                                Operator=Rule.Operator.LessThanOrEqual
                            }
                        }
                    };
                    return rTM;
                case StrategyRuleType.Smoke:
                    // Count-based types get a single GreaterThanOrEqual rule on the count, with no
                    // upper comparison.
                    var rSO = new StrategyRule()
                    {
                        MonitorType = SystemMonitorType.Smoke,
                        RuleType = StrategyRuleType.Smoke,
                        Rules = new List<Rule.Rule>() 
                        {
                            new Rule.Rule()
                            {
                                PropertyName="AlarmCount",
                                Operator=Rule.Operator.GreaterThanOrEqual
                            }
                        }
                    };
                    return rSO;
                case StrategyRuleType.BackPower:
                    var rBK = new StrategyRule()
                    {
                        MonitorType = SystemMonitorType.ScanBDBackPower,
                        RuleType = StrategyRuleType.BackPower,
                        Rules = new List<Rule.Rule>() 
                        {
                            new Rule.Rule()
                            {
                                PropertyName="BackPowerErrorCount",
                                Operator=Rule.Operator.GreaterThanOrEqual
                            }
                        }
                    };
                    return rBK;
                default:
                    return null;
            }
        }

        public object Clone()
        {
            var result = new StrategyRule();
            result.MonitorType = this.MonitorType;
            result.RuleType = this.RuleType;
            // Clone always returns a non-null Rules list, empty when the source has none, and
            // calls Clone on each Rule rather than sharing the instances.
            result.Rules = new List<Rule.Rule>();
            if (this.Rules != null&&this.Rules.Count>0)
            {
                foreach (var item in this.Rules)
                {
                    result.Rules.Add((Rule.Rule)item.Clone());
                }
            }
            return result;
        }
    }
}
