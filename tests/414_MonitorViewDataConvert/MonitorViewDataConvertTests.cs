using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.DataConvert;
using Xunit;
using AlarmLevel = Monitor.BLL.Common.AlarmConfig.AlarmLevel;

namespace Tests.MonitorViewDataConvert
{
    public class MonitorViewDataConvertTests
    {
        [Fact]
        public void AModulesWorkTimeInMinutesShowsAsHoursAndMinutes()
        {
            Assert.Equal("2H15M", 135.ConvertTostring());
            Assert.Equal("0H59M", 59.ConvertTostring());
        }

        [Fact]
        public void AModuleAlarmOnAnEarlierBoardStaysInTheScreenSummary()
        {
            ScreenScanBDMonitor Board(AlarmLevel module) => new ScreenScanBDMonitor
            {
                ScanBDMonitorTables = new Dictionary<SystemMonitorType, MonitorItem> { { SystemMonitorType.ScanBDState, new MonitorItem(SystemMonitorType.ScanBDState) } },
                SmartModelMonitorTables = new Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> { { SystemMonitorType.ModelCheck, new List<SmartModelMonitorItem> { new SmartModelMonitorItem(SystemMonitorType.ModelCheck) { AlarmState = new MonitorItemAlarmState { Level = module } } } } }
            };

            Assert.Equal(AlarmLevel.Error, ScreenCollectInfo.GetSingleScreenScanBoardInfo(new List<ScreenScanBDMonitor> { Board(AlarmLevel.Error), Board(AlarmLevel.Normal) }).ModuleLevel);
        }
    }
}
