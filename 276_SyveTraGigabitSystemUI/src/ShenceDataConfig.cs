/*
 * Singleton that collects and caches values attached to posted event data: a MAC-based id, the OS
 * name and a node name. The node name is found by matching the address stored in a local XML file
 * against a name-to-address list returned by a MonitorClient command. AppConfigSetting, a separate
 * helper, writes a key into the executable's appSettings and reloads that section.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic.Devices;//VB中添加对对Microsoft.VisualBasic的引用
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using Newtonsoft.Json;
using Microsoft.Win32;
namespace SyveTra.GigabitSystem.UI
{
    public class ShenceDataConfig
    {
        private static ShenceDataConfig _instance = null;
        private static object _lockClient = new object();

        private static string _mac = null;
        private static string _OSVersion = null;
        private static string _LCTVersion = null;
        private string _sNode;

        public static ShenceDataConfig Instance()
        {
            if (_instance == null)
            {
                lock (_lockClient)
                {
                    if (_instance == null)
                    {
                        _instance = new ShenceDataConfig();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// Warms every cache at construction. getNode runs a synchronous MonitorClient command and
        /// reads an XML file here, and any exception from it escapes Instance().
        /// </summary>
        private ShenceDataConfig()
        {
            getMac();
            getOSVersion();           
            getNode();
        }

        public string getMac()
        {
            // The MAC id is cached in a static field. A null result from GetMACAddress means the
            // lookup is repeated on the next call.
            if(_mac == null)
            {                
                _mac = Form_SaveBackUpToICare.GetMACAddress("");
            }
            return _mac;
        }

        public string getOSVersion()
        {
            if(_OSVersion == null)
            {
                try
                {
                    // Uses the full OS name from Microsoft.VisualBasic's ComputerInfo. If that
                    // throws, it falls back to the bare version number, for example
                    // "10.0.19045.0".
                    ComputerInfo ComputerInfo = new ComputerInfo();
                    //操作系统信息
                    _OSVersion = ComputerInfo.OSFullName;
                }
                catch
                {
                    _OSVersion = System.Environment.OSVersion.Version.ToString();
                }
            }
            return _OSVersion;
        }

        public string getLCTVersion()
        {
            // Stays null until setLCTVersion is called; nothing in this class fills it.
            return _LCTVersion;
        }

        public void setLCTVersion(string version)
        {
            _LCTVersion = version;
        }

        public string getNode()
        {
            // updateNodeName returns the cached value once it is non-empty. An empty result
            // therefore reruns the command and file read on every getNode call.
            _sNode = updateNodeName();
            return _sNode;
        }
        private string updateNodeName()
        {
            if (_sNode != null && "" != _sNode)
                return _sNode;

            string nodeName = "";

            string reqContent = JsonConvert.SerializeObject(new { pushType = "zh-CN" });
            // Sends command 56 with the body {"pushType":"zh-CN"} and waits for the reply. A null
            // or empty reply gives an empty node name.
            string data = MonitorClient.Instance().ExecuteCommand(
               56,
               reqContent,
               true);

            if (!string.IsNullOrEmpty(data))
            {
                // The reply must be a flat JSON object of string keys and values. It is parsed
                // outside the try block, so malformed JSON throws to the caller.
                var jo = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);

                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the document does not fetch external DTDs or entities
                    // while loading.
                    doc.XmlResolver = null;

                    string monitorConfigFileName = ConstValue.CONFIG_FOLDER + "Monitoring\\ICareConfig.xml";
                    doc.Load(monitorConfigFileName);
                    XmlNode node = doc.SelectSingleNode("ICareConfig/NovaCareServerAddr");

                    string nodeString = "";
                    XmlElement element = (XmlElement)node;
                    // A missing element leaves nodeString empty, which skips the lookup and
                    // returns "".
                    if (element != null)
                        nodeString = element.InnerText;

                    if ("" != nodeString)
                    {
                        foreach (KeyValuePair<string, string> kv in jo)
                        {
                            // Returns the first key whose value equals the configured address
                            // exactly, for example the key "A" for the reply {"A":"x"} when the
                            // file holds "x".
                            if (nodeString == kv.Value)
                            {
                                nodeName = kv.Key;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("read monitorcfg xml err: " + ex.ToString());
                    return nodeName;
                }
            }
            return nodeName;
        }
    }

    /// <summary>
    /// SetConfigValue updates an existing appSettings key or adds it if missing, saves only the
    /// changes, then refreshes the section so ConfigurationManager.AppSettings returns the new
    /// value. Any failure, such as a file it cannot write, returns false.
    /// </summary>
    public class AppConfigSetting
    {
        /// <summary>
        /// 修改App.Config配置文件中appSettings配置节点下指定Value的值   
        /// </summary>
        /// <param name="key">配置项的Key值</param>
        /// <param name="value">配置项Key对应的Value</param>
        /// <returns>true：成功 false:失败</returns>
        public static bool SetConfigValue(string key, string value)
        {
            try
            {
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] != null)
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                else
                {
                    config.AppSettings.Settings.Add(key, value);
                }

                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
