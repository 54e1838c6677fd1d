/*
 * Reads and writes objects as XML files with XmlSerializer, and deletes matching nodes from an XML
 * file via XPath. The serializing methods build the serializer from the runtime type of the given
 * object, so that object must not be null. DeSerializeData and SerializeData turn any failure into
 * a plain Exception, while ParamDeSerializedXmlFromFile reports failure as false.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Nova.SampleFrameWork.Utilities
{
    public class XmlUtils
    {
        /// <summary>
        /// Every DeleteXmlAttributeByXPathValue call overwrites this field, and it keeps the last
        /// document loaded.
        /// </summary>
        public static XmlDocument xmldoc;

        /// <summary>
        /// 把xml中序列话数据读进对象中
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="param">对象实例</param>
        /// <returns>true表示成功，false表示失败</returns>
        public static bool DeSerializeData<T>(string path, ref T param)
        {
            try
            {
                // A null param makes GetType throw, which surfaces as the wrapped exception below.
                // Because failures throw, this method never returns false.
                Type paramType = param.GetType();
                XmlSerializer serializer = new XmlSerializer(paramType);
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    param = (T)serializer.Deserialize(fs);
                }

            }
            catch (Exception e)
            {
                // Only the message survives; the original exception type and stack trace are
                // dropped.
                throw new Exception("反序列化失败:" + e.Message);
            }

            return true;
        }

        /// <summary>
        /// 序列化数据到XML文件中
        /// </summary>
        /// <typeparam name="T">对象class type</typeparam>
        /// <param name="path">XML文件路径</param>
        /// <param name="param">对象数据实例</param>
        /// <returns>true表示成功，false表示失败</returns>
        public static bool SerializeData<T>(string path, T param)
        {
            try
            {
                // Missing folders are created first. FileMode.Create then replaces any existing
                // file.
                DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(path));
                if (!info.Exists)
                {
                    info.Create();
                }

                Type paramType = param.GetType();
                XmlSerializer serializer = new XmlSerializer(paramType);
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, param); //对象的序列化
                }
            }
            catch (Exception e)
            {
                throw new Exception("序列化失败:" + e.Message);
            }

            return true;
        }

        /// <summary>
        /// 反序列化XML文件中数据，不抛出异常
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool ParamDeSerializedXmlFromFile<T>(string filePath, ref T param)
        {
            try
            {
                Type paramType = param.GetType();
                XmlSerializer serializer = new XmlSerializer(paramType);
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    param = (T)serializer.Deserialize(fs);
                }

                return true;
            }
            catch (Exception)
            {
                
                // param keeps its previous value when reading fails.
                return false;
            }
        }

        /// <summary>
        /// 根据xml文件名，xpath和某属性名称，属性值删除这个属性
        /// </summary>
        /// <param name="xmlFileName"></param>
        /// <param name="xpath"></param>
        /// <param name="xmlAttributeName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool DeleteXmlAttributeByXPathValue(string xmlFileName, string xpath, string xmlAttributeName, string value)
        {
            bool retVal = false;
            bool findVal = false;

            xmldoc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.Load(xmlFileName);

                XmlNodeList xmlNodeList = xmldoc.SelectNodes(xpath);
                // Removes the first xpath match that has a child element whose name and inner text
                // equal the given values, ignoring case. For example, with xpath //Item, name "id"
                // and value "5", an Item holding <Id>5</Id> is removed whole.
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    var xmlNode = xmlNodeList.Item(i);
                    if (xmlNode != null)
                    {
                        // Only element children are compared; text or comment children are skipped.
                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            if (node is XmlElement && node.Name.ToLower() == xmlAttributeName.ToLower() &&
                                node.InnerText.ToLower() == value.ToLower())
                            {
                                findVal = true;
                                break;
                            }
                        }

                        if (findVal)
                        {
                            xmlNode.ParentNode.RemoveChild(xmlNode);
                            break;
                        }
                    }
                }
                // The file is saved and true is returned even when no node matched.
                xmldoc.Save(xmlFileName);
                retVal = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }
    }
}
