using System.Windows.Forms;

namespace Nova.Control.DoubleBufferControl
{
    /// <summary>
    /// 双缓冲表格布局面板：单元格先画到缓冲区再一次性显示，缩放和重绘时不闪烁。
    /// </summary>
    public class DoubleBufferTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferTableLayoutPanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }
    }
}
