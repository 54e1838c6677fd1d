using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 事件挂载项：事件名、把处理方法挂到控件事件上的方法、事件处理后的回调
    /// </summary>
    public sealed class EventHanderApplyItem
    {
        public EventHanderApplyItem(string evName, Action<object, CustomEventHandler> handlerApplyer, CustomEventHandler handler)
        {
            EvName = evName;
            HandlerApplyer = handlerApplyer;
            Handler = handler;
        }

        public string EvName { get; }

        public Action<object, CustomEventHandler> HandlerApplyer { get; }

        public CustomEventHandler Handler { get; }
    }
}
