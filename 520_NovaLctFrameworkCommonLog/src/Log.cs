using System;
using System.IO;

namespace Nova.Lct.Framework.Common.Log
{
    /// <summary>
    /// The program's general log: each call adds one line with its time and level to the day's
    /// file Log\Log_yyyy-MM-dd.log under the program folder.
    /// </summary>
    public static class Log
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void LogDebug(string message)
        {
            Write("DEBUG", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// Logs the exception's message and stack trace.
        /// </summary>
        public static void LogException(Exception ex)
        {
            Write("ERROR", ex == null ? "" : ex.ToString());
        }

        private static void Write(string level, string message)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " [" + level + "] " + message;
            try
            {
                lock (locker)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, "Log_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
