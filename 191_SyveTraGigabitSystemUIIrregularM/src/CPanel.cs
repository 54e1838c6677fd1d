using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// Panel with double buffering and full repaint on resize, so the canvas does not flicker when
    /// redrawn often.
    /// </summary>
    class CPanel : Panel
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
