using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 超级屏配置界面：the language text that it and its combined-screen panels read.
    /// </summary>
    public partial class Frm_ConfigCombineDisplay : Form
    {
        /// <summary>
        /// 多语言表（键为小写的控件名/文本名）
        /// </summary>
        public static Hashtable HsLangTable { get; set; }

        // 从语言资源中获取控件文本，找不到时返回默认文本
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (HsLangTable != null && HsLangTable.Contains(controlName.ToLower()))
            {
                return (string)HsLangTable[controlName.ToLower()];
            }
            return defaultText;
        }
    }
}
