using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 视频源类型
    /// </summary>
    public enum ViderTyp
    {
        /// <summary>
        /// 上下格式
        /// </summary>
        UpAndDown = 8,
        /// <summary>
        /// 帧封装
        /// </summary>
        FramePacking = 24,      
        /// <summary>
        /// 无
        /// </summary>
        None = 25,
    }
}
