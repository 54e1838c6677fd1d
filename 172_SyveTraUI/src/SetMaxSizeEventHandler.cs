namespace SyveTra.UI
{
    /// <summary>
    /// 显示窗口最大尺寸变化事件 of DebugDispForm.
    /// </summary>
    public delegate void SetMaxSizeEventHandler(object sender, RealMaxSizeEventArgs Args);
}
