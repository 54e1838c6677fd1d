using System;
using System.IO;
using System.Linq;
using Log4NetLibrary;

namespace Nova.Monitoring.UI.MonitorManager
{
    /// <summary>
    /// ILogService that appends each entry, with time, level and the owner type's name, to
    /// Log\Monitor_yyyyMMdd.log under the current directory (the folder the program's dumps use).
    /// </summary>
    public class FileLogService : ILogService
    {
        private static readonly object _lock = new object();
        private readonly string _name;

        public FileLogService(Type type)
        {
            _name = type == null ? string.Empty : type.FullName;
        }

        public void Debug(object message) { Write("DEBUG", message); }

        public void Info(object message) { Write("INFO", message); }

        public void Warn(object message) { Write("WARN", message); }

        public void Error(object message) { Write("ERROR", message); }

        public void Fatal(object message) { Write("FATAL", message); }

        public void LogException(Exception ex)
        {
            Write("ERROR", ex == null ? null : ex.ToString());
        }

        public void LogMethodDebug(params object[] args)
        {
            Write("DEBUG", args == null ? string.Empty : string.Join(",", args.Select(a => a == null ? "null" : a.ToString())));
        }

        public void LogReturnDebug(object result)
        {
            Write("DEBUG", "Return:" + result);
        }

        private void Write(string level, object message)
        {
            try
            {
                var folder = Path.Combine(Environment.CurrentDirectory, "Log");
                lock (_lock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "Monitor_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss,fff} [{1}] {2} - {3}{4}", DateTime.Now, level, _name, message, Environment.NewLine));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
