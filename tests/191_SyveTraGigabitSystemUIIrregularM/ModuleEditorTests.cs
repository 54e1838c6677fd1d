using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Chip;
using SyveTra.GigabitSystem.UI.IrregularModule;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.UI.IrregularModule.View;
using Xunit;

namespace Tests.IrregularModule191
{
    public class ModuleEditorTests
    {
        /// <summary>
        /// An irregular 4x4 module of one data group, two scan lines and three points a line,
        /// with the given points placed (data group 0).
        /// </summary>
        private static LEDModuleProperty Module(params int[][] placed)
        {
            var module = new LEDModuleProperty();
            module.IsIrregular = 1;
            module.ModulePixelCols = 4;
            module.ModulePixelRows = 4;
            module.DataGroup = 1;
            module.ScanType = ScanType.Scan_2;
            module.TotalPointInTable = 3;
            module.DataGroupDriverChipNumPairArray = new[] { new IrregularDataGroupDriverChipNumPair { DataGroup = 0, DriverChipNum = 3 } };
            module.IrregularPointInfoArray = placed
                .Select(p => new IrregularPointInfo { DG = 0, Scan = p[0], Pos = p[1], PointX = p[2], PointY = p[3] })
                .ToArray();
            return module;
        }

        private static int[] At(LEDModuleProperty module, int scan, int pos)
        {
            IrregularPointInfo info = module.IrregularPointInfoArray.Single(p => p.DG == 0 && p.Scan == scan && p.Pos == pos);
            return new[] { info.PointX, info.PointY };
        }

        [Fact]
        public void DrawnPointsAreWrittenInWiringOrderAndTheRestBecomeVirtual()
        {
            var context = new ModuleContext();
            context.InitDraw(Module(), true);
            var workSpace = context.DrawController.WorkSpaceDrawController;
            Assert.True(workSpace.InsertPoint(0, 0));
            Assert.True(workSpace.InsertPoint(1, 0));
            Assert.True(workSpace.InsertPoint(2, 0));
            Assert.True(workSpace.InsertPoint(3, 3));
            Assert.Equal(DrawGrid.PointState.Valid, ((DrawGrid)context.DrawController.View.GetOneGrid(3, 3)).State);

            context.DrawController.ExportModule();

            LEDModuleProperty drawn = context.DrawController.LEDModuleProperty.ModuleProperty;
            Assert.Equal(6, drawn.IrregularPointInfoArray.Length);
            Assert.Equal(new[] { 2, 0 }, At(drawn, 0, 2));
            Assert.Equal(new[] { 3, 3 }, At(drawn, 1, 0));
            Assert.Equal(new[] { -1, -1 }, At(drawn, 1, 2));
            Assert.Contains("0,1,0,3,3", drawn.IrregularPointInfo);
        }

        [Fact]
        public void LoadingNumbersTheGridsOfPlacedPointsInWiringOrder()
        {
            var context = new ModuleContext();
            context.InitDraw(Module(new[] { 0, 0, 1, 1 }, new[] { 0, 1, -1, -1 }, new[] { 1, 0, 2, 3 }), true);

            var view = context.DrawController.View;
            Assert.Equal(1, ((DrawGrid)view.GetOneGrid(1, 1)).Num);
            Assert.Equal(2, ((DrawGrid)view.GetOneGrid(2, 3)).Num);
            Assert.Equal(0, ((DrawGrid)view.GetOneGrid(0, 0)).State);
            Assert.False(context.DrawController.CheckDrawCompleted());
        }

        [Fact]
        public void CutPointsBecomeVirtualAndUndoPutsThemBack()
        {
            var context = new ModuleContext();
            context.InitCut(Module(new[] { 0, 0, 1, 1 }, new[] { 0, 1, 2, 1 }), true);
            var cut = context.CutController;
            cut.SelectedCutPointList.Add((CutPointModel)cut.GetPoint(2, 1));
            cut.DeleteSelectedCutPoints();

            Assert.Equal(new[] { -1, -1 }, At(cut.Apply(), 0, 1));
            Assert.Equal(new[] { 1, 1 }, At(cut.Apply(), 0, 0));

            cut.Retracement();
            Assert.Equal(new[] { 2, 1 }, At(cut.Apply(), 0, 1));
            cut.Redo();
            Assert.Equal(new[] { -1, -1 }, At(cut.Apply(), 0, 1));
        }

