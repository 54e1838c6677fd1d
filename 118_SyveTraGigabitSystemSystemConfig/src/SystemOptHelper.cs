/*
 * Reads and writes an object of any type T as UTF-8 JSON in a file the caller names.
 */
using System.IO;
using System.Text;


namespace SyveTra.GigabitSystem.SystemConfig
{
    public class SystemOptHelper
    {
        /// <summary>
        /// 加载记录的配置文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T LoadConfigFile<T>(string jsonFile)
        {
            try
            {
                string fileJson = File.ReadAllText(jsonFile, Encoding.UTF8);
                if (!string.IsNullOrEmpty(fileJson))
                {
                    return JSONHelper.JsonToEntity<T>(fileJson);
                }
            }
            catch { }
            // A missing file, empty content or any read or parse error is swallowed and yields
            // default(T), which is null for class types.
            return default(T);
        }

        /// <summary>
        /// 保存记录的配置文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objModel"></param>
        /// <param name="jsonFile"></param>
        public static void SaveConfigFile<T>(T objModel, string jsonFile)
        {
            // Saving has no catch, so serialization or write errors reach the caller, and an
            // existing file is overwritten.
            string model = JSONHelper.ToJson(objModel);
            File.WriteAllText(jsonFile, model, Encoding.UTF8);
        }
    }
}
