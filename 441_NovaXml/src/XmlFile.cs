using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Nova.Xml
{
    /// <summary>
    /// XML配置文件基类。文件按级（scale）组织：第0级是根节点，第k级节点是第k-1级节点的第scaleIndex[k]个子元素。
    /// 新建的第k级节点以_szScales[k]命名。每次修改后立即写回文件（只读方式打开的除外）。
    /// </summary>
    public partial class XmlFile
    {
        /// <summary>
        /// 文件打开方式
        /// </summary>
        public enum XmlFileFlag
        {
            /// <summary>打开已有文件，修改写回文件；文件不存在则失败</summary>
            ReadWrite,
            /// <summary>打开已有文件，修改不写回；文件不存在则失败</summary>
            ReadOnly,
            /// <summary>文件存在则打开，否则新建</summary>
            AutoCreate,
            /// <summary>总是新建，覆盖已有文件</summary>
            Overwrite,
            // Second names the module/cabinet import and export (029) use.
            load = ReadOnly,
            save = Overwrite,
            // Second name the smart-brightness reader (025) uses.
            Read = ReadOnly,
            // Second name the monitor control log (230) appends with: open or create, write back.
            Normal = AutoCreate,
        }

        /// <summary>
        /// 各级新建节点的名称，_szScales[0]为根节点名
        /// </summary>
        protected string[] _szScales = new string[8];

        /// <summary>
        /// 文件使用的级数，超过此级数的访问失败
        /// </summary>
        protected int _nTotalScale = 8;

        private readonly string _path;
        private readonly XmlFileFlag _flag;
        private readonly string _rootName;
        private XmlDocument _doc;

        public XmlFile(string szXmlPathName, XmlFileFlag XmlFlag, string rootName, out bool bSuccess)
        {
            _path = szXmlPathName;
            _flag = XmlFlag;
            _rootName = rootName;
            _szScales[0] = rootName;
            if (XmlFlag == XmlFileFlag.Overwrite || (XmlFlag == XmlFileFlag.AutoCreate && !File.Exists(szXmlPathName)))
            {
                _doc = new XmlDocument();
                _doc.AppendChild(_doc.CreateXmlDeclaration("1.0", "utf-8", null));
                _doc.AppendChild(_doc.CreateElement(rootName));
                bSuccess = Save();
            }
            else
            {
                bSuccess = Load();
            }
        }

        /// <summary>
        /// 文件的根节点
        /// </summary>
        public XmlNode Root
        {
            get { return _doc == null ? null : _doc.DocumentElement; }
        }

        /// <summary>
        /// 从文件重新载入。文件不存在或根节点名不符时失败。
        /// </summary>
        public bool Load()
        {
            try
            {
                if (!File.Exists(_path))
                {
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                // 分隔用的注释和缩进空白不作为节点读入，根节点的子节点只有数据项
                XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true };
                using (XmlReader reader = XmlReader.Create(_path, settings))
                {
                    doc.Load(reader);
                }
                if (doc.DocumentElement == null || doc.DocumentElement.Name != _rootName)
                {
                    return false;
                }
                _doc = doc;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 写回文件；只读方式打开时不写
        /// </summary>
        public bool Save()
        {
            if (_doc == null)
            {
                return false;
            }
            if (_flag == XmlFileFlag.ReadOnly)
            {
                return true;
            }
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
                using (XmlWriter writer = XmlWriter.Create(_path, settings))
                {
                    _doc.Save(writer);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 取第nScale级节点的属性值；节点或属性不存在时返回false，szValue不变
        /// </summary>
        protected bool GetCommonNote(int nScale, int[] scaleIndex, string szTitle, ref string szValue)
        {
            XmlElement node = FindScale(nScale, scaleIndex, false);
            if (node == null || !node.HasAttribute(szTitle))
            {
                return false;
            }
            szValue = node.GetAttribute(szTitle);
            return true;
        }

        /// <summary>
        /// 设置第nScale级节点的属性值并写回文件
        /// </summary>
        protected bool SetCommonNote(int nScale, int[] scaleIndex, string szTitle, string szValue)
        {
            XmlElement node = FindScale(nScale, scaleIndex, false);
            if (node == null)
            {
                return false;
            }
            node.SetAttribute(szTitle, szValue);
            return Save();
        }

        /// <summary>
        /// 第nScale级节点的子元素个数；节点不存在为0
        /// </summary>
        protected int GetXmlScaleChildCount(int nScale, int[] scaleIndex)
        {
            XmlElement node = FindScale(nScale, scaleIndex, false);
            return node == null ? 0 : Children(node).Length;
        }

        /// <summary>
        /// 取第nScale级节点的全部子元素的名称和值
        /// </summary>
        protected bool GetXmlScaleElement(int nScale, int[] scaleIndex, ref int nCount, ref string[] szNames, ref string[] szValues)
        {
            XmlElement node = FindScale(nScale, scaleIndex, false);
            if (node == null)
            {
                return false;
            }
            XmlElement[] children = Children(node);
            nCount = children.Length;
            szNames = new string[nCount];
            szValues = new string[nCount];
            for (int i = 0; i < nCount; i++)
            {
                szNames[i] = children[i].Name;
                szValues[i] = ValueOf(children[i]);
            }
            return true;
        }

        /// <summary>
        /// 取第nScale级节点的第nIndex个子元素的值
        /// </summary>
        protected bool GetXmlScaleSpecElementByIndex(int nScale, int[] scaleIndex, int nIndex, ref string szValue)
        {
            XmlElement node = FindScale(nScale, scaleIndex, false);
            if (node == null)
            {
                return false;
            }
            XmlElement[] children = Children(node);
            if (nIndex < 0 || nIndex >= children.Length)
            {
                return false;
            }
            szValue = ValueOf(children[nIndex]);
            return true;
        }

        /// <summary>
        /// 向第nScale级节点追加nCount个子元素（名称szNames，值szValues）并写回文件。
        /// scaleIndex[k]等于第k级现有节点数时新建该级节点（以_szScales[k]命名）。
        /// 值为XML片段时作为子节点写入，否则作为文本。
        /// </summary>
        protected bool AddXmlScaleElement(int nScale, int[] scaleIndex, int nCount, string[] szNames, string[] szValues)
        {
            XmlElement node = FindScale(nScale, scaleIndex, true);
            if (node == null)
            {
                return false;
            }
            for (int i = 0; i < nCount; i++)
            {
                XmlElement child = _doc.CreateElement(szNames[i]);
                string value = szValues[i] ?? "";
                try
                {
                    child.InnerXml = value;
                }
                catch (XmlException)
                {
                    child.InnerText = value;
                }
                node.AppendChild(child);
            }
            return Save();
        }

        /// <summary>
        /// 删除第nScale级节点（不能删除根节点）并写回文件
        /// </summary>
        protected bool RemoveXmlScaleElement(int nScale, int[] scaleIndex)
        {
            if (nScale < 1)
            {
                return false;
            }
            XmlElement node = FindScale(nScale, scaleIndex, false);
            if (node == null)
            {
                return false;
            }
            node.ParentNode.RemoveChild(node);
            return Save();
        }

        private XmlElement FindScale(int nScale, int[] scaleIndex, bool create)
        {
            if (Root == null || nScale < 0 || nScale >= _nTotalScale || scaleIndex == null || scaleIndex.Length <= nScale)
            {
                return null;
            }
            XmlElement node = (XmlElement)Root;
            for (int k = 1; k <= nScale; k++)
            {
                XmlElement[] children = Children(node);
                int index = scaleIndex[k];
                if (index >= 0 && index < children.Length)
                {
                    node = children[index];
                }
                else if (create && index == children.Length)
                {
                    XmlElement added = _doc.CreateElement(_szScales[k] ?? ("Scale" + k));
                    node.AppendChild(added);
                    node = added;
                }
                else
                {
                    return null;
                }
            }
            return node;
        }

        private static XmlElement[] Children(XmlElement node)
        {
            System.Collections.Generic.List<XmlElement> list = new System.Collections.Generic.List<XmlElement>();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement)
                {
                    list.Add((XmlElement)child);
                }
            }
            return list.ToArray();
        }

        private static string ValueOf(XmlElement element)
        {
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement)
                {
                    return element.InnerXml;
                }
            }
            return element.InnerText;
        }
    }
}
