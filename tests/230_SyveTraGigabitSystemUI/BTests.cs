using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.GigabitSystemUI230
{
    // Team B's jobs of the monitoring status window: per-card statistics, the run record file, the control log file
    // and the refresh cycle of the monitor thread.
    public class BTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "BTests230_" + Guid.NewGuid().ToString("N"));

        public BTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static ScannerMonitorData Card(float temperature, bool isValid)
        {
            ScannerMonitorData data = new ScannerMonitorData();
            data.TemperatureOfScanCard = new ValueInfo { IsValid = isValid, Value = temperature };
            return data;
        }

        [Fact]
        public void TemperatureStatisticsOfOneDisplay()
        {
            TempAndHumiStatisticsInfo info = new TempAndHumiStatisticsInfo();
            ValueCompareResult compare;
            MonitorInfoResult result;
            StatisticsMonitorInfo.CaculateTempStatisticsInfo(Card(40, true), 60, out compare, out result, ref info);
            Assert.Equal(MonitorInfoResult.InfoNormal, result);
            StatisticsMonitorInfo.CaculateTempStatisticsInfo(Card(70, true), 60, out compare, out result, ref info);
            Assert.Equal(ValueCompareResult.CompareGreater, compare);
            Assert.Equal(MonitorInfoResult.InfoAlarm, result);
            StatisticsMonitorInfo.CaculateTempStatisticsInfo(Card(99, false), 60, out compare, out result, ref info);
            Assert.Equal(MonitorInfoResult.InfoNone, result);

            StatisticsMonitorInfo.GetAverageValueAndBeyondCnt(ref info);
            Assert.Equal(2, info.ValidScanBoardCnt);
            Assert.Equal(70f, info.MaxValue);
            Assert.Equal(40f, info.MinValue);
            Assert.Equal(55f, info.AverageValue);
            Assert.Equal(1, info.BeyondCnt);
        }

        [Fact]
        public void FanBelowThresholdCountsAlarmsOnlyWithinConfiguredCount()
        {
            ScannerMonitorData data = new ScannerMonitorData();
            data.FanSpeedOfMonitorCardCollection.Add(new ValueInfo { IsValid = true, Value = 30 });
            data.FanSpeedOfMonitorCardCollection.Add(new ValueInfo { IsValid = true, Value = 90 });
            data.FanSpeedOfMonitorCardCollection.Add(new ValueInfo { IsValid = true, Value = 10 });
            bool isValid;
            uint alarmCnt;
            StatisticsMonitorInfo.GetFanAlarmInfo(data, 2, 60, out isValid, out alarmCnt);
            Assert.True(isValid);
            Assert.Equal(1u, alarmCnt);
        }

        [Fact]
        public void OpenCabinetDoorIsAlarmAndNoSwitchIsNoInfo()
        {
            MonitorInfoResult result;
            StatisticsMonitorInfo.GetGeneralSwitcAlarmInfo(new ScannerMonitorData(), new List<bool> { true, false }, out result);
            Assert.Equal(MonitorInfoResult.InfoAlarm, result);
            StatisticsMonitorInfo.GetGeneralSwitcAlarmInfo(new ScannerMonitorData(), new List<bool>(), out result);
            Assert.Equal(MonitorInfoResult.InfoNone, result);
        }

        [Fact]
        public void RunRecordIsSavedAndReadBack()
        {
            string file = Path.Combine(_dir, "Record.xml");
            SystemRunRecordData data = new SystemRunRecordData { SystemRefeshIndex = 12, FanAlarmSwitchCount = 3 };
            Assert.True(SystemRunStatuslFileAccessor.SaveAsConfigurationFile(data, file));

            SystemRunRecordData read;
            Assert.True(SystemRunStatuslFileAccessor.ReadConfigurationFile(file, out read));
            Assert.Equal(12u, read.SystemRefeshIndex);
            Assert.Equal(3u, read.FanAlarmSwitchCount);
        }

        [Fact]
        public void MissingRunRecordReadsAsNull()
        {
            SystemRunRecordData read;
            Assert.False(SystemRunStatuslFileAccessor.ReadConfigurationFile(Path.Combine(_dir, "none.xml"), out read));
            Assert.Null(read);
        }

        [Fact]
        public void ControlLogIsAppendedAndLoaded()
        {
            string file = Path.Combine(_dir, "1.ctrllog");
            bool isSucceed;
            MonitorControlLogFile logFile = new MonitorControlLogFile(file, Nova.Xml.XmlFile.XmlFileFlag.AutoCreate, out isSucceed);
            Assert.True(isSucceed);
            Assert.True(logFile.AddCtrlLogInfoInfo(new CtrlPowerOffRes { DisplayName = "Screen1", CtrlThreshold = 70, IsSendNotifyEmail = true }));
            Assert.True(logFile.AddCtrlLogInfoInfo(new CtrlDecreaseBrightRes { DisplayName = "Screen2" }));

            List<IMonitorCtrlRes> logs;
            Assert.True(new MonitorControlLogFile(file, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out isSucceed).LoadAllLogInfo(out logs));
            Assert.Equal(2, logs.Count);
            CtrlPowerOffRes powerOff = Assert.IsType<CtrlPowerOffRes>(logs[0]);
            Assert.Equal("Screen1", powerOff.DisplayName);
            Assert.Equal(70, powerOff.CtrlThreshold);
            Assert.Equal(ControlOperateType.DecreaseBright, logs[1].OperateType);
        }

        [Fact]
        public void ManualRefreshWithoutDisplaysCompletesEmpty()
        {
            HWStatusMonitor monitor = new HWStatusMonitor(null, new Dictionary<string, List<ILEDDisplayInfo>>(), null);
            monitor.IsCycleMonitor = false;
            int completeCount = 0;
            CompleteRefreshAllCommPortEventArgs last = null;
            ManualResetEvent done = new ManualResetEvent(false);
            monitor.CompleteRefreshAllCommPortEvent += (s, e) =>
            {
                last = e;
                if (Interlocked.Increment(ref completeCount) == 2)
                {
                    done.Set();
                }
            };
            monitor.Initialize();
            monitor.ManualRefreshStatus();
            Assert.True(done.WaitOne(5000));
            monitor.Dispose();
            Assert.Empty(last.ScannerMonitorDataDicDic);
            Assert.Empty(last.ReadStatusResultDic);
        }
    }
}
