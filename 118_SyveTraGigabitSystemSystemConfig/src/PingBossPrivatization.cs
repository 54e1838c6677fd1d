/*
 * Saves the private-deployment settings as JSON in the temp folder and copies the private
 * addresses into two XML config files. GetCfgInfo reads that JSON back and falls back to built-in
 * defaults, with private deployment off, when the file is empty or cannot be read. SaveCfgInfo
 * writes the JSON first and then calls UpdateConfig, which rewrites one named node at a time
 * through UpdateXMLNode.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 平台私有化部署设置逻辑
    /// </summary>
    public class PingBossPrivatization
    {
        public static PingBossPrivatizationCfgModel GetCfgInfo()
        {
            PingBossPrivatizationCfgModel obj = new PingBossPrivatizationCfgModel();
            try
            {
                //读取临时文件
                string fileJson = LogHelper.ReadFileContext("PingBossPrivatizationCfg", ConstValue.TEMP_FOLDER);

                // Empty content skips parsing and falls through to the defaults below; a parsed
                // model is returned as read, with no defaults applied.
                if (!string.IsNullOrEmpty(fileJson))
                {
                    obj = JSONHelper.JsonToEntity<PingBossPrivatizationCfgModel>(fileJson);
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // A read or parse failure is only logged, so callers get the default model instead
                // of an exception.
                LogHelper.WriteLog("GetCfgInfo Error:" + ex.ToString(), "PingBossPrivatization");
            }

            // The defaults turn private deployment off, fill in the public default addresses and
            // leave both private addresses empty.
            obj.IsPingBossPrivate = false;
            obj.LCTCfgDefaultAddr = "http://www.cloudplatform.example";
            obj.MonitorCfgDefaultAddr = "monitor.service.example";
            obj.LCTCfgAddr = "";
            obj.MonitorCfgAddr = "";
            return obj;
        }

        public static bool SaveCfgInfo(PingBossPrivatizationCfgModel model)
        {

            try
            {
                // The JSON is written under the same name and folder that GetCfgInfo reads, and
                // before any XML file is touched, so the saved settings persist even if
                // UpdateConfig cannot rewrite them.
                LogHelper.WriteLog("SaveCfgInfo model：" + JSONHelper.ToJson(model), "PingBossPrivatization");
                //保存临时文件
                LogHelper.RecordInfo_JSON(JSONHelper.ToJson(model), "PingBossPrivatizationCfg", ConstValue.TEMP_FOLDER, true);

               
                UpdateConfig(model.LCTCfgAddr, model.MonitorCfgAddr);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("SaveCfgInfo Error:" + ex.ToString(), "PingBossPrivatization");
            }
            return false;
        }


        /// <summary>
        /// 更新配置文件中的数据
        /// </summary>
        private static bool UpdateConfig(string newPingBossServerAddr,string newICareServerAddr)
        {
            try
            {
                // The cloud-server file sits under the executable's Config folder and the
                // monitoring file under ConstValue.CONFIG_FOLDER. The LCT address goes to
                // RcfgxHost and ICareHost, and the monitor address goes to NovaCareServerAddr.
                string configFile = Application.StartupPath + "\\Config\\CloudServerConfig.xml";
                string configFile_monitor = System.IO.Path.Combine(ConstValue.CONFIG_FOLDER, "Monitoring\\ICareConfig.xml");

                //RcfgxHost
                UpdateXMLNode(configFile, "RcfgxHost", newPingBossServerAddr);
                //ICareHost
                UpdateXMLNode(configFile, "ICareHost", newPingBossServerAddr);
                
                //NovaCareServerAddr
                UpdateXMLNode(configFile_monitor, "NovaCareServerAddr", newICareServerAddr);
            }
            catch(Exception ex)
            {
                // A failed node update stops the ones after it, so earlier files may already hold
                // the new value.
                LogHelper.WriteLog("UpdateConfig Error:" + ex.ToString(), "PingBossPrivatization");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        static void UpdateXMLNode(string Path, string NodeName, string NodeValue)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, Load does not fetch any external DTD or entity the file
            // references.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path);
            // Only the first element with this name anywhere in the document changes. If there is
            // none, node is null and the assignment throws, which the caller catches.
            XmlNode node = xmlDoc.SelectSingleNode("//" + NodeName);
            node.InnerText = NodeValue;
            xmlDoc.Save(Path);
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        static void UpdateConfigXMLNode_appSettings(string Path, string key, string value)
        {

            // Opens Path as an exe-style .config file and overwrites an existing appSettings key.
            // A key that is not present makes the indexer return null, so the assignment throws.
            System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
            map.ExeConfigFilename = Path;
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(map, System.Configuration.ConfigurationUserLevel.None);

            //设置
            config.AppSettings.Settings[key].Value = value;
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }


    }

    public class PingBossPrivatizationCfgModel
    {
        /// <summary>
        /// 是否启用私有化部署
        /// </summary>
        public bool IsPingBossPrivate
        {
            get;
            set;
        }

        /// <summary>
        /// LCT默认配置值
        /// </summary>
        public string LCTCfgDefaultAddr
        {
            get;
            set;
        }

        /// <summary>
        /// 监控默认配置值
        /// </summary>
        public string MonitorCfgDefaultAddr
        {
            get;
            set;
        }

        /// <summary>
        /// LCT私有地址
        /// </summary>
        public string LCTCfgAddr
        {
            get;
            set;
        }

        /// <summary>
        /// 监控私有地址
        /// </summary>
        public string MonitorCfgAddr
        {
            get;
            set;
        }



    }
}
