using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// <para>定义<see cref="INovaEventHandler{T}"/>自定义事件。</para>
    /// </summary>
    /// <typeparam name="T">type</typeparam>
    public interface INovaEventHandler<T>
    {
        /// <summary>
        /// 准备执行的方法（可以添加多个），将在被引发时执行。
        /// </summary>
        /// <param name="callback">待添加的方法。</param>
        void AddEventHandler(Action<T> callback);

        /// <summary>
        /// 引发该事件。
        /// </summary>
        void Raise(T param);

    }
}
