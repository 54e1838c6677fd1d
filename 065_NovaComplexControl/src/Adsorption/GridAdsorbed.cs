/*
 * Holds the rectangle being snapped and lets it be repositioned by one of its corners. Points
 * rebuilds the four corners from the current rectangle on every read. SetGridLocation moves the
 * rectangle so a chosen corner sits on a given point, keeping the change only when the new
 * top-left is not negative.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.ComplexControl.Adsorption
{

    class GridAdsorbed
    {
        private RectangleF _rect;

        public RectangleF Rect
        {
            get { return _rect; }
        }
        /// <summary>
        /// A new dictionary is built on each read, so a caller iterating it keeps the corners as
        /// they were when read.
        /// </summary>
        public Dictionary<EuLocation, PointF> Points
        {
            get
            {
                return new Dictionary<EuLocation, PointF>
                {
                    {EuLocation.LeftTop,new PointF(_rect.Left,_rect.Top)},
                    {EuLocation.LeftBottom,new PointF(_rect.Left,_rect.Bottom)},
                    {EuLocation.RightTop,new PointF(_rect.Right,_rect.Top)},
                    {EuLocation.RightBottom,new PointF(_rect.Right,_rect.Bottom)}
                };
            }
        }

        public GridAdsorbed(RectangleF rect)
        {
            _rect = rect;
        }
        /// <summary>
        /// 设置矩形位置，使得相应点设置为所设定的点
        /// </summary>
        /// <param name="loc">设置点头</param>
        /// <param name="point">位置坐标</param>
        /// <returns>拼装完毕<see cref="bool"/></returns>
        public bool SetGridLocation(EuLocation loc, PointF point)
        {
            bool isContinue = false;

            // Works on a copy so that a rejected position leaves _rect unchanged.
            RectangleF tempRectF = _rect;
            switch (loc)
            {
                case EuLocation.LeftTop:
                    tempRectF.Location = point;
                    break;
                case EuLocation.LeftBottom:
                    tempRectF.Location = new PointF(point.X, point.Y-tempRectF.Height);
                    break;
                case EuLocation.RightTop:
                    tempRectF.Location = new PointF(point.X - tempRectF.Width, point.Y);
                    break;
                case EuLocation.RightBottom:
                    tempRectF.Location = new PointF(point.X - tempRectF.Width, point.Y - tempRectF.Height);
                    break;
                default:
                    break;
            }
            // For example, placing RightBottom on (40,30) for a 50×20 rectangle gives (-10,10),
            // which is rejected, and false is returned.
            if (tempRectF.Location.X>=0 &&
                tempRectF.Location.Y>=0 )
            {
                isContinue = true;
                _rect = tempRectF;
            }
            return isContinue;
        }
    }
}
