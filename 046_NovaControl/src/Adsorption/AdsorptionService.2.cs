/*
 * Snaps a rectangle being dragged onto the corners or edges of a list of fixed rectangles.
 * TryAdsorb shifts the rectangle by the move amount and keeps only fixed rectangles whose centres
 * lie close enough. It wraps each of those as a GridAdsorb and asks them, in list order, to move
 * one shared GridAdsorbed. The first that succeeds decides the result, returned as the extra
 * offset to add on top of the move.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Nova.Control.Adsorption
{
	/// <summary>
	/// 吸附服务
	/// </summary>
	internal class AdsorptionService
	{
		private List<RectangleF> _rectangleFs = new List<RectangleF>();

		public AdsorptionService(List<RectangleF> rectangleFs)
		{
			// Keeps the caller's list itself, so later changes to that list are seen by every
			// call.
			_rectangleFs = rectangleFs;
		}

		/// <summary>
		/// 尝试进行吸附
		/// </summary>
		/// <param name="movingGrid">移动的网格（没有进行偏移的）</param>
		/// <param name="moveDes">移动量</param>
		/// <param name="offSetAbsorb">吸附偏移量</param>
		/// <returns>是否吸附成功</returns>
		public bool TryAdsorb(RectangleF movingGrid, PointF moveDes, out PointF offSetAbsorb)
		{
			if (_rectangleFs == null || _rectangleFs.Count == 0)
			{
				offSetAbsorb = new PointF();
				return false;
			}

			RectangleF movingGridBeforeAbsorbed = movingGrid;
			// Offset works on this struct copy; the caller's movingGrid is left unchanged.
			movingGridBeforeAbsorbed.Offset(moveDes);

			GridAdsorbed gridAdsorbed = new GridAdsorbed(movingGridBeforeAbsorbed);//表示将在吸附前的4个点

			//过滤掉一些不需要进行吸附判断的网格（优化算法）
			float sizeOfAdsorbed = getLengthOfPoint(movingGridBeforeAbsorbed.Location,
				movingGridBeforeAbsorbed.Location + movingGridBeforeAbsorbed.Size) / 2;//吸附对象的半径
			PointF centerOfAdsorbed = new PointF(movingGridBeforeAbsorbed.X + movingGridBeforeAbsorbed.Width / 2,
				movingGridBeforeAbsorbed.Y + movingGridBeforeAbsorbed.Height / 2);
			// Diagonal of a square with side AdsorptionLength, e.g. sqrt(6²+6²) ≈ 8.49 when the
			// length is 6.
			float sizeOfAdsorbOutArea = getLengthOfPoint(new PointF(GridAdsorb.AdsorptionLength, GridAdsorb.AdsorptionLength), new PointF());//吸附区域的最大边角距离

			// Lazy: FirstOrDefault below pulls rectangles through this filter only until one
			// snaps.
			IEnumerable<GridAdsorb> gridsCanBeAdsorbed = _rectangleFs.Where(item =>
				{
					float sizeOfItem = getLengthOfPoint(item.Location, item.Location + item.Size) / 2;
					PointF centerOfItem = new PointF(item.X + item.Width / 2, item.Y + item.Height / 2);
					return getLengthOfPoint(centerOfAdsorbed, centerOfItem) <= (sizeOfAdsorbed + sizeOfItem + sizeOfAdsorbOutArea);
				}).Select(item => new GridAdsorb(item));

			GridAdsorb gridAdsorb = gridsCanBeAdsorbed.FirstOrDefault(item => item.IsAdsorb(gridAdsorbed));
			if (gridAdsorb != null)
			{
				// E.g. pre-snap location (13,20) snapped to (10,20) gives an offset of (-3,0).
				offSetAbsorb = new PointF(
					gridAdsorbed.Rect.Location.X - movingGridBeforeAbsorbed.Location.X,
					gridAdsorbed.Rect.Location.Y - movingGridBeforeAbsorbed.Location.Y);
				return true;
			}
			else
			{
				offSetAbsorb = new PointF();
				return false;
			}
		}

		private float getLengthOfPoint(PointF pt1, PointF pt2)
		{
			return (float)Math.Sqrt(Math.Pow(Math.Abs(pt1.X - pt2.X), 2) + Math.Pow(Math.Abs(pt1.Y - pt2.Y), 2));
		}
	}
}
