using System;
using System.IO;

namespace Lx.CSharp.Common.Log
{
    /// <summary>
    /// 日志记录处理：each call adds one line with its time and level to the day's file
    /// Log\yyyyMMdd.log under the program folder. A log that can't be written never throws to its caller.
    /// </summary>
    public static class Log
    {
        private static readonly object s_locker = new object();

        private static readonly string s_logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void LogInfo(string content)
        {
            WriteLine("Info ", content);
        }

        public static void LogException(Exception ex)
        {
            WriteLine("Error", ex == null ? string.Empty : ex.ToString());
        }

        private static void WriteLine(string level, string content)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + content;
            lock (s_locker)
            {
                try
                {
                    Directory.CreateDirectory(s_logFolder);
                    File.AppendAllText(Path.Combine(s_logFolder, now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
                catch { }
            }
        }
    }
}
