using System.Windows.Forms;

namespace Nova.Control.DoubleBufferControl
{
    /// <summary>
    /// 双缓冲表格：行和单元格先画到缓冲区再一次性显示，滚动和刷新数据时不闪烁。
    /// </summary>
    public class DoublebufferDataGridView : DataGridView
    {
        public DoublebufferDataGridView()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
