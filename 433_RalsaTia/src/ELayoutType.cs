namespace RalsaTia
{
    /// <summary>
    /// 布局方式
    /// </summary>
    public enum ELayoutType
    {
        /// <summary>
        /// 自动布局
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 自定义布局
        /// </summary>
        Custom,
        /// <summary>
        /// 填充布局
        /// </summary>
        Fill,
        /// <summary>
        /// 网格布局
        /// </summary>
        Grid
    }
}
