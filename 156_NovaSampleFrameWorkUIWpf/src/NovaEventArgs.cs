using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// <para>表示具有单个参数的事件的数据的类。</para>
    /// <para>事件的命名规范：NovaEv+事件功能进行命名</para>
    /// </summary>
    /// <typeparam name="T">一个泛型类型，用于传递的参数的类型。</typeparam>
    public class NovaEventArgs<T> : EventArgs
    {
        /// <summary>
        /// 初始化<see cref="NovaEventArgs{T}"/>类的实例。
        /// </summary>
        /// <param name="param">可用于将信息传递到事件处理程序中的参数。</param>
        public NovaEventArgs(T param)
        {
            // Set once here with a private setter, so handlers cannot replace it, though a
            // reference-type value can still be changed through it.
            Parameter = param;
        }
        /// <summary>
        /// 获取可用于将信息传递到事件处理程序中的<typeparamref name="T"/>类型参数。
        /// </summary>
        public T Parameter { get; private set; }
    }
}
