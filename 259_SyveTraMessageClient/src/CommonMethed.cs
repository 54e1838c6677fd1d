/*
 * Static helpers that turn strings received as messages back into objects. IsXml looks for an XML
 * declaration at the start of a string. DesrializeBinary decodes Base64 text and runs
 * BinaryFormatter on the bytes. DeserializeXml reads text with XmlSerializer, using reader
 * settings that forbid DTDs. Neither deserializer throws: each catches every exception, writes its
 * message to Debug output, and reports failure as a false return or as default(T).
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;


namespace SyveTra.Message.Client
{
    /// <summary>
    /// 公平方法类
    /// </summary>
    public static class CommonMethed
    {
        
        /// <summary>
        /// 判断是否是一个Xml格式的字符串
        /// </summary>
        /// <param name="buffer">输入的字符串</param>
        /// <returns></returns>
        public static bool IsXml(string buffer)
        {
            // The check is exact and case-sensitive at position zero, so "  <?xml" with leading
            // spaces, "<?XML", or well-formed XML without a declaration all return false.
            if (string.IsNullOrWhiteSpace(buffer) || !buffer.StartsWith("<?xml"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 二进制串行化算法
        /// </summary>
        /// <returns></returns>
        public static bool DesrializeBinary<T>(ref T obj,string str) 
        {            
            try
            {
                // Resetting obj first means a failed decode or cast leaves the caller's variable
                // at default(T), not at its old value.
                obj = default(T);
                IFormatter formatter = new BinaryFormatter();
                // Convert.FromBase64String throws FormatException on malformed text, and the catch
                // below turns that into a false return.
                byte[] buffer = Convert.FromBase64String(str);
                MemoryStream stream = new MemoryStream(buffer);
                // The cast throws InvalidCastException when the stream holds a different type, and
                // that also ends in false.
                obj = (T)formatter.Deserialize(stream);
                stream.Flush();
                stream.Close();
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("反序列化失败,原因:" + ex.Message);
                return false;
            }
        }

        public static T DeserializeXml<T>(string str)
        {
            try
            {
                T obj = default(T);

                StringBuilder builder = new StringBuilder();
                builder.Append(str);

                XmlSerializer serializer = new XmlSerializer(typeof(T));
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DtdProcessing.Prohibit, any input that contains a DOCTYPE throws, falls to
                // the catch and yields default(T).
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (System.IO.TextReader reader = new System.IO.StringReader(builder.ToString()))
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    obj = (T)serializer.Deserialize(xmlReader);
                }

                return obj;             
            }
            catch (Exception e)
            {
                Debug.WriteLine("反序列化失败,原因:" + e.Message);
                // For reference types default(T) is null, so a null result is how callers see that
                // parsing failed.
                T obj_error = default(T);
                return obj_error;
            }
        }
    }
}
