using System;
using System.IO;
using System.Text;

namespace Common.Log
{
    /// <summary>
    /// The program's shared log. Each entry is appended to the day's file
    /// Log\&lt;PathEnum&gt;\yyyy-MM-dd.log under the program folder, as
    /// "[time] [level] caption: content". A log that can't be written never stops the caller.
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void WriteLog(MsgInfo msgInfo)
        {
            if (msgInfo == null)
                return;
            string time = string.IsNullOrEmpty(msgInfo.AddTime) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") : msgInfo.AddTime;
            var line = new StringBuilder();
            line.Append('[').Append(time).Append("] [").Append(msgInfo.ErrLevel).Append("] ");
            if (!string.IsNullOrEmpty(msgInfo.Caption))
                line.Append(msgInfo.Caption).Append(": ");
            line.Append(msgInfo.Content);
            Write(msgInfo.FileNamePath, line.ToString());
        }

        /// <summary>
        /// Logs an exception caught in <paramref name="caption"/> with its message and stack trace.
        /// </summary>
        public static void WriteLog(string caption, Exception ex, ErrLevel errLevel = ErrLevel.Exception, PathEnum PathEnum = PathEnum.Log)
        {
            string content = ex == null ? "" : ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace;
            WriteLog(new MsgInfo { Caption = caption, Content = content, ErrLevel = errLevel, FileNamePath = PathEnum });
        }

        public static void WriteLog(string caption, string content, ErrLevel errLevel = ErrLevel.Info, PathEnum PathEnum = PathEnum.Log)
        {
            WriteLog(new MsgInfo { Caption = caption, Content = content, ErrLevel = errLevel, FileNamePath = PathEnum });
        }

        private static void Write(PathEnum pathEnum, string line)
        {
            try
            {
                lock (locker)
                {
                    string folder = Path.Combine(LogFolder, pathEnum.ToString());
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
