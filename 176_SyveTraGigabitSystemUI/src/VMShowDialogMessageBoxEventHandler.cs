namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示提示界面事件
    /// </summary>
    public delegate void VMShowDialogMessageBoxEventHandler(object sender, VMShowDialogMessageBoxEventArgs args);
}
