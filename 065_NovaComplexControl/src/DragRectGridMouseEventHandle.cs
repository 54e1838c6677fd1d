/*
 * Declares the handler signature for drag events carrying DragRectGridMouseEventArgs.
 */
using System.Windows.Forms;

namespace Nova.ComplexControl
{
    public delegate void DragRectGridMouseEventHandler(object sender, DragRectGridMouseEventArgs e);
}
