/*
 * Appends log lines to UTF-8 text files, with one file per calling type per day, under a root
 * folder taken from configuration or from the application's base directory. GetInstance hands out
 * a single shared instance. Both WriteToFileAutoPath overloads build the path, optionally prefix
 * each line with a timestamp and pass the lines to WriteToFile. WriteToFile serializes appends
 * through one static lock and forces a garbage collection after every batch of writes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;

namespace SyveTra.GigabitSystem.Assistant
{
    /// <summary>
    /// LCT日志，提供同步的自动写日志,日志自动按当前程序客户端和当天分类
    /// 所有方法都支持线程安全访问
    /// </summary>
    public class LCTClassLog
    {
        private static LCTClassLog _instance = null;
        private static object locker = "0";
        private static readonly object objRootPath = new object();
        private static readonly object objWriteToFile = new object();

        /// <summary>
        /// The root is resolved lazily on first read and then cached. A missing or whitespace-only
        /// LogRootPath setting falls back to the application base directory. The lock stops
        /// concurrent first reads from racing.
        /// </summary>
        public string RootPath
        {
            get
            {
                lock (lockRootPath)
                {
                    if (string.IsNullOrWhiteSpace(_rootPath))
                    {
                        _rootPath = ConfigurationManager.AppSettings["LogRootPath"];
                        if (string.IsNullOrWhiteSpace(_rootPath))
                            _rootPath = AppDomain.CurrentDomain.BaseDirectory;
                    }
                    return _rootPath;
                }
            }
        }

        int count = 0;
        Dictionary<string, string> _locks = new Dictionary<string, string>();
        string _rootPath = string.Empty;
        readonly object lockRootPath = new object();
        readonly object lockRootPath2 = new object();
        readonly object lockRootPath3 = new object();
        readonly object lockRootPath4 = new object();


        private LCTClassLog()
        {
        }
        /// <summary>
        /// 写文本到一个以提供的类名为根目录，以当前日期为文件名称的记录文件
        /// </summary>
        /// <param name="t">传入参数类</param>
        /// <param name="content">写入的文本内容</param>
        /// <param name="hasDataStamp">是否需要添加日志时间戳</param>
        public void WriteToFileAutoPath(Type t, string content, bool hasDataStamp = true)
        {
            // The type's full name becomes nested folders. For a type Foo.Bar.Logger the file is
            // <root>/Foo/Bar/Logger/<yyyy-MM-dd>.txt, so each calendar day starts a new file.
            string path = string.Format("{0}/{1}/{2}.txt", this.RootPath, t.FullName.Replace(".", "/"), DateTime.Now.ToString("yyyy-MM-dd"));
            lock (lockRootPath2)
            {
                if (!_locks.ContainsKey(path))
                    _locks.Add(path, path);
            }
            // The timestamp is taken here, before the write lock, so it records when the call was
            // made rather than when the line reached the file.
            content = hasDataStamp ? string.Format("{0}::{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), content) : content;
            this.WriteToFile(path, new string[] { content });
        }

        /// <summary>
        /// 写文本到一个以提供的类名为根目录，以当前日期为文件名称的记录文件
        /// 写入行文本集合，不推荐使用
        /// </summary>
        /// <param name="t">传入的类</param>
        /// <param name="contents">写入的文本内容(集合)</param>
        /// <param name="hasDataStamp">是否需要添加日志时间戳</param>
        public void WriteToFileAutoPath(Type t, IList<string> contents, bool hasDataStamp = true)
        {
            string path = string.Format("{0}/{1}/{2}.txt", this.RootPath, t.FullName.Replace(".", "/"), DateTime.Now.ToString("yyyy-MM-dd"));
            lock (lockRootPath2)
            {
                if (!_locks.ContainsKey(path))
                    _locks.Add(path, path);
            }
            for (int i = 0; i < contents.Count; i++)
            {
                // Lines are stamped in place, so the caller's list is changed afterwards and must
                // allow element assignment.
                contents[i] = hasDataStamp ? string.Format("{0}::{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), contents[i]) : contents[i];
            }
            this.WriteToFile(path, contents);
        }

        /// <summary>
        /// 写入到文件中
        /// </summary>
        /// <param name="filePath">索引文件路径</param>
        /// <param name="content">写入的集合</param>
        public void WriteToFile(string filePath, IEnumerable<string> content)
        {
            try
            {
                try
                {
                    lock (objWriteToFile)
                    {
                        // The counter feeds the collection check in the finally block below.
                        count++;
                    }
                    lock (objWriteToFile)
                    {
                        // Creating the directory first lets the first write for a new day or a new
                        // type succeed. Directory.Create does nothing if the folder already
                        // exists.
                        new FileInfo(filePath).Directory.Create();
                        File.AppendAllLines(filePath, content, Encoding.UTF8);
                    }
                }
                catch (Exception ex)
                {
                    // On a failed write only the exception message is recorded, in LogError.txt
                    // directly under the root folder. The original lines are not written.
                    File.AppendAllLines(string.Format("{0}/LogError.txt", this.RootPath), new string[] { ex.Message }, Encoding.UTF8);
                }
            }
            finally
            {
                bool collect = false;
                lock (objWriteToFile)
                {
                    // Failed writes are counted too. The check fires once the counter passes 20,
                    // so starting from zero the 21st call triggers a collection and resets the
                    // counter to 0.
                    if (count > 20)
                    {
                        collect = true;
                        count = 0;
                    }
                }
                if (collect)
                {
                    // The collection runs outside the lock, so other writers are not held up while
                    // it and the finalizer wait complete.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        private static readonly object lockRootPath5 = new object();
        /// <summary>
        /// 获取日志单例实例
        /// </summary>
        /// <returns></returns>
        public static LCTClassLog GetInstance()
        {
            // The lock makes creation happen once even when several threads ask at the same time.
            // Every later call returns the same instance.
            lock (lockRootPath5)
            {
                if (_instance == null)
                    _instance = new LCTClassLog();
                return _instance;
            }
        }
    }

}
