using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 箱体文件的构造：根节点Cabinets
    /// </summary>
    public partial class CabinetXml
    {
        public CabinetXml(string fileName, XmlFileFlag flag, out bool bSuccess)
            : base(fileName, flag, "Cabinets", out bSuccess)
        {
        }
    }
}
