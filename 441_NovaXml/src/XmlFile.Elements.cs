using System.Xml;

namespace Nova.Xml
{
    /// <summary>
    /// 按名称读写数据项的成员：每个数据项是根节点下的一个元素，其各个值是以名称区分的子元素。
    /// </summary>
    public partial class XmlFile
    {
        /// <summary>
        /// SetElement的属性名取此值（空）时，值写为子元素的文本
        /// </summary>
        protected const string ValueAttribute = "";

        /// <summary>
        /// 文件的完整路径
        /// </summary>
        public string FileName
        {
            get { return _path; }
        }

        /// <summary>
        /// 已载入的XML文档
        /// </summary>
        public XmlDocument Document
        {
            get { return _doc; }
        }

        /// <summary>
        /// 已载入的XML文档；子类可整体替换，替换后由Save写回文件
        /// </summary>
        protected XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }

        /// <summary>
        /// 新建一个数据项元素（尚未加入文档），按valueNodeNames的顺序建好空的值子元素
        /// </summary>
        protected XmlElement GetElement(string namespaceURI, string name, string[] valueNodeNames)
        {
            if (_doc == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            XmlElement elem = _doc.CreateElement(name, namespaceURI);
            if (valueNodeNames != null)
            {
                foreach (string valueName in valueNodeNames)
                {
                    elem.AppendChild(_doc.CreateElement(valueName, namespaceURI));
                }
            }
            return elem;
        }

        /// <summary>
        /// 设置数据项元素elem的名为name的值子元素（没有则新建）：attribute为空时写为文本，否则写为该属性
        /// </summary>
        protected void SetElement(XmlElement elem, string name, string attribute, string value)
        {
            XmlElement child = elem[name];
            if (child == null)
            {
                child = elem.OwnerDocument.CreateElement(name, elem.NamespaceURI);
                elem.AppendChild(child);
            }
            if (string.IsNullOrEmpty(attribute))
            {
                child.InnerText = value ?? string.Empty;
            }
            else
            {
                child.SetAttribute(attribute, value ?? string.Empty);
            }
        }

        /// <summary>
        /// 新建注释节点（用于分隔数据项，载入时不读入）
        /// </summary>
        protected XmlComment CreateComment(string text)
        {
            return _doc.CreateComment(text);
        }
    }
}
