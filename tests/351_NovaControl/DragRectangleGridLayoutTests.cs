using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using Xunit;

namespace Tests.NovaControl351
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class DragRectangleGridLayoutTests
    {
        private static DragRectangleGridLayout NewLayout()
        {
            DragRectangleGridLayout layout = new DragRectangleGridLayout();
            layout.Size = new Size(400, 300);
            layout.AddGrid("A", new Rectangle(0, 0, 100, 80), null);
            layout.AddGrid("B", new Rectangle(130, 10, 100, 80), null);
            layout.InvallidateDraw();
            return layout;
        }

        private static void Mouse(Control c, string what, int x, int y)
        {
            MethodInfo m = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static Bitmap Paint(DragRectangleGridLayout layout)
        {
            Control panel = layout.DrawPannel;
            Bitmap bmp = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
            return bmp;
        }

        [Fact]
        public void PressOnAGridSelectsItAndPaintsItInTheSelectedStyle()
        {
            using (DragRectangleGridLayout layout = NewLayout())
            {
                string pressed = null;
                int changes = 0;
                layout.GridMouseDown += (s, e) => pressed = e.GridInfo?.Name;
                layout.GridSelectionChanged += (s, e) => changes++;

                Mouse(layout.DrawPannel, "MouseDown", 200, 50);

                Assert.Equal("B", pressed);
                Assert.Equal(1, layout.SelectedGridIndex);
                Assert.Equal(1, changes);
                using (Bitmap bmp = Paint(layout))
                {
                    Assert.Equal(Color.Wheat.ToArgb(), bmp.GetPixel(8, 8).ToArgb());
                    Assert.Equal(Color.Cyan.ToArgb(), bmp.GetPixel(138, 18).ToArgb());
                }

                // Pressing empty space clears the selection and reports it.
                Mouse(layout.DrawPannel, "MouseDown", 115, 200);
                Assert.Null(pressed);
                Assert.Equal(-1, layout.SelectedGridIndex);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ReleasingSnapsTheSelectedGridToTheNearestEdgeCorner()
        {
            using (DragRectangleGridLayout layout = NewLayout())
            {
                Mouse(layout.DrawPannel, "MouseDown", 200, 50);
                Mouse(layout.DrawPannel, "MouseUp", 200, 50);

                // B's left-top corner (130,10) is 31.6 from A's right-top corner (100,0).
                Assert.Equal(new Rectangle(100, 0, 100, 80), layout.CurGridInfoList[1].Region);
                Assert.Equal(new Rectangle(0, 0, 100, 80), layout.CurGridInfoList[0].Region);
            }
        }

        [Fact]
        public void AGridFartherThanTheAttachDistanceStaysWhereItIs()
        {
            using (DragRectangleGridLayout layout = NewLayout())
            {
                layout.AddGrid("C", new Rectangle(10, 400, 50, 50), null);
                Mouse(layout.DrawPannel, "MouseDown", 20, 410);
                Mouse(layout.DrawPannel, "MouseUp", 20, 410);
                Assert.Equal(new Rectangle(10, 400, 50, 50), layout.CurGridInfoList[2].Region);
            }
        }

        [Fact]
        public void RemovingAnEarlierGridKeepsTheSelectionOnTheSameGrid()
        {
            using (DragRectangleGridLayout layout = NewLayout())
            {
                Mouse(layout.DrawPannel, "MouseDown", 200, 50);
                Assert.Equal(1, layout.SelectedGridIndex);

                layout.RemoveGrid(0);

                Assert.Equal(0, layout.SelectedGridIndex);
                Assert.Equal("B", layout.CurGridInfoList[layout.SelectedGridIndex].Name);
                // Releasing the button snaps the selected grid, which must still exist.
                Mouse(layout.DrawPannel, "MouseUp", 200, 50);
            }
        }

        [Fact]
        public void GridValidInfoIsRelativeToTheFirstGridCorner()
        {
            using (DragRectangleGridLayout layout = new DragRectangleGridLayout())
            {
                layout.AddGrid("A", new Rectangle(20, 30, 10, 10), null);
                layout.AddGrid("B", new Rectangle(50, 60, 10, 10), null);
                layout.InvallidateDraw();
                Assert.True(layout.GetGridValidInfo(1, out var info));
                Assert.Equal(new Point(30, 30), info.Region.Location);
                Assert.Equal(new Point(20, 30), layout.StartLocationGridReion);
            }
        }
    }
}
