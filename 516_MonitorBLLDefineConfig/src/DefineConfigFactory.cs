using Monitor.BLL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using static Monitor.BLL.Common.AlarmConfig;
using static Monitor.BLL.Common.MonitorReadTypeConfig;

namespace Monitor.BLL.DefineConfig
{
    /// <summary>
    /// 默认配置工厂: the configs a screen gets while none is stored. Every readable monitor item
    /// (one that MonitorRuleFactory gives a rule for) is read, and alarms on the items that carry
    /// default rules, at those rules' levels. Monitoring of a screen stays off until its real-time
    /// UI config turns it on; mail, Nova Care, smart brightness, strategies and spot checks are off.
    /// </summary>
    public static class DefineConfigFactory
    {
        /// <summary>Default refresh period in seconds (PLACEHOLDER: the value the test database holds).</summary>
        public const int DefineRefreshPeriod = 30;

        /// <summary>Default number of retries of a failed read (PLACEHOLDER, as the test database).</summary>
        public const int DefineErrorReadCount = 1;

        /// <summary>
        /// 用户待机监控默认配置: a read every DefineRefreshPeriod seconds.
        /// </summary>
        public static SystemMonitorPeriodConfig GetDefinePeriodConfig()
        {
            return new SystemMonitorPeriodConfig()
            {
                PeriodType = MonitorPeriodType.SecCycle,
                RefreshPeriod = DefineRefreshPeriod,
                ErrorReadCount = DefineErrorReadCount,
                CycleConfigs = new List<CycleConfig>()
            };
        }

        /// <summary>
        /// 屏体默认读取配置: reads the items that GetDefineReadType enables.
        /// </summary>
        public static ScreenMonitorReaderConfig GetDefineMonitorReaderConfig(ScreenAddress address)
        {
            return new ScreenMonitorReaderConfig(address)
            {
                IsMonitorEnable = false,
                IsValid = true,
                ReadTypes = GetReadableTypes().ToList()
            };
        }

        /// <summary>
        /// 默认读取类型配置: every readable item, enabled, without extended parameters.
        /// </summary>
        public static MonitorReadTypeConfig GetDefineReadType(ScreenAddress address)
        {
            return new MonitorReadTypeConfig(address)
            {
                ConfigTable = GetReadableTypes().Select(t => new ParameterConfig()
                {
                    ReadType = t,
                    ReadEnable = true,
                    ParameterModel = ParameterConfigMode.NoneExtendedMode,
                    ReservedConfigValue = new List<int>(),
                    AdvanceExtendedConfigs = new List<ParameterAdvanceExtended>()
                }).ToList()
            };
        }

        /// <summary>
        /// 默认报警配置: one enabled parameter per item with default rules, its rules by level.
        /// </summary>
        public static AlarmConfig GetDefineAlarmConfig(ScreenAddress address)
        {
            var parameters = new List<AlarmParameter>();
            foreach (var type in GetReadableTypes())
            {
                var rules = MonitorRuleFactory.GetDefineRules(type);
                if (rules == null || rules.Count == 0)
                {
                    continue;
                }
                parameters.Add(new AlarmParameter()
                {
                    AlarmEnable = true,
                    ReadType = type,
                    ThresholdTable = rules.ToDictionary(kv => kv.Key, kv => new RuleThresholdParameter() { Rules = kv.Value })
                });
            }
            return new AlarmConfig(address)
            {
                AlarmEnable = true,
                AlarmParameters = parameters
            };
        }

        /// <summary>
        /// 默认策略配置: no strategy.
        /// </summary>
        public static StrategyConfig GetDefaultStrategyConfig(ScreenAddress address)
        {
            return new StrategyConfig()
            {
                Key = SystemConfigToken.GetStrategyConfigToken(address.SN),
                Address = address,
                StrategyTables = new List<Strategy>(),
                Time = DateTime.Now
            };
        }

        /// <summary>
        /// 默认智能亮度配置: smart brightness off, no brightness steps.
        /// </summary>
        public static SmartBrightConfig GetDefaultSmartBrightConfig(ScreenAddress address)
        {
            return new SmartBrightConfig()
            {
                Key = SystemConfigToken.GetSmartBrightConfigKey(address.SN),
                Address = address,
                SmartBrightFeatures = new SmartBrightFeatures() { IsSmartEnable = false },
                AutoBrightFeatures = new AutoBrightFeatures(),
                OneSmartBrightConfigs = new List<OneSmartBrightConfig>(),
                Time = DateTime.Now
            };
        }

        /// <summary>
        /// 默认 Nova Care 配置: off.
        /// </summary>
        public static NovaICareConfig GetNovaICareConfig()
        {
            return new NovaICareConfig()
            {
                Key = SystemConfigToken.NovaICareConfigToken,
                EnableICare = false,
                Time = DateTime.Now
            };
        }

        /// <summary>
        /// 默认邮件配置: no notification, no servers, no receivers.
        /// </summary>
        public static EmailConfig GetDefineEmailConfig()
        {
            return new EmailConfig()
            {
                EnableNotify = false,
                SmtpServers = new List<SmtpServerConfig>(),
                Pop3Servers = new List<Pop3ServerConfig>(),
                NovaCareEmarlServers = new List<NovaCareEmailConfig>(),
                Receivers = new List<ReceiverAddress>(),
                Time = DateTime.Now
            };
        }

        /// <summary>
        /// 默认抽查配置: no spot check time.
        /// </summary>
        public static SpotCheckConfig GetDefaultSpotCheakConfig(ScreenAddress address)
        {
            return new SpotCheckConfig()
            {
                Key = SystemConfigToken.GetSpotCheakConfigKey(address.SN),
                Screen = address,
                CycleConfigs = new List<CycleConfig>(),
                Time = DateTime.Now
            };
        }

        /// <summary>
        /// The monitor items that have a reading class (a rule), each once.
        /// </summary>
        private static IEnumerable<SystemMonitorType> GetReadableTypes()
        {
            return Enum.GetValues(typeof(SystemMonitorType)).Cast<SystemMonitorType>().Distinct()
                .Where(t => MonitorRuleFactory.CreateMonitorRule(t) != null);
        }
    }
}
