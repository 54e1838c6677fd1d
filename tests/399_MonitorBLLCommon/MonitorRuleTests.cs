using System.Collections.Generic;
using Monitor.BLL.Common;
using Xunit;
using AlarmLevel = Monitor.BLL.Common.AlarmConfig.AlarmLevel;

namespace Tests.MonitorBLLCommon
{
    public class MonitorRuleTests
    {
        private static ScamBDWorkVoltage Voltage(float value, bool isValid = true)
        {
            return new ScamBDWorkVoltage { Value = new VoltageValue { Value = value, IsValid = isValid } };
        }

        [Fact]
        public void DefaultRulesGradeAReceivingCardVoltage()
        {
            Dictionary<AlarmLevel, List<global::Monitor.Rule.Rule>> rules = MonitorRuleFactory.GetDefineRules(SystemMonitorType.ScanBDVoltage);

            // Error: invalid, below 3.4 or above 5.5; warning: between 3.4 and 3.8.
            Assert.True(Voltage(3.0f).MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.True(Voltage(6.0f).MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.True(Voltage(4.5f, false).MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.False(Voltage(3.0f).MonitorItemVerifyRule(rules[AlarmLevel.Warning]));
            Assert.True(Voltage(3.6f).MonitorItemVerifyRule(rules[AlarmLevel.Warning]));
            Assert.False(Voltage(3.6f).MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.False(Voltage(4.5f).MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.False(Voltage(4.5f).MonitorItemVerifyRule(rules[AlarmLevel.Warning]));
        }

        [Fact]
        public void WorkStateRulesCallTheReadingsOwnChecks()
        {
            Dictionary<AlarmLevel, List<global::Monitor.Rule.Rule>> rules = MonitorRuleFactory.GetDefineRules(SystemMonitorType.MonitorExCardWorkStatus);
            MonitorExCardWorkStatus ok = new MonitorExCardWorkStatus { WorkState = DeviceWorkStateType.OK };
            MonitorExCardWorkStatus noHub = new MonitorExCardWorkStatus { WorkState = DeviceWorkStateType.HubNoConfig };

            Assert.True(ok.MonitorItemVerifyRule(rules[AlarmLevel.Normal]));
            Assert.False(ok.MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            // An unconfigured hub is neither normal nor an error.
            Assert.False(noHub.MonitorItemVerifyRule(rules[AlarmLevel.Error]));
            Assert.False(noHub.MonitorItemVerifyRule(rules[AlarmLevel.Normal]));
        }

        [Fact]
        public void AFailedReadChecksOnlyStateReadings()
        {
            ScamBDWorkVoltage voltage = Voltage(3.0f);
            voltage.ReadResultState = ReadResultStateType.ReadFail;
            ScanBDWorkState state = new ScanBDWorkState { WorkState = DeviceWorkStateType.Error, ReadResultState = ReadResultStateType.ReadFail };

            Assert.False(voltage.MonitorItemVerifyRule(MonitorRuleFactory.GetDefineRules(SystemMonitorType.ScanBDVoltage)[AlarmLevel.Error]));
            Assert.True(state.MonitorItemVerifyRule(MonitorRuleFactory.GetDefineRules(SystemMonitorType.ScanBDWorkStatus)[AlarmLevel.Error]));
        }

        [Fact]
        public void UserRulesBindToTheMarkedReadingProperty()
        {
            Assert.Equal("BrightnessValue", MonitorRuleFactory.CreateMonitorRule(SystemMonitorType.Brightness).PropertyName);
            Assert.Equal("Brightness", MonitorRuleFactory.CreateMonitorRule(SystemMonitorType.EnvironmentBrightness).PropertyName);
            Assert.Null(MonitorRuleFactory.CreateMonitorRule(SystemMonitorType.MonitorExCardVoltage));
        }

        [Fact]
        public void AFanAtTheLimitIsNormal()
        {
            FanSpeedStatus fans = new FanSpeedStatus { FanSpeed = new FanSpeedValues { FanSpeeds = new List<int> { 1000 } } };

            Assert.False(fans.MonitorItemVerifyRule(MonitorRuleFactory.GetDefineRules(SystemMonitorType.FanSpeed)[AlarmLevel.Warning]));
            Assert.Equal(AlarmLevel.Normal, fans.FanSpeed.AlarmLevels[0]);
        }

        [Fact]
        public void AScreenInfoWithoutAddressIsUnequal()
        {
            Assert.False(new SystemScreenInfo().Equals(new SystemScreenInfo { Address = new ScreenAddress("SN", 0) }));
        }

        [Fact]
        public void PeriodConfigsWithEqualCyclesAreEqual()
        {
            System.Func<SystemMonitorPeriodConfig> loaded = () => new SystemMonitorPeriodConfig { RefreshPeriod = 30, CycleConfigs = new List<CycleConfig> { new CycleConfig { Cycle = PeriodType.Daily, Hour = 8, Sign = new List<int> { 1 } } } };
            Assert.Equal(0, loaded().CompareTo(loaded()));
        }
    }
}
