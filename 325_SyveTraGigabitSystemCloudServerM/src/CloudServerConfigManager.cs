/*
 * Loads cloud-server settings from an XML file into either the older CloudServerConfig or the
 * newer CloudServerConfigNew shape. Both readers open the file read-only with shared read access
 * and deserialize through CreateSafeReader. They then replace the Base64 user name and password
 * with their decoded text. Any failure, such as a missing file, bad XML or undecodable
 * credentials, is logged and returns null. The finally block closes the stream on both paths.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 云端服务器信息管理
    /// </summary>
    public class CloudServerConfigManager
    {
        #region 私有变量声明区域
        /// <summary>
        /// One serializer per config shape, created when the type loads and shared by every read.
        /// </summary>
        private static XmlSerializer xmlSerializer = new XmlSerializer(typeof(CloudServerConfig));
        private static XmlSerializer _xmlSerializerNew = new XmlSerializer(typeof(CloudServerConfigNew));
        #endregion

        #region XML原有解析
        /// <summary>
        /// xml的解析
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public static CloudServerConfig ReadCloudServerConfigInfo(string strFilePath)
        {
            Stream stream = null; try
            {
                stream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The cast assumes the XML root matches CloudServerConfig; a mismatch throws, and
                // the catch turns it into null.
                var cloudConfig = (CloudServerConfig)xmlSerializer.Deserialize(CreateSafeReader(stream));
                // Decoding runs after deserialization, so a null or non-Base64 field throws here
                // and the whole read returns null rather than a half-decoded config.
                cloudConfig.UserName = Base64ToStr(cloudConfig.UserName);
                cloudConfig.PassWord = Base64ToStr(cloudConfig.PassWord);
                return cloudConfig;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close(); stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 创建禁止DTD和外部实体的读取器
        /// </summary>
        private static XmlReader CreateSafeReader(Stream stream)
        {
            var settings = new XmlReaderSettings();
            // Prohibit makes any DOCTYPE in the file raise an XmlException; the null resolver
            // stops external resources being fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return XmlReader.Create(stream, settings);
        }

        /// <summary>
        /// base64转字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string Base64ToStr(string str)
        {
            var b = Convert.FromBase64String(str);
            // Bytes are read as UTF-8, so "Zm9v" decodes to "foo".
            return System.Text.Encoding.UTF8.GetString(b);
        }
        #endregion

        #region 新域名
        /// <summary>
        /// 云端配置新域名
        /// </summary>
        public static CloudServerConfigNew ReadCloudServerConfigInfoNew(string strFilePath)
        {
            Stream stream = null;
            try
            {
                stream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Same flow as ReadCloudServerConfigInfo; only the serializer and the target type
                // differ.
                var cloudConfig = (CloudServerConfigNew)_xmlSerializerNew.Deserialize(CreateSafeReader(stream));
                cloudConfig.UserName = Base64ToStr(cloudConfig.UserName);
                cloudConfig.PassWord = Base64ToStr(cloudConfig.PassWord);
                return cloudConfig;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close(); stream.Dispose();
                }
            }
        }
        #endregion
    }
}
