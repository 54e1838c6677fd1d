using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using ModuleInIrRegularCabinet = SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet;

namespace SyveTra.GigabitSystem.Logic
{
    /// <summary>
    /// 异形模组的像素变换：旋转、镜像、对齐、拉伸和弧形。
    /// A module's lights are its IrregularPointInfoArray: each point ties a scan/position/data-group
    /// address to a logical pixel (PointX, PointY) in the module; a point with a negative coordinate
    /// is placed nowhere and is kept as it is. A transform moves the placed points in cabinet
    /// coordinates, then the module is set to the bounding box of the result: its position, its
    /// pixel size and its points relative to that box.
    /// The vector form (ModuleToVector) is one cell per module pixel, [row, column], holding
    /// (X, Y in the cabinet, Scan, Pos, DG, CopyDG); a pixel with no light holds NaN coordinates.
    /// </summary>
    public static class ModulePixelTransform
    {
        private const double LightSpacing = 1.5;

        /// <summary>
        /// 选中模组的外接矩形
        /// </summary>
        public static Rectangle GetRectangleSelectedModule(List<Rectangle> modulePosition)
        {
            if (modulePosition == null || modulePosition.Count == 0)
            {
                return Rectangle.Empty;
            }
            Rectangle rect = modulePosition[0];
            foreach (Rectangle position in modulePosition)
            {
                rect = Rectangle.Union(rect, position);
            }
            return rect;
        }

        /// <summary>
        /// 绕一点顺时针旋转模组（角度）
        /// </summary>
        public static ModuleInIrRegularCabinet ModuleRotate(Rectangle modulePosition, Point rotatePoint, ModuleInIrRegularCabinet module, double angle)
        {
            double radian = angle * Math.PI / 180;
            double cos = Math.Cos(radian), sin = Math.Sin(radian);
            return Transform(module, modulePosition.Location, p =>
            {
                double dx = p.X - rotatePoint.X, dy = p.Y - rotatePoint.Y;
                return new PointF((float)(rotatePoint.X + dx * cos - dy * sin), (float)(rotatePoint.Y + dx * sin + dy * cos));
            });
        }

        /// <summary>
        /// 以过一点、方向为angle（0：水平线，上下镜像；90：竖直线，左右镜像）的直线镜像模组
        /// </summary>
        public static ModuleInIrRegularCabinet ModuleMirror(Rectangle modulePosition, Point mirrorPoint, ModuleInIrRegularCabinet module, double angle)
        {
            double radian = 2 * angle * Math.PI / 180;
            double cos = Math.Cos(radian), sin = Math.Sin(radian);
            return Transform(module, modulePosition.Location, p =>
            {
                double dx = p.X - mirrorPoint.X, dy = p.Y - mirrorPoint.Y;
                return new PointF((float)(mirrorPoint.X + dx * cos + dy * sin), (float)(mirrorPoint.Y + dx * sin - dy * cos));
            });
        }

        /// <summary>
        /// 同步模组整体的坐标：把变换后的模组一起平移，使它们的外接矩形左上角回到rec的左上角
        /// </summary>
        public static void ModifyModulesCorrdinate(ref List<ModuleInIrRegularCabinet> moduleList, Rectangle rec)
        {
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }
            int dx = rec.X - moduleList.Min(m => m.XInCabinet);
            int dy = rec.Y - moduleList.Min(m => m.YInCabinet);
            Move(moduleList, dx, dy);
        }

