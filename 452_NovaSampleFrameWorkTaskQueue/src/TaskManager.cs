using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Nova.SampleFrameWork.TaskQueue
{
    /// <summary>
    /// A queue worked off by one background thread of its own (named by the name given): each
    /// appended item is handed to the handler in the order it was appended. Dispose stops the
    /// thread after the items already queued; items appended after that are dropped.
    /// </summary>
    public class TaskManager : IDisposable
    {
        private readonly Action<object> _handler;
        private readonly BlockingCollection<object> _queue = new BlockingCollection<object>();
        private readonly Thread _worker;

        public TaskManager(Action<object> handler, string name)
        {
            _handler = handler;
            _worker = new Thread(Run) { Name = name, IsBackground = true };
            _worker.Start();
        }

        public void Append(object item)
        {
            try
            {
                _queue.Add(item);
            }
            catch (InvalidOperationException)
            {
                // Disposed: the queue takes no more items.
            }
        }

        private void Run()
        {
            foreach (var item in _queue.GetConsumingEnumerable())
            {
                try
                {
                    _handler(item);
                }
                catch (Exception)
                {
                    // One failing item must not stop the queue.
                }
            }
        }

        public void Dispose()
        {
            if (_queue.IsAddingCompleted)
                return;
            _queue.CompleteAdding();
            if (Thread.CurrentThread != _worker)
                _worker.Join();
        }
    }
}
