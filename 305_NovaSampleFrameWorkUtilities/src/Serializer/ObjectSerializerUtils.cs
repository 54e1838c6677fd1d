/*
 * Converts objects to and from XML with XmlSerializer, and to and from binary with
 * BinaryFormatter, targeting files, byte arrays and strings. The file-based binary overloads wrap
 * the in-memory Serialize(object) and Deserialize(byte[]). The key and iv overloads also pass the
 * bytes through EncryptUtils.EncryptBytes before writing and EncryptUtils.DecryptBytes after
 * reading. Failures are handled differently: XmlDeserialize returns default for a missing file,
 * SerializeBinary and SerializeXml return an empty string on any exception, and the other methods
 * let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Nova.SampleFrameWork.Utilities.Serializer
{
    /// <summary>
    ///     对象序列化工具类
    /// </summary>
    public class ObjectSerializerUtils
    {
        //https://msdn.microsoft.com/zh-cn/library/62y6chsb(v=vs.120).aspx

        /// <summary>
        ///     将对象 obj 实例序列化为 XML 文档，并在磁盘上将它存储到文件中。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">对象实例</param>
        /// <param name="filename">XML 文档文件名</param>
        public static void XmlSerialize<T>(T obj, string filename)
        {
            // FromTypes returns one serializer per type passed, so the first entry is the
            // serializer for T.
            var serializer = XmlSerializer.FromTypes(new[] { typeof(T) }).FirstOrDefault();
            // StreamWriter creates the file, or overwrites it if it already exists.
            TextWriter writer = new StreamWriter(filename);
            if (serializer == null)
                return;
            serializer.Serialize(writer, obj);
            // Closing flushes the writer's buffer; without this, buffered text might not reach the
            // file.
            writer.Close();
        }

        /// <summary>
        ///     反序列化 XML 文档，将对象从磁盘中读取到内存中。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="filename">XML 文档文件名</param>
        /// <returns>返回对象实例</returns>
        public static T XmlDeserialize<T>(string filename)
        {
            // A missing file gives default(T), which is null for reference types, instead of an
            // exception.
            if (!File.Exists(filename)) return default(T);
            // FileShare.Read lets other readers keep the file open while it is being read here.
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var reader = XmlReader.Create(stream);
                var serializer = XmlSerializer.FromTypes(new[] { typeof(T) }).FirstOrDefault();
                if (serializer == null)
                    return default(T);
                var obj = (T)serializer.Deserialize(reader);
                stream.Close();
                return obj;
            }
        }

        /// <summary>
        ///     将 List 序列化为 XML 文档，并在磁盘上将它存储到文件中。
        /// </summary>
        /// <typeparam name="T">List 元素类型</typeparam>
        /// <param name="list">List 实例</param>
        /// <param name="filename">XML 文档文件名</param>
        public static void XmlSerializeList<T>(List<T> list, string filename)
        {
            var xmlDoc = new XmlDocument();
            using (var textWriter = new StringWriter())
            {
                //序列化数据集
                var xml = new XmlSerializer(list.GetType());
                xml.Serialize(textWriter, list);
                // The serialized text is parsed into an XmlDocument, and that document is what
                // writes the file.
                xmlDoc.LoadXml(textWriter.ToString());
                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        ///     反序列化 XML 文档，将 XML 中的元素存储到内存中多 List 中。
        /// </summary>
        /// <typeparam name="T">List 元素类型</typeparam>
        /// <param name="fileName">XML 文档文件名</param>
        /// <returns>返回 List 实例</returns>
        public static List<T> XmlDeserializeList<T>(string fileName)
        {
            // This empty list only supplies the List<T> type for the serializer, and the
            // deserialized result replaces it.
            var tList = new List<T>();
            // XmlReader.Create throws if the file does not exist, so a missing file here fails
            // instead of giving a default value.
            using (var reader = XmlReader.Create(fileName))
            {
                //序列化数据集
                var xml = new XmlSerializer(tList.GetType());
                tList = (List<T>)xml.Deserialize(reader);

                return tList;
            }
        }

        /// <summary>
        ///     反序列化 XML 文本，将 XML 中存储的信息作为输入。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="xml">XML 文本</param>
        /// <returns>返回对象实例</returns>
        public static T XmlDeserializeObject<T>(string xml)
        {
            using (System.IO.StringReader sr = new System.IO.StringReader(xml))
            {
                XmlSerializer xmldes = new XmlSerializer(typeof(T));
                // The root element of the text must match what the serializer for T expects;
                // otherwise Deserialize throws InvalidOperationException.
                return (T)xmldes.Deserialize(sr);
            }
        }

        #region 二进序列化

        /// <summary>
        /// 序列化对象(二进制方式）
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static byte[] Serialize(object obj)
        {
            using (var mStream = new MemoryStream())
            {
                // BinaryFormatter serializes only types marked [Serializable] and throws
                // SerializationException for any other type.
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(mStream, obj);
                // ToArray copies the whole written buffer regardless of the current stream
                // position.
                return mStream.ToArray();
            }
        }

        /// <summary>
        /// 序列化对象(二进制方式）
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="fileName"></param>
        public static void Serialize(object obj, string fileName)
        {
            var bytes = Serialize(obj);
            File.WriteAllBytes(fileName, bytes);
        }

        /// <summary>
        /// 序列化对象(二进制方式）
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="fileName"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        public static void Serialize(object obj, string fileName, string key, string iv)
        {
            var bytes = Serialize(obj);
            // The encrypted bytes, not the raw serialized ones, are written, so a file written
            // here is read back with Deserialize(fileName, key, iv).
            bytes = EncryptUtils.EncryptBytes(bytes, key, iv);
            File.WriteAllBytes(fileName, bytes);
        }

        /// <summary>
        /// 反序列化对象(二进制方式）
        /// </summary>
        public static object Deserialize(byte[] bytes)
        {
            using (var mStream = new MemoryStream(bytes, 0, bytes.Length))
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The result is typed as object, so callers cast it to the type they expect.
                return formatter.Deserialize(mStream);
            }
        }

        /// <summary>
        /// 反序列化对象(二进制方式）
        /// </summary>
        public static object Deserialize(string fileName)
        {
            var bytes = File.ReadAllBytes(fileName);
            var newObj = Deserialize(bytes);
            return newObj;
        }

        /// <summary>
        /// 反序列化对象(二进制方式）
        /// </summary>
        public static object Deserialize(string fileName, string key, string iv)
        {
            var bytes = File.ReadAllBytes(fileName);
            // Decryption comes before deserialization, which reverses the order used in
            // Serialize(obj, fileName, key, iv).
            bytes = EncryptUtils.DecryptBytes(bytes, key, iv);
            var newObj = Deserialize(bytes);
            return newObj;
        }

        #endregion

        #region 序列化，反序列化到对象(二进制序列化)

        /// <summary>
        ///     序列化 把一个object 对象转成 string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        public static string SerializeBinary<T>(T obj)
        {
            try
            {
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                var stream = new MemoryStream();
                formatter.Serialize(stream, obj);
                // Serialize leaves the position at the end of the stream, so it is rewound before
                // the bytes are read back out.
                stream.Position = 0;
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                stream.Flush();
                stream.Close();
                // Base64 turns the binary data into text; it must be decoded with
                // Convert.FromBase64String before it can be passed to Deserialize(byte[]).
                return System.Convert.ToBase64String(buffer);
            }
            catch (Exception)
            {
                // Every failure, such as a type that is not serializable, shows up to the caller
                // only as string.Empty.
                return string.Empty;
            }
        }

        #endregion

        #region XML序列化，反序列化到对象

        /// <summary>
        ///     序列化
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeXml<T>(T obj)
        {
            try
            {
                StringBuilder stringForm = new StringBuilder();
                //把对象序列化成xml
                XmlSerializer xmlSer = new XmlSerializer(typeof(T));
                using (TextWriter ms = new StringWriter(stringForm))
                {
                    xmlSer.Serialize(ms, obj);
                }
                // The writer is disposed before the builder is read. The XML declaration names
                // utf-16 because StringWriter reports UTF-16 as its encoding.
                return stringForm.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
