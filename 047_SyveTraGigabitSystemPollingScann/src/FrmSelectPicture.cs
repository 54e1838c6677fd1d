using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 显示所选图片的无边框窗口（图片作为背景图）；按Esc键引发CancelDisplayEvent，
    /// 由调用者决定关闭显示。
    /// </summary>
    public class FrmSelectPicture : Form
    {
        /// <summary>
        /// 按Esc键取消显示时引发
        /// </summary>
        public event EventHandler CancelDisplayEvent;

        public FrmSelectPicture()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            BackgroundImageLayout = ImageLayout.None;
            KeyPreview = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape && CancelDisplayEvent != null)
            {
                CancelDisplayEvent(this, EventArgs.Empty);
            }
        }
    }
}
