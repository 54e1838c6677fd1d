/*
 * Signature for handlers that take a sender and DragRectGridMouseEventArgs.
 */
using System.Windows.Forms;

namespace Nova.Control
{
	public delegate void DragRectGridMouseEventHandler(object sender, DragRectGridMouseEventArgs e);
}
