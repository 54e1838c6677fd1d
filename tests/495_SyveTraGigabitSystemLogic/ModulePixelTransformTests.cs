using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Logic;
using SyveTra.GigabitSystem.UI;
using Xunit;
using Module = SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet;

namespace Tests.SyveTraGigabitSystemLogic
{
    public class ModulePixelTransformTests
    {
        // A module of one row at (10, 20) in the cabinet, its lights at the given columns (DG = column),
        // plus one light that is placed nowhere.
        private static Module Row(int cols, params int[] lightColumns)
        {
            var module = new Module { XInCabinet = 10, YInCabinet = 20, PixelColInCabinet = cols, PixelRowInCabinet = 1 };
            module.ModuleProperty.ModulePixelCols = cols;
            module.ModuleProperty.ModulePixelRows = 1;
            module.ModuleProperty.IrregularPointInfoArray = lightColumns.Select(c => new IrregularPointInfo { PointX = c, PointY = 0, DG = c })
                .Concat(new[] { new IrregularPointInfo { PointX = -1, PointY = -1, DG = 99 } }).ToArray();
            return module;
        }

        private static Point At(Module module, int dataGroup)
        {
            var point = module.ModuleProperty.IrregularPointInfoArray.Single(p => p.DG == dataGroup);
            return new Point(point.PointX, point.PointY);
        }

        [Fact]
        public void RotatingASelectionTurnsItClockwiseAndKeepsItsCorner()
        {
            var modules = new List<Module> { Row(2, 0, 1) };
            var position = new List<Rectangle> { new Rectangle(10, 20, 2, 1) };
            Rectangle rec = ModulePixelTransform.GetRectangleSelectedModule(position);
            var pivot = new Point(rec.Right - 1, rec.Bottom - 1);

            modules[0] = ModulePixelTransform.ModuleRotate(position[0], pivot, modules[0], 90);
            ModulePixelTransform.ModifyModulesCorrdinate(ref modules, rec);

            Module turned = modules[0];
            Assert.Equal(new Point(10, 20), new Point(turned.XInCabinet, turned.YInCabinet));
            Assert.Equal(new Size(1, 2), new Size(turned.ModuleProperty.ModulePixelCols, turned.ModuleProperty.ModulePixelRows));
            Assert.Equal(new Point(0, 0), At(turned, 0));
            Assert.Equal(new Point(0, 1), At(turned, 1));
            Assert.Equal(new Point(-1, -1), At(turned, 99));
        }

        [Fact]
        public void MirrorLeftRightSwapsTheColumnsAndAlignRightPacksTheRow()
        {
            var position = new Rectangle(10, 20, 3, 1);
            Module mirrored = ModulePixelTransform.ModuleMirror(position, new Point(12, 20), Row(3, 0, 2), 90);
            Assert.Equal(new Point(2, 0), At(mirrored, 0));
            Assert.Equal(new Point(0, 0), At(mirrored, 2));

            Module aligned = ModulePixelTransform.ModuleAlign(Row(4, 0), ModuleAlignStyle.Right);
            Assert.Equal(13, aligned.XInCabinet);
            Assert.Equal(1, aligned.ModuleProperty.ModulePixelCols);
        }

        [Fact]
        public void ArcConversionBendsTheRowAroundACentreAboveItAndRefusesAFullCircle()
        {
            Module module = Row(8, 0, 1, 2, 3, 4, 5, 6, 7);
            var vectors = ModulePixelTransform.ModuleToVector(module);
            var original = ModulePixelTransform.GetEffectPoint(vectors);
            Assert.False(ModulePixelTransform.GetRadianPointList(vectors, original, new List<Point>(), 360, module));

            var points = new List<Point>();
            Assert.True(ModulePixelTransform.GetRadianPointList(vectors, original, points, 90, module));
            Assert.Equal(8, points.Distinct().Count());
            // The ends rise towards the centre, the middle stays on the top row.
            Assert.True(points[0].Y < 20 && points[7].Y < 20);
            Assert.True(module.SectorPoint.Y < 20);
        }
    }
}
