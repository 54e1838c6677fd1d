using Nova.Message.Common;
using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一个事件，它完成刷新发送者 DVI 的过程
    /// </summary>
    /// <param name="sender">事件发送方</param>
    /// <param name="e">与事件关联的事件数据</param>
    public delegate void CompleteRefreshSenderDviEventHandler(Object sender, CompleteRefreshSenderDviEventArgs e);
}
