/*
 * Snaps a dragged rectangle onto nearby rectangles. TryAdsorb shifts the rectangle by the
 * requested move and keeps only candidates whose centres are close enough. It then asks each
 * GridAdsorb in turn whether a corner of the moved rectangle falls in one of its snap zones. The
 * first hit moves the GridAdsorbed wrapper, and the difference from the moved position is
 * returned. GridAdsorb.AdsorptionLength is read as each candidate is built, so it must be set
 * beforehand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nova.ComplexControl.Adsorption
{
    class AdsorptionService
    {
        List<RectangleF> _rectangleFs = new List<RectangleF>();
        public AdsorptionService(List<RectangleF> rectangleFs)
        {
            _rectangleFs = rectangleFs;
        }

        public bool TryAdsorb(RectangleF movingGrid, PointF moveDes, out PointF offSetAbsorb)
        {
            // A null or empty list means no snapping, with a zero offset.
            if (_rectangleFs == null || _rectangleFs.Count == 0)
            {
                offSetAbsorb = new PointF();
                return false;
            }

            RectangleF movedGrid = movingGrid;

            movedGrid.Offset(moveDes);

            GridAdsorbed gridAdsorbed = new GridAdsorbed(movedGrid);

            //待移动盒子的最大包裹半径
            float sizeOfAdsorbed= getLengthOfPoint(movedGrid.Location, movedGrid.Location + movedGrid.Size) / 2;

            //待移动盒子的中心坐标
            PointF centerOfAdsorbed = new PointF(movedGrid.X + movedGrid.Width / 2, movedGrid.Y + movedGrid.Height / 2);

            //吸附区的最大包裹
            PointF ptAdsorbOutArea = new PointF(GridAdsorb.AdsorptionLength, GridAdsorb.AdsorptionLength);
            PointF ptAdsorbOutArea_O = new PointF();//原点
            float sizeOfAdsorbOutArea = getLengthOfPoint(ptAdsorbOutArea, ptAdsorbOutArea_O);

            // Coarse filter: the distance between centres may not exceed both half-diagonals plus
            // the snap zone's half-diagonal, which is AdsorptionLength·√2 (about 8.49 for 6).
            var query =
                from item in _rectangleFs
                where getLengthOfPoint(centerOfAdsorbed, 
                    new PointF(item.X + item.Width / 2, item.Y + item.Height / 2)) <= 
                    (sizeOfAdsorbed + getLengthOfPoint(item.Location, item.Location + item.Size) / 2+ sizeOfAdsorbOutArea)
                select new GridAdsorb(item);

            // The query is lazy, so candidates are built and tested one at a time, and testing
            // stops at the first success. IsAdsorb moves gridAdsorbed as a side effect.
            if (query.FirstOrDefault(item=>item.IsAdsorb(gridAdsorbed))!=null)
            {
                // The offset is measured from the already-moved position. For example, a move to
                // (100,100) that snaps to (102,100) gives (2,0).
                offSetAbsorb = new PointF(gridAdsorbed.Rect.Location.X - movedGrid.Location.X,
                    gridAdsorbed.Rect.Location.Y - movedGrid.Location.Y);
                return true;
            }

            offSetAbsorb = new PointF();
            return false;
        }

        /// <summary>
        /// 根据每两个点坐标，算出它们之间的长度
        /// </summary>
        /// <param name="pt1">第一个点坐标</param>
        /// <param name="pt2">第二个点坐标</param>
        /// <returns>两点之间的长度</returns>
        private float getLengthOfPoint(PointF pt1, PointF pt2)
        {
            return (float)Math.Sqrt((Math.Pow(Math.Abs(pt1.X - pt2.X), 2) + Math.Pow(Math.Abs(pt1.Y - pt2.Y), 2)));
        }
    }
}
