/*
 * Immutable record of a callback, its state argument and the execution context to run it in; it
 * can be created only through the internal constructor.
 */
using System.Threading;

namespace Nova.SampleFrameWork.Utilities
{
    public sealed class WorkItem
    {
        public WaitCallback Callback { get; }

        public object State { get; }

        public ExecutionContext Context { get; }

        internal WorkItem(WaitCallback callback, object state, ExecutionContext context)
        {
            Callback = callback;
            State = state;
            Context = context;
        }
    }
}
