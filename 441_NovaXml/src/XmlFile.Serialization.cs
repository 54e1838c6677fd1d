using System;
using System.IO;
using System.Xml.Serialization;

namespace Nova.Xml
{
    /// <summary>
    /// 以XmlSerializer整体读写对象的成员
    /// </summary>
    public partial class XmlFile
    {
        /// <summary>
        /// 从文件反序列化type类型的对象；文件不存在或内容不符时返回null
        /// </summary>
        protected static object DeserializeObjectFromXml(Type type, string fileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return serializer.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("DeSerialize xml Error：" + ex.ToString());
                return null;
            }
        }
    }
}
