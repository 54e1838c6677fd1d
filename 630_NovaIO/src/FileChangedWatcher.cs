using System;
using System.IO;

namespace Nova.IO
{
    /// <summary>
    /// Watches one file: raises FileIsChangedEvent when the file is created, written, renamed to
    /// its name or deleted, between StartWatcher and StopWatcher.
    /// </summary>
    public class FileChangedWatcher
    {
        private readonly string _fileName;
        private FileSystemWatcher _watcher = null;

        /// <summary>
        /// 文件发生改变的事件
        /// </summary>
        public event FileSystemEventHandler FileIsChangedEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fileName">需要监视的文件名（带全路径）</param>
        public FileChangedWatcher(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// 开始监视
        /// </summary>
        public bool StartWatcher()
        {
            if (_watcher != null)
            {
                return true;
            }
            string fullName = Path.GetFullPath(_fileName);
            string folder = Path.GetDirectoryName(fullName);
            if (!Directory.Exists(folder))
            {
                return false;
            }
            _watcher = new FileSystemWatcher(folder, Path.GetFileName(fullName));
            _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size;
            _watcher.Changed += OnFileEvent;
            _watcher.Created += OnFileEvent;
            _watcher.Deleted += OnFileEvent;
            _watcher.Renamed += OnFileRenamed;
            _watcher.EnableRaisingEvents = true;
            return true;
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        public void StopWatcher()
        {
            if (_watcher == null)
            {
                return;
            }
            _watcher.EnableRaisingEvents = false;
            _watcher.Changed -= OnFileEvent;
            _watcher.Created -= OnFileEvent;
            _watcher.Deleted -= OnFileEvent;
            _watcher.Renamed -= OnFileRenamed;
            _watcher.Dispose();
            _watcher = null;
        }

        private void OnFileEvent(object sender, FileSystemEventArgs e)
        {
            FileIsChangedEvent?.Invoke(this, e);
        }

        private void OnFileRenamed(object sender, RenamedEventArgs e)
        {
            if (string.Equals(e.Name, Path.GetFileName(_fileName), StringComparison.OrdinalIgnoreCase))
            {
                FileIsChangedEvent?.Invoke(this, e);
            }
        }
    }
}
