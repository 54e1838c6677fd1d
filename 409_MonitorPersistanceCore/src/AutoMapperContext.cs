using AutoMapper;
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.DB.Shared.Models;
using Monitor.HWAccesser.Common;
using Monitor.Persistance.Shared;
using System.Collections.Generic;
using System.Linq;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.Persistance.Core
{
    /// <summary>
    /// The one mapper between the stored rows (Monitor.DB.Shared) and the business objects: same
    /// names map as they are, enums as their numbers or names as the column's type holds them, and
    /// object columns go through the JSON and text helpers of the *Extension classes.
    /// </summary>
    public static class AutoMapperContext
    {
        public static IMapper Current { get; } = new MapperConfiguration(Configure).CreateMapper();

        private static void Configure(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<T_KeyValue, KeyValueDTO>();
            cfg.CreateMap<KeyValueDTO, T_KeyValue>();

            cfg.CreateMap<T_AlarmConfig, AlarmConfig>();
            cfg.CreateMap<AlarmConfig, T_AlarmConfig>();
            cfg.CreateMap<T_AlarmParameter, AlarmParameter>()
                .ForMember(d => d.ThresholdTable, o => o.MapFrom(s => ((Dictionary<AlarmLevel, RuleThresholdParameter>)null).FromStr(s.ThresholdTableSerilize)));
            cfg.CreateMap<AlarmParameter, T_AlarmParameter>()
                .ForMember(d => d.ThresholdTableSerilize, o => o.MapFrom(s => s.ThresholdTable.Serialize()));

            cfg.CreateMap<T_ScreenInfo, SystemScreenInfo>()
                .ForMember(d => d.Address, o => o.MapFrom(s => s.ToAddress()));
            cfg.CreateMap<SystemScreenInfo, T_ScreenInfo>()
                .ForMember(d => d.SN, o => o.MapFrom(s => s.Address.SN))
                .ForMember(d => d.Guid, o => o.MapFrom(s => s.Address.ScreenGuid))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.Address.Name))
                .ForMember(d => d.Com, o => o.MapFrom(s => s.Address.Com))
                .ForMember(d => d.FirstSenderSN, o => o.MapFrom(s => s.Address.FirstSenderSN))
                .ForMember(d => d.ScreenIndex, o => o.MapFrom(s => s.Address.ScreenIndex));
            cfg.CreateMap<T_ScreenTopology, SystemScreenTopology>()
                .ForMember(d => d.Com, o => o.MapFrom(s => s.COM));
            cfg.CreateMap<SystemScreenTopology, T_ScreenTopology>()
                .ForMember(d => d.COM, o => o.MapFrom(s => s.Com));

            cfg.CreateMap<T_ScreenMonitorConfig, ScreenMonitorReaderConfig>()
                .ForMember(d => d.ReadTypes, o => o.MapFrom(s => s.ReadTypes == null ? null : s.GetSystemMonitorTypes().ToList()));
            cfg.CreateMap<ScreenMonitorReaderConfig, T_ScreenMonitorConfig>()
                .ForMember(d => d.ReadTypes, o => o.MapFrom(s => s.ReadTypes == null ? null : s.GetSystemMonitorTypeStr()));

            cfg.CreateMap<T_MonitorPeriodConfig, SystemMonitorPeriodConfig>()
                .ForMember(d => d.CycleConfigs, o => o.MapFrom(s => ((List<CycleConfig>)null).Deserialize(s.CycleConfigs)));
            cfg.CreateMap<SystemMonitorPeriodConfig, T_MonitorPeriodConfig>()
                .ForMember(d => d.CycleConfigs, o => o.MapFrom(s => s.CycleConfigs.Serialize()));

            cfg.CreateMap<T_ParameterConfig, MonitorReadTypeConfig.ParameterConfig>()
                .ForMember(d => d.ReservedConfigValue, o => o.MapFrom(s => ((List<int>)null).FromStr(s.ReservedConfigValueStr)))
                .ForMember(d => d.AdvanceExtendedConfigs, o => o.MapFrom(s => ((List<MonitorReadTypeConfig.ParameterAdvanceExtended>)null).Deserialize(s.AdvanceExtendedConfigsSerializeStr)));
            cfg.CreateMap<MonitorReadTypeConfig.ParameterConfig, T_ParameterConfig>()
                .ForMember(d => d.ReservedConfigValueStr, o => o.MapFrom(s => s.ReservedConfigValue == null ? null : s.ReservedConfigValue.ToStr()))
                .ForMember(d => d.AdvanceExtendedConfigsSerializeStr, o => o.MapFrom(s => s.AdvanceExtendedConfigs.Serialize()));

            cfg.CreateMap<T_SmartBrightConfig, SmartBrightConfig>()
                .ForMember(d => d.SmartBrightFeatures, o => o.MapFrom(s => ((SmartBrightFeatures)null).Deserialize(s.SmartBrightFeaturesStr)))
                .ForMember(d => d.AutoBrightFeatures, o => o.MapFrom(s => ((AutoBrightFeatures)null).Deserialize(s.AutoBrightFeaturesStr)))
                .ForMember(d => d.OneSmartBrightConfigs, o => o.MapFrom(s => ((List<OneSmartBrightConfig>)null).Deserialize(s.OneSmartBrightConfigsStr)));
            cfg.CreateMap<SmartBrightConfig, T_SmartBrightConfig>()
                .ForMember(d => d.SmartBrightFeaturesStr, o => o.MapFrom(s => s.SmartBrightFeatures.Serialize()))
                .ForMember(d => d.AutoBrightFeaturesStr, o => o.MapFrom(s => s.AutoBrightFeatures.Serialize()))
                .ForMember(d => d.OneSmartBrightConfigsStr, o => o.MapFrom(s => s.OneSmartBrightConfigs.Serialize()));

            cfg.CreateMap<T_Strategy, Strategy>()
                .ForMember(d => d.Rules, o => o.MapFrom(s => ((List<StrategyRule>)null).Deserialize(s.RulesStr)))
                .ForMember(d => d.Action, o => o.MapFrom(s => ((List<StrategyAction>)null).Deserialize(s.ActionStr)));
            cfg.CreateMap<Strategy, T_Strategy>()
                .ForMember(d => d.RulesStr, o => o.MapFrom(s => s.Rules.Serialize()))
                .ForMember(d => d.ActionStr, o => o.MapFrom(s => s.Action.Serialize()));

            cfg.CreateMap<T_ScreenSenderMonitor, ScreenSenderMonitor>()
                .ForMember(d => d.Address, o => o.MapFrom(s => new SenderAddress(s.SenderCom, s.SenderIndex)))
                .ForMember(d => d.SenderMonitorTables, o => o.MapFrom(s => ((Dictionary<SystemMonitorType, MonitorItem>)null).Deserialize(s.SenderMonitorTablesStr)));
            cfg.CreateMap<ScreenSenderMonitor, T_ScreenSenderMonitor>()
                .ForMember(d => d.SenderCom, o => o.MapFrom(s => s.Address.Com))
                .ForMember(d => d.SenderIndex, o => o.MapFrom(s => s.Address.SenderIndex))
                .ForMember(d => d.SenderMonitorTablesStr, o => o.MapFrom(s => s.SenderMonitorTables.Serialize()));
            cfg.CreateMap<T_ScreenScanBDMonitor, ScreenScanBDMonitor>()
                .ForMember(d => d.Address, o => o.MapFrom(s => ((ScanBDReadAddressInfo)null).Deserialize(s.AddressStr)))
                .ForMember(d => d.ScanBDMonitorTables, o => o.MapFrom(s => ((Dictionary<SystemMonitorType, MonitorItem>)null).Deserialize(s.ScanBDMonitorTablesStr)))
                .ForMember(d => d.SmartModelMonitorTables, o => o.MapFrom(s => ((Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>)null).Deserialize(s.SmartModelMonitorTablesStr)));
            cfg.CreateMap<ScreenScanBDMonitor, T_ScreenScanBDMonitor>()
                .ForMember(d => d.AddressStr, o => o.MapFrom(s => s.Address.Serialize()))
                .ForMember(d => d.ScanBDMonitorTablesStr, o => o.MapFrom(s => s.ScanBDMonitorTables.Serialize()))
                .ForMember(d => d.SmartModelMonitorTablesStr, o => o.MapFrom(s => s.SmartModelMonitorTables.Serialize()));

            cfg.CreateMap<T_UIRealTimeConfig, SystemUIRealTimeConfig>()
                .ForMember(d => d.RelationSharp, o => o.MapFrom(s => ((ScreenRelationSharp)null).Deserialize(s.RelationSharp)))
                .ForMember(d => d.ShowAlarmLevels, o => o.MapFrom(s => s.GetSystemMonitorTypes().ToList()));
            cfg.CreateMap<SystemUIRealTimeConfig, T_UIRealTimeConfig>()
                .ForMember(d => d.RelationSharp, o => o.MapFrom(s => s.RelationSharp.Serialize()))
                .ForMember(d => d.ShowAlarmLevels, o => o.MapFrom(s => s.ShowAlarmLevels == null ? null : s.GetSystemMonitorTypeStr()));

            cfg.CreateMap<T_SpotCheckConfig, SpotCheckConfig>()
                .ForMember(d => d.CycleConfigs, o => o.MapFrom(s => ((List<CycleConfig>)null).Deserialize(s.CycleConfigs)));
            cfg.CreateMap<SpotCheckConfig, T_SpotCheckConfig>()
                .ForMember(d => d.CycleConfigs, o => o.MapFrom(s => s.CycleConfigs.Serialize()));
        }
    }
}
