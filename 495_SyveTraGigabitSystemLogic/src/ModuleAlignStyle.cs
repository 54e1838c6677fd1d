namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组对齐方式 (the module editor's align choice; Scatter leaves the modules where they are)
    /// </summary>
    public enum ModuleAlignStyle
    {
        Left,
        Middle,
        Right,
        Scatter
    }
}
