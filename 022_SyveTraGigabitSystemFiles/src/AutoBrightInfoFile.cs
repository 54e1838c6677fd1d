/*
 * Extends Nova.Xml.XmlFile to save and load the auto-brightness time-period configuration. As
 * written, each method returns a fixed value and never reads or writes XML. Save reports success,
 * load reports success but hands back null, and the serialize, clean and indent helpers return
 * null.
 */
using System.Xml;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 自动亮度调节时间段配置信息文件类
    /// </summary>
    public class AutoBrightInfoFile: Nova.Xml.XmlFile
    {
        /// <summary>
        /// Static but not readonly, so these element names can be reassigned at run time.
        /// </summary>
        private static string ROOT_NAME = "AutoBrightConfigInfo";
        private static string FIRST_NAME = "AutoBrightAdjustInfo";

        /// <summary>
        /// 保存自动亮度调节时间段配置信息
        /// </summary>
        public bool SaveAutoBrightInfo(AutoBrightInfo info)
        {
            // Returns true for any info, null included.
            return true;
        }

        /// <summary>
        /// 加载自动亮度调节时间段配置信息
        /// </summary>
        /// <param name="info">返回的自动亮度调节时间段配置信息</param>
        /// <returns>true: 成功；false: 失败</returns>
        public bool LoadAutoBrightInfo(out AutoBrightInfo info)
        {
            // Callers must check info for null even when true comes back.
            info = null;
            return true;
        }

        /// <summary>
        /// 字符串化时间段配置信息
        /// </summary>
        private string SerializeTimeInfo(AutoBrightInfo info)
        {
            // Returns null for any info.
            return null;
        }


        /// <summary>
        /// 反序列化时间段配置信息
        /// </summary>
        /// <param name="xml">xml配置</param>
        /// <param name="info">时间配置信息</param>
        private void DeSerializeTimeInfo(string xml, out AutoBrightInfo info)
        {
            // Leaves info null for any xml input.
            info = null;
        }

        /// <summary>
        /// 清理XMLDocument，把空格及空白行去掉，便于插入新的节点
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <returns>XmlDocument</returns>
        private XmlDocument Clean(XmlDocument doc)
        {
            // Returns null rather than the doc passed in.
            return null;
        }


        /// <summary>
        /// 生成每个节点的缩进文本(添加换行符)
        /// </summary>
        private string DoIndentation(string sorXml, int indentationLength)
        {
            // Returns null whatever the indentation length.
            return null;
        }
    }
}
