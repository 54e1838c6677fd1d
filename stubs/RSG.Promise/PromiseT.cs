using System;
using System.Collections.Generic;
using System.Threading;

namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library (namespace RSG), which NuGet does not serve: a
    /// promise of a value of type PromisedT. It is settled once, by Resolve or Reject, from any
    /// thread; handlers added before that run when it settles, handlers added after run at once.
    /// Only the members the program calls.
    /// </summary>
    public class Promise<PromisedT> : IPromise<PromisedT>
    {
        private readonly object sync = new object();
        private List<Action<PromisedT>> resolveHandlers = new List<Action<PromisedT>>();
        private List<Action<Exception>> rejectHandlers = new List<Action<Exception>>();
        private PromisedT resolveValue;
        private Exception rejectionException;

        public Promise()
        {
            Id = Promise.NextId();
            CurState = PromiseState.Pending;
        }

        public Promise(Action<Action<PromisedT>, Action<Exception>> resolver) : this()
        {
            try
            {
                resolver(Resolve, Reject);
            }
            catch (Exception ex)
            {
                Reject(ex);
            }
        }

        public int Id { get; private set; }

        public PromiseState CurState { get; private set; }

        public void Resolve(PromisedT value)
        {
            if (!TryResolve(value))
            {
                throw new PromiseStateException("Attempt to resolve a promise that is already in state: " + CurState + ", a promise can only be resolved when it is still in state: " + PromiseState.Pending);
            }
        }

        public void Reject(Exception ex)
        {
            if (!TryReject(ex))
            {
                throw new PromiseStateException("Attempt to reject a promise that is already in state: " + CurState + ", a promise can only be rejected when it is still in state: " + PromiseState.Pending);
            }
        }

        /// <summary>Resolves a pending promise; false when it was already settled.</summary>
        internal bool TryResolve(PromisedT value)
        {
            List<Action<PromisedT>> handlers;
            lock (sync)
            {
                if (CurState != PromiseState.Pending)
                {
                    return false;
                }
                resolveValue = value;
                CurState = PromiseState.Resolved;
                handlers = resolveHandlers;
                resolveHandlers = null;
                rejectHandlers = null;
            }
            foreach (Action<PromisedT> handler in handlers)
            {
                handler(value);
            }
            return true;
        }

        /// <summary>Rejects a pending promise; false when it was already settled.</summary>
        internal bool TryReject(Exception ex)
        {
            List<Action<Exception>> handlers;
            lock (sync)
            {
                if (CurState != PromiseState.Pending)
                {
                    return false;
                }
                rejectionException = ex;
                CurState = PromiseState.Rejected;
                handlers = rejectHandlers;
                resolveHandlers = null;
                rejectHandlers = null;
            }
            foreach (Action<Exception> handler in handlers)
            {
                handler(ex);
            }
            return true;
        }

        private void AddHandlers(Action<PromisedT> onResolved, Action<Exception> onRejected)
        {
            lock (sync)
            {
                if (CurState == PromiseState.Pending)
                {
                    resolveHandlers.Add(onResolved);
                    rejectHandlers.Add(onRejected);
                    return;
                }
            }
            if (CurState == PromiseState.Resolved)
            {
                onResolved(resolveValue);
            }
            else
            {
                onRejected(rejectionException);
            }
        }

        public IPromise Then(Action<PromisedT> onResolved)
        {
            return Then(onResolved, null);
        }

        public IPromise Then(Action<PromisedT> onResolved, Action<Exception> onRejected)
        {
            Promise result = new Promise();
            AddHandlers(v =>
            {
                try
                {
                    onResolved(v);
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                result.Resolve();
            }, ex => Promise.HandleRejection(result, ex, onRejected));
            return result;
        }

        public IPromise Then(Func<PromisedT, IPromise> onResolved)
        {
            Promise result = new Promise();
            AddHandlers(v =>
            {
                IPromise chained;
                try
                {
                    chained = onResolved(v);
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                chained.Then(() => result.Resolve(), ex => result.Reject(ex));
            }, ex => result.Reject(ex));
            return result;
        }

        public IPromise<ConvertedT> Then<ConvertedT>(Func<PromisedT, IPromise<ConvertedT>> onResolved)
        {
            Promise<ConvertedT> result = new Promise<ConvertedT>();
            AddHandlers(v =>
            {
                IPromise<ConvertedT> chained;
                try
                {
                    chained = onResolved(v);
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                chained.Then(c => result.Resolve(c), ex => result.Reject(ex));
            }, ex => result.Reject(ex));
            return result;
        }

        public IPromise<ConvertedT> Then<ConvertedT>(Func<PromisedT, ConvertedT> transform)
        {
            Promise<ConvertedT> result = new Promise<ConvertedT>();
            AddHandlers(v =>
            {
                ConvertedT converted;
                try
                {
                    converted = transform(v);
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                result.Resolve(converted);
            }, ex => result.Reject(ex));
            return result;
        }

        public IPromise Catch(Action<Exception> onRejected)
        {
            Promise result = new Promise();
            AddHandlers(v => result.Resolve(), ex => Promise.HandleRejection(result, ex, onRejected));
            return result;
        }

        public IPromise<PromisedT> Catch(Func<Exception, PromisedT> onRejected)
        {
            Promise<PromisedT> result = new Promise<PromisedT>();
            AddHandlers(v => result.Resolve(v), ex =>
            {
                PromisedT replacement;
                try
                {
                    replacement = onRejected(ex);
                }
                catch (Exception handlerEx)
                {
                    result.Reject(handlerEx);
                    return;
                }
                result.Resolve(replacement);
            });
            return result;
        }

        public static IPromise<IEnumerable<PromisedT>> All(params IPromise<PromisedT>[] promises)
        {
            return All((IEnumerable<IPromise<PromisedT>>)promises);
        }

        /// <summary>
        /// Resolves with the values in the order of the input once every promise has resolved;
        /// rejects with the first rejection.
        /// </summary>
        public static IPromise<IEnumerable<PromisedT>> All(IEnumerable<IPromise<PromisedT>> promises)
        {
            List<IPromise<PromisedT>> list = new List<IPromise<PromisedT>>(promises);
            Promise<IEnumerable<PromisedT>> result = new Promise<IEnumerable<PromisedT>>();
            PromisedT[] values = new PromisedT[list.Count];
            if (list.Count == 0)
            {
                result.Resolve(values);
                return result;
            }
            int remaining = list.Count;
            for (int i = 0; i < list.Count; i++)
            {
                int index = i;
                list[i].Then(v =>
                {
                    values[index] = v;
                    if (Interlocked.Decrement(ref remaining) == 0)
                    {
                        result.TryResolve(values);
                    }
                }, ex => result.TryReject(ex));
            }
            return result;
        }
    }
}
