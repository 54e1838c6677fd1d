/*
 * Computes a snap correction for a rectangle being dragged: it applies this frame's move, then
 * searches the stored rectangles for the nearest edge within the shared snap distance, on each
 * axis separately. An axis is only tested against rectangles whose span on the other axis overlaps
 * or lies within that distance. The result is clamped so the moved rectangle does not cross the
 * left or top origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.Adsorption
{
    internal class AdsorptionService
    {
        private List<RectangleF> _rectangleFs = new List<RectangleF>();

        public AdsorptionService(List<RectangleF> rectangleFs)
        {
            // Keeps the caller's list reference; a null or empty list makes TryAdsorb report no
            // snap.
            _rectangleFs = rectangleFs;
        }

        /// <summary>
        /// 尝试对齐：依次测试 X 对齐、Y 对齐，两轴独立。
        /// movingGrid 为当前正被拖动的矩形，moveDes 为本帧准备移动的偏移。
        /// 若满足对齐，offSetAbsorb 为避让/贴靠后的偏移量。
        /// </summary>
        public bool TryAdsorb(RectangleF movingGrid, PointF moveDes, out PointF offSetAbsorb)
        {
            offSetAbsorb = default(PointF);
            if (_rectangleFs == null || _rectangleFs.Count == 0)
            {
                return false;
            }

            // All matching is done on the rectangle after this frame's move, so the returned
            // offset is an extra correction on top of moveDes.
            RectangleF proposed = movingGrid;
            proposed.Offset(moveDes);

            float L = GridAdsorb.AdsorptionLength;
            if (L < 1f)
            {
                L = 1f;
            }

            float? bestAdjustX = null;
            float? bestAdjustY = null;

            // Across every rectangle and all four edge pairings, the smallest absolute delta wins
            // and ties keep the first found. For example, Left 100 against another rectangle's
            // Right 104 gives +4, then Right 150 against a Left 147 gives -3, which replaces it.
            for (int i = 0; i < _rectangleFs.Count; i++)
            {
                RectangleF other = _rectangleFs[i];

                // X 方向参与候选：提议矩形与目标矩形在 Y 上近似重叠或相邻
                if (RangesNearOrOverlap(proposed.Top, proposed.Bottom, other.Top, other.Bottom, L))
                {
                    ConsiderAxis(proposed.Left, other.Left, L, ref bestAdjustX);
                    ConsiderAxis(proposed.Left, other.Right, L, ref bestAdjustX);
                    ConsiderAxis(proposed.Right, other.Left, L, ref bestAdjustX);
                    ConsiderAxis(proposed.Right, other.Right, L, ref bestAdjustX);
                }

                // Y 方向参与候选：提议矩形与目标矩形在 X 上近似重叠或相邻
                if (RangesNearOrOverlap(proposed.Left, proposed.Right, other.Left, other.Right, L))
                {
                    ConsiderAxis(proposed.Top, other.Top, L, ref bestAdjustY);
                    ConsiderAxis(proposed.Top, other.Bottom, L, ref bestAdjustY);
                    ConsiderAxis(proposed.Bottom, other.Top, L, ref bestAdjustY);
                    ConsiderAxis(proposed.Bottom, other.Bottom, L, ref bestAdjustY);
                }
            }

            float adjustX = bestAdjustX.HasValue ? bestAdjustX.Value : 0f;
            float adjustY = bestAdjustY.HasValue ? bestAdjustY.Value : 0f;

            // 避免提议后调整到左／上越界（相对控件内容坐标系）
            if (proposed.X + adjustX < 0)
            {
                adjustX = -proposed.X;
            }
            if (proposed.Y + adjustY < 0)
            {
                adjustY = -proposed.Y;
            }

            if (adjustX == 0f && adjustY == 0f)
            {
                return false;
            }

            offSetAbsorb = new PointF(adjustX, adjustY);
            return true;
        }

        /// <summary>
        /// Treats the intervals as widened by expand. For example, [0,10] and [15,20] with expand 6
        /// pass because 15 &lt;= 16, while a gap of 7 would fail.
        /// </summary>
        private static bool RangesNearOrOverlap(float a0, float a1, float b0, float b1, float expand)
        {
            return a0 <= b1 + expand && b0 <= a1 + expand;
        }

        private static void ConsiderAxis(float movingEdge, float staticEdge, float L, ref float? best)
        {
            float delta = staticEdge - movingEdge;
            float adx = Math.Abs(delta);
            // An edge already aligned is kept as a zero adjustment, so no other edge within L
            // moves the rectangle away from it.
            if (adx < 0.0001f)
            {
                best = 0f;
                return;
            }
            if (adx > L)
            {
                return;
            }
            if (!best.HasValue || adx < Math.Abs(best.Value))
            {
                best = delta;
            }
        }
    }
}
