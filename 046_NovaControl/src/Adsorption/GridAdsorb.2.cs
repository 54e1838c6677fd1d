/*
 * Builds eight snap zones around one fixed rectangle and tests whether a moving rectangle's
 * corners fall inside them. Each zone is 2×AdsorptionLength thick: squares centred on the four
 * corners, and strips straddling the four edges. IsAdsorb moves the GridAdsorbed it is given so
 * that the matching corner lands on the snapped position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.Adsorption
{
	/// <summary>
	/// 吸附枚举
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

	/// <summary>
	/// 网格吸附
	/// </summary>
	internal class GridAdsorb
	{
		private static int _defaultAdsorptionLength = 6;
		/// <summary>
		/// Shared by all instances and read only when a GridAdsorb is built, so a new
		/// LengthForOnePixel affects only zones created afterwards.
		/// </summary>
		private static int _adsorptionLength = 6;

		private RectangleF _rect = new RectangleF();
		private Dictionary<EuAreaAdsorb, RectangleF> _adsorbAreas = new Dictionary<EuAreaAdsorb, RectangleF>();

		public static int AdsorptionLength
		{
			get { return _adsorptionLength; }
		}

		public static float LengthForOnePixel
		{
			set
			{
				// E.g. 2 gives 3, 0.5 gives 12, and 10 gives 0, which is raised to the minimum of
				// 1.
				_adsorptionLength = Math.Max((int)(_defaultAdsorptionLength / value), 1);
			}
		}

		public GridAdsorb(RectangleF rect)
		{
			this._rect = rect;

			// For rect (0,0,100,50) and length 6, LeftTop is (-6,-6,12,12) and Top is
			// (6,-6,88,12), so each edge strip ends where the corner squares begin.
			_adsorbAreas = new Dictionary<EuAreaAdsorb, RectangleF>()
			{
				{EuAreaAdsorb.LeftTop,getAdsorbArea(_rect.Left, _rect.Top)},
				{EuAreaAdsorb.LeftBottom,getAdsorbArea(_rect.Left, _rect.Bottom)},
				{EuAreaAdsorb.RightTop,getAdsorbArea(_rect.Right, _rect.Top)},
				{EuAreaAdsorb.RightBottom,getAdsorbArea(_rect.Right, _rect.Bottom)},
				{EuAreaAdsorb.Top,new RectangleF(
					_rect.Left+AdsorptionLength,_rect.Top-AdsorptionLength,
					_rect.Width-AdsorptionLength*2,AdsorptionLength*2)},
				{EuAreaAdsorb.Bottom,new RectangleF(
					_rect.Left+AdsorptionLength,_rect.Bottom-AdsorptionLength,
					_rect.Width-AdsorptionLength*2,AdsorptionLength*2)},
				{EuAreaAdsorb.Left,new RectangleF(
					_rect.Left-AdsorptionLength,_rect.Top+AdsorptionLength,
					AdsorptionLength*2,_rect.Height-AdsorptionLength*2)},
				{EuAreaAdsorb.Right,new RectangleF(
					_rect.Right-AdsorptionLength,_rect.Top+AdsorptionLength,
					AdsorptionLength*2,_rect.Height-AdsorptionLength*2)},
			};
		}

		private RectangleF getAdsorbArea(float x, float y)
		{
			return new RectangleF(x - AdsorptionLength, y - AdsorptionLength,
				AdsorptionLength * 2, AdsorptionLength * 2);
		}

		/// <summary>
		/// 获取吸附后的位置
		/// </summary>
		private PointF getAdsorbPosition(EuAreaAdsorb areaAdsorb, PointF pointAdsorb)
		{
			// Corner zones snap to the exact corner; edge zones keep the point's coordinate along
			// the edge and snap only the other coordinate.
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
			return new PointF();
		}

		public bool IsAdsorb(GridAdsorbed gridAdsorbed)
		{
			foreach (KeyValuePair<EuLocation, PointF> g in gridAdsorbed.Points)
			{
				foreach (KeyValuePair<EuAreaAdsorb, RectangleF> area in _adsorbAreas)
				{
					// RectangleF.Contains includes the left and top borders of a zone but excludes
					// the right and bottom ones.
					if (area.Value.Contains(g.Value))
					{
						// A placement rejected by SetGridLocation does not end the search; later
						// zones and corners are still tried.
						if (gridAdsorbed.SetGridLocation(g.Key, getAdsorbPosition(area.Key, g.Value)))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
