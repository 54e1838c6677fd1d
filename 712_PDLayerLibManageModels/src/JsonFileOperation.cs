using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace PDLayer.LibManage.Models
{
    /// <summary>
    /// 库文件（箱体文件 .rcfgx2 等，UTF-8 JSON 文本）的读写
    /// </summary>
    public class JsonFileOperation
    {
        /// <summary>
        /// 读取 JSON 文件并转为对象。文件读不到时返回 false；读到但内容不是该对象时返回 true，config 为默认值
        /// </summary>
        public static bool LoadConfigFile<T>(string filePath, ref T config)
        {
            string json = GetJsonFromFile(filePath);
            if (json == null)
            {
                return false;
            }
            config = ToObject<T>(json);
            return true;
        }

        /// <summary>
        /// 由文件数据（UTF-8 JSON）转为对象；没有数据时返回 false
        /// </summary>
        public static bool LoadConfigFile<T>(byte[] data, ref T config)
        {
            if (data == null)
            {
                return false;
            }
            config = ToObject<T>(Encoding.UTF8.GetString(data));
            return true;
        }

        /// <summary>
        /// 对象存为 JSON 文件（文件夹不存在时创建）
        /// </summary>
        public static bool SaveConfigFile<T>(string filePath, T config)
        {
            try
            {
                string folder = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllText(filePath, JsonConvert.SerializeObject(config), new UTF8Encoding(false));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取文件全部文本；文件不存在或读取失败时返回 null
        /// </summary>
        public static string GetJsonFromFile(string filePath)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    return null;
                }
                return File.ReadAllText(filePath, Encoding.UTF8);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static T ToObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
