namespace RalsaTia
{
    /// <summary>
    /// 停靠方式
    /// </summary>
    public enum EDockStyle
    {
        /// <summary>
        /// 不停靠
        /// </summary>
        None = 0,
        /// <summary>
        /// 停靠在顶部
        /// </summary>
        Top,
        /// <summary>
        /// 停靠在底部
        /// </summary>
        Bottom,
        /// <summary>
        /// 停靠在左侧
        /// </summary>
        Left,
        /// <summary>
        /// 停靠在右侧
        /// </summary>
        Right,
        /// <summary>
        /// 填充父控件
        /// </summary>
        Fill
    } 
}
