/*
 * Runs an action on the WPF dispatcher set by SetDispatcher and waits for it to finish, or runs it
 * directly on the calling thread when no dispatcher has been set.
 */
using System;
using System.Windows.Threading;

namespace MonitorCommon
{
    public class GlobalDispatcherInvoker
    {
        private Dispatcher _dispatcher;


        public void SetDispatcher(Dispatcher disper)
        {
            this._dispatcher = disper;
        }
        
        public void Invoke(Action handle)
        {
            if (_dispatcher != null)
            {
                _dispatcher.Invoke(handle);
            }
            else
            {
                handle();
            }
        }
    }
}
