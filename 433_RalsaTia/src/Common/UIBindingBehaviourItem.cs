using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// UI元素的数据绑定行为：触发回写的事件名、取值方法和设值方法
    /// </summary>
    public sealed class UIBindingBehaviourItem
    {
        public UIBindingBehaviourItem(string bindEventName, Func<object, object> getter, Action<object, object> setter)
        {
            BindEventName = bindEventName;
            Getter = getter;
            Setter = setter;
        }

        public string BindEventName { get; }

        public Func<object, object> Getter { get; }

        public Action<object, object> Setter { get; }
    }
}
