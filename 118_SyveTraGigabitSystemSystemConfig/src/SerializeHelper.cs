/*
 * Converts an object graph to Base64 text with BinaryFormatter and back again. DeepClone chains
 * the two methods, so a clone works only for types the formatter can serialize.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class SerializeHelper
    {

        /// <summary>
        /// 把对象转换成字符串
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static String Serializable(Object target)
        {
            using (MemoryStream memstream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The whole reachable object graph is written. Any type in it that is not marked
                // [Serializable] raises a SerializationException.
                formatter.Serialize(memstream, target);

                return Convert.ToBase64String(memstream.ToArray());
            }
        }

        /// <summary>
        /// 把字符串转换成对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T Derializable<T>(String target)
        {
            // Input that is not valid Base64 throws a FormatException here.
            byte[] byteArray = Convert.FromBase64String(target);

            using (MemoryStream memstream = new MemoryStream(byteArray))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The cast throws InvalidCastException if the stored object is not a T.
                return (T)formatter.Deserialize(memstream);
            }
        }

        /// <summary>
        /// 深克隆
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static T DeepClone<T>(T t)
        {
            // The round trip produces new instances for the entire graph, while shared references
            // inside the graph stay shared in the copy.
            return Derializable<T>(Serializable(t));
        }
    }
}
