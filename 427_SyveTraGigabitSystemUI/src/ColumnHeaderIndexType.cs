namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 预览界面的列：index into StaticValue.ColumnHeaderStr.
    /// </summary>
    public enum ColumnHeaderIndexType
    {
        /// <summary>
        /// 屏名称
        /// </summary>
        ScreenName = 0,
        /// <summary>
        /// 数量
        /// </summary>
        Count
    }
}
