using System.Windows.Forms;

namespace Nova.Control.DoubleBufferControl
{
    /// <summary>
    /// 双缓冲树：展开、刷新节点时不闪烁（426 的程序加载版本树）。
    /// </summary>
    public class DoubleBufferTreeView : TreeView
    {
        public DoubleBufferTreeView()
        {
            this.DoubleBuffered = true;
        }
    }
}
