/*
 * Runs a subclass's Run loop on one lazily created background thread, using WhEvent as the shared
 * wake-up signal. Start either starts the thread or, if the thread is parked in a wait, sets
 * WhEvent to wake it. Stop ends the thread and drops the reference, so the next Start builds a
 * fresh one. WaitJoin blocks until Run returns.
 */
using System.Threading;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread
{
    public abstract class BaseWorkThread
    {
        private Thread _workThread = null;

        /// <summary>
        /// Auto-reset: one Set releases one WaitOne, and a Set made while Run is busy stays
        /// pending, so the next WaitOne returns at once.
        /// </summary>
        public EventWaitHandle WhEvent = new AutoResetEvent(false);
        
        protected abstract void Run();

        public void Start()
        {
            if (_workThread == null)
            {
                _workThread = new Thread(Run)
                                  {
                                      IsBackground = true
                                  };
            }

            // A thread that has been created but not started is Unstarted | Background. That state
            // falls through to Start, while a thread parked in WaitSleepJoin is woken by
            // setting WhEvent instead.
            if (_workThread.ThreadState != ThreadState.Background)
            {
                if (_workThread.ThreadState == (ThreadState.Background | ThreadState.WaitSleepJoin))
                {
                    WhEvent.Set();
                }
                else
                {
                    _workThread.Start();
                }
            }
        }

        public void Stop()
        {
            if (_workThread?.ThreadState == (ThreadState.Background | ThreadState.WaitSleepJoin))
            {
                _workThread?.Interrupt();
                _workThread?.Abort();
            }

            if (_workThread?.ThreadState == ThreadState.Background)
            {
                _workThread?.Abort();
            }

            _workThread = null;
        }

        public void WaitJoin()
        {
            _workThread.Join();
        }
    }
}