        /// <summary>
        /// 移动选中的模组：第一个模组移到location，其余模组跟着平移
        /// </summary>
        public static void ResetSelectedModulesCorrdinate(ref List<ModuleInIrRegularCabinet> moduleList, Point location)
        {
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }
            Move(moduleList, location.X - moduleList[0].XInCabinet, location.Y - moduleList[0].YInCabinet);
        }

        /// <summary>
        /// 每行的灯点按对齐方式重新排布（行不变）
        /// </summary>
        public static ModuleInIrRegularCabinet ModuleAlign(ModuleInIrRegularCabinet module, ModuleAlignStyle alignStyle)
        {
            LEDModuleProperty property = module.ModuleProperty;
            int rows = property.ModulePixelRows, cols = property.ModulePixelCols;
            Vector<double>[,] grid = ModuleToVector(module);
            Vector<double>[,] local = new Vector<double>[rows, cols];
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    local[row, col] = IsLight(grid[row, col])
                        ? Vector<double>.Build.DenseOfArray(new double[] { col, row })
                        : Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                }
            }
            Vector<double>[,] aligned = ModuleOperate.ModuleAlign(local, cols, alignStyle);
            // The k-th light of a row (left to right) takes the k-th aligned column of that row.
            for (int row = 0; row < rows; row++)
            {
                int k = 0;
                for (int col = 0; col < cols; col++)
                {
                    if (!IsLight(grid[row, col]))
                    {
                        continue;
                    }
                    grid[row, col][0] = module.XInCabinet + aligned[row, k][0];
                    k++;
                }
            }
            return FromVectors(module, grid, rows, cols);
        }

        /// <summary>
        /// 拉伸模组：列Xstart..Xend拉到宽度加上(TargetWidth - OrignalWidth)，其后的列随之平移；行同理
        /// </summary>
        public static ModuleInIrRegularCabinet ModuleStrentchNew(ModuleInIrRegularCabinet module, ModuleStrentchInfo strentchInfo)
        {
            Point origin = new Point(module.XInCabinet, module.YInCabinet);
            return Transform(module, origin, p => new PointF(
                origin.X + Strentch(p.X - origin.X, strentchInfo.Xstart, strentchInfo.Xend, strentchInfo.TargetWidth - strentchInfo.OrignalWidth),
                origin.Y + Strentch(p.Y - origin.Y, strentchInfo.Ystart, strentchInfo.Yend, strentchInfo.TargetHeight - strentchInfo.OrignalHeight)));
        }

        /// <summary>
        /// 模组的灯点，按像素排成向量表
        /// </summary>
        public static Vector<double>[,] ModuleToVector(ModuleInIrRegularCabinet module)
        {
            LEDModuleProperty property = module.ModuleProperty;
            int rows = Math.Max(property.ModulePixelRows, 0), cols = Math.Max(property.ModulePixelCols, 0);
            Vector<double>[,] grid = new Vector<double>[rows, cols];
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    grid[row, col] = Vector<double>.Build.DenseOfArray(new double[] { double.NaN, double.NaN, 0, 0, 0, -1 });
                }
            }
            foreach (IrregularPointInfo point in property.IrregularPointInfoArray ?? new IrregularPointInfo[0])
            {
                if (point.PointX >= 0 && point.PointY >= 0 && point.PointX < cols && point.PointY < rows)
                {
                    grid[point.PointY, point.PointX] = Vector<double>.Build.DenseOfArray(new double[]
                    {
                        module.XInCabinet + point.PointX, module.YInCabinet + point.PointY, point.Scan, point.Pos, point.DG, point.CopyDG
                    });
                }
            }
            return grid;
        }

        /// <summary>
        /// 向量表中灯点的坐标
        /// </summary>
        public static List<PointF> GetEffectPoint(Vector<double>[,] vectors)
        {
            return Lights(vectors).Select(v => new PointF((float)v[0], (float)v[1])).ToList();
        }

        /// <summary>
        /// 弧形转换：模组弯成圆心角为sectorValue度的扇环，圆心在模组上方，灯点间距1.5像素。
        /// 向量表中的坐标换成转换后的坐标，transFormPoints得到这些坐标，模组的SectorPoint为圆心。
        /// 角度不在(0, 360)之间，或两个灯点落到同一像素时，返回false，什么都不改。
        /// </summary>
        public static bool GetRadianPointList(Vector<double>[,] vectors, List<PointF> originalPoints, List<Point> transFormPoints,
            int sectorValue, ModuleInIrRegularCabinet module)
        {
            if (vectors == null || originalPoints == null || originalPoints.Count == 0 || transFormPoints == null
                || sectorValue <= 0 || sectorValue >= 360)
            {
                return false;
            }
            float left = originalPoints.Min(p => p.X), top = originalPoints.Min(p => p.Y);
            double width = originalPoints.Max(p => p.X) - left + 1;
            double theta = sectorValue * Math.PI / 180;
            // Neighbouring lights are set LightSpacing apart on the arc (more than the diagonal of a
            // pixel), so that no two of them fall on one pixel.
            double radius = width * LightSpacing / theta;
            double centerX = left + width / 2, centerY = top - radius;

            List<Vector<double>> lights = Lights(vectors).ToList();
            List<Point> points = new List<Point>();
            HashSet<Point> used = new HashSet<Point>();
            foreach (Vector<double> light in lights)
            {
                double r = radius + (light[1] - top) * LightSpacing;
                double phi = (light[0] - left + 0.5 - width / 2) / width * theta;
                Point point = new Point(ToPixel(centerX + r * Math.Sin(phi)), ToPixel(centerY + r * Math.Cos(phi)));
                if (!used.Add(point))
                {
                    return false;
                }
                points.Add(point);
            }
            for (int i = 0; i < lights.Count; i++)
            {
                lights[i][0] = points[i].X;
                lights[i][1] = points[i].Y;
            }
            transFormPoints.Clear();
            transFormPoints.AddRange(points);
            module.SectorPoint = new Point(ToPixel(centerX), ToPixel(centerY));
            return true;
        }

        /// <summary>
        /// 向量表还原成模组的灯点数组：坐标减去offset（新的模组左上角），未放置的灯点放在后面
        /// </summary>
        public static IrregularPointInfo[] ListVectorToModulePoint(Vector<double>[,] vectors, Point offset, List<IrregularPointInfo> unplacedPoints)
        {
            List<IrregularPointInfo> points = Lights(vectors).Select(v => new IrregularPointInfo
            {
                PointX = ToPixel(v[0]) - offset.X,
                PointY = ToPixel(v[1]) - offset.Y,
                Scan = (int)v[2],
                Pos = (int)v[3],
                DG = (int)v[4],
                CopyDG = (int)v[5]
            }).ToList();
            if (unplacedPoints != null)
            {
                points.AddRange(unplacedPoints);
            }
            return points.ToArray();
        }

        /// <summary>
        /// 所在像素：四舍五入（.5 进到下一像素），相邻的灯点不会落到同一像素。
        /// </summary>
        private static int ToPixel(double value)
        {
            return (int)Math.Floor(value + 0.5);
        }

        private static bool IsLight(Vector<double> cell)
        {
            return cell != null && !double.IsNaN(cell[0]);
        }

        private static IEnumerable<Vector<double>> Lights(Vector<double>[,] vectors)
        {
            foreach (Vector<double> cell in vectors)
            {
                if (IsLight(cell))
                {
                    yield return cell;
                }
            }
        }

        private static float Strentch(float value, int start, int end, int grow)
        {
            if (value < start || end < start)
            {
                return value;
            }
            if (value > end)
            {
                return value + grow;
            }
            float length = end - start + 1;
            return start + (value - start) * (length + grow) / length;
        }

        private static void Move(List<ModuleInIrRegularCabinet> moduleList, int dx, int dy)
        {
            foreach (ModuleInIrRegularCabinet module in moduleList)
            {
                module.XInCabinet += dx;
                module.YInCabinet += dy;
                if (module.IsSector)
                {
                    module.SectorPoint = new Point(module.SectorPoint.X + dx, module.SectorPoint.Y + dy);
                }
            }
        }

        /// <summary>
        /// 把模组的灯点（模组位置为origin）逐个变换，模组改为结果的外接矩形
        /// </summary>
        private static ModuleInIrRegularCabinet Transform(ModuleInIrRegularCabinet module, Point origin, Func<PointF, PointF> map)
        {
            LEDModuleProperty property = module.ModuleProperty;
            Vector<double>[,] grid = ModuleToVector(module);
            foreach (Vector<double> light in Lights(grid))
            {
                PointF point = map(new PointF((float)(light[0] - module.XInCabinet + origin.X), (float)(light[1] - module.YInCabinet + origin.Y)));
                light[0] = ToPixel(point.X);
                light[1] = ToPixel(point.Y);
            }
            if (module.IsSector)
            {
                PointF sector = map(module.SectorPoint);
                module.SectorPoint = new Point(ToPixel(sector.X), ToPixel(sector.Y));
            }
            return FromVectors(module, grid, property.ModulePixelRows, property.ModulePixelCols);
        }

        private static ModuleInIrRegularCabinet FromVectors(ModuleInIrRegularCabinet module, Vector<double>[,] grid, int rows, int cols)
        {
            List<Vector<double>> lights = Lights(grid).ToList();
            if (lights.Count == 0)
            {
                return module;
            }
            int left = (int)lights.Min(v => v[0]), top = (int)lights.Min(v => v[1]);
            int right = (int)lights.Max(v => v[0]), bottom = (int)lights.Max(v => v[1]);
            LEDModuleProperty property = module.ModuleProperty;
            List<IrregularPointInfo> unplaced = (property.IrregularPointInfoArray ?? new IrregularPointInfo[0])
                .Where(p => p.PointX < 0 || p.PointY < 0 || p.PointX >= cols || p.PointY >= rows).ToList();
            property.IrregularPointInfoArray = ListVectorToModulePoint(grid, new Point(left, top), unplaced);
            property.UpdateIrregularPointInfo();
            property.ModulePixelCols = right - left + 1;
            property.ModulePixelRows = bottom - top + 1;
            module.PixelColInCabinet = property.ModulePixelCols;
            module.PixelRowInCabinet = property.ModulePixelRows;
            module.XInCabinet = left;
            module.YInCabinet = top;
            return module;
        }
    }
}
