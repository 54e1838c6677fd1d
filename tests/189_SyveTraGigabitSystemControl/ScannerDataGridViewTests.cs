using System;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using Xunit;

namespace Tests.SyveTraGigabitSystemControl189
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class ScannerDataGridViewTests
    {
        private static string[] Lines(ScannerDataGridView grid, int col, int row)
        {
            return ((string)grid[col, row].Value).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        [Fact]
        public void RegionSetOnACellIsShownAndColouredThere()
        {
            using (var grid = new ScannerDataGridView(2, 2))
            {
                grid.AddScannerColor("used", new ScannerDataGridView.ScannerColor { BackColor = Color.Red, ForeColor = Color.White });
                var info = new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 2, DVIIndex = 0, ConnectIndex = 3, Width = 128, Height = 64 };

                Assert.True(grid.SetScannerRegionInfo(1, 0, "used", info));

                Assert.Equal(new[] { "发送卡号:1", "网口号:2", "接收卡号:3", "宽度:128", "高度:64" }, Lines(grid, 1, 0));
                Assert.Equal(Color.Red, grid[1, 0].Style.BackColor);
                var back = new ScanBoardRegionInfo();
                Assert.True(grid.GetScannerRegionInfo(1, 0, ref back));
                Assert.Equal(3, back.ConnectIndex);
            }
        }

        [Fact]
        public void SizedGridReportsItsCardCountsAndZoomFillsTheCells()
        {
            using (var grid = new ScannerDataGridView(3, 2))
            {
                Assert.Equal(3, grid.ScannerCols);
                Assert.Equal(2, grid.ScannerRows);
                grid.SetScannerRegionInfo(2, 1, "used", new ScanBoardRegionInfo { SenderIndex = 1, PortIndex = 2, ConnectIndex = 3, Width = 128, Height = 64 });
                grid.ResetScannerRegionSize(2f);
                Assert.Equal("宽度:128", Lines(grid, 2, 1)[3]);
            }
        }

        [Fact]
        public void BlankCellCountsAsRegionButEmptyCellDoesNot()
        {
            using (var grid = new ScannerDataGridView(2, 1))
            {
                Assert.False(grid.IsGridHasRegionInfo(0, 0));
                grid.SetScannerRegionInfo(0, 0, "none", new ScanBoardRegionInfo { SenderIndex = 255, DVIIndex = 255 });
                Assert.True(grid.IsGridHasRegionInfo(0, 0));
                Assert.Equal("接收卡号:留空", Lines(grid, 0, 0)[2]);
                Assert.False(grid.SetScannerRegionInfo(1, 0, "none", null));
            }
        }
    }
}
