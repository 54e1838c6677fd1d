/*
 * Appends a timestamped line to a per-day text file under the common temp folder. The folder and
 * file are created on first use, and any exception is swallowed so logging does not throw to the
 * caller.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.IO;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class WriteLog
    {
        public static void WriteErrorBitLog(string message)
        {
            string logfolder = ConstValue.TEMP_FOLDER + @"\BitErrorLog";
            // The file name is the local date in yyyy-MM-dd form, so a new file starts each day.
            string logPath = logfolder + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            try
            {
                if (!Directory.Exists(logfolder))
                {
                    Directory.CreateDirectory(logfolder);
                }
                if (!File.Exists(logPath))
                {
                    File.Create(logPath).Close();
                }

                // FileShare.ReadWrite lets other readers and writers keep the file open while this
                // line is appended.
                using (Stream fs = new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    string strLog = DateTime.Now.ToString() + "  " + message;
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(strLog);
                    sw.Dispose();
                }
            }
            catch
            {
                //ignore
            }

        }
    }
}
