/*
 * Static file helpers for the update process. They read a firmware file into memory, save and load
 * parameter objects as XML, and build paths in the temporary send directory and to the project
 * configuration file. The XML helpers and the configuration-file check log their exceptions and
 * return false instead of throwing.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Log;
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class HardwareFileHandle
    {
        public static bool GetDataFromFile(string filePath, out byte[] data)
        {
            data = null;

            // A missing file returns false and leaves data null. Other I/O errors are not caught
            // here.
            if (!File.Exists(filePath))
            {
                return false;
            }

            using (FileStream tempStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                FileInfo fileInfo = new FileInfo(filePath);

                // The buffer is sized from FileInfo.Length and filled by a single Read call.
                uint tempfileLen = (uint)fileInfo.Length;
                data = new byte[tempfileLen];
                tempStream.Read(data, 0, data.Length);
            }
            return true;
        }

        public static bool ParamSerializedXmlToFile<T>(string filePath, T param)
        {
            try
            {
                // The serializer is chosen by the runtime type of param, not by T, so a derived
                // object is written with its own members. A null param throws inside the try and
                // returns false.
                Type t = param.GetType();
                XmlSerializer xmlSerializer = new XmlSerializer(t);

                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    xmlSerializer.Serialize(fs, param);
                }

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Serialize xml Error：" + ex.ToString());
                return false;
            }
        }

        public static bool ParamDeSerializedXmlFromFile<T>(string filePath, ref T param)
        {
            try
            {
                // param must already hold an instance, because its type chooses the serializer. On
                // any failure it keeps its incoming value.
                Type t = param.GetType();
                XmlSerializer xmlSerializer = new XmlSerializer(t);

                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are rejected and no external resource is resolved, so a file that
                    // contains a DTD fails to load and returns false.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(fs, settings))
                    {
                        param = (T)xmlSerializer.Deserialize(reader);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("DeSerialize xml Error：" + ex.ToString());
                return false;
            }
        }

        public static string GetTampHardwareFilePath(string fileName)
        {
            // Only the bare name is kept: "C:\fw\main.bin" becomes "main", and the result is the
            // send directory plus "\main.asd".
            fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);

            if (!Directory.Exists(HWCommonPath.SEND_FILE_DIRECTORY))
            {
                Directory.CreateDirectory(HWCommonPath.SEND_FILE_DIRECTORY);
            }

            return string.Format(HWCommonPath.SEND_FILE_DIRECTORY + @"\{0}.asd", fileName);
        }

        public static void DeleteHardwareTampDirectory()
        {
            // Nothing happens if the directory is absent. Otherwise the .asd files built by
            // GetTampHardwareFilePath are removed with it.
            if (!Directory.Exists(HWCommonPath.SEND_FILE_DIRECTORY))
            {
                return;
            }

            ///删除目录 并递归删除子目录和文件
            Directory.Delete(HWCommonPath.SEND_FILE_DIRECTORY, true);
        }

        /// <summary>
        /// 获取配置文件需要写入的路径
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static string GetHardwareConfigFilePath(string directoryPath)
        {
            // This is plain concatenation, so any separator between the directory and the file
            // name must come from one of the two parts.
            return string.Format("{0}{1}", directoryPath, HWCommonPath.CONFIG_FILE);
        }

        /// <summary>
        /// 一个工程的硬件配置文件只有一个.
        /// 针对组发类型的文件组合升级，只需判定是否有工程的硬件配置文件
        /// </summary>
        /// <returns></returns>
        public static bool IsExistHardwareConfigFile(string directoryPath)
        {
            try
            {
                if (!Directory.Exists(directoryPath))
                {
                    return false;
                }
                string configFilePath = string.Format("{0}{1}", directoryPath, HWCommonPath.CONFIG_FILE);

                return File.Exists(configFilePath);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("File Handle Error：" + ex.ToString());
                return false;
            }
        }
    }
}
