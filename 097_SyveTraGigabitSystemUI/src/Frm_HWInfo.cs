using System.Collections;
using System.Windows.Forms;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 硬件信息窗口: the main program (061) opens it and it opens this part's authorisation
    /// dialogs. Written for the build (no file holds it): only what the dialogs read from it.
    /// </summary>
    public partial class Frm_HWInfo : Form
    {
        /// <summary>
        /// 语言文件
        /// </summary>
        public static string LangFileName = string.Empty;

        /// <summary>
        /// 界面字符串 (section Frm_HWInfo_String of the language file; null until read)
        /// </summary>
        public static Hashtable HsLangTable = null;

        public static FontAdjuster FontAdjuster = new FontAdjuster();
    }
}
