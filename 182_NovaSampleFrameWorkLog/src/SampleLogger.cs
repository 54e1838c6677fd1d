/*
 * Writes timestamped log lines to daily files that roll over by size. Log and LogException check
 * the caller against the disabled name fragments and prefix the caller's type, method and line.
 * Write and WriteImpl then add the time, echo the line to the debug output, choose the file name
 * and reopen the stream when that name changes. The line is handed to a TaskManager whose callback
 * appends it in UTF-8 and flushes.
 */
using Nova.SampleFrameWork.TaskQueue;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Nova.SampleFrameWork.Log
{
    public class SampleLogger
    {
        protected FileStream _fs;
        protected TaskManager _taskManager;
        protected string _logPath = "";

        private readonly string _rootPath = "";
        private string _moduleName = "";
        /// <summary>
        /// Index of the current size part; it only grows while this instance lives.
        /// </summary>
        private int _currentFileIndex = 0;

        internal SampleLogger(string moduleName, string name)
        {
            var appStartupPath = LogUtils.GetAppStartupPath();
            if (!Directory.Exists(appStartupPath))
            {
               Directory.CreateDirectory(appStartupPath);
            }
            _rootPath = appStartupPath;
            _moduleName = moduleName;
            // The callback uses whatever stream _fs holds when it runs. Write errors go to the
            // debug output, and that line is lost.
            _taskManager = new TaskManager(obj =>
            {
                try
                {
                    var buff = Encoding.UTF8.GetBytes(obj + "\r\n");
                    _fs.Write(buff, 0, buff.Length);
                    _fs.Flush();
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.Message);
                }

            }, name);
            // Each logger construction calls Start, but the cleanup runs only the first time.
            CleanOutOfDateLogFileTask.Instance.Start();
        }

        public static void DisableLog(string nameSpace)
        {
            DisableLogNameSpaceManager.Instance.DisableLog(nameSpace);
        }

        /// <summary>
        /// 输出异常信息
        /// </summary>
        internal void LogException(string tag, Exception error)
        {
            // LogUtils counts frames from here, so this must be reached through AbstractLogger for
            // the user's call site to be named.
            if (DisableLogNameSpaceManager.Instance.IsDisableLog(LogUtils.GetCallerFilePath() + "." + LogUtils.GetCallerMemberName()))
            {
                return;
            }
            var realError = error.InnerException ?? error;
            var log = string.Format("{0}：{1}", realError.GetType(), realError.Message, realError.StackTrace);
            // Example: "App.Main.Run 42 >> Init >>System.IO.IOException：Access denied".
            log = LogUtils.GetCallerFilePath() + "." + LogUtils.GetCallerMemberName() + " " + LogUtils.GetCallerLineNumber() + " >> " + tag + " >>" + log;
            Write(log);
        }

        /// <summary>
        /// 输出普通信息
        /// </summary>
        internal void Log(string tag, string msg)
        {
            if (DisableLogNameSpaceManager.Instance.IsDisableLog(LogUtils.GetCallerFilePath() + "." + LogUtils.GetCallerMemberName()))
            {
                return;
            }
            msg = LogUtils.GetCallerFilePath() + "." + LogUtils.GetCallerMemberName() + " " + LogUtils.GetCallerLineNumber() + " >> " + tag + " >>" + msg;
            Write(msg);
        }

        /// <summary>
        /// 关闭日志
        /// </summary>
        internal void Close()
        {
            // After Close nothing more reaches the file, because the queue is gone and Append is
            // skipped by the null check.
            if (_fs != null)
            {
                _fs.Close();
                _fs.Dispose();
                _fs = null;
            }

            if (_taskManager != null)
            {
                _taskManager.Dispose();
                _taskManager = null;
            }
        }

        private void WriteLine(string msg, params object[] args)
        {
            msg += "\r\n";
            Write(msg, args);
        }

        private void Write(string msg, params object[] args)
        {
            if (args == null || args.Length == 0)
                WriteImpl(msg);
            else
                WriteImpl(String.Format(msg, args));
        }

        private void WriteImpl(string msg)
        {
            // The timestamp has millisecond precision in yyyy-MM-dd HH:mm:ss.fff form. It is added
            // before queuing, so it records when Log was called.
            msg = string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), msg);
            Debug.WriteLine(msg);
            if (string.IsNullOrEmpty(_rootPath))
                return;
            var name = GetFileName();
            try
            {
                // Together with GetFileName, this reopens the stream only when the date or the
                // size index changes the path, or on the first write.
                SetLogPath(Path.Combine(_rootPath, name));
                _taskManager?.Append(msg);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
        }

        private string GetFileName()
        {
            // Example: module Chip with index 0 gives prefix-date.Chip.0.log, while an empty
            // module gives prefix-date.0.log.
            var name = "CabinetTool-" + DateTime.Today.ToString("yyyy-MM-dd") + string.Format(".{0}.log", _currentFileIndex);
            if (_moduleName != "")
            {
                name = "CabinetTool-" + DateTime.Today.ToString("yyyy-MM-dd") + string.Format(".{0}.{1}.log", _moduleName, _currentFileIndex);
            }
            var filePath = Path.Combine(_rootPath, name);
            if (File.Exists(filePath))
            {
                FileInfo fInfo = new FileInfo(filePath);
                // At 2 MiB the index rises, but this call still returns the full file's name. The
                // next call moves on to the next index.
                if (fInfo.Length >= LogConstants.MaxFileSize)
                {
                    _currentFileIndex++;
                }
            }
            return name;
        }

        private void SetLogPath(string logPath)
        {
            if (_logPath == logPath)
                return;
            try
            {
                _logPath = logPath;
                if (_fs != null)
                {
                    _fs.Close();
                    _fs.Dispose();
                    _fs = null;
                }
                if (string.IsNullOrEmpty(_logPath))
                    return;
                // Append keeps the day's earlier content across restarts, and ReadWrite sharing
                // lets other readers and writers open the file meanwhile.
                _fs = new FileStream(_logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
        }
    }
}
