using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The shorter message-box forms that the coefficient upload pages call.
    /// </summary>
    public partial class UC_CorrectionBase
    {
        /// <summary>
        /// 提示框：无标题，确定按钮，警告图标
        /// </summary>
        public DialogResult ShowCustomMessageBox(Form parent, string msg)
        {
            return ShowCustomMessageBox(parent, msg, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        /// <summary>
        /// 提示框：信息图标
        /// </summary>
        public DialogResult ShowCustomMessageBox(Form parent, string msg, string title, MessageBoxButtons buttons)
        {
            return ShowCustomMessageBox(parent, msg, title, buttons, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 显示等待框（无取消按钮）
        /// </summary>
        protected DialogResult SetProcCtrlText(string text)
        {
            return SetProcCtrlText(text, false);
        }
    }
}
