/*
 * Builds snap zones around a target rectangle and moves a GridAdsorbed so that one of its corners
 * lands on the target when that corner falls inside a zone. The zones are four squares of side 2L
 * centred on the corners, plus four strips of thickness 2L along the edges. Each strip is
 * shortened by L at both ends so it does not overlap the corner squares. L is a static snap length
 * shared by every instance and is read when the constructor runs, so changing the scale later
 * leaves existing zones as they were.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.Adsorption
{
    /// <summary>
    /// 判断调整大小时哪个边界吸附附近区域
    /// </summary>
    public enum EuAreaAdsorb
    {
        LeftTop,
        LeftBottom,
        RightTop,
        RightBottom,
        Top,
        Bottom,
        Left,
        Right
    }

    internal class GridAdsorb
    {
        /// <summary>
        /// 吸附长度
        /// </summary>
        private static int _defaultAdsorptionLength = 6;
        /// <summary>
        /// Current snap length in pixels, derived from the default by LengthForOnePixel, which
        /// never sets it below 1.
        /// </summary>
        private static int _adsorptionLength = 6;
        public static int AdsorptionLength { get { return _adsorptionLength; } }

        /// <summary>
        /// 设置1像素大小是缩放控件的长度
        /// </summary>
        public static float LengthForOnePixel
        {
            set
            {
                // Divides the default by the scale and truncates: a value of 2 gives 3, 0.5 gives
                // 12, and 10 gives 0, which is raised to 1.
                _adsorptionLength = System.Math.Max((int)(_defaultAdsorptionLength / value), 1);
            }
        }

        private RectangleF _rect;

        /// <summary>
        /// 以目标矩形四边为吸附边界
        /// </summary>
        /// <param name="rect">目标矩形</param>
        public GridAdsorb(RectangleF rect)
        {
            _rect = rect;

            // Example with rect (10,20,100,50) and L 6: the Top strip spans X 16 to 104 and Y 14
            // to 26, and the LeftTop square spans X 4 to 16 and Y 14 to 26.
            _adsorbAreas = new Dictionary<EuAreaAdsorb, RectangleF>
            {
                {EuAreaAdsorb.LeftTop , getAdsorbArea(_rect.Left,  _rect.Top)},
                {EuAreaAdsorb.LeftBottom , getAdsorbArea(_rect.Left,  _rect.Bottom)},
                {EuAreaAdsorb.RightTop , getAdsorbArea(_rect.Right,  _rect.Top)},
                {EuAreaAdsorb.RightBottom , getAdsorbArea(_rect.Right,  _rect.Bottom)},
                {EuAreaAdsorb.Top , new RectangleF(_rect.Left + AdsorptionLength , 
                                                _rect.Top- AdsorptionLength,
                                                _rect.Width - AdsorptionLength * 2,
                                                AdsorptionLength * 2)},
                {EuAreaAdsorb.Bottom , new RectangleF(_rect.Left + AdsorptionLength , 
                                                _rect.Bottom- AdsorptionLength,
                                                _rect.Width - AdsorptionLength * 2,
                                                AdsorptionLength * 2)},
                {EuAreaAdsorb.Left , new RectangleF(_rect.Left - AdsorptionLength , 
                                                _rect.Top + AdsorptionLength ,
                                                AdsorptionLength * 2,
                                                _rect.Height - AdsorptionLength * 2)},
                {EuAreaAdsorb.Right , new RectangleF(_rect.Right - AdsorptionLength , 
                                                _rect.Top + AdsorptionLength ,
                                                AdsorptionLength * 2,
                                                _rect.Height - AdsorptionLength * 2)},
            };
        }

        /// <summary>
        /// 矩形四个顶点可吸附区域
        /// </summary>
        private RectangleF getAdsorbArea(float x, float y)
        {
            // A square of side 2L centred on (x, y).
            return new RectangleF(x - AdsorptionLength, y - AdsorptionLength, AdsorptionLength * 2, AdsorptionLength * 2);
        }

        /// <summary>
        /// 可吸附区域的坐标吸附后坐标
        /// </summary>
        private PointF getAdsorbPosition(EuAreaAdsorb areaAdsorb, PointF pointAdsorb)
        {
            // Corner zones snap both coordinates to the corner. Edge zones snap only the
            // coordinate across the edge and keep the point's position along it.
            switch (areaAdsorb)
            {
                case EuAreaAdsorb.LeftTop:
                    return new PointF(_rect.Left, _rect.Top);
                case EuAreaAdsorb.LeftBottom:
                    return new PointF(_rect.Left, _rect.Bottom);
                case EuAreaAdsorb.RightTop:
                    return new PointF(_rect.Right, _rect.Top);
                case EuAreaAdsorb.RightBottom:
                    return new PointF(_rect.Right, _rect.Bottom);
                case EuAreaAdsorb.Top:
                    return new PointF(pointAdsorb.X, _rect.Top);
                case EuAreaAdsorb.Bottom:
                    return new PointF(pointAdsorb.X, _rect.Bottom);
                case EuAreaAdsorb.Left:
                    return new PointF(_rect.Left, pointAdsorb.Y);
                case EuAreaAdsorb.Right:
                    return new PointF(_rect.Right, pointAdsorb.Y);

            }
            return default(PointF);
        }

        /// <summary>
        /// 被吸附矩形可吸附区域
        /// 比如LeftTop开头,代表被吸附矩形左上角可吸附到目标矩形LeftTop区域
        /// </summary>
        private Dictionary<EuAreaAdsorb, RectangleF> _adsorbAreas;

        /// <summary>
        /// 是否吸附成功
        /// </summary>
        /// <param name="gridAdsorbed">被吸附矩形</param>
        public bool IsAdsorb(GridAdsorbed gridAdsorbed)
        {
            // Points builds a fresh dictionary on each read, so a successful SetGridLocation
            // inside the loop does not change the collection being enumerated. The first point and
            // zone pair that contains the point and passes SetGridLocation's non-negative location
            // check ends the search, with the rectangle already moved. A rejected pair leaves the
            // rectangle unchanged and the search continues.
            foreach (var point in gridAdsorbed.Points)
            {
                foreach (var area in _adsorbAreas)
                {
                    if (area.Value.Contains(point.Value) &&
                        gridAdsorbed.SetGridLocation(point.Key, getAdsorbPosition(area.Key, point.Value)))
                    {
                        return true;
                    }
                }

            }
            return false;
        }
    }
}
