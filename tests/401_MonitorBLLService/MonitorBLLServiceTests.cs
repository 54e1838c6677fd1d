using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.BLL.DefineConfig;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.Smart;
using Monitor.BLL.Service.SmartBright;
using Monitor.BLL.Service.SpotCheak;
using Xunit;
using AlarmLevel = Monitor.BLL.Common.AlarmConfig.AlarmLevel;

namespace Tests.MonitorBLLService
{
    public class MonitorBLLServiceTests
    {
        [Fact]
        public void ANotifiedMessageReachesItsReceiversUntilTheyUnregister()
        {
            List<int> received = new List<int>();
            Action<ReadBrightResultMessage> handle = m => received.Add(1);
            MessageNotifyService.Service.RegisterNotifyMessageReceive("bright", handle);

            SmartBrightNotify notify = new SmartBrightNotify();
            notify.NotifyReadBrightResultMessage(new ReadBrightResultMessage());
            notify.NotifySmartBrightResultMessage(new SetBrightResultMessage());
            MessageNotifyService.Service.UnRegisterNotifyMessageReceive("bright", handle);
            notify.NotifyReadBrightResultMessage(new ReadBrightResultMessage());

            Assert.Single(received);
        }

        [Fact]
        public void ASavedConfigIsHandedToTheProviderOfItsToken()
        {
            SpotCheakConfigProvider provider = (SpotCheakConfigProvider)SystemConfigProviderService.Service.GetProvider("SpotCheakConfig");
            int changes = 0;
            provider.OnScreenMonitorConfigChanged += (s, e) => changes++;

            SystemConfigProviderService.Service.ConfigChange(SystemConfigToken.GetSpotCheakConfigKey("SN01"), new object());
            SystemConfigProviderService.Service.ConfigChange(SystemConfigToken.GetAlarmConfigConfigToken("SN01"), new object());

            Assert.Equal(1, changes);
        }

        [Fact]
        public void AScreenWithoutStoredConfigGetsTheDefaultAlarmRules()
        {
            ScreenAddress address = new ScreenAddress { SN = "SN01" };
            AlarmConfig config = DefineConfigFactory.GetDefineAlarmConfig(address);
            AlarmConfig.AlarmParameter voltage = config.AlarmParameters.Single(p => p.ReadType == SystemMonitorType.ScanBDVoltage);
            ScamBDWorkVoltage low = new ScamBDWorkVoltage { Value = new VoltageValue { Value = 3.0f, IsValid = true } };

            Assert.Equal(SystemConfigToken.GetAlarmConfigConfigToken("SN01"), config.Key);
            Assert.True(low.MonitorItemVerifyRule(voltage.ThresholdTable[AlarmLevel.Error].Rules));
            Assert.Contains(SystemMonitorType.ScanBDVoltage, DefineConfigFactory.GetDefineMonitorReaderConfig(address).ReadTypes);
        }
    }
}
