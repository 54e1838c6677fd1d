using System;
using System.IO;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.PointDetectUI229
{
    public class PointDetectTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void TimedDetectSettingsRoundTripThroughTheirXmlFile()
        {
            string file = Path.Combine(_dir, "Config", "TimePointDetect.xml");
            TimePointDetectInfo info = new TimePointDetectInfo
            {
                OpenTimePointDetect = true,
                PointDetectTime = new DateTime(2020, 1, 1, 3, 30, 0),
                TimePointDetectModelInfo = TimePointDetectModel.EveryWeek,
                WeekTimeTypeInfo = DayOfWeek.Friday,
                ErrPointPersentType = ErrPointSendMailType.ErrCount,
                ErrPointCount = 12,
            };

            Assert.True(TimePointDetectInfo.SaveXmlFile(file, info));   // the folder is created
            TimePointDetectInfo read;
            Assert.True(TimePointDetectInfo.ReadXmlFile(file, out read));

            Assert.True(read.OpenTimePointDetect);
            Assert.Equal(new DateTime(2020, 1, 1, 3, 30, 0), read.PointDetectTime);
            Assert.Equal(TimePointDetectModel.EveryWeek, read.TimePointDetectModelInfo);
            Assert.Equal(DayOfWeek.Friday, read.WeekTimeTypeInfo);
            Assert.Equal(ErrPointSendMailType.ErrCount, read.ErrPointPersentType);
            Assert.Equal(12, read.ErrPointCount);
            // No file yet: not read.
            Assert.False(TimePointDetectInfo.ReadXmlFile(Path.Combine(_dir, "none.xml"), out read));
            Assert.Null(read);
        }

        [Fact]
        public void SavedDetectConfigIsReadBackUnderItsScreenKey()
        {
            // What the page's save writes (FrmPointDetect.SavePointDetectConfig) and the monitor's spot check reads.
            string file = Path.Combine(_dir, "PointDetectConfig.ini");
            Directory.CreateDirectory(_dir);
            string key = PointDetectConfig.GetKey("COM3", 1, ChipType.Chip_MBI5036);
            ProgramConfig config = new ProgramConfig { PointDetectConfigDict = new Nova.Xml.Serialization.SerializableDictionary<string, PointDetectConfig>() };
            config.PointDetectConfigDict.Add(key, new PointDetectConfig
            {
                ScreenChipType = ChipType.Chip_MBI5036, ComPort = "COM3", ScreenIndex = 1,
                DetectType = DetectPointType.ShortCircuit, DetectThreshold = ThresholdType.Grade4,
                IsUseGain = true, DetectRedGainStep = 5, IsUsedResistor = true, RedResistor = 1200,
            });

            Assert.True(ProgramConfig.SaveConfigFile(file, config));
            ProgramConfig read;
            Assert.True(ProgramConfig.LoadConfigFile(file, out read));

            PointDetectConfig detect = read.PointDetectConfigDict[key];
            Assert.True(detect.ScreenChipType == ChipType.Chip_MBI5036);
            Assert.Equal(DetectPointType.ShortCircuit, detect.DetectType);
            Assert.Equal(ThresholdType.Grade4, detect.DetectThreshold);
            Assert.Equal(5, detect.DetectRedGainStep);
            Assert.True(detect.IsUsedResistor);
            Assert.Equal(1200, detect.RedResistor);
        }

        [Fact]
        public void FailedCardMessageNamesTheStepAndTheFirstFault()
        {
            using (UC_OneScreenPointDetect page = new UC_OneScreenPointDetect())
            {
                // No language loaded: the built-in texts. No monitoring card while reading the results.
                DetectErrResultNotify noMonitor = new DetectErrResultNotify(ErrorStep.ReadDTData, AckResults.ok,
                    Nova.IO.Port.CommResults.Ok, Nova.Message.Common.PackageResults.ok, OtherDetectErr.NoMonitorBoard);
                Assert.Equal("读点检结果失败！监控卡未连接", page.GetHWErrorNotifyString(noMonitor));

                // A failed acknowledgement is reported before anything else.
                DetectErrResultNotify ackFailed = new DetectErrResultNotify(ErrorStep.SendDTCommand, AckResults.timeout,
                    Nova.IO.Port.CommResults.Ok, Nova.Message.Common.PackageResults.ok, OtherDetectErr.NoMonitorBoard);
                Assert.Equal("发送点检指令失败！", page.GetHWErrorNotifyString(ackFailed));
            }
        }
    }
}
