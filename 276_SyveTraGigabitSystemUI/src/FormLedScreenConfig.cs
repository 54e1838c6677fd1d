/*
 * Keeps a cached string backed by the mac.txt file under the user's application-data folder, and
 * refreshes that cache whenever the file is created or changed on disk. CurrentMACWacther holds
 * the cache: FileMac reads the file lazily when the cache is empty and writes the file on set.
 * NovaFileSystemWather wraps a FileSystemWatcher on the folder, creating the folder if needed, and
 * forwards events only for the one file name it was given. CareFileInfo only holds four flags.
 */
using SyveTra.GigabitSystem.CloudServerManager;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    using Common;

    public class CurrentMACWacther
    {
        /// <summary>
        /// The constructor reassigns both readonly fields, so the values set there are the ones
        /// used.
        /// </summary>
        private readonly string CurrentMacPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"SyveTra 2012\Config\Monitoring\", "mac");
        private readonly string CurrentMacFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"SyveTra 2012\Config\Monitoring\", "mac");
        private string _localMac = string.Empty;
        private NovaFileSystemWather _systemWather;

        public CurrentMACWacther()
        {
            // The watched folder, e.g. ...\Config\Monitoring\mac.
            CurrentMacPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"SyveTra 2012\Config\Monitoring\", "mac");
            // The cached file, e.g. ...\Config\Monitoring\mac\mac.txt.
            CurrentMacFilePath = Path.Combine(CurrentMacPath, "mac.txt");
            _systemWather = new NovaFileSystemWather(CurrentMacPath, "mac.txt");
            _systemWather.OnChanged += new ChangedHandle(_systemWather_OnChanged);
            // Start() is called once both handlers are attached, so outside edits refresh the cache.
            _systemWather.OnCreated += new CreatedHandle(_systemWather_OnCreated);
            _systemWather.Start();
        }

        /// <summary>
        /// Built during type initialization, so the first use of the class creates the folder and
        /// starts watching.
        /// </summary>
        public static CurrentMACWacther Instance = new CurrentMACWacther();

        public string FileMac
        {
            get
            {
                // ReadFile returns empty on failure, so while the file is missing or empty every
                // get reads the disk again.
                if (string.IsNullOrEmpty(_localMac))
                {
                    _localMac = ReadFile(CurrentMacFilePath);
                }

                return _localMac;
            }
            set
            {
                // The cache is set before the write, so the getter returns the new value even if
                // WriteFile returns false.
                _localMac = value;
                WriteFile(CurrentMacFilePath, value);
            }
        }

        /// <summary>
        /// FileSystemWatcher raises events on a thread-pool thread, so the cache is replaced from
        /// that thread.
        /// </summary>
        private void _systemWather_OnCreated(string filepath, string name)
        {
            _localMac = ReadFile(CurrentMacFilePath);
        }

        private void _systemWather_OnChanged(string filepath, string name)
        {
            _localMac = ReadFile(CurrentMacFilePath);
        }

        /// <summary>
        /// Returns the whole file text, or empty on any exception such as a missing or locked file.
        /// </summary>
        private string ReadFile(string filepath)
        {
            try
            {
                using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sr = new StreamReader(fs);
                    string value = sr.ReadToEnd();
                    sr.Close();
                    return value;
                }
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// FileMode.Create truncates an existing file; the write then raises Changed, which rereads
        /// the cache.
        /// </summary>
        private bool WriteFile(string filepath, string data)
        {
            try
            {
                using (var fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(data);
                    sw.Flush();
                    sw.Close();
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }
    }

    class NovaFileSystemWather
    {
        private FileSystemWatcher fsWather;

        public event RenamedHandle OnRenamed;
        public event CreatedHandle OnCreated;
        public event DeletedHandle OnDeleted;
        public event ChangedHandle OnChanged;

        private string filterName = string.Empty;
        public NovaFileSystemWather(string path, string filter)
        {
            // FileSystemWatcher throws for a missing directory, so the folder is created first.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            filterName = filter;
            fsWather = new FileSystemWatcher(path);

            fsWather.IncludeSubdirectories = false;
            // The "*.txt" filter narrows events; each handler then matches the exact,
            // case-sensitive file name.
            fsWather.Filter = "*.txt";
            fsWather.Renamed += new RenamedEventHandler(fsWather_Renamed);
            fsWather.Changed += new FileSystemEventHandler(fsWather_Changed);
            fsWather.Created += new FileSystemEventHandler(fsWather_Created);
            fsWather.Deleted += new FileSystemEventHandler(fsWather_Deleted);
        }

        public void Start()
        {
            // No events are raised until this is called.
            fsWather.EnableRaisingEvents = true;
        }

        public void Stop()
        {
            fsWather.EnableRaisingEvents = false;
        }
        void fsWather_Renamed(object sender, RenamedEventArgs e)
        {
            // On rename e.Name is the new name, so renaming another file to the watched name fires
            // OnRenamed.
            if (OnRenamed != null && e.Name == filterName)
                OnRenamed(e.FullPath, e.Name);
        }

        void fsWather_Created(object sender, FileSystemEventArgs e)
        {
            if (OnCreated != null && e.Name == filterName)
                OnCreated(e.FullPath, e.Name);
        }

        void fsWather_Deleted(object sender, FileSystemEventArgs e)
        {
            if (OnDeleted != null && e.Name == filterName)
                OnDeleted(e.FullPath, e.Name);
        }

        void fsWather_Changed(object sender, FileSystemEventArgs e)
        {
            if (OnChanged != null && e.Name == filterName)
                OnChanged(e.FullPath, e.Name);

        }
    }

    class CareFileInfo
    {
        public bool rude { get; set; }
        public bool rcfgx { get; set; }
        public bool screen { get; set; }
        public bool version { get; set; }

        public CareFileInfo()
        {
        }
    }
}
