using Nova.Message.Common;
using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一个事件，它完成一个过程来读取刷新率的发送方
    /// </summary>
    /// <param name="sender">事件发送方</param>
    /// <param name="e">与事件关联的事件数据</param>
    public delegate void CompleteReadOneSenderRefreshRateEventHandler(Object sender, CompletePackageRequestEventArgs e);
}
