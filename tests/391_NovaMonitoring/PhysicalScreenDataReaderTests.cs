using System.Collections.Generic;
using System.Reflection;
using Nova.Monitoring.Common;
using Nova.Monitoring.MarsDataAcquisition;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.MarsDataAcquisition
{
    public class PhysicalScreenDataReaderTests
    {
        private static ScanBoardRegionInfo Board(byte sender, ushort x, ushort width)
        {
            return new ScanBoardRegionInfo { SenderIndex = sender, X = x, Y = 0, Width = width, Height = 64 };
        }

        [Fact]
        public void ScreensReadFromThePortBecomeBasicInfosWithTheirCardCounts()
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

            List<LedBasicInfo> screens = reader.GetAllPhysicalScreenInfo(new LEDDisplayInfoCollection());

            Assert.Equal(new[] { "AB12-00", "AB12-01" }, screens.ConvertAll(a => a.Sn));
            Assert.Equal(128, screens[0].Width);
            Assert.Equal(64 * 128, screens[0].PointCount);
            Assert.Equal("COM3", screens[1].Commport);
            Assert.Equal(1, screens[1].LedIndexOfCom);
            Assert.Equal(2, screens[0].PartInfos.Find(p => p.Type == DeviceType.DeviceType_Mars).Amount);
            Assert.Equal(2, screens[0].PartInfos.Find(p => p.Type == DeviceType.DeviceType_ReceiveCard).Amount);
        }
    }
}
