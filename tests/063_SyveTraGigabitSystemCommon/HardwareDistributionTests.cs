using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.SyveTraGigabitSystemCommon063
{
    public class HardwareDistributionTests
    {
        private static List<ScanBoardRegionInfo> Distribute(ScanBoardConnectType connect)
        {
            var screen = new SimpleLEDDisplayInfo();
            screen.PixelColsInScanBd = 64;
            screen.PixelRowsInScanBd = 32;
            screen.ScanBdCols = 3;
            screen.ScanBdRows = 2;
            screen.X = 10;
            screen.Y = 20;
            Assert.True(screen.SetPortColsAndRows(1, 1));
            SimpleLEDDisplayInfo.PortScanBoardInfo port = screen.GetPortScanBoardInfo(0);
            port.ConnectType = connect;
            port.ScanBdEndColNo = 3;
            port.ScanBdEndRowNo = 2;

            var dvi = new GraphicsDVIPortInfo();
            dvi.GraphicsWidth = 1024;
            dvi.GraphicsHeight = 768;
            List<ScanBoardRegionInfo> boards;
            Assert.True(new HardwareDistributionCaculator(dvi).GetSenderAllRegionInfo(screen, out boards));
            return boards;
        }

        private static int IndexAt(List<ScanBoardRegionInfo> boards, int x, int y)
        {
            return boards.Single(b => b.X == x && b.Y == y).ConnectIndex;
        }

        [Fact]
        public void ScanBoardsArePlacedAndNumberedAlongTheSnakeCable()
        {
            List<ScanBoardRegionInfo> boards = Distribute(ScanBoardConnectType.LeftTop_Horizontal);

            Assert.Equal(6, boards.Count);
            Assert.Equal(0, IndexAt(boards, 10, 20));
            Assert.Equal(2, IndexAt(boards, 138, 20));
            Assert.Equal(3, IndexAt(boards, 138, 52));
            Assert.Equal(5, IndexAt(boards, 10, 52));
        }

        [Fact]
        public void VerticalCableFromTheBottomRightRunsUpTheLastColumnFirst()
        {
            List<ScanBoardRegionInfo> boards = Distribute(ScanBoardConnectType.RightBottom_Vertical);

            Assert.Equal(0, IndexAt(boards, 138, 52));
            Assert.Equal(1, IndexAt(boards, 138, 20));
            Assert.Equal(2, IndexAt(boards, 74, 20));
            Assert.Equal(4, IndexAt(boards, 10, 52));
            Assert.Equal(5, IndexAt(boards, 10, 20));
        }

        [Fact]
        public void ModuleRunLineIsRepeatedPerModuleInCascadeOrder()
        {
            List<Point> run;
            Assert.True(PointDetectCaculator.ModRunLineToScanRunLine(new byte[] { 0, 0, 1, 0 }, 2, 1, 4, 8, ModuleCascadeDiretion.RightToLeft, out run));

            Assert.Equal(new[] { new Point(4, 0), new Point(5, 0), new Point(0, 0), new Point(1, 0) }, run);
        }

        [Fact]
        public void DetectBitsGoToTheColourTheDefaultCodeGivesEachSocket()
        {
            // Code 0xE4 (as 061 sets it): sockets 0, 1, 2, 3 of a pixel are red A, green, blue, red B.
            byte[] table = new byte[16];
            for (int k = 0; k < 8; k++)
            {
                table[k * 2] = (byte)k;
            }
            byte[,] lineData = new byte[4, 1];
            lineData[0, 0] = 0x01;   // red A of point 0
            lineData[2, 0] = 0x02;   // blue of point 1

            List<DetectPointInfo> points;
            Assert.True(PointDetectCaculator.PointDetectDataReverse(1, 1, 4, 0xE4, table, 8, lineData, out points));

            Assert.Equal(8, points.Count);
            Assert.True(points[0].IsRedAPointFault);
            Assert.False(points[0].IsGreenPointFault);
            Assert.True(points[1].IsBluePointFault);
            Assert.False(points[1].IsRedAPointFault);
        }
    }
}
