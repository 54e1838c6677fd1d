/*
 * Carries one prompt for the interface: its text, buttons, icon type and related user control, and
 * whether the interface stays usable (true) or locked (false) while it is shown.
 */
using Nova.Windows.Forms;
using System.Windows.Forms;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 提示信息及UI提示框锁定状态数据携带类
    /// </summary>
    internal class MessageBoxInfo
    {
        /// <summary>
        /// 消息提示信息
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 是否锁定用户当前界面  false：锁定界面  true：允许对界面操作
        /// </summary>
        public bool EnableUI { get; set; }

        public MessageBoxButtons MessageBoxButtons { get; set; }
        public MessageBoxIconType MessageBoxIconType { get; set; }
        public UserControl UserControl { get; set; }
    }

}
