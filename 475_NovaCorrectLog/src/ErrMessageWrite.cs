using System;
using System.IO;

namespace Nova.Correct.Log
{
    /// <summary>
    /// The correction modules' error log: each message becomes one line with its time in the day's
    /// file Log\ErrMessage_yyyy-MM-dd.log under the program folder, and goes to the debug output.
    /// </summary>
    public static class ErrMessageWrite
    {
        private static readonly object locker = new object();

        private static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void OutputErrorString(string message)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " " + message;
            System.Diagnostics.Debug.WriteLine(line);
            try
            {
                lock (locker)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, "ErrMessage_" + now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
