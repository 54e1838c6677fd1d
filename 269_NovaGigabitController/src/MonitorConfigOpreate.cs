/*
 * Loads, caches and saves a MonitorConfig that records which monitor-manager edition was last
 * chosen, using XML serialization to a file under the configuration folder. Instance lazily builds
 * the single cached config through GetConfig, which either writes a fresh default file or
 * deserializes the existing one. GetMonitorEdition reads the cached edition and falls back to the
 * default edition when loading produced nothing. SetMonitorConfig changes the cached instance,
 * then rewrites the whole file through SetMonitorRunPath and SaveConfigFile. Load and save errors
 * are logged and reported as false rather than thrown.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Nova.GigabitController
{
    public class MonitorConfigOpreate
    {
        public static readonly string _oldMonitor = "\\MonitorManager\\NovaMonitorManager.exe";
        public static readonly string _newMonitor = "\\NewMonitorManager\\NovaMonitorManager.exe";
        /// <summary>
        /// The file holds XmlSerializer output despite its .ini extension.
        /// </summary>
        private static readonly string MONITOR_CONFIG_FILE = ConstValue.CONFIG_FOLDER + "MonitorConfig.ini";
        private static MonitorConfig _monitorConfig = null;
        private static object _lockClient = new object();

        /// <summary>
        /// Returns false with config left null when the file cannot be read, fails the
        /// CanDeserialize check or throws. The reader and the XML reader are closed in every case.
        /// </summary>
        private static bool LoadConfigFile(string openFileName, out MonitorConfig config)
        {
            config = null;
            XmlSerializer serializer = null;
            StreamReader reader = null;
            XmlReader xmlReader = null;
            string nodeName = string.Empty;
            bool result = false;
            try
            {
                serializer = new XmlSerializer(typeof(MonitorConfig));
                reader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(reader);
                if (!serializer.CanDeserialize(xmlReader))
                {
                    result = false;
                    return result;
                }

                config = (MonitorConfig)serializer.Deserialize(xmlReader);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                result = false;
                return result;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        private static bool SaveConfigFile(string saveFileName, MonitorConfig config)
        {
            XmlSerializer serializer = null;
            StreamWriter writer = null;
            string nodeName = string.Empty;
            bool result = true;

            try
            {
                serializer = new XmlSerializer(typeof(MonitorConfig));
                // Creates any missing folder first, because both branches below open the file for
                // writing.
                if (!Directory.Exists(Path.GetDirectoryName(saveFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFileName));
                }
                if (!File.Exists(saveFileName))
                {
                    FileStream oFileStream = File.Create(saveFileName);
                    writer = new StreamWriter(oFileStream);
                }
                else
                {
                    // A StreamWriter on an existing path overwrites the file's content rather than
                    // appending to it.
                    writer = new StreamWriter(saveFileName);
                }

                XmlWriter xmlWriter = XmlWriter.Create(writer);
                // The config is serialized straight to the StreamWriter. On failure the exception
                // is logged and false is returned.
                serializer.Serialize(writer, config);
                writer.Close();
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                result = false;
                return result;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }
        //单例
        public static MonitorConfig Instance()
        {
            // Double-checked locking: the outer test skips the lock once a config is cached, and
            // the inner test keeps two threads from both running GetConfig. If loading returns
            // null, nothing is cached and the next call tries again.
            if (_monitorConfig == null)
            {
                lock (_lockClient)
                {
                    if (_monitorConfig == null)
                    {
                        _monitorConfig = GetConfig();
                    }
                }
            }
            return _monitorConfig;
        }
        /// <summary>
        /// 获取监控管理器版本（默认旧版）
        /// </summary>
        /// <returns></returns>
        public static MonitorEdition GetMonitorEdition()
        {
            MonitorConfig config = Instance();
            // The edition of a fresh MonitorConfig is the enum default, MonitorManagerold (0).
            return config != null ? config.LastMonitorExtern : new MonitorConfig().LastMonitorExtern;
        }

        private static MonitorConfig GetConfig()
        {
            MonitorConfig config = null;
            if (!File.Exists(MONITOR_CONFIG_FILE))
            {
                // The default instance is returned even if writing it fails.
                SaveConfigFile(MONITOR_CONFIG_FILE, config = new MonitorConfig());
            }
            else
            {
                // A failed or rejected load leaves config null.
                LoadConfigFile(MONITOR_CONFIG_FILE, out config);
            }
            return config;
        }

        public static bool SetMonitorConfig(MonitorEdition monitorEd)
        {
            // Updates the cached singleton first, then persists the whole instance, so memory and
            // file agree only if the save succeeds. A config that failed to load is replaced.
            if (Instance() == null)
            {
                _monitorConfig = new MonitorConfig();
            }
            // Instance() now returns the cached object, so this is the change that gets saved.
            Instance().LastMonitorExtern = monitorEd;
            return SetMonitorRunPath(monitorEd);
        }

       private static bool SetMonitorRunPath(MonitorEdition monitorEd)
        {
            // Writes the cached singleton, which already carries the edition set by
            // SetMonitorConfig.
            return SaveConfigFile(MONITOR_CONFIG_FILE, MonitorConfigOpreate.Instance());
        }
    }

    /// <summary>
    /// Uses the same old-edition path as MonitorConfigOpreate, but a different executable name for
    /// the new edition.
    /// </summary>
    public class NewMonitorConfig
    {
        public static readonly string _oldMonitor = "\\MonitorManager\\NovaMonitorManager.exe";
        public static readonly string _newMonitor = "\\NewMonitorManager\\Monitor.Manager.exe";
    }

    /// <summary>
    /// MonitorManagerold is 0, so a fresh MonitorConfig holds this value.
    /// </summary>
    public enum MonitorEdition
    {
        MonitorManagerold = 0,
        MonitorManagernew = 1
    }
}
