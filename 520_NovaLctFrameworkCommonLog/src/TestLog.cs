using System;
using System.IO;

namespace Nova.Lct.Framework.Common.Log
{
    /// <summary>
    /// The program's test and trace log: each call adds one line with its time and level to the
    /// day's file Log\TestLog_yyyy-MM-dd.log under the program folder.
    /// </summary>
    public static class TestLog
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void LogText(string message)
        {
            Write("INFO", message);
        }

        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        public static void LogException(Exception ex)
        {
            Write("ERROR", ex == null ? string.Empty : ex.ToString());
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
                    File.AppendAllText(Path.Combine(LogFolder, "TestLog_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
