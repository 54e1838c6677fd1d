/*
 * Holds the rectangle being snapped and moves it so that a chosen corner sits on a given point. It
 * refuses any move that would put its top-left corner at a negative X or Y. Points and Rect are
 * read from the current rectangle each time, so they reflect the last accepted move.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.Adsorption
{
    /// <summary>
    /// 指示哪个属性被选取
    /// </summary>
    public enum EuLocation
    {
        LeftTop,
        LeftBottom,
        RightTop,
        RightBottom
    }

    /// <summary>
    /// 被吸附矩形
    /// </summary>
    internal class GridAdsorbed
    {
        private RectangleF _rect;

        /// <summary>
        /// 可被吸附坐标属性
        /// </summary>
        public Dictionary<EuLocation, PointF> Points
        {
            get
            {
                // A new dictionary on every read, holding the four corners of the current
                // rectangle.
                return new Dictionary<EuLocation, PointF>
                {
                    {EuLocation.LeftTop,new PointF(_rect.Left,_rect.Top)},
                    {EuLocation.LeftBottom,new PointF(_rect.Left,_rect.Bottom)},
                    {EuLocation.RightTop,new PointF(_rect.Right,_rect.Top)},
                    {EuLocation.RightBottom,new PointF(_rect.Right,_rect.Bottom)},
                };
            }
        }

        public RectangleF Rect
        {
            get { return _rect; }
        }

        /// <summary>
        /// 被吸附矩形
        /// </summary>
        public GridAdsorbed(RectangleF rect)
        {
            _rect = rect;
        }

        /// <summary>
        /// 设置矩形被吸附后位置
        /// </summary>
        public bool SetGridLocation(EuLocation loc, PointF point)
        {
            bool adorbeSucceed = false;

            // Works on a copy so a rejected position leaves _rect as it was. For example,
            // RightBottom to (200,150) with size 40x30 gives location (160,120).
            RectangleF rectTemp = _rect;
            switch (loc)
            {
                case EuLocation.LeftTop:
                    rectTemp.Location = point;
                    break;
                case EuLocation.LeftBottom:
                    rectTemp.Location = new PointF(point.X, point.Y - rectTemp.Height);
                    break;
                case EuLocation.RightTop:
                    rectTemp.Location = new PointF(point.X - rectTemp.Width, point.Y);
                    break;
                case EuLocation.RightBottom:
                    rectTemp.Location = new PointF(point.X - rectTemp.Width, point.Y - rectTemp.Height);
                    break;
            }
            // Only the top-left corner is checked; width and height never change here.
            if (rectTemp.Location.X >= 0 && rectTemp.Location.Y >= 0)
            {
                adorbeSucceed = true;
                _rect = rectTemp;
            }
            return adorbeSucceed;
        }
    }
}
