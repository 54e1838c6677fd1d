namespace Nova.Control
{
	/// <summary>
	/// 键盘移动方向的枚举
	/// </summary>
	public enum DirectKeyType
	{
		/// <summary>
		/// 向左移动
		/// </summary>
		Left,
		/// <summary>
		/// 向右移动
		/// </summary>
		Right,
		/// <summary>
		/// 向上移动
		/// </summary>
		Up,
		/// <summary>
		/// 向下移动
		/// </summary>
		Down
	}
}
