using System;
using System.Collections.Generic;
using System.Threading;

namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library (namespace RSG), which NuGet does not serve: a
    /// promise without a value. It is settled once, by Resolve or Reject, from any thread; handlers
    /// added before that run when it settles, handlers added after run at once. Only the members
    /// the program calls.
    /// </summary>
    public class Promise : IPromise
    {
        private static int nextPromiseId;

        private readonly object sync = new object();
        private List<Action> resolveHandlers = new List<Action>();
        private List<Action<Exception>> rejectHandlers = new List<Action<Exception>>();
        private Exception rejectionException;

        public Promise()
        {
            Id = NextId();
            CurState = PromiseState.Pending;
        }

        public Promise(Action<Action, Action<Exception>> resolver) : this()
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

        internal static int NextId()
        {
            return Interlocked.Increment(ref nextPromiseId);
        }

        public void Resolve()
        {
            if (!TryResolve())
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
        internal bool TryResolve()
        {
            List<Action> handlers;
            lock (sync)
            {
                if (CurState != PromiseState.Pending)
                {
                    return false;
                }
                CurState = PromiseState.Resolved;
                handlers = resolveHandlers;
                resolveHandlers = null;
                rejectHandlers = null;
            }
            foreach (Action handler in handlers)
            {
                handler();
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

        private void AddHandlers(Action onResolved, Action<Exception> onRejected)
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
                onResolved();
            }
            else
            {
                onRejected(rejectionException);
            }
        }

        public IPromise Then(Action onResolved)
        {
            return Then(onResolved, null);
        }

        public IPromise Then(Action onResolved, Action<Exception> onRejected)
        {
            Promise result = new Promise();
            AddHandlers(() =>
            {
                try
                {
                    onResolved();
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                result.Resolve();
            }, ex => HandleRejection(result, ex, onRejected));
            return result;
        }

        public IPromise Then(Func<IPromise> onResolved)
        {
            Promise result = new Promise();
            AddHandlers(() =>
            {
                IPromise chained;
                try
                {
                    chained = onResolved();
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

        public IPromise<ConvertedT> Then<ConvertedT>(Func<IPromise<ConvertedT>> onResolved)
        {
            Promise<ConvertedT> result = new Promise<ConvertedT>();
            AddHandlers(() =>
            {
                IPromise<ConvertedT> chained;
                try
                {
                    chained = onResolved();
                }
                catch (Exception ex)
                {
                    result.Reject(ex);
                    return;
                }
                chained.Then(v => result.Resolve(v), ex => result.Reject(ex));
            }, ex => result.Reject(ex));
            return result;
        }

        public IPromise Catch(Action<Exception> onRejected)
        {
            Promise result = new Promise();
            AddHandlers(() => result.Resolve(), ex => HandleRejection(result, ex, onRejected));
            return result;
        }

        /// <summary>
        /// A rejection with a handler counts as handled: the next promise resolves, unless the
        /// handler throws. Without a handler the rejection passes on.
        /// </summary>
        internal static void HandleRejection(Promise result, Exception ex, Action<Exception> onRejected)
        {
            if (onRejected == null)
            {
                result.Reject(ex);
                return;
            }
            try
            {
                onRejected(ex);
            }
            catch (Exception handlerEx)
            {
                result.Reject(handlerEx);
                return;
            }
            result.Resolve();
        }
    }
}
