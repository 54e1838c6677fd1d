/*
 * Runs per-screen strategies against incoming screen monitoring data. After RegisterMonitor, each
 * ScreenMonitor message is matched to its screen's StrategyConfig, taken from a dictionary cache
 * or, on a miss, from the strategy config provider. Each strategy's rules are checked against the
 * monitoring readings pooled by monitor type, and the actions of each strategy that passes are
 * executed. The provider's change event clears and refills the cache, and because that handler and
 * message handling touch the same dictionary, both go through lockobj. OnStartDoStrategy and
 * OnOverDoStrategy bracket the handling of every non-null message, whether or not a config is
 * found.
 */
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;
using Monitor.Rule;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Monitor.BLL.Service.Strategy
{
    public class StrategyEngine : IDisposable
    {

        private IStategyConfigProvider _provider;

        private ILogService _log;

        /// <summary>
        /// Caches configs per screen address; it is filled from change events or from provider
        /// lookups on a cache miss.
        /// </summary>
        private Dictionary<ScreenAddress, StrategyConfig> _configs = new Dictionary<ScreenAddress, StrategyConfig>();

        private object lockobj = new object();

        /// <summary>
        /// Needs the LogFactory in IoC and a provider registered as "StrategyConfig"; subscribes to
        /// its change event, which Dispose detaches.
        /// </summary>
        public StrategyEngine()
        {
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("Strategy");
            _provider = Config.SystemConfigProviderService.Service.GetProvider("StrategyConfig") as IStategyConfigProvider;

            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;

        }

       

        /// <summary>
        /// Replaces the whole cache with the new list. Dictionary.Add throws if two configs share
        /// an address, so the list must hold one config per address.
        /// </summary>
        private void _provider_OnScreenMonitorConfigChanged(object sender, StrategyConfigChangeEventArgs e)
        {
            //清理并初始化

            lock (lockobj)
            {
                _configs.Clear();

                if (e.Conifgs != null && e.Conifgs.Count > 0)
                {
                    foreach (var item in e.Conifgs)
                    {
                        _configs.Add(item.Address, item);
                    }
                }
            }
           

        }

        /// <summary>
        /// 注册监听报文
        /// </summary>
        public void RegisterMonitor()
        {
            MessageNotifyService.Service.RegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }

        public void UnRegisterMonitor()
        {
            MessageNotifyService.Service.UnRegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
        }



        /// <summary>
        /// Raises the start event, resolves the config, runs the strategies, then raises the over
        /// event; a screen without a config still raises both events.
        /// </summary>
        private void ReceiveScreenMonitor(ScreenMonitorDataMessage msg)
        {
            if (msg != null)
            {
                _log.LogMethodDebug("策略数据: ",msg);

                NotifyStartDoStrategy(msg.Monitor.Screen);

                StrategyConfig config = null;

                // Read under the lock because the config-changed handler may be clearing the
                // dictionary; a miss falls back to asking the provider.
                StrategyConfig cached = null;
                bool found;
                lock (lockobj)
                {
                    found = _configs.TryGetValue(msg.Monitor.Screen, out cached);
                }
                if (found)
                {

                    config = cached;
                }
                else
                {
                    // On a miss the provider list is scanned by address, and the first match is
                    // used.
                    var cfgs = _provider.GetConfigs();
                    if (cfgs!=null && cfgs.Count>0)
                    {
                        if (cfgs.Any(a => a.Address == msg.Monitor.Screen))
                        {
                            config = cfgs.Where(a => a.Address == msg.Monitor.Screen).FirstOrDefault();

                            if (config != null)
                            {
                                lock (lockobj)
                                {
                                    // Checked again under the lock because a change event may have
                                    // refilled the cache since the first lookup.
                                    if (!_configs.ContainsKey(msg.Monitor.Screen))
                                    {
                                        _configs.Add(msg.Monitor.Screen, config);
                                    }
                                }
                               
                            }

                        }
                    }
                }

                if (config!=null)
                {
                    DoStrategy(msg.Monitor, config);
                }

                NotifyOverDoStrategy(msg.Monitor.Screen);
            }
        }

        /// <summary>
        /// 执行單個策略
        /// </summary>
        private void DoStrategy(ScreenMonitorData data, StrategyConfig config)
        {
           
            // Every strategy in the table is judged independently, so several strategies can fire
            // for the same message.
            var table = config.StrategyTables;

            if (table!=null && table.Count>0)
            {

                foreach (var strgy in config.StrategyTables)
                {
                    //判断策略符合情况
                    bool bejudge = JudeStrategyRules(strgy.Rules, data);
                    if (bejudge)
                    {
                        //执行策略
                        ActionStrategy(data.Screen, strgy);
                    }
                }

            }

        }

        /// <summary>
        /// 执行策略
        /// </summary>
        private bool ActionStrategy(ScreenAddress address, Common.Strategy strgy)
        {
            _log.LogMethodDebug("执行策略  ", address,strgy);

            // Combined with &=, which does not short-circuit, so every action runs even after one
            // fails; results of true, false and true give false.
            bool result = true;

            foreach (var item in strgy.Action)
            {
                var executable = StrategyActionExecute.CreateActionExecute(
                    new StrategyActionConfig()
                {
                    Address = address,
                    DoAction = item
                });
                result &= executable.DoAction();
            }
            _log.LogReturnDebug(result);

            return result;
        }

        /// <summary>
        /// 判断策略
        /// </summary>
        private bool JudeStrategyRules(List<StrategyRule> rules, ScreenMonitorData data)
        {
            //打包
            Dictionary<SystemMonitorType, List<MonitorItem>> dicMonitorItems = new Dictionary<SystemMonitorType, List<MonitorItem>>();

            // Pools readings by monitor type across all senders and scan boards. Sender and scan
            // board tables add one item per entry, while smart model tables add a whole list, so a
            // rule sees the readings of every board together.
            foreach (var sender in data.SenderMointors)
            {
                foreach (var item in sender.SenderMonitorTables)
                {
                    if (dicMonitorItems.ContainsKey(item.Key))
                    {
                        dicMonitorItems[item.Key].Add(item.Value);
                    }
                    else
                    {
                        dicMonitorItems.Add(item.Key, new List<MonitorItem> { item.Value });
                    }
                }
            }

            foreach (var screenbd in data.ScanBDMonitors)
            {

                foreach (var item in screenbd.ScanBDMonitorTables)
                {
                    if (dicMonitorItems.ContainsKey(item.Key))
                    {
                        dicMonitorItems[item.Key].Add(item.Value);
                    }
                    else
                    {
                        dicMonitorItems.Add(item.Key, new List<MonitorItem> { item.Value });
                    }
                }

                foreach (var item in screenbd.SmartModelMonitorTables)
                {
                    if (dicMonitorItems.ContainsKey(item.Key))
                    {
                        dicMonitorItems[item.Key].AddRange(item.Value);
                    }
                    else
                    {
                        var list = new List<MonitorItem>();
                        list.AddRange(item.Value);
                        dicMonitorItems.Add(item.Key, list);
                    }
                }
            }

            // Becomes false only just before an early return, so the final result depends only on
            // the flag below.
            bool bejudged = true;

            // Set once any rule finds readings of its monitor type; it separates "all applicable
            // rules passed" from "no rule applied".
            bool bejuged = false;

            foreach (var rule in rules)
            {
                

                // A rule whose monitor type has no readings is skipped rather than failing. With
                // rules for types A and B and only A present, the result is A's verdict; with
                // neither present, or with an empty rule list, the result is false.
                if (dicMonitorItems.ContainsKey(rule.MonitorType))
                {
                    bejuged = true;

                    var items = dicMonitorItems[rule.MonitorType];

                    bejudged = JudeMonitorRuleOR(items, rule.Rules, rule.RuleType);

                    if (!bejudged)
                    {
                        return false;
                    }
                }
            }
            // True only if at least one rule applied and all applied rules passed.
            return bejuged;
        }

        /// <summary>
        /// 按and 的方式比较规则
        /// </summary>
        private bool JudeMonitorRuleAnd(List<MonitorItem> items, List<Monitor.Rule.Rule> rules)
        {
            bool bejudged = true;
            foreach (var monitor in items)
            {
                bejudged = MonitorItemExpansion.MonitorItemVerifyRule(monitor, rules);
                if (!bejudged)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns the pooled readings into one aggregate value, chosen by the rule type, and
        /// verifies the rules against it. A rule type not listed in the switch leaves the result
        /// false.
        /// </summary>
        private bool JudeMonitorRuleOR(List<MonitorItem> items, List<Monitor.Rule.Rule> rules,StrategyRuleType srtype)
        {
            _log.LogMethodDebug(items, rules, srtype);

            SimpleRuleEngine engine = new SimpleRuleEngine();

            bool bejudged = false;

            switch (srtype)
            {
                // Each item is cast to ScanBDTemperature, and readings whose IsValid is false are
                // dropped before averaging.
                case StrategyRuleType.TemperatureAveValue:
                    {
                        var datas = new TemperatureAveValue();

                        List<float> values = new List<float>();

                        foreach (var item in items)
                        {
                            var temper = item as ScanBDTemperature;
                            if (temper.Value.IsValid)
                            {
                                values.Add(temper.Value.Value);
                            }
                        }
                        // Average over the valid readings only, e.g. 40, 42 and 44 give 42. If no
                        // reading is valid the rule is not met.
                        if (values.Count > 0)
                        {
                            datas.AveValue = values.Average();
                            bejudged = engine.VerifyRule(datas, rules);
                        }
                    }
                    break;
                case StrategyRuleType.TemperatureMaxValue:
                    {
                        var datas = new TemperatureMaxValue();

                        List<float> values = new List<float>();

                        foreach (var item in items)
                        {
                            var temper = item as ScanBDTemperature;
                            if (temper.Value.IsValid)
                            {
                                values.Add(temper.Value.Value);
                            }
                        }
                        // Same empty-list rule as the average: the rule is not met when no
                        // temperature reading is valid.
                        if (values.Count > 0)
                        {
                            datas.MaxValue = values.Max();
                            bejudged = engine.VerifyRule(datas, rules);
                        }
                    }
                    break;
                // Counts the items in alarm; three items with two alarming give AlarmCount 2.
                // Unlike the temperature cases, the rules are verified even when the count is
                // zero.
                case StrategyRuleType.SmokeAlarmValue:
                    {
                        var datas = new SmokeAlarmValue();

                        int smokeAlChann = 0;

                        foreach (var item in items)
                        {
                            var state = item as SmokeState;
                            if (state.IsAlarm)
                            {
                                smokeAlChann += 1;
                            }
                        }
                        datas.AlarmCount = smokeAlChann;

                        bejudged = engine.VerifyRule(datas, rules);
                    }
                    break;
                case StrategyRuleType.BackPowerValue:
                    {
                        var datas = new BackPowerValue();

                        int errorCount = 0;
                        foreach (var item in items)
                        {
                            var state = item as ScanBDBackPowerState;
                            
                            // Counts OffLine entries across all items; one item with two OffLine
                            // states and another with one give a count of 3.
                            errorCount += state.PowerStates.Where(a =>a == DeviceWorkStateType.OffLine).Count();
                        }

                        datas.BackPowerErrorCount = errorCount;

                        bejudged = engine.VerifyRule(datas, rules);
                    }
                    break;
            }

            _log.LogReturnDebug(bejudged);

            return bejudged;
        }

        /// <summary>
        /// 策略执行开始
        /// </summary>
        public event EventHandler<OnStartDoStrategyEventArgs> OnStartDoStrategy;

        /// <summary>
        /// 策略执行结束
        /// </summary>
        public event EventHandler<OnOverDoStrategyEventArgs> OnOverDoStrategy;


        /// <summary>
        /// Raised on the thread that delivered the message, before any config lookup.
        /// </summary>
        private void NotifyStartDoStrategy(ScreenAddress address)
        {
            if (OnStartDoStrategy != null)
            {
                OnStartDoStrategy(this, 
                    new OnStartDoStrategyEventArgs()
                {
                     Address = address
                });
            }
        }

        /// <summary>
        /// Raised after all matching strategies have run, or right away when no config was found.
        /// </summary>
        private void NotifyOverDoStrategy(ScreenAddress address)
        {
            if (OnOverDoStrategy != null)
            {
                OnOverDoStrategy(this,
                    new OnOverDoStrategyEventArgs()
                {
                    Address = address
                });
            }
        }

        /// <summary>
        /// Only stops the provider's change event from reaching this engine; the cache and the
        /// message registration are left as they are.
        /// </summary>
        public void Dispose()
        {
            _provider.OnScreenMonitorConfigChanged -= _provider_OnScreenMonitorConfigChanged;
        }
    }

    public class OnStartDoStrategyEventArgs : EventArgs
    {
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address { get; set; }
    }

    public class OnOverDoStrategyEventArgs : EventArgs
    {
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address { get; set; }
    }

}
