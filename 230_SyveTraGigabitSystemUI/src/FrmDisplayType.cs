namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗体的显示方式(添加...)
    /// </summary>
    public enum FrmDisplayType
    {
        Add
    }
}
