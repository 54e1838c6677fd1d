/*
 * Event-handler contracts that register callbacks and raise them with zero, one or two arguments.
 * The EA variant wraps its argument in NovaEventArgs, and its Raise returns a bool.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public interface INovaEventHandler<T>
    {
        void AddEventHandler(Action<T> callback);
        void Raise(T param);
    }
    public interface INovaEAEventHandler<T>
    {
        void AddEventHandler(Action<NovaEventArgs<T>> callback);
        bool Raise(T param);
    }
    public interface INovaEventHandler<T0, T1>
    {
        void AddEventHandler(Action<T0, T1> callback);
        void Raise(T0 p1, T1 p2);
    }
    public interface INovaEventHandler
    {
        void AddEventHandler(Action callback);
        void Raise();


    }
}
