using System.Collections.Generic;
using System.Drawing;
using Nova.ComplexControl;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using Xunit;

namespace Tests.NovaComplexControl
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class ComplexDragScreenRectangleGridTests
    {
        private static ComplexDragScreenRectangleGrid NewGrid()
        {
            var grid = new ComplexDragScreenRectangleGrid();
            grid.Size = new Size(400, 300);
            grid.AddGrid("1-1-1", 0, 0, 1, false, Color.Red, new Rectangle(10, 10, 100, 80), null);
            grid.AddGrid("1-1-2", 0, 0, 2, false, Color.Red, new Rectangle(150, 40, 100, 80), null);
            return grid;
        }

        [Fact]
        public void PixelHitFindsTheCabinetUnderIt()
        {
            using (var grid = NewGrid())
            {
                Assert.True(grid.GetGridInfoByPixel(160, 50, out DragRectGridInfo hit));
                Assert.Equal("1-1-2", hit.RcfgxName);
                Assert.False(grid.GetGridInfoByPixel(120, 5, out hit));
                Assert.Null(hit);
            }
        }

        [Fact]
        public void AlignmentMovesEveryCabinetToTheSharedEdge()
        {
            using (var grid = NewGrid())
            {
                grid.Alignment(AlignStyle.Top);
                grid.Alignment(AlignStyle.Right);
                List<DragRectGridInfo> cabinets = grid.GridInfoListClone();
                Assert.All(cabinets, c => Assert.Equal(new Point(150, 10), c.Region.Location));
            }
        }

        [Fact]
        public void LinesAreEndedOnlyWhenEveryCabinetIsRouted()
        {
            using (var grid = new ComplexDragScreenRectangleGrid())
            {
                Assert.False(grid.CheckLineEnd());
                grid.AddGrid("a", 0, 0, 1, false, Color.Red, new Rectangle(0, 0, 10, 10), null);
                Assert.True(grid.CheckLineEnd());
                grid.AddGrid("b", 0xFF, 0xFF, 0xFF, false, Color.Red, new Rectangle(20, 0, 10, 10), null);
                Assert.False(grid.CheckLineEnd());
            }
        }

        [Fact]
        public void RenumberingAfterADeleteKeepsUnroutedCabinetsUnrouted()
        {
            using (var grid = new ComplexDragScreenRectangleGrid { IsAutoOrderLine = true })
            {
                grid.AddGrid("a", 1, 1, 1, false, Color.Red, new Rectangle(0, 0, 10, 10), null);
                grid.AddGrid("b", 1, 1, 2, false, Color.Red, new Rectangle(20, 0, 10, 10), null);
                grid.AddGrid("c", 0xFF, 0xFF, 0xFF, false, Color.Red, new Rectangle(40, 0, 10, 10), null);
                DragRectGridInfo a;
                Assert.True(grid.GetGridInfoByPixel(5, 5, out a));

                grid.RemoveGridInfo(a);

                Assert.False(grid.CheckLineEnd());
            }
        }
    }
}
