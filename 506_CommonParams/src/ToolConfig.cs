using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Common.Params
{
    /// <summary>
    /// A tool's settings file (XML): the language it was last switched to.
    /// </summary>
    public class ToolConfig
    {
        /// <summary>
        /// The language last chosen (e.g. "en-US"); null when never switched.
        /// </summary>
        public string LastLangExtern { get; set; }

        /// <summary>
        /// Reads the settings; false when the file cannot be read as a ToolConfig.
        /// </summary>
        public static bool LoadConfigFile(string openFileName, out ToolConfig config)
        {
            config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ToolConfig));
                using (StreamReader reader = new StreamReader(openFileName))
                using (XmlReader xmlReader = XmlReader.Create(reader))
                {
                    if (!serializer.CanDeserialize(xmlReader))
                    {
                        return false;
                    }
                    config = (ToolConfig)serializer.Deserialize(xmlReader);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
