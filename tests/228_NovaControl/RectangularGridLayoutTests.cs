using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using Xunit;

namespace Tests.NovaControl228
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class RectangularGridLayoutTests
    {
        private static RectangularGridLayout NewLayout(out Control panel)
        {
            RectangularGridLayout layout = new RectangularGridLayout();
            layout.Size = new Size(326, 289);
            Assert.True(layout.AddRectangularGrid(new Rectangle(10, 10, 60, 40), "a", "objA"));
            Assert.True(layout.AddRectangularGrid(new Rectangle(100, 10, 60, 40), "b", "objB"));
            layout.InvalidateDrawArea();
            panel = layout.Controls["bufferPanel_DrawZoon"];
            Paint(panel).Dispose();
            return layout;
        }

        private static Bitmap Paint(Control panel)
        {
            Bitmap bmp = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
            return bmp;
        }

        private static void Mouse(Control c, string what, int x, int y)
        {
            MethodInfo m = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void PaintsCellsInTheNormalAndSelectedStyles()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                Assert.True(layout.AddOneSelectedGrid("b"));
                using (Bitmap bmp = Paint(panel))
                {
                    Assert.Equal(Color.Wheat.ToArgb(), bmp.GetPixel(20, 20).ToArgb());
                    Assert.Equal(Color.Cyan.ToArgb(), bmp.GetPixel(110, 20).ToArgb());
                    Assert.NotEqual(Color.Wheat.ToArgb(), bmp.GetPixel(85, 20).ToArgb());
                }
            }
        }

        [Fact]
        public void ClickSelectsTheCellAndReportsItWithItsObject()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                object pressedObj = null;
                int changes = 0;
                layout.GridMouseDown += (s, e) => pressedObj = e.GridInfo.CustomObj;
                layout.GridSelectionChanged += (s, e) => changes++;

                Mouse(panel, "MouseDown", 120, 30);
                Mouse(panel, "MouseUp", 120, 30);

                Assert.Equal("objB", pressedObj);
                Assert.Equal(new[] { "b" }, layout.SelectedGrid.Select(g => g.Key).ToArray());
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void DraggingABoxSelectsEveryCellItTouches()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                Mouse(panel, "MouseDown", 5, 100);
                Mouse(panel, "MouseMove", 50, 70);
                Mouse(panel, "MouseMove", 110, 45);
                Mouse(panel, "MouseUp", 110, 45);

                Assert.Equal(new[] { "a", "b" }, layout.SelectedGrid.Select(g => g.Key).OrderBy(k => k).ToArray());

                // With multi-select off only the first cell hit is kept.
                layout.IsCanSelectMoreGrid = false;
                Mouse(panel, "MouseDown", 5, 100);
                Mouse(panel, "MouseMove", 111, 46);
                Mouse(panel, "MouseUp", 111, 46);
                Assert.Single(layout.SelectedGrid);
            }
        }

        [Fact]
        public void AnInvalidCellIsNotHitAndCannotBeSelected()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                Assert.True(layout.SetOneGridIsValid("b", false));
                Paint(panel).Dispose();
                bool pressed = false;
                RectangularGridInfo hit = new RectangularGridInfo();
                layout.GridMouseDown += (s, e) => { pressed = true; hit = e.GridInfo; };

                Mouse(panel, "MouseDown", 120, 30);
                Mouse(panel, "MouseUp", 120, 30);

                Assert.True(pressed);
                Assert.Null(hit);
                Assert.Empty(layout.SelectedGrid);
            }
        }

        [Fact]
        public void AddingRejectsTheEmptyRegionAndARepeatedKey()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                Assert.False(layout.AddRectangularGrid(Rectangle.Empty, "c", null));
                Assert.False(layout.AddRectangularGrid(new Rectangle(0, 0, 5, 5), "a", null));
                Assert.Equal(2, layout.GridDic.Count);
                Assert.Equal(new Rectangle(10, 10, 60, 40), layout["a"].Region);
            }
        }

        [Fact]
        public void SelectedGridReturnsCopies()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                layout.AddOneSelectedGrid("a");
                List<RectangularGridInfo> selected = layout.SelectedGrid;
                selected[0].Style.BackColor = Color.Red;
                selected[0].Region = Rectangle.Empty;
                Assert.Equal(Color.Wheat, layout["a"].Style.BackColor);
                Assert.Equal(new Rectangle(10, 10, 60, 40), layout["a"].Region);
            }
        }

        [Fact]
        public void ACtrlClickTogglesTheCellOnce()
        {
            using (RectangularGridLayout layout = NewLayout(out Control panel))
            {
                layout.AddOneSelectedGrid("a");
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
                Mouse(panel, "MouseDown", 120, 30);
                Mouse(panel, "MouseUp", 120, 30);

                Assert.Equal(new[] { "a", "b" }, layout.SelectedGrid.Select(g => g.Key).OrderBy(k => k).ToArray());
            }
        }
    }
}
