/*
 * Makes a deep copy of an object by serializing it to JSON with Json.NET and deserializing that
 * text back as the same type.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;//需要引用Newtonsoft.Json.dll

namespace SyveTra.GigabitSystem.Common
{
    public class LClone
    {
        public static T GetClone<T>(T obj)
        {
            var cmdTxt = GetJsonSerialization(obj);//序列化
            return GetDeJsonSerialization<T>(cmdTxt);//反序列化
        }

        // Json序列化
        static private string GetJsonSerialization<T>(T param)
        {
            return JsonConvert.SerializeObject(param);//序列化为Json数据
        }
        // Json反序列化
        static private T GetDeJsonSerialization<T>(string cmdTxt)
        {
            try
            {
                return (T)JsonConvert.DeserializeObject(cmdTxt, typeof(T));
            }
            catch (JsonException e)
            {
                Debug.WriteLine("Convert Json Error：" + e.ToString());
                // Only JSON errors during deserialization are caught, and they give the type's
                // default value; errors while serializing propagate to the caller.
                return default(T);
            }
        }
    }
}
