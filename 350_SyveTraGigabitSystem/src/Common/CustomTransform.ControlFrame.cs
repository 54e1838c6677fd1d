using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 在控件周围画框（用于标出输入有误的控件）
        /// </summary>
        /// <param name="g">控件父容器的画布</param>
        /// <param name="ctrl">要标出的控件</param>
        /// <param name="color">框的颜色</param>
        /// <param name="penWidth">框线宽度</param>
        /// <param name="inflate">框比控件向外扩出的大小</param>
        public static void RectagleCtrl(Graphics g, Control ctrl, Color color, int penWidth, Size inflate)
        {
            Rectangle rect = ctrl.Bounds;
            rect.Inflate(inflate);
            using (Pen pen = new Pen(color, penWidth))
            {
                g.DrawRectangle(pen, rect);
            }
        }
    }
}
