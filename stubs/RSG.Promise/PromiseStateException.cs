using System;

namespace RSG
{
    /// <summary>
    /// Replacement for the RSG promise library: thrown when a promise is settled a second time.
    /// </summary>
    public class PromiseStateException : Exception
    {
        public PromiseStateException(string message) : base(message)
        {
        }
    }
}
