/*
 * Rearranges module grids whose cells hold (x, y) vectors, where a negative component marks an
 * empty cell. ModuleAlign gathers each row's valid cells and has OneRowAlign give them new X
 * columns within a width: packed left, packed right, centred, or spread with gaps through
 * getScatterPoint2. It then writes those X values, with the row's original Y values, into the
 * row's first cells and marks the remaining cells (-1, -1). Strentch separately scales coordinates
 * that fall inside a selected X and Y range to a target size and shifts those beyond the range,
 * updating the given arrays in place. Every method is static and no state is shared.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SyveTra.GigabitSystem.UI
{
    public class ModuleOperate
    {
        /// <summary>
        /// The result has the input's shape. A row whose OneRowAlign result is null or empty comes
        /// out entirely as (-1, -1).
        /// </summary>
        public static Vector<double>[,] ModuleAlign(Vector<double>[,] inputCoordinate, int width, ModuleAlignStyle alignStyle)
        {
            var outputCoordinate = new Vector<double>[inputCoordinate.GetLength(0), inputCoordinate.GetLength(1)];

            //排序
            Dictionary<int, List<Point>> dict = new Dictionary<int, List<Point>>();
            for (int i = 0; i < inputCoordinate.GetLength(0); i++)
            {
                List<Point> lstPoint = new List<Point>();
                for(int j = 0; j < inputCoordinate.GetLength(1); j++)
                {
                    // A cell counts only when both components are non-negative, and its
                    // coordinates are truncated to int, so 3.7 becomes 3.
                    if (inputCoordinate[i,j][0] >= 0 && inputCoordinate[i, j][1] >= 0)
                    {
                        lstPoint.Add(new Point((int)inputCoordinate[i, j][0], (int)inputCoordinate[i, j][1]));
                    }
                }
                // OneRowAlign may rewrite lstPoint's items and return that same list, but the list
                // is built fresh for each row.
                var t = OneRowAlign(lstPoint, width, alignStyle);
                if (t != null && t.Count > 0)
                {
                    dict.Add(i, t);
                }
            }
            for (int i = 0; i < inputCoordinate.GetLength(0); i++)
            {
                int k = 0;
                // Before each write, k skips cells that have a negative component, and it advances
                // after each use, so it always points at the next unused valid cell. Once k passes
                // the row end, or j reaches the length of the aligned list, the remaining cells
                // get (-1, -1).
                for (int j = 0; j < inputCoordinate.GetLength(1); j++)
                {
                    while (k < inputCoordinate.GetLength(1) && (inputCoordinate[i, k][0] < 0 || inputCoordinate[i, k][1] < 0))
                    {
                        k++;
                    }
                    // Example: a row [(-1,-1), (4,5), (-1,-1), (7,5)] with Left style and width 4
                    // aligns to X 0 and 1, so the output is [(0,5), (1,5), (-1,-1), (-1,-1)].
                    if (dict != null && dict.Count > 0 && dict.ContainsKey(i) && j < dict[i].Count && k < inputCoordinate.GetLength(1))
                    {
                        // The aligned points fill the row's first cells in order; only X comes
                        // from the aligned list, Y from the k-th valid input cell of the row.
                        outputCoordinate[i, j] = Vector<double>.Build.DenseOfArray(new double[] { dict[i][j].X, inputCoordinate[i, k++][1] });
                    }
                    else
                    {
                        outputCoordinate[i, j] = Vector<double>.Build.DenseOfArray(new double[] { -1, -1 });
                    }
                }
            }
            return outputCoordinate;
        }

        //排序
        private static List<Point> OneRowAlign(List<Point> effectivePoints, int width, ModuleAlignStyle alignStyle)
        {
            // Left, Right and Middle rewrite X inside effectivePoints and return that list; any
            // other style spreads the row's points across width with gaps between them.
            List<Point> usePoints = null;
            if (alignStyle == ModuleAlignStyle.Left)
            {
                usePoints = OneRowAlignLeft(effectivePoints, width);
            }
            else if (alignStyle == ModuleAlignStyle.Right)
            {
                usePoints = OneRowAlignRight(effectivePoints, width);
            }
            else if (alignStyle == ModuleAlignStyle.Middle)
            {
                usePoints = OneRowAlignMiddle(effectivePoints, width);
            }
            else
            {
                //铺满补足
                if (effectivePoints.Count == width)
                {
                    // The row already spans the width, so its points keep their X.
                    usePoints = effectivePoints;
                }
                else if (width - effectivePoints.Count == width)
                {
                    // This is reached only when the row has no valid points; returning null makes
                    // ModuleAlign leave the whole row as (-1, -1).
                    return null;
                }
                else
                {
                    usePoints = new List<Point>();

                    // Lays out width slots as points (column, flag), where flag 1 is a module and
                    // flag 0 is a gap; for example, 5 modules in width 6 give flags 1,1,0,1,1,1
                    // over columns 0 to 5. If the row holds more points than width, virtualPoint
                    // is negative, nothing is added, and the row ends up all (-1, -1).
                    getScatterPoint2(effectivePoints.Count, width - effectivePoints.Count, ref usePoints);
                    // Dropping the gap markers leaves one point per module. Their Y is the flag
                    // and not a coordinate, and ModuleAlign reads only X from them.
                    usePoints.RemoveAll(item => item.Y == 0);
                    // getScatterPoint2 appends points from both ends of the span, so sorting by X
                    // is needed to give the n-th valid module the n-th kept column.
                    usePoints.Sort((a, b) => { return a.X - b.X; });
                }
            }
            return usePoints;
        }


        /// <summary>
        /// 异形柜排列 - 靠左
        /// </summary>
        private static List<Point> OneRowAlignLeft(List<Point> points, int width)
        {
            // FindAll builds a new list, so rewriting its items below leaves points untouched
            // until the second loop copies X back.
            var tempValidPoints = points.FindAll(p => p.X >= 0 && p.Y >= 0);
            // With at least width valid points there is no free column to move into, so the row is
            // returned unchanged.
            if (tempValidPoints != null && tempValidPoints.Count >= width)
            {
                return points;
            }

            if (tempValidPoints == null || tempValidPoints.Count == 0)
            {
                return points;
            }


            // Assigns columns 0 to n-1 in list order; for example, three points at X 3, 5 and 6 in
            // width 8 become X 0, 1 and 2.
            for (int i = 0; i < tempValidPoints.Count; i++)
            {
                var t = tempValidPoints[i].Y;
                tempValidPoints[i] = new Point(i, t);
            }


            int tempIndex = 0;//算法模块坐标索引
            // (1)若有效点小于宽度
            // (a)若X和Y等于-1，则不填补
            // (b)若X和Y不为-1，则按左对齐排布
            // (2)若有效点等于宽度，则按左对齐排布
            // (3)若有效点大于宽度，则按左对齐排布
            for (int i = 0; i < points.Count; i++)
            {
                // 遍历所有输出模块，X和Y不等于-1的点按左对齐排布
                if (points[i].X >= 0 && points[i].Y >= 0 && tempIndex < tempValidPoints.Count)
                {
                    // Keeps the point's own Y and replaces only X; tempIndex limits the copy to
                    // the number of valid points.
                    var t = points[i].Y;
                    points[i] = new Point(tempValidPoints[tempIndex].X,t);
                    tempIndex++;
                }
            }

            return points;
        }

        /// <summary>
        /// 异形柜排列 - 靠右
        /// </summary>
        private static List<Point> OneRowAlignRight(List<Point> points, int width)
        {
            var tempValidPoints = points.FindAll(p => p.X >= 0 && p.Y >= 0);
            // As in the left variant, a row that is already full or empty is returned unchanged.
            if (tempValidPoints != null && tempValidPoints.Count >= width)
            {
                return points;
            }
            if (tempValidPoints == null || tempValidPoints.Count == 0)
            {
                return points;
            }

            for (int i = 0; i < tempValidPoints.Count; i++)
            {
                var t = tempValidPoints[i].Y;
                // Packs the n valid points against the right edge at X = width - n + i; for
                // example, width 8 and n 3 give X 5, 6 and 7.
                tempValidPoints[i] = new Point(width - tempValidPoints.Count + i, t);
            }

            int tempIndex = 0;                      //算法模块坐标索引
            // (1)若有效点小于宽度
            // (a)若X和Y等于-1，则不填补
            // (b)若X和Y不为-1，则按右对齐排布
            for (int i = 0; i < points.Count; i++)
            {
                // 遍历所有输出模块，X和Y不等于-1的点按右对齐排布
                if (points[i].X >= 0 && points[i].Y >= 0 && tempIndex < tempValidPoints.Count)
                {
                    var t = points[i].Y;
                    // X comes from the computed slot and Y from the point itself, in list order.
                    points[i] = new Point(tempValidPoints[tempIndex].X,t);
                    tempIndex++;
                }
            }

            return points;
        }

        /// <summary>
        /// 异形柜排列 - 居中
        /// </summary>
        private static List<Point> OneRowAlignMiddle(List<Point> points, int width)
        {
            var tempValidPoints = points.FindAll(p => p.X >= 0 && p.Y >= 0);
            // A full or empty row is returned unchanged, as in the other alignments.
            if (tempValidPoints != null && tempValidPoints.Count >= width)
            {
                return points;
            }
            if (tempValidPoints == null || tempValidPoints.Count == 0)
            {
                return points;
            }
            int tindex;
            for (int i = 0; i < tempValidPoints.Count; i++)
            {
                var t = tempValidPoints[i].Y;
                // The start column is the ceiling of (width - n - 1) / 2, so an odd spare column
                // goes to the right. Width 8 with n 3 gives 4/2 + 0 = 2, so X 2, 3, 4, with two
                // free columns on the left and three on the right. Width 8 with n 2 gives 5/2 + 1
                // = 3, so X 3, 4, with three free on each side. Here n is less than width, so the
                // numerator is never negative.
                tindex = (width - tempValidPoints.Count - 1) / 2 + ((width - tempValidPoints.Count - 1) % 2 == 0 ? 0 : 1) + i;
                tempValidPoints[i] = new Point(tindex, t);
            }

            int tempIndex = 0;                      //算法模块坐标索引
            // (1)若有效点小于宽度
            // (a)若X和Y等于-1，则不填补
            // (b)若X和Y不为-1，则按居中排布
            for (int i = 0; i < points.Count; i++)
            {
                // 遍历所有输出模块，X和Y不等于-1的点按居中排布
                if (points[i].X >= 0 && points[i].Y >= 0 && tempIndex < tempValidPoints.Count)
                {
                    var t = points[i].Y;
                    // Writes the centred X back into the caller's list in order, keeping each
                    // point's Y.
                    points[i] = new Point(tempValidPoints[tempIndex].X, t);
                    tempIndex++;
                }
            }

            return points;
        }

        /// <summary>
        /// Appends usePoint + virtualPoint slots to pointList as (column, flag) points, with flag 1
        /// for a module and 0 for a gap, spreading the smaller group among the larger one. Each
        /// call fills a block at both ends of the open span and recurses on the middle. The
        /// Contains checks stop a column from being added twice where the ends meet. Nothing is
        /// added unless both counts are positive.
        /// </summary>
        public static void getScatterPoint2(int usePoint, int virtualPoint, ref List<Point> pointList)
        {

            //注意，函数中的转换，全部是按照X轴来的（列坐标）

            if (usePoint > 0 && virtualPoint > 0)
            {
                if (usePoint > virtualPoint) //需求点大于虚拟点
                {
                    if (usePoint == virtualPoint + 1)
                    {
                        // The first free left column is half the list length, because each branch
                        // that recurses adds as many points at the left end as at the right; on
                        // the first call it is 0.
                        int tIndex = pointList.Count;
                        if (tIndex != 0)
                        {
                            tIndex = tIndex / 2;
                        }

                        int index = tIndex;

                        // With one more module than gaps the slots simply alternate, starting and
                        // ending on a module; 3 modules and 2 gaps give 1,0,1,0,1.
                        for (int i = 0; i < usePoint + virtualPoint; i++)
                        {
                            if (i % 2 == 0)
                            {
                                if (!pointList.Contains(new Point(index, 1)))
                                {
                                    pointList.Add(new Point(index, 1));
                                    index++;
                                }
                            }
                            else
                            {
                                if (!pointList.Contains(new Point(index, 0)))
                                {
                                    pointList.Add(new Point(index, 0));
                                    index++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // ires is the number of modules in each end block before a gap; with 5
                        // modules and 1 gap, 5 / 2 = 2.5 floors to 2.
                        double tres = usePoint / (double)(virtualPoint + 1);
                        int ires = (int)Math.Floor(tres);
                        int tIndex = pointList.Count;
                        if (tIndex != 0)
                        {
                            tIndex = tIndex / 2;
                        }

                        int i1 = tIndex;
                        // i2 is the last column of the open span: tIndex plus the number of slots
                        // still to place, minus one.
                        int i2 = i1 + (usePoint + virtualPoint - 1);

                        // Places ires modules at the left end and ires at the right, moving i1
                        // right and i2 left. Continuing the example, columns 0, 1, 5 and 4 get
                        // modules, leaving i1 at 2 and i2 at 3.
                        for (int i = 0; i < ires; i++)
                        {
                            if (!pointList.Contains(new Point(i1, 1)))
                            {
                                pointList.Add(new Point(i1, 1));
                                i1++;
                            }
                            if (!pointList.Contains(new Point(i2, 1)))
                            {
                                pointList.Add(new Point(i2, 1));
                                i2--;
                            }
                        }
                        // One gap follows the left block; in the example it lands at column 2.
                        if (!pointList.Contains(new Point(i1, 0)))
                        {
                            pointList.Add(new Point(i1, 0));
                            i1++;
                        }
                        // With more than two gaps, a gap also closes the right block, and the
                        // inner span is solved recursively with 2 * ires fewer modules and two
                        // fewer gaps.
                        if (virtualPoint > 2)
                        {
                            if (!pointList.Contains(new Point(i2, 0)))
                            {
                                pointList.Add(new Point(i2, 0));
                                i2--;
                            }
                            usePoint -= 2 * ires;
                            virtualPoint -= 2;
                            getScatterPoint2(usePoint, virtualPoint, ref pointList);
                        }
                        else if (virtualPoint == 2)
                        {
                            if (!pointList.Contains(new Point(i2, 0)))
                            {
                                pointList.Add(new Point(i2, 0));
                                i2--;
                            }
                            // With exactly two gaps, one sits at each end and every column below
                            // the bound that is still absent becomes a module.
                            for (int i = 0; i < usePoint + virtualPoint + tIndex; i++)
                            {
                                if (pointList.FindIndex(p => p.X == i) == -1)
                                {
                                    pointList.Add(new Point(i, 1));
                                }
                            }

                        }
                        else
                        {
                            // With one gap, the remaining columns become modules; in the example
                            // column 3 is filled, giving 1,1,0,1,1,1.
                            for (int i = 0; i < usePoint + virtualPoint + tIndex; i++)
                            {
                                if (pointList.FindIndex(p => p.X == i) == -1)
                                {
                                    pointList.Add(new Point(i, 1));
                                }
                            }
                        }
                    }
                }
                else if (usePoint < virtualPoint)//需求点小于虚拟点
                {
                    if (usePoint + 1 == virtualPoint)
                    {
                        int tIndex = pointList.Count;
                        if (tIndex != 0)
                        {
                            tIndex = tIndex / 2;
                        }

                        int index = tIndex;

                        // This mirrors the module-heavy branch with the roles swapped: with one
                        // more gap than modules the slots alternate starting with a gap, so 2
                        // modules and 3 gaps give 0,1,0,1,0.
                        for (int i = 0; i < usePoint + virtualPoint; i++)
                        {
                            if (i % 2 == 0)
                            {
                                if (!pointList.Contains(new Point(index, 0)))
                                {
                                    pointList.Add(new Point(index, 0));
                                    index++;
                                }
                            }
                            else
                            {
                                if (!pointList.Contains(new Point(index, 1)))
                                {
                                    pointList.Add(new Point(index, 1));
                                    index++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Here ires counts gaps per end block; with 2 modules and 5 gaps, 5 / 3
                        // floors to 1.
                        double tres = virtualPoint / (double)(usePoint + 1);
                        int ires = (int)Math.Floor(tres);
                        int tIndex = pointList.Count;
                        if (tIndex != 0)
                        {
                            tIndex = tIndex / 2;
                        }

                        int i1 = tIndex;
                        int i2 = i1 + (usePoint + virtualPoint - 1);

                        // Continuing that example, gaps go at columns 0 and 6, and then a module
                        // goes at column 1.
                        for (int i = 0; i < ires; i++)
                        {
                            if (!pointList.Contains(new Point(i1, 0)))
                            {
                                pointList.Add(new Point(i1, 0));
                                i1++;
                            }
                            if (!pointList.Contains(new Point(i2, 0)))
                            {
                                pointList.Add(new Point(i2, 0));
                                i2--;
                            }
                        }
                        if (!pointList.Contains(new Point(i1, 1)))
                        {
                            pointList.Add(new Point(i1, 1));
                            i1++;
                        }
                        // With more than two modules, the right end also gets a module, and the
                        // inner span recurses with 2 * ires fewer gaps and two fewer modules.
                        if (usePoint > 2)
                        {
                            if (!pointList.Contains(new Point(i2, 1)))
                            {
                                pointList.Add(new Point(i2, 1));
                                i2--;
                            }
                            virtualPoint -= 2 * ires;
                            usePoint -= 2;
                            getScatterPoint2(usePoint, virtualPoint, ref pointList);
                        }
                        else if (usePoint == 2)
                        {
                            // With two modules, the second one goes at i2, which is column 5 in
                            // the example.
                            if (!pointList.Contains(new Point(i2, 1)))
                            {
                                pointList.Add(new Point(i2, 1));
                                i2--;
                            }
                            // The loop bound is 2 + 5 + 2 = 9 in the example, so columns 2, 3 and
                            // 4 and also columns 7 and 8 are added as gaps. OneRowAlign drops
                            // every gap, leaving module columns 1 and 5.
                            for (int i = 0; i < usePoint + virtualPoint + i1; i++)
                            {
                                if (pointList.FindIndex(p => p.X == i) == -1)
                                {
                                    pointList.Add(new Point(i, 0));
                                }
                            }

                        }
                        else
                        {
                            // With one module, every column still absent below the bound becomes a
                            // gap.
                            for (int i = 0; i < usePoint + virtualPoint + i1; i++)
                            {
                                if (pointList.FindIndex(p => p.X == i) == -1)
                                {
                                    pointList.Add(new Point(i, 0));
                                }
                            }
                        }
                    }
                }
                else//相等
                {
                    int tIndex = pointList.Count;
                    if (tIndex != 0)
                    {
                        tIndex = tIndex / 2;
                    }

                    int index = tIndex;

                    // Equal counts alternate starting with a module; 2 modules and 2 gaps give
                    // 1,0,1,0.
                    for (int i = 0; i < usePoint + virtualPoint; i++)
                    {
                        if (i % 2 == 0)
                        {
                            if (!pointList.Contains(new Point(index, 1)))
                            {
                                pointList.Add(new Point(index, 1));
                                index++;
                            }
                        }
                        else
                        {
                            if (!pointList.Contains(new Point(index, 0)))
                            {
                                pointList.Add(new Point(index, 0));
                                index++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stretches the inclusive block of columns xRange and rows yRange to targetWidth by
        /// targetHeight, and moves coordinates past the block by the change in size. Results are
        /// clamped to the new overall size, orignalWidth minus the block width plus targetWidth,
        /// and likewise for height. The arrays are changed in place and returned in a new list.
        /// </summary>
        public static List<Vector<double>[,]> Strentch(List<Vector<double>[,]> inputCoordinates, Tuple<int, int> xRange, Tuple<int, int> yRange, int orignalWidth, int orignalHeight, int targetWidth, int targetHeight)
        {
            List<Point> replacePoint = new List<Point>();
            List<Point> modulePoint = new List<Point>();

            // The spans are inclusive, so xRange (2, 4) is 3 columns wide.
            int xMouldeWidth = xRange.Item2 - xRange.Item1 + 1;
            int yMouldeHeight = yRange.Item2 - yRange.Item1 + 1;
            // xOffset is the width outside the stretched block; it is used below to cap X at
            // targetWidth + xOffset - 1.
            int xOffset = orignalWidth - xMouldeWidth;
            int yOffset = orignalHeight - yMouldeHeight;

            //总宽度除以选中模块宽度
            double xRatio = targetWidth / (double)xMouldeWidth;

            //总高度除以选中模块高度
            double yRatio = targetHeight / (double)yMouldeHeight;

            List<Vector<double>[,]> outputCoordinates = new List<Vector<double>[,]>();

            foreach (var coordinate in inputCoordinates)
            {

                // Arrays are reference types, so this is the caller's array and not a copy; the
                // writes below change the input.
                var outputCoordinate = coordinate;

                int count1 = coordinate.GetLength(0);
                int count2 = coordinate.GetLength(1);

                for (int i = 0; i < count1; i++)
                {
                    for (int j = 0; j < count2; j++)
                    {
                        // Cells with -1 in either component are empty and are left as they are.
                        if (outputCoordinate[i, j][0] == -1 || outputCoordinate[i, j][1] == -1)
                        {
                            continue;
                        }

                        // Any other negative value is handled by its absolute value.
                        double x = Math.Abs(outputCoordinate[i, j][0]);
                        double y = Math.Abs(outputCoordinate[i, j][1]);
                        // Each axis is treated separately. A value at or before the range start is
                        // left unchanged, so a value equal to Item1 is not scaled. A value inside
                        // the range is scaled by the ratio, measured from the start, and a value
                        // after the end is shifted by the target size minus the block size.
                        if (x <= xRange.Item1 && y <= yRange.Item1)
                        {
                            continue;
                        }
                        else if (x > xRange.Item1 && x <= xRange.Item2 && y <= yRange.Item1)
                        {
                            //需要拉伸更改坐标，更改X
                            x = (int)Math.Round(xRatio * (x - xRange.Item1)) + +xRange.Item1;
                        }
                        else if (x > xRange.Item2 && y <= yRange.Item1)
                        {
                            // Example with orignalWidth 10, xRange (2, 4) and targetWidth 6, so
                            // the ratio is 2: x 3 scales to 4, x 4 scales to 6, and x 7, after the
                            // block, shifts by 6 - 3 to 10.
                            x = targetWidth - xMouldeWidth + x;
                        }
                        else if (x <= xRange.Item1 && y > yRange.Item1 && y <= yRange.Item2)
                        {
                            // Math.Round by default rounds midpoints to even, so a scaled 2.5
                            // becomes 2.
                            y = (int)Math.Round(yRatio * (y - yRange.Item1)) + yRange.Item1;//更改Y
                        }
                        else if (x > xRange.Item1 && x <= xRange.Item2 && y > yRange.Item1 && y <= yRange.Item2)
                        {
                            //需要拉伸更改坐标
                            x = (int)Math.Round(xRatio * (x - xRange.Item1)) + +xRange.Item1;
                            y = (int)Math.Round(yRatio * (y - yRange.Item1)) + yRange.Item1;
                        }
                        else if (x > xRange.Item2 && y > yRange.Item1 && y <= yRange.Item2)
                        {
                            x = targetWidth - xMouldeWidth + x;
                            y = (int)Math.Round(yRatio * (y - yRange.Item1)) + yRange.Item1;
                        }
                        else if (x <= xRange.Item1 && y > yRange.Item2)
                        {
                            y = targetHeight - yMouldeHeight + y;
                        }
                        else if (x > xRange.Item1 && x <= xRange.Item2 && y > yRange.Item2)
                        {
                            x = (int)Math.Round(xRatio * (x - xRange.Item1)) + +xRange.Item1;
                            y = targetHeight - yMouldeHeight + y;
                        }
                        else if (x > xRange.Item2 && y > yRange.Item2)
                        {
                            x = targetWidth - xMouldeWidth + x;
                            y = targetHeight - yMouldeHeight + y;
                        }

                        // Caps X at the last column of the new width; in the example that is 6 + 7
                        // - 1 = 12.
                        if (x >= targetWidth + xOffset)
                        {
                            x = targetWidth + xOffset - 1;
                        }
                        if (y >= targetHeight + yOffset)
                        {
                            y = targetHeight + yOffset - 1;
                        }

                        // Writes through the Vector indexer, which changes the cell's own vector.
                        outputCoordinate[i, j][0] = x;
                        outputCoordinate[i, j][1] = y;

                        replacePoint.Add(new Point(Convert.ToInt32(x), Convert.ToInt32(y)));
                    }
                }

                // Adds the same array reference that was passed in.
                outputCoordinates.Add(outputCoordinate);
            }
            return outputCoordinates;
        }
    }
}
