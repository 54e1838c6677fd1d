/*
 * Base for objects whose properties sit behind a getter delegate and a setter delegate keyed by
 * property name, with change notification layered on top. TSource is the derived type itself, so
 * each delegate receives the concrete instance through the cast (TSource)this. NotifySet calls
 * Set, which reads the current value through Get and skips the write when it equals the new one;
 * otherwise Set calls the setter. PropertyChanged fires only after an actual write.
 */
using System;
using System.ComponentModel;

namespace RalsaTia.Common
{
    /// <summary>
    /// 通知驱动型属性访问器
    /// </summary>
    /// <typeparam name="TSource"></typeparam>
    public class NotifyPropertiesAccessor<TSource> : INotifyPropertyChanged where TSource : NotifyPropertiesAccessor<TSource>
    {
        readonly Action<TSource, string, object> setter;
        readonly Func<TSource, string, object> getter;

        /// <summary>
        /// 实例化一个NotifyPropertyChangedHandler
        /// </summary>
        /// <param name="setter">属性发生更改所执行的委托</param>
        /// <param name="getter">获取属性时所执行的委托</param>
        public NotifyPropertiesAccessor(Action<TSource, string, Object> setter, Func<TSource, string, object> getter)
        {
            this.setter = setter;
            this.getter = getter;
        }

        /// <summary>
        /// 如果属性更改，则将发生此事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public event NotifyEventHandler Notified;
        /// <summary>
        /// 如果新的参数val与该属性现有值不同，则设置属性，并发生PropertyChanged事件
        /// </summary>
        /// <typeparam name="T">该属性的类型</typeparam>
        /// <param name="propertyName">执行更改的属性名称</param>
        /// <param name="val">该属性的新值</param>
        /// <returns>返回一个值，该值指示是否执行了更改</returns>
        public bool NotifySet<T>(string propertyName, T val)
        {
            bool ret = Set(propertyName, val);
            if (!ret)
                return ret;
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        /// <summary>
        /// 如果新的参数val与该属性现有值不同，则设置属性
        /// </summary>
        /// <typeparam name="T">该属性的类型</typeparam>
        /// <param name="propertyName">执行更改的属性名称</param>
        /// <param name="val">该属性的新值</param>
        /// <returns>返回一个值，该值指示是否执行了更改</returns>
        public bool Set<T>(string propertyName, T val)
        {
            T cur = this.Get<T>(propertyName);
            // For a value type T, a missing or non-T current value reads back as default(T). So
            // setting an absent int property to 0 returns false and never reaches the setter. For
            // a reference T, a null current value always lets the write proceed.
            if (cur != null && cur.Equals(val))
                return false;

            // With no setter, nothing is stored but true is still returned, so NotifySet still
            // raises PropertyChanged.
            if (this.setter != null)
                this.setter((TSource)this, propertyName, val);
            return true;
        }

        /// <summary>
        /// 返回由参数propertyName指定的属性值
        /// </summary>
        /// <typeparam name="T">该属性的类型</typeparam>
        /// <param name="propertyName">要返回值的属性名称</param>
        /// <returns></returns>
        public T Get<T>(string propertyName)
        {
            var val = this.getter != null ? this.getter((TSource)this, propertyName) : null;
            if (val is T)
            {
                return (T)val;
            }

            return default(T);
        }

        protected void Notify(string message)
        {
            if (Notified != null)
                Notified(this, message);
        }
    }
}
