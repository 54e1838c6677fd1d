namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 协议封装向通讯模块推送结果的事件
    /// </summary>
    public delegate void ProtocolEncapsulationSendDataResultChangedForModuleEventHandler(object sender, ProtocolEncapsulationSendDataResultChangedForModuleEventArgs e);
}
