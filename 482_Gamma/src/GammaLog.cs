using System;
using System.IO;

namespace Gamma
{
    /// <summary>
    /// The log of the gamma-table work (building, packing and sending the tables): each call adds
    /// one line with its time to the day's file Log\GammaLog_yyyy-MM-dd.log under the program folder.
    /// </summary>
    public static class GammaLog
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void LogInfo(string message)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " [INFO] " + message;
            try
            {
                lock (locker)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, "GammaLog_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
