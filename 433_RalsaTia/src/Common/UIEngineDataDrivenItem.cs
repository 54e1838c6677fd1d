using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 数据驱动项：绑定了路由的UI元素，以及向它设值和从它取值的方法
    /// </summary>
    public sealed class UIEngineDataDrivenItem
    {
        public UIEngineDataDrivenItem(object uiElement, Action<object, object> setter, Func<object, object> getter)
        {
            UIElement = uiElement;
            Setter = setter;
            Getter = getter;
        }

        public object UIElement { get; }

        public Action<object, object> Setter { get; }

        public Func<object, object> Getter { get; }
    }
}
