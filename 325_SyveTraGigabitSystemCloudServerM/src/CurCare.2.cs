/*
 * Holds process-wide static values (port name, card number, module id) in CurCare for later
 * requests to the server. It loads CloudServerConfig from an XML file through a single static
 * XmlSerializer, which returns null on any read or parse failure. It also declares the firmware
 * configuration response types.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class CurCare
    {
        public CurCare() { }

        public static string _port_name = "";//全局设置端口号用
        public static string _sn = "";//发送卡号给服务器用
        public static UInt16 _moduleID = 0;//发送模块ID给服务器用  
    }


    public class CloudServerConfigManager
    {
        public static CloudServerConfig ReadCloudServerConfigInfo(string strFilePath)
        {
            Stream myStream = null;
            CloudServerConfig myCloudServerConfigInfo = null;
            try
            {
                myStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // xmlSerializer is a static field, so its initializer runs before this static
                // method first uses it, and every call reuses the same instance.
                myCloudServerConfigInfo = (CloudServerConfig)xmlSerializer.Deserialize(myStream);

                return myCloudServerConfigInfo;
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);
                return null;
            }
            finally
            {
                // myStream stays null when the FileStream constructor itself threw, so there is
                // nothing to close.
                if (myStream != null)
                {
                    myStream.Close();
                    myStream.Dispose();
                }
            }
        }
        private static XmlSerializer xmlSerializer = new XmlSerializer(typeof(CloudServerConfig));
    }

    [Serializable]
    public class CloudServerConfig
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string ServerAddr { get; set; }
        public string QlServerAddr { get; set; }
        public string RcfgxHost { get; set; }
        public string ICareHost { get; set; }
    }



    /// <summary>
    /// Firmware response listing downloadable configuration files, each with an id, name, url and
    /// upload time.
    /// </summary>
    public class FirmwareResponse
    {
        public string user_name { get; set; }
        public string mod_id { get; set; }
        public string receiving_id { get; set; }
        public List<ConfigFile> config_files { get; set; }
    }

    public class ConfigFile
    {
        public string id { get; set; }
        public string file_name { get; set; }
        public string url { get; set; }
        public string upload_time { get; set; }
    }

}
