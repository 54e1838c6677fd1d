/*
 * Stores OneFuncCardOperInfo records in an XML file and reads them back as a list. Adding a record
 * XML-serializes it and strips the declaration and the xsd/xsi namespace attributes. It then
 * indents the record's continuation lines by four spaces and adds it under the CustomPowerOperList
 * element. Loading counts the root's children, fetches each one in order and deserializes it. Both
 * public methods lock the instance and reset the shared _scaleIndex to the root before calling the
 * base-class helpers.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using SyveTra;
using Nova.Xml;

namespace Nova.FuncCard.Files
{
	/// <summary>
	/// 自定义上电操作日志文件.
	/// </summary>
	public class FCCustomPowerOperLogFiles : XmlFile
	{
		/// <summary>
		/// Runs before the first instance is created, so the element names are set before any add
		/// or load.
		/// </summary>
		static FCCustomPowerOperLogFiles()
		{
			ROOT_NAME = "CustomPowerOperInfo";
			FIRST_NAME = "CustomPowerOperList";
		}

		public bool AddOperLogInfoInfo(OneFuncCardOperInfo info)
		{
			lock (this)
			{
				_scaleIndex[0] = 0;
				string serLog = SerializeTimeInfo(info);
				// Four spaces line up the record's inner lines with the depth it is inserted at.
				string indentedUTCTimeErrInfo = DoIndentation(serLog, 4);
				return AddXmlScaleElement(0, _scaleIndex, 1,
								  new string[1] { FIRST_NAME },
								  new string[1] { indentedUTCTimeErrInfo });
			}
		}

		/// <summary>
		/// Returns false at the first entry that cannot be fetched or deserialized, leaving
		/// infoList holding only the entries read before it; an empty file gives an empty list and
		/// true.
		/// </summary>
		public bool LoadAllOperLogInfoInfo(out System.Collections.Generic.List<OneFuncCardOperInfo> infoList)
		{
			lock (this)
			{
				infoList = new System.Collections.Generic.List<OneFuncCardOperInfo>();
				string operLogXmlStr;
				this._scaleIndex[0] = 0;
				int totalItems = this.GetXmlScaleChildCount(0, this._scaleIndex);
				OneFuncCardOperInfo operLogInfo = null;
				//遍历文件的所有根节点
				for (int operLogInfoIndex = 0; operLogInfoIndex < totalItems; operLogInfoIndex++)
				{
					if (!this.GetXmlScaleSpecElementByIndex(0, this._scaleIndex, operLogInfoIndex, out operLogXmlStr))
					{
						return false;
					}
					operLogInfo = new OneFuncCardOperInfo();
					if (!DeSerializeTimeInfo(operLogXmlStr, out operLogInfo))
					{
						return false;
					}
					infoList.Add(operLogInfo);
				}
				return true;
			}
		}

        private string SerializeTimeInfo(OneFuncCardOperInfo info)
		{
			Type type = info.GetType();
			XmlSerializer serializer = new XmlSerializer(type);
			TextWriter writer = new StringWriter();
			serializer.Serialize(writer, info);
			writer.Flush();
			string content = writer.ToString();
			writer.Close();
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(content);
			doc = Clean(doc);
			content = doc.OuterXml;
			// Whitespace is preserved, so removing the declaration leaves the line break that
			// followed it at the front of OuterXml; that leading CRLF is cut here.
			if (content[0] == '\r' && content[1] == '\n')
			{
				content = content.Substring(2, content.Length - 2);
			}
			return content;
		}

        private bool DeSerializeTimeInfo(string xml, out OneFuncCardOperInfo info)
		{
			try
			{
				Type type = typeof(OneFuncCardOperInfo);
				XmlSerializer serializer = new XmlSerializer(type);
				TextReader reader = new StringReader(xml);
				info = (OneFuncCardOperInfo)(serializer.Deserialize(reader));
				reader.Close();
			}
			catch
			{
				// An out parameter must be assigned even on failure, so a blank instance is
				// returned with false.
				info = new OneFuncCardOperInfo();
				return false;
			}
			return true;
		}

		private XmlDocument Clean(XmlDocument doc)
		{
			// The serializer's output starts with the XML declaration, which is dropped here.
			doc.RemoveChild(doc.FirstChild);
			XmlNode last = doc.FirstChild;
			// The first element is the record's root, which carries the xsd/xsi namespace
			// declarations.
			foreach (XmlNode child in doc.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Element)
				{
					last = child;
					break;
				}
			}
			if (last.Attributes != null)
			{
				XmlAttribute tmp = null;
				tmp = last.Attributes["xmlns:xsd"];
				if (tmp != null)
				{
					last.Attributes.Remove(tmp);
				}
				tmp = last.Attributes["xmlns:xsi"];
				if (tmp != null)
				{
					last.Attributes.Remove(tmp);
				}
			}
			return doc;
		}

		private string DoIndentation(string sorXml, int indentationLength)
		{
			string strIndentation = "";
			for (int i = 0; i < indentationLength; i++)
			{
				strIndentation += " ";
			}
			int index = 0;
			string directXml = sorXml;
			while (true)
			{
				// Only CRLF breaks count, so the first line gets no indent. For example,
				// "<a>\r\n<b/>\r\n</a>" with 4 becomes "<a>\r\n    <b/>\r\n    </a>".
				int pos = directXml.IndexOf("\r\n", index);
				if (pos == -1)
				{
					break;
				}
				index = pos + "\r\n".Length;
				directXml = directXml.Insert(index, strIndentation);
				// Moves past the inserted spaces so the next search starts after them.
				index += indentationLength;
			}
			return directXml;
		}
	}
}
