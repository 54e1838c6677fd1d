using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 风扇/电源个数高级设置窗口的公共信息
    /// </summary>
    public class SettingCommInfo
    {
        /// <summary>
        /// 统一设置的个数(未单独设置的接收卡用此值)
        /// </summary>
        public byte SameCount;
        /// <summary>
        /// 设置类型名称(风扇/电源)
        /// </summary>
        public string TypeStr = "";
        /// <summary>
        /// 窗口图标
        /// </summary>
        public Image IconImage;
        /// <summary>
        /// 可设置的最大个数
        /// </summary>
        public byte MaxCount;
    }
}
