/*
 * Works out how many data-group columns and rows one module is split into, and returns them as out
 * values that start at 1 × 1. Only a non-null module that has irregular point data and a DataGroup
 * other than 1 goes further. For those, points with a negative X or Y are dropped, the rest are
 * grouped by DataGroup, and each group's bounding box gives a width and height. If the widths add
 * up to PixelCols the groups sit side by side. Otherwise, if the heights add up to PixelRows, they
 * stack. If neither holds, the module is tiled by the largest box.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.Module
{
    public class LEDModuleHelper
    {
        public static void GetDataGroupColsAndRowOneModule(LEDModuleObject moduleObject, out int rows, out int cols)
        {
            rows = 1;
            cols = 1;
            if (moduleObject != null && moduleObject.IrregularPointInfoArray != null
                && moduleObject.IrregularPointInfoArray.Length > 0)
            {
                // A DataGroup of 1 keeps the 1 × 1 result without reading any points.
                if (moduleObject.DataGroup == 1)
                {
                    return;
                }

                // Points with a negative coordinate are left out of every bounding box below; if
                // every point has one, the result stays 1 × 1.
                List<IrregularModulePointInfo> allIrrList = moduleObject.IrregularPointInfoArray.ToList()
                    .FindAll(item => (item.X >= 0) && (item.Y >= 0));

                if (allIrrList == null || allIrrList.Count <= 0)
                {
                    return;
                }

                var irrGroup = allIrrList.GroupBy(item => item.DataGroup).ToDictionary(x => x.Key, y => y.ToList());

                Dictionary<int, Tuple<int, int>> flashColRowsDics = new Dictionary<int, Tuple<int, int>>();

                foreach (var key in irrGroup.Keys)
                {
                    List<IrregularModulePointInfo> currentGroup = irrGroup[key];
                    // Width is maxX - minX + 1, so it is at least 1: X values from 16 to 31 give a
                    // width of 16.
                    int minX = currentGroup.Select(item => item.X).ToList().Min();
                    int maxX = currentGroup.Select(item => item.X).ToList().Max();
                    int minY = currentGroup.Select(item => item.Y).ToList().Min();
                    int maxY = currentGroup.Select(item => item.Y).ToList().Max();


                    if (flashColRowsDics.ContainsKey(key))
                    {
                        flashColRowsDics[key] = new Tuple<int, int>(Math.Abs(maxX - minX + 1), Math.Abs(maxY - minY + 1));
                    }
                    else
                    {
                        flashColRowsDics.Add(key, new Tuple<int, int>(Math.Abs(maxX - minX + 1), Math.Abs(maxY - minY + 1)));
                    }


                }


                // The totals decide between a side-by-side and a stacked layout; the maxima give
                // the tile size used when neither total fits.
                int maxCol = 0;
                int maxRow = 0;

                int fTotalCol = 0;
                int fTotalRow = 0;

                foreach (int key in flashColRowsDics.Keys)
                {

                    fTotalCol += flashColRowsDics[key].Item1;
                    fTotalRow += flashColRowsDics[key].Item2;

                    if (flashColRowsDics[key].Item1 > maxCol)
                    {
                        maxCol = flashColRowsDics[key].Item1;
                    }


                    if (flashColRowsDics[key].Item2 > maxRow)
                    {
                        maxRow = flashColRowsDics[key].Item2;
                    }

                }


                // Example: PixelCols 32 and DataGroup 2, with groups spanning X 0..15 and 16..31,
                // give widths 16 + 16 = 32, so cols = 2 and rows = 1.
                if (fTotalCol == moduleObject.PixelCols)
                {
                    cols = moduleObject.DataGroup;
                    rows = 1;
                }
                else if (fTotalRow == moduleObject.PixelRows)
                {
                    cols = 1;
                    rows = moduleObject.DataGroup;
                }
                else
                {
                    // This is ceiling division by the largest group box: PixelCols 30 and maxCol
                    // 16 give 30/16 = 1, plus 1 for the remainder, so 2 columns.
                    cols = (moduleObject.PixelCols / maxCol + ((moduleObject.PixelCols % maxCol) > 0 ? 1 : 0));
                    rows = moduleObject.PixelRows / maxRow + ((moduleObject.PixelRows % maxRow) > 0 ? 1 : 0);
                }


            }
        }
    }


}
