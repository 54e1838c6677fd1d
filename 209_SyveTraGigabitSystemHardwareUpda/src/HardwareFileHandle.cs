/*
 * Static file helpers for the update: they read a whole file into a byte array, write and read an
 * object as XML, map a file name to a path in the temporary send directory, delete that directory,
 * and locate the update config file in a directory. The XML helpers and the config check catch
 * exceptions, log them through SystemLogCtrl and return false. The other helpers let IO exceptions
 * reach the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public class HardwareFileHandle
    {
        /// <summary>
        /// 从文件获取数据
        /// </summary>
        /// <param name="filePath">文件的路径</param>
        /// <param name="data">传出文件中数据的引用</param>
        /// <returns>获取操作是否成功</returns>
        public static bool GetDataFromFile(string filePath, out byte[] data)
        {
            // data stays null whenever false is returned.
            data = null;
            if (!File.Exists(filePath))
            {
                return false;
            }

            using (FileStream streamFile = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // 数组后的括号代表数组的大小（即可保存的数据数量）
                FileInfo FilePath = new FileInfo(filePath);
                // The array size comes from FileInfo.Length cast to UInt32; an empty file gives a
                // zero-length array and true.
                UInt32 fileSize = (UInt32)FilePath.Length;
                data = new byte[fileSize];

                // 逐次读出流接受对象中的数据并赋值给之前申请的数组
                streamFile.Read(data, 0, data.Length);
            }
            return true;
        }
        /// <summary>
        /// 泛型序列化XML
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool ParamSerializedXmlToFile<T>(string filePath, T param)
        {
            try
            {
                // The runtime type of param, not T, picks the serializer, so a derived object is
                // written with its own members. A null param throws inside the try and returns
                // false.
                Type typeParam = param.GetType();
                XmlSerializer xmlSerializer = new XmlSerializer(typeParam);
                // FileMode.Create replaces any file already at filePath.
                using (FileStream streamFile = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    xmlSerializer.Serialize(streamFile, param);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Serialize xml Error：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 泛型反序列化 XML
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool ParamDeSerializedXmlFromFile<T>(string filePath, ref T param)
        {
            try
            {
                // param must already hold an instance, because its runtime type picks the
                // serializer; a null param fails here and false is returned.
                Type typeParam = param.GetType();
                XmlSerializer xmlSerializer = new XmlSerializer(typeParam);
                using (FileStream streamFile = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // param is assigned only after Deserialize returns, so after any exception the
                    // caller's value is left as it was.
                    param = (T)xmlSerializer.Deserialize(streamFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("DeSerialize xml Error：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取临时升级文件的路径
        /// </summary>
        /// <param name="fileName">临时升级文件的名称</param>
        /// <returns>临时升级文件的路径</returns>
        public static string GetTampHardwareFilePath(string fileName)
        {

            // The directory part and the extension are dropped, so fw\main.bin maps to
            // SEND_FILE_DIRECTORY plus \main.asd. Two inputs with the same base name map to the
            // same path.
            fileName = Path.GetFileNameWithoutExtension(fileName);

            // The directory is created on first use, so the returned path has an existing parent.
            if (!Directory.Exists(HWCommonPath.SEND_FILE_DIRECTORY))
            {
                Directory.CreateDirectory(HWCommonPath.SEND_FILE_DIRECTORY);
            }

            return string.Format(HWCommonPath.SEND_FILE_DIRECTORY + @"\{0}.asd", fileName);
        }

        /// <summary>
        /// 删除硬件升级临时文件
        /// </summary>
        public static void DeleteHardwareTampDirectory()
        {
            if (!Directory.Exists(HWCommonPath.SEND_FILE_DIRECTORY))
            {
                return;
            }
            // The recursive delete removes every file and subfolder under the send directory.
            Directory.Delete(HWCommonPath.SEND_FILE_DIRECTORY, true);
        }

        /// <summary>
        /// 获取硬件升级配置文件的路径
        /// </summary>
        /// <param name="directoryPath">升级配置文件所在的目录</param>
        /// <returns>硬件升级配置文件的路径</returns>
        public static string GetHardwareConfigFilePath(string directoryPath)
        {
            // This is plain concatenation; no separator is inserted between directoryPath and
            // CONFIG_FILE.
            return string.Format("{0}{1}", directoryPath, HWCommonPath.CONFIG_FILE);
        }

        /// <summary>
        /// 判断该目录下是否存在升级配置文件
        /// </summary>
        /// <param name="directoryPath">目录</param>
        /// <returns>存在升级配置文件返回true，否则返回false</returns>
        public static bool IsExistHardwareConfigFile(string directoryPath)
        {
            try
            {
                // A missing directory or any exception gives false.
                if (!Directory.Exists(directoryPath))
                {
                    return false;
                }
                string configFile = string.Format("{0}{1}", directoryPath, HWCommonPath.CONFIG_FILE);
                return File.Exists(configFile);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("File Handle Error：" + ex.ToString());
                return false;
            }
        }
    }
}
