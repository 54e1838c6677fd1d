/*
 * XML utilities in two groups. The first turns an object into XML and back with XmlSerializer, to
 * a file or a byte array, using the runtime type of the object passed in. The second edits
 * documents through XmlDocument and XPath: each call loads the file or string, finds nodes and
 * changes them, and the file-based edits then save the whole document back. Loading sets the
 * resolver to null first, so external resources the XML refers to are not fetched. Errors are
 * logged through LogHelper and then rethrown, rewrapped with only the message, or turned into a
 * null or false result, depending on the method.
 */
using Common.Log;
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Nova.SampleFrameWork.Utilities.Helper
{
	/// <summary>
	/// A static class, so AppentNode and SaveXML can be called as extension methods on XmlDocument.
	/// </summary>
	public static class XmlHelper
	{
		/// <summary>
		/// Most DOM methods replace this with the document they load or create, so it holds the
		/// result of the latest call, and concurrent callers overwrite each other's value.
		/// </summary>
		public static XmlDocument xmldoc;
		/// <summary>
		/// Scratch node shared by the methods that look up a single node.
		/// </summary>
		private static XmlNode xmlnode;
		/// <summary>
		/// Scratch element: the new element in InsertNode and AppentNode, and the current child in
		/// UpdateNodes.
		/// </summary>
		private static XmlElement xmlelem;

		/// <summary>
		/// 反序列化(读取XML文件)
		/// </summary>
		/// <param name="path">路径</param>
		/// <param name="param">Data对象</param>
		/// <returns></returns>
		public static bool DeSerializeData<T>(string path, ref T param)
		{
			try
			{
				// param must be a non-null instance: its runtime type picks the serializer, and
				// the result replaces it through ref. A null param or an unreadable file ends in a
				// new Exception carrying only the original message, so the method returns true or
				// throws.
				Type t = param.GetType();
				var xmlDes = new XmlSerializer(t);
				using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					param = (T)xmlDes.Deserialize(fs);
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.DeSerializeData", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception("反序列化失败:" + exp.Message);
			}
			return true;
		}

		/// <summary>
		/// Same as the file overload, but reads the XML from bytes such as those made by the
		/// byte-array SerializeData.
		/// </summary>
		public static bool DeSerializeData<T>(byte[] bytes, ref T param)
		{
			try
			{
				Type t = param.GetType();
				var xmlDes = new XmlSerializer(t);
				using (var fs = new MemoryStream(bytes))
				{
					param = (T)xmlDes.Deserialize(fs);
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.DeSerializeData", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception("反序列化失败:" + exp.Message);
			}
			return true;
		}
		/// <summary>
		/// 序列化(写入XML文件)
		/// </summary>
		/// <param name="path">路径</param>
		/// <param name="param">Data对象</param>
		/// <returns></returns>
		public static bool SerializeData<T>(string path, T param)
		{
			try
			{
				// Creates the target folder if needed, then FileMode.Create overwrites any
				// existing file. Like the readers, it returns true or throws a rewrapped
				// exception.
				DirectoryInfo directory = new DirectoryInfo(Path.GetDirectoryName(path));
				if (!directory.Exists)
				{
					directory.Create();
				}
				Type t = param.GetType();
				var xmlSer = new XmlSerializer(t);
				using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					xmlSer.Serialize(fs, param);
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.SerializeData", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception("序列化失败:" + exp.Message);
			}
			return true;
		}


		/// <summary>
		/// Writes the XML for param's runtime type into a new array and assigns that array to
		/// bytes. A null param throws and is rewrapped.
		/// </summary>
		public static bool SerializeData<T>(ref byte[] bytes, T param)
		{
			try
			{
				Type t = param.GetType();
				var xmlSer = new XmlSerializer(t);
				using (var stream = new MemoryStream())
				{
					xmlSer.Serialize(stream, param);
					bytes = stream.ToArray();
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.SerializeData", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception("序列化失败:" + exp.Message);
			}
			return true;
		}

		/// <summary>
		/// 创建xml文档
		/// </summary>
		/// <param name="FileName">文件路径</param>
		/// <param name="RootName">根节点名称</param>
		/// <param name="Encode">编码</param>
		/// <returns></returns>
		public static XmlDocument CreateXmlDocument(String FileName, String RootName, String Encode = "utf-8")
		{
			try
			{
				// Builds a declaration and an empty root, then saves them, replacing any existing
				// file. With RootName "Config", the file holds the declaration followed by an
				// empty Config element. The returned document is also stored in xmldoc.
				xmldoc = new XmlDocument();
				XmlDeclaration xmldecl;
				xmldecl = xmldoc.CreateXmlDeclaration("1.0", Encode, null);
				xmldoc.AppendChild(xmldecl);
				xmlelem = xmldoc.CreateElement("", RootName, "");
				xmldoc.AppendChild(xmlelem);
				xmldoc.Save(FileName);
				return xmldoc;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.CreateXmlDocument", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception(exp.Message);
			}
		}

		/// <summary>
		/// 插入节点
		/// </summary>
		/// <param name="XmlFile">Xml文件</param>
		/// <param name="NewNodeName">新节点名称</param>
		/// <param name="HasAttributes">是否有属性</param>
		/// <param name="fatherNode"></param>
		/// <param name="htAtt">属性HashTable对象</param>
		/// <param name="htSubNode">子结点HashTable对象</param>
		public static bool InsertNode(String XmlFile, String NewNodeName, Boolean HasAttributes, String fatherNode, Hashtable htAtt, Hashtable htSubNode)
		{
			try
			{
				xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.Load(XmlFile);
				// Finds every node matching fatherNode, but the new element is appended only to
				// the last match. With no match the append fails, and a new Exception with the
				// original message is thrown.
				XmlNodeList nodeList = xmldoc.SelectNodes(fatherNode);
				xmlelem = xmldoc.CreateElement(NewNodeName);
				// Attributes from htAtt are set only when HasAttributes is true and htAtt is
				// non-null. Children from htSubNode are added in both branches, each key becoming
				// an element name and its value the text. Hashtable order is unspecified, so the
				// order of attributes and children is not fixed. For example, htSubNode {Name:
				// "A"} adds a Name element holding A.
				if (htAtt != null && HasAttributes)
				{   //设置一个节点的属性和值     
					SetAttributes(xmlelem, htAtt);
					//设置这个节点的子节点，也是一对多的形式     
					SetNodes(xmlelem.Name, xmldoc, xmlelem, htSubNode);
				}
				else
				{
					SetNodes(xmlelem.Name, xmldoc, xmlelem, htSubNode);
				}
				nodeList.Item(nodeList.Count - 1).AppendChild(xmlelem);
				// Saving rewrites the whole file from the in-memory document.
				xmldoc.Save(XmlFile);
				return true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.InsertNode", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception(exp.Message);
			}
		}

		/// <summary>
		/// 插入节点
		/// </summary>
		/// <param name="xmlDocument">xmlDocument对象</param>
		/// <param name="NewNodeName">新节点名称</param>
		/// <param name="HasAttributes">是否有属性</param>
		/// <param name="fatherNode"></param>
		/// <param name="htAtt">属性HashTable对象</param>
		/// <param name="htSubNode">子结点HashTable对象</param>
		public static XmlDocument AppentNode(this XmlDocument xmlDocument, String NewNodeName, Boolean HasAttributes, String fatherNode, Hashtable htAtt, Hashtable htSubNode)
		{
			try
			{
				// Works on the caller's document in memory and does not save. The same document is
				// returned so calls can chain, and it must be saved separately, for example with
				// SaveXML.
				xmldoc = xmlDocument;
				XmlNodeList nodeList = xmldoc.SelectNodes(fatherNode);
				xmlelem = xmldoc.CreateElement(NewNodeName);
				if (htAtt != null && HasAttributes)
				{   //设置一个节点的属性和值     
					SetAttributes(xmlelem, htAtt);
					//设置这个节点的子节点，也是一对多的形式     
					SetNodes(xmlelem.Name, xmldoc, xmlelem, htSubNode);
				}
				else
				{
					SetNodes(xmlelem.Name, xmldoc, xmlelem, htSubNode);
				}
				nodeList.Item(nodeList.Count - 1).AppendChild(xmlelem);
				return xmldoc;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.AppentNode", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception(exp.Message);
			}
		}
		/// <summary>
		/// 更新节点
		/// </summary>
		/// <param name="XmlFile">Xml文件</param>
		/// <param name="fatherNode">父节点</param>
		/// <param name="htAtt">属性</param>
		/// <param name="htSubNode">子节点</param>
		/// <returns></returns>
		public static bool UpdateNode(String XmlFile, String fatherNode, Hashtable htAtt, Hashtable htSubNode)
		{
			try
			{
				xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.Load(XmlFile);
				// fatherNode must match a node. Each of its children must be an element; a text
				// or comment node among them makes the cast throw.
				XmlNodeList rootNodeList = xmldoc.SelectSingleNode(fatherNode).ChildNodes;
				// The file is saved even when no key matched anything.
				UpdateNodes(rootNodeList, htAtt, htSubNode);
				xmldoc.Save(XmlFile);
				return true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.UpdateNode", exp, ErrLevel.Error, PathEnum.Patch);
				throw new Exception(exp.Message);
			}
		}

		/// <summary>
		/// 删除节点及其内容
		/// </summary>
		/// <param name="XmlFile">XML文件路径</param>
		/// <param name="fatherNode">父节点路径</param>
		/// <returns></returns>
		public static bool DeleteNodes(String XmlFile, String fatherNode)
		{
			try
			{
				xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.Load(XmlFile);
				// Takes the first match. RemoveAll clears its children and attributes but keeps
				// the node itself, so an a element holding attribute x and child b ends with
				// neither.
				xmlnode = xmldoc.SelectSingleNode(fatherNode);
				xmlnode.RemoveAll();
				xmldoc.Save(XmlFile);
				return true;
			}
			catch (XmlException ext)
			{
				LogHelper.WriteLog("XmlHelper.DeleteNodes", ext, ErrLevel.Error, PathEnum.Patch);
				throw new XmlException(ext.Message);
			}
		}

		/// <summary>
		/// 根据xpath匹配删除xmlDom节点
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		public static bool DeleteXmlNodeByXPath(string xmlFileName, string xpath)
		{
			// Removes the first match from its parent. With no match, or a match with no parent,
			// the file is still saved unchanged and true is returned; otherwise the call throws.
			bool result = false;
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(xmlFileName);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				if (xmlLayer != null && xmlLayer.ParentNode != null)
				{
					xmlLayer.ParentNode.RemoveChild(xmlLayer);
				}
				xmldoc.Save(xmlFileName);
				result = true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.DeleteXmlNodeByXPath", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return result;
		}
		/// <summary>
		/// 根据xpath匹配删除xmlDom节点特定属性
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <param name="xmlAttributeName">节点属性的名称</param>
		public static bool DeleteXmlAttributeByXPath(string xmlFileName, string xpath, string xmlAttributeName)
		{
			bool result = false;
			bool flag = false;
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(xmlFileName);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				XmlAttribute xmlAttribute = null;
				if (xmlLayer != null)
				{
					// Attribute names are compared case-insensitively, so "ID" removes id. Only
					// the first such attribute is removed, and the file is saved whether or not
					// one was found.
					foreach (XmlAttribute attribute in xmlLayer.Attributes)
					{
						if (attribute.Name.ToLower() == xmlAttributeName.ToLower())
						{
							xmlAttribute = attribute;
							flag = true;
							break;
						}
					}
					if (flag)
					{
						xmlLayer.Attributes.Remove(xmlAttribute);
					}
				}
				xmldoc.Save(xmlFileName);
				result = true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.DeleteXmlAttributeByXPath", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return result;
		}

		/// <summary>
		/// 根据xpath匹配删除xmlDom节点所有属性
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		public static bool DeleteAllXmlAttributeByXPath(string xmlFileName, string xpath)
		{
			bool result = false;
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(xmlFileName);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				// Clears every attribute of the first match but keeps its children; with no match
				// the file is saved unchanged.
				if (xmlLayer != null)
				{
					xmlLayer.Attributes.RemoveAll();
				}
				xmldoc.Save(xmlFileName);
				result = true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.DeleteAllXmlAttributeByXPath", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return result;
		}


		/// <summary>
		/// 设置属性和值 
		/// </summary>
		/// <param name="xe">XmlElement对象</param>
		/// <param name="htAttribute">属性HashTable对象</param>
		private static void SetAttributes(XmlElement xe, Hashtable htAttribute)
		{
			//获得属性的对象集合     
			foreach (DictionaryEntry de in htAttribute)
			{
				//设置属性和属性值     
				xe.SetAttribute(de.Key.ToString(), de.Value.ToString());
			}
		}

		/// <summary>
		/// 设置子节点和子节点的值 
		/// </summary>
		/// <param name="SubNodes"></param>
		private static void SetNodes(String rootNode, XmlDocument XmlDoc, XmlElement rootXe, Hashtable SubNodes)
		{
		    // A null table adds nothing. Each entry becomes a child element named by its key with
		    // the value as text, appended in Hashtable order, and a null value throws.
		    if(SubNodes ==null) return;
			//获得属性的对象集合     
			foreach (DictionaryEntry de in SubNodes)
			{
				//创建一个具有给定名称的子节点  
				xmlnode = XmlDoc.SelectSingleNode(rootNode);
				XmlElement xeSubNode = XmlDoc.CreateElement(de.Key.ToString());
				//设置这个子节点的值      
				xeSubNode.InnerText = de.Value.ToString();
				//设定父节点的子节点      
				rootXe.AppendChild(xeSubNode);
			}
		}

		/// <summary>
		/// 更新节点
		/// </summary>
		/// <param name="root">父节点 </param>
		/// <param name="htAtt">属性HashTable 属性名，属性值</param>
		/// <param name="htSubNode">子节点HashTable 节点名，节点值</param>
		private static void UpdateNodes(XmlNodeList root, Hashtable htAtt, Hashtable htSubNode)
		{
			// For each child of the selected node, overwrites attributes that already exist with
			// the value from htAtt, without adding new ones. It also replaces the text of direct
			// child elements whose name equals a key in htSubNode. With htAtt {id: "5", color:
			// "red"}, an item element with id="1" ends with id="5" and gets no color. Elements
			// without attributes skip the attribute step.
			foreach (XmlNode xn in root)
			{
				xmlelem = (XmlElement)xn;
				//设置属性和属性值     
				if (xmlelem.HasAttributes && htAtt != null)
				{
					foreach (DictionaryEntry de in htAtt)
					{
						if (xmlelem.HasAttribute(de.Key.ToString()))
						{   //如果存在属性的话,属性名就一样    
							xmlelem.SetAttribute(de.Key.ToString(), de.Value.ToString());
						}
					}
				}
				if (xmlelem.HasChildNodes && htSubNode != null)
				{   //如果父节点下有子节点     
					XmlNodeList xnSubNodeList = xmlelem.ChildNodes;
					foreach (XmlNode xnSub in xnSubNodeList)
					{
						XmlElement xeSub = xnSub as XmlElement;
						if (xeSub == null) continue;
						foreach (DictionaryEntry de in htSubNode)
						{   //修改子节点的值,Key是节点名,Value是节点值    
							// Element names match case-sensitively, as does HasAttribute above,
							// unlike DeleteXmlAttributeByXPath.
							if (xeSub.Name == de.Key.ToString())
							{   //如果存在该节点     
								xeSub.InnerText = de.Value.ToString();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 根据xpath表达式返回Xml节点
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <returns>XmlNode</returns>
		public static XmlNode GetXmlNodeByXpath(string xmlFileName, string xpath)
		{
			// Returns the first match from a freshly loaded document, so changes to it are not
			// saved. Null means either no match or a logged failure, and the caller cannot tell
			// which.
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(xmlFileName);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				return xmlLayer;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlNodeByXpath", exp, ErrLevel.Error, PathEnum.Patch);
				return null;
			}
		}

		/// <summary>
		/// 根据xpath表达式返回Xml节点列表
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <returns>XmlNode</returns>
		public static XmlNodeList GetXmlNodeListByXpath(string xmlFileName, string xpath)
		{
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(xmlFileName);

				// Null only on failure; when nothing matches, an empty list is returned.
				XmlNodeList xmlList = xmldoc.SelectNodes(xpath);

				return xmlList;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlNodeListByXpath", exp, ErrLevel.Error, PathEnum.Patch);
				return null;
			}
		}

		/// <summary>
		/// 返回Xml节点属性
		/// </summary>
		/// <param name="xmlFileName">xmlDom文件名</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <param name="xmlAttributeName">属性名称</param>
		/// <returns>XmlAttribute</returns>
		public static XmlAttribute GetXmlAttribute(string xmlFileName, string xpath, string xmlAttributeName)
		{
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			XmlAttribute xmlAttribute = null;

			try
			{
				xmldoc.Load(xmlFileName);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				if (xmlLayer != null)
				{
					if (xmlLayer.Attributes.Count > 0)
					{
						// The indexer matches the name exactly and gives null if the node lacks
						// it. The result is also null when there is no match or the node has no
						// attributes. Errors are logged and rethrown.
						xmlAttribute = xmlLayer.Attributes[xmlAttributeName];
					}
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlAttribute", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return xmlAttribute;
		}

		/// <summary>
		/// 返回Xml节点属性
		/// </summary>
		/// <param name="xml">Xml字符串</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <param name="xmlAttributeName">属性名称</param>
		/// <returns>XmlAttribute集合值</returns>
		public static string[] GetXmlAttributeByXml(string xml, string xpath, string xmlAttributeName)
		{
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			string[] xmlAttributes = null;

			try
			{
				xmldoc.LoadXml(xml);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				if (xmlLayer != null)
				{
					// Collects the values of all attributes of the first match in document order.
					// With no match or no attributes the result is null, not an empty array.
					if (xmlLayer.Attributes.Count > 0)
					{
						xmlAttributes = new string[xmlLayer.Attributes.Count];
						for (int i = 0; i < xmlLayer.Attributes.Count; i++)
						{
							xmlAttributes[i] = xmlLayer.Attributes[i].Value;
						}
					}
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlAttributeByXml", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return xmlAttributes;
		}


		/// <summary>
		/// 返回DogList Xml节点属性
		/// </summary>
		/// <param name="xml">Xml字符串</param>
		/// <param name="xpath">xmlDom的xpath表达式</param>
		/// <param name="xmlAttributeName">属性名称</param>
		/// <returns>XmlAttribute集合值</returns>
		public static string[] GetXmlDogIdsByXml(string xml, string xpath, string xmlAttributeName)
		{
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			string[] xmlAttributes = null;

			try
			{
				xmldoc.LoadXml(xml);
				XmlNode xmlLayer = xmldoc.SelectSingleNode(xpath);
				if (xmlLayer != null)
				{
					// The array has one slot per child node, and slot i gets child i's named
					// attribute value. A child element with no attributes leaves its slot null.
					// For example, list children dog id="1", dog, dog id="2" with attribute id
					// give ["1", null, "2"]. A child that has attributes but not this one makes
					// the lookup throw, which is logged and rethrown.
					xmlAttributes = new string[xmlLayer.ChildNodes.Count];
					int i = 0;
					foreach (XmlNode item in xmlLayer.ChildNodes)
					{
						if (item != null)
						{
							if (item.Attributes.Count > 0)
							{
								xmlAttributes[i] = item.Attributes[xmlAttributeName].Value;
							}
						}
						i++;
					}
				}
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlDogIdsByXml", exp, ErrLevel.Error, PathEnum.Patch);
				throw;
			}
			return xmlAttributes;
		}

		/// <summary>
		/// 通过path路径获取XmlDocument
		/// </summary>
		/// <param name="xmlPath"></param>
		/// <returns></returns>
		public static XmlDocument GetXmlDocument(string xmlPath)
		{
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				// Null on any load failure, after logging.
				xmldoc.Load(xmlPath);
				return xmldoc;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.GetXmlDocument", exp, ErrLevel.Error, PathEnum.Patch);
				return null;
			}
		}
		/// <summary>
		/// XmlDocument扩展方法保存到指定路径
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool SaveXML(this XmlDocument xml, string path)
		{
			try
			{
				// Saving errors are logged and turned into false instead of being thrown.
				xml.Save(path);
				return true;
			}
			catch (Exception exp)
			{
				LogHelper.WriteLog("XmlHelper.SaveXML", exp, ErrLevel.Error, PathEnum.Patch);
				return false;
			}
		}
	}
}
