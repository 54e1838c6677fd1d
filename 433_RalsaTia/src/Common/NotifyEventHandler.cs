using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 基础通知事件处理器
    /// </summary>
    /// <param name="sender">事件发起者</param>
    /// <param name="message">消息</param>
    public delegate void NotifyEventHandler(Object sender, string message);
}
