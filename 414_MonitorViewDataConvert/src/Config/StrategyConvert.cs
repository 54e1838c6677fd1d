/*
 * Converts a screen address's stored strategy configuration into a list of MonitorOperation view
 * objects, and converts such lists back. GetStrategyInfo reads the config through
 * SystemConfigService and maps each strategy's first rule group and its brightness and power
 * actions onto one MonitorOperation. The SetStrategyInfo overloads go the other way:
 * GetStrategyConfig builds a fresh StrategyConfig per address, which is then saved. The delete
 * methods forward to the same service. Each public call resolves the service from the Ioc
 * container, and the class holds no state of its own.
 */
using Monitor.BLL.Service.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using Monitor.Rule;
using Monitor.View.Mode.Configure;

namespace Monitor.View.DataConvert.Config
{
    /// <summary>
    /// 第一步策略数据源转换
    /// </summary>
    public class StrategyConvert
    {
        /// <summary>
        /// 获取配置服务
        /// </summary>
        /// <returns></returns>
        private SystemConfigService GetManagerService()
        {
            // Resolved on every call and not kept in a field, so each public method uses whatever
            // instance the container returns at that moment.
            return Monitor.Ioc.Ioc.Get<SystemConfigService>();
        }
        /// <summary>
        /// 获取对应的策略信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<MonitorOperation> GetStrategyInfo(ScreenAddress address)
        {
            var strategyConfig = GetManagerService().GetStrategyConfig(address);
            // Returns null, not an empty list, when there is no config or no strategies. Callers
            // still get an empty list when every strategy below is skipped, so both cases must be
            // handled.
            if (strategyConfig==null ||strategyConfig.StrategyTables == null || strategyConfig.StrategyTables.Count <=0)
            {
                return null;
            }
            List<MonitorOperation> mlist = new List<MonitorOperation>();
            var strategys = strategyConfig.StrategyTables;
            foreach (Strategy strategy in strategys)
            {
                // Strategies lacking any rule or any action are skipped silently, so the result
                // can be shorter than StrategyTables.
                if (strategy.Rules == null || strategy.Rules.Count <1 || strategy.Action == null || strategy.Action.Count < 1)
                {
                    continue;
                }
                    MonitorOperation monitor = new MonitorOperation();
                    // Only the first rule group is read; any further groups in strategy.Rules are
                    // ignored on this path.
                    monitor.monitorStrategyType = strategy.Rules[0].RuleType;
                    // GreaterThanEqual is read as the upper (max) threshold and LessThanEqual as
                    // the lower (min); if several rules match, Find returns the first.
                    // Convert.ToInt32 throws if the stored Value cannot be turned into an int.
                    if (strategy.Rules[0].Rules.Find(c => c.Operator == Operator.GreaterThanEqual) != null)
                    {
                        monitor.maxRuleEnable = true;
                        monitor.maxRuleCount = Convert.ToInt32(strategy.Rules[0].Rules.Find(c => c.Operator == Operator.GreaterThanEqual).Value);
                    }
                    if (strategy.Rules[0].Rules.Find(c => c.Operator == Operator.LessThanEqual) != null)
                    {
                        monitor.minRuleEnable = true;
                        monitor.minRuleCount = Convert.ToInt32(strategy.Rules[0].Rules.Find(c => c.Operator == Operator.LessThanEqual).Value);
                    }
                    // A later action of the same type overwrites an earlier one: the last
                    // brightness value wins, and a second Power action replaces the
                    // FunPowerInfoList built from the first.
                    foreach (var action in strategy.Action)
                    {
                        if (action.ActionType == StrategyActionType.AdjustBrightness)
                        {
                            monitor.BrightEnable = true;
                            // Only Parameters[0] is read, and it is expected to be an
                            // AdjustBrightnessParameter; the as cast yields null for any other
                            // type.
                            AdjustBrightnessParameter adjustParame = action.Parameters[0] as AdjustBrightnessParameter;
                            monitor.ScreenBrightPercent = adjustParame.BrightneeValue;
                        }
                        else if (action.ActionType == StrategyActionType.Power)
                        {
                            monitor.FunPowerInfoList = new List<FunPowerInfo>();
                            PowerManagerParameter pm = action.Parameters[0] as PowerManagerParameter;
                            foreach (var item in pm.PowerItems)
                            {
                                FunPowerInfo funPowerInfo = new FunPowerInfo();
                                funPowerInfo.Loction = item.Loction;
                                funPowerInfo.PowerIndex = item.PowerIndex;
                                funPowerInfo.FunPowerState = item.OperatorType;
                                // The display name joins Com, SenderIndex, PortIndex,
                                // FunctionIndex and PowerIndex with hyphens. For example, Com 1,
                                // sender 0, port 1, function 2 and power index 5 give "1-0-1-2-5".
                                funPowerInfo.FunPowerName = item.Loction.Com
                                    + "-" + item.Loction.SenderIndex +
                                    "-" + item.Loction.PortIndex + "-" + item.Loction.FunctionIndex + "-" + item.PowerIndex;
                                monitor.FunPowerInfoList.Add(funPowerInfo);
                            }
                            // Set after the loop, so PowerEnable is true even when PowerItems is
                            // empty.
                            monitor.PowerEnable = true;

                        }
                    }
                    mlist.Add(monitor);
            }
            return mlist;
        }
        /// <summary>
        /// 保存对应的策略信息
        /// </summary>
        /// <param name="monitorOperationInfo"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool SetStrategyInfo(List<MonitorOperation> monitorOperationInfo, ScreenAddress address)
        {
            // Null or empty input returns false without touching the service, so an empty list
            // cannot clear a stored config; DeleteStrategyInfo does that.
            if (monitorOperationInfo == null || monitorOperationInfo.Count < 1)
            {
                return false;
            }
            // The config is rebuilt entirely from the view list with the current time, not merged
            // with what is already stored for the address.
            StrategyConfig deConfig = GetStrategyConfig(monitorOperationInfo, address);
            return GetManagerService().SaveStrategyConfig(deConfig);
        }
        public bool SetStrategyInfo(List<MonitorOperation> monitorOperationInfo, List<ScreenAddress> addressList)
        {
            if (monitorOperationInfo == null || monitorOperationInfo.Count < 1)
            {
                return false;
            }
            // Each address gets its own StrategyConfig built from the same operations, and all of
            // them go to the service in one SaveStrategyConfigs call whose result is returned as
            // is. An empty addressList still reaches the service, as an empty list.
            List<StrategyConfig> strategyConfigs = new List<StrategyConfig>();
            foreach (var address in addressList)
            {
                StrategyConfig deConfig = GetStrategyConfig(monitorOperationInfo, address);
                strategyConfigs.Add(deConfig);
            }
            return GetManagerService().SaveStrategyConfigs(strategyConfigs);
        }
        /// <summary>
        /// 获取策略数据源
        /// </summary>
        /// <param name="monitorOperationInfo"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        private StrategyConfig GetStrategyConfig(List<MonitorOperation> monitorOperationInfo, ScreenAddress address)
        {
            StrategyConfig strategyConfig = new StrategyConfig();
            strategyConfig.Address = address;
            strategyConfig.Time = DateTime.Now;
            strategyConfig.StrategyTables = new List<Strategy>();

            foreach (var item in monitorOperationInfo)
            {
                var strategy = new Monitor.BLL.Common.Strategy();
                // Both temperature rule types map to Brigntness; see ConvertStrategyType.
                strategy.StrategyType = ConvertStrategyType(item.monitorStrategyType);
                strategy.Rules = new List<StrategyRule>();

                // Starts from the template rule group that CreateStrategyRule returns for the rule
                // type. Thresholds are written only into rules the template already contains, so a
                // disabled bound, or one missing from the template, keeps the template's value.
                var strategyRuleBase = StrategyRule.CreateStrategyRule(item.monitorStrategyType);
                if (item.maxRuleEnable)
                {
                    var rule = strategyRuleBase.Rules.Find(c => c.Operator == Monitor.Rule.Operator.GreaterThanEqual);
                    if (rule != null)
                    {
                        rule.Value = item.maxRuleCount;
                    }
                }
                if (item.minRuleEnable)
                {
                    var rule = strategyRuleBase.Rules.Find(c => c.Operator == Monitor.Rule.Operator.LessThanEqual);
                    if (rule != null)
                    {
                        rule.Value = item.minRuleCount;
                    }
                }
                strategy.Rules.Add(strategyRuleBase);
                strategy.Action = new List<StrategyAction>();

                // Written as a single parameter with Operator.Equal, which matches GetStrategyInfo
                // reading the value back from Parameters[0].
                if (item.BrightEnable)
                {
                    StrategyAction action = new StrategyAction();
                    action.ActionType = StrategyActionType.AdjustBrightness;
                    action.Parameters = new List<Monitor.BLL.Common.StrategyActionParameter>();
                    AdjustBrightnessParameter adjustParame = new AdjustBrightnessParameter();
                    adjustParame.BrightneeValue = item.ScreenBrightPercent;
                    adjustParame.Op = Operator.Equal;
                    action.Parameters.Add(adjustParame);
                    strategy.Action.Add(action);
                }
                if (item.PowerEnable)
                {
                    StrategyAction action = new StrategyAction();
                    action.ActionType = StrategyActionType.Power;
                    action.Parameters = new List<Monitor.BLL.Common.StrategyActionParameter>();
                    PowerManagerParameter powerManagerParameter = new PowerManagerParameter();
                    powerManagerParameter.PowerItems = new List<PowerManagerItem>();
                    // FunPowerName is not stored; GetStrategyInfo recomputes it from Loction and
                    // PowerIndex on the next read.
                    foreach (var funPowerInfos in item.FunPowerInfoList)
                    {
                        PowerManagerItem items = new PowerManagerItem();
                        items.Loction = funPowerInfos.Loction;
                        items.PowerIndex = funPowerInfos.PowerIndex;
                        items.OperatorType = funPowerInfos.FunPowerState;
                        powerManagerParameter.PowerItems.Add(items);
                    }
                    action.Parameters.Add(powerManagerParameter);
                    strategy.Action.Add(action);
                }
                // The strategy is added even when neither action is enabled. On read-back,
                // GetStrategyInfo skips it because its Action list is empty, so such an entry does
                // not round-trip.
                strategyConfig.StrategyTables.Add(strategy);
            }
            return strategyConfig;
        }
        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool DeleteStrategyInfo(Monitor.BLL.Common.ScreenAddress address)
        {
            return GetManagerService().DeleteStrategyConfig(address);
        }
        public bool DeleteStrategyInfo(List<ScreenAddress> addressList)
        {
            // Every address is attempted even after a failure. The result is true only if all
            // deletes succeed, and it is true for an empty list.
            bool isTrue = true;
            foreach (var item in addressList)
            {
                if (!GetManagerService().DeleteStrategyConfig(item))
                {
                    isTrue = false;
                }
            }
            return isTrue;
        }
        /// <summary>
        /// 转换对应的策略类型
        /// </summary>
        /// <param name="monitorStrategyType"></param>
        /// <returns></returns>
        private StrategyType ConvertStrategyType(StrategyRuleType monitorStrategyType)
        {
            // Brigntness is also the fallback for any rule type not listed. For example,
            // TimingRule gives TimingSwitch, TimersRule gives TimersSwitch, and both temperature
            // rules give Brigntness.
            var type = StrategyType.Brigntness;
            switch (monitorStrategyType)
            {
                case StrategyRuleType.RcvTemperatureRule:
                    type = StrategyType.Brigntness;
                    break;
                case StrategyRuleType.LedTemperatureRule:
                    type = StrategyType.Brigntness;
                    break;
                case StrategyRuleType.TimingRule:
                    type = StrategyType.TimingSwitch;
                    break;
                case StrategyRuleType.TimersRule:
                    type = StrategyType.TimersSwitch;
                    break;

            }
            return type;
        }
    }
}
