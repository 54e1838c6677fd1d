using Newtonsoft.Json;
using System;

namespace Commom.Helper
{
    /// <summary>
    /// 对象与 JSON 文本互转
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 将对象转化成 JSON 字符串，obj 为 null 或异常时返回 null
        /// </summary>
        public static string ToJson(object obj)
        {
            if (obj == null)
                return null;
            try
            {
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将对象转化成 JSON 字符串，isIndented 为 true 时按行缩进；obj 为 null 或异常时返回 null
        /// </summary>
        public static string ToJson(object obj, bool isIndented)
        {
            if (obj == null)
                return null;
            try
            {
                return JsonConvert.SerializeObject(obj, isIndented ? Formatting.Indented : Formatting.None);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将 JSON 字符串转化成对象，json 为空或异常时返回 null；未定义的属性自动跳过
        /// </summary>
        public static T FromJson<T>(string json) where T : class
        {
            if (string.IsNullOrEmpty(json))
                return null;
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 将 JSON 文本写入文件（目录不存在时创建），成功返回 true
        /// </summary>
        public static bool ToSaveFromJson(string json, string path)
        {
            try
            {
                string folder = System.IO.Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder) && !System.IO.Directory.Exists(folder))
                    System.IO.Directory.CreateDirectory(folder);
                System.IO.File.WriteAllText(path, json ?? string.Empty, System.Text.Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