        [Fact]
        public void RedoAfterANewCutDoesNotReplayTheUndoneStep()
        {
            var context = new ModuleContext();
            context.InitCut(Module(new[] { 0, 0, 1, 1 }, new[] { 0, 1, 2, 1 }), true);
            var cut = context.CutController;
            cut.SelectedCutPointList.Add((CutPointModel)cut.GetPoint(2, 1));
            cut.DeleteSelectedCutPoints();
            cut.Retracement();

            cut.SelectedCutPointList.Add((CutPointModel)cut.GetPoint(1, 1));
            cut.DeleteSelectedCutPoints();
            cut.Redo();

            Assert.Equal(new[] { 2, 1 }, At(cut.Apply(), 0, 1));
            Assert.Equal(new[] { -1, -1 }, At(cut.Apply(), 0, 0));
        }

        [Fact]
        public void CutDragBoxKeepsThePressedColumnAndSelectsInTheBottomRow()
        {
            var context = new ModuleContext();
            context.Mode = ModuleDrawMode.Cut;
            context.InitCut(Module(), true);
            using (var canvas = new ModuleDrawCanvas())
            {
                canvas.Size = new System.Drawing.Size(400, 400);
                canvas.IsAutoZoom = false;
                canvas.Context = context;
                canvas.SetColumnAndRow(4, 4);
                Assert.Equal(40f, canvas.GridWidth);
                var cut = canvas.WorkModeCut;
                Func<int, int, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                Func<string> selected = () => string.Join(" ", context.CutController.View.SelectedBlockManager.BlockList
                    .SelectMany(b => b.GridInBlockList).Select(g => g.Columns + "," + g.Rows).OrderBy(t => t));

                // Pressed in column 1, moved a little left in it, then right into column 3.
                cut.OnMouseDownEventHandler(null, at(60, 20));
                cut.OnMouseMoveEventHandler(null, at(50, 20));
                cut.OnMouseMoveEventHandler(null, at(130, 20));
                Assert.Equal("1,0 2,0", selected());
                cut.OnMouseUpEventHandler(null, at(130, 20));

                // Pressed and dragged within the bottom row.
                cut.OnMouseDownEventHandler(null, at(20, 140));
                cut.OnMouseMoveEventHandler(null, at(100, 150));
                Assert.Equal("0,3 1,3", selected());
            }
        }

        [Fact]
        public void ZoomedGridScrollsOverItsZoomedSize()
        {
            using (var grid = new LedPointBasicGrid())
            {
                grid.Size = new System.Drawing.Size(300, 300);
                grid.SetColumnAndRow(4, 4);
                Assert.False(grid.IsShowHScrollBar);

                grid.Zoom = 2f;
                Assert.True(grid.IsShowHScrollBar);
                Assert.True(grid.IsShowVScrollBar);
                Assert.Equal(80f, grid.GridWidth);
            }
        }

        [Fact]
        public void RegularModuleIsTurnedIntoOnePointPerTableEntry()
        {
            var module = Module();
            module.IsIrregular = 0;
            module.IrregularPointInfoArray = null;
            var context = new ModuleContext();
            context.InitCut(module, true);

            LEDModuleProperty result = context.CutController.Apply();
            Assert.Equal(1, result.IsIrregular);
            Assert.Equal(6, result.IrregularPointInfoArray.Length);
        }

        [Fact]
        public void DecodeChooserReturnsTheChosenDecodeChip()
        {
            string file = Path.Combine(Path.GetTempPath(), "lang_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Root><Form><Name>ProtocolEnum_Interface</Name><Controls>"
                + "<Control name=\"" + DecodeType.Chip5026 + "\" text=\"5026\"/>"
                + "<Control name=\"" + DecodeType.Decode_LS9735 + "\" text=\"LS9735\"/>"
                + "</Controls></Form></Root>");
            try
            {
                using (var chooser = new Form_ChooseDecodeType("LS9735", null, file))
                {
                    DecodeType type;
                    Assert.Equal("LS9735", chooser.GetCurrutDecodeTypeStr(out type));
                    Assert.Equal(DecodeType.Decode_LS9735, type);
                }
                using (var chooser = new Form_ChooseDecodeType("none", null, file))
                {
                    DecodeType type;
                    Assert.Equal(string.Empty, chooser.GetCurrutDecodeTypeStr(out type));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
