/*
 * XML file helpers. XmlSerializer reads a file into a caller's variable, or writes an object to a
 * file. Another method removes an element chosen by XPath and a child value. The two DeSerialize
 * methods differ only in failure handling: one throws a new Exception carrying the message, the
 * other returns false.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Common.Log;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Xml内容解析类
    /// </summary>
    public class XmlUtils
    {
        /// <summary>
        /// Shared static field, replaced on every DeleteXmlAttributeByXPathValue call. After a call
        /// it holds the last document loaded.
        /// </summary>
        public static XmlDocument xmldoc = null;
        // 反序列化数据，从配置文件中获取    
        public static bool DeSerializeData<T>(string path, ref T param)
        {
            try
            {
                // The serializer is built from the runtime type of param, so derived types are
                // handled. A null param fails here and surfaces as the wrapped Exception.
                Type type = param.GetType();
                //创建用于序列化的 XmlSerializer 对象 
                XmlSerializer Xml = new XmlSerializer(type);
                //找到文件的完整文件名（包括路径）
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The deserialized object replaces the caller's variable through ref. On
                    // failure the variable keeps its earlier value.
                    param = (T)Xml.Deserialize(fs);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("XmlUtils.DeSerializeData", e);
                // The new Exception keeps only the message text. The full original exception, with
                // its stack trace, is only in the log.
                throw new Exception("反序列化失败:" + e.Message);
            }
            return true;
        }

        //序列化数据，从配置文件中获取
        public static bool SerializeData<T>(string path, T param)
        {
            try
            {
                // Missing folders on the target path are created first, so a new nested path works
                // on the first save.
                DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(path));
                if (!dir.Exists)
                {
                    dir.Create();
                }
                // The serializer again uses the runtime type of param.
                Type type = param.GetType();
                //创建用于序列化的 XmlSerializer 对象 
                XmlSerializer XmlSer = new XmlSerializer(type);
                //找到文件的完整文件名（包括路径）
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    //序列化对象
                    XmlSer.Serialize(fs, param);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("XmlUtils.SerializeData", e);
                throw new Exception("序列化失败:" + e.Message);
            }
            // Returns true or throws. False is never returned.
            return true;
        }
          /// <summary>
        /// 从XML文件中加载参数列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool ParamDeSerializedXmlFromFile<T>(string filePath, ref T param)
        {
            // The read works like DeSerializeData, but any failure is logged and reported as
            // false. param is left unchanged.
            try
            {
                Type type = param.GetType();
                XmlSerializer s = new XmlSerializer(type);
                //找到文件的完整文件名（包括路径）
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    //反序列化对象
                    param = (T)s.Deserialize(fs);
                };
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("XmlUtils.ParamDeSerializedXmlFromFile", e);
                return false;
            }
        }

        /// <summary>
        /// 根据节点值删除XML相应的内容
        /// </summary>
        /// <param name="xmlFileName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool DeleteXmlAttributeByXPathValue(string xmlFileName,string xpath, string xmlAttributeName, string value)
        {
            bool isSuccess = false;
            bool isDelete = false;
            xmldoc = new XmlDocument();
            // With no XmlResolver, external resources referenced by the file, such as a DTD, are
            // not fetched while loading.
            xmldoc.XmlResolver = null;
            try
            {
                //读取数据
                xmldoc.Load(xmlFileName);
                //得到根元素 
                XmlNodeList nodes = xmldoc.SelectNodes(xpath);
                // A matched node is removed when one of its element children has the given name
                // and inner text, compared case-insensitively. With xpath //Item, name id and
                // value A7, the first Item holding <ID>a7</ID> is removed.
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode l1node = nodes.Item(i);
                    if (l1node != null)
                    {
                        // Only element children are compared; text or comment children are skipped.
                        foreach (XmlNode n in l1node.ChildNodes)
                        {
                            if (n is XmlElement && n.Name.ToLower() == xmlAttributeName.ToLower() && n.InnerText.ToLower() == value.ToLower())
                            {
                                isDelete = true;
                                break;
                            }
                        }
                        if (isDelete)
                        {
                            // The node is detached from its parent, and the outer loop stops, so
                            // at most one node is removed per call.
                            l1node.ParentNode.RemoveChild(l1node);
                            break;
                        }
                    }

                }
                // The file is saved even when nothing matched, so it is rewritten either way.
                xmldoc.Save(xmlFileName);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("XmlUtils.DeleteXmlAttributeByXPathValue", ex);
                // The original exception is rethrown, so the method returns true or throws.
                throw;
            }
            return isSuccess;
        }
    }
}
