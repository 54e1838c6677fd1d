using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 模组配置文件的节点名与构造：根节点Config，每项是名为"Code"加十进制模组类型号的元素，
    /// 其子元素名与GetModuleItem读取的名称一致。
    /// </summary>
    public partial class ModuleXml
    {
        private const string RootNodeName = "Config";
        private const string TypeNodeName = "ModuleType";
        private const string DetailTypeNodeName = "ModuleDetailType";
        private const string ColsNodeName = "ModuleCols";
        private const string RowsNodeName = "ModuleRows";
        private const string RedGlobalBrightCoeffNodeName = "ModuleRedGlobalBrightCoefficient";
        private const string GreenGlobalBrightCoeffNodeName = "ModuleGreenGlobalBrightCoefficient";
        private const string BlueGlobalBrightCoeffNodeName = "ModuleBlueGlobalBrightCoefficient";
        private const string GlobalRateCoeffNodeName = "ModuleGlobalRateCoefficient";
        private const string GlobalLevelMaxNodeName = "ModuleGlobalLevelMax";
        private static readonly string[] ValueNodeNames = new string[]
        {
            TypeNodeName, DetailTypeNodeName, ColsNodeName, RowsNodeName, RedGlobalBrightCoeffNodeName,
            GreenGlobalBrightCoeffNodeName, BlueGlobalBrightCoeffNodeName, GlobalRateCoeffNodeName, GlobalLevelMaxNodeName
        };

        public ModuleXml(string fileName, XmlFileFlag flag, out bool bSuccess)
            : base(fileName, flag, RootNodeName, out bSuccess)
        {
        }
    }
}
