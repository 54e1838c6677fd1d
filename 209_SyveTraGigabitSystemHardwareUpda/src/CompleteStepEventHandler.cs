namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 判断条件完成事件处理器
    /// </summary>
    /// <param name="sender">事件源 原标准</param>
    /// <param name="e">事件参数</param>
    public delegate void CompleteStepEventHandler(object sender, CompleteStepEventArgs e);
}
