/*
 * A Panel set to repaint fully on every resize and to draw double-buffered; ScreenView uses it as
 * its grid drawing surface.
 */
using System.Windows.Forms;

namespace Nova.Control.ScreenViewLib
{
    internal class CPanel : Panel
    {
        public CPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
