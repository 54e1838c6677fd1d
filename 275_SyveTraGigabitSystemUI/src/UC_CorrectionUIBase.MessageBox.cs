using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The shorter message-box form that the coefficient upload page calls.
    /// </summary>
    public partial class UC_CorrectionUIBase
    {
        /// <summary>
        /// 提示框：无标题，确定按钮，警告图标
        /// </summary>
        protected DialogResult ShowCustomMessageBox(Form parent, string msg)
        {
            return ShowCustomMessageBox(parent, msg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }
    }
}
