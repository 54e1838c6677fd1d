using System;
using System.Collections.Generic;
using System.IO;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.SupperDisplay
{
    public class SupperDisplayTests
    {
        private static OneScreenInfoOfSupperDisplay Screen(string sn, byte index, ushort x)
        {
            return new OneScreenInfoOfSupperDisplay { FirstSenderSN = sn, ScreenIndex = index, ScreenX = x, ScreenWidth = 64, ScreenHeight = 32 };
        }

        [Fact]
        public void WallsAreWrittenToAFileAndReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Supper_" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "SupperDisplay.xml");
            var wall = new SupperDisplayInfo("Wall", 2) { SupperDisplaySN = "W1" };
            wall.SetOneScreenInfo(0, Screen("SNA", 0, 0));
            wall.SetOneScreenInfo(1, Screen("SNB", 1, 64));
            try
            {
                Assert.True(SupperDisplayConfigFile.SaveAllSupperDispalyInfo(file, new List<SupperDisplayInfo> { wall }));

                List<SupperDisplayInfo> read;
                Assert.True(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(file, out read));
                var back = Assert.Single(read);
                Assert.Equal("Wall", back.SupperDisplayName);
                Assert.Equal("W1", back.SupperDisplaySN);
                Assert.Equal(2, back.ScreenCount);
                Assert.Equal("SNB-01", back[1].ScreenSN);
                Assert.Equal(64, back[1].ScreenX);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoadingFromAMissingFolderOrFileFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Supper_" + Guid.NewGuid().ToString("N"));
            List<SupperDisplayInfo> read;
            Assert.False(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(Path.Combine(dir, "a.xml"), out read));
            Assert.Null(read);
            Assert.False(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"), out read));
        }

        [Fact]
        public void AReadWallIsPaddedWithEmptySlotsUpToItsScreenCount()
        {
            string file = Path.Combine(Path.GetTempPath(), "Supper_" + Guid.NewGuid().ToString("N") + ".xml");
            var wall = new SupperDisplayInfo("W", 1);
            wall.SetOneScreenInfo(0, Screen("SNA", 0, 0));
            wall.ScreenCount = 3;
            try
            {
                Assert.True(SupperDisplayConfigFile.SaveAllSupperDispalyInfo(file, new List<SupperDisplayInfo> { wall }));
                List<SupperDisplayInfo> read;
                Assert.True(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(file, out read));
                Assert.Equal(3, read[0].LedScreenInfoList.Count);
                Assert.NotNull(read[0][0]);
                Assert.Null(read[0][2]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AReadWallWithoutScreensGivesNoScreenForAnIndex()
        {
            string file = Path.Combine(Path.GetTempPath(), "Supper_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Assert.True(SupperDisplayConfigFile.SaveAllSupperDispalyInfo(file, new List<SupperDisplayInfo> { new SupperDisplayInfo("W", 0) }));
                List<SupperDisplayInfo> read;
                Assert.True(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(file, out read));
                Assert.Null(read[0][0]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ScreenSlotsOutsideTheScreenCountAreRefused()
        {
            var wall = new SupperDisplayInfo("W", 2);
            Assert.False(wall.SetOneScreenInfo(2, Screen("S", 0, 0)));
            Assert.Null(wall[5]);
            Assert.True(wall.SetOneScreenInfo(1, Screen("S", 0, 0)));
            Assert.True(wall.ClearAllScreenInfo());
            Assert.Null(wall[1]);
            Assert.Equal(2, wall.LedScreenInfoList.Count);
        }

        [Fact]
        public void WithoutWallsEveryScreenIsItsOwnPhysicalDisplay()
        {
            var screens = new Dictionary<string, List<ILEDDisplayInfo>>
            {
                { "COM3", new List<ILEDDisplayInfo> { new SimpleLEDDisplayInfo(), new SimpleLEDDisplayInfo() } }
            };
            var sn = new Dictionary<string, string> { { "COM3", "SN1" } };

            var list = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(screens, null, sn);

            Assert.Equal(2, list.Count);
            Assert.Equal("COM3-2", list[1].PhysicalScreenName);
            Assert.Equal("SN1-01", list[1].PhysicalScreenSN);
            Assert.Same(screens["COM3"][1], list[1].LedInfoDic["COM3"][0]);
            Assert.Null(list[1].ScreenCombineInfo);
            Assert.Equal("COM3-Screen2", ConstructPhysicalDisplaynInfo.GetPhysicalName(list[1], "Screen"));
        }

        [Fact]
        public void AWallTakesItsScreensByTheSenderSerialAndTheRestStandAlone()
        {
            var s0 = new SimpleLEDDisplayInfo();
            var s1 = new SimpleLEDDisplayInfo();
            var screens = new SerializableDictionary<string, List<ILEDDisplayInfo>>();
            screens.Add("COM3", new List<ILEDDisplayInfo> { s0, s1 });
            var sn = new Dictionary<string, string> { { "COM3", "SNA" } };
            var wall = new SupperDisplayInfo("Wall", 3) { SupperDisplaySN = "W1" };
            wall.SetOneScreenInfo(0, Screen("sna", 1, 0));
            wall.SetOneScreenInfo(1, Screen("OTHER", 0, 0));

            var list = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(screens, new List<SupperDisplayInfo> { wall }, sn);

            Assert.Equal(2, list.Count);
            Assert.Equal("Wall", list[0].PhysicalScreenName);
            Assert.Same(s1, Assert.Single(list[0].LedInfoDic["COM3"]));
            Assert.Equal(new List<byte> { 1 }, list[0].CurConfigLedInfoIndexDic["COM3"]);
            Assert.Equal("COM3", wall[0].CommPortName);
            Assert.Equal(2, list[0].ScreenCombineInfo.ScreenCount);
            Assert.Equal("Wall", ConstructPhysicalDisplaynInfo.GetPhysicalName(list[0], "Screen"));
            Assert.Same(s0, list[1].LedInfoDic["COM3"][0]);
            Assert.Equal("COM3-1", list[1].PhysicalScreenName);
        }

        [Fact]
        public void WithoutASerialMapNoWallIsBuiltAndAnEmptyDictionaryGivesNothing()
        {
            var screens = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { new SimpleLEDDisplayInfo() } } };
            var wall = new SupperDisplayInfo("Wall", 1);
            wall.SetOneScreenInfo(0, Screen("SNA", 0, 0));

            var list = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(screens, new List<SupperDisplayInfo> { wall });

            Assert.Equal("COM1-1", Assert.Single(list).PhysicalScreenName);
            Assert.Equal(string.Empty, list[0].PhysicalScreenSN);
            Assert.Empty(ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(new SerializableDictionary<string, List<ILEDDisplayInfo>>(), new List<SupperDisplayInfo> { wall }, null));
        }
    }
}
