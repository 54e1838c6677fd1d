using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 自定义的事件处理程序的委托
    /// </summary>
    /// <param name="sender">事件调用者</param>
    /// <param name="eventArgs">事件参数</param>
    public delegate void CustomEventHandler(Object sender, Object eventArgs);

}
