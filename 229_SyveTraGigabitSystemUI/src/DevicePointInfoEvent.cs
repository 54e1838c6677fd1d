namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 保存点检配置文件事件
    /// </summary>
    public delegate void SavePointDetectCfgFileEventHandler();
    /// <summary>
    /// 将通信命令输出到通讯报文界面中事件
    /// </summary>
    public delegate void OutPutCommunicateInfoEventHandler(object sender, OutPutCommunicateInfoEventArgs e);
}
