/*
 * Writes burning package output to a folder: raw bytes go to a named bin file, and a Programs
 * object or a DataPackage object is XML-serialized to LCTDictionary.xml or Config.xml beside it.
 * Every writer opens with OpenOrCreate and then truncates, so an existing file is fully replaced.
 * Each save method either returns true or throws. CreatSaveBurningPackageDirectory can be called
 * first so the target folder exists.
 */
using System.IO;
using System.Xml.Serialization;
using ScanBoardConfig;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 包储存类
    /// </summary>
    public class BurningPackageFile
    {
        //创建保存目录
        public static void CreatSaveBurningPackageDirectory(string filePath)
        {
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
        }

        //保存拆分后的包文件
        /// <summary>
        /// 保存拆分后的包文件
        /// </summary>
        /// <param name="dirctoryPath">路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public static bool SavePackDataToLocal(string dirctoryPath, string fileName, byte[] data, Programs programs)
        {
            // The directory text becomes part of the format string, so it must hold no brace
            // characters. For "D:\pkg" the names come out as "D:\pkg\LCTDictionary.xml" and
            // "D:\pkg\" followed by fileName.
            string xmlfileName = string.Format(dirctoryPath + "{0}", "\\LCTDictionary.xml");
            string binfileName = string.Format(dirctoryPath + "\\{0}", fileName);

            //创建XML序列化对象
            XmlSerializer s = new XmlSerializer(typeof(Programs));

            //创建bin文件并写数据
            using (FileStream fs = new FileStream(binfileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                fs.Seek(0, SeekOrigin.Begin);
                // OpenOrCreate keeps old content, so the length is cut to zero before writing;
                // otherwise a shorter new package would leave the tail of the previous file
                // behind.
                fs.SetLength(0);
                fs.Write(data, 0, data.Length);
            }

            //创建xml文件并写数据
            using (FileStream fs = new FileStream(xmlfileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                // The bin file is already written at this point, so an exception from Serialize
                // leaves a new bin file next to a truncated or partly written LCTDictionary.xml.
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                s.Serialize(fs, programs);
            }
            return true;
        }

        //保存烧写包文件
        /// <summary>
        /// 保存烧写包文件
        /// </summary>
        /// <param name="dirctoryPath">路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public static bool SavePackDataToLocal(string dirctoryPath, string fileName, byte[] data)
        {
            string fullFileName = string.Format(dirctoryPath + "\\{0}", fileName);
            
            using (FileStream fs = new FileStream(fullFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                fs.Write(data, 0, data.Length);
            }

            return true;
        }

        //将配置序列化到xml文件
        public static bool SaveConfigToLocal(string dirctoryPath, DataPackage data)
        {
            string fileName = string.Format(dirctoryPath + "\\{0}", "Config.xml");

            //创建XML序列化对象
            XmlSerializer s = new XmlSerializer(typeof(DataPackage));

            //创建文件并写数据
            using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                s.Serialize(fs, data);
            }

            return true;
        }
    }
}
