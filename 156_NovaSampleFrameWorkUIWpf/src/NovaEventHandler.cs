/*
 * Three multicast callback holders: one with no argument, one with a single typed argument, and
 * one that wraps the argument in NovaEventArgs so a handler can mark it handled. Callbacks are
 * combined with += and none is removed. Raising a holder that has no callbacks does nothing.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    #region 无线参数委托事件
    public class NovaEventHandler : INovaEventHandler
    {
        private Action _Callback = null;

        public void AddEventHandler(Action callback)
        {
            // Adding the same callback twice makes it run twice on each raise.
            this._Callback += callback;
        }

        public void Raise()
        {
            this._Callback?.Invoke();
        }
    }
    #endregion

    #region 单参数委托事件
    public class NovaEventHandler<T> : INovaEventHandler<T>
    {
        private Action<T> _CallBack = null;

        public void AddEventHandler(Action<T> callback)
        {
            this._CallBack += callback;
        }

        public void Raise(T param)
        {
            this._CallBack?.Invoke(param);
        }
    }
    #endregion

    #region 参数自定义类型委托事件
    /// <summary>
    /// 可拦截执行的EventArgs委托事件
    /// </summary>
    public class NovaEAEventHandler<T> : INovaEAEventHandler<T>
    {
        private Action<NovaEventArgs<T>> _CallBack = null;

        public void AddEventHandler(Action<NovaEventArgs<T>> callback)
        {
            this._CallBack += callback;
        }

        public bool Raise(T param)
        {
            // A new args object is created for each raise, so a Handled flag never carries over
            // from an earlier raise.
            NovaEventArgs<T> evtArgs = new NovaEventArgs<T>(param);
            this._CallBack?.Invoke(evtArgs);
            // Returns true when no handler set Handled, so callers can treat false as a signal to
            // stop. Every registered handler still runs, even after one of them sets the flag.
            return !evtArgs.Handled;
        }
    }
    #endregion 
}
