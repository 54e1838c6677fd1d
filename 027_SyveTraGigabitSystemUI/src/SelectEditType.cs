namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组编辑类型 (the edit that the module editor applies to the selected modules)
    /// </summary>
    public enum SelectEditType
    {
        Rotate,
        Mirror,
        Cut,
        Align,
        Strentch
    }
}
