namespace Nova.Control
{
	/// <summary>
	/// 移动趋势枚举
	/// </summary>
	public enum MoveTrendType
	{
		/// <summary>
		/// 向左
		/// </summary>
		ToLeft = 0,
		/// <summary>
		/// 向右
		/// </summary>
		ToRight,
		/// <summary>
		/// 向上
		/// </summary>
		ToTop,
		/// <summary>
		/// 向下
		/// </summary>
		ToBottom,
		/// <summary>
		///向左上 
		/// </summary>
		ToLeftTop,
		/// <summary>
		/// 向左下
		/// </summary>
		ToLeftBottom,
		/// <summary>
		/// 向右上
		/// </summary>
		ToRightTop,
		/// <summary>
		/// 向右下
		/// </summary>
		ToRightBottom,
		/// <summary>
		/// 无方向
		/// </summary>
		None
	}
}
