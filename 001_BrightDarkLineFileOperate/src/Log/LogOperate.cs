/*
 * Appends timestamped text lines to one log file per day, in a named folder under a root
 * directory. Before a day's file is created, files in that folder older than thirty days are
 * deleted. Log, PrintLog, SystemLog and TestLog each build one static instance rooted at the
 * application's startup path, each with its own folder. Their static methods lock that instance,
 * write a levelled line or raw text, and swallow any exception, so logging never throws to the
 * caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace BrightDarkLineFileOperate.Log
{
    /// <summary>
    /// 操作记录处理
    /// </summary>
    public abstract class BaseLog
    {
        /// <summary>
        /// Age limit in days: files whose name date is this many days old or older are deleted
        /// during pruning.
        /// </summary>
        private readonly int C_MaxLogFileCount = 30;

        private string m_logFileDir = string.Empty;

        protected BaseLog(string rootPath, string logFolderName)
        {
            // Joined with a literal backslash, and the folder is created at once, so constructing
            // a logger touches the file system.
            m_logFileDir = rootPath + "\\" + logFolderName;
            if (!Directory.Exists(m_logFileDir))
            {
                Directory.CreateDirectory(m_logFileDir);
            }
        }

        protected string GetLogPath()
        {
            // Each day maps to one file named by its eight-digit yyyyMMdd date, so all writes on
            // the same day go to one file.
            return String.Format("{0}\\{1}.log", m_logFileDir, DateTime.Now.ToString("yyyyMMdd"));
        }

        protected void WriteLine(string filePath, string level, string content)
        {
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                // Pruning runs only when the target file does not exist yet, normally on the first
                // write of each day, not on every write.
                ClearLogFiles(m_logFileDir, C_MaxLogFileCount);
                file.Create().Close();
            }
            // FileShare.ReadWrite lets other handles keep the file open for reading or writing
            // while this one appends.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                // Moving to the end makes each write an append even though the file was opened
                // with FileMode.Open.
                sw.BaseStream.Seek(0, SeekOrigin.End);
                // Each entry looks like "[Level timestamp] content" followed by CRLF. Level names
                // are padded to five characters so entries line up.
                sw.Write(String.Format("[{0} {1}] {2} \r\n", level, DateTime.Now, content));
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Writes the content as it is, with no level or timestamp, then a CRLF; used for stack
        /// traces after an exception line.
        /// </summary>
        protected void WriteText(string filePath, string content)
        {
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                ClearLogFiles(m_logFileDir, C_MaxLogFileCount);
                file.Create().Close();
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.BaseStream.Seek(0, SeekOrigin.End);
                sw.Write(content);
                sw.Write("\r\n");
                sw.Flush();
                sw.Close();
            }
        }

        private void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        private void ClearLogFiles(string logRootPath, int saveCount)
        {
            // Searches subfolders too, so dated files anywhere under the log folder are
            // candidates.
            foreach (string filePath in Directory.GetFiles(logRootPath, "*", SearchOption.AllDirectories))
            {
                // Splitting on both separators takes the last segment as the file name, whichever
                // slash the path uses.
                string[] filename = filePath.Split('\\', '/');
                if (filename == null || filename.Length < 2)
                {
                    continue;
                }

                try
                {
                    //文件名格式0-yyyyMMdd.log
                    string dateTime = filename.Last().Replace(".log", "");
                    // Only names that are exactly eight characters once ".log" is removed are
                    // treated as dates; other files are left alone.
                    if (dateTime.Length == 8)
                    {
                        dateTime = dateTime.Substring(0, 4) + "-" + dateTime.Substring(4, 2) + "-" + dateTime.Substring(6, 2);
                        // Parse yields midnight of the named day. Days counts whole elapsed days,
                        // so a file is deleted once thirty full days have passed. Unparsable names
                        // throw and are skipped by the empty catch.
                        if (DateTime.Now.Subtract(DateTime.Parse(dateTime)).Days >= saveCount)
                        {
                            DeleteFile(filePath);
                        }
                    }
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// 日志记录处理
    /// </summary>
    public class Log : BaseLog
    {
        /// <summary>
        /// Created when the class is first used. Its constructor creates the "Log" folder under the
        /// startup path at that moment.
        /// </summary>
        private static Log s_instance = new Log((System.Windows.Forms.Application.StartupPath));

        public Log(string rootPath) : base(rootPath, "Log")
        {
        }

        public static void LogInfo(string content)
        {
            // Locking the shared instance serialises writes to this logger's file across threads;
            // each logger class has its own lock and folder.
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        }

        public static void LogDebug(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Debug", content);
                }
                catch { }
            }
        }

        public static void LogWarning(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Warn ", content);
                }
                catch { }
            }
        }

        public static void LogError(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Error", content);
                }
                catch { }
            }
        }

        /// <summary>
        /// Writes the message as an "Excep" line, then the stack trace as raw text below it, both
        /// under one lock so they stay adjacent.
        /// </summary>
        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }

        public static void LogText(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteText(s_instance.GetLogPath(), content);
                }
                catch { }
            }
        }

    }

    /// <summary>
    /// 打印记录处理
    /// </summary>
    public class PrintLog : BaseLog
    {
        /// <summary>
        /// Same pattern as Log, writing under a "PrintLog" folder with its own instance and lock.
        /// </summary>
        private static PrintLog s_instance = new PrintLog((System.Windows.Forms.Application.StartupPath));

        public PrintLog(string rootPath) : base(rootPath, "PrintLog")
        {
        }

        public static void LogInfo(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        }

        public static void LogDebug(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Debug", content);
                }
                catch { }
            }
        }

        public static void LogWarning(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Warn ", content);
                }
                catch { }
            }
        }

        public static void LogError(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Error", content);
                }
                catch { }
            }
        }

        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }

        public static void LogText(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteText(s_instance.GetLogPath(), content);
                }
                catch { }
            }
        }

    }

    /// <summary>
    /// 系统底层记录处理
    /// Debug模式用
    /// </summary>
    public class SystemLog : BaseLog
    {
        /// <summary>
        /// Same pattern, writing under a "SystemLog" folder; its writes never share a lock with the
        /// other loggers.
        /// </summary>
        private static SystemLog s_instance = new SystemLog((System.Windows.Forms.Application.StartupPath));

        public SystemLog(string rootPath) : base(rootPath, "SystemLog")
        {
        }

        public static void LogInfo(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        }

        public static void LogDebug(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Debug", content);
                }
                catch { }
            }
        }

        public static void LogWarning(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Warn ", content);
                }
                catch { }
            }
        }

        public static void LogError(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Error", content);
                }
                catch { }
            }
        }

        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }

        public static void LogText(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteText(s_instance.GetLogPath(), content);
                }
                catch { }
            }
        }

    }

    /// <summary>
    /// 记录调试模式下需要跟踪的数据
    /// Debug
    /// </summary>
    public class TestLog : BaseLog
    {
        /// <summary>
        /// Same pattern, writing under a "TestLog" folder with a separate daily file and pruning
        /// pass.
        /// </summary>
        private static TestLog s_instance = new TestLog((System.Windows.Forms.Application.StartupPath));

        public TestLog(string rootPath) : base(rootPath, "TestLog")
        {
        }

        public static void LogInfo(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        }

        public static void LogDebug(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Debug", content);
                }
                catch { }
            }
        }

        public static void LogWarning(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Warn ", content);
                }
                catch { }
            }
        }

        public static void LogError(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Error", content);
                }
                catch { }
            }
        }

        /// <summary>
        /// Like the other loggers, a failure while logging is swallowed, so calling this inside a
        /// catch block cannot throw again.
        /// </summary>
        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }

        public static void LogText(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteText(s_instance.GetLogPath(), content);
                }
                catch { }
            }
        }

    }
}
