using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.DB.Sqlite;
using Monitor.HWAccesser.Common;
using Monitor.Persistance.Core;
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;
using Xunit;
using AlarmLevel = Monitor.BLL.Common.AlarmConfig.AlarmLevel;
using Rule = Monitor.Rule.Rule;

namespace Tests.MonitorPersistanceCore
{
    public class PersistanceContextTests : IDisposable
    {
        /// <summary>The program's SQLite context on one temporary file.</summary>
        private class TempDbContext : DBContextBase
        {
            [ThreadStatic] private static string _path;

            public static DBContextBase Open(string path)
            {
                _path = path;
                return new TempDbContext();
            }

            public override IDBAccesser<TModel> GetAccesser<TModel>()
            {
                return new SQLiteDBAccesser<TModel>(_path);
            }
        }

        private interface IUnknownRepository : IRepository
        {
        }

        private readonly string _dbPath = Path.Combine(Path.GetTempPath(), "hmon_persist_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly ScreenAddress _screen = new ScreenAddress("SENDER01", 1) { Name = "Hall", Com = "COM3" };

        public void Dispose()
        {
            File.Delete(_dbPath);
        }

        private T Repository<T>() where T : IRepository
        {
            T repository = new PersistanceContext().GetService<T>();
            ((RepositoryBase)(object)repository).Context = TempDbContext.Open(_dbPath);
            return repository;
        }

        [Fact]
        public void AlarmSettingsOfAScreenAreStoredWithTheirRules()
        {
            AlarmConfig config = new AlarmConfig(_screen)
            {
                AlarmEnable = true,
                AlarmParameters = new List<AlarmConfig.AlarmParameter>
                {
                    new AlarmConfig.AlarmParameter
                    {
                        AlarmEnable = true,
                        ReadType = SystemMonitorType.ScanBDTemperature,
                        ThresholdTable = new Dictionary<AlarmLevel, AlarmConfig.RuleThresholdParameter>
                        {
                            { AlarmLevel.Warning, new AlarmConfig.RuleThresholdParameter { Rules = new List<Rule> { new Rule("Value", global::Monitor.Rule.Operator.GreaterThan, 60.5) } } }
                        }
                    }
                }
            };
            Assert.True(Repository<IAlarmConfigRepository>().InsertAlarmConfig(config));

            AlarmConfig read = Repository<IAlarmConfigRepository>().GetAlarmConfig(_screen);

            Assert.True(read.AlarmEnable);
            Assert.Same(_screen, read.Address);
            AlarmConfig.AlarmParameter parameter = Assert.Single(read.AlarmParameters);
            Assert.Equal(SystemMonitorType.ScanBDTemperature, parameter.ReadType);
            Rule rule = Assert.Single(parameter.ThresholdTable[AlarmLevel.Warning].Rules);
            Assert.Equal(new object[] { "Value", global::Monitor.Rule.Operator.GreaterThan, 60.5 }, new[] { rule.PropertyName, rule.Operator, rule.Value });

            Assert.True(Repository<IAlarmConfigRepository>().DeleteAlarmConfig(_screen));
            Assert.Null(Repository<IAlarmConfigRepository>().GetAlarmConfig(_screen));
        }

        [Fact]
        public void MonitorReadingsComeBackAsTheirOwnTypes()
        {
            ScreenMonitorData data = new ScreenMonitorData
            {
                Screen = _screen,
                SenderMointors = new List<ScreenSenderMonitor>
                {
                    new ScreenSenderMonitor
                    {
                        Address = new SenderAddress("COM3", 2),
                        SenderMonitorTables = new Dictionary<SystemMonitorType, MonitorItem> { { SystemMonitorType.SenderWorkStatus, new SenderWorkState { WorkState = DeviceWorkStateType.Error } } }
                    }
                },
                ScanBDMonitors = new List<ScreenScanBDMonitor>
                {
                    new ScreenScanBDMonitor
                    {
                        ScanBDMonitorTables = new Dictionary<SystemMonitorType, MonitorItem> { { SystemMonitorType.ScanBDVoltage, new ScamBDWorkVoltage { Value = new VoltageValue { Value = 4.9f, IsValid = true } } } },
                        SmartModelMonitorTables = new Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>
                        {
                            { SystemMonitorType.SmartModelWorkTime, new List<SmartModelMonitorItem> { new SmartModelWorkTime { WorkTime = 120, LocationInfo = new SmartModelMonitorItem.SmartModelLocationInfo { StartX = 64 } } } }
                        }
                    }
                }
            };
            Assert.True(Repository<IScreenMonitorDataRepository>().InsertScreenMonitorData(data));

            ScreenMonitorData read = Repository<IScreenMonitorDataRepository>().GetScreenMonitorData(_screen);

            ScreenSenderMonitor sender = Assert.Single(read.SenderMointors);
            Assert.Equal(new object[] { "COM3", (byte)2 }, new object[] { sender.Address.Com, sender.Address.SenderIndex });
            Assert.Equal(DeviceWorkStateType.Error, Assert.IsType<SenderWorkState>(sender.SenderMonitorTables[SystemMonitorType.SenderWorkStatus]).WorkState);
            ScreenScanBDMonitor board = Assert.Single(read.ScanBDMonitors);
            Assert.Equal(4.9f, Assert.IsType<ScamBDWorkVoltage>(board.ScanBDMonitorTables[SystemMonitorType.ScanBDVoltage]).Value.Value);
            SmartModelWorkTime workTime = Assert.IsType<SmartModelWorkTime>(Assert.Single(board.SmartModelMonitorTables[SystemMonitorType.SmartModelWorkTime]));
            Assert.Equal(new[] { 120, 64 }, new[] { workTime.WorkTime, workTime.LocationInfo.StartX });
        }

        [Fact]
        public void UpdatingAScreenReplacesItsTopology()
        {
            SystemScreenInfo screen = new SystemScreenInfo { Address = _screen, IsValid = true, Topologys = new List<SystemScreenTopology> { new SystemScreenTopology { Com = "COM3", ConnectIndex = 1 }, new SystemScreenTopology { Com = "COM3", ConnectIndex = 2 } } };
            Assert.True(Repository<IScreenInfoRepository>().InsertScreenInfo(screen));
            screen.Address.Name = "Lobby";
            screen.Topologys = new List<SystemScreenTopology> { new SystemScreenTopology { Com = "COM4", ConnectIndex = 5, Width = 128 } };
            Assert.True(Repository<IScreenInfoRepository>().UpdateScreenInfo(screen));

            SystemScreenInfo read = Assert.Single(Repository<IScreenInfoRepository>().GetALLScreenInfo());

            Assert.Equal(new object[] { "Lobby", _screen.SN, "COM3", (byte)1 }, new object[] { read.Address.Name, read.Address.SN, read.Address.Com, read.Address.ScreenIndex });
            SystemScreenTopology topology = Assert.Single(read.Topologys);
            Assert.Equal(new object[] { "COM4", 5, 128 }, new object[] { topology.Com, topology.ConnectIndex, topology.Width });
            Assert.False(Repository<IScreenInfoRepository>().UpdateScreenInfo(new SystemScreenInfo { Address = new ScreenAddress("OTHER", 0) }));
        }

        [Fact]
        public void ScreenSettingsAreStoredPerScreen()
        {
            List<CycleConfig> cycles = new List<CycleConfig> { new CycleConfig { Cycle = PeriodType.Daily, Hour = 8, Minute = 30 } };
            Assert.True(Repository<ISpotCheckConfigRepository>().InsertSpotCheckConfig(new SpotCheckConfig { Screen = _screen, CycleConfigs = cycles }));
            StrategyRule rule = StrategyRule.CreateStrategyRule(StrategyRuleType.Smoke);
            Assert.True(Repository<IStrategyConfigRepository>().InsertStrategyConfig(new StrategyConfig
            {
                Address = _screen,
                StrategyTables = new List<Strategy> { new Strategy { StrategyType = StrategyType.SmokeStrategy, Rules = new List<StrategyRule> { rule }, Action = new List<StrategyAction>() } }
            }));
            Assert.True(Repository<IMonitorReadTypeConfigRepository>().InsertMonitorReadTypeConfig(new MonitorReadTypeConfig(_screen)
            {
                ConfigTable = new List<MonitorReadTypeConfig.ParameterConfig> { new MonitorReadTypeConfig.ParameterConfig { ReadType = SystemMonitorType.FanSpeed, ReadEnable = true, ReservedConfigValue = new List<int> { 2, 5 } } }
            }));

            CycleConfig cycle = Assert.Single(Repository<ISpotCheckConfigRepository>().GetSpotCheckConfig(_screen).CycleConfigs);
            Assert.Equal("8-30", cycle.JobMark);
            Strategy strategy = Assert.Single(Repository<IStrategyConfigRepository>().GetStrategyConfig(_screen).StrategyTables);
            Assert.Equal(StrategyType.SmokeStrategy, strategy.StrategyType);
            Assert.Equal(StrategyRuleType.Smoke, Assert.Single(strategy.Rules).RuleType);
            MonitorReadTypeConfig.ParameterConfig parameter = Assert.Single(Repository<IMonitorReadTypeConfigRepository>().GetMonitorReadTypeConfig(_screen).ConfigTable);
            Assert.Equal(new[] { 2, 5 }, parameter.ReservedConfigValue);
            Assert.Null(Repository<ISpotCheckConfigRepository>().GetSpotCheckConfig(new ScreenAddress("OTHER", 0)));
        }

        [Fact]
        public void KeyValueSetKeepsOneRowPerKey()
        {
            IKeyValueRepository store = Repository<IKeyValueRepository>();
            Assert.True(store.Set(new KeyValueDTO { Key = "Theme", Value = "Dark" }));
            Assert.True(store.Set(new KeyValueDTO { Key = "Theme", Value = "Light" }));

            Assert.Equal("Light", store.Get("Theme").Value);
            Assert.True(store.Delete("Theme"));
            Assert.False(store.Delete("Theme"));
        }

        [Fact]
        public void AnUnregisteredRepositoryIsRefused()
        {
            Assert.Throws<PersistanceException>(() => new PersistanceContext().GetService<IUnknownRepository>());
        }
    }
}
