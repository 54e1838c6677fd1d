using System;

namespace Log4NetLibrary
{
    /// <summary>
    /// A named log that the monitoring services write to: one call per level, an exception with
    /// its stack, and the calling method's arguments or return value at debug level.
    /// </summary>
    public interface ILogService
    {
        void Debug(object message);

        void Info(object message);

        void Warn(object message);

        void Error(object message);

        void Fatal(object message);

        /// <summary>
        /// Logs the exception with its stack trace at error level.
        /// </summary>
        void LogException(Exception ex);

        /// <summary>
        /// Logs the name of the calling method and the given values at debug level.
        /// </summary>
        void LogMethodDebug(params object[] args);

        /// <summary>
        /// Logs the name of the calling method and the value it returns at debug level.
        /// </summary>
        void LogReturnDebug(object result);
    }
}
