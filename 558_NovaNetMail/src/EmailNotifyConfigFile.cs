using System;
using System.IO;
using System.Xml.Serialization;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 邮件通知配置文件（XML）的读写
    /// </summary>
    public static class EmailNotifyConfigFile
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(EMailNotifyConfig));

        /// <summary>
        /// 装载邮件配置；文件不存在或无法读取时返回默认配置
        /// </summary>
        public static EMailNotifyConfig LoadEMailSettingConfigFile(string fileName)
        {
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    return (EMailNotifyConfig)_serializer.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return new EMailNotifyConfig();
            }
        }

        /// <summary>
        /// 保存邮件配置，失败时errMsg给出原因
        /// </summary>
        public static bool SaveEMailSettingConfigFile(string fileName, EMailNotifyConfig data, out string errMsg)
        {
            errMsg = "";
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(folder);
                using (FileStream stream = File.Create(fileName))
                {
                    _serializer.Serialize(stream, data);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }
    }
}
