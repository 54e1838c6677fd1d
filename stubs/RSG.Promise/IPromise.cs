using System;

namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library: a promise without a value.
    /// </summary>
    public interface IPromise
    {
        int Id { get; }

        IPromise Then(Action onResolved);

        IPromise Then(Action onResolved, Action<Exception> onRejected);

        IPromise Then(Func<IPromise> onResolved);

        IPromise<ConvertedT> Then<ConvertedT>(Func<IPromise<ConvertedT>> onResolved);

        IPromise Catch(Action<Exception> onRejected);
    }

    /// <summary>
    /// Replacement for the RSG promise library: a promise of a value of type PromisedT.
    /// </summary>
    public interface IPromise<PromisedT>
    {
        int Id { get; }

        IPromise Then(Action<PromisedT> onResolved);

        IPromise Then(Action<PromisedT> onResolved, Action<Exception> onRejected);

        IPromise Then(Func<PromisedT, IPromise> onResolved);

        IPromise<ConvertedT> Then<ConvertedT>(Func<PromisedT, IPromise<ConvertedT>> onResolved);

        IPromise<ConvertedT> Then<ConvertedT>(Func<PromisedT, ConvertedT> transform);

        IPromise Catch(Action<Exception> onRejected);

        IPromise<PromisedT> Catch(Func<Exception, PromisedT> onRejected);
    }
}
