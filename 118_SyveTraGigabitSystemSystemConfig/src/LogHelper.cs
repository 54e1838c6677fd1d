/*
 * Writes text log files relative to the current directory, and every writer returns immediately
 * when SystemLogCtrl.LogEnable is false. Error entries go to Log\ErrLog.txt under a timestamped
 * separator, content dumps go to a caller-chosen file, and WriteLog appends to a per-day folder
 * under log\yyyy-MM-dd. Folder and file names are joined with a backslash. Write failures are
 * swallowed, except that RecordInfo_JSON and ReadFileContext report theirs through
 * RecordErrorInfo. ClearHistoryLog prunes the same "log" folder WriteLog fills, relying on the day
 * folders being named by date, and it runs even when logging is disabled.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.IO;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class LogHelper
    {
        /// <summary>
        /// Appends one entry: a line feed, a separator line stamped with the local time to the
        /// second, then the content.
        /// </summary>
        public static void RecordErrorInfo(String content, string fileName = "ErrLog.txt", string firstFolderName = "Log")
        {
            if(!SystemLogCtrl.LogEnable) 
                return;
            try
            {

                if (!Directory.Exists(firstFolderName))
                {
                    Directory.CreateDirectory(firstFolderName);
                }

                // StreamWriter in append mode creates the file if it does not exist, so repeated
                // calls accumulate entries in one file.
                using (StreamWriter sw = new StreamWriter(((firstFolderName.IsNullOrEmpty()) ? "" : firstFolderName + @"\") + fileName, true))
                {
                    sw.WriteLine("\n--[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]-------------------------------------------------------");
                    sw.WriteLine(content);
                    sw.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same entry format as the string overload, but records the exception's Message followed
        /// by its StackTrace. Inner exceptions are not written.
        /// </summary>
        public static void RecordErrorInfo(System.Exception ex, string fileName = "ErrLog.txt",
            string firstFolderName = "Log")
        {
            if (!SystemLogCtrl.LogEnable)
                return;
            try
            {
                if (!Directory.Exists(firstFolderName))
                {
                    Directory.CreateDirectory(firstFolderName);
                }

                using (StreamWriter sw = new StreamWriter(((firstFolderName.IsNullOrEmpty()) ? "" : firstFolderName + @"\") + fileName, true))
                {
                    sw.WriteLine("\n--[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]-------------------------------------------------------");
                    sw.WriteLine(ex.Message);
                    sw.WriteLine(ex.StackTrace);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// append is !clearAll, so the default true overwrites the file and false appends to it.
        /// The folder is created only when a name is given; an empty name writes the file relative
        /// to the current directory.
        /// </summary>
        public static void RecordInfo_JSON(String content, string fileName, string firstFolderName = "", Boolean clearAll = true)
        {
            if (!SystemLogCtrl.LogEnable)
                return;
            try
            {
                //记录Json相关内容

                if (!firstFolderName.IsNullOrEmpty() && !Directory.Exists(firstFolderName))
                {
                    Directory.CreateDirectory(firstFolderName);
                }

                using (StreamWriter sw = new StreamWriter(((firstFolderName.IsNullOrEmpty()) ? "" : firstFolderName + @"\") + fileName, !clearAll))
                {
                    sw.WriteLine(content);
                    sw.Flush();
                    sw.Close();
                }

            }
            catch (Exception e)
            {
                // Failures are recorded in the error log, which is also skipped when logging is
                // disabled.
                LogHelper.RecordErrorInfo("ReadFileContext Error: firstFolderName = " + firstFolderName + " ,fileName = " + fileName + ",ErrorInfo:" + e.Message);
            }
        }


        /// <summary>
        /// Returns the whole file as text. It returns "" when a folder name is given but that
        /// folder is missing, or when reading fails (logged), so callers cannot tell an empty file
        /// from a failure. It is not gated by LogEnable.
        /// </summary>
        public static string ReadFileContext(string fileName, string firstFolderName = "")
        {

            try
            {
                if (!firstFolderName.IsNullOrEmpty() && !Directory.Exists(firstFolderName))
                {
                    return "";
                }

                var text=File.ReadAllText(((firstFolderName.IsNullOrEmpty()) ? "" : firstFolderName + @"\") + fileName );


                return text;

            }
            catch (Exception e)
            {
                LogHelper.RecordErrorInfo("ReadFileContext Error: firstFolderName = " + firstFolderName + " ,fileName = " + fileName + ",ErrorInfo:" + e.Message);
            }

            return "";
        }


        /// <summary>
        /// The file is &lt;cwd&gt;\log\&lt;yyyy-MM-dd&gt;\&lt;LogAddress&gt;.log for the current
        /// day. A null or empty LogAddress gives a file named just ".log".
        /// </summary>
        public static void WriteLog(String ex, String LogAddress = "")
        {
            if (!SystemLogCtrl.LogEnable)
                return;
            try
            {
                if (LogAddress == null) LogAddress = "";
                if (!Directory.Exists(Environment.CurrentDirectory + @"\log\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\")) Directory.CreateDirectory(Environment.CurrentDirectory + @"\log\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\");
                LogAddress = Environment.CurrentDirectory + @"\log\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\" + LogAddress + ".log";
                using (StreamWriter w = new StreamWriter(LogAddress, true))
                {
                    // Each entry is a millisecond timestamp (date and time separated by a
                    // non-breaking space), then "@", the text and a blank line.
                    w.WriteLine(DateTime.Now.ToString("yyyy-MM-dd\u00A0HH:mm:ss:fff") + @"@" + ex);
                    w.WriteLine();
                    w.Close();
                }
            }
            catch (Exception)
            {
            }

        }

        public static void ClearHistoryLog(int maxRemainDay = 5)
        {
            try
            {
                // "log" is relative to the current directory, the same folder WriteLog uses while
                // the current directory is unchanged.
                if (Directory.Exists("log"))
                {
                    DirectoryInfo TheFolder = new DirectoryInfo(@"log");
                    //遍历文件夹
                    DirectoryInfo[] dirInfo = TheFolder.GetDirectories();

                    if (dirInfo != null && dirInfo.Length > 0)
                    {
                        foreach (DirectoryInfo NextFolder in dirInfo)
                        {
                            try
                            {
                                // Removing the dashes turns a "yyyy-MM-dd" folder name into an
                                // integer yyyyMMdd, whose numeric order matches date order. With
                                // maxRemainDay 5, folders dated five days ago or earlier are
                                // deleted. Names that are not dates fail to convert and are
                                // skipped by the inner catch.
                                int logLongNum = Convert.ToInt32(NextFolder.Name.Replace("-", ""));
                                DateTime EndDate = DateTime.Now;
                                EndDate = EndDate.AddDays(-maxRemainDay);
                                int EndLogLongNum = Convert.ToInt32(EndDate.ToString("yyyyMMdd"));
                                if (logLongNum <= EndLogLongNum)
                                {
                                    //删除文件夹
                                    Directory.Delete(NextFolder.FullName, true);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    //遍历文件
                    FileInfo[] fileInfo = TheFolder.GetFiles();
                    foreach (FileInfo NextFile in fileInfo)
                    {
                        try
                        {
                            //判断日志文件大小
                            if (NextFile.FullName.Contains("ErrLog.txt"))
                            {
                                // 1024 * 1024 * 5 is 5,242,880 bytes, i.e. 5 MiB.
                                if (NextFile.Length >= 1024 * 1024 * 5)
                                {
                                    //删除
                                    File.Delete(NextFile.FullName);
                                    // The loop stops here, so at most one oversized file is
                                    // deleted per call.
                                    break;
                                }
                            }

                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Outer failures such as an unreadable folder are written through RecordErrorInfo,
                // which itself respects LogEnable.
                RecordErrorInfo(e);
            }
        }




    }
}
