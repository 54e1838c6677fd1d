/*
 * A Panel that enables optimized double buffering, painting only in WM_PAINT and repainting on
 * resize, to reduce flicker.
 */
using System.Windows.Forms;

namespace Nova.Control.Grid
{
    public class CPanel : Panel
    {
        public CPanel()
        {
            this.SetStyle(
                        ControlStyles.OptimizedDoubleBuffer |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }
    }
}
