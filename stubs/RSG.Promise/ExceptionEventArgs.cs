using System;

namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library: carries a rejection that no handler took.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
