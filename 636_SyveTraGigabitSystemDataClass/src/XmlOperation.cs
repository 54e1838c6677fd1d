using System.IO;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.DataClass
{
    /// <summary>
    /// 对象与XML文本的互相转换
    /// </summary>
    public static class XmlOperation<T>
    {
        /// <summary>
        /// 将对象序列化为XML文本（UTF-16声明）
        /// </summary>
        public static string Serializer(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 将XML文本反序列化为对象
        /// </summary>
        public static T DeSerializer(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
