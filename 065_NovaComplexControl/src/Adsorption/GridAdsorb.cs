/*
 * Builds eight snap zones around one target rectangle and tests whether a moved rectangle's corner
 * lands in any of them. The constructor computes four squares centred on the corners and four
 * strips along the edges, each 2·AdsorptionLength thick, using the static length at that moment.
 * IsAdsorb pairs each corner of a GridAdsorbed with each zone. On a hit, it asks the GridAdsorbed
 * to move that corner to the snap point from getAdsorbPosition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.ComplexControl.Adsorption
{

    class GridAdsorb
    {
        private RectangleF _rect;

        private static int _defaultAdsorptionLength = 6;

        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        private static int _adsorptionLength = _defaultAdsorptionLength;

        public static int AdsorptionLength
        {
            get { return _adsorptionLength; }
        }

        public static float LengthForOnePixel
        {
            set
            {
                // Scales the default by the pixel size, truncating and clamping to at least 1: 2
                // gives 3, 0.5 gives 12, and 10 gives 0, clamped to 1. Only rectangles built
                // afterwards use the new value.
                _adsorptionLength = Math.Max((int)(_defaultAdsorptionLength / value), 1);
            }
        }

        private Dictionary<EuAreaAdsorb, RectangleF> _adsorbAreas;

        public GridAdsorb(RectangleF rect)
        {
            _rect = rect;
            // Edge strips start and end AdsorptionLength in from the corners, so with RectangleF's
            // half-open Contains they do not overlap the corner squares. For a side shorter than
            // 2·AdsorptionLength the strip's length is negative and Contains never matches it.
            _adsorbAreas = new Dictionary<EuAreaAdsorb, RectangleF>
            {
                {EuAreaAdsorb.LeftTop,getAdsorbArea(_rect.Left,_rect.Top)},
                {EuAreaAdsorb.LeftBottom,getAdsorbArea(_rect.Left,_rect.Bottom)},
                {EuAreaAdsorb.RightTop,getAdsorbArea(_rect.Right,_rect.Top)},
                {EuAreaAdsorb.RightBottom,getAdsorbArea(_rect.Right,_rect.Bottom)},

                {
                    EuAreaAdsorb.Top,
                    new RectangleF(_rect.Left + AdsorptionLength,
                    _rect.Top - AdsorptionLength,
                    _rect.Width - AdsorptionLength * 2,
                    AdsorptionLength * 2)
                },

                {
                    EuAreaAdsorb.Bottom,
                    new RectangleF(_rect.Left + AdsorptionLength,
                    _rect.Bottom - AdsorptionLength,
                    _rect.Width - AdsorptionLength * 2,
                    AdsorptionLength * 2)
                },

                {
                    EuAreaAdsorb.Left,
                    new RectangleF(_rect.Left - AdsorptionLength,
                    _rect.Top + AdsorptionLength,
                    AdsorptionLength * 2,
                    _rect.Height - AdsorptionLength * 2)
                },

                {
                    EuAreaAdsorb.Right,
                    new RectangleF(_rect.Right - AdsorptionLength,
                    _rect.Top + AdsorptionLength,
                    AdsorptionLength * 2,
                    _rect.Height - AdsorptionLength * 2)
                }
            };
        }

        private RectangleF getAdsorbArea(float x,float y)
        {
            // A square of side 2·AdsorptionLength centred on (x,y). For example, a length of 6 at
            // (152,100) gives (146,94,12,12).
            return new RectangleF(x-AdsorptionLength,y-AdsorptionLength,AdsorptionLength*2,AdsorptionLength*2);
        }

        /// <summary>
        /// Corner zones snap to the corner itself. Edge zones keep the point's coordinate along the
        /// edge and replace the other one with the edge's, so the corner only moves perpendicular
        /// to that edge.
        /// </summary>
        private PointF getAdsorbPosition(EuAreaAdsorb areaAdsorb,PointF pointAdsorb)
        {
            switch (areaAdsorb)
            {
                case EuAreaAdsorb.LeftTop:
                    return new PointF(_rect.Left,_rect.Top);
                case EuAreaAdsorb.LeftBottom:
                    return new PointF(_rect.Left,_rect.Bottom);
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
                default:
                    return new PointF();
            }
        }

        /// <summary>
        /// The first (corner, zone) pair whose move SetGridLocation accepts wins, and a rejected
        /// move lets the search go on. The &amp;&amp; skips SetGridLocation when the point is
        /// outside the zone. Example with length 6: moved (100,100,50,30) against target
        /// (152,100,40,30) has its RightTop corner (150,100) inside the LeftTop zone
        /// (146,94,12,12). It is then placed at (102,100).
        /// </summary>
        public bool IsAdsorb(GridAdsorbed gridAdsorbed)
        {
            foreach (var pointItem in gridAdsorbed.Points)
            {
                foreach (var areaItem in _adsorbAreas)
                {
                    if(areaItem.Value.Contains(pointItem.Value)&&gridAdsorbed.SetGridLocation(pointItem.Key,getAdsorbPosition(areaItem.Key,pointItem.Value)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
