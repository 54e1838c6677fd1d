using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.GigabitController;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using ServerProxy;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.MonitorHWAccesser
{
    public class MonitorHWAccesserTests
    {
        /// <summary>The service proxy as a card that answers each write with Result, from another thread.</summary>
        private class FakeServiceProxy : IServiceProxy
        {
            public List<PackageRequestWriteData> Writes = new List<PackageRequestWriteData>();
            public PackageResults Result = PackageResults.ok;

            public bool SendRequestWriteData(PackageRequestWriteData pack)
            {
                Writes.Add(pack);
                new Thread(() =>
                {
                    pack.PackResult = Result;
                    pack.CommResult = CommResults.Ok;
                    pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
                }).Start();
                return true;
            }

            public Dictionary<string, EquipmentInfo> EquipmentTable { get { return null; } }
            public bool SendRequestReadData(PackageRequestReadData pack) { return false; }
            public bool SendRequestReadFile(PackageRequestReadFile pack) { return false; }
            public bool SendRequestWriteFile(PackageRequestWriteFile pack) { return false; }
            public bool ServiceIsRegister() { return true; }
            public bool ConnectEquipment(string com) { return false; }
            public void SetCacheEnable() { }
            public void SetCacheDisable() { }
            public object GetRealProxy() { return null; }
            public void SetRealProxy(object proxy) { }
            public void SetDomeModel() { }
            public void ClearDomeModel() { }
            public event EventHandler<DeviceComplateEventArgs> OnDeviceComplate;
            public event EventHandler<DeviceConnectEventArgs> OnNewDeviceOnline;
            public event EventHandler<DeviceConnectEventArgs> OnDeviceOffline;
            public event EventHandler<ServiceErrorEventArgs> OnServiceError;
            public event EventHandler<ServiceErrorEventArgs> OnServiceOk;
        }

        [Fact]
        public void SetBrightValueWritesTheBrightnessToTheCardAndReportsItsAnswer()
        {
            FakeServiceProxy card = new FakeServiceProxy();
            SmartBrightAccesser accesser = new SmartBrightAccesser { Proxy = card };

            Assert.True(accesser.SetBrightValue(new ScanBDReadRegionAddress("COM3", 1, 2, 7), new GlobalBrightHW(0x80)));

            PackageRequestWriteData write = Assert.Single(card.Writes);
            Assert.Equal(new object[] { "COM3", (byte)1, (byte)DeviceType.FunctionCard, (byte)2, (ushort)7 },
                new object[] { write.PortName, write.DesAddr, write.DeviceType, write.PortAddr, write.ScanBoardAddr });
            Assert.Equal(AddressMapping.GlobalBrightnessAddr, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(new byte[] { 0x80 }, write.Data);

            card.Result = PackageResults.timeOut;
            Assert.False(accesser.SetBrightValue(new ScanBDReadRegionAddress("COM3", 1, 2, 7), new GlobalBrightHW(0x80)));
        }

        [Fact]
        public void EnvironmentBrightnessIsTheMeanOfTheValidSensorsWithoutTheHighestAndLowest()
        {
            ScreenLightSensorAccessor accesser = new ScreenLightSensorAccessor();
            List<ValueInfo> values = new List<ValueInfo>
            {
                new ValueInfo { IsValid = true, Value = 30 }, new ValueInfo { IsValid = true, Value = 100 },
                new ValueInfo { IsValid = false, Value = 5000 }, new ValueInfo { IsValid = true, Value = 10 },
                new ValueInfo { IsValid = true, Value = 20 }
            };

            ValueInfo env = accesser.CalcEnvironmentBrightValueInfos(values);

            Assert.True(env.IsValid);
            Assert.Equal(25f, env.Value);
            Assert.Equal(15f, accesser.CalcEnvironmentBrightValueInfos(values.GetRange(2, 3)).Value);
            Assert.False(accesser.CalcEnvironmentBrightValueInfos(new List<ValueInfo>()).IsValid);
        }

        [Fact]
        public void TheSpotCheckTakesTheScreensPointDetectConfig()
        {
            SpotCheckAccesser accesser = new SpotCheckAccesser();
            ChipType chip = ChipType.Chip_MBI5036;
            ProgramConfig config = new ProgramConfig { PointDetectConfigDict = new SerializableDictionary<string, PointDetectConfig>() };
            config.PointDetectConfigDict.Add(PointDetectConfig.GetKey("COM3", 1, chip), new PointDetectConfig
            {
                DetectType = DetectPointType.liangdian, DetectThreshold = ThresholdType.Grade1, IsUseGain = true,
                DetectRedGainStep = 5, DetectGreenGainStep = 6, DetectBlueGainStep = 64
            });
            Directory.CreateDirectory(ConstValue.CONFIG_FOLDER);
            using (StreamWriter writer = new StreamWriter(accesser.PointDetectConfigFileName))
            {
                new XmlSerializer(typeof(ProgramConfig)).Serialize(writer, config);
            }
            try
            {
                DetectConfigParams p = accesser.GetSpotCheckConfig("COM3", 1, VirtualModeType.WidthSuper, chip);

                Assert.Equal(HWDetectPointType.ShortCircuit, p.DetectType);
                Assert.True(p.IsHasRedB);
                Assert.True(p.IsUseCurrentGain);
                Assert.Equal(ThresholdType.Grade1, p.ThresholdGrade);
                Assert.Equal(new byte[] { 20, 24, 0, 20 }, new[] { p.RedGain, p.GreenGain, p.BlueGain, p.VRedGain });
                Assert.False(accesser.GetSpotCheckConfig("COM3", 1, VirtualModeType.Led3, chip).IsHasRedB);
                Assert.Null(accesser.GetSpotCheckConfig("COM3", 2, VirtualModeType.Disable, chip));
            }
            finally
            {
                File.Delete(accesser.PointDetectConfigFileName);
            }
        }
    }
}
