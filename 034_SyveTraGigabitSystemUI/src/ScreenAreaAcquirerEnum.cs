namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示模式
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// 箱体模式
        /// </summary>
        Cabinet = 0,

        /// <summary>
        /// 模组模式
        /// </summary>
        Module = 1,

        /// <summary>
        /// 点模式（用于箱体异型）
        /// </summary>
        Pixel = 2
    }

    /// <summary>
    /// 显示屏选择方式
    /// </summary>
    public enum ScreenSelectType
    {
        /// <summary>
        /// 箱体方式
        /// </summary>
        Cabinet,

        /// <summary>
        /// 模组方式
        /// </summary>
        Module
    }

    /// <summary>
    /// 选择框颜色
    /// </summary>
    public enum DisplayColor
    {
        /// <summary>
        /// Frame colour choices for the selection box; members take implicit values starting at
        /// zero in this order, so reordering changes stored or cast values.
        /// </summary>
        White,
        Red,
        Lime,
        Blue,
        Yellow,
        Cyan,
        Magenta
    }
}
