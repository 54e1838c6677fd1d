using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 以 object 访问某个对象属性的设置器和读取器
    /// </summary>
    public sealed class PropertyAccessor
    {
        public PropertyAccessor(Action<object, object> setter, Func<object, object> getter)
        {
            Setter = setter;
            Getter = getter;
        }

        public Action<object, object> Setter { get; }

        public Func<object, object> Getter { get; }
    }
}
