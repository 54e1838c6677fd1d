/*
 * TabControl that cuts redraw flicker by turning on double-buffered painting, both in the
 * control's own styles and as a composited window style.
 */
using System.Windows.Forms;

namespace SyveTra.UI
{
    // 方法：解决TabControl闪烁问题
    /// <summary>
    /// 重写TabControl，减少绘制时的闪烁
    /// </summary>
    class NewTabControl : TabControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NewTabControl()
        {
            //设置双缓冲绘制样式
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the extended style, so the window and its children are painted
        /// together in a double buffer.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                //WS_EX_COMPOSITED：以双缓冲方式绘制窗口及其子窗口
                CP.ExStyle |= 0x02000000;
                return CP;
            }
        }  
    }
}
