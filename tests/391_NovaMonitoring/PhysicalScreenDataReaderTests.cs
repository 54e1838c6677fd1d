using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nova.Monitoring.Common;
using Nova.Message.Common;
using Nova.Monitoring.MarsDataAcquisition;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.MarsDataAcquisition
{
    // The cache proxy turns the system log off for the process: these run one at a time.
    [Collection("WinForms")]
    public class PhysicalScreenDataReaderTests
    {
        private static ScanBoardRegionInfo Board(byte sender, ushort x, ushort width)
        {
            return new ScanBoardRegionInfo { SenderIndex = sender, X = x, Y = 0, Width = width, Height = 64 };
        }

        // A reader whose port COM3 (first sender AB12) has read two screens: senders 0 and 1, and sender 2.
        private static PhysicalScreenDataReader Reader()
        {
            var reader = new PhysicalScreenDataReader();
            var port = new OneCOMHWBaseInfo
            {
                FirstSenderSN = "AB12",
                LEDDisplayInfoList = new List<ILEDDisplayInfo>
                {
                    new StandardLEDDisplayInfo { ScannerRegionList = new List<ScanBoardRegionInfo> { Board(0, 0, 64), Board(1, 64, 64) } },
                    new StandardLEDDisplayInfo { ScannerRegionList = new List<ScanBoardRegionInfo> { Board(2, 0, 32) } }
                }
            };
            var hw = new AllCOMHWBaseInfo();
            hw.AllInfoDict.Add("COM3", port);
            typeof(PhysicalScreenDataReader).BaseType.GetField("_allComHWInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reader, hw);
            typeof(PhysicalScreenDataReader).BaseType.GetProperty("CommSNList").SetValue(reader, new SerializableDictionary<string, string> { { "COM3", "AB12" } });
            return reader;
        }

        [Fact]
        public void ScreensReadFromThePortBecomeBasicInfosWithTheirCardCounts()
        {
            var reader = Reader();

            List<LedBasicInfo> screens = reader.GetAllPhysicalScreenInfo(new LEDDisplayInfoCollection());

            Assert.Equal(new[] { "AB12-00", "AB12-01" }, screens.ConvertAll(a => a.Sn));
            Assert.Equal(128, screens[0].Width);
            Assert.Equal(64 * 128, screens[0].PointCount);
            Assert.Equal("COM3", screens[1].Commport);
            Assert.Equal(1, screens[1].LedIndexOfCom);
            Assert.Equal(2, screens[0].PartInfos.Find(p => p.Type == DeviceType.DeviceType_Mars).Amount);
            Assert.Equal(2, screens[0].PartInfos.Find(p => p.Type == DeviceType.DeviceType_ReceiveCard).Amount);
        }

        [Fact]
        public void ScreenBrightnessGoesToItsSendersPortsInOneBroadcastFrame()
        {
            var reader = Reader();
            LEDDisplayInfoCollection displays;
            List<PhysicalDisplayInfo> physical;
            Assert.True(reader.GetPhysicalLedDisplayInfo(true, out displays, out physical));
            object proxy = reader.ServerProxy;
            typeof(LCTServerMessageProxy).GetField("_bRegisted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(proxy, true);

            Assert.Equal(HWSettingResult.RESULT_SUCCESS, reader.SetScreenBright("AB12-00", 0x80));

            var queue = (System.Collections.IEnumerable)proxy.GetType().GetField("_requestList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(proxy);
            object info = Assert.Single(queue.Cast<object>());
            var write = (PackageRequestWriteData)info.GetType().GetProperty("ReceivePackage").GetValue(info);
            Assert.Equal("COM3", write.PortName);
            Assert.Equal(0xFF, write.DesAddr);
            Assert.Equal(0x02400000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            // brightness, two senders, then each sender (0 and 1) with its port mask (port 0)
            Assert.Equal(new byte[] { 0x80, 2, 0, 0, 0, 0x01, 0, 1, 0, 0x01, 0 }, write.Data);
        }

        [Fact]
        public void BrightnessForAListedScreenNoPortHoldsIsNotReportedSet()
        {
            var reader = Reader();
            LEDDisplayInfoCollection displays;
            List<PhysicalDisplayInfo> physical;
            Assert.True(reader.GetPhysicalLedDisplayInfo(true, out displays, out physical));
            typeof(LCTServerMessageProxy).GetField("_bRegisted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader.ServerProxy, true);
            reader.DicScreenSn_PhysicalScreenSN.Add("CD34-00", "CD34-00");

            Assert.Equal(HWSettingResult.RESULT_SCREEN_NOTFOUND, reader.SetScreenBright("CD34-00", 0x80));
        }
    }
}
