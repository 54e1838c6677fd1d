using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.GigabitSystemUI
{
    public class ScreenAreaSelectTests
    {
        // A complex screen of two 64x32 boards side by side, the screen at (100, 50).
        private static ComplexLEDDisplayInfo TwoBoardScreen()
        {
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
            screen.ScanBoardRegionInfoList.Add(new ScanBoardRegionInfo { X = 100, Y = 50, Width = 64, Height = 32 });
            screen.ScanBoardRegionInfoList.Add(new ScanBoardRegionInfo { X = 164, Y = 50, Width = 64, Height = 32 });
            return screen;
        }

        [Fact]
        public void FullScreenSelectsEveryBoardWholeAtItsOffset()
        {
            using (UC_FullScreenSelect select = new UC_FullScreenSelect())
            {
                select.LedDisplayInfo = TwoBoardScreen();

                List<ScanBoardSelectedAreaInfo> areas;
                Assert.True(select.GetAllSBSelectedAreaInfo(out areas));

                Assert.Equal(2, areas.Count);
                Assert.Equal(new Point(0, 0), areas[0].SelectedSbPosInScreen);
                Assert.Equal(new Point(64, 0), areas[1].SelectedSbPosInScreen);
                Assert.Equal(new[] { new Rectangle(0, 0, 64, 32) }, areas[1].SelectedRectInSB);
            }
        }

        [Fact]
        public void FullScreenWithoutScreenGivesNothing()
        {
            using (UC_FullScreenSelect select = new UC_FullScreenSelect())
            {
                List<ScanBoardSelectedAreaInfo> areas;
                Assert.False(select.GetAllSBSelectedAreaInfo(out areas));
                Assert.Null(areas);
            }
        }

        [Fact]
        public void PixelAreaIsCutIntoThePartsOfTheBoardsItCovers()
        {
            using (UC_PixelSelect select = new UC_PixelSelect())
            {
                select.LedDisplayInfo = TwoBoardScreen();
                // Start given on the whole desktop: the screen starts at (100, 50).
                select.SelectedStartX = 132;
                select.SelectedStartY = 50;
                select.SelectedWidth = 64;
                select.SelectedHeight = 16;

                List<ScanBoardSelectedAreaInfo> areas;
                Assert.True(select.GetAllSBSelectedAreaInfo(out areas));

                Assert.Equal(2, areas.Count);
                Assert.Equal(new[] { new Rectangle(32, 0, 32, 16) }, areas[0].SelectedRectInSB);
                Assert.Equal(new Point(64, 0), areas[1].SelectedSbPosInScreen);
                Assert.Equal(new[] { new Rectangle(0, 0, 32, 16) }, areas[1].SelectedRectInSB);
            }
        }

        [Fact]
        public void MovingTheStartShrinksTheAreaToStayOnTheScreen()
        {
            using (UC_PixelSelect select = new UC_PixelSelect())
            {
                select.LedDisplayInfo = TwoBoardScreen();
                select.SelectedStartX = 200;

                Assert.Equal(100, select.SelectedStartX);
                Assert.Equal(28, select.SelectedWidth);
            }
        }

        [Fact]
        public void AreaBeyondTheScreenWithLockedSizeIsRefused()
        {
            using (UC_PixelSelect select = new UC_PixelSelect())
            {
                select.LedDisplayInfo = TwoBoardScreen();
                select.PixelModelUISetting(false);
                select.SelectedStartX = 200;

                List<ScanBoardSelectedAreaInfo> areas;
                Assert.False(select.GetAllSBSelectedAreaInfo(out areas));
            }
        }

        [Fact]
        public void LockedAreaThatFitsTheScreenSendsNoEmptySelection()
        {
            using (UC_PixelSelect select = new UC_PixelSelect())
            {
                select.LedDisplayInfo = TwoBoardScreen();
                select.SelectedWidth = 32;
                select.PixelModelUISetting(false);
                List<int> boardCounts = new List<int>();
                select.SelSBAreaInfoChangedEvent += (sender, e) => boardCounts.Add(e.SelSBAreaInfoList.Count);

                // X 80 + width 32 ends at 112, inside the screen's 128.
                select.SelectedStartX = 180;

                Assert.NotEmpty(boardCounts);
                Assert.DoesNotContain(0, boardCounts);
            }
        }

        [Fact]
        public void ScreenIndexPastTheListIsNotKept()
        {
            using (UC_ScreenAreaAcquirer acquirer = new UC_ScreenAreaAcquirer())
            {
                acquirer.LEDDisplayInfoList = new List<ILEDDisplayInfo> { TwoBoardScreen() };
                acquirer.CurrentScreenIndex = 0;
                acquirer.CurrentScreenIndex = 1;

                Assert.Equal(0, acquirer.CurrentScreenIndex);
                acquirer.UpdateLanguage(new System.Collections.Hashtable(), new System.Collections.Hashtable());
            }
        }
    }
}
