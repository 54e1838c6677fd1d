/*
 * Stores power-operation log entries in an XML file through the XmlFile base. Each
 * OneFuncCardOperInfo is serialized with XmlSerializer. The XML declaration and the xsd/xsi
 * namespace attributes are then removed, every continuation line is indented four spaces, and the
 * text is added under the CustomPowerOperInfo root as one value named CustomPowerOperList. Loading
 * reads each child at the same level-0 position back as a string and deserializes it into a list.
 * Both directions set _scaleIndex[0] to 0 before calling the base, so the shared position array
 * points at the first top-level scale.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using Nova.Xml;

namespace Nova.FuncCard.Files
{
    public class FCCustomPowerOperLogFiles : XmlFile
    {
        private static readonly string ROOT_NAME = "CustomPowerOperInfo";
        private static readonly string FIRST_NAME = "CustomPowerOperList";

        public FCCustomPowerOperLogFiles(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, ROOT_NAME, out bSuccess)
        {
            // _nTotalScale is a base-class field; the value 2 matches the length of _scaleIndex
            // below.
            _nTotalScale = 2;
        }

        /// <summary>
        /// Position array passed to every base call; this class only ever writes slot 0, and always
        /// writes 0.
        /// </summary>
        private int[] _scaleIndex = new int[2];
        private readonly object lockAddOperLogInfoInfo = new object();
        private readonly object lockLoadAllOperLogInfoInfo = new object();

        public bool AddOperLogInfoInfo(OneFuncCardOperInfo info)
        {
            lock (lockAddOperLogInfoInfo)
            {

                _scaleIndex[0] = 0;
                string szInfo = SerializeTimeInfo(info);
                // Four spaces go after every CR LF, so nested lines sit under the element while
                // the first line gets none.
                string szIndention=DoIndentation(szInfo, 4);
                // Level 0 with a single name/value pair; the base call's result is returned
                // unchanged.
                return AddXmlScaleElement(0, _scaleIndex, 1, new string[] { FIRST_NAME },new string[] { szIndention });
            }
        }

        public bool LoadAllOperLogInfoInfo(out List<OneFuncCardOperInfo> infoList)
        {
            lock (lockLoadAllOperLogInfoInfo)
            {
                // The list exists before any read, so on failure the caller gets the entries
                // parsed before the bad one; with zero children it stays empty and the method
                // returns true.
                infoList = new List<OneFuncCardOperInfo>();
                _scaleIndex[0] = 0;
                int nScaleChildCount = GetXmlScaleChildCount(0, _scaleIndex);
                OneFuncCardOperInfo timeInfo = null;
                for (int i = 0; i < nScaleChildCount; i++)
		        {
                    string szInfo = "";
                    if (false == GetXmlScaleSpecElementByIndex(0, _scaleIndex, i, ref szInfo))
			        {
                        return false;
			        }
                    timeInfo = new OneFuncCardOperInfo();
                    // One child whose text does not deserialize stops the whole load with false.
                    if (false == DeSerializeTimeInfo(szInfo, out timeInfo))
                    {
                        return false;
                    }
                    infoList.Add(timeInfo);   
                }                
            }
            return true;            
        }

        /// <summary>
        /// 序列化操作数据信息
        /// </summary>
        private string SerializeTimeInfo(OneFuncCardOperInfo info)
        {
            // A null info throws NullReferenceException here, before anything is written.
            Type type = info.GetType();
            XmlSerializer xs = new XmlSerializer(type);
            TextWriter textWriter = new StringWriter();

            xs.Serialize(textWriter, info);
            textWriter.Flush();
            string szInfo = textWriter.ToString();
            textWriter.Close();

            XmlDocument xmlDoc = new XmlDocument();
            // Whitespace is kept so the indentation written by XmlSerializer survives the reload;
            // the break between the declaration and the root also stays as a node.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.LoadXml(szInfo);
            xmlDoc = Clean(xmlDoc);
            szInfo = xmlDoc.OuterXml;

            //格式化：去掉回车换行，找到[回车换行]判定格式化
            if (szInfo[0] == '\r' && szInfo[1] == '\n')
            {
                // When the text begins with CR LF, such as the preserved break left after Clean
                // drops the declaration, those two characters are cut so the text starts at the
                // root's '<'.
                szInfo = szInfo.Substring(2, szInfo.Length - 2);
            }
            return szInfo;
        }
        /// <summary>
        /// 反序列化操作数据信息
        /// </summary>
        private bool DeSerializeTimeInfo(string xml, out OneFuncCardOperInfo info)
        {
            try
            {
                // The type is fixed, so the stored XML must have a OneFuncCardOperInfo root
                // element to load.
                Type type = typeof(OneFuncCardOperInfo);
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                TextReader textReader = new StringReader(xml);
                info = (OneFuncCardOperInfo)xmlSerializer.Deserialize(textReader);
                textReader.Close();
                return true;
            }
            catch
            {
                // Any exception, such as malformed XML or a root of another name, gives false plus
                // an empty instance so the out parameter is still assigned.
                info = new OneFuncCardOperInfo();
                return false;
            }
        }

        /// <summary>
        /// 清除全局引用
        /// </summary>
        private XmlDocument Clean(XmlDocument doc)
        {
            // The first child of a document built from XmlSerializer output is its XML
            // declaration; removing it keeps the declaration out of each stored entry.
            doc.RemoveChild(doc.FirstChild);

            XmlNode Node = doc.FirstChild;
            // The first element wins, skipping whitespace nodes kept by PreserveWhitespace; if
            // there is none, Node stays on the first child.
            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    Node = node;
                    break;
                }
            }

            // Only the root's xmlns:xsd and xmlns:xsi attributes are removed, so they do not
            // repeat in every entry; a node with no attribute collection is skipped.
            if (Node.Attributes != null)
            {
                XmlAttribute attribute = null;
                attribute = Node.Attributes["xmlns:xsd"];
                if (attribute != null)
                {
                    Node.Attributes.Remove(attribute);
                }
                attribute = Node.Attributes["xmlns:xsi"];
                if (attribute != null)
                {
                    Node.Attributes.Remove(attribute);
                }
            }
            return doc;
        }

        /// <summary>
        /// 为XML文档中指定的子节点添加空格进行缩进
        /// </summary>
        /// <param name="sorXml">需要进行操作的XML字符串</param>
        /// <param name="indentationLength">缩进长度</param>
        /// <returns>返回更改后的XML字符串</returns>
        private string DoIndentation(string sorXml, int indentationLength)
        {
            string blank = "";
            for (int i = 0; i < indentationLength; i++)
            {
                blank += " ";
            }
            int startIndex = 0;
            string retXml = sorXml;
            while (true)
            {
                int index = retXml.IndexOf("\r\n", startIndex);
                if (index == -1)
                    break;
                // startIndex steps past the CR LF and then past the inserted spaces, so each break
                // is found only once; with 4, "a\r\nb" becomes "a\r\n    b".
                startIndex = index + "\r\n".Length;
                retXml = retXml.Insert(startIndex, blank);
                startIndex += indentationLength;
            }
            return retXml;
        }
    }

    /// <summary>
    /// XmlSerializer writes the public fields as child elements; OperInfoList starts as an empty
    /// list, so a new instance never holds null there.
    /// </summary>
    public class OneFuncCardOperInfo
    {
        public DateTime StartOperTime;
        public DayOfWeek weekDay;
        public FuncCardAddrInfo AddrInfo;
        public string FuncCardName;
        public List<OnePowerOperInfo> OperInfoList = new List<OnePowerOperInfo>();
    }
}
