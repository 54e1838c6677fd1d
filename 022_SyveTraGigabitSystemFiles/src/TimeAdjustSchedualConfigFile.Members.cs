using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 定时调节计划文件的节点名与构造：根节点TimeAdjustSchedual，每项是名为"Schedual"加8位十六进制序号的元素。
    /// </summary>
    public partial class TimeAdjustSchedualConfigFile
    {
        private const string RootNodeName = "TimeAdjustSchedual";
        private const string ExpireDateNodeName = "ExpireDate";
        private const string ModuleTimeAdjustNodeName = "ModuleTimeAdjust";
        private const string EvenScanParamNodeName = "EvenScanParam";
        private const string OddScanParamNodeName = "OddScanParam";
        private const string ReservedNodeName = "Reserved";
        private static readonly string[] ValueNodeNames = new string[]
        {
            ExpireDateNodeName, ModuleTimeAdjustNodeName, EvenScanParamNodeName, OddScanParamNodeName, ReservedNodeName
        };

        public TimeAdjustSchedualConfigFile(string fileName, XmlFileFlag flag, out bool bSuccess)
            : base(fileName, flag, RootNodeName, out bSuccess)
        {
        }
    }
}
