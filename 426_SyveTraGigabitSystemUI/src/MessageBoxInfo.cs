using System.Windows.Forms;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 消息框配置类
    /// </summary>
    internal class MessageBoxInfo
    {
        /// <summary>
        /// 状态栏显示信息
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 禁止界面操作
        /// </summary>
        public bool EnableUI { get; set; }

        /// <summary>
        /// 对话框按钮
        /// </summary>
        public MessageBoxButtons MessageBoxButtons { get; set; }
        
        /// <summary>
        /// 处理动图标志
        /// </summary>
        public MessageBoxIconType MessageBoxIconType { get; set; }

        /// <summary>
        /// 进度的子进度条是否显示
        /// </summary>
        public UserControl UserControl { get; set; }
    }
}
