using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class JSONHelper
    {
        /// <summary>
        /// 把对象转换成JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 把JSON字符串转换成对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T JsonToEntity<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
