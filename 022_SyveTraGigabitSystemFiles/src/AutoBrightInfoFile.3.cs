/*
 * Holds brightness pre-adjustment settings as a configuration file class derived from XmlFile. As
 * written, the public save and load methods report success without reading or writing anything,
 * and the private XML helpers return null.
 */
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Xml;
using System.Windows.Forms;
using System.Xml;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 预调亮度信息配置文件
    /// </summary>
    public class AutoBrightInfoFile : XmlFile
    {
        /// <summary>
        /// 保存亮度预调信息
        /// </summary>
        /// <param name="info">AutoBrightInfo</param>
        /// <returns>是否保存成功</returns>
        public bool SaveAutoBrightInfo(AutoBrightInfo info)
        {
            return true;
        }
    
        /// <summary>
        /// 加载亮度预调信息
        /// </summary>
        /// <param name="info">AutoBrightInfo</param>
        /// <returns>是否加载成功</returns>
        public bool LoadAutoBrightInfo(out AutoBrightInfo info)
        {
            // Callers receive true together with a null info, so they must null-check info before
            // using it.
            info = null;
            return true;
        }

        /// <summary>
        /// 串行化亮度预调配置信息
        /// </summary>
        /// <param name="info"></param>
        string SerializeTimeInfo(AutoBrightInfo info)
        {
            return null;
        }

        /// <summary>
        /// Assigns null to info for any xml argument, including null or empty strings.
        /// </summary>
        void DeSerializeTimeInfo(string xml, out AutoBrightInfo info)
        {
            info = null;
        }

        //清除空的Element
        XmlDocument Clean(XmlDocument doc)
        {
            // Returns null whatever document is passed in.
            return null;
        }

        //格式化Xml方法
        string DoIndentation(string sorXml, int indentationLength)
        {
            return null;
        }

        private static string ROOT_NAME = "AutoBrightConfigInfo";
        private static string FIRST_NAME = "AutoBrightAdjustInfo";
    }
}
