extern alias UI275;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;
using MonitorDisplayType = SyveTra.GigabitSystem.UI.MonitorDisplayType;
using GetMonitorColorAndValue = UI275::SyveTra.GigabitSystem.UI.GetMonitorColorAndValue;
using ScanBdMonitoredParamCountType = UI275::SyveTra.GigabitSystem.UI.ScanBdMonitoredParamCountType;
using ScanBdMonitoredParamUpdateInfo = UI275::SyveTra.GigabitSystem.UI.ScanBdMonitoredParamUpdateInfo;
using TemperatureType = UI275::SyveTra.GigabitSystem.UI.TemperatureType;
using CountDic = SyveTra.GigabitSystem.UI.SerializableDictionary<string, byte>;

namespace Tests.MonitorStatus230
{
    [Collection("WinForms")]
    public class ATests
    {
        private static ScanBoardRegionInfo Board(byte sender, ushort x)
        {
            return new ScanBoardRegionInfo { SenderIndex = sender, X = x, Y = 0, Width = 64, Height = 64 };
        }

        private static ScannerMonitorData Data(byte sender, float temperature)
        {
            var data = new ScannerMonitorData { WorkStatus = WorkStatusType.OK, SBRegionInfo = Board(sender, 0) };
            data.TemperatureOfScanCard = new ValueInfo { IsValid = true, Value = temperature };
            return data;
        }

        // One screen on COM3 with the cards of senders 0 and 1.
        private static MarsScreenMonitorDataViewer Viewer()
        {
            return new MarsScreenMonitorDataViewer(Display());
        }

        private static PhysicalDisplayInfo Display()
        {
            return new PhysicalDisplayInfo
            {
                LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    { "COM3", new List<ILEDDisplayInfo> { new StandardLEDDisplayInfo { ScanBoardCols = 2, ScanBoardRows = 1, ScannerRegionList = new List<ScanBoardRegionInfo> { Board(0, 0), Board(1, 64) } } } }
                },
                CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>> { { "COM3", new List<byte> { 0 } } }
            };
        }

        [Fact]
        public void PowerCountFollowsThePowerFlagNotTheFanFlag()
        {
            var display = Display();
            var config = new MonitorSysData();
            config.SameMonitorSysData.MCPowerInfo.SameCount = 3;
            config.SameMonitorSysData.IsUpdateMCVoltage = true;
            Dictionary<string, Dictionary<string, ParametersConfig>> result;
            Assert.True(MonitorConfigInfoConvert.ConvertConfigInfo(new List<PhysicalDisplayInfo> { display }, display.LedInfoDic, config, out result));
            Assert.All(result["COM3"].Values, p => Assert.Equal(3, p.PowerCount));

            config.SameMonitorSysData.IsUpdateMCVoltage = false;
            config.SameMonitorSysData.IsUpdateFan = true;
            MonitorConfigInfoConvert.ConvertConfigInfo(new List<PhysicalDisplayInfo> { display }, display.LedInfoDic, config, out result);
            Assert.All(result["COM3"].Values, p => Assert.Equal(0, p.PowerCount));
        }

        [Fact]
        public void LoadedTemperatureThresholdIsKeptWhenNotEdited()
        {
            using (var setting = new UC_OneDisplayMonitorSetting(Display(), false, new OneDisplayMonitorSysData { TemperatureThreshold = 65.5f }))
            {
                Assert.Equal(65.5f, setting.SysData.TemperatureThreshold);
            }
        }

        [Fact]
        public void TemperatureViewCountsCardsAboveTheThresholdAsAlarms()
        {
            using (var viewer = Viewer())
            {
                viewer.CurType = MonitorDisplayType.Temperature;
                viewer.TempAlarmThreshold = 60;
                viewer.UpdateMonitorInfo(DateTime.Now, "COM3", new Dictionary<string, ScannerMonitorData> { { "a", Data(0, 70) }, { "b", Data(1, 30) } });
                viewer.RefreshDisplayAndStatisticsInfo();

                Assert.Equal("正常: 1    告警: 1    故障: 0    无数据: 0", viewer.Controls[0].Text);

                viewer.UpdateMonitorInfo(DateTime.Now, "COM3", null);
                viewer.RefreshDisplayAndStatisticsInfo();
                Assert.Equal("正常: 0    告警: 0    故障: 0    无数据: 2", viewer.Controls[0].Text);
            }
        }

        [Fact]
        public void FanViewTakesEachCardsFanCountAndAlarmsOnSlowFans()
        {
            using (var viewer = Viewer())
            {
                // Card "a" has one fan configured, so its second (slow) reading is not looked at.
                viewer.MCFanInfo = new ScanBdMonitoredParamUpdateInfo { CountType = ScanBdMonitoredParamCountType.Different, SameCount = 2, AlarmThreshold = 1000,
                    CountDicOfScanBd = new CountDic { { "COM3-a", 1 } } };
                var a = Data(0, 30);
                var b = Data(1, 30);
                a.IsConnectMC = b.IsConnectMC = true;
                a.FanSpeedOfMonitorCardCollection.AddRange(new[] { new ValueInfo { IsValid = true, Value = 2000 }, new ValueInfo { IsValid = true, Value = 500 } });
                b.FanSpeedOfMonitorCardCollection.AddRange(a.FanSpeedOfMonitorCardCollection);
                viewer.CurType = MonitorDisplayType.FanInfo;
                viewer.UpdateMonitorInfo(DateTime.Now, "COM3", new Dictionary<string, ScannerMonitorData> { { "a", a }, { "b", b } });
                viewer.RefreshDisplayAndStatisticsInfo();

                Assert.Equal("正常: 1    告警: 1    故障: 0    无数据: 0", viewer.Controls[0].Text);
            }
        }

        [Fact]
        public void FanCountFallsBackToTheSameCountForCardsNotConfigured()
        {
            var info = new ScanBdMonitoredParamUpdateInfo { CountType = ScanBdMonitoredParamCountType.Different, SameCount = 3,
                CountDicOfScanBd = new CountDic { { "COM3-a", 1 } } };

            Assert.Equal(1u, GetMonitorColorAndValue.GetMonitorFanCnt(info, "COM3-a"));
            Assert.Equal(3u, GetMonitorColorAndValue.GetMonitorFanCnt(info, "COM3-b"));
            info.CountType = ScanBdMonitoredParamCountType.Same;
            Assert.Equal(3u, GetMonitorColorAndValue.GetMonitorFanCnt(info, "COM3-a"));
        }

        [Fact]
        public void ThresholdsShowInFahrenheitOnlyWhenThatUnitIsChosen()
        {
            Assert.Equal(174.2f, GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TemperatureType.Fahrenheit, 79), 3);
            Assert.Equal(79f, GetMonitorColorAndValue.GetDisplayTempValueByCelsius(TemperatureType.Celsius, 79));
        }
    }
}
