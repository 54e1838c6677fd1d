/*
 * Finds, in a color-temperature segment's list of brightness points, the entry closest to a
 * requested manual brightness percentage. One overload works on a segment and returns a stored
 * list entry. The other first picks a segment from a table by index, then returns a new
 * ColorTempBrightInfo holding the truncated requested brightness and the bright and gain values
 * copied from the nearest point.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色温段扩展方法类
    /// </summary>
    public static class ColorTempSegmentExtend
    {
        /// <summary>
        /// 获取色温段手动调节亮度信息（最接近的亮度点）
        /// </summary>
        /// <param name="colorTempSegment">色温数据段</param>
        /// <param name="fCurManualBrightPrecent">当前亮度百分比</param>
        /// <returns>色温调节亮度信息，获取失败时返回null</returns>
        public static ColorTempBrightInfo GetColorTempInfo(this ColorTempSegment colorTempSegment, float fCurManualBrightPrecent)
        {
            // 参数有效性检查
            if (colorTempSegment == null || colorTempSegment.ColorTempBrighInfoList == null ||
                colorTempSegment.ColorTempBrighInfoList.Count == 0)
            {
                // A null segment, a null list or an empty list gives null, so callers must handle
                // a missing result.
                return null;
            }

            List<ColorTempBrightInfo> brightList = colorTempSegment.ColorTempBrighInfoList;
            
            // 单个亮度点直接返回
            if (brightList.Count == 1)
            {
                // With a single point nothing is compared: it is returned whatever its brightness,
                // even if it is null.
                return brightList[0];
            }

            // 查找最接近的亮度点
            int minDifference = 100;
            // minDifference starts at 100, so a point is chosen only when its difference is below
            // 100; if every non-null point is 100 or more away, bestIndex stays -1 and null is
            // returned.
            int bestIndex = -1;
            
            for (int i = 0; i < brightList.Count; i++)
            {
                if (brightList[i] == null)
                {
                    continue;
                }

                // The float difference is truncated toward zero, so a request of 50.6 against a
                // point at 50 gives 0 and counts as an exact match, while 52.9 against 50 counts
                // as 2.
                int difference = (int)System.Math.Abs(fCurManualBrightPrecent - brightList[i].BrightValue);
                
                // 找到完全匹配的亮度点
                if (difference == 0)
                {
                    return brightList[i];
                }

                // 记录最接近的亮度点
                if (difference < minDifference)
                {
                    // Strict less-than keeps the earlier point on ties: with points at 40 and 60
                    // and a request of 50, both differ by 10 and the point at 40 wins.
                    minDifference = difference;
                    bestIndex = i;
                }
            }

            return bestIndex != -1 ? brightList[bestIndex] : null;
        }

        /// <summary>
        /// 获取色温段手动调节亮度信息（指定色温段索引）
        /// </summary>
        /// <param name="colorTempTable">色温表</param>
        /// <param name="colorTempIndex">色温段索引（-1表示无效索引）</param>
        /// <param name="fCurManualBrightPrecent">当前亮度百分比</param>
        /// <returns>色温调节亮度信息，无有效色温段时返回null</returns>
        public static ColorTempBrightInfo GetColorTempInfo(this ColorTempTable colorTempTable, 
            int colorTempIndex, float fCurManualBrightPrecent)
        {
            // 参数有效性检查
            if (colorTempTable == null || colorTempIndex == -1 || 
                colorTempTable.ColorTempSegmentList == null ||
                colorTempIndex >= colorTempTable.ColorTempSegmentList.Count ||
                colorTempTable.ColorTempSegmentList[colorTempIndex] == null ||
                colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList == null)
            {
                // Null is also returned for index -1, an index past the end, or a null segment or
                // point list at that index.
                return null;
            }

            // 构建目标信息对象
            var targetInfo = new ColorTempBrightInfo 
            { 
                BrightValue = (int)fCurManualBrightPrecent 
            };
            
            // 获取当前色温段的亮度信息列表
            var segmentList = colorTempTable.ColorTempSegmentList[colorTempIndex].ColorTempBrighInfoList;
            
            // 查找完全匹配的亮度点
            foreach (var segment in segmentList)
            {
                // The target was truncated, so a request of 75.9 matches a point at 75; the result
                // is a new object, so changing it does not alter the table's points.
                if (targetInfo.BrightValue == segment.BrightValue)
                {
                    // 找到完全匹配，直接复制增益值
                    targetInfo.BlueBright = segment.BlueBright;
                    targetInfo.GreenBright = segment.GreenBright;
                    targetInfo.RedBright = segment.RedBright;
                    targetInfo.BlueGain = segment.BlueGain;
                    targetInfo.GreenGain = segment.GreenGain;
                    targetInfo.RedGain = segment.RedGain;
                    return targetInfo;
                }
            }
            
            // 未找到完全匹配，查找最近的亮度点
            int nearestIndex = -1;
            // The i == 0 test seeds minBrightDifference from the first point, so the 0 start value
            // is never compared. Unlike the segment overload there is no limit of 100, and the
            // first of equally distant points wins.
            int minBrightDifference = 0;
            
            for (int i = 0; i < segmentList.Count; i++)
            {
                int brightDifference = System.Math.Abs(targetInfo.BrightValue - segmentList[i].BrightValue);
                if (i == 0 || brightDifference < minBrightDifference)
                {
                    nearestIndex = i;
                    minBrightDifference = brightDifference;
                }
            }
            
            if (nearestIndex != -1)
            {
                // 复制最近点的增益值
                targetInfo.BlueBright = segmentList[nearestIndex].BlueBright;
                targetInfo.GreenBright = segmentList[nearestIndex].GreenBright;
                targetInfo.RedBright = segmentList[nearestIndex].RedBright;
                targetInfo.BlueGain = segmentList[nearestIndex].BlueGain;
                targetInfo.GreenGain = segmentList[nearestIndex].GreenGain;
                targetInfo.RedGain = segmentList[nearestIndex].RedGain;
                return targetInfo;
            }
            
            // Reached only for an empty point list, since the first element always sets
            // nearestIndex.
            return null;
        }
    }
}
