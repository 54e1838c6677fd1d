using System;
using System.IO;

namespace SyveTra.GigabitSystem.Log
{
    /// <summary>
    /// The program's system log: each call adds one line with its time and level to the day's file
    /// SystemLog_yyyy-MM-dd.log in the user's log folder %AppData%\SyveTra 2012\Config\LogInfo (the
    /// folder that the main program's log export and the correction's helper files use), while
    /// LogEnable is set.
    /// </summary>
    public static class SystemLogCtrl
    {
        private static readonly object locker = new object();

        public static bool LogEnable { get; set; } = true;

        private static readonly string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012", "Config", "LogInfo");

        public static void Debug(object message)
        {
            Write("DEBUG", message);
        }

        public static void Info(object message)
        {
            Write("INFO", message);
        }

        public static void Warn(object message)
        {
            Write("WARN", message);
        }

        public static void Error(object message)
        {
            Write("ERROR", message);
        }

        public static void Fatal(object message)
        {
            Write("FATAL", message);
        }

        private static void Write(string level, object message)
        {
            if (!LogEnable)
                return;
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " [" + level + "] " + message;
            try
            {
                lock (locker)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, "SystemLog_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
