using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 双缓冲绘图面板：绘制经缓冲区一次显示，不闪烁；可获取焦点，以便接收Ctrl等按键事件。
    /// </summary>
    public class BufferPanel : Panel
    {
        public BufferPanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable, true);
            this.UpdateStyles();
        }
    }
}
