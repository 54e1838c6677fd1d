using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control.ScreenViewLib;
using Xunit;

namespace Tests.ScreenViewLib
{
    public class ScreenViewTests
    {
        [Fact]
        public void ScreenViewSelectsOnlyRegionsInsideTheGridAndReportsThem()
        {
            using (var view = new ScreenView { Size = new Size(200, 150) })
            {
                var seen = new List<RegionInfo>();
                view.SelectedRegionChanged += (s, e) => seen.Add(e);
                Assert.True(view.SetColumnAndRow(8, 4));
                Assert.False(view.IsSelected());

                Assert.True(view.SetSelectedRegion(1, 3, 0, 2));
                int c0, c1, r0, r1;
                Assert.True(view.GetSelectedRegion(out c0, out c1, out r0, out r1));
                Assert.Equal(new[] { 1, 3, 0, 2 }, new[] { c0, c1, r0, r1 });
                RegionInfo last = seen.Last();
                Assert.Equal(new[] { 1, 3, 0, 2 }, new[] { last.StartColumnIndex, last.StopColumnIndex, last.StartRowIndex, last.StopRowIndex });

                Assert.False(view.SetSelectedRegion(0, 8, 0, 1));
                Assert.False(view.SetSelectedRegion(3, 1, 0, 1));
                Assert.True(view.GetSelectedRegion(out c0, out c1, out r0, out r1));
                Assert.Equal(3, c1);

                Assert.True(view.SetSelectedRegion());
                view.GetSelectedRegion(out c0, out c1, out r0, out r1);
                Assert.Equal(new[] { 0, 7, 0, 3 }, new[] { c0, c1, r0, r1 });

                view.ClearSelection();
                Assert.False(view.IsSelected());
                Assert.Equal(-1, seen.Last().StopColumnIndex);
                Assert.False(view.SetColumnAndRow(0, 4));
            }
        }

        [Fact]
        public void ScreenViewNewAdjustsTheSelectedCellsWithinTheirLimit()
        {
            using (var view = new ScreenViewNew { Size = new Size(200, 150) })
            {
                Assert.True(view.SetColumnAndRow(3, 2));
                view.DataSouce = new float[,] { { 0.5f, 0.5f, 0.5f }, { 0.5f, 0.9f, 0.5f } };
                Assert.True(view.SetSelectedRegion(2, 3, 1, 2));

                Assert.True(view.AjustValue(0.2f, Operator.Add));
                Assert.Equal(new[] { 0.5f, 0.7f, 0.7f, 0.5f, 1.0f, 0.7f }, view.DataSouce.Cast<float>().Select(v => (float)System.Math.Round(v, 3)));

                Assert.True(view.AjustValue(10f, Operator.Substract));
                Assert.Equal(0f, view.DataSouce[1, 2]);
                Assert.Equal(0.5f, view.DataSouce[0, 0]);

                view.SuperOne = true;
                view.Limitval = 4f;
                Assert.True(view.SetValues(0.5f));
                Assert.True(view.AjustValue(3f, Operator.Muliply));
                Assert.Equal(1.5f, view.DataSouce[0, 1]);
                Assert.True(view.AjustValue(3f, Operator.Muliply));
                Assert.Equal(4f, view.DataSouce[0, 1]);
            }
        }

        [Fact]
        public void ScreenViewNewFinetunesByStepOrPercentageAndNeedsASelection()
        {
            using (var view = new ScreenViewNew { Size = new Size(200, 150) })
            {
                view.SetColumnAndRow(2, 1);
                view.DataSouce = new float[,] { { 0.5f, 0.5f } };
                Assert.False(view.SetFinetuningvalues("0.01", 1));
                view.SetSelectedRegion(1, 1, 1, 1);
                Assert.True(view.SetFinetuningvalues("0.01", 2));
                Assert.Equal(0.52f, view.DataSouce[0, 0], 3);
                Assert.True(view.SetFinetuningvalues("5%", -1));
                Assert.Equal(0.494f, view.DataSouce[0, 0], 3);
                Assert.Equal(0.5f, view.DataSouce[0, 1]);
            }
        }

        [Fact]
        public void ScreenViewNew1KeepsSeveralSelectedRects()
        {
            using (var view = new ScreenViewNew1 { Size = new Size(200, 150) })
            {
                var seen = new List<Rect>();
                view.SelectedRegionChanged += (s, e) => seen.Add(e);
                view.SetColumnAndRow(5, 4);
                Assert.Equal(6, view.Columns);
                Assert.True(view.SetSelectedRegion(0, 1, 0, 1));
                Assert.True(view.SetSelectedRegion());
                Assert.False(view.SetSelectedRegion(0, 6, 0, 1));
                List<Rect> rects;
                Assert.True(view.GetSelectedRegion(out rects));
                Assert.Equal(2, rects.Count);
                Assert.Equal(4, rects[1].StopCol);
                Assert.Equal(3, rects[1].StopRow);

                view.ClearSelection();
                Assert.False(view.IsSelected());
                Assert.True(seen.Last().IsSelectAll());
            }
        }

        [Fact]
        public void ScreenViewNew1DragsToTheLastCellOfAFittingGridAndANewGridStartsUnselected()
        {
            using (var view = new ScreenViewNew1 { Size = new Size(200, 150) })
            {
                Panel panel = view.Controls.OfType<Panel>().Single();
                // The grid just fits the panel, so both bars have Maximum = panel size - 1.
                Assert.True(view.SetColumnAndRow(panel.Width / view.ModuleWidth - 1, panel.Height / view.ModuleHeight - 1));
                const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(Control).GetMethod("OnMouseDown", Flags).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 30, 30, 0) });
                typeof(Control).GetMethod("OnMouseMove", Flags).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 0, panel.Width - 3, panel.Height - 3, 0) });
                List<Rect> rects;
                Assert.True(view.GetSelectedRegion(out rects));
                Assert.Equal(view.Columns - 2, rects[0].StopCol);
                Assert.Equal(view.Rows - 2, rects[0].StopRow);

                Assert.True(view.SetColumnAndRow(3, 3));
                Assert.False(view.IsSelected());
                view.Clear();
                Assert.False(view.SetSelectedRegion());
            }
        }

        [Fact]
        public void RectTellsWholeScreenRowsAndColumns()
        {
            Assert.True(new Rect(-1, -1, -1, -1).IsSelectAll());
            var rows = new Rect(-1, 2, -1, 4);
            Assert.True(rows.IsSelectRow());
            Assert.False(rows.IsSelectColumn());
            Assert.False(rows.IsSelectAll());
            Assert.True(new Rect(1, -1, 3, -1).IsSelectColumn());
        }
    }
}
