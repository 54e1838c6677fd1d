/*
 * Deep-copies an object by serializing it to JSON with Json.NET and reading it back as T, so only
 * what Json.NET serializes by default survives the copy.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Nova.SampleFrameWork.Utilities
{
    public class LCloneUtils
    {
        public static T GetClone<T>(T obj)
        {
            string jsonstr = GetJsonSerialization<T>(obj);
            return GetDeJsonSerialization <T >(jsonstr);
        }

        private static string GetJsonSerialization<T>(T param)
        {
            return  JsonConvert.SerializeObject(param);
        }

        private static T GetDeJsonSerialization<T>(string cmdTxt)
        {
            try
            {
                // JSON errors are written to the debug output and rethrown with their original
                // stack.
                return (T)JsonConvert.DeserializeObject(cmdTxt, typeof(T)); 
            }
            catch (JsonException ex)
            {
                System.Diagnostics.Debug.WriteLine("Convert Json Error：" + ex);
                throw;
            }
        }
    }
}
