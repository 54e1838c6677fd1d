/*
 * A placeholder control that shows a centred message when no screen information is present.
 * SetScreenInfo replaces that message only when the text is non-empty.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_NoScreenInfo : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_NoScreenInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示文字；为空时保留默认的“当前无显示屏信息！”
        /// </summary>
        public void SetScreenInfo(string info)
        {
            if (!string.IsNullOrEmpty(info))
            {
                label_NoScreenInfo.Text = info;
            }
        }
    }
}
