using Newtonsoft.Json;
using System;

namespace MonitorCommon
{
    public static class ObjectExpansion
    {
        /// <summary>
        /// 列表项json字符串序列化
        /// </summary>
        /// <param name="obj">json对象</param>
        /// <returns>序列化后的json字符串</returns>
        public static string ToJson(this object obj)
        {
            // On failure the exception is passed on to the caller rather than returned as text.
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 将json字符串反序列化
        /// </summary>
        /// <param name="objJson">json字符串</param>
        /// <returns>反序列化为指定类型的对象</returns>
        public static T ToObject<T>(this string objJson)
        {
            try
            {
                // Only JsonException is caught and yields default(T); other exceptions still reach
                // the caller.
                return (T)JsonConvert.DeserializeObject(objJson, typeof(T));
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}
