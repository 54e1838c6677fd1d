/*
 * Works out how the data groups inside one physical module are laid out, as a count of group rows
 * and group columns. It keeps only the points in the module's irregular point table whose X and Y
 * are both non-negative, groups them by DataGroup and measures each group's bounding box. It then
 * compares the summed box widths and heights with the module's pixel size. If neither sum matches,
 * it divides the module size by the largest box, rounding up. Both outputs stay at 1 when the
 * input is missing, holds one data group or has no usable points.
 */
using Common.Log;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.Module;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.Module
{
    public class LEDModuleHelper
    {
        /// <summary>
        /// 获取物理模组内部联线的行、列数
        /// </summary>
        /// <param name="moduleObject">物理模组模块</param>
        /// <param name="rows">总共的行数</param>
        /// <param name="cols">总共的列数</param>
        public static void GetDataGroupColsAndRowOneModule(LEDModuleObject moduleObject, out int rows, out int cols)
        {
            rows = 1;
            cols = 1;

            // A null module, or a missing or empty point table, leaves the 1 x 1 default.
            if (moduleObject == null || moduleObject.IrregularPointInfoArray == null || moduleObject.IrregularPointInfoArray.Length == 0) return;
            if (moduleObject.DataGroup == 1)
            {
                //如果模组物理数据组等于1
                return;
            }

            //获取每个模组内部的排数
            //1、先取出点数据中点位置大于等于0的点
            List<IrregularModulePointInfo> IrregularModulePointInfoArray = moduleObject.IrregularPointInfoArray.ToList().FindAll(item => item.X >= 0 && item.Y >= 0);
            // If every point has a negative X or Y, nothing can be measured and the 1 x 1 default
            // stands.
            if (IrregularModulePointInfoArray == null || IrregularModulePointInfoArray.Count <= 0)
            {
                return;
            }

            LogHelper.WriteLog(new MsgInfo() { Caption = "LEDModuleHelper.GetDataGroupColsAndRowOneModule", Content = string.Format("常规箱体-有效点数量{0}", IrregularModulePointInfoArray.Count), ErrLevel = ErrLevel.Debug });
            //2、根据数据组分组
            Dictionary<int, List<IrregularModulePointInfo>> d_dataGroup = IrregularModulePointInfoArray.GroupBy(item => item.DataGroup).ToDictionary(x => x.Key, y => y.ToList());
            //记录每个数据组的宽高
            Dictionary<int, System.Tuple<int, int>> recordWidthAndHeight = new Dictionary<int, System.Tuple<int, int>>();
            foreach (var item in d_dataGroup)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "LEDModuleHelper.GetDataGroupColsAndRowOneModule", Content = string.Format("常规箱体-DataGroup:{0}, 点数量:{1}", item.Key, item.Value.Count), ErrLevel = ErrLevel.Debug });
            }
            foreach (var item in d_dataGroup.Keys)
            {
                var list = d_dataGroup[item];
                // Spans are inclusive, so points with X from 0 to 15 give a width of 16. Every
                // group has at least one point, so each width and height is at least 1.
                int minX = list.Select(item1 => item1.X).ToList().Min();
                int maxX = list.Select(item1 => item1.X).ToList().Max();
                int minY = list.Select(item2 => item2.Y).ToList().Min();
                int maxY = list.Select(item2 => item2.Y).ToList().Max();
                if (recordWidthAndHeight.ContainsKey(item))
                {
                    recordWidthAndHeight[item] = new System.Tuple<int, int>(Math.Abs(maxX - minX + 1), Math.Abs(maxY - minY + 1));
                }
                else
                {
                    recordWidthAndHeight.Add(item, new System.Tuple<int, int>(Math.Abs(maxX - minX + 1), Math.Abs(maxY - minY + 1)));
                }
            }
            int maxWidth = 0, maxHeight = 0;
            //对于两种情况1、总的数据组宽度一致，2、总的数据组宽度不一致
            int dataGroupSumWidth = 0, dataGroupSumHeight = 0;
            foreach (var item in recordWidthAndHeight.Keys)
            {
                dataGroupSumWidth += recordWidthAndHeight[item].Item1;
                dataGroupSumHeight += recordWidthAndHeight[item].Item2;
                if (recordWidthAndHeight[item].Item1 > maxWidth)
                {
                    maxWidth = recordWidthAndHeight[item].Item1;
                }
                if (recordWidthAndHeight[item].Item2 > maxHeight)
                {
                    maxHeight = recordWidthAndHeight[item].Item2;
                }
            }

            // Width is tested before height, so a module whose widths and heights both add up is
            // reported as one row. Example: two groups 32 wide on a 64-column module give cols =
            // DataGroup and rows = 1. The column count comes from the module's DataGroup, not from
            // the number of groups found.
            if (dataGroupSumWidth == moduleObject.PixelCols)
            {
                //总的数据组的宽度和模组的宽度一致
                cols = moduleObject.DataGroup;
                rows = 1;
            }
            else if (dataGroupSumHeight == moduleObject.PixelRows)
            {
                //总的数据组的高度和模组的高度一致
                cols = 1;
                rows = moduleObject.DataGroup;
            }
            else
            {
                // Ceiling division: PixelCols 100 with maxWidth 32 gives 3 + 1 = 4 columns.
                // maxWidth is non-zero here because the filtered list was not empty. Rows follow
                // the same rule with maxHeight.
                cols = moduleObject.PixelCols / maxWidth + (moduleObject.PixelCols % maxWidth > 0 ? 1 : 0);
                rows = moduleObject.PixelRows / maxHeight + (moduleObject.PixelRows % maxHeight > 0 ? 1 : 0);
            }
        }
    }
}
