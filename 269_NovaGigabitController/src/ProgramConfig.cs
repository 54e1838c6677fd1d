using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace Nova.GigabitController
{
    /// <summary>
    /// 程序配置: the settings file of the program, an XML document; here the point-detect configs
    /// keyed by PointDetectConfig.GetKey.
    /// </summary>
    [Serializable]
    public class ProgramConfig
    {
        public SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict { get; set; }

        /// <summary>
        /// Reads the file as MonitorConfigOpreate reads its own: false with config null when the
        /// file cannot be read or its root element is not ProgramConfig; errors are logged.
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out ProgramConfig config)
        {
            config = null;
            StreamReader reader = null;
            XmlReader xmlReader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProgramConfig));
                reader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(reader);
                if (!serializer.CanDeserialize(xmlReader))
                {
                    return false;
                }
                config = (ProgramConfig)serializer.Deserialize(xmlReader);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// Writes the config as XML (what LoadConfigFile reads back); false when it cannot be written.
        /// </summary>
        public static bool SaveConfigFile(string saveFileName, ProgramConfig config)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProgramConfig));
                using (StreamWriter writer = new StreamWriter(saveFileName))
                {
                    serializer.Serialize(writer, config);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }
        /// <summary>The language tag of the last session (zh-CN, en ...), which FormMain selects at start.</summary>
        public string LastLangExtern { get; set; } = "zh-CN";

        /// <summary>The picture-prestore settings keyed by screen, which the store-setting window edits.</summary>
        public SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict { get; set; }

        /// <summary>The DVI resolutions offered (FormMain resets a saved list whose length differs from the defaults).</summary>
        public System.Collections.Generic.List<DviResolutionInfo> DviResolutionInfoList { get; set; } = new System.Collections.Generic.List<DviResolutionInfo>();

        /// <summary>
        /// Puts back the default resolution list. PLACEHOLDER: no part names the defaults; common VESA/HD modes.
        /// </summary>
        public void SetDefaultResolution()
        {
            DviResolutionInfoList = new System.Collections.Generic.List<DviResolutionInfo>
            {
                new DviResolutionInfo(1024, 768), new DviResolutionInfo(1280, 1024), new DviResolutionInfo(1920, 1080)
            };
        }
    }
}
