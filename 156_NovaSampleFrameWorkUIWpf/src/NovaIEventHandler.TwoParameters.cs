using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// Two-parameter form of INovaEventHandler; callbacks take (T0, T1) in the order Raise receives
    /// them.
    /// </summary>
    public interface INovaEventHandler<T0, T1>
    {
        /// <summary>
        /// 准备执行的方法（可以添加多个），将在被引发时执行。
        /// </summary>
        /// <param name="callback">待添加的方法。</param>
        void AddEventHandler(Action<T0, T1> callback);

        /// <summary>
        /// 引发该事件。
        /// </summary>
        void Raise(T0 p1, T1 p2);
    }
}
