/*
 * Keeps a log of function-card power operations in an XML file. Each OneFuncCardOperInfo is
 * serialized with XmlSerializer, stripped of its declaration and its xsd/xsi namespace attributes,
 * indented, and appended as one CustomPowerOperList element under the first scale node. Loading
 * walks those elements by position and deserializes each one back. Both public methods reuse the
 * shared _scaleIndex array inside lock(this), so calls from different threads run one after
 * another.
 */
using System;
using System.Collections.Generic;
using Nova.Xml;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Nova.FuncCard.Files
{
    public class FCCustomPowerOperLogFiles : XmlFile
    {
        private static readonly string ROOT_NAME  = "CustomPowerOperInfo";
        private static readonly string FIRST_NAME = "CustomPowerOperList";

		/// <summary>
		/// Only element 0 is used. It is reset inside the lock before every base-class call because
		/// the array is shared between the methods.
		/// </summary>
		private int[] _scaleIndex = new int[2];

		public FCCustomPowerOperLogFiles(string szXmlPathName, XmlFileFlag XmlFlag, out bool bSuccess)
            : base(szXmlPathName, XmlFlag, ROOT_NAME, out bSuccess)
        {
			_nTotalScale = 2;
        }

        public bool AddOperLogInfoInfo(OneFuncCardOperInfo info)
        {
            lock (this)
            {
                _scaleIndex[0] = 0;
                string oneOperLogTimeXML = SerializeTimeInfo(info);
                string tabXMLStr = DoIndentation(oneOperLogTimeXML, 4);
                // Appends one element named CustomPowerOperList whose value is the whole indented
                // XML text of the record.
                return AddXmlScaleElement(0, _scaleIndex, 1, new String[] { FIRST_NAME }, new string[] { tabXMLStr });
            }
        }

        public bool LoadAllOperLogInfoInfo(out List<OneFuncCardOperInfo> infoList)
        {
            lock (this)
            {
                // The list is created before the loop, so if a later entry fails to read or parse,
                // the caller gets false together with the entries loaded up to that point.
                infoList = new List<OneFuncCardOperInfo>();

                _scaleIndex[0] = 0;
                int logCnt = GetXmlScaleChildCount(0, _scaleIndex);

                string oneTimeXMLInfo = null;
                OneFuncCardOperInfo tempInfo = null;
                for (int i = 0; i < logCnt; i++)
                {
                    if (!GetXmlScaleSpecElementByIndex(0, _scaleIndex, i, ref oneTimeXMLInfo))
                    {
                        return false;
                    }

                    tempInfo = new OneFuncCardOperInfo();
                    if (!DeSerializeTimeInfo(oneTimeXMLInfo, out tempInfo))
                    {
                        return false;
                    }

                    infoList.Add(tempInfo);
                }
            }

            return true;
        }
        
        private string SerializeTimeInfo(OneFuncCardOperInfo info)
        {
            Type t = info.GetType();

            XmlSerializer s = new XmlSerializer(t);
            TextWriter w = new StringWriter();
            s.Serialize(w, info);
            w.Flush();
            string retstr = w.ToString();
            w.Close();
            XmlDocument doc = new XmlDocument();
            // Keeps the line breaks that XmlSerializer writes, so OuterXml still contains the \r\n
            // sequences that DoIndentation indents.
            doc.PreserveWhitespace = true;
            doc.LoadXml(retstr);
            doc = Clean(doc);
            retstr = doc.OuterXml;

            // With whitespace preserved, removing the declaration leaves the line break that
            // followed it at the front, and these two characters are dropped here.
            if (retstr[0] == '\r' && retstr[1] == '\n')
            {
                retstr = retstr.Substring(2, retstr.Length - 2);
            }

            return retstr;
        }

        private bool DeSerializeTimeInfo(string xml, out OneFuncCardOperInfo info)
        {
            try
            {
                Type t = typeof(OneFuncCardOperInfo);
                XmlSerializer ser = new XmlSerializer(t);
                TextReader r = new StringReader(xml);
                info = (OneFuncCardOperInfo)ser.Deserialize(r);
                r.Close();

                return true;
            }
            catch
            {
                // Any deserialization error yields false and an empty default instance instead of
                // an exception.
                info = new OneFuncCardOperInfo();
                return false;
            }
        }

        private XmlDocument Clean(XmlDocument doc)
        {
            // The first child of the serializer output is the XML declaration, which is removed so
            // the text can sit inside another document.
            doc.RemoveChild(doc.FirstChild);

            XmlNode n = doc.FirstChild;
            // Skips leading whitespace nodes to reach the root element, whose xmlns:xsd and
            // xmlns:xsi attributes are removed next.
            foreach (XmlNode nd in doc.ChildNodes)
            {
                if (nd.NodeType == XmlNodeType.Element)
                {
                    n = nd;
                    break;
                }
            }

            if (n.Attributes != null)
            {
                XmlAttribute attr = null;
                attr = n.Attributes["xmlns:xsd"];
                if (attr != null)
                {
                    n.Attributes.Remove(attr);
                }
                attr = n.Attributes["xmlns:xsi"];
                if (attr != null)
                {
                    n.Attributes.Remove(attr);
                }
            }

            return doc;
        }

        /// <summary>
        /// XML文档格式化
        /// </summary>
        /// <param name="sorXml">原始日志</param>
        /// <param name="indentationLength">单行缩进长度</param>
        private string DoIndentation(string sorXml, int indentationLength)
        {
            //构建格式化字符串
            string tabStr="";
            for (int i = 0; i < indentationLength; i++)
            {
                tabStr = tabStr + " ";  //用len个空格来格式化
            }

            int startLoc = 0;
            string nextXmlDatatStr = sorXml;
            while (true)
            {
                int newLineLoc = nextXmlDatatStr.IndexOf("\r\n", startLoc);
                if (-1 == newLineLoc)
                {
                    break;
                }

                startLoc = newLineLoc + "\r\n".Length;

                //文件添加空格
                nextXmlDatatStr = nextXmlDatatStr.Insert(startLoc, tabStr);
                // The search resumes after the inserted spaces. With length 4,
                // "<a>\r\n<b/>\r\n</a>" becomes "<a>\r\n    <b/>\r\n    </a>", and a trailing \r\n
                // also gets four spaces after it.
                startLoc = startLoc + indentationLength;
            }

            return nextXmlDatatStr;
        }
	}

    #region [Public Class]
    /// <summary>
    /// A log record written by XmlSerializer: its public fields become child elements, and
    /// OperInfoList starts as an empty list rather than null.
    /// </summary>
    public class OneFuncCardOperInfo
    {
        public DateTime StartOperTime;
        public DayOfWeek weekDay;
        public FuncCardAddrInfo AddrInfo;
        public string FuncCardName;
        public List<OnePowerOperInfo> OperInfoList = new List<OnePowerOperInfo>();
    }
    #endregion
}
