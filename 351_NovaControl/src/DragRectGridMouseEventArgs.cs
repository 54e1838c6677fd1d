using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 矩形拖动区域的委托
    /// </summary>
    public delegate void DragRectGridMouseEventHandler(object sender, DragRectGridMouseEventArgs e);
}
