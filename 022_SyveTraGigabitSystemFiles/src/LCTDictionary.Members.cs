using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 字典文件的节点名与构造：根节点LCTDictionary，每项是名为"Item"加8位十六进制标签的元素，含Description和Value。
    /// </summary>
    public partial class LCTDictionary
    {
        private const string RootNodeName = "LCTDictionary";
        private const string DescriptionNodeName = "Description";
        private static readonly string[] ValueNodeNames = new string[] { DescriptionNodeName, "Value" };

        public LCTDictionary(string fileName, XmlFileFlag flag, out bool bSuccess)
            : base(fileName, flag, RootNodeName, out bSuccess)
        {
        }
    }
}
