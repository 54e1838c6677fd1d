using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Xunit;

namespace Tests.CommonInfoAccessor
{
    public class NewScreenDataConvertorTests
    {
        private static ScreenDataInSoftSpace Fragment(string uuid, LEDDisplyType type, int x, int col)
        {
            ScreenDataInSoftSpace screen = new ScreenDataInSoftSpace();
            screen.UUID = uuid;
            screen.ScrType = type;
            screen.CabinetCol = 2;
            screen.CabinetRow = 1;
            CabinetInDevice cab = new CabinetInDevice();
            cab.DevID = 0;
            cab.NetPort = 1;
            cab.XPos = x;
            cab.Width = 64;
            cab.Height = 32;
            cab.ColIndexInScreen = col;
            cab.RowIndexInScreen = 0;
            screen.CabinetInDevice.Add(cab);
            return screen;
        }

        [Fact]
        public void FragmentsOfOneScreenFromTwoSendersMergeIntoOneGrid()
        {
            Dictionary<byte, List<ScreenDataInSoftSpace>> fromDevices = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
            fromDevices.Add(2, new List<ScreenDataInSoftSpace> { Fragment("s1", LEDDisplyType.NormalScreen, 64, 1) });
            fromDevices.Add(1, new List<ScreenDataInSoftSpace> { Fragment("s1", LEDDisplyType.NormalScreen, 0, 0) });

            List<ILEDDisplayInfo> screens;
            bool ok = new NewScreenDataConvertor().GetScreenDataInEditZone(fromDevices, out screens);

            Assert.True(ok);
            StandardLEDDisplayInfo screen = Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(screens));
            Assert.Equal(1, screen[0, 0].SenderIndex);
            Assert.Equal(2, screen[1, 0].SenderIndex);
            Assert.Equal(64, screen[1, 0].X);
            Assert.Equal(64, screen[1, 0].Width);
        }

        [Fact]
        public void ScreensComeOutInScreenIndexOrder()
        {
            ScreenDataInSoftSpace second = Fragment("s2", LEDDisplyType.NormalScreen, 128, 0);
            second.ScreenIndex = 2;
            ScreenDataInSoftSpace first = Fragment("s1", LEDDisplyType.NormalScreen, 0, 0);
            first.ScreenIndex = 1;
            Dictionary<byte, List<ScreenDataInSoftSpace>> fromDevices = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
            fromDevices.Add(1, new List<ScreenDataInSoftSpace> { second, first });

            List<ILEDDisplayInfo> screens;
            Assert.True(new NewScreenDataConvertor().GetScreenDataInEditZone(fromDevices, out screens));

            Assert.Equal(2, screens.Count);
            Assert.Equal(0, ((StandardLEDDisplayInfo)screens[0])[0, 0].X);
            Assert.Equal(128, ((StandardLEDDisplayInfo)screens[1])[0, 0].X);
        }

        [Fact]
        public void EditorScreenIsSplitPerSenderOfItsCabinets()
        {
            StandardLEDDisplayInfo editScreen = new StandardLEDDisplayInfo();
            editScreen.SetScreenSbColsAndRows(2, 1);
            editScreen[0, 0].SenderIndex = 1;
            editScreen[0, 0].Width = 64;
            editScreen[1, 0].SenderIndex = 2;
            editScreen[1, 0].X = 64;
            editScreen[1, 0].ColIndexInScreen = 1;

            Dictionary<byte, List<ScreenDataInSoftSpace>> toDevices;
            bool ok = new NewScreenDataConvertor().GetScreenDataInSoftSpace(new List<ILEDDisplayInfo> { editScreen }, out toDevices);

            Assert.True(ok);
            Assert.Equal(new byte[] { 1, 2 }, new List<byte>(toDevices.Keys).ToArray());
            ScreenDataInSoftSpace onSecond = Assert.Single(toDevices[2]);
            Assert.Equal(LEDDisplyType.NormalScreen, onSecond.ScrType);
            Assert.Equal(64, Assert.Single(onSecond.CabinetInDevice).XPos);
            Assert.Equal(toDevices[1][0].UUID, onSecond.UUID);
        }

        [Fact]
        public void ScreenOfUnknownTypeIsDroppedAndMissingInputFails()
        {
            Dictionary<byte, List<ScreenDataInSoftSpace>> fromDevices = new Dictionary<byte, List<ScreenDataInSoftSpace>>();
            fromDevices.Add(1, new List<ScreenDataInSoftSpace> { Fragment("s2", LEDDisplyType.CommonIrregularType, 0, 0) });
            NewScreenDataConvertor convertor = new NewScreenDataConvertor();

            List<ILEDDisplayInfo> screens;
            Assert.True(convertor.GetScreenDataInEditZone(fromDevices, out screens));
            Assert.Empty(screens);

            Assert.False(convertor.GetScreenDataInEditZone(null, out screens));
            Assert.Null(screens);
            Dictionary<byte, List<ScreenDataInSoftSpace>> toDevices;
            Assert.False(convertor.GetScreenDataInSoftSpace(null, out toDevices));
            Assert.Null(toDevices);
        }

        [Fact]
        public void AStandardScreensDviSelectionSurvivesTheSplitAndTheMerge()
        {
            StandardLEDDisplayInfo editScreen = new StandardLEDDisplayInfo();
            editScreen.SetScreenSbColsAndRows(1, 1);
            editScreen[0, 0].SenderIndex = 1;
            editScreen[0, 0].Width = 64;
            editScreen[0, 0].DviSelect = DviSelectMode.HDMI;
            NewScreenDataConvertor convertor = new NewScreenDataConvertor();

            Dictionary<byte, List<ScreenDataInSoftSpace>> toDevices;
            Assert.True(convertor.GetScreenDataInSoftSpace(new List<ILEDDisplayInfo> { editScreen }, out toDevices));
            List<ILEDDisplayInfo> screens;
            Assert.True(convertor.GetScreenDataInEditZone(toDevices, out screens));

            StandardLEDDisplayInfo screen = Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(screens));
            Assert.Equal(DviSelectMode.HDMI, screen[0, 0].DviSelect);
        }
    }
}
