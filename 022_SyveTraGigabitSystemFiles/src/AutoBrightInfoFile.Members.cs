using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 自动亮度配置文件的节点名与构造：根节点AutoBrightConfigInfo
    /// </summary>
    public partial class AutoBrightInfoFile
    {
        private static string ROOT_NAME;
        private static string FIRST_NAME;

        public AutoBrightInfoFile(string fileName, XmlFileFlag flag, out bool bSuccess)
            : base(fileName, flag, ROOT_NAME, out bSuccess)
        {
        }
    }
}
