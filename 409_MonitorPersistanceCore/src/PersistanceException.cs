using System;

namespace Monitor.Persistance.Core
{
    /// <summary>
    /// 持久化异常: a repository asked for that the context does not hold.
    /// </summary>
    public class PersistanceException : Exception
    {
        public PersistanceException(string message)
            : base(message)
        {
        }
    }
}
