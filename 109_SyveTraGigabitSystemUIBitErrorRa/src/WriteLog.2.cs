/*
 * Appends timestamped messages to a per-day text file in a BitErrorLog folder under the temp
 * folder. The folder and file are created when missing, and any exception is swallowed so logging
 * never interrupts the caller.
 */
namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    using System;
    using System.IO;

    public class WriteLog
    {
        public static void WriteErrorBitLog(string message)
        {
            string LogPath = Common.ConstValue.TEMP_FOLDER + @"\BitErrorLog";
            // The file is named after the current date, so each day starts a new file.
            string filePath = string.Concat(new object[] {  LogPath,"\\", DateTime.Now.ToString("yyyy-MM-dd"), ".txt" });
            
            try
            {
                if (!Directory.Exists(LogPath))
                {
                    Directory.CreateDirectory(LogPath);
                }

                if (!File.Exists(filePath))
                {
                    File.Create(filePath).Close();
                }
                // FileShare.ReadWrite lets other handles keep the file open for reading or writing
                // while this one appends.
                using (Stream Stream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Each line starts with the current time in the default culture format and two
                    // spaces.
                    string msg = DateTime.Now.ToString() + "  " + message;
                    StreamWriter Writer = new StreamWriter(Stream);
                    Writer.WriteLine(msg);
                    Writer.Dispose();
                }
            }
            catch 
            {

            }
        }
    }
}
