using System;
using System.IO;

namespace Nova.Lct.Framework.Common.Log
{
    /// <summary>
    /// 芯片日志：the chip classes' debug, info and error lines, written like Log's to a day file of
    /// their own (Log\ChipLog_yyyy-MM-dd.log under the program folder).
    /// </summary>
    public static class ChipLog
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void LogDebug(string message)
        {
            Write("DEBUG", message);
        }

        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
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
                    File.AppendAllText(Path.Combine(LogFolder, "ChipLog_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
