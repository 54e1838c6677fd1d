using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ScanBoardConfig
{
    /// <summary>
    /// 扫描板配置文件的读取
    /// </summary>
    public class ConfiginfoFile
    {
        /// <summary>
        /// 配置文件所在目录（以分隔符结尾）
        /// </summary>
        public static string ProgramDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\ScanBoardConfig\\";

        /// <summary>
        /// 读取扫描板型号列表（XML序列化的List&lt;ScanBordInfo&gt;）；文件不存在或无法解析时返回false和空列表
        /// </summary>
        public static bool ReadScanBordInfoFromFile(string fileName, out List<ScanBordInfo> scanBordInfoList)
        {
            scanBordInfoList = new List<ScanBordInfo>();
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    scanBordInfoList = (List<ScanBordInfo>)new XmlSerializer(typeof(List<ScanBordInfo>)).Deserialize(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                scanBordInfoList = new List<ScanBordInfo>();
                return false;
            }
        }

        /// <summary>
        /// 读取扫描板的程序包配置（XML序列化的DataPackage, the file &lt;board name&gt;_Config.xml）；文件不存在或无法解析时返回false和null
        /// </summary>
        public static bool ReadFromConfigFile(string fileName, out DataPackage dataPackage)
        {
            dataPackage = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dataPackage = (DataPackage)new XmlSerializer(typeof(DataPackage)).Deserialize(fs);
                }
                return dataPackage != null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                dataPackage = null;
                return false;
            }
        }
    }
}
