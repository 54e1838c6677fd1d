/*
 * Holds the moving rectangle while snap zones try to move it. It exposes the rectangle's corners
 * and accepts a new position only if that position stays at non-negative coordinates.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.Adsorption
{
	/// <summary>
	/// 网格坐标位置
	/// </summary>
	public enum EuLocation
	{
		LeftTop, LeftBottom, RightTop, RightBottom
	}

	/// <summary>
	/// 被吸附的网格
	/// </summary>
	internal class GridAdsorbed
	{
		private RectangleF _rect;

		/// <summary>
		/// 外部访问
		/// </summary>
		public RectangleF Rect
		{
			get { return _rect; }
		}

		/// <summary>
		/// 当前网格的四个坐标点
		/// </summary>
		public Dictionary<EuLocation, PointF> Points
		{
			get
			{
				// Builds a new dictionary on each get, so IsAdsorb iterates a snapshot of the old
				// corners while _rect may change.
				Dictionary<EuLocation, PointF> points = new Dictionary<EuLocation, PointF>();
				points.Add(EuLocation.LeftTop, new PointF(_rect.Left, _rect.Top));
				points.Add(EuLocation.LeftBottom, new PointF(_rect.Left, _rect.Bottom));
				points.Add(EuLocation.RightTop, new PointF(_rect.Right, _rect.Top));
				points.Add(EuLocation.RightBottom, new PointF(_rect.Right, _rect.Bottom));
				return points;
			}
		}

		public GridAdsorbed(RectangleF rect)
		{
			_rect = rect;
		}

		/// <summary>
		/// 设置网格新坐标点后的数据
		/// </summary>
		public bool SetGridLocation(EuLocation loc, PointF point)
		{
			//网格到设置后检查一下，是否越界了
			bool rt = false;
			RectangleF rect = _rect;
			// Moves the rectangle, size unchanged, so that the named corner lands on point.
			switch (loc)
			{
				case EuLocation.LeftTop:
					rect.Location = point;
					break;
				case EuLocation.LeftBottom:
					rect.Location = new PointF(point.X, point.Y - rect.Height);
					break;
				case EuLocation.RightTop:
					rect.Location = new PointF(point.X - rect.Width, point.Y);
					break;
				case EuLocation.RightBottom:
					rect.Location = new PointF(point.X - rect.Width, point.Y - rect.Height);
					break;
			}

			// E.g. a 20×10 rect with RightBottom set to (15,30) would start at (-5,20), so it is
			// rejected and _rect stays as it was.
			if (rect.Location.X >= 0 && rect.Location.Y >= 0)
			{
				rt = true;

				_rect = rect;
			}

			return rt;
		}
	}
}
