using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using Xunit;

namespace Tests.NovaControl
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class DragScreenRectangleGridTests
    {
        private static readonly Color Wheat = Color.FromArgb(245, 222, 179);
        private static readonly Color SelectedFill = Color.FromArgb(160, 200, 255);

        // Two 100x80 boxes side by side, 40 apart.
        private static DragScreenRectangleGrid NewGrid()
        {
            DragScreenRectangleGrid grid = new DragScreenRectangleGrid();
            grid.Size = new Size(400, 300);
            grid.AddGrid("1-1-1", 0, 0, 1, false, Color.Red, new Rectangle(10, 10, 100, 80), null);
            grid.AddGrid("1-1-2", 0, 0, 2, false, Color.Red, new Rectangle(150, 10, 100, 80), null);
            grid.InvallidateDraw();
            return grid;
        }

        private static Bitmap Paint(DragScreenRectangleGrid grid)
        {
            Control panel = grid.DrawPannel;
            Bitmap bmp = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
            return bmp;
        }

        private static void Mouse(Control c, string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            MethodInfo m = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static void AssertColor(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void PaintsBoxesInNormalAndSelectedColoursAtTheScale()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.SelectedGridIndex = 1;
                using (Bitmap bmp = Paint(grid))
                {
                    AssertColor(Wheat, bmp.GetPixel(20, 20));
                    AssertColor(SelectedFill, bmp.GetPixel(160, 20));
                    AssertColor(SystemColors.AppWorkspace, bmp.GetPixel(130, 50));
                }

                grid.LengthForOnePixel = 0.5f;
                using (Bitmap bmp = Paint(grid))
                {
                    AssertColor(SelectedFill, bmp.GetPixel(80, 10));
                    AssertColor(SystemColors.AppWorkspace, bmp.GetPixel(160, 20));
                }
            }
        }

        [Fact]
        public void ClickOnABoxSelectsItAndRaisesTheEvents()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                Control panel = grid.DrawPannel;
                List<string> names = new List<string>();
                int selectionChanges = 0;
                grid.GridMouseDown += (s, e) => names.Add("down " + e.GridInfo.Name);
                grid.GridMouseUp += (s, e) => names.Add("up " + (e.GridInfo == null ? "none" : e.GridInfo.Name));
                grid.GridSelectionChanged += (s, e) => selectionChanges++;

                Mouse(panel, "MouseDown", 200, 50);
                Assert.Equal(-1, grid.SelectedGridIndex);
                Mouse(panel, "MouseUp", 200, 50);

                Assert.Equal(1, grid.SelectedGridIndex);
                Assert.Equal(GridSelectionSource.Click, grid.LastSelectionSource);
                Assert.Equal(1, selectionChanges);
                Assert.Equal(new[] { "down 1-1-2", "up 1-1-2" }, names.ToArray());
            }
        }

        [Fact]
        public void HandlersGetACloneNotTheStoredBox()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.GridMouseDown += (s, e) => e.GridInfo.Name = "changed";
                Mouse(grid.DrawPannel, "MouseDown", 50, 50);
                Assert.Equal("1-1-1", grid.CurGridInfoList[0].Name);
            }
        }

        [Fact]
        public void BoxSelectionPicksEveryBoxTheFrameTouches()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.AddGrid("1-1-3", 0, 0, 3, false, Color.Red, new Rectangle(10, 200, 50, 50), null);
                grid.EnableMultiSelect = true;
                Control panel = grid.DrawPannel;

                // Starts on empty space below the boxes.
                Mouse(panel, "MouseDown", 100, 150);
                Mouse(panel, "MouseMove", 130, 100);
                Mouse(panel, "MouseMove", 160, 60);
                Mouse(panel, "MouseUp", 160, 60);

                Assert.Equal(new List<int> { 0, 1 }, grid.SelectedGridIndices);
                Assert.Equal(0, grid.SelectedGridIndex);
                Assert.Equal(GridSelectionSource.BoxSelect, grid.LastSelectionSource);

                // A frame under 3 px on both sides clears the selection.
                Mouse(panel, "MouseDown", 130, 150);
                Mouse(panel, "MouseUp", 131, 151);
                Assert.Empty(grid.SelectedGridIndices);
                Assert.Equal(-1, grid.SelectedGridIndex);
            }
        }

        [Fact]
        public void DraggingASelectedBoxMovesItSnapsToItsNeighbourAndReportsOnce()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.IsSupportDragItem = true;
                grid.SelectedGridIndex = 1;
                Control panel = grid.DrawPannel;
                List<Rectangle> reported = new List<Rectangle>();
                grid.GridPositonChanged += (s, e) => reported.Add(e.GridInfo.Region);

                // Box 1 starts at x 150; 36 px left puts it at 114, 4 from box 0's right edge
                // (110), inside the 6-unit snap distance.
                Mouse(panel, "MouseDown", 200, 50);
                Mouse(panel, "MouseMove", 180, 50);
                Mouse(panel, "MouseMove", 164, 50);
                Mouse(panel, "MouseUp", 164, 50);

                Assert.Equal(new Rectangle(110, 10, 100, 80), grid.CurGridInfoList[1].Region);
                Assert.Equal(new[] { new Rectangle(110, 10, 100, 80) }, reported.ToArray());
            }
        }

        [Fact]
        public void DraggingStopsAtTheLeftEdgeAndWithoutSnapKeepsTheMouseDelta()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.IsSupportDragItem = true;
                grid.EnableAdsorption = false;
                grid.SelectedGridIndex = 0;
                Control panel = grid.DrawPannel;

                Mouse(panel, "MouseDown", 50, 50);
                Mouse(panel, "MouseMove", 20, 70);
                Mouse(panel, "MouseUp", 20, 70);
                // dx -30 is clamped to -10 so the box stops at x 0.
                Assert.Equal(new Rectangle(0, 30, 100, 80), grid.CurGridInfoList[0].Region);
            }
        }

        [Fact]
        public void SetSelectedGridIndicesDropsInvalidAndRepeatedIndices()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                int events = 0;
                grid.GridSelectionChanged += (s, e) => events++;
                grid.SetSelectedGridIndices(new List<int> { 7, 1, 1, -1, 0 }, true);

                Assert.Equal(new List<int> { 1, 0 }, grid.SelectedGridIndices);
                Assert.Equal(1, grid.SelectedGridIndex);
                Assert.Equal(GridSelectionSource.Api, grid.LastSelectionSource);
                Assert.Equal(1, events);
            }
        }

        [Fact]
        public void RemovingAnEarlierBoxKeepsTheSelectionOnTheSameBox()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.SelectedGridIndex = 1;
                Assert.True(grid.RemoveGrid(0));
                Assert.Equal(0, grid.SelectedGridIndex);
                Assert.Equal(new List<int> { 0 }, grid.SelectedGridIndices);

                // With nothing selected, removing the selected index removes nothing.
                grid.SelectedGridIndex = -1;
                Assert.True(grid.RemoveGrid(grid.SelectedGridIndex));
                Assert.Single(grid.CurGridInfoList);
            }
        }

        [Fact]
        public void GridValidInfoIsRelativeToTheUnionOfAllBoxes()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                Assert.True(grid.GetGridValidInfo(1, out var info));
                Assert.Equal(new Rectangle(140, 0, 100, 80), info.Region);
                Assert.Equal(new Rectangle(150, 10, 100, 80), grid.CurGridInfoList[1].Region);
                Assert.False(grid.GetGridValidInfo(2, out info));
                Assert.Null(info);
            }
        }

        [Fact]
        public void ChangeNameShowWritesAddressAndSizeIntoEachName()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.InvaChangeNameShow("W", "H");
                Assert.Equal("0-0-1,W：100,H：80", grid.CurGridInfoList[0].Name);
            }
        }

        [Fact]
        public void TopmostBoxUnderThePixelIsFoundAndCanBeSentToBack()
        {
            using (DragScreenRectangleGrid grid = NewGrid())
            {
                grid.AddGrid("over", 0, 0, 3, false, Color.Red, new Rectangle(50, 20, 20, 20), null);
                Assert.True(grid.TryGetGridIndexAtPixel(60, 30, out int index));
                Assert.Equal(2, index);
                Assert.False(grid.TryGetGridIndexAtPixel(130, 50, out index));

                Assert.True(grid.SendGridToBack(2, out int newIndex));
                Assert.Equal(0, newIndex);
                Assert.Equal("over", grid.CurGridInfoList[0].Name);
            }
        }
    }
}
