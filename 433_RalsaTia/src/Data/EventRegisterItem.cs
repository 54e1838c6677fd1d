using RalsaTia.Common;
using System;

namespace RalsaTia.Data
{
    /// <summary>
    /// 控件事件的注册器：把处理方法挂到控件的事件上，处理方法执行后再调用规则中配置的回调
    /// </summary>
    internal sealed class EventRegisterItem
    {
        public EventRegisterItem(Type controlType, Action<object, CustomEventHandler> handlerApplyer, CustomEventHandler callback)
        {
            ControlType = controlType;
            Callback = callback;
            if (handlerApplyer != null)
            {
                EvHandlerApplyer = (control, handler) => handlerApplyer(control, (s, e) =>
                {
                    handler?.Invoke(s, e);
                    Callback?.Invoke(s, e);
                });
            }
        }

        public Type ControlType { get; }

        public CustomEventHandler Callback { get; }

        public Action<object, CustomEventHandler> EvHandlerApplyer { get; }
    }
}
